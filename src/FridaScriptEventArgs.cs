/*
 * Holds the event data raised for messages that come from a script. The raw-message type keeps the
 * message text and its binary data. The log variant adds a level and text, and the incoming
 * variant adds a parsed JSON payload. Each subclass's ToString builds on the base string, so all
 * of them start with the same "Script { ... }" part.
 */
using System;
using System.Text;
using System.Text.Json;
using PoeShared.Logging;

namespace LorraLia.FridaSdk;

public class FridaScriptRawMessageEventArgs : EventArgs
{
    public FridaScriptRawMessageEventArgs(string rawMessage, byte[] data)
    {
        RawMessage = rawMessage;
        // A null data array becomes an empty one, so Data.Length can be read without a null check.
        Data = data ?? Array.Empty<byte>();
    }

    public string RawMessage { get; }

    public byte[] Data { get; }

    public override string ToString()
    {
        var rv = new StringBuilder();
            
        rv.Append("Script { ");
        rv.Append($"Message: {RawMessage}");
        // Omits the data part when there are no bytes, e.g. message "x" with 3 bytes gives "Script
        // { Message: x Data: 3b }", with 0 bytes "Script { Message: x }".
        if (Data != null && Data.Length > 0)
        {
            rv.Append($" Data: {Data.Length}b");
        }
        rv.Append(" }");

        return rv.ToString();
    }
}
    
public class FridaScriptLogMessageEventArgs : FridaScriptRawMessageEventArgs
{
    public FridaScriptLogMessageEventArgs(string rawMessage, byte[] data, FluentLogLevel level, string text)
        : base(rawMessage, data)
    {
        Level = level;
        Text = text;
    }

    public FluentLogLevel Level { get; }

    public string Text { get; }
        
    public override string ToString()
    {
        // Appends after the closing brace of the base string, e.g. "Script { Message: x }
        // Log[Info]: hello".
        return $"{base.ToString()} Log[{Level}]: {Text}";
    }
}

public class FridaScriptIncomingMessageEventArgs : FridaScriptRawMessageEventArgs
{
    public FridaScriptIncomingMessageEventArgs(string rawMessage, byte[] data, JsonElement[] payload)
        : base(rawMessage, data)
    {
        // A null payload becomes an empty array, so an absent payload shows as Payload(0) rather
        // than failing.
        Payload = payload ?? Array.Empty<JsonElement>();
    }

    public JsonElement[] Payload { get; }

    public override string ToString()
    {
        var rv = base.ToString();
        rv += $" Payload({Payload?.Length})";
        return rv;
    }
}
