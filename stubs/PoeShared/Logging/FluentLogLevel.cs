// Stand-in for the PoeShared package's log level enum, which no registry here serves; it holds
// only the levels that a Frida script's log line carries.
namespace PoeShared.Logging;

public enum FluentLogLevel
{
    Debug,
    Info,
    Warning,
    Error
}
