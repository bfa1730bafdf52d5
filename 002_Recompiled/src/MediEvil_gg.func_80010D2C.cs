/*
 * Prepares the current object's offset-140 record in the same order as func_800101E0:
 * func_80047FC8, func_80046D74(13, 1), a func_800A43B8 value reduced modulo 450 as halfword 98,
 * words 0, 4 and 24 cleared, func_80068788 with byte 91 of the offset-8 record (S1), and then
 * fixed words 40–68. It differs in the modulus, in word 40 being 62, in word 60's upper halfword
 * being 48, and in leaving the offset-144 record alone.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010D2C(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 32;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            c.S0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            cm.WriteU32((uint)(c.SP + 24), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 20), (uint)c.S1);
            c.S1 = cm.ReadU32((uint)(c.V0 + 8));
            c.RA = 2147552592;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 13;
            c.A1 = 1;
            c.RA = 2147552604;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147552612;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2443313152;
            c.V1 = c.V1 | 46021;
            // The multiplier 2443359173 (2443313152 | 46021) is negative as a signed word, so V0
            // is added to the high product before the shift by 8. Minus the sign word, this is the
            // quotient by 450.
            long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)tmp_times;
            c.HI = (uint)(tmp_times >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 8);
            c.A0 = c.A0 - c.V1;
            // The shifts rebuild quotient × 450 (×7, ×32, +1, ×2). For example, 1000 gives
            // quotient 2, so 900 is subtracted and 100 is stored at offset 98.
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 5;
            c.V1 = c.V1 + c.A0;
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = c.V1 << 1;
            c.A1 = cm.ReadU32((uint)(c.A0 + 140));
            c.V0 = c.V0 - c.V1;
            cm.WriteU16((uint)(c.A0 + 98), (ushort)c.V0);
            cm.WriteU32((uint)(c.A1 + 24), 0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 140));
            cm.WriteU32((uint)(c.V0 + 4), 0);
            cm.WriteU32((uint)(c.V0 + 0), 0);
            c.A1 = cm.ReadU32((uint)(c.A0 + 140));
            // func_80068788 takes byte 91 of the offset-8 record and a pointer 28 bytes into the
            // offset-140 record.
            c.A0 = cm.ReadU8((uint)(c.S1 + 91));
            c.A1 = c.A1 + 28;
            c.RA = 2147552716;
            MediEvil_game.func_80068788(c, m);
            c.A2 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = 62;
            cm.WriteU32((uint)(c.V1 + 40), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A2 + 140));
            c.A1 = 2148401152;
            cm.WriteU32((uint)(c.V0 + 44), 0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = cm.ReadU32((uint)(c.S1 + 100));
            c.A1 = c.A1 + 4576;
            cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = 62500;
            cm.WriteU32((uint)(c.V1 + 52), (uint)c.V0);
            c.V1 = cm.ReadU16((uint)(c.S1 + 94));
            c.V0 = cm.ReadU16((uint)(c.S1 + 96));
            // Each halfword is doubled and masked to a 4-byte-aligned offset below 16384 into the
            // table at 2148401152 + 4576; for example, 3 gives 6, which masks to 4.
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = cm.ReadU16((uint)(c.V0 + 0));
            c.V0 = cm.ReadU16((uint)(c.V1 + 0));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            c.A0 = 48;
            // 48 << 16 is 3145728, ORed with halfword 98 of the offset-8 record to form word 60.
            c.A0 = c.A0 << 16;
            cm.WriteU32((uint)(c.V1 + 56), (uint)c.V0);
            c.V0 = cm.ReadU16((uint)(c.S1 + 98));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = c.V0 | c.A0;
            cm.WriteU32((uint)(c.V1 + 60), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = cm.ReadU8((uint)(c.S1 + 90));
            // Word 64 gets byte 90 zero-extended, and word 68 is cleared last.
            cm.WriteU32((uint)(c.V1 + 64), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A2 + 140));
            cm.WriteU32((uint)(c.V0 + 68), 0);
            c.RA = cm.ReadU32((uint)(c.SP + 24));
            c.S1 = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }
    }
}
