using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Finds which listed entry has its first or last point nearest the int32 x,y,z at A1.
        /// Entries are 12 bytes each: a count byte sits at +8 and the list pointer at +12 of the
        /// record reached through [[V1+24]+96]. On a win it writes the entry index to [A2], the
        /// entry address to [A3], and 1 (first point) or 0 (last point) to the word at the fifth
        /// argument. If no entry passes the filters, none of the three is written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80069048(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 8; // addiu SP, SP, -8
            c.T8 = c.A0; // or T8, A0, r0
            c.V0 = 2148466688u; // lui V0, 32783
            c.V1 = c.V0 - 4508u; // addiu V1, V0, -4508
            // Best squared distance so far. Starting at uint.MaxValue lets the first tested point
            // win. Comparisons are unsigned and strict, so on a tie the earlier point keeps the
            // result.
            c.T5 = uint.MaxValue; // addiu T5, r0, -1
            a.WriteU32(c.SP, c.S0); // sw S0, 0 (SP)
            c.V0 = a.ReadU32(c.V1 + 24u); // lw V0, 24 (V1)
            c.V0 = a.ReadU32(c.V0 + 96u); // lw V0, 96 (V0)
            // Fifth argument, the caller's stack word at +16, read from above this 8-byte frame.
            c.T7 = a.ReadU32(c.SP + 24u); // lw T7, 24 (SP)
            c.T6 = a.ReadU8(c.V0 + 8u); // lbu T6, 8 (V0)
            c.T3 = a.ReadU32(c.V0 + 12u); // lw T3, 12 (V0)
            if (c.T6 == 0) { c.T4 = 0; goto L_80069128; } // beq T6, r0, L_80069128
            c.T4 = 0; // or T4, r0, r0
            c.T9 = c.V1; // or T9, V1, r0
            c.T2 = c.T3 + 8u; // addiu T2, T3, 8
        L_800690C0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = uint.MaxValue; // addiu V0, r0, -1
            // An A0 of -1 turns the group filter off. Any other value keeps only entries whose
            // 20-byte record, chosen by the entry byte at +2, holds that value in byte +3.
            // Example: byte 3 gives record offset 60.
            if (c.T8 == c.V0) goto L_800690E0; // beq T8, V0, L_800690E0
            c.A0 = a.ReadU8(c.T2 - 6u); // lbu A0, -6 (T2)
            c.V1 = a.ReadU32(c.T9 + 24u); // lw V1, 24 (T9)
            c.V0 = c.A0 << 2; // sll V0, A0, 2
            c.V1 = a.ReadU32(c.V1 + 88u); // lw V1, 88 (V1)
            c.V0 = c.V0 + c.A0; // addu V0, V0, A0
            c.V1 = a.ReadU32(c.V1 + 12u); // lw V1, 12 (V1)
            c.V0 = c.V0 << 2; // sll V0, V0, 2
            c.V0 = c.V0 + c.V1; // addu V0, V0, V1
            c.V0 = a.ReadU8(c.V0 + 3u); // lbu V0, 3 (V0)
            if (c.T8 != c.V0) goto L_800691A4; // bne T8, V0, L_800691A4
        L_800690E0:
            c.V0 = a.ReadU8(c.T2 - 3u); // lbu V0, -3 (T2)
            c.V0 = c.V0 & 64u; // andi V0, V0, 64
            // Entries with bit 0x40 set in their byte at +5 are never considered.
            if (c.V0 != 0) goto L_800691A4; // bne V0, r0, L_800691A4
            c.A0 = a.ReadU32(c.T2); // lw A0, 0 (T2)
            c.V0 = a.ReadU32(c.A1); // lw V0, 0 (A1)
            c.V1 = (uint)(short)a.ReadU16(c.A0); // lh V1, 0 (A0)
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            // Squared distance keeps only the low 32 bits of each product and of the sum. Example:
            // offsets (3, 4, 0) give 9 + 16 + 0 = 25.
            long t0 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u); // lh V1, 2 (A0)
            c.V0 = a.ReadU32(c.A1 + 4u); // lw V0, 4 (A1)
            c.T1 = c.LO; // mflo T1
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t1 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t1;
            c.HI = (uint)(t1 >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 4u); // lh V1, 4 (A0)
            c.V0 = a.ReadU32(c.A1 + 8u); // lw V0, 8 (A1)
            c.T0 = c.LO; // mflo T0
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t2 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t2;
            c.HI = (uint)(t2 >> 32);
            c.V0 = c.T1 + c.T0; // addu V0, T1, T0
            c.V1 = c.LO; // mflo V1
            c.V1 = c.V0 + c.V1; // addu V1, V0, V1
            c.V0 = (uint)(c.V1 < c.T5 ? 1 : 0); // sltu V0, V1, T5
            // Even when the first point is not closer, the last point of the same entry is still
            // tested.
            if (c.V0 == 0) goto L_80069108; // beq V0, r0, L_80069108
            c.V0 = 1u; // addiu V0, r0, 1
            c.T5 = c.V1; // or T5, V1, r0
            a.WriteU32(c.A2, c.T4); // sw T4, 0 (A2)
            a.WriteU32(c.A3, c.T3); // sw T3, 0 (A3)
            a.WriteU32(c.T7, c.V0); // sw V0, 0 (T7)
        L_80069108:
            c.V1 = a.ReadU8(c.T3); // lbu V1, 0 (T3)
            c.V0 = a.ReadU32(c.T2); // lw V0, 0 (T2)
            c.V1 = c.V1 << 3; // sll V1, V1, 3
            c.V1 = c.V1 + c.V0; // addu V1, V1, V0
            // Last point of the list: the count byte is at entry +0 and points are 8 bytes each,
            // so with 4 points it sits at list + 24.
            c.A0 = (uint)(short)a.ReadU16(c.V1 - 8u); // lh A0, -8 (V1)
            c.V0 = a.ReadU32(c.A1); // lw V0, 0 (A1)
            c.V0 = c.V0 - c.A0; // subu V0, V0, A0
            long t3 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t3;
            c.HI = (uint)(t3 >> 32);
            c.V1 = c.V1 - 8u; // addiu V1, V1, -8
            c.A0 = (uint)(short)a.ReadU16(c.V1 + 2u); // lh A0, 2 (V1)
            c.V0 = a.ReadU32(c.A1 + 4u); // lw V0, 4 (A1)
            c.T0 = c.LO; // mflo T0
            c.V0 = c.V0 - c.A0; // subu V0, V0, A0
            long t5 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t5;
            c.HI = (uint)(t5 >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 4u); // lh V1, 4 (V1)
            c.V0 = a.ReadU32(c.A1 + 8u); // lw V0, 8 (A1)
            c.A0 = c.LO; // mflo A0
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t6 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t6;
            c.HI = (uint)(t6 >> 32);
            c.V0 = c.T0 + c.A0; // addu V0, T0, A0
            c.V1 = c.LO; // mflo V1
            c.V1 = c.V0 + c.V1; // addu V1, V0, V1
            c.V0 = (uint)(c.V1 < c.T5 ? 1 : 0); // sltu V0, V1, T5
            if (c.V0 == 0) goto L_800691A4; // beq V0, r0, L_800691A4
            c.T5 = c.V1; // or T5, V1, r0
            a.WriteU32(c.A2, c.T4); // sw T4, 0 (A2)
            a.WriteU32(c.A3, c.T3); // sw T3, 0 (A3)
            a.WriteU32(c.T7, 0u); // sw r0, 0 (T7)
        L_800691A4:
            c.T4 = c.T4 + 1u; // addiu T4, T4, 1
            c.T2 = c.T2 + 12u; // addiu T2, T2, 12
            c.V0 = (uint)(c.T4 < c.T6 ? 1 : 0); // sltu V0, T4, T6
            // T3 advances on both paths so it stays on the entry whose +8 field T2 points at.
            if (c.V0 == 0) { c.T3 = c.T3 + 12u; goto L_800691C4; } // beq V0, r0, L_800691C4
            c.T3 = c.T3 + 12u; // addiu T3, T3, 12
            goto L_800690C0; // j L_800690C0
        L_800691C4:
        L_80069128:
            c.S0 = a.ReadU32(c.SP); // lw S0, 0 (SP)
            c.SP = c.SP + 8u; // addiu SP, SP, 8
            return;
        }

    }
}
