using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Depth-first search from area A1 for the area id word at [A0]. A2 picks which neighbour
        /// list of the area's 20-byte record is walked: 1 uses the count at +1 and list at +8, any
        /// other value the count at +0 and list at +4. A3 is the 256-byte mark table. The stack
        /// arguments at caller +16, +20 and +24 are the depth counter, path byte buffer and path
        /// word buffer. Returns 1 when the target is reached, else 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800696DC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 80u; // addiu SP, SP, -80
            a.WriteU32(c.SP + 68u, c.S7); // sw S7, 68 (SP)
            c.S7 = c.A0; // or S7, A0, r0
            a.WriteU32(c.SP + 60u, c.S5); // sw S5, 60 (SP)
            a.WriteU32(c.SP + 72u, c.FP); // sw FP, 72 (SP)
            c.FP = a.ReadU32(c.SP + 96u); // lw FP, 96 (SP)
            c.T0 = a.ReadU32(c.SP + 100u); // lw T0, 100 (SP)
            c.V0 = 16u; // addiu V0, r0, 16
            a.WriteU32(c.SP + 76u, c.RA); // sw RA, 76 (SP)
            a.WriteU32(c.SP + 64u, c.S6); // sw S6, 64 (SP)
            a.WriteU32(c.SP + 56u, c.S4); // sw S4, 56 (SP)
            a.WriteU32(c.SP + 52u, c.S3); // sw S3, 52 (SP)
            a.WriteU32(c.SP + 48u, c.S2); // sw S2, 48 (SP)
            a.WriteU32(c.SP + 44u, c.S1); // sw S1, 44 (SP)
            a.WriteU32(c.SP + 40u, c.S0); // sw S0, 40 (SP)
            a.WriteU32(c.SP + 84u, c.A1); // sw A1, 84 (SP)
            c.A1 = a.ReadU32(c.FP); // lw A1, 0 (FP)
            c.T1 = a.ReadU32(c.SP + 104u); // lw T1, 104 (SP)
            // At depth 16 the call returns 0 at once, without marking the area. This bounds
            // recursion and keeps path slots within 0..15.
            if (c.A1 != c.V0) { c.S5 = c.A3; goto L_800697D4; } // bne A1, V0, L_800697D4
            c.S5 = c.A3; // or S5, A3, r0
            c.V0 = 0u; // addiu V0, r0, 0
            goto L_80069890;
        L_800697D4:
            c.V0 = c.A1 + 1u; // addiu V0, A1, 1
            a.WriteU32(c.FP, c.V0); // sw V0, 0 (FP)
            c.V0 = 2148466688u; // lui V0, 32783
            c.V0 = a.ReadU32(c.V0 - 4484u); // lw V0, -4484 (V0)
            c.T2 = a.ReadU32(c.SP + 84u); // lw T2, 84 (SP)
            c.V0 = a.ReadU32(c.V0 + 88u); // lw V0, 88 (V0)
            c.V1 = c.S5 + c.T2; // addu V1, S5, T2
            c.A0 = a.ReadU32(c.V0 + 12u); // lw A0, 12 (V0)
            c.V0 = 1u; // addiu V0, r0, 1
            // Marks the current area so no deeper call re-enters it. The mark is cleared only if
            // this call fails.
            a.WriteU8(c.V1, (byte)c.V0); // sb V0, 0 (V1)
            c.V0 = c.T2 << 2; // sll V0, T2, 2
            c.V0 = c.V0 + c.T2; // addu V0, V0, T2
            // Record offset is id * 20, so id 3 gives 60.
            c.V0 = c.V0 << 2; // sll V0, V0, 2
            c.S3 = c.A0 + c.V0; // addu S3, A0, V0
            c.V0 = 1u; // addiu V0, r0, 1
            if (c.A2 != c.V0) { c.S4 = c.A1; goto L_80069860; } // bne A2, V0, L_80069860
            // S4 keeps the depth from before the increment, which is the slot this level fills in
            // the path buffers.
            c.S4 = c.A1; // or S4, A1, r0
            c.V0 = a.ReadU8(c.S3 + 1u); // lbu V0, 1 (S3)
            if (c.V0 == 0) goto L_80069844; // beq V0, r0, L_80069844
            c.S0 = 0; // or S0, r0, r0
            c.S6 = 1u; // addiu S6, r0, 1
        L_8006982C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.S3 + 8u); // lw V1, 8 (S3)
            c.V0 = a.ReadU32(c.V1); // lw V0, 0 (V1)
            c.V0 = c.V0 + c.S0; // addu V0, V0, S0
            c.S2 = a.ReadU8(c.V0); // lbu S2, 0 (V0)
            c.A1 = c.S2 & 255u; // andi A1, S2, 255
            c.V0 = c.S5 + c.A1; // addu V0, S5, A1
            c.V0 = a.ReadU8(c.V0); // lbu V0, 0 (V0)
            // Neighbours already marked on the current path are skipped.
            if (c.V0 == c.S6) goto L_80069838; // beq V0, S6, L_80069838
            c.V0 = a.ReadU8(c.V1 + 4u); // lbu V0, 4 (V1)
            c.V1 = a.ReadU32(c.S7); // lw V1, 0 (S7)
            // Bit S0 of the list's mask byte picks the neighbour's mode: a clear bit gives 1, a
            // set bit gives 0. From index 8 up the shifted byte is 0, so the mode is 1.
            c.V0 = (uint)((int)c.V0 >> ((int)c.S0 & 31)); // srav V0, V0, S0
            c.V0 = c.V0 & 1u; // andi V0, V0, 1
            // A neighbour equal to the target ends the search without a deeper call, and this
            // level stores the step.
            if (c.V1 == c.A1) { c.S1 = (uint)(c.V0 < 1u ? 1 : 0); goto L_80069854; } // beq V1, A1, L_80069854
            c.S1 = (uint)(c.V0 < 1u ? 1 : 0); // sltiu S1, V0, 1
            c.A0 = c.S7; // or A0, S7, r0
            c.A2 = c.S1; // or A2, S1, r0
            c.A3 = c.S5; // or A3, S5, r0
            a.WriteU32(c.SP + 16u, c.FP); // sw FP, 16 (SP)
            a.WriteU32(c.SP + 20u, c.T0); // sw T0, 20 (SP)
            a.WriteU32(c.SP + 24u, c.T1); // sw T1, 24 (SP)
            // T0 and T1 are spilled to SP+32/SP+36 because the recursive call reuses them. The
            // copies at SP+16..SP+24 are the callee's stack arguments.
            a.WriteU32(c.SP + 32u, c.T0); // sw T0, 32 (SP)
            a.WriteU32(c.SP + 36u, c.T1); // sw T1, 36 (SP)
            c.RA = 0x800697FCu;
            func_800696DC(c, m);
            c.T0 = a.ReadU32(c.SP + 32u); // lw T0, 32 (SP)
            c.T1 = a.ReadU32(c.SP + 36u); // lw T1, 36 (SP)
            if (c.V0 == c.S6) { c.V0 = 1u; goto L_80069858; } // beq V0, S6, L_80069858
            c.V0 = 1u; // addiu V0, r0, 1
        L_80069838:
            c.V0 = a.ReadU8(c.S3 + 1u); // lbu V0, 1 (S3)
            c.S0 = c.S0 + 1u; // addiu S0, S0, 1
            c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0); // sltu V0, S0, V0
            if (c.V0 != 0) goto L_8006982C; // bne V0, r0, L_8006982C
            goto L_80069844;
        L_80069854:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 1u; // addiu V0, r0, 1
        L_80069858:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = c.T0 + c.S4; // addu V1, T0, S4
            // Steps are written as calls unwind, each level into its own slot: the neighbour's id
            // as a byte and its mode flag as a word.
            a.WriteU8(c.V1, (byte)c.S2); // sb S2, 0 (V1)
            c.V1 = c.S4 << 2; // sll V1, S4, 2
            c.V1 = c.V1 + c.T1; // addu V1, V1, T1
            a.WriteU32(c.V1, c.S1); // sw S1, 0 (V1)
            goto L_80069890;
        L_80069860:
            c.V0 = a.ReadU8(c.S3); // lbu V0, 0 (S3)
            if (c.V0 == 0) goto L_800698C4; // beq V0, r0, L_800698C4
            c.S0 = 0; // or S0, r0, r0
            c.S6 = 1u; // addiu S6, r0, 1
        L_8006986C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.S3 + 4u); // lw V1, 4 (S3)
            c.V0 = a.ReadU32(c.V1); // lw V0, 0 (V1)
            c.V0 = c.V0 + c.S0; // addu V0, V0, S0
            c.S2 = a.ReadU8(c.V0); // lbu S2, 0 (V0)
            c.A1 = c.S2 & 255u; // andi A1, S2, 255
            c.V0 = c.S5 + c.A1; // addu V0, S5, A1
            c.V0 = a.ReadU8(c.V0); // lbu V0, 0 (V0)
            if (c.V0 == c.S6) goto L_800698A8; // beq V0, S6, L_800698A8
            c.V0 = a.ReadU8(c.V1 + 4u); // lbu V0, 4 (V1)
            c.V1 = a.ReadU32(c.S7); // lw V1, 0 (S7)
            c.V0 = (uint)((int)c.V0 >> ((int)c.S0 & 31)); // srav V0, V0, S0
            c.V0 = c.V0 & 1u; // andi V0, V0, 1
            if (c.V1 == c.A1) { c.S1 = (uint)(c.V0 < 1u ? 1 : 0); goto L_80069854; } // beq V1, A1, L_80069854
            c.S1 = (uint)(c.V0 < 1u ? 1 : 0); // sltiu S1, V0, 1
            c.A0 = c.S7; // or A0, S7, r0
            c.A2 = c.S1; // or A2, S1, r0
            c.A3 = c.S5; // or A3, S5, r0
            a.WriteU32(c.SP + 16u, c.FP); // sw FP, 16 (SP)
            a.WriteU32(c.SP + 20u, c.T0); // sw T0, 20 (SP)
            a.WriteU32(c.SP + 24u, c.T1); // sw T1, 24 (SP)
            a.WriteU32(c.SP + 32u, c.T0); // sw T0, 32 (SP)
            a.WriteU32(c.SP + 36u, c.T1); // sw T1, 36 (SP)
            c.RA = 0x800698C8u;
            func_800696DC(c, m);
            c.T0 = a.ReadU32(c.SP + 32u); // lw T0, 32 (SP)
            c.T1 = a.ReadU32(c.SP + 36u); // lw T1, 36 (SP)
            if (c.V0 == c.S6) { c.V0 = 1u; goto L_80069858; } // beq V0, S6, L_80069858
            c.V0 = 1u; // addiu V0, r0, 1
        L_800698A8:
            c.V0 = a.ReadU8(c.S3); // lbu V0, 0 (S3)
            c.S0 = c.S0 + 1u; // addiu S0, S0, 1
            c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0); // sltu V0, S0, V0
            if (c.V0 != 0) goto L_8006986C; // bne V0, r0, L_8006986C
        L_800698C4:
        L_80069844:
            c.V1 = a.ReadU32(c.FP); // lw V1, 0 (FP)
            // On failure the depth increment and the mark are undone, so other branches may pass
            // through this area. A successful return skips this, leaving the path marked and the
            // depth equal to the step count.
            c.V1 = c.V1 - 1u; // addiu V1, V1, -1
            a.WriteU32(c.FP, c.V1); // sw V1, 0 (FP)
            c.T2 = a.ReadU32(c.SP + 84u); // lw T2, 84 (SP)
            c.V0 = 0u; // addiu V0, r0, 0
            c.V1 = c.S5 + c.T2; // addu V1, S5, T2
            a.WriteU8(c.V1, (byte)0); // sb r0, 0 (V1)
        L_80069890:
            c.RA = a.ReadU32(c.SP + 76u); // lw RA, 76 (SP)
            c.FP = a.ReadU32(c.SP + 72u); // lw FP, 72 (SP)
            c.S7 = a.ReadU32(c.SP + 68u); // lw S7, 68 (SP)
            c.S6 = a.ReadU32(c.SP + 64u); // lw S6, 64 (SP)
            c.S5 = a.ReadU32(c.SP + 60u); // lw S5, 60 (SP)
            c.S4 = a.ReadU32(c.SP + 56u); // lw S4, 56 (SP)
            c.S3 = a.ReadU32(c.SP + 52u); // lw S3, 52 (SP)
            c.S2 = a.ReadU32(c.SP + 48u); // lw S2, 48 (SP)
            c.S1 = a.ReadU32(c.SP + 44u); // lw S1, 44 (SP)
            c.S0 = a.ReadU32(c.SP + 40u); // lw S0, 40 (SP)
            c.SP = c.SP + 80u; // addiu SP, SP, 80
            return;
        }

    }
}
