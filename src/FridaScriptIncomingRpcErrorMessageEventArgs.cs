/*
 * Carries an RPC reply that reports a failure in the script. It adds the error description, type,
 * stack trace and the file and optional line where the error arose to the correlated RPC message.
 * FridaScriptRpcException.FromError copies these fields into an exception.
 */
using System.Text.Json;

namespace LorraLia.FridaSdk;

public class FridaScriptIncomingRpcErrorMessageEventArgs : FridaScriptIncomingRpcMessageEventArgs
{
    public FridaScriptIncomingRpcErrorMessageEventArgs(
        string rawMessage, 
        byte[] data,
        JsonElement[] payload, 
        string correlationId, 
        string errorDescription,
        string errorType,
        string errorStackTrace,
        string fileName,
        int? lineNumber) : base(rawMessage, data, payload, correlationId)
    {
        ErrorDescription = errorDescription;
        ErrorType = errorType;
        ErrorStackTrace = errorStackTrace;
        FileName = fileName;
        LineNumber = lineNumber;
    }
        
    public string ErrorDescription { get; }

    public string ErrorType { get; }

    public string ErrorStackTrace { get; }

    public string FileName { get; }

    public int? LineNumber { get; }
        
    public override string ToString()
    {
        // A null LineNumber prints as nothing, e.g. "... ERROR boom @ agent.js:" with no digits
        // after the colon.
        return base.ToString() +
               $" ERROR {ErrorDescription} @ {FileName}:{LineNumber}";
    }
}
