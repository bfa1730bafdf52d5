/*
 * Calls func_80048DB8 with the same arguments as func_80010728. When it returns a non-zero
 * pointer, that pointer becomes word 0 of the current object's offset-140 record, and its words
 * 36, 40 and 44 are copied into words 4, 8 and 12 of the offset-144 record. It then calls
 * func_80046D74(15, 1) and passes 127 plus a func_800A43B8 value modulo 3 to func_80048548 with A1
 * 1. V0 is 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010770_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 32;
            cm.WriteU32((uint)(c.SP + 20), (uint)c.S1);
            c.S1 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.S1 + 164));
            c.A0 = 0;
            cm.WriteU32((uint)(c.SP + 24), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            c.A2 = c.V0 + 16;
            c.A3 = c.V0 + 36;
            c.A1 = cm.ReadU32((uint)(c.V0 + 140));
            // S0 keeps the offset-144 pointer across the calls, and V1 keeps the current object
            // until func_80046D74 runs.
            c.S0 = cm.ReadU32((uint)(c.V0 + 144));
            c.A1 = c.A1 + 40;
            c.RA = 2147551140;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0) {
                c.A1 = 1;
            }
            else {
                c.A1 = 1;
                c.V1 = cm.ReadU32((uint)(c.S1 + 164));
                c.V0 = cm.ReadU32((uint)(c.V1 + 140));
                cm.WriteU32((uint)(c.V0 + 0), (uint)c.A0);
                c.V0 = cm.ReadU32((uint)(c.V1 + 140));
                c.V0 = cm.ReadU32((uint)(c.V0 + 0));
                c.V0 = cm.ReadU32((uint)(c.V0 + 36));
                cm.WriteU32((uint)(c.S0 + 4), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.V1 + 140));
                c.V0 = cm.ReadU32((uint)(c.V0 + 0));
                c.V0 = cm.ReadU32((uint)(c.V0 + 40));
                cm.WriteU32((uint)(c.S0 + 8), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.V1 + 140));
                c.V0 = cm.ReadU32((uint)(c.V0 + 0));
                c.V0 = cm.ReadU32((uint)(c.V0 + 44));
                c.A0 = 15;
                cm.WriteU32((uint)(c.S0 + 12), (uint)c.V0);
                c.RA = 2147551260;
                MediEvil_game.func_80046D74(c, m);
                c.RA = 2147551268;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 1431633920;
                c.V1 = c.V1 | 21846;
                // 1431655766 (1431633920 | 21846) is about 2^32 / 3, so the high word minus the
                // sign word is the quotient by 3, with no shift needed.
                long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)tmp_times;
                c.HI = (uint)(tmp_times >> 32);
                c.A1 = 1;
                c.A0 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 - c.A0;
                // A1 is 1 here, so the shift doubles the quotient and adding it back gives
                // quotient × 3. The remainder plus 127 is 127–129 for non-negative input; for
                // example, 10 gives remainder 1 and 128.
                c.V1 = c.A0 << ((int)c.A1 & 31);
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 + 127;
                // Masks to 16 bits. A negative remainder (as low as −2) gives 125 or 126 before
                // the mask.
                c.A0 = c.V0 & 65535;
                c.RA = 2147551320;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = cm.ReadU32((uint)(c.SP + 24));
            c.S1 = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 32;
            return;
        }
    }
}
