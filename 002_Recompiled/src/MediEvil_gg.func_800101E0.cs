/*
 * Prepares the current object's secondary record (the pointer at offset 140) from the record at
 * its offset 8. After func_80047FC8 and func_80046D74(13, 1), it stores the func_800A43B8 result
 * reduced modulo 300 as halfword 98 and clears words 0, 4 and 24. It then passes byte 91 and
 * offset 28 to func_80068788 and writes fixed values into words 40–68. The current object is
 * re-read from word 164 of the fixed block at 528482304 rather than kept. func_80010D2C and
 * func_800110D8 follow the same plan with different constants.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800101E0(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 32;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            c.S0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            cm.WriteU32((uint)(c.SP + 28), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 24), (uint)c.S2);
            cm.WriteU32((uint)(c.SP + 20), (uint)c.S1);
            c.S2 = cm.ReadU32((uint)(c.V0 + 144));
            c.S1 = cm.ReadU32((uint)(c.V0 + 8));
            c.RA = 2147549708;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 13;
            c.A1 = 1;
            c.RA = 2147549720;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147549728;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            // Multiply-high by 458129845 (458096640 | 33205) and an arithmetic shift by 5 give the
            // value divided by 300. Subtracting the sign word (−1 for negatives) rounds the
            // quotient toward zero.
            long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)tmp_times;
            c.HI = (uint)(tmp_times >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 5);
            c.A0 = c.A0 - c.V1;
            // The shifts rebuild quotient × 300 (×5, then ×15, then ×4 below). For example, 1000
            // gives quotient 3, so 900 is subtracted and 100 is stored at offset 98.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V1 = cm.ReadU32((uint)(c.S0 + 164));
            c.A0 = c.A0 << 2;
            c.A1 = cm.ReadU32((uint)(c.V1 + 140));
            c.V0 = c.V0 - c.A0;
            // Only the low 16 bits of the remainder are kept. A negative input leaves a negative
            // remainder, down to −299, in two's-complement form.
            cm.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            cm.WriteU32((uint)(c.A1 + 24), 0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 140));
            cm.WriteU32((uint)(c.V0 + 4), 0);
            cm.WriteU32((uint)(c.V0 + 0), 0);
            c.A1 = cm.ReadU32((uint)(c.V1 + 140));
            // func_80068788 receives byte 91 of the offset-8 record in A0 and a pointer 28 bytes
            // into the secondary record in A1.
            c.A0 = cm.ReadU8((uint)(c.S1 + 91));
            c.A1 = c.A1 + 28;
            c.RA = 2147549828;
            MediEvil_game.func_80068788(c, m);
            // A2 holds the current object from here to the end, and the secondary record is
            // reloaded from A2+140 before each store.
            c.A2 = cm.ReadU32((uint)(c.S0 + 164));
            // Clears the first halfword of the record behind the offset-144 pointer, which was
            // saved in S2 before any call.
            cm.WriteU16((uint)(c.S2 + 0), (ushort)0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = 32;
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
            c.V1 = c.V1 << 1;
            // Doubling and masking with 16380 makes a 4-byte-aligned offset from 0 to 16380. For
            // example, a halfword of 1025 doubles to 2050 and masks to 2048. Both offsets index
            // the halfword table at 2148401152 + 4576.
            c.V1 = c.V1 & 16380;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = cm.ReadU16((uint)(c.V0 + 0));
            c.V0 = cm.ReadU16((uint)(c.V1 + 0));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.A0 = c.A0 << 16;
            // The entry selected by offset 96 fills the upper half of word 56, and the entry
            // selected by offset 94 fills the lower half.
            c.V0 = c.V0 | c.A0;
            c.A0 = 36;
            c.A0 = c.A0 << 16;
            cm.WriteU32((uint)(c.V1 + 56), (uint)c.V0);
            c.V0 = cm.ReadU16((uint)(c.S1 + 98));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = c.V0 | c.A0;
            // Word 60 packs 36 in its upper halfword with halfword 98 of the offset-8 record in
            // its lower halfword.
            cm.WriteU32((uint)(c.V1 + 60), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = cm.ReadU8((uint)(c.S1 + 90));
            // The byte at 90 is zero-extended into a full word for word 64.
            cm.WriteU32((uint)(c.V1 + 64), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A2 + 140));
            cm.WriteU32((uint)(c.V0 + 68), 0);
            c.RA = cm.ReadU32((uint)(c.SP + 28));
            c.S2 = cm.ReadU32((uint)(c.SP + 24));
            c.S1 = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }
    }
}
