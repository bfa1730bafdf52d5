/*
 * Asks func_80048DB8 for a result, passing A0 0, A1 offset 40 of the current object's offset-140
 * record, A2 the object plus 16 and A3 the object plus 36. When the result is non-zero it calls
 * func_80046D74 with 14 and 1. V0 is always 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010728(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 528482304;
            c.A3 = cm.ReadU32((uint)(c.V0 + 164));
            c.A0 = 0;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.A2 = c.A3 + 16;
            c.A1 = cm.ReadU32((uint)(c.A3 + 140));
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147551056;
            MediEvil_game.func_80048DB8(c, m);
            // A zero result skips func_80046D74; A0 is set to 14 on both paths, but only the
            // non-zero path uses it.
            if (c.V0 == 0) {
                c.A0 = 14;
            }
            else {
                c.A0 = 14;
                c.A1 = 1;
                c.RA = 2147551072;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = cm.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
    }
}
