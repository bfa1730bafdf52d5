/*
 * Builds up to 72 screen-space records from a fixed table of 3D points: it projects each point
 * with the GTE and links each record whose depth key passes a range check into a list selected by
 * that key. func_80012E90_sv first sets up the GTE. It loads control registers 0–4 from object
 * data and 5–7 from a block that a helper call has just filled. It then walks 8 rows of 9
 * segments, and each segment projects two neighbouring table points and writes the results into
 * one record. func_80012F80 does only the first segment's work from register state a caller has
 * already set up, then hands control to the dispatcher. Both methods take their inputs from
 * registers (S1, S2, S3, S5, S6, FP, V0) and from words at 0x1F800000 rather than from parameters.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_sv
{
    /// <summary>
    /// Reads its inputs from registers set by the caller: A0 is an object pointer, V0 and S2 are
    /// also read before this method writes them, and SP is the frame base. It writes records into
    /// the buffer at S3 and updates the list table at [0x1F80009C]. Registers RA, FP and S0–S7 are
    /// saved at SP+0x30..0x54 and restored at the end, so callers see them unchanged. The only
    /// register result is SP, raised by 0x58 on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_sv(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // These ten saves must happen before any of these registers is overwritten; the matching
        // restores at the end read the same offsets.
        m.WriteU32(c.SP + 0x54, c.RA);
        m.WriteU32(c.SP + 0x50, c.FP);
        m.WriteU32(c.SP + 0x4C, c.S7);
        m.WriteU32(c.SP + 0x48, c.S6);
        m.WriteU32(c.SP + 0x44, c.S5);
        m.WriteU32(c.SP + 0x40, c.S4);
        m.WriteU32(c.SP + 0x3C, c.S3);
        m.WriteU32(c.SP + 0x38, c.S2);
        m.WriteU32(c.SP + 0x34, c.S1);
        m.WriteU32(c.SP + 0x30, c.S0);
        // S3 becomes the record buffer base, found by following V0+0xA4 and then +0x90. Every
        // record address below is S3 plus offsets.
        c.V1 = mem.ReadU32(c.A0 + 0x7C);
        c.A1 = mem.ReadU32(c.V0 + 0xA4);
        c.V0 = mem.ReadU16(c.V1 + 0x74);
        c.S3 = mem.ReadU32(c.A1 + 0x90);
        // Negation is done in 32 bits and truncated to 16, giving the 16-bit two's complement. For
        // example, a halfword of 0x0010 is stored as 0xFFF0. The three negated halfwords from
        // +0x74, +0x78 and +0x7C form a vector at SP+0x20..0x24.
        c.V0 = unchecked(0u - c.V0);
        mem.WriteU16(c.SP + 0x20, (ushort)(c.V0));
        c.V0 = mem.ReadU32(c.A0 + 0x7C);
        c.V0 = mem.ReadU16(c.V0 + 0x78);
        c.S1 = c.SP + 0x20;
        c.V0 = unchecked(0u - c.V0);
        mem.WriteU16(c.SP + 0x22, (ushort)(c.V0));
        c.V0 = mem.ReadU32(c.A0 + 0x7C);
        c.A1 = c.S1;
        c.V0 = mem.ReadU16(c.V0 + 0x7C);
        // Arguments for func_800A4880: A0 = object+0xA0, A1 = the negated vector at SP+0x20, and
        // A2 = ([0x1F800034] + 0x14).
        c.A0 = unchecked(c.A0 + 0xA0);
        c.V0 = unchecked(0u - c.V0);
        mem.WriteU16(c.SP + 0x24, (ushort)(c.V0));
        c.V0 = unchecked(0x1F800000u);
        c.A2 = mem.ReadU32(c.V0 + 0x34);
        // S0 keeps the address 0x1F800034 so the same pointer can be reread after the call. The
        // call can change registers, but the pointer word stays in memory.
        c.S0 = unchecked(c.V0 + 0x34);
        c.A2 = unchecked(c.A2 + 0x14);
        c.RA = 0x80012F10;
        MediEvil_game.func_800A4880(c, m);
        // Five words at [S2+0x88]+0xA0 go into GTE control registers 0–4, the matrix used by the
        // later Rtps calls. S2 here is still the caller's value.
        c.V0 = mem.ReadU32(c.S2 + 0x88);
        c.V0 = unchecked(c.V0 + 0xA0);
        c.T4 = mem.ReadU32(c.V0);
        c.T5 = mem.ReadU32(c.V0 + 0x4);
        Gte.WriteControl(0, c.T4, 0x80012F24);
        Gte.WriteControl(1, c.T5, 0x80012F28);
        c.T4 = mem.ReadU32(c.V0 + 0x8);
        c.T5 = mem.ReadU32(c.V0 + 0xC);
        c.T6 = mem.ReadU32(c.V0 + 0x10);
        Gte.WriteControl(2, c.T4, 0x80012F38);
        Gte.WriteControl(3, c.T5, 0x80012F3C);
        Gte.WriteControl(4, c.T6, 0x80012F40);
        c.S0 = mem.ReadU32(c.S0);
        c.T4 = mem.ReadU32(c.S0 + 0x14);
        c.T5 = mem.ReadU32(c.S0 + 0x18);
        Gte.WriteControl(5, c.T4, 0x80012F54);
        c.T6 = mem.ReadU32(c.S0 + 0x1C);
        Gte.WriteControl(6, c.T5, 0x80012F5C);
        Gte.WriteControl(7, c.T6, 0x80012F60);
        // Loop state: S7 counts rows (0–7). FP = 0x8001B000 − 0x2DE8 = 0x80018218 is the point
        // table base. S5 is the row offset into that table, S2 the row offset into the record
        // buffer, and S6 the scratch vector at SP+0x20. S1 points at the 0x1F800000 block.
        c.S7 = 0;
        c.V0 = unchecked(0x8001B000u);
        c.FP = unchecked(c.V0 - 0x2DE8);
        c.S6 = c.S1;
        c.S1 = unchecked(0x1F800000u);
        c.S2 = c.S7;
        c.S5 = c.S7;
        // Outer loop, one pass per row. Interrupts are polled at the top of each pass and of each
        // inner pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            // T1 carries the level value from one segment to the next. It restarts at 0 each row,
            // so the first point of a row always gets the byte triple (0,0,0).
            c.T1 = 0;
            c.S4 = 0;
            c.S0 = c.S4;
            while (true)
            {
                Interrupts.Poll(c, m);
                // A table entry is 16 bytes, and a row is 0xA0 = 10 entries. For example, S4 = 3
                // in row 1 reads FP + 0x30 + 0xA0. The halfwords at +0, +4 and +8 are copied into
                // the vector at SP+0x20, +0x22 and +0x24.
                c.V0 = unchecked(c.S4 << 4);
                c.V0 = unchecked(c.V0 + c.S5);
                c.V0 = unchecked(c.V0 + c.FP);
                c.V1 = mem.ReadU16(c.V0 + 0x0);
                mem.WriteU16(c.SP + 0x20, (ushort)(c.V1));
                c.V1 = mem.ReadU16(c.V0 + 0x4);
                mem.WriteU16(c.SP + 0x22, (ushort)(c.V1));
                c.V0 = mem.ReadU16(c.V0 + 0x8);
                mem.WriteU16(c.SP + 0x24, (ushort)(c.V0));
                // The vector is loaded into GTE data registers 0 and 1 as two words, the first
                // holding +0x20/+0x22 and the second holding +0x24/+0x26. Rtps then projects the
                // point with the matrix and translation set earlier.
                uint _cop0w_15_4 = mem.ReadU32(c.S6 + 0x0);
                Gte.Write(0, _cop0w_15_4);
                uint _cop0w_15_5 = mem.ReadU32(c.S6 + 0x4);
                Gte.Write(1, _cop0w_15_5);
                Gte.Rtps(12, false);
                c.V0 = unchecked(c.SP + 0x28);
                // The result in GTE data register 19 goes to SP+0x28 and is turned into a list
                // key.
                uint _cop0w_15_8 = Gte.Read(19);
                mem.WriteU32(c.V0 + 0x0, _cop0w_15_8);
                c.V1 = unchecked(0x1F800000u);
                c.V0 = mem.ReadU32(c.SP + 0x28);
                c.V1 = mem.ReadU16(c.V1 + 0x8C);
                c.V0 = unchecked(c.V0 - 0x1);
                c.V1 = c.V0 >> (int)(c.V1 & 0x1F);
                mem.WriteU32(c.SP + 0x28, c.V0);
                // A key of 0 skips the segment entirely: no record is written and T1 is left
                // unchanged.
                if ((c.V1 == 0))
                {
                    mem.WriteU32(c.SP + 0x28, c.V1);
                }
                else
                {
                    mem.WriteU32(c.SP + 0x28, c.V1);
                    c.V0 = unchecked(0x1F800000u);
                    c.V0 = mem.ReadU16(c.V0 + 0x8E);
                    c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                    if ((c.V0 == 0))
                    {
                        c.V0 = unchecked(c.SP + 0x10);
                    }
                    else
                    {
                        c.V0 = unchecked(c.SP + 0x10);
                        // The first point's result is saved at SP+0x10 before the second point
                        // (entry S4+1 in the same row) is projected and saved at SP+0x18. So each
                        // row's 10 entries form 9 segments.
                        uint _cop2r12_41_7 = Gte.Read(12);
                        mem.WriteU32(c.V0 + 0x0, _cop2r12_41_7);
                        c.V0 = unchecked(c.S4 + 0x1);
                        c.V0 = unchecked(c.V0 << 4);
                        c.V0 = unchecked(c.V0 + c.S5);
                        c.V0 = unchecked(c.V0 + c.FP);
                        c.V1 = mem.ReadU16(c.V0 + 0x0);
                        mem.WriteU16(c.SP + 0x20, (ushort)(c.V1));
                        c.V1 = mem.ReadU16(c.V0 + 0x4);
                        mem.WriteU16(c.SP + 0x22, (ushort)(c.V1));
                        c.V0 = mem.ReadU16(c.V0 + 0x8);
                        mem.WriteU16(c.SP + 0x24, (ushort)(c.V0));
                        uint _cop0w_41_53 = mem.ReadU32(c.S6 + 0x0);
                        Gte.Write(0, _cop0w_41_53);
                        uint _cop0w_41_54 = mem.ReadU32(c.S6 + 0x4);
                        Gte.Write(1, _cop0w_41_54);
                        Gte.Rtps(12, false);
                        c.V0 = unchecked(c.SP + 0x18);
                        uint _cop0w_41_68 = Gte.Read(12);
                        mem.WriteU32(c.V0 + 0x0, _cop0w_41_68);
                        // The first point gets the byte triple (T1>>3, T1>>1, T1) at record
                        // offsets +8..+0xA, and the same triple again at +0x14..+0x16. For
                        // example, T1 = 0x40 gives 8, 0x20, 0x40.
                        c.A0 = c.T1 & 0xFF;
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.A1 = c.A0 >> 3;
                        // The shifts and adds compute 52 × n, where n is the word at 0x1F800004:
                        // 2n + n = 3n, then 12n, 13n and 52n. For n = 1, the record is S3 + S2 +
                        // S0 + 0x34. The same sum is recomputed before every store because n is
                        // reread each time.
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x8, (byte)(c.A1));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.A0 = c.A0 >> 1;
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x9, (byte)(c.A0));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0xA, (byte)(c.T1));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x14, (byte)(c.A1));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x15, (byte)(c.A0));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x16, (byte)(c.T1));
                        // Only the return value in V0 is used, and it is reduced to the second
                        // point's level value.
                        c.RA = 0x80013174;
                        MediEvil_game.func_800A43B8(c, m);
                        // (v & 0x6F) | 0x20 ranges from 0x20 to 0x6F, and adding 0x20 gives
                        // 0x40–0x8F. For example, v = 0x1234 gives 0x24, then 0x44.
                        c.V0 = c.V0 & 0x6F;
                        c.V0 = c.V0 | 0x20;
                        c.V1 = mem.ReadU8(c.S3 + 0x1D64);
                        c.T1 = unchecked(c.V0 + 0x20);
                        // T1 is capped at the byte at S3+0x1D64. For example, a cap of 0x30 turns
                        // 0x44 into 0x30. The capped T1 is written for the second point and
                        // carries over as the first point of the next segment, so neighbouring
                        // drawn segments share a value at their joint.
                        c.V0 = (uint)(c.V1 < c.T1 ? 1 : 0);
                        if ((c.V0 == 0))
                        {
                            c.A0 = c.T1 & 0xFF;
                        }
                        else
                        {
                            c.A0 = c.T1 & 0xFF;
                            c.T1 = c.V1;
                            c.A0 = c.T1 & 0xFF;
                        }
                        // The second point's triple goes to +0x20..+0x22 and is repeated at
                        // +0x2C..+0x2E, mirroring the first point's pair.
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.A1 = c.A0 >> 3;
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x20, (byte)(c.A1));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.A0 = c.A0 >> 1;
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x21, (byte)(c.A0));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x22, (byte)(c.T1));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x2C, (byte)(c.A1));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x2D, (byte)(c.A0));
                        c.V1 = mem.ReadU32(c.S1 + 0x4);
                        c.V0 = unchecked(c.V1 << 1);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.V1);
                        c.V0 = unchecked(c.V0 << 2);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.S2);
                        c.V0 = unchecked(c.S3 + c.V0);
                        mem.WriteU8(c.V0 + 0x2E, (byte)(c.T1));
                        // A2 keeps 52 × n so it can be reused to build the record address for the
                        // link step.
                        c.V0 = mem.ReadU32(c.S1 + 0x4);
                        c.A2 = unchecked(c.V0 << 1);
                        c.A2 = unchecked(c.A2 + c.V0);
                        c.A2 = unchecked(c.A2 << 2);
                        c.A2 = unchecked(c.A2 + c.V0);
                        c.A2 = unchecked(c.A2 << 2);
                        c.V1 = unchecked(c.A2 + c.S0);
                        c.V1 = unchecked(c.V1 + c.S2);
                        // Coordinates from SP+0x10/0x12 go to +0xC/+0xE, and the same values plus
                        // 3 go to +0x18/+0x1A. The second point is written the same way at
                        // +0x24/+0x26 and +0x30/+0x32. Each point therefore yields two coordinate
                        // pairs 3 units apart on both axes.
                        c.V0 = mem.ReadU16(c.SP + 0x10);
                        c.V1 = unchecked(c.S3 + c.V1);
                        mem.WriteU16(c.V1 + 0xC, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x12);
                        mem.WriteU16(c.V1 + 0xE, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x10);
                        c.T0 = 0xFF0000;
                        c.V0 = unchecked(c.V0 + 0x3);
                        mem.WriteU16(c.V1 + 0x18, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x12);
                        c.T0 = c.T0 | 0xFFFF;
                        c.V0 = unchecked(c.V0 + 0x3);
                        mem.WriteU16(c.V1 + 0x1A, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x18);
                        c.A3 = unchecked((uint)0xFF000000);
                        mem.WriteU16(c.V1 + 0x24, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x1A);
                        c.A0 = unchecked(c.S2 + c.S3);
                        mem.WriteU16(c.V1 + 0x26, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x18);
                        c.A0 = unchecked(c.S0 + c.A0);
                        c.V0 = unchecked(c.V0 + 0x3);
                        mem.WriteU16(c.V1 + 0x30, (ushort)(c.V0));
                        c.V0 = mem.ReadU16(c.SP + 0x1A);
                        c.A0 = unchecked(c.A2 + c.A0);
                        c.V0 = unchecked(c.V0 + 0x3);
                        mem.WriteU16(c.V1 + 0x32, (ushort)(c.V0));
                        c.V0 = unchecked(0x1F800000u);
                        // The list slot is the word at [0x1F80009C] + key × 4. For example, key
                        // 0x3FF selects offset 0xFFC.
                        c.A1 = mem.ReadU32(c.SP + 0x28);
                        c.V0 = mem.ReadU32(c.V0 + 0x9C);
                        c.A1 = unchecked(c.A1 << 2);
                        c.A1 = unchecked(c.A1 + c.V0);
                        // Insertion at the head: the record's word at +4 takes the slot's current
                        // low 24 bits. The slot then takes the low 24 bits of record+4. The first
                        // step must come first, or the old head would be lost.
                        c.V0 = mem.ReadU32(c.A0 + 0x4);
                        c.V1 = mem.ReadU32(c.A1 + 0x0);
                        c.V0 = c.V0 & c.A3;
                        c.V1 = c.V1 & c.T0;
                        c.V0 = c.V0 | c.V1;
                        mem.WriteU32(c.A0 + 0x4, c.V0);
                        c.V0 = unchecked(c.S2 + 0x4);
                        c.V0 = unchecked(c.S3 + c.V0);
                        c.V0 = unchecked(c.V0 + c.S0);
                        c.V0 = unchecked(c.V0 + c.A2);
                        c.V1 = mem.ReadU32(c.A1 + 0x0);
                        c.V0 = c.V0 & c.T0;
                        c.V1 = c.V1 & c.A3;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU32(c.A1 + 0x0, c.V1);
                    }
                }
                // The inner loop runs S4 = 0..8. S0 advances by 0x68, which is two 52-byte
                // strides, per segment, whether or not the segment was drawn.
                c.S4 = unchecked(c.S4 + 0x1);
                c.V0 = (uint)((int)c.S4 < 0x9 ? 1 : 0);
                if ((c.V0 == 0))
                {
                    break;
                }
                c.S0 = unchecked(c.S0 + 0x68);
            }
            c.S0 = unchecked(c.S0 + 0x68);
            // A row of records spans 9 × 0x68 = 0x3A8 bytes, matching the 9 segments per row.
            c.S2 = unchecked(c.S2 + 0x3A8);
            c.S7 = unchecked(c.S7 + 0x1);
            // Eight rows are processed. S5 then moves to the next 10-entry row of the point table.
            c.V0 = (uint)((int)c.S7 < 0x8 ? 1 : 0);
            if ((c.V0 == 0))
            {
                break;
            }
            c.S5 = unchecked(c.S5 + 0xA0);
        }
        c.S5 = unchecked(c.S5 + 0xA0);
        // These restores mirror the saves at the top. Releasing 0x58 bytes of stack is the final
        // step.
        c.RA = mem.ReadU32(c.SP + 0x54);
        c.FP = mem.ReadU32(c.SP + 0x50);
        c.S7 = mem.ReadU32(c.SP + 0x4C);
        c.S6 = mem.ReadU32(c.SP + 0x48);
        c.S5 = mem.ReadU32(c.SP + 0x44);
        c.S4 = mem.ReadU32(c.SP + 0x40);
        c.S3 = mem.ReadU32(c.SP + 0x3C);
        c.S2 = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = unchecked(c.SP + 0x58);
    }

    /// <summary>
    /// Does the same work as the first inner-loop segment of func_80012E90_sv, with S4 = 0. It
    /// relies on S1, S2, S3, S5, S6, FP and SP already holding that method's loop state, and on the
    /// GTE matrix and translation already being set. It does not loop; every path that does not
    /// return normally ends in Dispatcher.Call with a target address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F80(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Resets T1, S4 and S0 as at the start of a row, so the first point gets the byte triple
        // (0,0,0) and the record offset within the row is 0.
        c.T1 = 0;
        c.S4 = 0;
        c.S0 = c.S4;
        c.V0 = unchecked(c.S4 << 4);
        c.V0 = unchecked(c.V0 + c.S5);
        c.V0 = unchecked(c.V0 + c.FP);
        c.V1 = mem.ReadU16(c.V0 + 0x0);
        mem.WriteU16(c.SP + 0x20, (ushort)(c.V1));
        c.V1 = mem.ReadU16(c.V0 + 0x4);
        mem.WriteU16(c.SP + 0x22, (ushort)(c.V1));
        c.V0 = mem.ReadU16(c.V0 + 0x8);
        mem.WriteU16(c.SP + 0x24, (ushort)(c.V0));
        uint _cop0w_15_4 = mem.ReadU32(c.S6 + 0x0);
        Gte.Write(0, _cop0w_15_4);
        uint _cop0w_15_5 = mem.ReadU32(c.S6 + 0x4);
        Gte.Write(1, _cop0w_15_5);
        Gte.Rtps(12, false);
        c.V0 = unchecked(c.SP + 0x28);
        uint _cop0w_15_8 = Gte.Read(19);
        mem.WriteU32(c.V0 + 0x0, _cop0w_15_8);
        c.V1 = unchecked(0x1F800000u);
        c.V0 = mem.ReadU32(c.SP + 0x28);
        c.V1 = mem.ReadU16(c.V1 + 0x8C);
        c.V0 = unchecked(c.V0 - 0x1);
        c.V1 = c.V0 >> (int)(c.V1 & 0x1F);
        mem.WriteU32(c.SP + 0x28, c.V0);
        // A zero key and a key at or above the limit at 0x1F80008E both pass control to the same
        // target, 0x80013384, with no record written.
        if ((c.V1 == 0))
        {
            mem.WriteU32(c.SP + 0x28, c.V1);
            Dispatcher.Call(c, m, 0x80013384);
        }
        else
        {
            mem.WriteU32(c.SP + 0x28, c.V1);
            c.V0 = unchecked(0x1F800000u);
            c.V0 = mem.ReadU16(c.V0 + 0x8E);
            c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
            if ((c.V0 == 0))
            {
                c.V0 = unchecked(c.SP + 0x10);
                Dispatcher.Call(c, m, 0x80013384);
            }
            else
            {
                // The record writes here match the first method's drawn path up to the second
                // point's byte triples.
                c.V0 = unchecked(c.SP + 0x10);
                uint _cop2r12_41_7 = Gte.Read(12);
                mem.WriteU32(c.V0 + 0x0, _cop2r12_41_7);
                c.V0 = unchecked(c.S4 + 0x1);
                c.V0 = unchecked(c.V0 << 4);
                c.V0 = unchecked(c.V0 + c.S5);
                c.V0 = unchecked(c.V0 + c.FP);
                c.V1 = mem.ReadU16(c.V0 + 0x0);
                mem.WriteU16(c.SP + 0x20, (ushort)(c.V1));
                c.V1 = mem.ReadU16(c.V0 + 0x4);
                mem.WriteU16(c.SP + 0x22, (ushort)(c.V1));
                c.V0 = mem.ReadU16(c.V0 + 0x8);
                mem.WriteU16(c.SP + 0x24, (ushort)(c.V0));
                uint _cop0w_41_53 = mem.ReadU32(c.S6 + 0x0);
                Gte.Write(0, _cop0w_41_53);
                uint _cop0w_41_54 = mem.ReadU32(c.S6 + 0x4);
                Gte.Write(1, _cop0w_41_54);
                Gte.Rtps(12, false);
                c.V0 = unchecked(c.SP + 0x18);
                uint _cop0w_41_68 = Gte.Read(12);
                mem.WriteU32(c.V0 + 0x0, _cop0w_41_68);
                c.A0 = c.T1 & 0xFF;
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.A1 = c.A0 >> 3;
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x8, (byte)(c.A1));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.A0 = c.A0 >> 1;
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x9, (byte)(c.A0));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0xA, (byte)(c.T1));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x14, (byte)(c.A1));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x15, (byte)(c.A0));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x16, (byte)(c.T1));
                // RA is set to the same value as in func_80012E90_sv before func_800A43B8 is
                // called. Its V0 result is reduced and capped exactly as there.
                c.RA = 0x80013174;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x6F;
                c.V0 = c.V0 | 0x20;
                c.V1 = mem.ReadU8(c.S3 + 0x1D64);
                c.T1 = unchecked(c.V0 + 0x20);
                c.V0 = (uint)(c.V1 < c.T1 ? 1 : 0);
                if ((c.V0 == 0))
                {
                    c.A0 = c.T1 & 0xFF;
                }
                else
                {
                    c.A0 = c.T1 & 0xFF;
                    c.T1 = c.V1;
                    c.A0 = c.T1 & 0xFF;
                }
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.A1 = c.A0 >> 3;
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x20, (byte)(c.A1));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.A0 = c.A0 >> 1;
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x21, (byte)(c.A0));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x22, (byte)(c.T1));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x2C, (byte)(c.A1));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x2D, (byte)(c.A0));
                c.V1 = mem.ReadU32(c.S1 + 0x4);
                c.V0 = unchecked(c.V1 << 1);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.V1);
                c.V0 = unchecked(c.V0 << 2);
                c.V0 = unchecked(c.V0 + c.S0);
                c.V0 = unchecked(c.V0 + c.S2);
                c.V0 = unchecked(c.S3 + c.V0);
                mem.WriteU8(c.V0 + 0x2E, (byte)(c.T1));
                // V0 holds the word at 0x1F800004 when control passes to 0x800132A8. The
                // coordinate writes and the list insertion are not done in this method.
                c.V0 = mem.ReadU32(c.S1 + 0x4);
                Dispatcher.Call(c, m, 0x800132A8);
            }
        }
    }
}
