/*
 * Defines the base exception type for the SDK's errors; it adds nothing beyond the standard
 * constructors of Exception.
 */
using System;

namespace LorraLia.FridaSdk;

public class FridaException : Exception
{
    public FridaException()
    {
    }

    /// <summary>
    /// Rebuilds an instance from serialized data by handing both arguments straight to the
    /// Exception base.
    /// </summary>
    protected FridaException(
        System.Runtime.Serialization.SerializationInfo info, 
        System.Runtime.Serialization.StreamingContext context)
        : base(info, context)
    {
    }

    public FridaException(string message) : base(message)
    {
    }

    public FridaException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

}
