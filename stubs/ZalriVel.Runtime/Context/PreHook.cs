// Stand-in for the host runtime's pre-hook helper.
namespace ZalriVel.Runtime.Context;

/// <summary>
/// Runs a hand-written hook before a recompiled function's own body. The callers write
/// <c>if (!PreHook.Run(hook, c, m)) return;</c>: true means the original body goes on.
/// </summary>
public static class PreHook
{
    /// <summary>A hook that only observes or adjusts state: the original always goes on.</summary>
    public static bool Run(Action<CpuContext, Memory.IMemory> hook, CpuContext c, Memory.IMemory m)
    {
        hook(c, m);
        return true;
    }

    /// <summary>A hook that decides: false replaces the original, which then does not run.</summary>
    public static bool Run(Func<CpuContext, Memory.IMemory, bool> hook, CpuContext c, Memory.IMemory m) => hook(c, m);
}
