/*
 * Builds a log message, an RPC ok reply and an RPC error reply from literal Frida message text and
 * prints each, turns the error reply into an RPC exception to print its message, then calls a
 * session-detach handler with a process-termination reason. PayloadOf parses the text and returns
 * the elements of its "payload" array, so index 3 holds the result or error text and index 4 the
 * error type.
 */
using System.Text.Json;
using LorraLia.FridaSdk;
using PoeShared.Logging;

// A Frida client hands these types to its callers; here they are built from message text by hand.
const string logText = """{"type":"log","level":"info","payload":"agent loaded"}""";
Console.WriteLine(new FridaScriptLogMessageEventArgs(logText, null, FluentLogLevel.Info, "agent loaded"));

const string okText = """{"type":"send","payload":["frida:rpc",1,"ok",42]}""";
var okPayload = PayloadOf(okText);
// The correlation id is passed as the string "1", separately from payload[1], and payload[3] is
// the result 42.
Console.WriteLine(new FridaScriptIncomingRpcOkMessageEventArgs(okText, null, okPayload, "1", okPayload[3]));

const string errorText = """{"type":"send","payload":["frida:rpc",2,"error","x is not defined","ReferenceError"]}""";
var errorPayload = PayloadOf(errorText);
var errorReply = new FridaScriptIncomingRpcErrorMessageEventArgs(
    errorText, null, errorPayload, "2", errorPayload[3].GetString(), errorPayload[4].GetString(), null, "agent.js", 7);
Console.WriteLine(errorReply);
// Prints "RPC add error has occurred, CorrelationId: 2 - x is not defined @ agent.js:7".
Console.WriteLine(FridaScriptRpcException.FromError("add", errorReply).Message);

FridaSessionDetachedHandler onDetached = (_, e) => Console.WriteLine($"Session detached: {e.Reason}");
onDetached(null, new FridaSessionDetachedEventArgs(FridaSessionDetachReason.ProcessTerminated));

static JsonElement[] PayloadOf(string messageText) =>
    JsonDocument.Parse(messageText).RootElement.GetProperty("payload").EnumerateArray().ToArray();
