/*
 * Carries a successful RPC reply and its optional JSON result on top of the correlated RPC
 * message.
 */
using System.Text.Json;

namespace LorraLia.FridaSdk;

public class FridaScriptIncomingRpcOkMessageEventArgs : FridaScriptIncomingRpcMessageEventArgs
{
    public FridaScriptIncomingRpcOkMessageEventArgs(
        string rawMessage, 
        byte[] data, 
        JsonElement[] payload,
        string correlationId,
        JsonElement? rpcResult) : base(rawMessage, data, payload, correlationId)
    {
        // Null means the reply held no result value, which differs from a JSON null element.
        RpcResult = rpcResult;
    }

    public JsonElement? RpcResult { get; }

    public override string ToString()
    {
        // A null RpcResult adds only a trailing space to the base string.
        return base.ToString() + $" {RpcResult}";
    }
}
