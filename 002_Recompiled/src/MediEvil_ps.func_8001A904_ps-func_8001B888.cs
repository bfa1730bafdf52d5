/*
 * Four routines that work on a shared CPU register context and memory, each passing control to the
 * runtime dispatcher with target address 0. The first and last clear registers before dispatching.
 */
namespace Recompiled;

public static partial class MediEvil_ps {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A904_ps(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // V0 and At are zeroed before the calls, so the dispatched code starts with 0 in both.
        c.V0 = 0;
        c.At = 0;
        // The two calls share one context, so the second sees any register or memory changes the
        // first made.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A918(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001B818(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // A single dispatch with no register setup, so the caller's register values pass straight
        // through.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001B888(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // Only V0 is cleared here, and At keeps whatever value the caller left.
        c.V0 = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        return;
    }
}
