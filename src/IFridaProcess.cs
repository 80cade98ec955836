/*
 * Disposable process handle exposing its numeric process id and its name.
 */
namespace LorraLia.FridaSdk;

public interface IFridaProcess : IDisposable
{
    uint Pid { get; }
    string Name { get; }
}
