/*
 * Sets up GTE matrices for one object and fills one four-corner primitive record for it. It works
 * on register fields of CpuContext and on PSMemory. The record is chosen by the index stored at
 * 0x1F800004. The record's fixed fields are refreshed only when the object's source data pointer
 * changes. A rectangle is built around a centre point and projected. It is rejected by depth and
 * by on-screen y range, then coloured and linked into an ordering table reached through the second
 * argument. The block at 0x1F800000 is shared with the callees: +4 holds the index, +52 and +56
 * hold matrix pointers, +60 and +96 are matrix work areas, and +140, +142, +144 and +154 steer the
 * depth, lighting and y tests.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Takes two arguments in A0 and A1 and keeps them in FP and S6 for the whole body. S0–S7, FP
    /// and RA are saved on entry and reloaded at the end, so callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A5774(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var ps = (PSMemory)m;
        c.V0 = 0x1F800000; // lui
        // The word at 0x1F800004 is an index. It selects both the record inside the first argument
        // and, at the end, which ordering table base to use in the second argument.
        c.V0 = ps.ReadU32(c.V0 + 4); // lw
        // The 168-byte frame holds the saved registers at 128–164. Below them are locals: four
        // corners at SP+16..47, vectors at SP+48, SP+56, SP+72 and SP+88, the projected point or
        // winding at SP+104, the depth at SP+108, and the half sizes at SP+112 and SP+120.
        c.SP -= 0xA8; // addiu
        ps.WriteU32(c.SP + 160, (uint)c.FP); // sw
        c.FP = c.A0 >> 0; // move
        ps.WriteU32(c.SP + 152, (uint)c.S6); // sw
        c.S6 = c.A1 >> 0; // move
        ps.WriteU32(c.SP + 132, (uint)c.S1); // sw
        // Bits 0 and 1 of S1 decide, at the end, whether the light colour and background colour
        // registers are loaded. S1 stays 0 unless func_800AB9BC returns nonzero bits.
        c.S1 = 0; // addu
        ps.WriteU32(c.SP + 164, (uint)c.RA); // sw
        ps.WriteU32(c.SP + 156, (uint)c.S7); // sw
        ps.WriteU32(c.SP + 148, (uint)c.S5); // sw
        ps.WriteU32(c.SP + 144, (uint)c.S4); // sw
        ps.WriteU32(c.SP + 140, (uint)c.S3); // sw
        ps.WriteU32(c.SP + 136, (uint)c.S2); // sw
        ps.WriteU32(c.SP + 128, (uint)c.S0); // sw
        c.V1 = ps.ReadU32(c.FP + 8); // lw
        c.A1 = c.V0 << 2; // sll
        c.V0 = c.A1 + c.V0; // addu
        c.V0 = c.V0 << 3; // sll
        // The record stride is 40 bytes: index*4, plus index, times 8, plus 12. For example, index
        // 3 gives 12+3=15, 15<<3=120, +12 → S3 = FP+132. The matching pointer cache slot is
        // FP+100+12.
        c.V0 = c.V0 + 0xC; // addiu
        c.S3 = c.FP + c.V0; // addu
        // S4 is the object's data block, taken from the pointer at +44 of the structure at FP+8.
        // S5 keeps that structure, and S7 is a second copy of S4 used for the centre point at +48.
        c.S4 = ps.ReadU32(c.V1 + 44); // lw
        c.S5 = c.V1 >> 0; // move
        c.A0 = ps.ReadU32(c.S4 + 8); // lw
        c.S7 = c.S4 >> 0; // move
        // With a zero source pointer at S4+8, nothing is built or loaded. Control falls to the end
        // with S1 still 0, so no GTE registers change.
        if (c.A0 != 0)
        {
            c.V1 = c.FP + c.A1; // addu
            c.V0 = ps.ReadU32(c.V1 + 100); // lw
            // The record's fixed fields are recopied only when the source pointer differs from the
            // one cached for this index. This avoids redoing the copy for an unchanged source.
            if (c.A0 != c.V0)
            {
                ps.WriteU32(c.V1 + 100, c.A0); // sw
                c.V0 = ps.ReadU32(c.S4 + 8); // lw
                c.V0 = ps.ReadU16(c.V0 + 0); // lhu
                c.V0 = c.V0 & 1; // andi
                // Bit 0 of the source's first halfword sets or clears bit 1 of record byte 7, and
                // picks 0x2E or 0x2C for S4+19.
                if (c.V0 != 0)
                {
                    c.V0 = ps.ReadU8(c.S3 + 7); // lbu
                    c.V0 = c.V0 | 2; // ori
                    ps.WriteU8(c.S3 + 7, (byte)c.V0); // sb
                    c.V0 = 0x2E; // addiu
                }
                else
                {
                    c.V0 = ps.ReadU8(c.S3 + 7); // lbu
                    c.V0 = c.V0 & 0xFD; // andi
                    ps.WriteU8(c.S3 + 7, (byte)c.V0); // sb
                    c.V0 = 0x2C; // addiu
                }
                // S4+19 is the top byte of the word at S4+16. That word is later copied or passed
                // through the GTE into record +4, so this byte ends up in record byte 7 again.
                ps.WriteU8(c.S4 + 19, (byte)c.V0); // sb
                c.V0 = ps.ReadU32(c.S4 + 8); // lw
                c.V0 = ps.ReadU32(c.V0 + 4); // lw
                // The source words at +4 and +8 and the halfwords at +12 and +14 go to record +12,
                // +20, +28 and +36. These are the slots between the four screen positions at +8,
                // +16, +24 and +32.
                ps.WriteU32(c.S3 + 12, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.S4 + 8); // lw
                c.V0 = ps.ReadU32(c.V0 + 8); // lw
                ps.WriteU32(c.S3 + 20, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.S4 + 8); // lw
                c.V0 = ps.ReadU16(c.V0 + 12); // lhu
                ps.WriteU16(c.S3 + 28, (ushort)c.V0); // sh
                c.V0 = ps.ReadU32(c.S4 + 8); // lw
                c.V0 = ps.ReadU16(c.V0 + 14); // lhu
                ps.WriteU16(c.S3 + 36, (ushort)c.V0); // sh
            }
            c.A1 = ps.ReadU16(c.S4 + 12); // lhu
            c.V0 = c.A1 & 1; // andi
            // Flag bit 0 at S4+12 skips all drawing. S1 is still 0 here, so the exit loads nothing
            // either.
            if (c.V0 != 0)
            {
                c.V0 = c.S1 & 1; // andi
                goto L7;
            }
            c.V0 = c.S1 & 1; // andi
            c.A0 = ps.ReadU32(c.S4 + 8); // lw
            c.V1 = ps.ReadU32(c.S4 + 20); // lw
            c.V0 = ps.ReadU8(c.A0 + 2); // lbu
            // Half width and half height are the source bytes at +2 and +3, times the scale at
            // S4+20, shifted right by 17. For example, byte 64 with scale 0x8000 gives
            // 2,097,152>>17 = 16.
            long lhMulResult_0 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)lhMulResult_0; c.HI = (uint)(lhMulResult_0 >> 32); // mult
            c.T0 = c.LO; // mflo
            c.V0 = ps.ReadU8(c.A0 + 3); // lbu
            long lhMulResult_1 = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)lhMulResult_1; c.HI = (uint)(lhMulResult_1 >> 32); // mult
            c.V1 = (uint)((int)c.T0 >> 17); // sra
            ps.WriteU16(c.SP + 112, (ushort)c.V1); // sh
            c.V0 = c.LO; // mflo
            c.A0 = (uint)((int)c.V0 >> 17); // sra
            c.V0 = c.A1 & 2048; // andi
            // With flag 0x800 only the half sizes are kept. The rectangle is then sized in screen
            // units around one projected centre, not built as four 3D corners.
            if (c.V0 != 0)
            {
                ps.WriteU16(c.SP + 120, (ushort)c.A0); // sh
            }
            else
            {
                // Builds four 8-byte corners around centre (x,y,z) at S7+48. SP+16 gets (x−w,
                // y−h), SP+24 gets (x+w, y−h), SP+32 gets (x−w, y+h) and SP+40 gets (x+w, y+h),
                // all at the centre's z. Sums are cut to 16 bits.
                ps.WriteU16(c.SP + 120, (ushort)c.A0); // sh
                c.V0 = ps.ReadU16(c.S7 + 48); // lhu
                c.V0 = c.V0 - c.V1; // subu
                ps.WriteU16(c.SP + 32, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 16, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.S7 + 48); // lhu
                c.V0 = c.V0 + c.V1; // addu
                ps.WriteU16(c.SP + 40, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 24, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.S7 + 50); // lhu
                c.V0 = c.V0 - c.A0; // subu
                ps.WriteU16(c.SP + 26, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 18, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.S7 + 50); // lhu
                c.V0 = c.V0 + c.A0; // addu
                ps.WriteU16(c.SP + 42, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 34, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.S7 + 52); // lhu
                ps.WriteU16(c.SP + 44, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 36, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 28, (ushort)c.V0); // sh
                ps.WriteU16(c.SP + 20, (ushort)c.V0); // sh
            }
            c.V0 = ps.ReadU16(c.S5 + 10); // lhu
            c.V0 = c.V0 & 0x80; // andi
            // Flag 0x80 at S5+10 picks the matrix at S5+12 itself; otherwise the one 0x60 bytes
            // further on. The chosen address is published at 0x1F800038 for the callees and for
            // the code below.
            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU32(c.S5 + 12); // lw
            }
            else
            {
                c.V0 = ps.ReadU32(c.S5 + 12); // lw
                c.V0 = (uint)((int)c.V0 + 0x60); // addiu
            }
            c.At = 0x1F800000; // lui
            ps.WriteU32(c.At + 56, (uint)c.V0); // sw
            // Flags 0x40, 0x200, 0x1000 and 0x100 of S4+12 pick how S0, the rotation matrix loaded
            // into the GTE at L4, is produced. The options are: combined by func_800A4E3C, taken
            // from S6+0x80 as is, built from three vectors, or built from a table entry.
            c.V1 = ps.ReadU16(c.S4 + 12); // lhu
            c.V0 = c.V1 & 0x40; // andi
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0x200; // andi
            }
            else
            {
                c.V0 = c.V1 & 0x200; // andi
                if (c.V0 == 0)
                {
                    c.A1 = (uint)((int)c.S6 + 0x80); // addiu
                }
                else
                {
                    // Flag 0x40 with 0x200 passes the chosen matrix, S6+0x80 and the work area at
                    // 0x1F800060 to func_800A4E3C. The result is then used from 0x1F800060.
                    c.A1 = (uint)((int)c.S6 + 0x80); // addiu
                    c.A0 = 0x1F800000; // lui
                    c.A0 = ps.ReadU32(c.A0 + 56); // lw
                    c.A2 = 0x1F800000; // lui
                    c.A2 = (uint)((int)c.A2 + 0x60); // addiu
                    c.S0 = c.A2 >> 0; // move
                    goto L0;
                }
                // Flag 0x40 without 0x200 uses the matrix at S6+0x80 directly, with no call.
                c.S0 = (uint)((int)c.S6 + 0x80); // addiu
                goto L1;
            }
            c.V0 = c.V1 & 0x1000; // andi
            if (c.V0 == 0)
            {
                c.S2 = (uint)((int)c.SP + 0x58); // addiu
            }
            else
            {
                c.S2 = (uint)((int)c.SP + 0x58); // addiu
                c.V1 = 0x1F800000; // lui
                c.V1 = ps.ReadU32(c.V1 + 56); // lw
                // Flag 0x1000 copies sign-extended halves +0, +6 and +12 of the chosen matrix into
                // SP+56. It copies halves +100, +106 and +112 of the block pointed to by S6+124
                // into SP+88. Both are stored as three words.
                c.V0 = (uint)(short)ps.ReadU16(c.V1 + 0); // lh
                ps.WriteU32(c.SP + 56, (uint)c.V0); // sw
                c.V0 = (uint)(short)ps.ReadU16(c.V1 + 6); // lh
                ps.WriteU32(c.SP + 60, (uint)c.V0); // sw
                c.V0 = (uint)(short)ps.ReadU16(c.V1 + 12); // lh
                ps.WriteU32(c.SP + 64, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.S6 + 124); // lw
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 100); // lh
                c.A0 = (uint)((int)c.SP + 0x58); // addiu
                ps.WriteU32(c.SP + 88, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.S6 + 124); // lw
                c.S1 = (uint)((int)c.SP + 0x38); // addiu
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 106); // lh
                c.A1 = c.S1; // move
                ps.WriteU32(c.SP + 92, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.S6 + 124); // lw
                c.S0 = (uint)((int)c.SP + 0x48); // addiu
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 112); // lh
                c.A2 = c.S0; // move
                ps.WriteU32(c.SP + 96, (uint)c.V0); // sw
                // The three calls run func_800A8898 on (SP+88, SP+56, SP+72), then func_800A4B9C
                // on SP+72 in place, then func_800A8898 on (SP+72, SP+88, SP+56). So SP+56 and
                // SP+72 are rewritten before they are read below.
                c.RA = 0x800A5A40; func_800A8898(c, m); // jal
                c.A0 = c.S0; // move
                c.A1 = c.S0; // move
                c.RA = 0x800A5A4C; func_800A4B9C(c, m); // jal
                c.A0 = c.S0; // move
                c.A1 = c.S2; // move
                c.A2 = c.S1; // move
                c.RA = 0x800A5A5C; func_800A8898(c, m); // jal
                // The low halves of the vectors at SP+56, SP+72 and SP+88 become the three columns
                // of a nine-halfword matrix at 0x1F800060. For example, +0, +6 and +12 take the
                // SP+56 vector, and +2 takes the first element of SP+72.
                c.V0 = ps.ReadU16(c.SP + 56); // lhu
                c.A1 = ps.ReadU16(c.SP + 64); // lhu
                c.A2 = ps.ReadU16(c.SP + 72); // lhu
                c.A3 = ps.ReadU16(c.SP + 76); // lhu
                c.T0 = ps.ReadU16(c.SP + 80); // lhu
                c.T1 = ps.ReadU16(c.SP + 88); // lhu
                c.T2 = ps.ReadU16(c.SP + 92); // lhu
                c.T3 = ps.ReadU16(c.SP + 96); // lhu
                c.A0 = 0x1F800000; // lui
                c.A0 = ps.ReadU32(c.A0 + 56); // lw
                c.V1 = 0x1F800000; // lui
                ps.WriteU16(c.V1 + 96, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.SP + 60); // lhu
                c.V1 = (uint)((int)c.V1 + 0x60); // addiu
                ps.WriteU16(c.V1 + 12, (ushort)c.A1); // sh
                ps.WriteU16(c.V1 + 2, (ushort)c.A2); // sh
                ps.WriteU16(c.V1 + 8, (ushort)c.A3); // sh
                ps.WriteU16(c.V1 + 14, (ushort)c.T0); // sh
                ps.WriteU16(c.V1 + 4, (ushort)c.T1); // sh
                ps.WriteU16(c.V1 + 10, (ushort)c.T2); // sh
                ps.WriteU16(c.V1 + 16, (ushort)c.T3); // sh
                ps.WriteU16(c.V1 + 6, (ushort)c.V0); // sh
                // The three words at +20..+28 of the chosen matrix are copied beside the new one,
                // so both carry the same translation.
                c.V0 = ps.ReadU32(c.A0 + 20); // lw
                ps.WriteU32(c.V1 + 20, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.A0 + 24); // lw
                ps.WriteU32(c.V1 + 24, (uint)c.V0); // sw
                c.V0 = ps.ReadU32(c.A0 + 28); // lw
                c.S0 = c.V1 >> 0; // move
                ps.WriteU32(c.S0 + 28, (uint)c.V0); // sw
                goto L1;
            }
            c.V0 = c.V1 & 0x100; // andi
            if (c.V0 == 0)
            {
                c.A0 = (uint)((int)c.S6 + 0x80); // addiu
            }
            else
            {
                // Flag 0x100 reads a pair of shorts (a, b) from the table at 0x800E11E0, indexed
                // by the low 12 bits of S4+38. It writes b, −a, a and b into halves +0, +2, +6 and
                // +8 of the matrix at 0x800F3A24. The other entries of that matrix are left as
                // they were.
                c.A0 = (uint)((int)c.S6 + 0x80); // addiu
                c.T0 = 0x800F0000; // lui
                c.A1 = c.T0 + 14884; // addiu
                c.A2 = 0x1F800000; // lui
                c.A2 = (uint)((int)c.A2 + 0x60); // addiu
                c.V1 = 0x800E0000; // lui
                c.V1 = c.V1 + 4576; // addiu
                c.V0 = ps.ReadU16(c.S4 + 38); // lhu
                c.S0 = c.A2 >> 0; // move
                c.V0 = c.V0 & 0xFFF; // andi
                c.V0 = c.V0 << 2; // sll
                c.V0 = c.V0 + c.V1; // addu
                // For index 5 the pair is read at 0x800E11E0+20 and +22. An index of 0x1005 gives
                // the same pair, because only 12 bits are kept.
                c.V1 = (uint)(short)ps.ReadU16(c.V0 + 0); // lh
                c.A3 = (uint)(short)ps.ReadU16(c.V0 + 2); // lh
                c.V0 = 0 - c.V1; // subu
                ps.WriteU16(c.T0 + 14884, (ushort)c.A3); // sh
                ps.WriteU16(c.A1 + 2, (ushort)c.V0); // sh
                ps.WriteU16(c.A1 + 6, (ushort)c.V1); // sh
                ps.WriteU16(c.A1 + 8, (ushort)c.A3); // sh
                goto L0;
            }
            // With none of the flags, S6+0xA0 and the chosen matrix are combined by func_800A4E3C
            // into the matrix pointed to by 0x1F800034. That matrix is also the one loaded at L4.
            c.A0 = (uint)((int)c.S6 + 0xA0); // addiu
            c.S0 = 0x1F800000; // lui
            c.S0 = ps.ReadU32(c.S0 + 52); // lw
            c.A1 = 0x1F800000; // lui
            c.A1 = ps.ReadU32(c.A1 + 56); // lw
            c.A2 = c.S0; // move
            // All combining paths meet here. A0, A1 and A2 were set by the branch that jumped in.
            L0:
            c.RA = 0x800A5B54; func_800A4E3C(c, m); // jal
            L1:
            c.A1 = c.S5 + 16; // addiu
            c.A0 = 0x1F800000; // lui
            c.A0 = ps.ReadU32(c.A0 + 56); // lw
            c.A2 = (uint)((int)c.SP + 0x38); // addiu
            c.RA = 0x800A5B68; func_800A4880(c, m); // jal
            c.A0 = (uint)((int)c.S6 + 0xA0); // addiu
            c.A1 = (uint)((int)c.SP + 0x30); // addiu
            c.A2 = 0x1F800000; // lui
            c.A2 = ps.ReadU32(c.A2 + 52); // lw
            c.T0 = 0x1F800000; // lui
            c.T0 = ps.ReadU32(c.T0 + 56); // lw
            c.V1 = ps.ReadU16(c.SP + 56); // lhu
            c.A3 = ps.ReadU16(c.S6 + 180); // lhu
            c.V0 = ps.ReadU16(c.T0 + 20); // lhu
            c.A2 = (uint)((int)c.A2 + 0x14); // addiu
            // Each component of the vector at SP+48 is the chosen matrix's translation, plus the
            // result at SP+56, minus the word at S6+180/184/188, cut to 16 bits. func_800A4880
            // then works with it into the translation slot (+20) of the matrix at 0x1F800034.
            c.V0 = c.V0 + c.V1; // addu
            c.V0 = c.V0 - c.A3; // subu
            ps.WriteU16(c.SP + 48, (ushort)c.V0); // sh
            c.V0 = ps.ReadU16(c.T0 + 24); // lhu
            c.V1 = ps.ReadU16(c.SP + 60); // lhu
            c.A3 = ps.ReadU16(c.S6 + 184); // lhu
            c.V0 = c.V0 + c.V1; // addu
            c.V0 = c.V0 - c.A3; // subu
            ps.WriteU16(c.SP + 50, (ushort)c.V0); // sh
            c.V0 = ps.ReadU16(c.T0 + 28); // lhu
            c.V1 = ps.ReadU16(c.SP + 64); // lhu
            c.A3 = ps.ReadU16(c.S6 + 188); // lhu
            c.V0 = c.V0 + c.V1; // addu
            c.V0 = c.V0 - c.A3; // subu
            ps.WriteU16(c.SP + 52, (ushort)c.V0); // sh
            c.RA = 0x800A5BD0; func_800A4880(c, m); // jal
            c.V0 = ps.ReadU16(c.FP + 110); // lhu
            c.V0 = c.V0 & 3; // andi
            // func_800AB9BC is called when FP+110 has either low bit set, or when S5+8 lacks both
            // 0x30000 bits. It is also called when S6+286 is nonzero and bit 4 of S5+10 is set.
            // Every other case goes to L3.
            if (c.V0 != 0)
            {
                c.A0 = c.S5 >> 0; // move
            }
            else
            {
                c.A0 = c.S5 >> 0; // move
                c.V0 = ps.ReadU32(c.S5 + 8); // lw
                c.V1 = 0x30000; // lui
                c.V0 = c.V0 & c.V1; // and
                if (c.V0 != c.V1)
                {
                    c.A2 = (uint)((int)c.FP + 0x5C); // addiu
                    goto L2;
                }
                c.A2 = (uint)((int)c.FP + 0x5C); // addiu
                c.V0 = ps.ReadU16(c.S6 + 286); // lhu
                if (c.V0 == 0)
                {
                    goto L3;
                }
                c.V0 = ps.ReadU16(c.S5 + 10); // lhu
                c.V0 = c.V0 & 4; // andi
                if (c.V0 == 0)
                {
                    goto L3;
                }
            }
            c.A2 = (uint)((int)c.FP + 0x5C); // addiu
            L2:
            c.A1 = ps.ReadU16(c.FP + 110); // lhu
            c.A3 = (uint)((int)c.FP + 0x60); // addiu
            // The call receives S5, the halfword at FP+110, FP+0x5C and FP+0x60. Its V0 result
            // becomes S1, the bits that control the last two GTE loads.
            c.RA = 0x800A5C2C; func_800AB9BC(c, m); // jal
            c.V1 = ps.ReadU16(c.S4 + 12); // lhu
            c.V1 = c.V1 & 0x1140; // andi
            // Any of flags 0x1000, 0x100 or 0x40 skips combining the light matrix with the chosen
            // matrix. The 0x1F80003C block is then loaded as it already stands.
            if (c.V1 != 0)
            {
                c.S1 = c.V0 >> 0; // move
            }
            else
            {
                c.S1 = c.V0 >> 0; // move
                c.A0 = 0x1F800000; // lui
                c.A0 = (uint)((int)c.A0 + 60); // addiu
                c.A1 = 0x1F800000; // lui
                c.A1 = ps.ReadU32(c.A1 + 56); // lw
                c.A2 = c.A0 >> 0; // move
                c.RA = 0x800A5C58; func_800A4E3C(c, m); // jal
            }
            // The five words at 0x1F80003C fill GTE control registers 8–12, the light matrix used
            // by the NCDS and NCCS paths below.
            c.T7 = 0x1F800000; // lui
            c.T7 = (uint)((int)c.T7 + 60); // addiu
            c.T4 = ps.ReadU32(c.T7 + 0); // lw
            c.T5 = ps.ReadU32(c.T7 + 4); // lw
            Gte.WriteControl(8, c.T4); // ctc2
            Gte.WriteControl(9, c.T5); // ctc2
            c.T4 = ps.ReadU32(c.T7 + 8); // lw
            c.T5 = ps.ReadU32(c.T7 + 12); // lw
            c.T6 = ps.ReadU32(c.T7 + 16); // lw
            Gte.WriteControl(10, c.T4); // ctc2
            Gte.WriteControl(11, c.T5); // ctc2
            Gte.WriteControl(12, c.T6); // ctc2
            goto L4;
            // Here S1 is forced to 0, so neither end-of-function load happens. With flags 0x1140
            // the light matrix at S6+0x12C is loaded unchanged; otherwise it is first combined
            // with the chosen matrix into 0x1F80003C.
            L3:
            c.V0 = ps.ReadU16(c.S4 + 12); // lhu
            c.V0 = c.V0 & 0x1140; // andi
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.S6 + 0x12C); // addiu
            }
            else
            {
                c.V0 = (uint)((int)c.S6 + 0x12C); // addiu
                c.A0 = (uint)((int)c.S6 + 0x12C); // addiu
                c.A1 = 0x1F800000; // lui
                c.A1 = ps.ReadU32(c.A1 + 56); // lw
                c.A2 = 0x1F800000; // lui
                c.A2 = (uint)((int)c.A2 + 60); // addiu
                c.RA = 0x800A5CBC; func_800A4E3C(c, m); // jal
                c.T8 = 0x1F800000; // lui
                c.T8 = (uint)((int)c.T8 + 60); // addiu
                c.T4 = ps.ReadU32(c.T8 + 0); // lw
                c.T5 = ps.ReadU32(c.T8 + 4); // lw
                Gte.WriteControl(8, c.T4); // ctc2
                Gte.WriteControl(9, c.T5); // ctc2
                c.T4 = ps.ReadU32(c.T8 + 8); // lw
                c.T5 = ps.ReadU32(c.T8 + 12); // lw
                c.T6 = ps.ReadU32(c.T8 + 16); // lw
                Gte.WriteControl(10, c.T4); // ctc2
                Gte.WriteControl(11, c.T5); // ctc2
                Gte.WriteControl(12, c.T6); // ctc2
                c.S1 = 0; // addu
                goto L4;
            }
            c.T4 = ps.ReadU32(c.V0 + 0); // lw
            c.T5 = ps.ReadU32(c.V0 + 4); // lw
            Gte.WriteControl(8, c.T4); // ctc2
            Gte.WriteControl(9, c.T5); // ctc2
            c.T4 = ps.ReadU32(c.V0 + 8); // lw
            c.T5 = ps.ReadU32(c.V0 + 12); // lw
            c.T6 = ps.ReadU32(c.V0 + 16); // lw
            Gte.WriteControl(10, c.T4); // ctc2
            Gte.WriteControl(11, c.T5); // ctc2
            Gte.WriteControl(12, c.T6); // ctc2
            c.S1 = 0; // addu
            // GTE control registers 0–4 get the rotation matrix at S0, and 5–7 get the translation
            // from +20..+28 of the matrix pointed to by 0x1F800034. All projections below use
            // these.
            L4:
            c.T4 = ps.ReadU32(c.S0 + 0); // lw
            c.T5 = ps.ReadU32(c.S0 + 4); // lw
            Gte.WriteControl(0, c.T4, 0x800A5D28); // ctc2
            Gte.WriteControl(1, c.T5, 0x800A5D2C); // ctc2
            c.T4 = ps.ReadU32(c.S0 + 8); // lw
            c.T5 = ps.ReadU32(c.S0 + 12); // lw
            c.T6 = ps.ReadU32(c.S0 + 16); // lw
            Gte.WriteControl(2, c.T4, 0x800A5D3C); // ctc2
            Gte.WriteControl(3, c.T5, 0x800A5D40); // ctc2
            Gte.WriteControl(4, c.T6, 0x800A5D44); // ctc2
            c.T9 = 0x1F800000; // lui
            c.T9 = ps.ReadU32(c.T9 + 52); // lw
            c.T4 = ps.ReadU32(c.T9 + 20); // lw
            c.T5 = ps.ReadU32(c.T9 + 24); // lw
            Gte.WriteControl(5, c.T4, 0x800A5D5C); // ctc2
            c.T6 = ps.ReadU32(c.T9 + 28); // lw
            Gte.WriteControl(6, c.T5, 0x800A5D64); // ctc2
            Gte.WriteControl(7, c.T6, 0x800A5D68); // ctc2
            c.V0 = ps.ReadU16(c.S4 + 12); // lhu
            c.A1 = 0x800F0000; // lui
            // A1 defaults to the 8-byte vector at 0x800ED9D4. It is the normal fed to the lighting
            // operations, and a back-facing quad may switch it to 0x800ED9DC.
            c.A1 = c.A1 - 9772; // addiu
            c.V0 = c.V0 & 0x800; // andi
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.S7 + 48); // addiu
            }
            else
            {
                c.V0 = (uint)((int)c.S7 + 48); // addiu
                // In single-point mode only the centre is projected. Its screen XY goes to SP+104
                // and its Z to SP+108 for the depth step.
                uint vertexXy = ps.ReadU32(c.V0); // lwc2
                Gte.Write(0, vertexXy);
                uint vertexZ = ps.ReadU32(c.V0 + 4); // lwc2
                Gte.Write(1, vertexZ);
                NativeProjection.Rtps(12, false); // cop2
                c.A0 = (uint)((int)c.SP + 0x68); // addiu
                uint screenXy = Gte.Read(14); // swc2
                ps.WriteU32(c.A0, screenXy);
                NativeProjection.Store(14, c.A0, screenXy, false);
                c.V0 = (uint)((int)c.SP + 0x6C); // addiu
                uint screenZ = Gte.Read(19); // swc2
                ps.WriteU32(c.V0, screenZ);
                // The screen rectangle spreads the half sizes around the projected point. For
                // example, a point at (160,120) with half sizes 16 and 8 gives x 144/176 and y
                // 112/128 in record corners +8, +16, +24 and +32.
                c.V0 = ps.ReadU16(c.SP + 104); // lhu
                c.T7 = ps.ReadU16(c.SP + 112); // lhu
                c.V1 = c.V0 - c.T7; // subu
                ps.WriteU16(c.S3 + 24, (ushort)c.V1); // sh
                ps.WriteU16(c.S3 + 8, (ushort)c.V1); // sh
                c.V0 = c.V0 + c.T7; // addu
                ps.WriteU16(c.S3 + 32, (ushort)c.V0); // sh
                ps.WriteU16(c.S3 + 16, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.A0 + 2); // lhu
                c.T8 = ps.ReadU16(c.SP + 120); // lhu
                c.V0 = c.V0 - c.T8; // subu
                ps.WriteU16(c.S3 + 18, (ushort)c.V0); // sh
                ps.WriteU16(c.S3 + 10, (ushort)c.V0); // sh
                c.V0 = ps.ReadU16(c.A0 + 2); // lhu
                c.V0 = c.V0 + c.T8; // addu
                ps.WriteU16(c.S3 + 34, (ushort)c.V0); // sh
                ps.WriteU16(c.S3 + 26, (ushort)c.V0); // sh
                goto L5;
            }
            c.A0 = (uint)((int)c.SP + 0x18); // addiu
            c.V1 = (uint)((int)c.SP + 0x20); // addiu
            c.V0 = (uint)((int)c.SP + 0x10); // addiu
            // The first three corners go through RTPT together. NCLIP then leaves the winding of
            // their screen triangle in data register 24, which is stored at SP+104.
            uint vertex0Xy = ps.ReadU32(c.V0); // lwc2
            Gte.Write(0, vertex0Xy);
            uint vertex0Z = ps.ReadU32(c.V0 + 4); // lwc2
            Gte.Write(1, vertex0Z);
            uint vertex1Xy = ps.ReadU32(c.A0 + 0); // lwc2
            Gte.Write(2, vertex1Xy);
            uint vertex1Z = ps.ReadU32(c.A0 + 4); // lwc2
            Gte.Write(3, vertex1Z);
            uint vertex2Xy = ps.ReadU32(c.V1); // lwc2
            Gte.Write(4, vertex2Xy);
            uint vertex2Z = ps.ReadU32(c.V1 + 4); // lwc2
            Gte.Write(5, vertex2Z);
            NativeProjection.Rtpt(12, false); // cop2
            Gte.Nclip(); // cop2
            c.V0 = (uint)((int)c.SP + 0x68); // addiu
            uint winding = Gte.Read(24); // swc2
            ps.WriteU32(c.V0, winding);
            c.V0 = ps.ReadU32(c.SP + 104); // lw
            // A positive winding keeps the default normal. Otherwise flag 0x80 drops the quad, and
            // without it the quad is kept with the second normal.
            if ((int)c.V0 > 0)
            {
                c.V0 = (uint)((int)c.S3 + 8); // addiu
            }
            else
            {
                c.V0 = (uint)((int)c.S3 + 8); // addiu
                c.V0 = ps.ReadU16(c.S4 + 12); // lhu
                c.V0 = c.V0 & 0x80; // andi
                if (c.V0 != 0)
                {
                    c.V0 = c.S1 & 1; // andi
                    goto L7;
                }
                c.V0 = c.S1 & 1; // andi
                c.A1 = 0x800F0000; // lui
                c.A1 = c.A1 - 9764; // addiu
                c.V0 = (uint)((int)c.S3 + 8); // addiu
            }
            // The three screen positions from RTPT fill record corners +8, +16 and +24. The fourth
            // corner is projected next.
            uint screen0 = Gte.Read(12); // swc2
            ps.WriteU32(c.V0, screen0);
            NativeProjection.Store(12, c.V0, screen0, false);
            c.V0 = (uint)((int)c.S3 + 16); // addiu
            uint screen1 = Gte.Read(13); // swc2
            ps.WriteU32(c.V0, screen1);
            NativeProjection.Store(13, c.V0, screen1, false);
            c.V0 = (uint)((int)c.S3 + 24); // addiu
            uint screen2 = Gte.Read(14); // swc2
            ps.WriteU32(c.V0, screen2);
            NativeProjection.Store(14, c.V0, screen2, false);
            c.V0 = (uint)((int)c.SP + 0x28); // addiu
            uint vertex3Xy = ps.ReadU32(c.V0); // lwc2
            Gte.Write(0, vertex3Xy);
            uint vertex3Z = ps.ReadU32(c.V0 + 4); // lwc2
            Gte.Write(1, vertex3Z);
            // After RTPS on the fourth corner the Z FIFO holds all four depths. AVSZ4 averages
            // them into register 7, stored at SP+108.
            NativeProjection.Rtps(12, false); // cop2
            Gte.Avsz4(); // cop2
            c.V0 = (uint)((int)c.SP + 0x6C); // addiu
            uint orderZ = Gte.Read(7); // swc2
            ps.WriteU32(c.V0, orderZ);
            L5:
            c.V1 = ps.ReadU16(c.S4 + 12); // lhu
            c.V0 = c.V1 & 4; // andi
            // Flag 4 fixes the depth at 4. Flag 8 uses the halfword at 0x1F80008E minus one.
            // Otherwise the stored depth is scaled and biased.
            if (c.V0 != 0)
            {
                c.V0 = 4; // addiu
            }
            else
            {
                c.V0 = 4; // addiu
                c.V0 = c.V1 & 8; // andi
                if (c.V0 == 0)
                {
                    c.A0 = 4; // addiu
                }
                else
                {
                    c.A0 = 4; // addiu
                    c.V0 = 0x1F800000; // lui
                    c.V0 = ps.ReadU16(c.V0 + 142); // lhu
                    c.V0 = c.V0 - 1; // addiu
                    goto L6;
                }
                c.V1 = 0x1F800000; // lui
                c.V1 = ps.ReadU16(c.V1 + 140); // lhu
                c.V0 = ps.ReadU32(c.SP + 108); // lw
                // The depth is shifted right by the halfword at 0x1F80008C, kept at least 4, then
                // the signed bias at S4+14 is added. For example, 800>>2=200 and bias −10 give
                // 190, while 8>>2=2 becomes 4, then −6.
                c.V1 = (uint)((int)c.V0 >> ((int)c.V1 & 31)); // srav
                c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u; // slt
                if (c.V0 == 0)
                {
                    c.A0 = c.V1 >> 0; // move
                }
                c.V0 = (uint)(short)ps.ReadU16(c.S4 + 14); // lh
                ps.WriteU32(c.SP + 108, (uint)c.A0); // sw
                c.V0 = c.A0 + c.V0; // addu
            }
            L6:
            ps.WriteU32(c.SP + 108, (uint)c.V0); // sw
            c.V1 = ps.ReadU32(c.SP + 108); // lw
            // Depths below 3, or not below the halfword at 0x1F80008E, drop the quad. The −6 above
            // is dropped here.
            c.V0 = ((int)c.V1 < 3) ? 1u : 0u; // slti
            if (c.V0 != 0)
            {
                c.V0 = c.S1 & 1; // andi
                goto L7;
            }
            c.V0 = c.S1 & 1; // andi
            c.V0 = 0x1F800000; // lui
            c.V0 = ps.ReadU16(c.V0 + 142); // lhu
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u; // slt
            if (c.V0 == 0)
            {
                c.V0 = c.S1 & 1; // andi
                goto L7;
            }
            c.V0 = c.S1 & 1; // andi
            c.V0 = ps.ReadU16(c.S4 + 12); // lhu
            c.V0 = c.V0 & 0x800; // andi
            // The fourth screen position is still in SXY2 from the last RTPS. Single-point mode
            // already filled this corner.
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.S3 + 32); // addiu
            }
            else
            {
                c.V0 = (uint)((int)c.S3 + 32); // addiu
                uint screen3 = Gte.Read(14); // swc2
                ps.WriteU32(c.V0, screen3);
                NativeProjection.Store(14, c.V0, screen3, false);
            }
            // The quad is dropped only when all four corner y values are negative. Any one at 0 or
            // more lets it through.
            c.V0 = (uint)(short)ps.ReadU16(c.S3 + 10); // lh
            if ((int)c.V0 < 0)
            {
                c.V0 = (uint)(short)ps.ReadU16(c.S3 + 18); // lh
                if ((int)c.V0 < 0)
                {
                    c.V0 = (uint)(short)ps.ReadU16(c.S3 + 26); // lh
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.S3 + 34); // lh
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = c.S1 & 1; // andi
                            goto L7;
                        }
                        c.V0 = c.S1 & 1; // andi
                    }
                }
                c.V0 = (uint)(short)ps.ReadU16(c.S3 + 10); // lh
            }
            // The quad is also dropped when all four y values are at or beyond the halfword at
            // 0x1F80009A. Only y is tested; x is never checked.
            c.V1 = 0x1F800000; // lui
            c.V1 = ps.ReadU16(c.V1 + 154); // lhu
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // slt
            if (c.V0 == 0)
            {
                c.V0 = (uint)(short)ps.ReadU16(c.S3 + 18); // lh
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // slt
                if (c.V0 == 0)
                {
                    c.V0 = (uint)(short)ps.ReadU16(c.S3 + 26); // lh
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // slt
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.S3 + 34); // lh
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // slt
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S1 & 1; // andi
                            goto L7;
                        }
                        c.V0 = c.S1 & 1; // andi
                    }
                }
            }
            // When 0x1F800090 is nonzero and bit 0x20 of the halfword at +10 of the FP+8 structure
            // is set, the colour at S4+16 and the normal at A1 go through NCDS. The GTE result
            // colour is then stored in record +4.
            c.V0 = 0x1F800000; // lui
            c.V0 = ps.ReadU32(c.V0 + 144); // lw
            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU32(c.FP + 8); // lw
                c.V0 = ps.ReadU16(c.V0 + 10); // lhu
                c.V0 = c.V0 & 0x20; // andi
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.S4 + 16); // addiu
                }
                else
                {
                    c.V0 = (uint)((int)c.S4 + 16); // addiu
                    uint depthColor = ps.ReadU32(c.V0); // lwc2
                    Gte.Write(6, depthColor);
                    uint depthNormalXy = ps.ReadU32(c.A1 + 0); // lwc2
                    Gte.Write(0, depthNormalXy);
                    uint depthNormalZ = ps.ReadU32(c.A1 + 4); // lwc2
                    Gte.Write(1, depthNormalZ);
                    Gte.NcdsOp(12, true); // cop2
                    // The masks split each word into a top byte, which is kept, and a 24-bit link
                    // field.
                    c.A2 = 0xFF0000; // lui
                    c.A2 = c.A2 | 0xFFFF; // ori
                    c.A3 = 0xFF000000; // lui
                    c.A1 = 0x1F800000; // lui
                    c.A1 = ps.ReadU32(c.A1 + 4); // lw
                    c.A0 = ps.ReadU32(c.SP + 108); // lw
                    // The record is linked into the table whose base is at S6+112+index*4, at
                    // entry depth*4. For example, depth 190 uses offset 760. The record takes over
                    // the entry's old link, and the entry then points to the record's low 24 bits.
                    c.V1 = ps.ReadU32(c.S3 + 0); // lw
                    c.A1 = c.A1 << 2; // sll
                    c.A1 = (uint)((int)c.S6 + c.A1); // addu
                    c.V0 = ps.ReadU32(c.A1 + 112); // lw
                    c.A0 = c.A0 << 2; // sll
                    c.V0 = c.A0 + c.V0; // addu
                    c.V0 = ps.ReadU32(c.V0 + 0); // lw
                    c.V1 = c.V1 & c.A3; // and
                    c.V0 = c.V0 & c.A2; // and
                    c.V1 = c.V1 | c.V0; // or
                    ps.WriteU32(c.S3 + 0, (uint)c.V1); // sw
                    c.V0 = ps.ReadU32(c.A1 + 112); // lw
                    c.A0 = c.A0 + c.V0; // addu
                    c.V0 = ps.ReadU32(c.A0 + 0); // lw
                    c.A2 = c.S3 & c.A2; // and
                    c.V0 = c.V0 & c.A3; // and
                    c.V0 = c.V0 | c.A2; // or
                    ps.WriteU32(c.A0 + 0, (uint)c.V0); // sw
                    c.V0 = (uint)((int)c.S3 + 4); // addiu
                    // The GTE result colour takes its top byte from the colour written to data
                    // register 6, so S4+19 again reaches record byte 7.
                    uint depthResult = Gte.Read(22); // swc2
                    ps.WriteU32(c.V0, depthResult);
                    c.V0 = c.S1 & 1; // andi
                    goto L7;
                }
            }
            c.V0 = ps.ReadU32(c.FP + 8); // lw
            c.V0 = ps.ReadU16(c.V0 + 10); // lhu
            c.V0 = c.V0 & 7; // andi
            // Any of bits 0–2 of that same halfword selects NCCS lighting instead. It follows the
            // same linking and colour store as the NCDS path.
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.S4 + 16); // addiu
            }
            else
            {
                c.V0 = (uint)((int)c.S4 + 16); // addiu
                uint lightColor = ps.ReadU32(c.V0); // lwc2
                Gte.Write(6, lightColor);
                uint lightNormalXy = ps.ReadU32(c.A1 + 0); // lwc2
                Gte.Write(0, lightNormalXy);
                uint lightNormalZ = ps.ReadU32(c.A1 + 4); // lwc2
                Gte.Write(1, lightNormalZ);
                Gte.NccsOp(12, true); // cop2
                c.A2 = 0xFF0000; // lui
                c.A2 = c.A2 | 0xFFFF; // ori
                c.A3 = 0xFF000000; // lui
                c.A1 = 0x1F800000; // lui
                c.A1 = ps.ReadU32(c.A1 + 4); // lw
                c.A0 = ps.ReadU32(c.SP + 108); // lw
                c.V1 = ps.ReadU32(c.S3 + 0); // lw
                c.A1 = c.A1 << 2; // sll
                c.A1 = (uint)((int)c.S6 + c.A1); // addu
                c.V0 = ps.ReadU32(c.A1 + 112); // lw
                c.A0 = c.A0 << 2; // sll
                c.V0 = c.A0 + c.V0; // addu
                c.V0 = ps.ReadU32(c.V0 + 0); // lw
                c.V1 = c.V1 & c.A3; // and
                c.V0 = c.V0 & c.A2; // and
                c.V1 = c.V1 | c.V0; // or
                ps.WriteU32(c.S3 + 0, (uint)c.V1); // sw
                c.V0 = ps.ReadU32(c.A1 + 112); // lw
                c.A0 = c.A0 + c.V0; // addu
                c.V0 = ps.ReadU32(c.A0 + 0); // lw
                c.A2 = c.S3 & c.A2; // and
                c.V0 = c.V0 & c.A3; // and
                c.V0 = c.V0 | c.A2; // or
                ps.WriteU32(c.A0 + 0, (uint)c.V0); // sw
                c.V0 = (uint)((int)c.S3 + 4); // addiu
                uint lightResult = Gte.Read(22); // swc2
                ps.WriteU32(c.V0, lightResult);
                c.V0 = c.S1 & 1; // andi
                goto L7;
            }
            c.A2 = 0xFF0000; // lui
            c.A2 = c.A2 | 0xFFFF; // ori
            c.V0 = ps.ReadU32(c.S4 + 16); // lw
            c.V1 = ps.ReadU32(c.S3 + 0); // lw
            c.A3 = 0xFF000000; // lui
            // With no lighting the colour word at S4+16, top byte included, is copied straight
            // into record +4 before linking.
            ps.WriteU32(c.S3 + 4, (uint)c.V0); // sw
            c.A1 = 0x1F800000; // lui
            c.A1 = ps.ReadU32(c.A1 + 4); // lw
            c.A0 = ps.ReadU32(c.SP + 108); // lw
            c.A1 = c.A1 << 2; // sll
            c.A1 = (uint)((int)c.S6 + c.A1); // addu
            c.V0 = ps.ReadU32(c.A1 + 112); // lw
            c.A0 = c.A0 << 2; // sll
            c.V0 = c.A0 + c.V0; // addu
            c.V0 = ps.ReadU32(c.V0 + 0); // lw
            c.V1 = c.V1 & c.A3; // and
            c.V0 = c.V0 & c.A2; // and
            c.V1 = c.V1 | c.V0; // or
            ps.WriteU32(c.S3 + 0, (uint)c.V1); // sw
            c.V0 = ps.ReadU32(c.A1 + 112); // lw
            c.A0 = c.A0 + c.V0; // addu
            c.V0 = ps.ReadU32(c.A0 + 0); // lw
            c.A2 = c.S3 & c.A2; // and
            c.V0 = c.V0 & c.A3; // and
            c.V0 = c.V0 | c.A2; // or
            ps.WriteU32(c.A0 + 0, (uint)c.V0); // sw
        }
        // Only the zero-source-pointer path reaches this line. There S1 is still 0, so neither
        // load below happens.
        c.V0 = c.S1 & 1; // andi
        L7:
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)c.S6 + 332); // addiu
        }
        else
        {
            c.V0 = (uint)((int)c.S6 + 332); // addiu
            c.T4 = ps.ReadU32(c.V0 + 0); // lw
            c.T5 = ps.ReadU32(c.V0 + 4); // lw
            Gte.WriteControl(16, c.T4); // ctc2
            Gte.WriteControl(17, c.T5); // ctc2
            c.T4 = ps.ReadU32(c.V0 + 8); // lw
            c.T5 = ps.ReadU32(c.V0 + 12); // lw
            c.T6 = ps.ReadU32(c.V0 + 16); // lw
            Gte.WriteControl(18, c.T4); // ctc2
            Gte.WriteControl(19, c.T5); // ctc2
            Gte.WriteControl(20, c.T6); // ctc2
        }
        c.V0 = c.S1 & 2; // andi
        // S1 bit 1 loads the bytes at S6+364..366, each shifted left by 4, into control registers
        // 13–15. For example, 0x80 becomes 0x800.
        if (c.V0 != 0)
        {
            c.T9 = ps.ReadU8(c.S6 + 364); // lbu
            c.T7 = ps.ReadU8(c.S6 + 365); // lbu
            c.T8 = ps.ReadU8(c.S6 + 366); // lbu
            c.T4 = c.T9 << 4; // sll
            c.T5 = c.T7 << 4; // sll
            c.T6 = c.T8 << 4; // sll
            Gte.WriteControl(13, c.T4); // ctc2
            Gte.WriteControl(14, c.T5); // ctc2
            Gte.WriteControl(15, c.T6); // ctc2
        }
        // Reloads the saved registers from the same offsets used on entry, then releases the
        // 168-byte frame.
        c.RA = (uint)ps.ReadU32(c.SP + 164); // lw
        c.FP = (uint)ps.ReadU32(c.SP + 160); // lw
        c.S7 = (uint)ps.ReadU32(c.SP + 156); // lw
        c.S6 = (uint)ps.ReadU32(c.SP + 152); // lw
        c.S5 = (uint)ps.ReadU32(c.SP + 148); // lw
        c.S4 = (uint)ps.ReadU32(c.SP + 144); // lw
        c.S3 = (uint)ps.ReadU32(c.SP + 140); // lw
        c.S2 = (uint)ps.ReadU32(c.SP + 136); // lw
        c.S1 = (uint)ps.ReadU32(c.SP + 132); // lw
        c.S0 = (uint)ps.ReadU32(c.SP + 128); // lw
        c.SP += 168; // addiu
    }
}
