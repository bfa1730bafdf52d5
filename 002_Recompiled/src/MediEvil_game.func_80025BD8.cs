/*
 * Builds a variable-size block from an array of 8-byte points and a parameter structure, then
 * pushes the block onto the front of a linked list whose head word sits at 0x800EE080. It takes
 * the points in A0, their count n in A1 and the parameter structure in A2. It sizes the block as
 * 196n + 0x4C bytes, fills a 0x40-byte header and four tables behind it, and returns the block in
 * V0. For each point it works out a centroid-relative offset, a derived entry, a value from
 * func_8009B1AC whose maximum is kept, and two sub-records in each of two record tables.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80025BD8(CpuContext c, IMemory m)
    {
        // The interface is cast once so every access in the routine goes through PSMemory; a
        // different IMemory implementation makes this cast throw, while callees still receive the
        // original m.
        PSMemory mem = (PSMemory)m;
        // Opens a 168-byte frame. The incoming A0, A1 and A2 are spilled to SP+0xA8, SP+0xAC and
        // SP+0xB0, just above the frame, and are reloaded from there whenever needed, because
        // those registers are reused for call arguments.
        c.SP -= 168;
        mem.WriteU32(c.SP + 0xAC, c.A1);
        // Computes the byte count into A0 from n: S2 = (2n+1)*8, S0 = 4n, S1 = 80n, plus 4n + 0x44
        // and 96n, which sums to 196n + 0x4C. For n = 4 that is 72 + 16 + 68 + 320 + 384 = 860
        // bytes. S0, S1 and S2 are kept because they return as the sizes of the tables carved out
        // of the block.
        c.V0 = c.A1 << 1;
        mem.WriteU32(c.SP + 0x88, c.S2);
        c.S2 = c.V0 + 1;
        c.S2 <<= 3;
        mem.WriteU32(c.SP + 0xA8, c.A0);
        c.A0 = c.A1 << 2;
        c.A0 = (uint)((int)c.A0 + 0x44);
        c.A0 = (uint)((int)c.S2 + (int)c.A0);
        mem.WriteU32(c.SP + 0x80, c.S0);
        c.S0 = c.A1 << 2;
        mem.WriteU32(c.SP + 0x84, c.S1);
        c.S1 = (uint)((int)c.S0 + (int)c.A1);
        c.S1 <<= 4;
        c.A0 = (uint)((int)c.A0 + (int)c.S1);
        c.V0 = (uint)((int)c.V0 + (int)c.A1);
        c.V0 <<= 5;
        c.A0 = (uint)((int)c.A0 + (int)c.V0);
        c.A1 = 0;
        // RA, FP and S3..S7 are saved here; S0..S2 were saved between the size steps. All ten are
        // restored from the same slots before returning.
        mem.WriteU32(c.SP + 0xA4, c.RA);
        mem.WriteU32(c.SP + 0xA0, c.FP);
        mem.WriteU32(c.SP + 0x9C, c.S7);
        mem.WriteU32(c.SP + 0x98, c.S6);
        mem.WriteU32(c.SP + 0x94, c.S5);
        mem.WriteU32(c.SP + 0x90, c.S4);
        mem.WriteU32(c.SP + 0x8C, c.S3);
        mem.WriteU32(c.SP + 0xB0, c.A2);
        // RA is loaded with the address the code resumes at, so any callee that saves and restores
        // RA handles this value.
        c.RA = 0x80025C4C;
        func_800A403C(c, m);
        // S6 holds the block base for the rest of the routine; func_800A403C got the byte count in
        // A0 and 0 in A1.
        c.S6 = c.V0;
        c.T1 = mem.ReadU32(c.SP + 0xB0);
        // Header fill: halfword 0x100 at +8, halfword 2 at +10, a zero word at +12, and at +4 the
        // parameter structure's first word with bit 0x200000 added. Bit 0x40 of that +4 word later
        // decides whether the per-entry byte triples are computed.
        c.V0 = 0x100;
        c.V1 = mem.ReadU32(c.T1);
        // S0 becomes 4n + 4, the size of table B: one word for entry 0 plus one word per point.
        c.S0 = (uint)((int)c.S0 + 4);
        mem.WriteU16(c.S6 + 8, (ushort)c.V0);
        c.V0 = 2;
        mem.WriteU16(c.S6 + 10, (ushort)c.V0);
        c.V0 = 0x200000;
        mem.WriteU32(c.S6 + 12, 0);
        c.V1 = (uint)((int)c.V1 | (int)c.V0);
        mem.WriteU32(c.S6 + 4, c.V1);
        c.V1 = mem.ReadU32(c.T1 + 0x18);
        c.T1 = mem.ReadU32(c.SP + 0xAC);
        // Carves four tables out of the block right after the 0x40-byte header and stores their
        // addresses at +0x20, +0x24, +0x28 and +0x2C. Table A holds 2n+1 eight-byte entries, table
        // B n+1 words, table C 0x50 bytes per point, and table D the remaining 96n bytes, 0x60 per
        // point. With n = 4 they start at +0x40, +0x88, +0x9C and +0x1DC.
        c.V0 = (uint)((int)c.S6 + 0x40);
        mem.WriteU32(c.S6 + 0x20, c.V0);
        c.V0 = (uint)((int)c.V0 + (int)c.S2);
        mem.WriteU32(c.S6 + 0x24, c.V0);
        c.V0 = (uint)((int)c.V0 + (int)c.S0);
        mem.WriteU32(c.S6 + 0x28, c.V0);
        c.V0 = (uint)((int)c.V0 + (int)c.S1);
        mem.WriteU32(c.S6 + 0x14, 0);
        mem.WriteU32(c.S6 + 0x2C, c.V0);
        c.S3 = (uint)((int)c.T1 - 1);
        // The parameter structure's word at +0x18 is copied to header +0x10.
        mem.WriteU32(c.S6 + 0x10, c.V1);
        mem.WriteU32(c.SP + 0x10, 0);
        mem.WriteU32(c.SP + 0x14, 0);
        // S3 = n - 1 is the first index for summing the points from last to first. With n of 0 or
        // less it is negative, the sum loop is skipped, and both sums stay zero.
        if ((int)c.S3 < 0)
        {
            mem.WriteU32(c.SP + 0x18, 0);
        }
        else
        {
            mem.WriteU32(c.SP + 0x18, 0);
            c.T1 = mem.ReadU32(c.SP + 0xA8);
            c.V0 = c.S3 << 3;
            // A0 starts at the last point, base + (n-1)*8, and moves back 8 bytes per pass.
            c.A0 = (uint)((int)c.V0 + (int)c.T1);
            while (true)
            {
                // Gives the runtime's interrupt polling a turn on every pass; each loop in this
                // routine does the same.
                Interrupts.Poll(c, m);
                // Adds the point's sign-extended x (offset 0) and y (offset 2) into the running
                // sums at SP+0x10 and SP+0x14. For the points (0,0), (100,0), (100,50) and (0,50),
                // the sums reach 200 and 100.
                c.V1 = (uint)(short)mem.ReadU16(c.A0);
                c.V0 = mem.ReadU32(c.SP + 0x10);
                c.S3 -= 1;
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                mem.WriteU32(c.SP + 0x10, c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 2);
                c.V0 = mem.ReadU32(c.SP + 0x14);
                c.A0 = (uint)((int)c.A0 - 8);
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                // On the last pass the y sum is still only in V0, so it is stored after the break
                // as well as inside the loop.
                if ((int)c.S3 < 0)
                {
                    break;
                }
                mem.WriteU32(c.SP + 0x14, c.V0);
            }
            mem.WriteU32(c.SP + 0x14, c.V0);
        }
        c.V0 = mem.ReadU32(c.SP + 0x10);
        c.T1 = mem.ReadU32(c.SP + 0xAC);
        // Divides both sums by n to get the centroid. The guard gives 0x80000000 with remainder 0
        // for 0x80000000 / -1 instead of throwing OverflowException. With n = 0 the divide is
        // skipped and LO and HI keep their earlier values. The example sums 200 and 100 become 50
        // and 25.
        if (c.T1 != 0)
        {
            if (c.V0 == 0x80000000 && c.T1 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0x00000000;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.T1);
                c.HI = (uint)((int)c.V0 % (int)c.T1);
            }
        }
        c.V0 = c.LO;
        c.V1 = mem.ReadU32(c.SP + 0x14);
        if (c.T1 != 0)
        {
            if (c.V1 == 0x80000000 && c.T1 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0x00000000;
            }
            else
            {
                c.LO = (uint)((int)c.V1 / (int)c.T1);
                c.HI = (uint)((int)c.V1 % (int)c.T1);
            }
        }
        c.V1 = c.LO;
        // The averages go back to SP+0x10 and SP+0x14, where the per-point loop reads them again.
        // Only the first 16 bits of each are copied to header +0x18 and +0x1A, and +0x1C gets the
        // zero from SP+0x18.
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = mem.ReadU16(c.SP + 0x10);
        mem.WriteU32(c.SP + 0x18, 0);
        mem.WriteU32(c.SP + 0x14, c.V1);
        mem.WriteU16(c.S6 + 0x18, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 0x14);
        c.V1 = mem.ReadU32(c.S6 + 0x20);
        mem.WriteU16(c.S6 + 0x1A, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 0x18);
        mem.WriteU16(c.S6 + 0x1C, (ushort)c.V0);
        // Entry 0 of table A is cleared: the word covering offsets 0..3 and the halfwords at 4 and
        // 6. Its halfword at 6 therefore reads 0 in the byte-triple pass.
        mem.WriteU32(c.V1, 0);
        c.V0 = mem.ReadU32(c.S6 + 0x20);
        mem.WriteU16(c.V0 + 4, (ushort)0);
        c.V0 = mem.ReadU32(c.S6 + 0x20);
        mem.WriteU16(c.V0 + 6, (ushort)0);
        // Table B entry 0 gets the parameter structure's word at +8.
        c.T1 = mem.ReadU32(c.SP + 0xB0);
        c.V1 = mem.ReadU32(c.S6 + 0x24);
        c.V0 = mem.ReadU32(c.T1 + 8);
        mem.WriteU32(c.V1, c.V0);
        // func_800234C4 is called with the address of table A entry 1, the point array and a
        // length of n*8 bytes. The later passes read each point's coordinates from table A entries
        // 1..n.
        c.A0 = mem.ReadU32(c.S6 + 0x20);
        c.T1 = mem.ReadU32(c.SP + 0xAC);
        c.A1 = mem.ReadU32(c.SP + 0xA8);
        c.T1 += 1;
        // SP+0x58 = n + 1, the number of the first derived entry in table A; entries n+1..2n are
        // written one per point.
        mem.WriteU32(c.SP + 0x58, c.T1);
        c.T1 = mem.ReadU32(c.SP + 0xAC);
        c.A0 += 8;
        c.A2 = c.T1 << 3;
        c.RA = 0x80025D9C;
        func_800234C4(c, m);
        // Sets up the cursors that the per-point loop advances. SP+0x4C walks table A entries
        // 1..n, SP+0x50 walks entries n+1..2n (base + (n+1)*8), SP+0x54 walks table B from entry
        // 1, and SP+0x5C and SP+0x60 walk tables C and D.
        c.T1 = mem.ReadU32(c.S6 + 0x28);
        mem.WriteU32(c.SP + 0x5C, c.T1);
        c.T1 = mem.ReadU32(c.S6 + 0x2C);
        c.A0 = mem.ReadU32(c.S6 + 0x20);
        mem.WriteU32(c.SP + 0x60, c.T1);
        c.T1 = (uint)((int)c.A0 + 8);
        mem.WriteU32(c.SP + 0x4C, c.T1);
        c.T1 = mem.ReadU32(c.SP + 0x58);
        c.V1 = mem.ReadU32(c.S6 + 0x24);
        c.V0 = c.T1 << 3;
        c.A0 = (uint)((int)c.A0 + (int)c.V0);
        c.T1 = mem.ReadU32(c.SP + 0xB0);
        c.V1 = (uint)((int)c.V1 + 4);
        mem.WriteU32(c.SP + 0x50, c.A0);
        mem.WriteU32(c.SP + 0x54, c.V1);
        // Reads the signed halfword at parameter +4. If it is below 4, it is kept at SP+0x68 and
        // the flag at SP+0x64 is 1. At 4 or more, SP+0x68 becomes 1 and the flag becomes 0. The
        // flag later sets or clears bit 1 of a byte in the table C sub-records, and SP+0x68 feeds
        // S7.
        c.V1 = (uint)(short)mem.ReadU16(c.T1 + 4);
        c.V0 = (int)c.V1 < 4 ? 1u : 0;
        if (c.V0 == 0)
        {
            c.T1 = 1;
            mem.WriteU32(c.SP + 0x64, 0);
            mem.WriteU32(c.SP + 0x68, c.T1);
        }
        else
        {
            c.T1 = 1;
            mem.WriteU32(c.SP + 0x64, c.T1);
            mem.WriteU32(c.SP + 0x68, c.V1);
        }
        // Two scale factors with 12 fraction bits, built from the signed halfwords at parameter
        // +6, +0x10 and +0x12: (h6 * h10) >> 12 goes to SP+0x44 and (h6 * h12) >> 12 goes to
        // SP+0x48. With h6 = 0x800 and h10 = 0x1000, the first is 0x800.
        c.T1 = mem.ReadU32(c.SP + 0xB0);
        c.V1 = (uint)(short)mem.ReadU16(c.T1 + 6);
        c.V0 = (uint)(short)mem.ReadU16(c.T1 + 0x10);
        {
            long result = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)result; c.HI = (uint)(result >> 32);
        }
        c.A0 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.T1 + 0x12);
        {
            long result = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)result; c.HI = (uint)(result >> 32);
        }
        c.T1 = mem.ReadU32(c.SP + 0xAC);
        // S3 is the point index for the main loop, and SP+0x40 is the running maximum of the
        // func_8009B1AC results; both start at 0.
        c.S3 = 0;
        mem.WriteU32(c.SP + 0x40, 0);
        c.A0 = (uint)((int)c.A0 >> 0xC);
        mem.WriteU32(c.SP + 0x44, c.A0);
        c.V1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 0xC);
        // With no points the main loop is skipped, but the header still gets its trailing fields
        // and the block is still linked in.
        if ((int)c.T1 <= 0)
        {
            mem.WriteU32(c.SP + 0x48, c.V1);
        }
        else
        {
            mem.WriteU32(c.SP + 0x48, c.V1);
            // More cursors. SP+0x6C is the address of the three-word vector at SP+0x20, and
            // SP+0x70 holds the base word 0xE1000200. SP+0x74, SP+0x78 and SP+0x7C point 6, 4 and
            // 6 bytes into the current table D record, table C record and derived table A entry,
            // so stores through them reach lower offsets by subtracting. S5 points at the current
            // point's y.
            c.T1 = (uint)((int)c.SP + 0x20);
            mem.WriteU32(c.SP + 0x6C, c.T1);
            c.T1 = 0xE1000200;
            mem.WriteU32(c.SP + 0x70, c.T1);
            c.T1 = mem.ReadU32(c.SP + 0x60);
            c.T1 = (uint)((int)c.T1 + 6);
            mem.WriteU32(c.SP + 0x74, c.T1);
            c.T1 = mem.ReadU32(c.SP + 0x5C);
            c.T1 = (uint)((int)c.T1 + 4);
            mem.WriteU32(c.SP + 0x78, c.T1);
            c.T1 = mem.ReadU32(c.SP + 0x50);
            c.T1 = (uint)((int)c.T1 + 6);
            mem.WriteU32(c.SP + 0x7C, c.T1);
            c.T1 = mem.ReadU32(c.SP + 0x4C);
            c.S5 = (uint)((int)c.T1 + 2);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Bit 0x400 of the parameter structure's first word picks how the vector at
                // SP+0x20 is formed. When the bit is clear, the vector is the sum of two edge
                // vectors around the current point. When it is set, the vector is the point's own
                // three signed halfwords.
                c.T1 = mem.ReadU32(c.SP + 0xB0);
                c.V0 = mem.ReadU32(c.T1);
                c.V0 = (uint)((int)c.V0 & 0x400);
                if (c.V0 == 0)
                {
                    // Previous index with wrap-around: point 0's predecessor is n - 1. The
                    // neighbour is read from the caller's array at SP+0xA8, which this routine
                    // does not write. Neighbours therefore keep their original coordinates even
                    // after their table A entries have been rewritten.
                    if (c.S3 == 0)
                    {
                        c.T1 = mem.ReadU32(c.SP + 0xAC);
                        c.A0 = (uint)((int)c.T1 - 1);
                    }
                    else
                    {
                        c.A0 = (uint)((int)c.S3 - 1);
                    }
                    c.T1 = mem.ReadU32(c.SP + 0xA8);
                    c.V0 = c.A0 << 3;
                    c.A1 = (uint)((int)c.T1 + (int)c.V0);
                    c.T1 = mem.ReadU32(c.SP + 0x4C);
                    // Forms (current - previous) in x and y, with z = 0, at SP+0x30. func_800A4B9C
                    // gets that same address in both A0 and A1, so it works on the vector in
                    // place.
                    c.V1 = (uint)(short)mem.ReadU16(c.A1);
                    c.V0 = (uint)(short)mem.ReadU16(c.T1);
                    c.A0 = (uint)((int)c.SP + 0x30);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU32(c.SP + 0x30, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S5);
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 2);
                    c.A1 = c.A0;
                    mem.WriteU32(c.SP + 0x38, 0);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU32(c.SP + 0x34, c.V0);
                    c.RA = 0x80025F14;
                    func_800A4B9C(c, m);
                    c.T1 = mem.ReadU32(c.SP + 0xAC);
                    c.V0 = (uint)((int)c.T1 - 1);
                    // Next index with wrap-around: the last point's successor is 0. The second
                    // vector, (current - next) with z = 0, goes to SP+0x20 and is also passed in
                    // place to func_800A4B9C.
                    if (c.S3 == c.V0)
                    {
                        c.A0 = 0;
                    }
                    else
                    {
                        c.A0 = 0;
                        c.A0 = (uint)((int)c.S3 + 1);
                    }
                    c.T1 = mem.ReadU32(c.SP + 0xA8);
                    c.V0 = c.A0 << 3;
                    c.A1 = (uint)((int)c.T1 + (int)c.V0);
                    c.T1 = mem.ReadU32(c.SP + 0x4C);
                    c.V1 = (uint)(short)mem.ReadU16(c.A1);
                    c.V0 = (uint)(short)mem.ReadU16(c.T1);
                    c.A0 = mem.ReadU32(c.SP + 0x6C);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU32(c.SP + 0x20, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S5);
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 2);
                    c.A1 = c.A0;
                    mem.WriteU32(c.SP + 0x28, 0);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    mem.WriteU32(c.SP + 0x24, c.V0);
                    c.RA = 0x80025F6C;
                    func_800A4B9C(c, m);
                    // Adds the first vector's x and y into the second, so SP+0x20 and SP+0x24 hold
                    // the combined vector. SP+0x28 stays as the second call left it.
                    c.V0 = mem.ReadU32(c.SP + 0x20);
                    c.A0 = mem.ReadU32(c.SP + 0x30);
                    c.V1 = mem.ReadU32(c.SP + 0x24);
                    c.A1 = mem.ReadU32(c.SP + 0x34);
                    c.V0 = (uint)((int)c.V0 + (int)c.A0);
                    c.V1 = (uint)((int)c.V1 + (int)c.A1);
                    mem.WriteU32(c.SP + 0x20, c.V0);
                    mem.WriteU32(c.SP + 0x24, c.V1);
                }
                else
                {
                    // Takes the current point's x, y and the halfword at offset 4, sign-extended,
                    // as the three components of the vector.
                    c.T1 = mem.ReadU32(c.SP + 0x4C);
                    c.V0 = (uint)(short)mem.ReadU16(c.T1);
                    mem.WriteU32(c.SP + 0x20, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S5);
                    mem.WriteU32(c.SP + 0x24, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 2);
                    mem.WriteU32(c.SP + 0x28, c.V0);
                }
                // Both paths end by passing the SP+0x20 vector to func_800A4B9C in place once
                // more.
                c.A0 = mem.ReadU32(c.SP + 0x6C);
                c.A1 = c.A0;
                c.RA = 0x80025FC8;
                func_800A4B9C(c, m);
                // Rewrites the current table A entry as a scaled offset towards the centroid: x =
                // ((avgX - x) * h10) >> 12, y is computed the same way with h12, and the halfword
                // at offset 4 is cleared. For the point (100,0) with centroid (50,25) and both
                // factors 0x1000, the entry becomes (-50, 25).
                c.T1 = mem.ReadU32(c.SP + 0x4C);
                c.A0 = (uint)(short)mem.ReadU16(c.T1);
                c.T1 = mem.ReadU32(c.SP + 0xB0);
                c.V0 = mem.ReadU32(c.SP + 0x10);
                c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x10);
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)result; c.HI = (uint)(result >> 32);
                }
                c.T1 = mem.ReadU32(c.SP + 0x4C);
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 0xC);
                mem.WriteU16(c.T1, (ushort)c.V0);
                c.A0 = (uint)(short)mem.ReadU16(c.S5);
                c.T1 = mem.ReadU32(c.SP + 0xB0);
                c.V0 = mem.ReadU32(c.SP + 0x14);
                c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x12);
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)result; c.HI = (uint)(result >> 32);
                }
                mem.WriteU16(c.S5 + 2, (ushort)0);
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 0xC);
                mem.WriteU16(c.S5, (ushort)c.V0);
                // Squares the new x and y and sends x*x + y*y in A0 to func_8009B1AC. Its V0
                // result is compared signed against the maximum at SP+0x40, replaces it when
                // larger, and its low 16 bits are stored at offset 6 of the entry. For (-50, 25)
                // the argument is 3125.
                c.T1 = mem.ReadU32(c.SP + 0x4C);
                c.V0 = (uint)(short)mem.ReadU16(c.T1);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)result; c.HI = (uint)(result >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.S5);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)result; c.HI = (uint)(result >> 32);
                }
                c.A3 = c.LO;
                c.A0 = (uint)((int)c.V1 + (int)c.A3);
                c.RA = 0x80026050;
                func_8009B1AC(c, m);
                c.T1 = mem.ReadU32(c.SP + 0x40);
                c.V1 = c.V0;
                c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0;
                if (c.V0 != 0)
                {
                    mem.WriteU32(c.SP + 0x40, c.V1);
                }
                // Computes (S3 + 1) mod n with the same guarded divide; the remainder in HI
                // becomes the next index in A0. For n = 4 and S3 = 3 it is 0.
                c.T1 = mem.ReadU32(c.SP + 0xAC);
                c.V0 = (uint)((int)c.S3 + 1);
                if (c.T1 != 0)
                {
                    if (c.V0 == 0x80000000 && c.T1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0x00000000;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.T1);
                        c.HI = (uint)((int)c.V0 % (int)c.T1);
                    }
                }
                c.A0 = c.HI;
                mem.WriteU16(c.S5 + 4, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.SP + 0x30);
                c.T1 = mem.ReadU32(c.SP + 0x44);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.T1;
                    c.LO = (uint)result; c.HI = (uint)(result >> 32);
                }
                // Fills derived entry n+1+S3 of table A: x = newX - ((SP+0x30 * SP+0x44) >> 12), y
                // = newY - ((SP+0x34 * SP+0x48) >> 12), offset 4 = 0 and offset 6 = 0xFFFF.
                c.T1 = mem.ReadU32(c.SP + 0x4C);
                c.V0 = mem.ReadU16(c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x50);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 0xC);
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                mem.WriteU16(c.T1, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.SP + 0x34);
                c.T1 = mem.ReadU32(c.SP + 0x48);
                {
                    long result = (long)(int)c.V0 * (long)(int)c.T1;
                    c.LO = (uint)result; c.HI = (uint)(result >> 32);
                }
                c.V1 = mem.ReadU16(c.S5);
                c.T1 = mem.ReadU32(c.SP + 0x7C);
                c.V0 = 0xFFFFFFFF;
                mem.WriteU16(c.T1 - 2, (ushort)0);
                mem.WriteU16(c.T1, (ushort)c.V0);
                c.A3 = c.LO;
                c.V0 = (uint)((int)c.A3 >> 0xC);
                c.V1 = (uint)((int)c.V1 - (int)c.V0);
                mem.WriteU16(c.T1 - 4, (ushort)c.V1);
                // Table C record header: halfwords 0, S3 + 1 and next + 1 at offsets 0, 2 and 4.
                // These match the numbers of table A's entry 0, the current point's entry and the
                // next point's entry. With n = 4 and S3 = 3 they are 0, 4 and 1.
                c.T1 = mem.ReadU32(c.SP + 0x5C);
                mem.WriteU16(c.T1, (ushort)0);
                c.T1 = 1;
                c.V0 = (uint)((int)c.T1 + (int)c.S3);
                c.T1 = mem.ReadU32(c.SP + 0x78);
                mem.WriteU16(c.T1 - 2, (ushort)c.V0);
                c.T1 = 1;
                c.V0 = (uint)((int)c.T1 + (int)c.A0);
                c.T1 = mem.ReadU32(c.SP + 0x78);
                mem.WriteU16(c.T1, (ushort)c.V0);
                // Table D record header: (n+1) + S3 and (n+1) + next at offsets 0 and 2, which
                // number the two derived entries, then offsets 4 and 6 copied from the table C
                // header. With n = 4 and S3 = 3 that gives 8, 5, 4 and 1.
                c.T1 = mem.ReadU32(c.SP + 0x58);
                c.V0 = (uint)((int)c.T1 + (int)c.S3);
                c.T1 = mem.ReadU32(c.SP + 0x60);
                mem.WriteU16(c.T1, (ushort)c.V0);
                c.T1 = mem.ReadU32(c.SP + 0x58);
                c.A0 = (uint)((int)c.T1 + (int)c.A0);
                c.T1 = mem.ReadU32(c.SP + 0x74);
                mem.WriteU16(c.T1 - 4, (ushort)c.A0);
                // S7 = ((SP+0x68 << 5) & 0x9FF) | 0xE1000200. An SP+0x68 of 2 gives 0x40 and S7 =
                // 0xE1000240, while 1 gives 0xE1000220.
                c.T1 = mem.ReadU32(c.SP + 0x68);
                c.V0 = c.T1 << 5;
                c.T1 = mem.ReadU32(c.SP + 0x78);
                c.V1 = mem.ReadU16(c.T1 - 2);
                c.T1 = mem.ReadU32(c.SP + 0x70);
                c.V0 = (uint)((int)c.V0 & 0x9FF);
                c.S7 = c.V0 | c.T1;
                c.T1 = mem.ReadU32(c.SP + 0x74);
                mem.WriteU16(c.T1 - 2, (ushort)c.V1);
                c.T1 = mem.ReadU32(c.SP + 0x78);
                c.V0 = mem.ReadU16(c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x74);
                c.FP = 0;
                mem.WriteU16(c.T1, (ushort)c.V0);
                // This point's table B entry gets the parameter word at +8, the same as entry 0.
                // FP counts the two sub-record passes, and S2 and S4 start each point at offset 8,
                // just past the record headers.
                c.T1 = mem.ReadU32(c.SP + 0xB0);
                c.S4 = 8;
                c.V0 = mem.ReadU32(c.T1 + 8);
                c.T1 = mem.ReadU32(c.SP + 0x54);
                c.S2 = c.S4;
                mem.WriteU32(c.T1, c.V0);
                // Writes two sub-records into each of the current table C and D records. Table C
                // sub-records are 0x24 bytes long at offsets 8 and 0x2C, and table D ones are 0x2C
                // bytes at 8 and 0x34. That is why the records are 8 + 2*0x24 = 0x50 and 8 +
                // 2*0x2C = 0x60 bytes long.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T1 = mem.ReadU32(c.SP + 0x5C);
                    c.V0 = 6;
                    // Table C sub-record: byte 1 at +3, byte 6 at +11, byte 0x30 at +15 and the
                    // base word at +4. Then func_800A4CBC is called with the sub-record and the
                    // address 8 bytes into it. The call sees the base word, and S7 replaces it
                    // afterwards.
                    c.S0 = (uint)((int)c.T1 + (int)c.S2);
                    c.T1 = 1;
                    mem.WriteU8(c.S0 + 3, (byte)c.T1);
                    c.T1 = mem.ReadU32(c.SP + 0x70);
                    c.A0 = c.S0;
                    mem.WriteU8(c.S0 + 11, (byte)c.V0);
                    c.V0 = 0x30;
                    mem.WriteU8(c.S0 + 15, (byte)c.V0);
                    mem.WriteU32(c.S0 + 4, c.T1);
                    c.T1 = mem.ReadU32(c.SP + 0x60);
                    c.A1 = (uint)((int)c.S0 + 8);
                    c.S1 = (uint)((int)c.T1 + (int)c.S4);
                    c.RA = 0x800261E0;
                    func_800A4CBC(c, m);
                    // Bit 1 of byte +15 is set when the SP+0x64 flag is 1, meaning the parameter
                    // +4 value was below 4, and cleared otherwise. The byte is read back after the
                    // call rather than taken from the constant.
                    c.T1 = mem.ReadU32(c.SP + 0x64);
                    if (c.T1 != 0)
                    {
                        c.V0 = mem.ReadU8(c.S0 + 15);
                        c.V0 = (uint)((int)c.V0 | 2);
                    }
                    else
                    {
                        c.V0 = mem.ReadU8(c.S0 + 15);
                        c.V0 = (uint)((int)c.V0 & 0xFD);
                    }
                    mem.WriteU8(c.S0 + 15, (byte)c.V0);
                    // The table D sub-record gets the same steps with 8 at +11 and 0x38 at +15.
                    // Its bit 1 of byte +15 is set unconditionally, and S4 moves on by 0x2C.
                    c.A0 = c.S1;
                    c.A1 = (uint)((int)c.S1 + 8);
                    mem.WriteU32(c.S0 + 4, c.S7);
                    c.T1 = 1;
                    mem.WriteU8(c.S1 + 3, (byte)c.T1);
                    c.T1 = mem.ReadU32(c.SP + 0x70);
                    c.V0 = 8;
                    mem.WriteU8(c.S1 + 11, (byte)c.V0);
                    c.V0 = 0x38;
                    mem.WriteU8(c.S1 + 15, (byte)c.V0);
                    mem.WriteU32(c.S1 + 4, c.T1);
                    c.RA = 0x8002623C;
                    func_800A4CBC(c, m);
                    c.S4 = (uint)((int)c.S4 + 0x2C);
                    c.V0 = mem.ReadU8(c.S1 + 15);
                    c.FP = (uint)((int)c.FP + 1);
                    mem.WriteU32(c.S1 + 4, c.S7);
                    c.V0 = (uint)((int)c.V0 | 2);
                    mem.WriteU8(c.S1 + 15, (byte)c.V0);
                    // The inner loop makes exactly two passes; after the second, FP is 2 and the
                    // loop ends.
                    c.V0 = (int)c.FP < 2 ? 1u : 0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S2 = (uint)((int)c.S2 + 0x24);
                }
                c.S2 = (uint)((int)c.S2 + 0x24);
                // Advances every cursor to the next point: 8 bytes for the table A entries, 4 for
                // table B, 0x50 for table C and 0x60 for table D. The loop continues while S3 < n,
                // signed.
                c.T1 = mem.ReadU32(c.SP + 0x4C);
                c.T1 = (uint)((int)c.T1 + 8);
                mem.WriteU32(c.SP + 0x4C, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x7C);
                c.T1 = (uint)((int)c.T1 + 8);
                mem.WriteU32(c.SP + 0x7C, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x50);
                c.T1 = (uint)((int)c.T1 + 8);
                mem.WriteU32(c.SP + 0x50, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x54);
                c.T1 = (uint)((int)c.T1 + 4);
                mem.WriteU32(c.SP + 0x54, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x78);
                c.T1 = (uint)((int)c.T1 + 0x50);
                mem.WriteU32(c.SP + 0x78, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x5C);
                c.T1 = (uint)((int)c.T1 + 0x50);
                mem.WriteU32(c.SP + 0x5C, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x74);
                c.T1 = (uint)((int)c.T1 + 0x60);
                mem.WriteU32(c.SP + 0x74, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0x60);
                c.S3 = (uint)((int)c.S3 + 1);
                c.T1 = (uint)((int)c.T1 + 0x60);
                mem.WriteU32(c.SP + 0x60, c.T1);
                c.T1 = mem.ReadU32(c.SP + 0xAC);
                c.V0 = (int)c.S3 < (int)c.T1 ? 1u : 0;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S5 = (uint)((int)c.S5 + 8);
            }
            c.S5 = (uint)((int)c.S5 + 8);
        }
        // Header tail: the parameter structure's address at +0x30, n at +0x34, the low 16 bits of
        // the maximum at +0x38, 0 at +0x3A, and 0x1000 at both +0x3C and +0x3E.
        c.T1 = mem.ReadU32(c.SP + 0xB0);
        c.V0 = mem.ReadU32(c.S6 + 4);
        c.V1 = 0x1000;
        mem.WriteU32(c.S6 + 0x30, c.T1);
        c.T1 = mem.ReadU32(c.SP + 0xAC);
        c.V0 = (uint)((int)c.V0 & 0x40);
        mem.WriteU32(c.S6 + 0x34, c.T1);
        c.T1 = mem.ReadU16(c.SP + 0x40);
        mem.WriteU16(c.S6 + 0x3A, (ushort)0);
        mem.WriteU16(c.S6 + 0x3C, (ushort)c.V1);
        mem.WriteU16(c.S6 + 0x3E, (ushort)c.V1);
        // When bit 0x40 of the header word at +4 is set, fills the first three bytes of each of
        // table B's n+1 words from table A entries 0..n. S3 counts down from n to 0, so the loop
        // runs n+1 times. A1 walks table A, A3 walks table B byte 0, and A2 walks byte 2.
        if (c.V0 == 0)
        {
            mem.WriteU16(c.S6 + 0x38, (ushort)c.T1);
        }
        else
        {
            mem.WriteU16(c.S6 + 0x38, (ushort)c.T1);
            c.S3 = mem.ReadU32(c.SP + 0xAC);
            c.A1 = mem.ReadU32(c.S6 + 0x20);
            c.A3 = mem.ReadU32(c.S6 + 0x24);
            c.V1 = 0x800F0000;
            if ((int)c.S3 >= 0)
            {
                c.T0 = 0xFF;
                c.A2 = (uint)((int)c.A3 + 2);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Factor = 255 - (h * 255) / max, where h is the signed halfword at offset 6
                    // of the entry and max is SP+0x40. Parameter bytes +8, +9 and +10 are each
                    // multiplied by the factor and shifted right 8. With max 200, h 100 and a byte
                    // of 200: 25500 / 200 = 127, factor 128, result 100. Entry 0 has h = 0, so the
                    // factor is 255 and 200 becomes 199.
                    c.V1 = (uint)(short)mem.ReadU16(c.A1 + 6);
                    c.T1 = mem.ReadU32(c.SP + 0x40);
                    c.V0 = c.V1 << 8;
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    if (c.T1 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.T1 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0x00000000;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.T1);
                            c.HI = (uint)((int)c.V0 % (int)c.T1);
                        }
                    }
                    c.V0 = c.LO;
                    c.T1 = mem.ReadU32(c.SP + 0xB0);
                    c.V1 = mem.ReadU8(c.T1 + 8);
                    c.A0 = (uint)((int)c.T0 - (int)c.V0);
                    {
                        long result = (long)(int)c.V1 * (long)(int)c.A0;
                        c.LO = (uint)result; c.HI = (uint)(result >> 32);
                    }
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 8);
                    mem.WriteU8(c.A3, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.T1 + 9);
                    {
                        long result = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)result; c.HI = (uint)(result >> 32);
                    }
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 8);
                    mem.WriteU8(c.A2 - 1, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.T1 + 10);
                    {
                        long result = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)result; c.HI = (uint)(result >> 32);
                    }
                    // S3 is decremented before the last store so the sign test can end the loop
                    // right after entry 0 is written.
                    c.S3 = (uint)((int)c.S3 - 1);
                    c.A1 = (uint)((int)c.A1 + 8);
                    c.A3 = (uint)((int)c.A3 + 4);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 8);
                    mem.WriteU8(c.A2, (byte)c.V0);
                    if ((int)c.S3 < 0)
                    {
                        break;
                    }
                    c.A2 = (uint)((int)c.A2 + 4);
                }
                c.A2 = (uint)((int)c.A2 + 4);
            }
        }
        // Pushes the block onto the list whose head word is at 0x800EE07C + 4: the block's first
        // word takes the old head, and the head takes the block.
        c.V1 = 0x800F0000;
        c.V1 -= 0x1F84;
        c.A0 = mem.ReadU32(c.V1 + 4);
        // V0 carries the block address back to the caller.
        c.V0 = c.S6;
        mem.WriteU32(c.V0, c.A0);
        mem.WriteU32(c.V1 + 4, c.V0);
        // Restores the saved registers from their slots and releases the 0xA8-byte frame.
        c.RA = mem.ReadU32(c.SP + 0xA4);
        c.FP = mem.ReadU32(c.SP + 0xA0);
        c.S7 = mem.ReadU32(c.SP + 0x9C);
        c.S6 = mem.ReadU32(c.SP + 0x98);
        c.S5 = mem.ReadU32(c.SP + 0x94);
        c.S4 = mem.ReadU32(c.SP + 0x90);
        c.S3 = mem.ReadU32(c.SP + 0x8C);
        c.S2 = mem.ReadU32(c.SP + 0x88);
        c.S1 = mem.ReadU32(c.SP + 0x84);
        c.S0 = mem.ReadU32(c.SP + 0x80);
        c.SP = (uint)((int)c.SP + 0xA8);
        return;
    }
}
