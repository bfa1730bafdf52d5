// Stand-in for the host runtime's overlay interface, implemented by the game's dispatch tables.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Dispatch;

/// <summary>One loadable piece of code: where its sectors lie on the disc, where it loads, and its functions by address.</summary>
public interface IOverlay
{
    string Name { get; }
    int LbaStart { get; }
    uint Base { get; }
    uint Size { get; }
    IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
}
