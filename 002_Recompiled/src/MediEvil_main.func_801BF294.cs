/*
 * Prepares a one-byte request for the state block in c.A0: code 67 at +55, the low byte of c.A1
 * stored at +36, the address of +36 at +44, and 1 at +54.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF294(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 67;
        a.WriteU8(c.A0 + 55, (byte)c.V0);
        c.V0 = c.A0 + 36;
        a.WriteU32(c.A0 + 44, c.V0);
        c.V0 = 1;
        a.WriteU8(c.A0 + 36, (byte)c.A1);
        a.WriteU8(c.A0 + 54, (byte)c.V0);
    }
}
