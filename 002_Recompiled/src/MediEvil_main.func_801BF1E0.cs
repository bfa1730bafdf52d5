/*
 * Prepares a request from the byte at +70: for 2 it stores code 68 at +55, 2 at +54 and at +44 the
 * address of +81, where func_801BF148 kept its two bytes; for 3 it stores code 77, 6 and the
 * address of the slots at +93 filled by func_801BF080; other values write nothing.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF1E0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU8(c.A0 + 70);
        c.V0 = 2;
        if (c.V1 != c.V0) {
            c.V0 = 3;
            if (c.V1 == c.V0) {
                c.V0 = 77;
                goto L_801BF280;
            }
            c.V0 = 77;
            return;
        }
        c.V0 = 3;
        c.V0 = 68;
        a.WriteU8(c.A0 + 55, (byte)c.V0);
        c.V0 = c.A0 + 81;
        a.WriteU32(c.A0 + 44, c.V0);
        a.WriteU8(c.A0 + 54, (byte)c.V1);
        return;
    L_801BF280:
        a.WriteU8(c.A0 + 55, (byte)c.V0);
        c.V0 = c.A0 + 93;
        a.WriteU32(c.A0 + 44, c.V0);
        c.V0 = 6;
        a.WriteU8(c.A0 + 54, (byte)c.V0);
    }
}
