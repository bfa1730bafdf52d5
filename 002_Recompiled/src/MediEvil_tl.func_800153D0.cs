/*
 * Zeroes +392 of the object reached through 2148466688 - 9188, but only when the word at
 * 2148466688 - 9356 is zero; otherwise it returns without writing anything.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800153D0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9356u);
        if (c.V0 != 0u) {
            c.V0 = 2148466688u;
            return;
        }
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9188u);
        a.WriteU32(c.V0 + 392u, 0u);
    }
}
