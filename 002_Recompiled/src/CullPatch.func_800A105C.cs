/*
 * Decides whether one entity's mesh is processed and, if it is, feeds each part's command stream,
 * one command word at a time, to a set of per-opcode routines. All work goes through the emulated
 * registers in c and the PSMemory view of m. Locals live in a 264-byte stack frame, and a shared
 * block at 528482304 holds cached matrix pointers, shift and limit values and working matrices.
 * Control runs through a chain of early exits: a table check, header flags, negative indices, a
 * GTE depth test against MeshClipDistance and optional test callbacks. It then fills and links a
 * block at SP+80, loops over parts and, inside each part, over its commands. Every early exit
 * jumps to the shared epilogue; only an unknown command-table entry returns without it.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class CullPatch {
    /// <summary>
    /// Takes the entity record in A0 and a second record in A1. The second record supplies the +160
    /// matrix, the +180/+184/+188 position and the +286, +300..+316, +332 and +364..+366 fields.
    /// The results are memory writes and GTE register state.
    /// </summary>
    public static void func_800A105C(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        EntityProbe.Enter(c.A0, 4);
        // Reserves 264 bytes. RA, FP and S7..S0 sit at SP+224..260 and are restored from the same
        // slots at the exit, so new locals must stay below SP+224.
        c.SP = c.SP - 264;
        c.V1 = 2148466688u;
        c.V0 = 528482304u;
        c.V0 = psm.ReadU32(c.V0 + 4);
        // V1 ends as the base of a word table, 2148466688 minus 8708, which is indexed by the word
        // at 528482304+4.
        c.V1 = c.V1 - 8708;
        psm.WriteU32(c.SP + 260, c.RA);
        psm.WriteU32(c.SP + 256, c.FP);
        psm.WriteU32(c.SP + 252, c.S7);
        psm.WriteU32(c.SP + 248, c.S6);
        psm.WriteU32(c.SP + 244, c.S5);
        psm.WriteU32(c.SP + 240, c.S4);
        psm.WriteU32(c.SP + 236, c.S3);
        psm.WriteU32(c.SP + 232, c.S2);
        psm.WriteU32(c.SP + 228, c.S1);
        psm.WriteU32(c.SP + 224, c.S0);
        // A0 and A1 are spilled just above this frame because both registers are reused as call
        // arguments; every later use reloads them from SP+264 or SP+268.
        psm.WriteU32(c.SP + 264, c.A0);
        psm.WriteU32(c.SP + 268, c.A1);
        // The method goes on only when the word at 528482304+16 is below table[index]. For
        // example, index 3 reads the entry 12 bytes in; if that entry is 100 and the +16 word is
        // 100 or more, the method exits at once.
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = 528482304u;
        c.V1 = psm.ReadU32(c.V1 + 16);
        c.V0 = psm.ReadU32(c.V0);
        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
        if (c.V1 == 0) {
            goto L_800A13A0;
        }
        c.S5 = 0;
        // Follows a pointer chain from the entity. Its +8 word is kept at SP+148, that record's
        // +44 at SP+152, and a double load through +4 of the latter gives the header record kept
        // at SP+160.
        c.T1 = psm.ReadU32(c.A0 + 8);
        psm.WriteU32(c.SP + 148, c.T1);
        c.T2 = psm.ReadU32(c.T1 + 44);
        psm.WriteU32(c.SP + 152, c.T2);
        c.V0 = psm.ReadU32(c.T2 + 4);
        c.V0 = psm.ReadU32(c.V0);
        psm.WriteU32(c.SP + 160, c.V0);
        // The header's halfword at +8 must have bit 4096 set and bit 1 clear. SP+184 is zeroed on
        // both paths, so it stays 0 unless header bit 16 sets it further down.
        c.V1 = psm.ReadU16(c.V0 + 8);
        c.V0 = c.V1 & 4096;
        if (c.V0 == 0) {
            psm.WriteU32(c.SP + 184, 0);
            goto L_800A13A0;
        }
        psm.WriteU32(c.SP + 184, 0);
        c.V0 = c.V1 & 1;
        if (c.V0 != 0) {
            goto L_800A13A0;
        }
        c.T3 = psm.ReadU32(c.SP + 160);
        // S3 and S4 come from the header's +32 and +20. The signed halfword at S3+18 is an index,
        // and a negative value exits.
        c.S3 = psm.ReadU32(c.T3 + 32);
        c.S4 = psm.ReadU32(c.T3 + 20);
        c.A0 = (uint)(short)psm.ReadU16(c.S3 + 18);
        c.S2 = psm.ReadU32(c.S3);
        if ((int)c.A0 < 0) {
            goto L_800A13A0;
        }
        // SP+156 points at 16-byte record number S3+18 in the array reached through S2+8 and then
        // +4; index 5, for example, gives the array start plus 80.
        c.V0 = psm.ReadU32(c.S2 + 8);
        c.V1 = psm.ReadU32(c.V0 + 4);
        c.V0 = c.A0 << 4;
        c.V1 = c.V1 + c.V0;
        psm.WriteU32(c.SP + 156, c.V1);
        // The signed halfword at S3+16 is stored at SP+168 for the per-part argument block and
        // also exits when negative. It stays in A0 for the S0 lookup below.
        c.A0 = (uint)(short)psm.ReadU16(c.S3 + 16);
        c.T7 = psm.ReadU16(c.S3 + 16);
        if ((int)c.A0 < 0) {
            psm.WriteU16(c.SP + 168, (ushort)c.T7);
            goto L_800A13A0;
        }
        psm.WriteU16(c.SP + 168, (ushort)c.T7);
        // S5 is still 0 here, so the unsigned test makes FP 1 only when bit 32 of the SP+148
        // halfword at +10 is set and the word at 528482304+144 is nonzero. FP is passed to every
        // command routine as a stack argument.
        c.V0 = psm.ReadU16(c.T1 + 10);
        c.V0 = c.V0 & 32;
        if (c.V0 == 0) {
            c.FP = c.S5;
        } else {
            c.FP = c.S5;
            c.V0 = 528482304u;
            c.V0 = psm.ReadU32(c.V0 + 144);
            c.FP = (uint)(c.S5 < c.V0 ? 1 : 0);
        }
        // S0 is the halfword at (record +8) + 2 * A0. It is kept as is when the byte at S4 is 49
        // and reduced by one otherwise, so a stored 5 gives 5 or 4.
        c.V1 = psm.ReadU8(c.S4);
        c.V0 = 49;
        if (c.V1 != c.V0) {
            c.V1 = c.A0 << 1;
            goto L_800A11C8;
        }
        c.V1 = c.A0 << 1;
        c.T1 = psm.ReadU32(c.SP + 156);
        c.V1 = psm.ReadU32(c.T1 + 8);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.V1;
        c.S0 = psm.ReadU16(c.V0);
        goto L_800A11D8;
        L_800A11C8:
        c.T2 = psm.ReadU32(c.SP + 156);
        c.V0 = psm.ReadU32(c.T2 + 8);
        c.V1 = c.V1 + c.V0;
        c.V0 = psm.ReadU16(c.V1);
        c.S0 = c.V0 - 1;
        L_800A11D8:
        c.T3 = psm.ReadU32(c.SP + 160);
        c.T7 = psm.ReadU32(c.SP + 156);
        c.V0 = psm.ReadU16(c.T3 + 10);
        c.T7 = psm.ReadU16(c.T7 + 2);
        c.V0 = c.V0 & 16;
        if (c.V0 == 0) {
            psm.WriteU16(c.SP + 176, (ushort)c.T7);
        } else {
            psm.WriteU16(c.SP + 176, (ushort)c.T7);
            c.V0 = psm.ReadU16(c.T3 + 8);
            c.V0 = c.V0 & 4;
            if (c.V0 != 0) {
                c.V0 = psm.ReadU32(52);
                c.V0 = psm.ReadU32(c.V0);
                psm.WriteU32(c.SP + 184, c.V0);
            } else {
                c.T1 = psm.ReadU32(c.S3 + 28);
                psm.WriteU32(c.SP + 184, c.T1);
            }
        }
        // A1 picks the entity matrix: the SP+148 record's +12 word when bit 128 of its +10
        // halfword is set, else that word plus 96. The same rule recurs for the block at +32 and
        // for S3 in the part loop.
        c.T2 = psm.ReadU32(c.SP + 148);
        c.V0 = psm.ReadU16(c.T2 + 10);
        c.V0 = c.V0 & 128;
        if (c.V0 != 0) {
            c.A1 = psm.ReadU32(c.T2 + 12);
        } else {
            c.T3 = psm.ReadU32(c.SP + 148);
            c.V0 = psm.ReadU32(c.T3 + 12);
            c.A1 = c.V0 + 96;
        }
        // 528482304+56 caches the last matrix pointer used, and func_800A4E3C runs only when A1
        // differs from it. The cache is written before the call, and A2 is set to SP+128 again
        // after it because the next call needs it there.
        c.V0 = 528482304u;
        c.V0 = psm.ReadU32(c.V0 + 56);
        if (c.V0 == c.A1) {
            c.A2 = c.SP + 128;
            goto L_800A1784;
        }
        c.A2 = c.SP + 128;
        c.T7 = psm.ReadU32(c.SP + 268);
        c.A2 = 528482304u;
        c.A2 = psm.ReadU32(c.A2 + 52);
        c.At = 528482304u;
        psm.WriteU32(c.At + 56, c.A1);
        c.A0 = c.T7 + 160;
        c.RA = 2148143752u;
        MediEvil_game.func_800A4E3C(c, m);
        c.A2 = c.SP + 128;
        L_800A1784:
        c.T1 = psm.ReadU32(c.SP + 148);
        c.A0 = 528482304u;
        c.A0 = psm.ReadU32(c.A0 + 56);
        c.A1 = c.T1 + 16;
        c.RA = 2148143776u;
        MediEvil_game.func_800A4880(c, m);
        c.A1 = c.SP + 120;
        c.T2 = psm.ReadU32(c.SP + 268);
        c.A2 = 528482304u;
        c.A2 = psm.ReadU32(c.A2 + 52);
        c.T0 = 528482304u;
        c.T0 = psm.ReadU32(c.T0 + 56);
        // Each axis of the short vector at SP+120 is the cached matrix's +20/+24/+28 halfword plus
        // the matching SP+128 value minus the A1 record's +180/+184/+188. For example, 1000 + 24 -
        // 900 gives 124; only the low 16 bits are stored, so results wrap.
        c.V1 = psm.ReadU16(c.SP + 128);
        c.A0 = c.T2 + 160;
        c.A2 = c.A2 + 20;
        c.V0 = psm.ReadU16(c.T0 + 20);
        c.A3 = psm.ReadU16(c.T2 + 180);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        psm.WriteU16(c.SP + 120, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.T0 + 24);
        c.V1 = psm.ReadU16(c.SP + 132);
        c.A3 = psm.ReadU16(c.T2 + 184);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        psm.WriteU16(c.SP + 122, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.T0 + 28);
        c.V1 = psm.ReadU16(c.SP + 136);
        c.A3 = psm.ReadU16(c.T2 + 188);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        psm.WriteU16(c.SP + 124, (ushort)c.V0);
        // Passes the A1 record +160, the vector at SP+120 and the block pointed to by
        // 528482304+52, plus 20, as the target.
        c.RA = 2148143884u;
        MediEvil_game.func_800A4880(c, m);
        // Copies the eight words of the block pointed to by 528482304+52 into GTE control
        // registers 0 to 7. The same copy is repeated before every later projection that uses this
        // block.
        c.T3 = 528482304u;
        c.T3 = psm.ReadU32(c.T3 + 52);
        c.T4 = psm.ReadU32(c.T3);
        c.T5 = psm.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = psm.ReadU32(c.T3 + 8);
        c.T5 = psm.ReadU32(c.T3 + 12);
        c.T6 = psm.ReadU32(c.T3 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
        c.T4 = psm.ReadU32(c.T3 + 20);
        c.T5 = psm.ReadU32(c.T3 + 24);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = psm.ReadU32(c.T3 + 28);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
        // Loads two words at 2148466688 minus 9788 into GTE data registers 0 and 1, runs Rtps, and
        // stores data register 19 at SP+144 as the depth for the clip and shift tests.
        c.T7 = 2148466688u;
        c.T7 = c.T7 - 9788;
        var tmp_Gte_b_0 = psm.ReadU32(c.T7);
        ZalriVel.Runtime.Gte.Write(0, tmp_Gte_b_0);
        var tmp_Gte_e_0 = psm.ReadU32(c.T7 + 4);
        ZalriVel.Runtime.Gte.Write(1, tmp_Gte_e_0);
        ZalriVel.Runtime.Gte.Rtps(12, false);
        c.A1 = c.SP + 144;
        var tmp_Gte_n_0 = ZalriVel.Runtime.Gte.Read(19);
        psm.WriteU32(c.A1, tmp_Gte_n_0);
        c.T1 = psm.ReadU32(c.SP + 152);
        c.V1 = psm.ReadU32(c.SP + 144);
        // The entity goes on only when the depth at SP+144 is no greater than the unsigned clip
        // distance for the SP+152 record's halfword at +8; an equal value passes.
        var clip = TerrainPatch.MeshClipDistance(psm.ReadU16(c.T1 + 8), m);
        c.V0 = clip;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            goto L_800A13A0;
        }
        EntityProbe.Depth(clip);
        // The S2 flags pick the argument for an optional test. Bit 2 gives a pointer found through
        // S2+16, +4, +4 plus S0 times 64; the shifts sign-extend S0 first, so S0 of 3 adds 192.
        // Bit 1 gives the word at S2+12, and with neither bit set the test is skipped.
        c.V1 = psm.ReadU16(c.S2 + 2);
        c.V0 = c.V1 & 2;
        if (c.V0 == 0) {
            c.A0 = c.S0 << 16;
        } else {
            c.A0 = c.S0 << 16;
            c.V0 = psm.ReadU32(c.S2 + 16);
            c.V0 = psm.ReadU32(c.V0 + 4);
            c.V0 = psm.ReadU32(c.V0 + 4);
            c.A0 = (uint)((int)c.A0 >> 10);
            c.A0 = c.V0 + c.A0;
            goto L_800A17F0;
        }
        c.V0 = c.V1 & 1;
        if (c.V0 == 0) {
            goto L_800A1804;
        }
        c.A0 = psm.ReadU32(c.S2 + 12);
        L_800A17F0:
        c.RA = 2148144100u;
        MediEvil_game.func_8009A4C8(c, m);
        // A zero result exits. Otherwise the depth shifted right by the halfword at 528482304+140
        // must be below the halfword at +142; depth 4096 with shift 4 gives 256, which exits when
        // the limit is 200.
        if (c.V0 == 0) {
            goto L_800A1060;
        }
        c.V0 = 528482304u;
        c.V0 = psm.ReadU16(c.V0 + 140);
        c.V1 = psm.ReadU32(c.SP + 144);
        c.A0 = 528482304u;
        c.A0 = psm.ReadU16(c.A0 + 142);
        c.V1 = c.V1 >> ((int)c.V0 & 31);
        c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
        if (c.V1 == 0) {
            goto L_800A1060;
        }
        L_800A1804:
        c.T2 = psm.ReadU32(c.SP + 264);
        c.V1 = psm.ReadU32(c.T2 + 32);
        if (c.V1 == 0) {
            c.V0 = 2;
            goto L_800A1F30;
        }
        c.V0 = 2;
        // Bit 1 of the block's +8 word is set by the splice further down. Once it is set, both the
        // projection and the splice are skipped.
        c.V0 = psm.ReadU32(c.V1 + 8);
        c.V0 = c.V0 & 1;
        if (c.V0 != 0) {
            c.V0 = c.V1 + 24;
            goto L_800A1B08;
        }
        c.V0 = c.V1 + 24;
        // The block's words at +24 go into GTE data registers 0 and 1. If the block's +20 word
        // equals the SP+148 record's +12 word, the control registers already loaded are reused;
        // otherwise a matrix is built at 528482304+96 first.
        var tmp_Gte_p_1 = psm.ReadU32(c.V0);
        ZalriVel.Runtime.Gte.Write(0, tmp_Gte_p_1);
        var tmp_Gte_r_1 = psm.ReadU32(c.V0 + 4);
        ZalriVel.Runtime.Gte.Write(1, tmp_Gte_r_1);
        c.T3 = psm.ReadU32(c.SP + 148);
        c.A1 = psm.ReadU32(c.V1 + 20);
        c.A0 = psm.ReadU32(c.T3 + 12);
        if (c.A1 == c.A0) {
            goto L_800A1900;
        }
        // Applies the +12 / +96 rule to the block's +20 word and writes the choice to the cache at
        // 528482304+56; S0 ends as 528482304+96 on both paths.
        c.V0 = psm.ReadU16(c.T3 + 10);
        c.V0 = c.V0 & 128;
        if (c.V0 == 0) {
            c.S0 = 528482304u;
        } else {
            c.S0 = 528482304u;
            c.At = 528482304u;
            psm.WriteU32(c.At + 56, c.A1);
            c.S0 = c.S0 + 96;
            goto L_800A18F4;
        }
        c.V0 = c.A1 + 96;
        c.At = 528482304u;
        psm.WriteU32(c.At + 56, c.V0);
        c.S0 = c.S0 + 96;
        L_800A18F4:
        c.A2 = c.S0;
        c.T7 = psm.ReadU32(c.SP + 268);
        c.A1 = 528482304u;
        c.A1 = psm.ReadU32(c.A1 + 56);
        c.S1 = c.T7 + 160;
        c.A0 = c.S1;
        c.RA = 2148144300u;
        // Builds the matrix at 528482304+96 from the A1 record +160 and the cached matrix.
        // func_800A4880 then writes its +20 part from the position differences placed in SP+120.
        MediEvil_game.func_800A4E3C(c, m);
        c.A2 = 528482304u;
        c.A2 = psm.ReadU32(c.A2 + 56);
        c.T1 = psm.ReadU32(c.SP + 268);
        c.V0 = psm.ReadU16(c.A2 + 20);
        c.V1 = psm.ReadU16(c.T1 + 180);
        c.A0 = c.S1;
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 120, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.A2 + 24);
        c.V1 = psm.ReadU16(c.T1 + 184);
        c.A1 = c.SP + 120;
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 122, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.A2 + 28);
        c.V1 = psm.ReadU16(c.T1 + 188);
        c.A2 = c.S0 + 20;
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 124, (ushort)c.V0);
        c.RA = 2148144376u;
        MediEvil_game.func_800A4880(c, m);
        // Loads the freshly built block into control registers 0 to 7, projects the block's +24
        // vector, and stores data register 27 at the block's +16.
        c.T4 = psm.ReadU32(c.S0);
        c.T5 = psm.ReadU32(c.S0 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = psm.ReadU32(c.S0 + 8);
        c.T5 = psm.ReadU32(c.S0 + 12);
        c.T6 = psm.ReadU32(c.S0 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
        c.T4 = psm.ReadU32(c.S0 + 20);
        c.T5 = psm.ReadU32(c.S0 + 24);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = psm.ReadU32(c.S0 + 28);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
        ZalriVel.Runtime.Gte.Rtps(12, false);
        c.T2 = psm.ReadU32(c.SP + 264);
        c.V0 = psm.ReadU32(c.T2 + 32);
        c.V0 = c.V0 + 16;
        var tmp_Gte_v_1 = ZalriVel.Runtime.Gte.Read(27);
        psm.WriteU32(c.V0, tmp_Gte_v_1);
        goto L_800A1AEC;
        L_800A1900:
        ZalriVel.Runtime.Gte.Rtps(12, false);
        c.V0 = c.V1 + 16;
        var tmp_Gte_x_1 = ZalriVel.Runtime.Gte.Read(27);
        psm.WriteU32(c.V0, tmp_Gte_x_1);
        L_800A1AEC:
        c.T3 = psm.ReadU32(c.SP + 264);
        c.V0 = psm.ReadU32(c.T3 + 32);
        c.V1 = psm.ReadU32(c.V0 + 16);
        c.A0 = psm.ReadU32(c.V0 + 40);
        c.V1 = c.V1 + c.A0;
        psm.WriteU32(c.V0 + 16, c.V1);
        L_800A1B08:
        c.T7 = psm.ReadU32(c.SP + 264);
        c.V0 = 528482304u;
        c.V0 = psm.ReadU32(c.V0 + 4);
        c.V1 = psm.ReadU32(c.T7 + 32);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = psm.ReadU32(c.V1 + 32);
        psm.WriteU32(c.SP + 80, c.V0);
        c.V0 = psm.ReadU32(c.T7 + 32);
        c.V0 = psm.ReadU16(c.V0 + 14);
        psm.WriteU16(c.SP + 84, (ushort)c.V0);
        c.V0 = psm.ReadU32(c.T7 + 32);
        c.V1 = psm.ReadU16(c.V0 + 12);
        c.V0 = 1;
        c.V0 = c.V0 << ((int)c.V1 & 31);
        psm.WriteU32(c.SP + 88, c.V0);
        c.V0 = psm.ReadU32(c.T7 + 32);
        c.V1 = psm.ReadU32(c.V0 + 16);
        psm.WriteU32(c.SP + 96, c.V1);
        c.V0 = psm.ReadU32(c.T7 + 32);
        // A1 becomes the slot index. With block bit 2 set it is the last slot, the limit minus 1.
        // Otherwise it is the depth shifted right, sign-extended from 16 bits, and it must be at
        // least 2 and below the limit or the method exits; depth 12288 with shift 6 gives 192,
        // accepted under a limit of 256.
        c.V0 = psm.ReadU32(c.V0 + 8);
        c.V0 = c.V0 & 2;
        if (c.V0 != 0) {
            c.V0 = 528482304u;
            c.V0 = psm.ReadU16(c.V0 + 142);
            c.A1 = c.V0 - 1;
        } else {
            c.V0 = 528482304u;
            c.V0 = psm.ReadU16(c.V0 + 140);
            c.V0 = (uint)((int)c.V1 >> ((int)c.V0 & 31));
            c.A1 = c.V0;
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                goto L_800A1060;
            }
            c.V0 = 528482304u;
            c.V0 = psm.ReadU16(c.V0 + 142);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                goto L_800A1060;
            }
        }
        // SP+86 = (-depth >> SP+84) + SP+88 / 2, using arithmetic shifts. Depth 1000 with +84 = 4
        // and +88 = 32 gives -63 + 16 = -47.
        c.V0 = psm.ReadU32(c.SP + 96);
        c.A0 = psm.ReadU16(c.SP + 84);
        c.V1 = psm.ReadU32(c.SP + 88);
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        c.V1 = c.V1 >> 1;
        c.V0 = c.V0 + c.V1;
        psm.WriteU16(c.SP + 86, (ushort)c.V0);
        // SP+92 stays 0 unless (-A2 << SP+84) >> shift is below 3. In that case it becomes (2 <<
        // shift) >> SP+84 plus A2; with A2 = -47, +84 = 4 and shift 8, 752 >> 8 = 2 passes and
        // gives 32 - 47 = -15.
        c.V0 = c.V0 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = 0 - c.A2;
        c.V1 = 528482304u;
        c.V1 = psm.ReadU16(c.V1 + 140);
        c.V0 = c.V0 << ((int)c.A0 & 31);
        c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
        c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 2;
            psm.WriteU32(c.SP + 92, 0);
            goto L_800A1F60;
        }
        c.V0 = 2;
        c.V0 = c.V0 << ((int)c.V1 & 31);
        c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
        c.V0 = c.V0 + c.A2;
        psm.WriteU32(c.SP + 92, c.V0);
        L_800A1F60:
        c.T1 = psm.ReadU32(c.SP + 264);
        c.A0 = psm.ReadU32(c.T1 + 32);
        c.V1 = psm.ReadU32(c.A0 + 8);
        c.V0 = c.V1 & 1;
        if (c.V0 != 0) {
            c.A3 = 16711680u;
            goto L_800A1F34;
        }
        c.A3 = 16711680u;
        c.A3 = c.A3 | 65535;
        c.V0 = c.V1 | 1;
        // (A1 << 16) >> 14 sign-extends the slot index and multiplies it by 4.
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 14);
        c.A2 = 4278190080u;
        psm.WriteU32(c.A0 + 8, c.V0);
        // Each link keeps its top byte (mask 4278190080) and swaps only its low 24 bits. The run's
        // first word takes the slot's old link, and the slot then points at the run's last word,
        // SP+80 + 4 * SP+88 - 4; a run at 4096 of 32 words puts 4220 in the slot.
        c.V0 = 528482304u;
        c.V0 = psm.ReadU32(c.V0 + 156);
        c.A0 = psm.ReadU32(c.SP + 80);
        c.A1 = c.A1 + c.V0;
        c.V1 = psm.ReadU32(c.A0);
        c.V0 = psm.ReadU32(c.A1);
        c.V1 = c.V1 & c.A2;
        c.V0 = c.V0 & c.A3;
        c.V1 = c.V1 | c.V0;
        psm.WriteU32(c.A0, c.V1);
        c.A0 = psm.ReadU32(c.A1);
        c.V1 = psm.ReadU32(c.SP + 88);
        c.V0 = psm.ReadU32(c.SP + 80);
        c.A0 = c.A0 & c.A2;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 4;
        c.V0 = c.V0 & c.A3;
        c.A0 = c.A0 | c.V0;
        psm.WriteU32(c.A1, c.A0);
        goto L_800A1F34;
        L_800A1F30:
        c.V1 = 528482304u;
        c.V1 = psm.ReadU32(c.V1 + 156);
        c.A0 = 528482304u;
        c.A0 = psm.ReadU16(c.A0 + 140);
        c.A1 = 528482304u;
        c.A1 = psm.ReadU16(c.A1 + 142);
        psm.WriteU32(c.SP + 92, c.V0);
        psm.WriteU32(c.SP + 96, 0);
        psm.WriteU16(c.SP + 86, (ushort)0);
        psm.WriteU32(c.SP + 80, c.V1);
        psm.WriteU16(c.SP + 84, (ushort)c.A0);
        psm.WriteU32(c.SP + 88, c.A1);
        L_800A1F34:
        c.V0 = psm.ReadU16(c.S2 + 6);
        c.V1 = psm.ReadU32(c.S4 + 24);
        c.T2 = psm.ReadU32(c.SP + 264);
        c.T3 = psm.ReadU32(c.SP + 160);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = psm.ReadU32(c.V0);
        psm.WriteU32(c.SP + 164, 0);
        c.V0 = c.V0 + 16;
        psm.WriteU32(c.SP + 188, c.V0);
        // S7 keeps the bits under mask 62 of the entity halfword at +14; a nonzero S7 makes every
        // command use its second routine and pass S7 at SP+24. SP+164 is the per-part flag byte
        // array. With header bit 4 it is loaded through the word at S5+44 only when that word is
        // nonzero; otherwise it is the word at S3+20.
        c.V1 = psm.ReadU16(c.T2 + 14);
        c.V0 = psm.ReadU16(c.T3 + 8);
        c.V0 = c.V0 & 4;
        if (c.V0 == 0) {
            c.S7 = c.V1 & 62;
        } else {
            c.S7 = c.V1 & 62;
            c.V0 = psm.ReadU32(c.S5 + 44);
            if (c.V0 == 0) {
                goto L_800A20B0;
            }
            c.V0 = psm.ReadU32(c.V0);
            psm.WriteU32(c.SP + 164, c.V0);
            goto L_800A20B0;
        }
        c.S3 = psm.ReadU32(c.S3 + 20);
        psm.WriteU32(c.SP + 164, c.S3);
        L_800A20B0:
        c.T7 = psm.ReadU32(c.SP + 264);
        // func_800AB9BC runs and its result is kept at SP+208 unless three things hold together:
        // neither low bit of the entity halfword at +30 is set, both 196608 bits of the SP+148
        // word at +8 are set, and either the A1 record halfword +286 is 0 or bit 4 of SP+148 +10
        // is clear.
        c.V0 = psm.ReadU16(c.T7 + 30);
        c.V0 = c.V0 & 3;
        if (c.V0 != 0) {
            c.V1 = 196608;
            goto L_800A20D8;
        }
        c.V1 = 196608;
        c.T1 = psm.ReadU32(c.SP + 148);
        c.V0 = psm.ReadU32(c.T1 + 8);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == c.V1) {
            c.T2 = psm.ReadU32(c.SP + 268);
            c.V0 = psm.ReadU16(c.T2 + 286);
            if (c.V0 == 0) {
                goto L_800A20FC;
            }
            c.V0 = psm.ReadU16(c.T1 + 10);
            c.V0 = c.V0 & 4;
            if (c.V0 == 0) {
                goto L_800A20FC;
            }
        }
        L_800A20D8:
        c.T3 = psm.ReadU32(c.SP + 264);
        c.A0 = psm.ReadU32(c.SP + 148);
        c.A2 = c.T3 + 16;
        c.A1 = psm.ReadU16(c.T3 + 30);
        c.A3 = c.T3 + 20;
        c.RA = 2148145264u;
        MediEvil_game.func_800AB9BC(c, m);
        psm.WriteU32(c.SP + 208, c.V0);
        goto L_800A2114;
        L_800A20FC:
        c.T7 = psm.ReadU32(c.SP + 268);
        c.V1 = psm.ReadU32(c.T7 + 300);
        c.V0 = 528482304u;
        psm.WriteU32(c.V0 + 60, c.V1);
        c.V1 = psm.ReadU32(c.T7 + 304);
        c.V0 = c.V0 + 60;
        psm.WriteU32(c.V0 + 4, c.V1);
        c.V1 = psm.ReadU32(c.T7 + 308);
        psm.WriteU32(c.V0 + 8, c.V1);
        c.V1 = psm.ReadU32(c.T7 + 312);
        psm.WriteU32(c.V0 + 12, c.V1);
        c.V1 = psm.ReadU16(c.T7 + 316);
        psm.WriteU32(c.SP + 208, 0);
        psm.WriteU16(c.V0 + 16, (ushort)c.V1);
        L_800A2114:
        c.T1 = psm.ReadU16(c.SP + 176);
        c.V0 = c.T1 << 16;
        if ((int)c.V0 <= 0) {
            psm.WriteU16(c.SP + 200, (ushort)0);
            goto L_800A21A0;
        }
        psm.WriteU16(c.SP + 200, (ushort)0);
        // S6 points at the area at SP+48, passed to every command routine as the first stack
        // argument.
        c.S6 = c.SP + 48;
    L_800A2128:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        ZalriVel.Runtime.InterpGroups.Part((uint)psm.ReadU16(c.SP + 200));
        // With a flag array, a part is skipped when its byte has bit 8 set, or when header +10 bit
        // 1 is set and the byte's bit 1 is clear.
        c.T2 = psm.ReadU32(c.SP + 164);
        if (c.T2 != 0) {
            c.T3 = psm.ReadU16(c.SP + 200);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.T2 + c.V0;
            c.V1 = psm.ReadU8(c.V0);
            c.V0 = c.V1 & 8;
            if (c.V0 != 0) {
                goto L_800A2978;
            }
            c.T7 = psm.ReadU32(c.SP + 160);
            c.V0 = psm.ReadU16(c.T7 + 10);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) {
                c.V0 = c.V1 & 1;
            } else {
                c.V0 = c.V1 & 1;
                if (c.V0 == 0) {
                    goto L_800A2978;
                }
            }
        }
        // Loads the part record: S1 is the command stream from +16 and S0 the command count from
        // +8. Through the +12 pointer, S5, S4 and SP+192 are loaded; SP+192 is the test argument,
        // which may be 0.
        c.T1 = psm.ReadU32(c.SP + 188);
        c.T2 = psm.ReadU32(c.SP + 160);
        c.S1 = psm.ReadU32(c.T1 + 16);
        c.S0 = psm.ReadU16(c.T1 + 8);
        c.V0 = psm.ReadU32(c.T1 + 12);
        c.V1 = psm.ReadU16(c.T2 + 10);
        c.S5 = psm.ReadU32(c.V0);
        c.T3 = psm.ReadU32(c.V0 + 8);
        c.V1 = c.V1 & 16;
        psm.WriteU32(c.SP + 192, c.T3);
        c.S4 = psm.ReadU32(c.V0 + 4);
        // Header bit 16 takes the matrix directly from SP+184. Otherwise L_800A21E8 builds it
        // through func_800A2E14 into the buffer at 2148466688+14420. Both paths leave the matrix
        // in S2 and two differences in SP+120 and SP+122, and both finish the third at L_800A2420.
        if (c.V1 == 0) {
            goto L_800A21E8;
        }
        c.T7 = psm.ReadU32(c.SP + 268);
        c.A2 = 528482304u;
        c.A2 = psm.ReadU32(c.A2 + 52);
        c.A1 = psm.ReadU32(c.SP + 184);
        c.A0 = c.T7 + 160;
        c.RA = 2148145532u;
        MediEvil_game.func_800A4E3C(c, m);
        c.T1 = psm.ReadU32(c.SP + 184);
        c.T2 = psm.ReadU32(c.SP + 268);
        c.V0 = psm.ReadU16(c.T1 + 20);
        c.V1 = psm.ReadU16(c.T2 + 180);
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 120, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.T1 + 24);
        c.V1 = psm.ReadU16(c.T2 + 184);
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 122, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.T1 + 28);
        c.V1 = psm.ReadU16(c.T2 + 188);
        c.S2 = c.T1;
        goto L_800A2420;
        L_800A21E8:
        c.T3 = psm.ReadU32(c.SP + 148);
        c.V0 = psm.ReadU16(c.T3 + 10);
        c.V0 = c.V0 & 128;
        if (c.V0 != 0) {
            c.S3 = psm.ReadU32(c.T3 + 12);
        } else {
            c.T7 = psm.ReadU32(c.SP + 148);
            c.V0 = psm.ReadU32(c.T7 + 12);
            c.S3 = c.V0 + 96;
        }
        // Argument block at SP+32 for func_800A2E14: the SP+156 record pointer, a zero halfword,
        // the part index and the SP+168 index.
        c.A0 = psm.ReadU32(c.SP + 160);
        c.T1 = psm.ReadU32(c.SP + 156);
        c.T2 = psm.ReadU16(c.SP + 200);
        c.T3 = psm.ReadU16(c.SP + 168);
        c.A1 = c.SP + 32;
        psm.WriteU16(c.SP + 36, (ushort)0);
        psm.WriteU32(c.SP + 32, c.T1);
        psm.WriteU16(c.SP + 38, (ushort)c.T2);
        psm.WriteU16(c.SP + 40, (ushort)c.T3);
        c.RA = 2148145696u;
        MediEvil_game.func_800A2E14(c, m);
        // Combines the returned matrix with S3 into the buffer and gets its +20 words through
        // 528482304+128, then adds S3's +20, +24 and +28 words. A second func_800A4E3C folds in
        // the A1 record +160 before the differences are taken.
        c.V1 = 2148466688u;
        c.S2 = c.V1 + 14420;
        c.A0 = c.S3;
        c.A1 = c.V0;
        c.A2 = c.S2;
        c.RA = 2148145720u;
        MediEvil_game.func_800A4E3C(c, m);
        c.A0 = c.S3;
        c.A1 = 528482304u;
        c.A1 = c.A1 + 128;
        c.A2 = c.S2 + 20;
        c.RA = 2148145740u;
        MediEvil_game.func_800A4880(c, m);
        c.A1 = c.S2;
        c.V0 = psm.ReadU32(c.S2 + 20);
        c.V1 = psm.ReadU32(c.S3 + 20);
        c.T7 = psm.ReadU32(c.SP + 268);
        c.V0 = c.V0 + c.V1;
        psm.WriteU32(c.S2 + 20, c.V0);
        c.V0 = psm.ReadU32(c.S2 + 24);
        c.V1 = psm.ReadU32(c.S3 + 24);
        c.A2 = 528482304u;
        c.A2 = psm.ReadU32(c.A2 + 52);
        c.V0 = c.V0 + c.V1;
        psm.WriteU32(c.S2 + 24, c.V0);
        c.V0 = psm.ReadU32(c.S2 + 28);
        c.V1 = psm.ReadU32(c.S3 + 28);
        c.A0 = c.T7 + 160;
        c.V0 = c.V0 + c.V1;
        psm.WriteU32(c.S2 + 28, c.V0);
        c.RA = 2148145812u;
        MediEvil_game.func_800A4E3C(c, m);
        c.T1 = psm.ReadU32(c.SP + 268);
        c.V0 = psm.ReadU16(c.S2 + 20);
        c.V1 = psm.ReadU16(c.T1 + 180);
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 120, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.S2 + 24);
        c.V1 = psm.ReadU16(c.T1 + 184);
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 122, (ushort)c.V0);
        c.V0 = psm.ReadU16(c.S2 + 28);
        c.V1 = psm.ReadU16(c.T1 + 188);
        L_800A2420:
        c.V0 = c.V0 - c.V1;
        psm.WriteU16(c.SP + 124, (ushort)c.V0);
        // Setting the cache at 528482304+56 to S2 here means the next comparison against it sees
        // this part's matrix.
        c.T2 = psm.ReadU32(c.SP + 268);
        c.A2 = 528482304u;
        c.A2 = psm.ReadU32(c.A2 + 52);
        c.A1 = c.SP + 120;
        c.At = 528482304u;
        psm.WriteU32(c.At + 56, c.S2);
        c.A0 = c.T2 + 160;
        c.A2 = c.A2 + 20;
        c.RA = 2148145912u;
        MediEvil_game.func_800A4880(c, m);
        c.T3 = 528482304u;
        c.T3 = psm.ReadU32(c.T3 + 52);
        c.T4 = psm.ReadU32(c.T3);
        c.T5 = psm.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = psm.ReadU32(c.T3 + 8);
        c.T5 = psm.ReadU32(c.T3 + 12);
        c.T6 = psm.ReadU32(c.T3 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
        c.T4 = psm.ReadU32(c.T3 + 20);
        c.T5 = psm.ReadU32(c.T3 + 24);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = psm.ReadU32(c.T3 + 28);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
        // The part test is skipped when bit 8 of the first SP+152 word is set or when SP+192 is 0.
        // Otherwise bit 16 picks func_8009A61C over func_8009A4C8, and both get SP+192 and SP+144.
        c.T7 = psm.ReadU32(c.SP + 152);
        c.V1 = psm.ReadU32(c.T7);
        c.V0 = c.V1 & 8;
        if (c.V0 != 0) {
            c.A0 = 528482304u;
            goto L_800A2500;
        }
        c.A0 = 528482304u;
        c.T1 = psm.ReadU32(c.SP + 192);
        if (c.T1 == 0) {
            c.V0 = c.V1 & 16;
            goto L_800A2500;
        }
        c.V0 = c.V1 & 16;
        if (c.V0 == 0) {
            c.A0 = c.T1;
        } else {
            c.A0 = c.T1;
            c.A1 = c.SP + 144;
            c.RA = 2148146048u;
            MediEvil_game.func_8009A61C(c, m);
            goto L_800A24DC;
        }
        c.A0 = psm.ReadU32(c.SP + 192);
        c.A1 = c.SP + 144;
        c.RA = 2148146068u;
        MediEvil_game.func_8009A4C8(c, m);
        L_800A24DC:
        if (c.V0 == 0) {
            goto L_800A2978;
        }
        c.V0 = 528482304u;
        c.V0 = psm.ReadU16(c.V0 + 140);
        c.V1 = psm.ReadU32(c.SP + 144);
        c.A0 = 528482304u;
        c.A0 = psm.ReadU16(c.A0 + 142);
        c.V1 = c.V1 >> ((int)c.V0 & 31);
        c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
        if (c.V1 == 0) {
            c.A0 = 528482304u;
            goto L_800A2978;
        }
        c.A0 = 528482304u;
        L_800A2500:
        c.A0 = c.A0 + 60;
        c.A1 = c.S2;
        c.T2 = psm.ReadU32(c.SP + 264);
        c.A2 = 528482304u;
        c.V0 = psm.ReadU16(c.T2 + 14);
        c.A2 = c.A2 + 96;
        c.V0 = c.V0 | 1;
        psm.WriteU16(c.T2 + 14, (ushort)c.V0);
        c.RA = 2148146148u;
        MediEvil_game.func_800A4E3C(c, m);
        c.T3 = 528482304u;
        c.T3 = c.T3 + 96;
        c.T4 = psm.ReadU32(c.T3);
        c.T5 = psm.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.WriteControl(8, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(9, c.T5);
        c.T4 = psm.ReadU32(c.T3 + 8);
        c.T5 = psm.ReadU32(c.T3 + 12);
        c.T6 = psm.ReadU32(c.T3 + 16);
        ZalriVel.Runtime.Gte.WriteControl(10, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(11, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(12, c.T6);
        // Control registers 0 to 7 are reloaded from the block at 528482304+52 after that call, so
        // the commands start from it.
        c.T7 = 528482304u;
        c.T7 = psm.ReadU32(c.T7 + 52);
        c.T4 = psm.ReadU32(c.T7);
        c.T5 = psm.ReadU32(c.T7 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = psm.ReadU32(c.T7 + 8);
        c.T5 = psm.ReadU32(c.T7 + 12);
        c.T6 = psm.ReadU32(c.T7 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
        c.T4 = psm.ReadU32(c.T7 + 20);
        c.T5 = psm.ReadU32(c.T7 + 24);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = psm.ReadU32(c.T7 + 28);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
        // A part whose count is 0 skips the stream loop.
        if (c.S0 == 0) {
            goto L_800A2978;
        }
    L_800A262C:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // Each command word starts with a signed halfword opcode, and S1 moves past the 4-byte
        // word before dispatch. Because the test is unsigned, opcodes outside 0..15, negative ones
        // included, are skipped without any call.
        c.V0 = psm.ReadU16(c.S1);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
        if (c.V0 == 0) {
            c.S1 = c.S1 + 4;
            goto L_800A2984;
        }
        c.S1 = c.S1 + 4;
        // The opcode indexes an address table at 2148270080+27856. Eleven known entries map to the
        // labels below, the last going straight to the loop test. Any other entry goes to
        // Dispatcher.Call, and this method returns at once without the epilogue.
        c.V0 = 2148270080u;
        c.V0 = c.V0 + 27856;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = psm.ReadU32(c.V1);
        switch (c.V0) {
            case 0x800A1CA4:
                goto L_800A2644;
            case 0x800A1D00:
                goto L_800A26A0;
            case 0x800A1D5C:
                goto L_800A2704;
            case 0x800A1DB8:
                goto L_800A2768;
            case 0x800A1E14:
                goto L_800A27CC;
            case 0x800A1E70:
                goto L_800A2830;
            case 0x800A1ECC:
                goto L_800A2894;
            case 0x800A1F28:
                goto L_800A28F8;
            case 0x800A1F84:
                goto L_800A295C;
            case 0x800A1FE0:
                goto L_800A29C0;
            case 0x800A203C:
                goto L_800A2984;
            default:
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return ;
        }
    L_800A2644:
        if (c.S7 != 0) {
            goto L_800A2688;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146380u;
        MediEvil_game.func_800B0900(c, m);
        goto L_800A297C;
        L_800A2688:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146424u;
        MediEvil_game.func_800B76BC(c, m);
        goto L_800A297C;
    L_800A26A0:
        if (c.S7 != 0) {
            goto L_800A26E4;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146472u;
        MediEvil_game.func_800B0AC0(c, m);
        goto L_800A297C;
        L_800A26E4:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146516u;
        MediEvil_game.func_800B7A04(c, m);
        goto L_800A297C;
    L_800A2704:
        if (c.S7 != 0) {
            goto L_800A2748;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146564u;
        MediEvil_game.func_800B0068(c, m);
        goto L_800A297C;
        L_800A2748:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146608u;
        MediEvil_game.func_800B59C8(c, m);
        goto L_800A297C;
    L_800A2768:
        if (c.S7 != 0) {
            goto L_800A27AC;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146656u;
        MediEvil_game.func_800B0240(c, m);
        goto L_800A297C;
        L_800A27AC:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146700u;
        MediEvil_game.func_800B5DA4(c, m);
        goto L_800A297C;
    L_800A27CC:
        if (c.S7 != 0) {
            goto L_800A2810;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146748u;
        MediEvil_game.func_800B0CB8(c, m);
        goto L_800A297C;
        L_800A2810:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146792u;
        MediEvil_game.func_800B7DBC(c, m);
        goto L_800A297C;
    L_800A2830:
        if (c.S7 != 0) {
            goto L_800A2874;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146840u;
        MediEvil_game.func_800B0EA4(c, m);
        goto L_800A297C;
        L_800A2874:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146884u;
        MediEvil_game.func_800B8288(c, m);
        goto L_800A297C;
    L_800A2894:
        if (c.S7 != 0) {
            goto L_800A28D8;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148146932u;
        MediEvil_game.func_800B0458(c, m);
        goto L_800A297C;
        L_800A28D8:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148146976u;
        MediEvil_game.func_800B6238(c, m);
        goto L_800A297C;
    L_800A28F8:
        if (c.S7 != 0) {
            goto L_800A293C;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148147024u;
        MediEvil_game.func_800B065C(c, m);
        goto L_800A297C;
        L_800A293C:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148147068u;
        MediEvil_game.func_800B6724(c, m);
        goto L_800A297C;
    L_800A295C:
        if (c.S7 != 0) {
            goto L_800A29A0;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148147116u;
        MediEvil_game.func_800B6E70(c, m);
        goto L_800A297C;
        L_800A29A0:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148147160u;
        MediEvil_game.func_800B89A8(c, m);
        goto L_800A297C;
    L_800A29C0:
        if (c.S7 != 0) {
            goto L_800A2A04;
        }
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        c.RA = 2148147208u;
        MediEvil_game.func_800B7224(c, m);
        goto L_800A297C;
        L_800A2A04:
        psm.WriteU32(c.SP + 116, c.S0);
        c.A0 = c.S5;
        c.A1 = c.S4;
        c.A3 = 528482304u;
        c.A3 = psm.ReadU32(c.A3 + 16);
        c.A2 = c.S1;
        psm.WriteU32(c.SP + 16, c.S6);
        psm.WriteU32(c.SP + 20, c.FP);
        psm.WriteU32(c.SP + 24, c.S7);
        c.RA = 2148147252u;
        MediEvil_game.func_800B906C(c, m);
        L_800A297C:
        c.S1 = psm.ReadU32(c.SP + 112);
        c.S0 = psm.ReadU32(c.SP + 116);
        L_800A2984:
        if (c.S0 != 0) {
            goto L_800A262C;
        }
        L_800A2978:
        c.T1 = psm.ReadU32(c.SP + 160);
        c.T2 = psm.ReadU32(c.SP + 188);
        c.V0 = psm.ReadU16(c.T1 + 10);
        c.T2 = c.T2 + 44;
        c.V0 = c.V0 & 16;
        if (c.V0 == 0) {
            psm.WriteU32(c.SP + 188, c.T2);
            goto L_800A2A88;
        }
        psm.WriteU32(c.SP + 188, c.T2);
        c.T3 = psm.ReadU32(c.SP + 184);
        c.T3 = c.T3 + 32;
        psm.WriteU32(c.SP + 184, c.T3);
        L_800A2A88:
        c.T7 = psm.ReadU16(c.SP + 200);
        c.T1 = psm.ReadU16(c.SP + 176);
        c.V0 = c.T7 + 1;
        psm.WriteU16(c.SP + 200, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V1 = c.T1 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            goto L_800A2128;
        }
        L_800A21A0:
        c.T2 = psm.ReadU32(c.SP + 208);
        c.V0 = c.T2 & 1;
        if (c.V0 != 0) {
            c.T3 = psm.ReadU32(c.SP + 268);
            c.V0 = c.T3 + 332;
            c.T4 = psm.ReadU32(c.V0);
            c.T5 = psm.ReadU32(c.V0 + 4);
            ZalriVel.Runtime.Gte.WriteControl(16, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(17, c.T5);
            c.T4 = psm.ReadU32(c.V0 + 8);
            c.T5 = psm.ReadU32(c.V0 + 12);
            c.T6 = psm.ReadU32(c.V0 + 16);
            ZalriVel.Runtime.Gte.WriteControl(18, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(19, c.T5);
            ZalriVel.Runtime.Gte.WriteControl(20, c.T6);
        }
        // Bit 2 loads the bytes at the A1 record's +364..+366, each times 16, into control
        // registers 13 to 15, so 200 becomes 3200.
        c.T7 = psm.ReadU32(c.SP + 208);
        c.V0 = c.T7 & 2;
        if (c.V0 != 0) {
            c.T1 = psm.ReadU32(c.SP + 268);
            c.T2 = psm.ReadU8(c.T1 + 364);
            c.T3 = psm.ReadU8(c.T1 + 365);
            c.T1 = psm.ReadU8(c.T1 + 366);
            c.T4 = c.T2 << 4;
            c.T5 = c.T3 << 4;
            c.T6 = c.T1 << 4;
            ZalriVel.Runtime.Gte.WriteControl(13, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(14, c.T5);
            ZalriVel.Runtime.Gte.WriteControl(15, c.T6);
        }
        // Both exit labels share this epilogue, which restores the saved registers from
        // SP+224..260 and releases the 264-byte frame.
        L_800A1060:
        L_800A13A0:
        c.RA = psm.ReadU32(c.SP + 260);
        c.FP = psm.ReadU32(c.SP + 256);
        c.S7 = psm.ReadU32(c.SP + 252);
        c.S6 = psm.ReadU32(c.SP + 248);
        c.S5 = psm.ReadU32(c.SP + 244);
        c.S4 = psm.ReadU32(c.SP + 240);
        c.S3 = psm.ReadU32(c.SP + 236);
        c.S2 = psm.ReadU32(c.SP + 232);
        c.S1 = psm.ReadU32(c.SP + 228);
        c.S0 = psm.ReadU32(c.SP + 224);
        c.SP = c.SP + 264;
        return ;
    }
}
