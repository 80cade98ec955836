/*
 * Event data for a detached session, holding only the reason, fixed at construction.
 */
using System;

namespace LorraLia.FridaSdk;

public class FridaSessionDetachedEventArgs : EventArgs
{
    private readonly FridaSessionDetachReason reason;

    public FridaSessionDetachedEventArgs(FridaSessionDetachReason reason)
    {
        this.reason = reason;
    }

    public FridaSessionDetachReason Reason => reason;
}
