/*
 * Abstract base for RPC replies from a script, adding the correlation id that pairs a reply with
 * its request.
 */
using System.Text.Json;

namespace LorraLia.FridaSdk;

public abstract class FridaScriptIncomingRpcMessageEventArgs : FridaScriptIncomingMessageEventArgs
{
    public FridaScriptIncomingRpcMessageEventArgs(string rawMessage, byte[] data, JsonElement[] payload, string correlationId)
        : base(rawMessage, data, payload)
    {
        // The id is stored as given; nothing here checks it for null or empty.
        CorrelationId = correlationId;
    }

    public string CorrelationId { get; }

    public override string ToString()
    {
        return base.ToString() + " RPC " + CorrelationId;
    }
}
