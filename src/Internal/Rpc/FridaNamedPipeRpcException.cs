/*
 * Turns an error reported by a remote call into an exception. It keeps the correlation id plus the
 * error's description, type, stack trace and source position as read-only properties.
 */
namespace LorraLia.FridaSdk.Internal.Rpc;

internal sealed class FridaNamedPipeRpcException : FridaException
{
    /// <summary>
    /// The message joins id, description and file:line; a null line number prints nothing after the
    /// colon.
    /// </summary>
    public FridaNamedPipeRpcException(
        uint correlationId,
        string description,
        string type,
        string stackTrace,
        string fileName,
        int? lineNumber,
        int? columnNumber)
        : base(
            $"FridaRPC error has occurred, CorrelationId: {correlationId} - {description} @ {fileName}:{lineNumber}")
    {
        CorrelationId = correlationId;
        ErrorDescription = description;
        ErrorType = type;
        ErrorStackTrace = stackTrace;
        FileName = fileName;
        LineNumber = lineNumber;
        ColumnNumber = columnNumber;
    }

    public uint CorrelationId { get; }
    public string ErrorDescription { get; }
    public string ErrorType { get; }
    public string ErrorStackTrace { get; }
    public string FileName { get; }
    public int? LineNumber { get; }
    public int? ColumnNumber { get; }
}
