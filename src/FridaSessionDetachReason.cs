/*
 * Reasons a session detached; numbering starts at 1, so default zero matches no member.
 */
namespace LorraLia.FridaSdk;

public enum FridaSessionDetachReason
{
    ApplicationRequested = 1,
    ProcessReplaced,
    ProcessTerminated,
    ConnectionTerminated,
    DeviceLost,
}
