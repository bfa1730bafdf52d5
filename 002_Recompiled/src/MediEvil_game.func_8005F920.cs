/*
 * Builds one block of data from 24-byte records and 12-byte groups kept in the stack frame, passes
 * it to several helper calls and then pops the frame. It first closes off the current record; if
 * the S4 register is nonzero at that point, it passes control to func_8005F7B4 and returns.
 * Otherwise it derives widths, counts and a per-row value from running maxima held at SP+136,
 * SP+144, SP+152, SP+192 and SP+200. It then sizes a block from those counts, gets it from
 * func_800A403C, keeps its address in the word at GP+1552 and points the block's fields at its
 * sub-areas. Every later step reaches the block through GP+1552, so that write must come before
 * them.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F920(CpuContext c, IMemory m)
    {
        // All memory access goes through PSMemory, so m must be of that type or the cast throws.
        PSMemory mem = (PSMemory)m;
        // Sets bit 0 of the halfword at S5+68; the same bit is tested later to choose how S5+90 is
        // computed.
        c.V0 = mem.ReadU16(c.S5 + 68);
        c.V0 = c.V0 | 1;
        mem.WriteU16(c.S5 + 68, (ushort)c.V0);
        // The words at SP+112 and SP+116 pick one of three paths. SP+112 other than 1 jumps
        // straight to the record check at L2. Both equal to 1 writes the byte 64 through the
        // pointer at SP+72. SP+112 of 1 with SP+116 not 1 moves that pointer back by 2 instead.
        c.T2 = mem.ReadU32(c.SP + 112);
        c.T3 = 1;
        if (c.T2 != c.T3) { c.T2 = 1; goto L2; }
        c.T2 = 1;
        c.T2 = mem.ReadU32(c.SP + 116);
        if (c.T2 != c.T3) { c.V0 = 64; }
        else
        {
            c.V0 = 64;
            c.V1 = mem.ReadU32(c.SP + 72);
            mem.WriteU8(c.V1, (byte)c.V0);
            goto L0;
        }
        c.V0 = mem.ReadU32(c.SP + 72);
        c.V0 = c.V0 - 2;
        mem.WriteU32(c.SP + 72, c.V0);
    L0:
        c.V1 = c.S6 << 16;
        c.T2 = mem.ReadU16(c.SP + 136);
        c.T3 = mem.ReadU32(c.SP + 72);
        c.V0 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) { mem.WriteU32(c.SP + 100, c.T3); }
        else
        {
            mem.WriteU32(c.SP + 100, c.T3);
            mem.WriteU16(c.SP + 136, (ushort)c.S6);
        }
        // The same signed-halfword maximum is kept for SP+152 against S3, and SP+152 is then added
        // into the running total at SP+128.
        c.T3 = mem.ReadU16(c.SP + 152);
        c.V1 = c.S3 << 16;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) { mem.WriteU16(c.SP + 152, (ushort)c.S3); }
        c.T2 = mem.ReadU16(c.SP + 128);
        c.T3 = mem.ReadU16(c.SP + 152);
        c.T2 = c.T2 + c.T3;
        mem.WriteU16(c.SP + 128, (ushort)c.T2);
        c.T2 = mem.ReadU16(c.SP + 144);
        // FP is incremented, and SP+144 keeps the largest FP seen, compared as a sign-extended
        // halfword against the full register.
        c.FP = c.FP + 1;
        c.V0 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
        if (c.V0 == 0) { c.S6 = 0; }
        else
        {
            c.S6 = 0;
            mem.WriteU16(c.SP + 144, (ushort)c.FP);
        }
        // Resets per-item state: S6 and S3 become 0, the halfword at SP+160 becomes 0, SP+80
        // becomes 1 and SP+112 becomes 0, and control joins the scan at L3.
        c.S3 = c.S6;
        c.T3 = 1;
        mem.WriteU16(c.SP + 160, (ushort)0);
        mem.WriteU32(c.SP + 80, c.T3);
        mem.WriteU32(c.SP + 112, 0);
        goto L3;
    L1:
        Interrupts.Poll(c, m);
        c.T2 = mem.ReadU32(c.SP + 120);
        c.V0 = c.A0 | c.T2;
        mem.WriteU16(c.V1 + 2, (ushort)c.V0);
        goto L4;
    L2:
        c.T3 = mem.ReadU32(c.SP + 108);
        if (c.T3 == c.T2)
        {
            c.T3 = mem.ReadU16(c.SP + 168);
            c.V0 = mem.ReadU32(c.SP + 76);
            c.V1 = mem.ReadU32(c.SP + 72);
            mem.WriteU32(c.SP + 104, 0);
            mem.WriteU32(c.SP + 108, 0);
            c.T3 = c.T3 + c.T2;
            c.T2 = 2;
            mem.WriteU16(c.SP + 168, (ushort)c.T3);
            mem.WriteU32(c.SP + 80, c.T2);
            // The record is filled as follows: halfword FP at +0, zero halfwords at +2, +4 and +6,
            // and the pointer from SP+72 at +8.
            mem.WriteU16(c.V0, (ushort)c.FP);
            mem.WriteU16(c.V0 + 2, (ushort)0);
            mem.WriteU16(c.V0 + 4, (ushort)0);
            mem.WriteU16(c.V0 + 6, (ushort)0);
            mem.WriteU32(c.V0 + 8, c.V1);
            // The shift pair (x << 16) >> 14 sign-extends the halfword at SP+160 and multiplies it
            // by 4. The zero word therefore lands at +12 plus 4 times that index; an index of 0
            // puts it at +12 itself.
            c.T3 = mem.ReadU16(c.SP + 160);
            c.V1 = c.T3 << 16;
            c.V1 = (uint)((int)c.V1 >> 14);
            c.V1 = c.V1 + c.V0;
            // SP+76 advances by one 24-byte record, and the next record's flags halfword at +2 is
            // cleared before anything scans it.
            c.V0 = c.V0 + 24;
            mem.WriteU32(c.V1 + 12, 0);
            mem.WriteU32(c.SP + 76, c.V0);
            mem.WriteU16(c.V0 + 2, (ushort)0);
        }
    L3:
        c.T2 = mem.ReadU32(c.SP + 120);
        if (c.T2 == 0) { goto L5; }
        c.V1 = mem.ReadU32(c.SP + 76);
        c.T3 = mem.ReadU32(c.SP + 84);
        c.V1 = c.V1 - 24;
        c.V0 = c.V1 < c.T3 ? 1u : 0u;
        if (c.V0 == 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU16(c.V1 + 2);
                c.V0 = c.A0 & 1;
                if (c.V0 == 0) { goto L1; }
                c.T2 = mem.ReadU32(c.SP + 84);
                c.V1 = c.V1 - 24;
                c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
            } while (c.V0 == 0);
        }
    L4:
        mem.WriteU32(c.SP + 120, 0);
    L5:
        if (c.S4 != 0) { func_8005F7B4(c, m); return; }
        // Record count: the distance d = SP+76 - SP+84 is multiplied by 5, then 17, then 257, then
        // 65537. For d = 24k the 32-bit product wraps to -8k, so negating, shifting right by 3 and
        // adding 1 gives k + 1. Example: d = 48 gives -16, then 16, then 2, so 3 is stored at
        // SP+184.
        c.A0 = mem.ReadU32(c.SP + 76);
        c.T3 = mem.ReadU32(c.SP + 84);
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 + 1;
        mem.WriteU16(c.SP + 184, (ushort)c.V0);
        // The current record gets 0xFFFF at +0 and a zero flags halfword, so the count includes
        // this marker record.
        c.V0 = 4294967295;
        mem.WriteU16(c.A0, (ushort)c.V0);
        mem.WriteU16(c.A0 + 2, (ushort)0);
        // If SP+208 exceeds SP+152 as signed halfwords, SP+152 takes its value and SP+136 is set
        // to 13 times it, computed as (a*2 + a)*4 + a. Example: 10 gives 130.
        c.T2 = mem.ReadU16(c.SP + 152);
        c.T3 = mem.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) { c.A0 = (uint)((int)c.V1 >> 16); }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 152, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136, (ushort)c.V0);
        }
        // The structure at SP+96 holds a signed count at +4 and a running maximum at +8. With a
        // count of 0 or less, all of the width work below is skipped.
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.V0 <= 0) { c.A1 = 0; }
        else
        {
            c.A1 = 0;
            // Walks 12-byte entries backward, starting 12 below the pointer at SP+92, until the
            // entry at SP+88 has been handled, and stores the moved pointer back into SP+92 at
            // each step. If SP+92 already equals SP+88, nothing is walked.
            c.V0 = mem.ReadU32(c.SP + 92);
            c.T3 = mem.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) { mem.WriteU32(c.SP + 92, c.T2); }
            else
            {
                mem.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed halfword found at +8 across all entries.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)unchecked((short)mem.ReadU16(c.A0 + 8));
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if (c.V0 != 0) { c.A1 = c.V1; }
                    // Entry +8 holds a record count and +10 a first-record index. The first record
                    // sits at SP+84 plus 24 times that index, and its address is stored in SP+76.
                    c.V0 = (uint)unchecked((short)mem.ReadU16(c.A0 + 8));
                    c.V1 = (uint)unchecked((short)mem.ReadU16(c.A0 + 10));
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0) { mem.WriteU32(c.SP + 76, c.V1); }
                    else
                    {
                        // Visits that entry's records from last to first. For each one, the word
                        // at +8 of the SP+96 structure is raised to the byte at +2 of the object
                        // the record points to from its +16.
                        mem.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0) { mem.WriteU32(c.T3 + 8, c.S1); }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) { break; }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T3 = mem.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) { break; }
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                mem.WriteU32(c.SP + 92, c.T2);
            }
            // The largest byte times the largest count goes to LO and then S1; for example 8 and 5
            // give 40.
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
            long product = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }
            c.T2 = mem.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            // When that product exceeds SP+136, it replaces it. If it also exceeds SP+192, SP+192
            // is rounded up to an odd multiple of the largest byte: (byte + SP+192 - 1) / byte, OR
            // 1, times byte. Example: byte 8 and SP+192 = 30 give 37/8 = 4, then 4|1 = 5, so 40 is
            // stored.
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) { c.V1 = c.S1 << 16; }
            else
            {
                c.V1 = c.S1 << 16;
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) { mem.WriteU16(c.SP + 136, (ushort)c.S1); }
                else
                {
                    mem.WriteU16(c.SP + 136, (ushort)c.S1);
                    c.T2 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    {
                    if (c.A0 != 0) { if ((int)c.V0 == int.MinValue && (int)c.A0 == -1) { c.LO = 2147483648; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); } }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    {
                    long product = (long)(int)c.S1 * (long)(int)c.A0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // SP+200 is set to the halfword at S5+72 plus 15.
            c.V0 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            mem.WriteU16(c.SP + 200, (ushort)c.V0);
        }
        // SP+144 times the halfword at S5+72 goes to LO. SP+192 is then lowered to SP+136 when
        // SP+136 is smaller, and SP+200 is lowered to the product's low halfword when that is
        // smaller.
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 144);
        {
        long product = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)product; c.HI = (uint)(product >> 32);
        }
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0)
        {
            c.T3 = mem.ReadU16(c.SP + 136);
            mem.WriteU16(c.SP + 192, (ushort)c.T3);
        }
        c.T2 = mem.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) { c.V1 = c.A2 << 16; }
        else
        {
            c.V1 = c.A2 << 16;
            mem.WriteU16(c.SP + 200, (ushort)c.A0);
        }
        // S6 = (SP+200 - 1 + step) / step, where step is the halfword at S5+72; this is a ceiling
        // division, so 40 and 16 give 55/16 = 3. A step of 0 skips the divide and leaves LO
        // holding the product from above.
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        {
        if (c.V1 != 0) { if ((int)c.V0 == int.MinValue && (int)c.V1 == -1) { c.LO = 2147483648; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
        }
        c.V0 = c.LO;
        // With bit 0 of S5+68 set, S5+90 is recomputed as the product halfword shifted left by 12.
        // When S5+90 is nonzero, that value is divided by (15 × S5+90) >> 6; for example, 64 gives
        // a divisor of 960 >> 6 = 15.
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        if (c.V1 == 0) { c.S6 = c.V0; }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint)unchecked((short)mem.ReadU16(c.S5 + 90));
            if (c.A0 == 0) { c.V1 = c.A1 << 12; }
            else
            {
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) { if ((int)c.V1 == int.MinValue && (int)c.V0 == -1) { c.LO = 2147483648; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); } }
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.V1);
                goto L14;
            }
            // When S5+90 is zero, the divisor comes from SP+128 instead: (75 × SP+128) >> 10, then
            // times 60. Example: SP+128 = 100 gives 7500 >> 10 = 7, then 420.
            c.T2 = mem.ReadU16(c.SP + 128);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if (c.V0 != 0) { if ((int)c.A1 == int.MinValue && (int)c.V0 == -1) { c.LO = 2147483648; c.HI = 0; } else { c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0); } }
            c.A1 = c.LO;
            mem.WriteU16(c.S5 + 90, (ushort)c.A1);
        }
    L14:
        c.T2 = mem.ReadU16(c.SP + 184);
        c.T3 = mem.ReadU16(c.SP + 176);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.S3 = c.V0 << 2;
        c.V1 = c.S3 + 196;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = mem.ReadU16(c.SP + 168);
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.A0 <= 0) { c.S1 = c.V1 + 64; }
        else
        {
            c.S1 = c.V1 + 64;
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 2147878320;
        // The block returned by func_800A403C is kept at GP+1552. func_800234C4 is then called
        // with the block, S5 and 196, the size of the fixed head.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 196;
        c.RA = 2147878340;
        func_800234C4(c, m);
        c.A1 = 0;
        c.A2 = 2;
        // The sub-area pointers follow the size sum in the same order: +32 at the end of the head,
        // +44 after the record area, and +36 after the S3 area. After those come +40, past 4 × (S6
        // + 3) more bytes, and +24, past 4 × (SP+168 + 1) more bytes.
        c.V0 = c.S2 << (int)(c.A2 & 31);
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        mem.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << (int)(c.A2 & 31);
        c.V0 = c.V0 + 4;
        mem.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 24, c.V1);
        // The halfwords at block+84 and block+86 take SP+192 and SP+200. func_8009EFC4 is then
        // called with block+80, 0, 2 and 0, and its result goes to block+28.
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        mem.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 2147878436;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 1552);
        // Block+86 then grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more
        // when the word at block+8 equals a fixed address.
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        c.A0 = c.A0 + 4;
        mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 2148401152;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0) { mem.WriteU16(c.A1 + 86, (ushort)c.A0); }
        else
        {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)c.V0);
        }
        // Block+80 is 256 minus half of SP+192 taken as a signed halfword; for example, 100 gives
        // 206.
        c.V0 = 256;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)c.V0);
        // Block+82 is 120 minus half of block+86 when the word at SP+216 is nonzero; otherwise it
        // is 208 minus the unhalved block+86.
        c.T3 = mem.ReadU32(c.SP + 216);
        if (c.T3 != 0) { c.V0 = 120; }
        else
        {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 208;
            goto L15;
        }
        c.V1 = mem.ReadU16(c.A0 + 86);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
    L15:
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)c.V0);
        // A second pass goes forward over the entries in 12-byte steps, starting at +8 of the
        // entry 12 past SP+92. Before it starts, +12 of the SP+96 structure gets SP+192 divided by
        // the largest byte.
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0)
        {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            {
            if (c.V0 != 0) { if ((int)c.A0 == int.MinValue && (int)c.V0 == -1) { c.LO = 2147483648; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); } }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0) { mem.WriteU32(c.T2 + 12, c.V0); }
            else
            {
                mem.WriteU32(c.T2 + 12, c.V0);
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each entry's width is its count times the largest byte, kept as a signed
                    // halfword. Its offset in SP+136 is half of what SP+192 leaves over, or 0 when
                    // the width is larger. Example: SP+192 = 40 and width 24 give (40 - 24) >> 1 =
                    // 8.
                    c.V1 = (uint)unchecked((short)mem.ReadU16(c.A3));
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    {
                    long product = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    }
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0) { c.V0 = c.T1 - c.V1; }
                    else
                    {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                        goto L17;
                    }
                    c.V0 = 0;
                L17:
                    mem.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)unchecked((short)mem.ReadU16(c.A3));
                    c.V1 = (uint)unchecked((short)mem.ReadU16(c.A3 + 2));
                    c.T3 = mem.ReadU32(c.SP + 84);
                    // For each record of the entry, last first, +4 and +8 get: index × largest
                    // byte + (largest byte - own byte) / 2 + offset; +11 gets the entry number S3.
                    // Example: largest 8, own 6, index 2 and offset 8 give 16 + 1 + 8 = 25.
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) { mem.WriteU32(c.SP + 76, c.V0); }
                    else
                    {
                        mem.WriteU32(c.SP + 76, c.V0);
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            {
                            long product = (long)(int)c.A1 * (long)(int)c.A0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                            }
                            c.V1 = mem.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.V1 + 11, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4, (ushort)c.S1);
                            if ((int)c.A1 < 0) { break; }
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                    }
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) { break; }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // Block+48 and block+52 point at +64 and +80 of the area at block+24. func_800234C4 is
            // called first with +64, the SP+96 structure and 16. It is called again with +52's
            // target, the entry table at SP+88 and 12 × count, matching the bytes reserved for
            // them.
            c.A3 = mem.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = mem.ReadU32(c.A3 + 24);
            c.A1 = mem.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            mem.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            mem.WriteU32(c.A3 + 52, c.V1);
            c.RA = 2147878948;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88);
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.A0 = mem.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 2147878984;
            func_800234C4(c, m);
        }
        // Block+134 takes S6, and block+136 takes the counter at SP+168.
        c.V1 = mem.ReadU32(c.GP + 1552);
        mem.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 2148401152;
        mem.WriteU16(c.V1 + 136, (ushort)c.T3);
        // Unless SP+220 holds a fixed address, each of the first three bytes it points to is
        // inverted, doubled and capped at 255, then written to block+128 through block+130.
        // Example: 200 inverts to 55 and doubles to 110; 50 inverts to 205, whose double passes
        // 255, so 255 is written.
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        if (c.T2 == c.V0) { c.A0 = c.V1; }
        else
        {
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) { c.V0 = c.V1 << 1; }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) { c.V0 = c.V1 << 1; }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) { c.V0 = c.V1 << 1; }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 130, (byte)c.V0);
        }
        // Block+124 is set to 128 and block+180 to 6. Block+96 copies the word at GP+2008, and
        // block+100 takes a word read from a fixed address, masked with 786432.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = 128;
        mem.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 2148466688;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = mem.ReadU32(c.V0 + 6444);
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        // S6 + 1 handles go into consecutive words starting at block+36, and the step is skipped
        // when S6 is negative. Each handle comes from func_800A6758 with A3 = SP+152 and stack
        // arguments 0, 0, block+84 and S5+72. Its +22 halfword is then cleared, and it is passed
        // to func_800A78C0 twice, with (0, 1) and then (1, 1).
        if ((int)c.S3 < 0) { mem.WriteU32(c.A0 + 100, c.V0); }
        else
        {
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = 2148335616;
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.T3 = mem.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 6928;
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)unchecked((short)mem.ReadU16(c.V1 + 84));
                c.S3 = c.S3 - 1;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)unchecked((short)mem.ReadU16(c.S5 + 72));
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 2147879288;
                func_800A6758(c, m);
                c.A1 = 0;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 2147879312;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 2147879332;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) { break; }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // Up to two more handles continue the same word list. They come from the halfwords at
        // SP+34 and then SP+32, paired with S5+106 and then S5+104. Block+120 starts at S6 + 1 and
        // counts each handle added.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)unchecked((short)mem.ReadU16(c.S1));
            // A zero halfword adds nothing. Otherwise bit 15 picks one of two fixed addresses for
            // A1, and the low 15 bits go in A3. The fourth stack argument is S5+72 times the
            // S5+104/106 halfword, kept as a signed 16-bit value.
            if (c.V0 == 0) { c.V0 = c.V0 & 32768; }
            else
            {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0) { c.V0 = 2148335616; }
                else
                {
                    c.V0 = 2148335616;
                    c.A1 = c.V0 - 6916;
                    goto L25;
                }
                c.V0 = 2148335616;
                c.A1 = c.V0 - 6928;
            L25:
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)unchecked((short)mem.ReadU16(c.V0 + 84));
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                {
                long product = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }
                c.A0 = 0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 2147879480;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 2147879500;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 2147879516;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) { break; }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // In the final pass, SP+76 is reset to the record base and S4 starts at the area at
        // block+44. Each record with flags bit 0 set gets its +12 pointed at S4. Its +6 is set to
        // S5+74 minus half of the byte at +3 of its object.
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0) { c.S6 = 0; }
        else
        {
            c.S6 = 0;
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 3774873600;
            c.S7 = c.S7 | 512;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    // Flags bit 1 sets +4 to half of SP+192 minus half the object's +2 byte. Bit 2
                    // sets +4 to SP+192 minus that byte. Otherwise +4 keeps its value plus half of
                    // that byte's remainder by 10. In every case S6 is added as well.
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0) { mem.WriteU16(c.S1 + 6, (ushort)c.V1); }
                    else
                    {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        goto L32;
                    }
                    c.V0 = c.A0 & 4;
                    if (c.V0 == 0) { goto L36; }
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.T3 = mem.ReadU16(c.SP + 192);
                    c.V0 = mem.ReadU8(c.V0 + 2);
                    c.V0 = c.T3 - c.V0;
                L32:
                    c.V0 = c.S6 + c.V0;
                    mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                    goto L35;
                L36:
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU8(c.V0 + 2);
                    c.V0 = 3435921408;
                    c.V0 = c.V0 | 52429;
                    // The multiply's HI word shifted right by 3 gives the byte divided by 10. For
                    // 37, HI is 29, shifted it is 3, and 37 - 30 leaves 7, which halves to 3.
                    ulong product = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 & 255;
                    c.V0 = mem.ReadU16(c.S1 + 4);
                    c.V1 = c.V1 >> 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.S6 + c.V1;
                    mem.WriteU16(c.S1 + 4, (ushort)c.V1);
                L35:
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        mem.WriteU8(c.S0 - 5, (byte)c.V0);
                        c.V0 = 100;
                        mem.WriteU8(c.S0 - 13, (byte)c.FP);
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.RA = 2147879880;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0) { break; }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    // func_80062178 is then called with the record and the pointer at its +16.
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 2147879944;
                    func_80062178(c, m);
                }
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) { break; }
                mem.WriteU32(c.SP + 76, c.V0);
            }
            mem.WriteU32(c.SP + 76, c.V0);
        }
        // func_800234C4 is called with block+32, the record base at SP+84 and 24 × count, which is
        // the size of the first reserved area.
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A1 = mem.ReadU32(c.SP + 84);
        c.T3 = mem.ReadU16(c.SP + 184);
        c.A0 = mem.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 2147880004;
        func_800234C4(c, m);
        c.RA = 2147880012;
        func_80062040(c, m);
        // func_80060DB8 is called with block+80 and the buffer at SP+40. func_80025BD8 then gets
        // that buffer, 4, and a fixed address minus 8, whose word was just set from block+128.
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 2147880032;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 2148401152;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        mem.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 2147880068;
        func_80025BD8(c, m);
        // The result of func_80025BD8 is kept at block+60. Block+88 becomes its +26 halfword minus
        // block+82.
        c.A0 = mem.ReadU32(c.GP + 1552);
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)c.V0);
        // A nonzero word at S5+8 runs func_80062798 and then func_80062A98; otherwise block+56 is
        // cleared.
        c.V0 = mem.ReadU32(c.S5 + 8);
        if (c.V0 == 0) { mem.WriteU32(c.A0 + 56, 0); }
        else
        {
            c.RA = 2147880132;
            func_80062798(c, m);
            c.RA = 2147880140;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 2147880148;
        func_800A42B4(c, m);
        // Restores RA, FP and S7 through S0 from SP+268 down to SP+232, then releases the 272-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 268);
        c.FP = mem.ReadU32(c.SP + 264);
        c.S7 = mem.ReadU32(c.SP + 260);
        c.S6 = mem.ReadU32(c.SP + 256);
        c.S5 = mem.ReadU32(c.SP + 252);
        c.S4 = mem.ReadU32(c.SP + 248);
        c.S3 = mem.ReadU32(c.SP + 244);
        c.S2 = mem.ReadU32(c.SP + 240);
        c.S1 = mem.ReadU32(c.SP + 236);
        c.S0 = mem.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
    }
}
