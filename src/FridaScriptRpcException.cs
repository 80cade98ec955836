/*
 * Reports a failed script RPC call as an exception. It keeps the method name alongside every error
 * detail from the error reply, and it also folds them into the exception message. FromError is the
 * shortcut that copies those details from an error event-args object, with the method name
 * supplied by the caller.
 */
namespace LorraLia.FridaSdk;

public class FridaScriptRpcException : FridaException
{
    /// <summary>
    /// The message is built before the properties are set, e.g. "RPC add error has occurred,
    /// CorrelationId: 7 - boom @ agent.js:12"; a null line number leaves nothing after the colon.
    /// </summary>
    public FridaScriptRpcException(
        string methodName, 
        string correlationId, 
        string errorDescription, 
        string errorType, 
        string errorStackTrace, 
        string fileName,
        int? lineNumber) : base($"RPC {methodName} error has occurred, CorrelationId: {correlationId} - {errorDescription} @ {fileName}:{lineNumber}")
    {
        MethodName = methodName;
        CorrelationId = correlationId;
        ErrorDescription = errorDescription;
        ErrorType = errorType;
        ErrorStackTrace = errorStackTrace;
        FileName = fileName;
        LineNumber = lineNumber;
    }

    public string MethodName { get; }

    public string CorrelationId { get; }
        
    public string ErrorDescription { get; }
        
    public string ErrorType { get; }
        
    public string ErrorStackTrace { get; }
        
    public string FileName { get; }
        
    public int? LineNumber { get; }

    /// <summary>
    /// The correlation id and all error fields come from args, so a null args throws on the first
    /// property read.
    /// </summary>
    public static FridaScriptRpcException FromError(string methodName, FridaScriptIncomingRpcErrorMessageEventArgs args)
    {
        return new FridaScriptRpcException(
            methodName,
            args.CorrelationId,
            args.ErrorDescription,
            args.ErrorType,
            args.ErrorStackTrace,
            args.FileName,
            args.LineNumber);
    }
}
