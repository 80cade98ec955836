/*
 * Checks the ToString text of each script message event type, where each type appends its own part
 * to its base's: the raw message prints "Script { Message: … }", a log message adds its level and
 * text, an incoming message adds its payload count, and RPC replies add the correlation id with
 * either the result or the error. It also checks that FridaScriptRpcException.FromError copies
 * every field of an error reply.
 */
using System.Text.Json;
using PoeShared.Logging;
using Xunit;

namespace LorraLia.FridaSdk.Tests;

public class ScriptMessageTests
{
    /// <summary>
    /// Expects a top-level JSON array and returns its elements, which the tests pass in as
    /// payloads.
    /// </summary>
    private static JsonElement[] Parse(string json) => JsonDocument.Parse(json).RootElement.EnumerateArray().ToArray();

    [Fact]
    public void RawMessageShowsDataSizeOnlyWhenThereIsData()
    {
        // Three bytes of data print as "Data: 3b".
        Assert.Equal("Script { Message: hi Data: 3b }", new FridaScriptRawMessageEventArgs("hi", new byte[3]).ToString());

        var withoutData = new FridaScriptRawMessageEventArgs("hi", null);
        // Null data becomes an empty array, and the Data part is left out of the text.
        Assert.Empty(withoutData.Data);
        Assert.Equal("Script { Message: hi }", withoutData.ToString());
    }

    [Fact]
    public void LogMessageAddsLevelAndText()
    {
        var args = new FridaScriptLogMessageEventArgs("raw", null, FluentLogLevel.Warning, "careful");

        Assert.Equal("Script { Message: raw } Log[Warning]: careful", args.ToString());
    }

    [Fact]
    public void IncomingMessageCountsPayloadAndTreatsNullAsEmpty()
    {
        // Only the element count of the payload is printed, not its contents.
        Assert.Equal("Script { Message: m } Payload(2)", new FridaScriptIncomingMessageEventArgs("m", null, Parse("[1, \"a\"]")).ToString());

        var withoutPayload = new FridaScriptIncomingMessageEventArgs("m", null, null);
        // A null payload is stored as an empty array and so prints as Payload(0).
        Assert.Empty(withoutPayload.Payload);
        Assert.Equal("Script { Message: m } Payload(0)", withoutPayload.ToString());
    }

    [Fact]
    public void RpcOkReplyAddsCorrelationIdAndResult()
    {
        var payload = Parse("[\"frida:rpc\", 7, \"ok\", 42]");
        // The correlation id "7" is passed separately from payload[1], and the result prints as
        // its raw JSON, 42.
        var args = new FridaScriptIncomingRpcOkMessageEventArgs("raw", null, payload, "7", payload[3]);

        Assert.Equal("Script { Message: raw } Payload(4) RPC 7 42", args.ToString());
    }

    [Fact]
    public void RpcErrorReplyBecomesExceptionCarryingEveryField()
    {
        var payload = Parse("[\"frida:rpc\", 9, \"error\", \"boom\"]");
        var reply = new FridaScriptIncomingRpcErrorMessageEventArgs(
            "raw", null, payload, "9", "boom", "TypeError", "at f()", "agent.js", 12);

        // The error type and stack trace are left out of this text.
        Assert.Equal("Script { Message: raw } Payload(4) RPC 9 ERROR boom @ agent.js:12", reply.ToString());

        // FromError is typed as FridaException, so the next line checks its runtime type.
        FridaException error = FridaScriptRpcException.FromError("add", reply);

        var rpcError = Assert.IsType<FridaScriptRpcException>(error);
        Assert.Equal("RPC add error has occurred, CorrelationId: 9 - boom @ agent.js:12", rpcError.Message);
        // Comparing one tuple checks all seven fields at once.
        Assert.Equal(
            ("add", "9", "boom", "TypeError", "at f()", "agent.js", (int?)12),
            (rpcError.MethodName, rpcError.CorrelationId, rpcError.ErrorDescription, rpcError.ErrorType,
                rpcError.ErrorStackTrace, rpcError.FileName, rpcError.LineNumber));
    }
}
