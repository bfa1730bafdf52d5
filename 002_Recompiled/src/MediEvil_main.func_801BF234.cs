/*
 * Finishes the second kind of transfer using the flag at +83 set by func_801BF148. When the flag
 * is set, 1 is returned if +70 is 2; otherwise +70 becomes 254 and 0 is returned. When it is
 * clear, the routine whose address is stored at 0x801D0000 + 1072 is called and 0 is returned.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BF234(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = a.ReadU8(c.A0 + 83);
        if (c.V0 != 0) {
            c.V0 = 2;
            c.V1 = a.ReadU8(c.A0 + 70);
            if (c.V1 == c.V0) {
                c.V0 = 1;
                goto L_801BF29C;
            }
            c.V0 = 254;
            a.WriteU8(c.A0 + 70, (byte)c.V0);
            goto L_801BF298;
        }
        c.V0 = 0x801D0000;
        c.V0 = a.ReadU32(c.V0 + 1072);
        c.RA = 0x801BF280;
        Dispatcher.Call(c, m, c.V0);
    L_801BF298:
        c.V0 = 0;
    L_801BF29C:
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
