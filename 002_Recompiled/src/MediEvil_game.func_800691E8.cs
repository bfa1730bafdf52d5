using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Scans A1 group slots (8 bytes each at A2, record pointer in the first word) for the
        /// stored point nearest the int32 x,y,z at A0. Each record has a point count byte at +0 and
        /// a pointer at +8 to 8-byte points of three shorts. The winner's point index goes to the
        /// stack argument at caller +16, its address to the one at +20, and its record to [A3].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800691E8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 8u; // addiu SP, SP, -8
            // Best squared distance, carried across all groups. The unsigned strict test keeps the
            // first of equal distances. With A1 of 0, or no points anywhere, nothing is written.
            c.T7 = uint.MaxValue; // addiu T7, r0, -1
            c.T9 = a.ReadU32(c.SP + 24u); // lw T9, 24 (SP)
            c.T8 = a.ReadU32(c.SP + 28u); // lw T8, 28 (SP)
            c.T6 = 0; // or T6, r0, r0
            if (c.A1 == 0) { a.WriteU32(c.SP, c.S0); goto L_800692C4; } // beq A1, r0, L_800692C4
            a.WriteU32(c.SP, c.S0); // sw S0, 0 (SP)
        L_8006921C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.T5 = a.ReadU32(c.A2); // lw T5, 0 (A2)
            c.V0 = a.ReadU8(c.T5); // lbu V0, 0 (T5)
            c.T0 = a.ReadU32(c.T5 + 8u); // lw T0, 8 (T5)
            if (c.V0 == 0) { c.T1 = 0; goto L_80069294; } // beq V0, r0, L_80069294
            c.T1 = 0; // or T1, r0, r0
            c.T3 = c.T0 + 4u; // addiu T3, T0, 4
        L_80069240:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = (uint)(short)a.ReadU16(c.T0); // lh V1, 0 (T0)
            c.V0 = a.ReadU32(c.A0); // lw V0, 0 (A0)
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t0 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
            // T3 runs 4 bytes ahead of T0, so offsets -2 and 0 reach y at +2 and z at +4 of the
            // same point.
            c.V1 = (uint)(short)a.ReadU16(c.T3 - 2u); // lh V1, -2 (T3)
            c.V0 = a.ReadU32(c.A0 + 4u); // lw V0, 4 (A0)
            c.T4 = c.LO; // mflo T4
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t1 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t1;
            c.HI = (uint)(t1 >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.T3); // lh V1, 0 (T3)
            c.V0 = a.ReadU32(c.A0 + 8u); // lw V0, 8 (A0)
            c.T2 = c.LO; // mflo T2
            c.V0 = c.V0 - c.V1; // subu V0, V0, V1
            long t2 = (long)(int)c.V0 * (long)(int)c.V0; // mult V0, V0
            c.LO = (uint)t2;
            c.HI = (uint)(t2 >> 32);
            c.V0 = c.T4 + c.T2; // addu V0, T4, T2
            c.V1 = c.LO; // mflo V1
            c.V1 = c.V0 + c.V1; // addu V1, V0, V1
            c.V0 = (uint)(c.V1 < c.T7 ? 1 : 0); // sltu V0, V1, T7
            if (c.V0 == 0) goto L_8006927C; // beq V0, r0, L_8006927C
            c.T7 = c.V1; // or T7, V1, r0
            a.WriteU32(c.T9, c.T1); // sw T1, 0 (T9)
            a.WriteU32(c.T8, c.T0); // sw T0, 0 (T8)
            a.WriteU32(c.A3, c.T5); // sw T5, 0 (A3)
        L_8006927C:
            c.T1 = c.T1 + 1u; // addiu T1, T1, 1
            c.T3 = c.T3 + 8u; // addiu T3, T3, 8
            c.V0 = a.ReadU8(c.T5); // lbu V0, 0 (T5)
            c.V0 = (uint)(c.T1 < c.V0 ? 1 : 0); // sltu V0, T1, V0
            if (c.V0 != 0) { c.T0 = c.T0 + 8u; goto L_80069240; } // bne V0, r0, L_80069240
            c.T0 = c.T0 + 8u; // addiu T0, T0, 8
        L_80069294:
            c.T6 = c.T6 + 1u; // addiu T6, T6, 1
            c.V0 = (uint)(c.T6 < c.A1 ? 1 : 0); // sltu V0, T6, A1
            if (c.V0 == 0) { c.A2 = c.A2 + 8u; goto L_800692C4; } // beq V0, r0, L_800692C4
            c.A2 = c.A2 + 8u; // addiu A2, A2, 8
            goto L_8006921C; // j L_8006921C
        L_800692C4:
            c.S0 = a.ReadU32(c.SP); // lw S0, 0 (SP)
            c.SP = c.SP + 8u; // addiu SP, SP, 8
            return;
        }

    }
}
