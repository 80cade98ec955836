/*
 * Callback signature for session-detached events, receiving the sender and event arguments.
 */
namespace LorraLia.FridaSdk;

public delegate void FridaSessionDetachedHandler(object sender, FridaSessionDetachedEventArgs e);
