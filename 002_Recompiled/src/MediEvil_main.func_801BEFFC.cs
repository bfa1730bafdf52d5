/*
 * Starts a transfer for the state block in c.A0 by calling the routine whose address is stored at
 * 0x801D0000 + 1096; if that returns 0, it sets +70 to 1, stores c.A1 at +32 and two routine
 * addresses at +20 and +24, and returns 1, while a nonzero result leaves the block alone and
 * returns 0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_main {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801BEFFC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 20, c.S1);
        c.V0 = 0x801D0000;
        c.V0 = a.ReadU32(c.V0 + 1096);
        a.WriteU32(c.SP + 24, c.RA);
        c.S1 = c.A1;
        c.RA = 0x801BF020;
        Dispatcher.Call(c, m, c.V0);
        if (c.V0 != 0) {
            c.V0 = 0;
            goto L_801BF054;
        }
        c.V0 = 0;
        c.V0 = 1;
        c.V1 = 1;
        a.WriteU8(c.S0 + 70, (byte)c.V1);
        // 0x801C0000 - 3996 is 0x801BF064 and 0x801C0000 - 3968 is 0x801BF080, the same numbers as
        // in the names func_801BF064 and func_801BF080.
        c.V1 = 0x801C0000;
        c.V1 = c.V1 - 3996;
        a.WriteU32(c.S0 + 20, c.V1);
        c.V1 = 0x801C0000;
        c.V1 = c.V1 - 3968;
        a.WriteU32(c.S0 + 32, c.S1);
        a.WriteU32(c.S0 + 24, c.V1);
    L_801BF054:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
