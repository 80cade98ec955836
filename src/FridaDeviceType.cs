/*
 * Declares the kinds of device: local, remote, or attached over USB.
 */
namespace LorraLia.FridaSdk;

public enum FridaDeviceType
{
    Local,
    Remote,
    Usb
}
