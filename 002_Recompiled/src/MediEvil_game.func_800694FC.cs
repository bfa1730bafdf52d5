using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Runs the route search from the area id at [A0] toward the id at [A1] twice, starting in
        /// mode 1 and then in mode 0. Each run has its own depth counter, 16-byte path byte buffer
        /// and 16-word path word buffer. Returns 0 if neither run reaches the target. Otherwise it
        /// returns 1 after storing the chosen step count to [A3] and copying that run's bytes and
        /// words to the stack arguments at caller +16 and +20.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800694FC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 64u; // addiu SP, SP, -64
            a.WriteU32(c.SP + 44u, c.S3); // sw S3, 44 (SP)
            c.S3 = c.A0; // or S3, A0, r0
            a.WriteU32(c.SP + 52u, c.S5); // sw S5, 52 (SP)
            c.S5 = c.A1; // or S5, A1, r0
            a.WriteU32(c.SP + 56u, c.S6); // sw S6, 56 (SP)
            c.S6 = c.A3; // or S6, A3, r0
            c.V0 = 2148466688u; // lui V0, 32783
            a.WriteU32(c.SP + 48u, c.S4); // sw S4, 48 (SP)
            c.S4 = c.V0 + 1796u; // addiu S4, V0, 1796
            c.A0 = c.S4; // or A0, S4, r0
            c.A1 = 0; // or A1, r0, r0
            c.A2 = 256u; // addiu A2, r0, 256
            a.WriteU32(c.SP + 60u, c.RA); // sw RA, 60 (SP)
            a.WriteU32(c.SP + 40u, c.S2); // sw S2, 40 (SP)
            a.WriteU32(c.SP + 36u, c.S1); // sw S1, 36 (SP)
            a.WriteU32(c.SP + 32u, c.S0); // sw S0, 32 (SP)
            c.RA = 0x80069544u;
            // The 256-byte table at S4 holds the visited marks, one per byte-sized area id. A
            // successful search leaves its path marked, so this call gets the table with 0 and 256
            // before each search.
            func_8002348C(c, m);
            c.A0 = c.S5; // or A0, S5, r0
            c.S1 = 1u; // addiu S1, r0, 1
            // Success flag of the first search: set here, cleared below if that search fails.
            a.WriteU32(c.GP + 1656u, c.S1); // sw S1, 1656 (GP)
            c.A1 = a.ReadU8(c.S3); // lbu A1, 0 (S3)
            c.V1 = 2148466688u; // lui V1, 32783
            // Slot 0 of each buffer is filled before the call, with the start area byte and a
            // first word.
            a.WriteU32(c.V1 + 2172u, c.S1); // sw S1, 2172 (V1)
            c.A2 = c.S1; // or A2, S1, r0
            c.V0 = 2148466688u; // lui V0, 32783
            c.V0 = c.V0 - 9140u; // addiu V0, V0, -9140
            a.WriteU32(c.SP + 16u, c.V0); // sw V0, 16 (SP)
            c.V0 = 2148466688u; // lui V0, 32783
            c.S2 = c.V0 + 2068u; // addiu S2, V0, 2068
            c.S0 = c.V1 + 2172u; // addiu S0, V1, 2172
            a.WriteU32(c.SP + 20u, c.S2); // sw S2, 20 (SP)
            a.WriteU32(c.SP + 24u, c.S0); // sw S0, 24 (SP)
            a.WriteU8(c.V0 + 2068u, (byte)c.A1); // sb A1, 2068 (V0)
            c.A1 = a.ReadU32(c.S3); // lw A1, 0 (S3)
            c.A3 = c.S4; // or A3, S4, r0
            c.RA = 0x80069590u;
            func_800696DC(c, m);
            if (c.V0 != 0) { c.A0 = c.S4; goto L_8006956C; } // bne V0, r0, L_8006956C
            c.A0 = c.S4; // or A0, S4, r0
            a.WriteU32(c.GP + 1656u, 0u); // sw r0, 1656 (GP)
        L_8006956C:
            c.A1 = 0; // or A1, r0, r0
            c.A2 = 256u; // addiu A2, r0, 256
            c.RA = 0x800695A8u;
            func_8002348C(c, m);
            a.WriteU32(c.GP + 1660u, c.S1); // sw S1, 1660 (GP)
            c.V1 = a.ReadU8(c.S3); // lbu V1, 0 (S3)
            c.A0 = c.S5; // or A0, S5, r0
            // The word written as 0 is read back as A2, so the second search starts in mode 0.
            a.WriteU32(c.S0 + 64u, 0u); // sw r0, 64 (S0)
            c.A2 = a.ReadU32(c.S0 + 64u); // lw A2, 64 (S0)
            c.V0 = 2148466688u; // lui V0, 32783
            c.V0 = c.V0 - 9136u; // addiu V0, V0, -9136
            a.WriteU32(c.SP + 16u, c.V0); // sw V0, 16 (SP)
            c.V0 = c.S2 + 16u; // addiu V0, S2, 16
            a.WriteU32(c.SP + 20u, c.V0); // sw V0, 20 (SP)
            c.V0 = c.S0 + 64u; // addiu V0, S0, 64
            a.WriteU32(c.SP + 24u, c.V0); // sw V0, 24 (SP)
            a.WriteU8(c.S2 + 16u, (byte)c.V1); // sb V1, 16 (S2)
            c.A1 = a.ReadU32(c.S3); // lw A1, 0 (S3)
            c.A3 = c.S4; // or A3, S4, r0
            c.RA = 0x800695E8u;
            func_800696DC(c, m);
            if (c.V0 != 0) goto L_80069600; // bne V0, r0, L_80069600
            a.WriteU32(c.GP + 1660u, 0u); // sw r0, 1660 (GP)
        L_80069600:
            c.V0 = a.ReadU32(c.GP + 1656u); // lw V0, 1656 (GP)
            if (c.V0 != 0) goto L_80069618; // bne V0, r0, L_80069618
            c.V0 = a.ReadU32(c.GP + 1660u); // lw V0, 1660 (GP)
            if (c.V0 != 0) { c.V0 = 0u; goto L_8006963C; } // bne V0, r0, L_8006963C
            c.V0 = 0u; // addiu V0, r0, 0
            goto L_80069688;
        L_80069618:
            c.V0 = a.ReadU32(c.GP + 1660u); // lw V0, 1660 (GP)
            // Choice: only the first run succeeded gives 0, only the second gives 1. When both
            // succeeded it gives 1 unless the first flag is below the second (unsigned).
            if (c.V0 == 0) { c.S0 = 0u; goto L_80069660; } // beq V0, r0, L_80069660
            c.S0 = 0u; // addiu S0, r0, 0
        L_8006963C:
            c.V1 = a.ReadU32(c.GP + 1656u); // lw V1, 1656 (GP)
            if (c.V1 == 0) { c.S0 = 1u; goto L_80069660; } // beq V1, r0, L_80069660
            c.S0 = 1u; // addiu S0, r0, 1
            c.V0 = a.ReadU32(c.GP + 1660u); // lw V0, 1660 (GP)
            c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0); // sltu V0, V1, V0
            if (c.V0 != 0) { c.S0 = 0u; goto L_80069660; } // bne V0, r0, L_80069660
            c.S0 = 0u; // addiu S0, r0, 0
            c.S0 = 1u; // addiu S0, r0, 1
        L_80069660:
            c.V1 = c.S0 << 2; // sll V1, S0, 2
            c.V0 = 2148466688u; // lui V0, 32783
            c.V0 = c.V0 - 9140u; // addiu V0, V0, -9140
            c.V1 = c.V1 + c.V0; // addu V1, V1, V0
            c.V0 = c.S0 << 4; // sll V0, S0, 4
            c.A1 = 2148466688u; // lui A1, 32783
            c.A1 = c.A1 + 2068u; // addiu A1, A1, 2068
            c.A1 = c.V0 + c.A1; // addu A1, V0, A1
            c.A2 = 4294967292u; // addiu A2, r0, -4
            // A successful search returns without decrementing its depth counter, so the counter
            // still holds the step count.
            c.V1 = a.ReadU32(c.V1); // lw V1, 0 (V1)
            c.A0 = a.ReadU32(c.SP + 80u); // lw A0, 80 (SP)
            // Byte copy length is the step count rounded up to a multiple of 4: 5 gives 8. With at
            // most 16 steps this stays inside the 16-byte buffer.
            c.V0 = c.V1 + 3u; // addiu V0, V1, 3
            c.A2 = c.V0 & c.A2; // and A2, V0, A2
            a.WriteU32(c.S6, c.V1); // sw V1, 0 (S6)
            c.RA = 0x80069690u;
            func_800234C4(c, m);
            c.V0 = c.S0 << 6; // sll V0, S0, 6
            c.A1 = 2148466688u; // lui A1, 32783
            c.A1 = c.A1 + 2172u; // addiu A1, A1, 2172
            c.A1 = c.V0 + c.A1; // addu A1, V0, A1
            c.A2 = a.ReadU32(c.S6); // lw A2, 0 (S6)
            c.A0 = a.ReadU32(c.SP + 84u); // lw A0, 84 (SP)
            // Word copy takes 4 bytes per step, so 5 steps copy 20 bytes.
            c.A2 = c.A2 << 2; // sll A2, A2, 2
            c.RA = 0x800696B0u;
            func_800234C4(c, m);
            c.V0 = 1u; // addiu V0, r0, 1
        L_80069688:
            c.RA = a.ReadU32(c.SP + 60u); // lw RA, 60 (SP)
            c.S6 = a.ReadU32(c.SP + 56u); // lw S6, 56 (SP)
            c.S5 = a.ReadU32(c.SP + 52u); // lw S5, 52 (SP)
            c.S4 = a.ReadU32(c.SP + 48u); // lw S4, 48 (SP)
            c.S3 = a.ReadU32(c.SP + 44u); // lw S3, 44 (SP)
            c.S2 = a.ReadU32(c.SP + 40u); // lw S2, 40 (SP)
            c.S1 = a.ReadU32(c.SP + 36u); // lw S1, 36 (SP)
            c.S0 = a.ReadU32(c.SP + 32u); // lw S0, 32 (SP)
            c.SP = c.SP + 64u; // addiu SP, SP, 64
            return;
        }

    }
}
