/*
 * Same as func_801BDC50 except that T1 is 3. It calls through the dispatcher at address 0xC0,
 * passing A0–A3 on unchanged from the caller.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BDC60(CpuContext c, IMemory m) {
        c.T2 = 0xC0;
        c.T1 = 0x3;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }
}
