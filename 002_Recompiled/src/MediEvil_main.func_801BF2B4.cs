/*
 * Prepares a request that carries no data for the state block in c.A0: code 69 at +55, a zero
 * address at +44 and 0 at +54.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF2B4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 69;
        a.WriteU8(c.A0 + 55, (byte)c.V0);
        a.WriteU32(c.A0 + 44, 0);
        a.WriteU8(c.A0 + 54, (byte)0);
    }
}
