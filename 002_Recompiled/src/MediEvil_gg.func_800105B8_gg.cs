/*
 * Runs the state-table branch that sets word 104 of S1's record to one eighth of word 52 from the
 * current object's offset-8 record. It stores 150 plus a func_800A43B8 value modulo 37 as halfword
 * 98 and sets bit 2 of halfword 174 in the record reached through offsets 124 and 4. S1 must
 * already hold the offset-128 pointer and the 56-byte frame must be live, since it is popped on
 * exit.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800105B8_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.S0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = cm.ReadU32((uint)(c.V0 + 8));
            c.V0 = cm.ReadU32((uint)(c.V0 + 52));
            c.V0 = c.V0 >> 3;
            cm.WriteU32((uint)(c.S1 + 104), (uint)c.V0);
            c.RA = 2147550688;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 3714514944;
            c.V1 = c.V1 | 51367;
            // Quotient by 37: the multiplier 3714566311 is negative as a signed word, so V0 is
            // added to the high product before the shift by 5 and the sign word is subtracted. For
            // example, 74 gives quotient 2 and remainder 0, so 150 is stored.
            long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)tmp_times;
            c.HI = (uint)(tmp_times >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = c.V0 - c.V1;
            c.V1 = cm.ReadU32((uint)(c.A0 + 124));
            c.V0 = c.V0 + 150;
            cm.WriteU16((uint)(c.A0 + 98), (ushort)c.V0);
            c.V1 = cm.ReadU32((uint)(c.V1 + 4));
            c.V0 = cm.ReadU16((uint)(c.V1 + 174));
            c.V0 = c.V0 | 4;
            cm.WriteU16((uint)(c.V1 + 174), (ushort)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
