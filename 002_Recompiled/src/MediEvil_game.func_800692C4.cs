using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// For each of S2 record slots (8 bytes each at A3), keeps the two points nearest the int32
        /// position at A0. Among all kept points it then picks the one whose offset from the
        /// position has the largest dot product with the short vector at A1. Stack arguments at
        /// caller +16, +20 and +24 receive the winner's record, point index and point address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800692C4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 56u; // addiu SP, SP, -56
            c.T5 = c.A0; // or T5, A0, r0
            c.T7 = c.A1; // or T7, A1, r0
            a.WriteU32(c.SP + 48u, c.S2); // sw S2, 48 (SP)
            c.S2 = c.A2; // or S2, A2, r0
            a.WriteU32(c.SP + 44u, c.S1); // sw S1, 44 (SP)
            c.S1 = a.ReadU32(c.SP + 72u); // lw S1, 72 (SP)
            // Best dot product starts at int.MinValue and is never reset between records. The
            // signed test skips only smaller values, so ties go to the later candidate, and the
            // first candidate wins even with a negative product.
            c.T8 = 2147483648u; // lui T8, 32768
            a.WriteU32(c.SP + 40u, c.S0); // sw S0, 40 (SP)
            c.S0 = a.ReadU32(c.SP + 76u); // lw S0, 76 (SP)
            c.A2 = a.ReadU32(c.SP + 80u); // lw A2, 80 (SP)
            c.T6 = 0; // or T6, r0, r0
            if (c.S2 == 0) { a.WriteU32(c.SP + 52u, c.S3); goto L_800694B4; } // beq S2, r0, L_800694B4
            a.WriteU32(c.SP + 52u, c.S3); // sw S3, 52 (SP)
            // Empty-slot threshold: a slot still holding int.MaxValue is above it and is skipped.
            c.T9 = 2147418112u; // lui T9, 32767
            c.T9 = c.T9 | 65534u; // ori T9, T9, 65534
        L_80069354:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 2147418112u; // lui V0, 32767
            c.V0 = c.V0 | 65535u; // ori V0, V0, 65535
            c.T4 = a.ReadU32(c.A3); // lw T4, 0 (A3)
            // Per-record scratch: distances at SP+0 (nearest) and SP+4 (second), point addresses
            // at SP+8/SP+12, indices at SP+16/SP+20. Only the distances are reset, so a slot's
            // address and index mean something only once its distance is below int.MaxValue.
            a.WriteU32(c.SP + 4u, c.V0); // sw V0, 4 (SP)
            a.WriteU32(c.SP, c.V0); // sw V0, 0 (SP)
            c.V0 = a.ReadU8(c.T4); // lbu V0, 0 (T4)
            c.T0 = a.ReadU32(c.T4 + 8u); // lw T0, 8 (T4)
            // A record with no points leaves both slots empty, so it yields no candidate.
            if (c.V0 == 0) goto L_80069438; // beq V0, r0, L_80069438
            c.T1 = 0; // or T1, r0, r0
            c.T2 = c.T0 + 4u; // addiu T2, T0, 4
        L_800693D8:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.T0); // lh V0, 0 (T0)
            c.V1 = a.ReadU32(c.T5); // lw V1, 0 (T5)
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t0 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
            c.V0 = (uint)(short)a.ReadU16(c.T2 - 2u); // lh V0, -2 (T2)
            c.V1 = a.ReadU32(c.T5 + 4u); // lw V1, 4 (T5)
            c.A1 = c.LO; // mflo A1
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t1 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t1;
            c.HI = (uint)(t1 >> 32);
            c.V1 = a.ReadU32(c.T5 + 8u); // lw V1, 8 (T5)
            c.V0 = (uint)(short)a.ReadU16(c.T2); // lh V0, 0 (T2)
            c.A0 = c.LO; // mflo A0
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t2 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t2;
            c.HI = (uint)(t2 >> 32);
            c.V0 = c.A1 + c.A0; // addu V0, A1, A0
            c.A1 = a.ReadU32(c.SP); // lw A1, 0 (SP)
            c.V1 = c.LO; // mflo V1
            c.A0 = c.V0 + c.V1; // addu A0, V0, V1
            // Distances compare as signed ints. A nearer point pushes the previous nearest into
            // the second slot.
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0); // slt V0, A0, A1
            if (c.V0 == 0) goto L_800694D8; // beq V0, r0, L_800694D8
            // The old nearest address and index are read before slot 0 is overwritten, so they
            // move into slot 1 intact.
            c.V0 = a.ReadU32(c.SP + 8u); // lw V0, 8 (SP)
            c.V1 = a.ReadU32(c.SP + 16u); // lw V1, 16 (SP)
            a.WriteU32(c.SP + 4u, c.A1); // sw A1, 4 (SP)
            a.WriteU32(c.SP, c.A0); // sw A0, 0 (SP)
            a.WriteU32(c.SP + 8u, c.T0); // sw T0, 8 (SP)
            a.WriteU32(c.SP + 16u, c.T1); // sw T1, 16 (SP)
            a.WriteU32(c.SP + 12u, c.V0); // sw V0, 12 (SP)
            a.WriteU32(c.SP + 20u, c.V1); // sw V1, 20 (SP)
            goto L_80069420;
        L_800694D8:
            c.V0 = a.ReadU32(c.SP + 4u); // lw V0, 4 (SP)
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0); // slt V0, A0, V0
            if (c.V0 == 0) goto L_80069420; // beq V0, r0, L_80069420
            a.WriteU32(c.SP + 4u, c.A0); // sw A0, 4 (SP)
            a.WriteU32(c.SP + 12u, c.T0); // sw T0, 12 (SP)
            a.WriteU32(c.SP + 20u, c.T1); // sw T1, 20 (SP)
        L_80069420:
            c.T1 = c.T1 + 1u; // addiu T1, T1, 1
            c.T2 = c.T2 + 8u; // addiu T2, T2, 8
            c.V0 = a.ReadU8(c.T4); // lbu V0, 0 (T4)
            c.V0 = (uint)(c.T1 < c.V0 ? 1 : 0); // sltu V0, T1, V0
            if (c.V0 != 0) { c.T0 = c.T0 + 8u; goto L_800693D8; } // bne V0, r0, L_800693D8
            c.T0 = c.T0 + 8u; // addiu T0, T0, 8
        L_80069438:
            c.T1 = 0; // or T1, r0, r0
            // Walks both slots. T1 indexes the address and index arrays, T3 the distance array.
            c.T3 = c.SP; // or T3, SP, r0
        L_8006943C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.T3); // lw V0, 0 (T3)
            c.V0 = (uint)((int)c.T9 < (int)c.V0 ? 1 : 0); // slt V0, T9, V0
            if (c.V0 != 0) { c.T2 = c.T1 << 2; goto L_80069488; } // bne V0, r0, L_80069488
            c.T2 = c.T1 << 2; // sll T2, T1, 2
            c.V0 = c.SP + 8u; // addiu V0, SP, 8
            c.T0 = c.V0 + c.T2; // addu T0, V0, T2
            c.V0 = a.ReadU32(c.T0); // lw V0, 0 (T0)
            c.A1 = (uint)(short)a.ReadU16(c.V0); // lh A1, 0 (V0)
            c.V0 = a.ReadU32(c.T5); // lw V0, 0 (T5)
            c.A1 = c.A1 - c.V0; // subu A1, A1, V0
            // The offset (point minus position) is also kept at SP+24..SP+32.
            a.WriteU32(c.SP + 24u, c.A1); // sw A1, 24 (SP)
            c.V0 = a.ReadU32(c.T0); // lw V0, 0 (T0)
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 2u); // lh A0, 2 (V0)
            c.V0 = a.ReadU32(c.T5 + 4u); // lw V0, 4 (T5)
            c.A0 = c.A0 - c.V0; // subu A0, A0, V0
            a.WriteU32(c.SP + 28u, c.A0); // sw A0, 28 (SP)
            c.V0 = a.ReadU32(c.T0); // lw V0, 0 (T0)
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 4u); // lh V1, 4 (V0)
            c.V0 = a.ReadU32(c.T5 + 8u); // lw V0, 8 (T5)
            c.V1 = c.V1 - c.V0; // subu V1, V1, V0
            a.WriteU32(c.SP + 32u, c.V1); // sw V1, 32 (SP)
            c.V0 = (uint)(short)a.ReadU16(c.T7); // lh V0, 0 (T7)
            // Dot product of the offset with the direction, keeping the low 32 bits of each term.
            // Example: offset (2, 3, 0) with direction (1, 1, 0) gives 5.
            long t3 = (long)(int)c.A1 * (long)(int)c.V0; // mult A1, V0
            c.LO = (uint)t3;
            c.HI = (uint)(t3 >> 32);
            c.A1 = c.LO; // mflo A1
            c.V0 = (uint)(short)a.ReadU16(c.T7 + 2u); // lh V0, 2 (T7)
            long t4 = (long)(int)c.A0 * (long)(int)c.V0; // mult A0, V0
            c.LO = (uint)t4;
            c.HI = (uint)(t4 >> 32);
            c.A0 = c.LO; // mflo A0
            c.V0 = (uint)(short)a.ReadU16(c.T7 + 4u); // lh V0, 4 (T7)
            long t5 = (long)(int)c.V1 * (long)(int)c.V0; // mult V1, V0
            c.LO = (uint)t5;
            c.HI = (uint)(t5 >> 32);
            c.V0 = c.A1 + c.A0; // addu V0, A1, A0
            c.V1 = c.LO; // mflo V1
            c.V1 = c.V0 + c.V1; // addu V1, V0, V1
            c.V0 = (uint)((int)c.V1 < (int)c.T8 ? 1 : 0); // slt V0, V1, T8
            if (c.V0 != 0) { c.V0 = c.SP + c.T2; goto L_80069488; } // bne V0, r0, L_80069488
            c.V0 = c.SP + c.T2; // addu V0, SP, T2
            a.WriteU32(c.S1, c.T4); // sw T4, 0 (S1)
            c.V0 = a.ReadU32(c.V0 + 16u); // lw V0, 16 (V0)
            a.WriteU32(c.S0, c.V0); // sw V0, 0 (S0)
            c.V0 = a.ReadU32(c.T0); // lw V0, 0 (T0)
            c.T8 = c.V1; // or T8, V1, r0
            a.WriteU32(c.A2, c.V0); // sw V0, 0 (A2)
        L_80069488:
            c.T1 = c.T1 + 1u; // addiu T1, T1, 1
            c.V0 = (uint)(c.T1 < 2u ? 1 : 0); // sltiu V0, T1, 2
            if (c.V0 == 0) goto L_80069490; // beq V0, r0, L_80069490
            c.T3 = c.T3 + 4u; // addiu T3, T3, 4
            goto L_8006943C; // j L_8006943C
        L_80069490:
            c.T3 = c.T3 + 4u; // addiu T3, T3, 4
            c.T6 = c.T6 + 1u; // addiu T6, T6, 1
            c.V0 = (uint)(c.T6 < c.S2 ? 1 : 0); // sltu V0, T6, S2
            if (c.V0 == 0) { c.A3 = c.A3 + 8u; goto L_800694B4; } // beq V0, r0, L_800694B4
            c.A3 = c.A3 + 8u; // addiu A3, A3, 8
            goto L_80069354; // j L_80069354
        L_800694B4:
            c.S3 = a.ReadU32(c.SP + 52u); // lw S3, 52 (SP)
            c.S2 = a.ReadU32(c.SP + 48u); // lw S2, 48 (SP)
            c.S1 = a.ReadU32(c.SP + 44u); // lw S1, 44 (SP)
            c.S0 = a.ReadU32(c.SP + 40u); // lw S0, 40 (SP)
            c.SP = c.SP + 56u; // addiu SP, SP, 56
            return;
        }

    }
}
