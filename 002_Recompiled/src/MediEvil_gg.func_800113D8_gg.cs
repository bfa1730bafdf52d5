/*
 * Same steps as func_80010CEC_gg: if the first halfword of the record named at 2148466688 − 9432
 * equals 1, func_80048548 is called with 35 and 1, and func_80047210 follows on every path. The
 * 24-byte frame saves only RA.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800113D8_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = cm.ReadU32((uint)(c.V0 - 9432));
            c.SP = c.SP - 24;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.V1 = cm.ReadU16((uint)(c.V0 + 0));
            c.V0 = 0 + 1;
            // Only exactly 1 triggers the extra call; A0 is set to 35 before the branch either
            // way.
            if (c.V1 != c.V0) {
                c.A0 = 35;
            }
            else {
                c.A0 = 35;
                c.A1 = c.V0 + 0;
                c.RA = 2147554304;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 2147554312;
            MediEvil_game.func_80047210(c, m);
            c.RA = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
