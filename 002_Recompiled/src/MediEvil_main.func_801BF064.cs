/*
 * Prepares a request for the state block in c.A0: code 77 at +55, 6 at +54, and at +44 the buffer
 * address that func_801BEFFC stored at +32.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF064(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU32(c.A0 + 32);
        c.V0 = 77;
        a.WriteU8(c.A0 + 55, (byte)c.V0);
        c.V0 = 6;
        a.WriteU8(c.A0 + 54, (byte)c.V0);
        a.WriteU32(c.A0 + 44, c.V1);
    }
}
