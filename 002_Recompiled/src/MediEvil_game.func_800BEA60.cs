/*
 * Loads 10 into T1 and hands control to the dispatcher at target 176, leaving that target's result
 * in the context registers for the caller.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BEA60
    public static void func_800BEA60(CpuContext c, IMemory m) {
        c.T2 = 176u;
        c.T1 = 10u;
        Dispatcher.Call(c, m, c.T2);
        return;
    }
}
