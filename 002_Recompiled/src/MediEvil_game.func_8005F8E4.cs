/*
 * Closes out a run of 24-byte entries kept in the frame at SP and then builds one heap block that
 * describes them. It first updates running maxima in frame slots and ORs pending flag bits into
 * the last entry whose bit 0 is clear. Unless S4 is nonzero, which hands off to func_8005F7B4, it
 * measures the 12-byte group records to settle the values at SP+192 and SP+200 and the count in
 * S6. Those values size one allocation from func_800A403C, kept at GP+1552, whose regions are
 * reached through pointers in its 196-byte header. Entries are then positioned, objects are
 * created through func_800A6758, and the entry and group tables are copied in. It reads frame
 * slots from SP+72 to SP+228 before writing them, and it ends by restoring S0–S7, FP and RA and
 * releasing 272 bytes of stack.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Memory.PSMemory;
using ZalriVel.Runtime;

namespace Recompiled;

public static unsafe partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F8E4(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; otherwise the cast throws InvalidCastException.
        PSMemory a = (PSMemory)m;

        // func_80060D48 gets the address of slot SP+72, which holds a write pointer used below,
        // and the low 16 bits of its V0 go to S5+126. Each RA assignment before a call holds the
        // address just after that call.
        c.A0 = (uint)(c.SP + 72);
        c.RA = 0x8005f8ec;
        func_80060D48(c, m);
        a.WriteU16((uint)(c.S5 + 126), (ushort)(c.V0));
        // A flag of 1 at SP+112 takes the path through the running maxima at L0. Any other value
        // jumps to L2 with T2 = 1, ready for the SP+108 test.
        c.T2 = a.ReadU32((uint)(c.SP + 112));
        c.T3 = 1;
        if (c.T2 != c.T3)
        {
            c.T2 = 1;
            goto L2;
        }
        c.T2 = 1;
        // If SP+116 is also 1, byte 64 is stored at the address held in SP+72 and the pointer
        // stays put. Otherwise the pointer in SP+72 is moved back two bytes.
        c.T2 = a.ReadU32((uint)c.SP + 116);
        if (c.T2 != c.T3)
        {
            c.V0 = 64;
        }
        else
        {
            c.V0 = 64;
            c.V1 = a.ReadU32((uint)c.SP + 72);
            a.WriteU8(c.V1, (byte)c.V0);
            goto L0;
        }
        c.V0 = a.ReadU32((uint)c.SP + 72);
        c.V0 -= 2;
        a.WriteU32((uint)c.SP + 72, c.V0);
    // The maxima compare only the low halfwords, as signed 16-bit values, by shifting both sides
    // left 16. For example, SP+136 = 0xFFFF is -1, which is below an S6 of 3, so 3 replaces it.
    // SP+100 gets the SP+72 pointer on both branches.
    L0:
        c.V1 = c.S6 << 16;
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 136);
        c.T3 = a.ReadU32((uint)c.SP + 72);
        c.V0 = c.T2 << 16;
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        if (c.V0 == 0)
        {
            a.WriteU32((uint)c.SP + 100, c.T3);
        }
        else
        {
            a.WriteU32((uint)c.SP + 100, c.T3);
            a.WriteU16((uint)c.SP + 136, (ushort)(c.S6));
        }
        // SP+152 keeps the largest S3 seen, compared the same signed 16-bit way.
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 152);
        c.V1 = c.S3 << 16;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        if (c.V0 != 0)
        {
            a.WriteU16((uint)c.SP + 152, (ushort)(c.S3));
        }
        // SP+128 accumulates the SP+152 value, which may have just been raised, truncated to 16
        // bits.
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 128);
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 152);
        c.T2 = (uint)((int)c.T2 + (int)c.T3);
        a.WriteU16((uint)c.SP + 128, (ushort)(c.T2));
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 144);
        // FP is incremented before the compare, so SP+144 ends up holding the largest FP reached.
        c.FP = (uint)((int)c.FP + 1);
        c.V0 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(((int)c.V0 < (int)c.FP) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            a.WriteU16((uint)c.SP + 144, (ushort)(c.FP));
        }
        // S6 and S3 restart at zero, SP+160 is cleared, SP+80 becomes 1, and the SP+112 flag is
        // consumed before the pending-bits step at L3.
        c.S3 = (uint)c.S6;
        c.T3 = 1;
        a.WriteU16((uint)c.SP + 160, (ushort)(0));
        a.WriteU32((uint)c.SP + 80, c.T3);
        a.WriteU32((uint)c.SP + 112, 0);
        goto L3;
    // Reached from the backward scan below. It ORs the pending bits in SP+120 into the flags
    // halfword of the entry found with bit 0 clear.
    L1:
        Interrupts.Poll(c, m);
        c.T2 = a.ReadU32((uint)c.SP + 120);
        c.V0 = (uint)((int)c.A0 | (int)c.T2);
        a.WriteU16((uint)c.V1 + 2, (ushort)(c.V0));
        goto L4;
    // When SP+108 equals 1, a new 24-byte record is started at the pointer in SP+76 and SP+168
    // counts it. SP+104 and SP+108 are cleared and SP+80 becomes 2.
    L2:
        c.T3 = a.ReadU32((uint)c.SP + 108);
        if (c.T3 == c.T2)
        {
            c.T3 = (ushort)a.ReadU16((uint)c.SP + 168);
            c.V0 = a.ReadU32((uint)c.SP + 76);
            c.V1 = a.ReadU32((uint)c.SP + 72);
            a.WriteU32((uint)c.SP + 104, 0);
            a.WriteU32((uint)c.SP + 108, 0);
            c.T3 = (uint)((int)c.T3 + (int)c.T2);
            c.T2 = 2;
            a.WriteU16((uint)c.SP + 168, (ushort)(c.T3));
            a.WriteU32((uint)c.SP + 80, c.T2);
            // Record layout: halfword FP at +0, zero halfwords at +2, +4 and +6, and the SP+72
            // pointer at +8.
            a.WriteU16((uint)c.V0, (ushort)(c.FP));
            a.WriteU16((uint)c.V0 + 2, (ushort)(0));
            a.WriteU16((uint)c.V0 + 4, (ushort)(0));
            a.WriteU16((uint)c.V0 + 6, (ushort)(0));
            a.WriteU32((uint)c.V0 + 8, c.V1);
            // The <<16 then >>14 pair sign-extends SP+160 and multiplies it by 4, so a zero word
            // lands at record+12+4*SP+160. With SP+160 = 2 that is record+20.
            c.T3 = (ushort)a.ReadU16((uint)c.SP + 160);
            c.V1 = c.T3 << 16;
            c.V1 = (uint)((int)c.V1 >> 14);
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.V0 = (uint)((int)c.V0 + 24);
            a.WriteU32((uint)c.V1 + 12, 0);
            // The write pointer in SP+76 advances 24 bytes, and the flags halfword of the record
            // it now points at is zeroed.
            a.WriteU32((uint)c.SP + 76, c.V0);
            a.WriteU16((uint)c.V0 + 2, (ushort)(0));
        }
    // Pending bits in SP+120 are applied only when nonzero. The scan walks back from the last
    // written record (SP+76 minus 24) toward the table base at SP+84, skipping entries whose flags
    // have bit 0 set. For example, if the last record has bit 0 set and the one before does not,
    // the one before receives the bits. If no entry matches, the bits are dropped.
    L3:
        c.T2 = a.ReadU32((uint)c.SP + 120);
        if (c.T2 == 0)
        {
            goto L5;
        }
        c.V1 = a.ReadU32((uint)c.SP + 76);
        c.T3 = a.ReadU32((uint)c.SP + 84);
        c.V1 -= 24;
        // The compare is unsigned: the scan stops once the pointer falls below the base, and a
        // table with SP+76 equal to SP+84 is not scanned at all.
        c.V0 = (uint)((c.V1 < c.T3) ? 1 : 0);
        if (c.V0 == 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = (ushort)a.ReadU16((uint)c.V1 + 2);
                c.V0 = c.A0 & 1;
                if (c.V0 == 0)
                {
                    goto L1;
                }
                c.T2 = a.ReadU32((uint)c.SP + 84);
                c.V1 -= 24;
                c.V0 = (uint)((c.V1 < c.T2) ? 1 : 0);
            }
            while (c.V0 == 0);
        }
    // SP+120 is cleared whether or not an entry took the bits.
    L4:
        a.WriteU32((uint)c.SP + 120, 0);
    L5:
        if (c.S4 != 0)
        {
            func_8005F7B4(c, m);
            return;
        }
        // Counts entries, including the record at the write pointer, as (SP+76 - SP+84)/24 + 1.
        // The shift-and-add chain multiplies the difference by 0x55555555, and negating turns that
        // into multiplication by 0xAAAAAAAB. That divides exactly by 3 when the difference is a
        // multiple of 3, and >>3 then divides by 8. For example, a difference of 48 gives 16, then
        // 2, then a count of 3.
        c.A0 = a.ReadU32((uint)c.SP + 76);
        c.T3 = a.ReadU32((uint)c.SP + 84);
        c.V1 = (uint)((int)c.A0 - (int)c.T3);
        c.V0 = (uint)((int)c.V1 << 2);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = (uint)((int)c.V0 << 4);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = (uint)((int)c.V0 << 8);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = (uint)((int)c.V0 << 16);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V0 = (uint)(0 - c.V0);
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = (uint)((int)c.V0 + 1);
        a.WriteU16((uint)c.SP + 184, (ushort)(c.V0));
        // The record at the write pointer becomes the end marker, with first halfword 0xFFFF and
        // flags 0, so the flag-bit tests below skip it.
        c.V0 = uint.MaxValue;
        a.WriteU16((uint)c.A0, (ushort)(c.V0));
        a.WriteU16((uint)c.A0 + 2, (ushort)0);
        // If SP+208 exceeds SP+152 (signed 16-bit), SP+152 is raised to it and SP+136 is set to 13
        // times it, built as 3x, 12x, 13x. For example, 10 gives 130.
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 152);
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.A0 = (uint)((int)c.V1 >> 16);
        }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = (uint)c.T3;
            a.WriteU16((uint)c.SP + 152, (ushort)(c.T2));
            c.V0 = (uint)((int)c.A0 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.A0);
            c.V0 = (uint)((int)c.V0 << 2);
            c.V0 = (uint)((int)c.V0 + (int)c.A0);
            a.WriteU16((uint)c.SP + 136, (ushort)(c.V0));
        }
        // Runs only when the group header pointed to by SP+96 holds a positive count at +4. The
        // 12-byte group records lie between SP+88 and SP+92, each with an entry count at +8 and
        // the index of its first 24-byte entry at +10.
        c.T3 = a.ReadU32((uint)c.SP + 96);
        c.V0 = a.ReadU32((uint)c.T3 + 4);
        if ((int)c.V0 <= 0)
        {
            c.A1 = 0;
        }
        else
        {
            c.A1 = 0;
            c.V0 = a.ReadU32((uint)c.SP + 92);
            c.T3 = a.ReadU32((uint)c.SP + 88);
            c.T2 = (uint)c.V0;
            c.T2 = (uint)((int)c.T2 - 12);
            // An empty range, where SP+92 equals SP+88, skips the walk. Either way SP+92 ends at
            // SP+88 minus 12, and the placement loop further down relies on that.
            if (c.V0 == c.T3)
            {
                a.WriteU32((uint)c.SP + 92, c.T2);
            }
            else
            {
                a.WriteU32((uint)c.SP + 92, c.T2);
                c.A0 = (uint)c.T2;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed entry count found among the groups.
                    c.V0 = (uint)((int)c.A1 << 16);
                    c.V1 = (uint)(short)a.ReadU16((uint)c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    c.V1 = (ushort)a.ReadU16((uint)c.A0 + 8);
                    if (c.V0 != 0)
                    {
                        c.A1 = (uint)c.V1;
                    }
                    c.V0 = (uint)(short)a.ReadU16((uint)c.A0 + 8);
                    // The group's first entry is at the SP+84 base plus 24 times its first index
                    // (x3 then x8), and that address is stored in SP+76.
                    c.V1 = (uint)(short)a.ReadU16((uint)c.A0 + 10);
                    c.T2 = a.ReadU32((uint)c.SP + 84);
                    c.S3 = (uint)((int)c.V0 - 1);
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = (uint)((int)c.V0 << 3);
                    c.V1 = (uint)((int)c.T2 + (int)c.V0);
                    // Walks the group's entries from last to first and raises the group header's
                    // +8 word to the largest byte found at offset 2 of the object each entry
                    // points to at +16. A group with count 0 adds nothing.
                    if ((int)c.S3 < 0)
                    {
                        a.WriteU32((uint)c.SP + 76, c.V1);
                    }
                    else
                    {
                        a.WriteU32((uint)c.SP + 76, c.V1);
                        c.V0 = (uint)((int)c.S3 << 1);
                        c.V0 = (uint)((int)c.V0 + (int)c.S3);
                        c.V0 = (uint)((int)c.V0 << 3);
                        c.V1 = (uint)((int)c.V0 + (int)c.V1);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32((uint)c.V1 + 16);
                            c.T3 = a.ReadU32((uint)c.SP + 96);
                            c.S1 = (uint)a.ReadU8((uint)c.V0 + 2);
                            c.V0 = a.ReadU32((uint)c.T3 + 8);
                            c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                a.WriteU32((uint)c.T3 + 8, c.S1);
                            }
                            c.S3 = (uint)((int)c.S3 - 1);
                            if ((int)c.S3 < 0) break;
                            c.V1 = (uint)((int)c.V1 - 24);
                        }
                        c.V1 = (uint)((int)c.V1 - 24);
                    }
                    // The walk moves back 12 bytes per group and stops after the record at SP+88.
                    c.V0 = c.A0;
                    c.A0 = (uint)((int)c.A0 - 12);
                    c.T2 = a.ReadU32((uint)c.SP + 92);
                    c.T3 = a.ReadU32((uint)c.SP + 88);
                    c.T2 = (uint)((int)c.T2 - 12);
                    if (c.V0 == c.T3) break;
                    a.WriteU32((uint)c.SP + 92, c.T2);
                }
                a.WriteU32((uint)c.SP + 92, c.T2);
            }
            c.T2 = a.ReadU32((uint)c.SP + 96);
            c.V0 = (uint)((int)c.A1 << 16);
            c.A0 = a.ReadU32((uint)c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            // S1 is the group header's +8 value times the largest group count.
            long l_2 = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)l_2; c.HI = (uint)(l_2 >> 32);
            c.T2 = (ushort)a.ReadU16((uint)c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = (uint)c.LO;
            c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
            // When that product exceeds SP+136 it replaces SP+136. If it also exceeds SP+192,
            // SP+192 is recomputed as below.
            if (c.V0 == 0)
            {
                c.V1 = c.S1 << 16;
            }
            else
            {
                c.V1 = c.S1 << 16;
                c.T3 = (ushort)a.ReadU16((uint)c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 == 0)
                {
                    a.WriteU16((uint)c.SP + 136, (ushort)(c.S1));
                }
                else
                {
                    a.WriteU16((uint)c.SP + 136, (ushort)(c.S1));
                    c.T2 = a.ReadU32((uint)c.SP + 96);
                    c.V0 = (ushort)a.ReadU16((uint)c.T2 + 8);
                    // SP+192 becomes an odd multiple of the header +8 value D. (D + SP+192 - 1)/D
                    // is the ceiling of SP+192/D, |1 makes it odd, and it is multiplied back by D.
                    // With D = 8, a value of 20 gives 3 and then 24, and 30 gives 4, then 5, then
                    // 40. A zero D skips the division and LO keeps the earlier product.
                    c.V1 = (uint)((int)c.T3 - 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = (uint)((int)c.V0 << 16);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.A0 == 0xffffffff)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    long l_3 = (long)(int)c.S1 * (long)(int)c.A0; c.LO = (uint)l_3; c.HI = (uint)(l_3 >> 32);
                    c.T2 = c.LO;
                    a.WriteU16((uint)c.SP + 192, (ushort)(c.T2));
                }
            }
            // SP+200 is set to the S5+72 value plus 15.
            c.V0 = (ushort)a.ReadU16((uint)c.S5 + 72);
            c.V0 = (uint)((int)c.V0 + 15);
            a.WriteU16((uint)c.SP + 200, (ushort)(c.V0));
        }
        // A0 = SP+144 times S5+72. SP+192 is then lowered to SP+136 if SP+136 is smaller.
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 136);
        c.A2 = (ushort)a.ReadU16((uint)c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 144);
        long l_4 = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)l_4; c.HI = (uint)(l_4 >> 32);
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        c.A0 = (uint)c.LO;
        if (c.V0 != 0)
        {
            c.T3 = (ushort)a.ReadU16((uint)c.SP + 136);
            a.WriteU16((uint)c.SP + 192, (ushort)(c.T3));
        }
        // SP+200 is lowered to the low 16 bits of that product when smaller. A1 keeps the product
        // sign-extended for the S5+90 step.
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = c.A2 << 16;
        }
        else
        {
            c.V1 = c.A2 << 16;
            a.WriteU16((uint)c.SP + 200, (ushort)(c.A0));
        }
        // S6 is the ceiling of SP+200 divided by the S5+72 value d, computed as (SP+200 - 1 +
        // d)/d. For example, 50 and 16 give 65/16 = 4. A zero d skips the division and LO keeps
        // its previous value.
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 - 1);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        if (c.V1 != 0)
        {
            if (c.V0 == 0x80000000 && c.V1 == 0xffffffff)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // S5+90 is recomputed only when bit 0 of S5+68 is set. A nonzero value v there becomes (A1
        // << 12) / ((v*15) >> 6); v = 64 gives a divisor of 15.
        c.V1 = (ushort)a.ReadU16((uint)c.S5 + 68);
        c.V1 &= 1;
        if (c.V1 == 0)
        {
            c.S6 = c.V0;
        }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint)(short)(ushort)a.ReadU16((uint)c.S5 + 90);
            if (c.A0 == 0)
            {
                c.V1 = c.A1 << 12;
            }
            else
            {
                c.V1 = c.A1 << 12;
                c.V0 = (uint)((int)c.A0 << 4);
                c.V0 = (uint)((int)c.V0 - (int)c.A0);
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000 && c.V0 == 0xffffffff)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                a.WriteU16((uint)c.S5 + 90, (ushort)(c.V1));
                goto L9;
            }
            // With S5+90 zero, the divisor comes from SP+128 instead: ((SP+128 * 75) >> 10) * 60,
            // built by 5x and 15x steps, then 15x and 4x. SP+128 = 100 gives 7 * 60 = 420.
            c.T2 = (ushort)a.ReadU16((uint)c.SP + 128);
            c.A1 = (uint)((int)c.A1 << 12);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = (uint)((int)c.V0 << 2);
            c.A0 = (uint)((int)c.A0 + (int)c.V0);
            c.V1 = (uint)((int)c.A0 << 4);
            c.V1 = (uint)((int)c.V1 - (int)c.A0);
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = (uint)((int)c.V1 << 4);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            c.V0 = (uint)((int)c.V0 << 2);
            if (c.V0 != 0)
            {
                if (c.A1 == 0x80000000 && c.V0 == 0xffffffff)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            a.WriteU16((uint)c.S5 + 90, (ushort)(c.A1));
        }
    // Sizes the block: S4 = 24 times the entry count, S3 = 56 times SP+176, plus 196 for the
    // header, 4*(S6+3), and 4*(SP+168+1). S2 and S0 keep S6 and SP+168 for the pointer setup
    // below.
    L9:
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 184);
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 176);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V1 << 1);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.S4 = (uint)((int)c.V0 << 3);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)((int)c.V0 << 1);
        c.V0 = (uint)((int)c.V0 << 4);
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        c.S3 = (uint)((int)c.V0 << 2);
        c.V1 = (uint)((int)c.S3 + 196);
        c.V1 = (uint)((int)c.S4 + (int)c.V1);
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.S2 + 3);
        c.V0 = (uint)((int)c.V0 << 2);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 168);
        c.T3 = a.ReadU32((uint)c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.S0 + 1);
        c.V0 = (uint)((int)c.V0 << 2);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        // The tail is 64 bytes with no groups, or otherwise 80 plus 12 per group, matching the +48
        // and +52 copies further down.
        c.A0 = a.ReadU32((uint)c.T3 + 4);
        if ((int)c.A0 <= 0)
        {
            c.S1 = (uint)((int)c.V1 + 64);
        }
        else
        {
            c.S1 = (uint)((int)c.V1 + 64);
            c.V1 = (uint)((int)c.V1 + 80);
            c.V0 = (uint)((int)c.A0 << 1);
            c.V0 = (uint)((int)c.V0 + (int)c.A0);
            c.V0 = (uint)((int)c.V0 << 2);
            c.S1 = (uint)((int)c.V1 + (int)c.V0);
        }
        // func_800A403C gets the total size and 0, and its V0 result is the block kept at GP+1552.
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605b0;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32((uint)c.GP + 1552, c.A0);
        // func_800234C4 is called with the block, S5 and 196, the header size reserved above.
        c.A2 = 196;
        c.RA = 0x800605c4;
        func_800234C4(c, m);
        // Region pointers in layout order: +32 at block+196 (S4 bytes), then +44 (S3 bytes), +36
        // (4*(S6+3) bytes), +40 (4*SP+168 + 4 bytes), and +24 last. With S4 = 72, S3 = 56 and S6 =
        // 1, +44 is at block+268, +36 at block+324 and +40 at block+340.
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = (uint)((int)c.S2 << ((int)c.A2 & 31));
        c.T0 = a.ReadU32((uint)c.GP + 1552);
        c.V0 = (uint)((int)c.V0 + 12);
        c.V1 = (uint)((int)c.T0 + 196);
        a.WriteU32((uint)c.T0 + 32, c.V1);
        c.V1 = (uint)((int)c.V1 + (int)c.S4);
        a.WriteU32((uint)c.T0 + 44, c.V1);
        c.V1 = (uint)((int)c.V1 + (int)c.S3);
        a.WriteU32((uint)c.T0 + 36, c.V1);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        c.V0 = (uint)((int)c.S0 << ((int)c.A2 & 31));
        c.V0 = (uint)((int)c.V0 + 4);
        a.WriteU32((uint)c.T0 + 40, c.V1);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        a.WriteU32((uint)c.T0 + 24, c.V1);
        // Header +84 and +86 take SP+192 and SP+200. func_8009EFC4 gets block+80, 0, 2 and 0, and
        // its result is kept at header +28.
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 192);
        c.A3 = (uint)c.A1;
        a.WriteU16((uint)c.T0 + 84, (ushort)(c.T2));
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 200);
        c.A0 = (uint)((int)c.T0 + 80);
        a.WriteU16((uint)c.T0 + 86, (ushort)(c.T3));
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        // Header +86 grows by 4 plus the S5+104 and S5+106 halfwords, and by 40 more when header
        // +8 equals a fixed address.
        c.A1 = a.ReadU32((uint)c.GP + 1552);
        c.A0 = (ushort)a.ReadU16((uint)c.A1 + 86);
        a.WriteU32((uint)c.A1 + 28, c.V0);
        c.A0 = (uint)((int)c.A0 + 4);
        a.WriteU16((uint)c.A1 + 86, (ushort)(c.A0));
        c.V0 = (ushort)a.ReadU16((uint)c.S5 + 104);
        c.V1 = (ushort)a.ReadU16((uint)c.S5 + 106);
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.A0 = (uint)((int)c.A0 + (int)c.V0);
        c.V0 = 0x800E0000;
        c.V1 = a.ReadU32((uint)c.A1 + 8);
        c.V0 = (uint)((int)c.V0 - 23524);
        if (c.V1 != c.V0)
        {
            a.WriteU16((uint)c.A1 + 86, (ushort)(c.A0));
        }
        else
        {
            a.WriteU16((uint)c.A1 + 86, (ushort)(c.A0));
            c.V0 = (uint)((int)c.A0 + 40);
            a.WriteU16((uint)c.A1 + 86, (ushort)(c.V0));
        }
        // Header +80 = 256 minus half of SP+192 (signed). For example, 100 gives 206.
        c.V0 = 256;
        c.T2 = (ushort)a.ReadU16((uint)c.SP + 192);
        c.A0 = a.ReadU32((uint)c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        a.WriteU16((uint)c.A0 + 80, (ushort)(c.V0));
        // Header +82 is 120 minus half of header +86 when SP+216 is nonzero, otherwise 208 minus
        // the whole unsigned +86. For +86 = 60 these give 90 and 148.
        c.T3 = a.ReadU32((uint)c.SP + 216);
        if (c.T3 != 0)
        {
            c.V0 = 120;
        }
        else
        {
            c.V0 = 120;
            c.V1 = (ushort)a.ReadU16((uint)c.A0 + 86);
            c.V0 = 208;
            goto L10;
        }
        c.V1 = (ushort)a.ReadU16((uint)c.A0 + 86);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
    L10:
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        a.WriteU16((uint)c.A0 + 82, (ushort)(c.V0));
        // With groups present, the group header's +12 becomes SP+192 divided by its +8 value D. A
        // zero D skips the division, so LO holds an earlier result.
        c.T2 = a.ReadU32((uint)c.SP + 96);
        c.V0 = a.ReadU32((uint)c.T2 + 4);
        if ((int)c.V0 > 0)
        {
            c.T3 = (ushort)a.ReadU16((uint)c.SP + 192);
            c.V0 = a.ReadU32((uint)c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0)
            {
                if (c.A0 == 0x80000000 && c.V0 == 0xffffffff)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32((uint)c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0)
            {
                a.WriteU32((uint)c.T2 + 12, c.V0);
            }
            else
            {
                a.WriteU32((uint)c.T2 + 12, c.V0);
                // A3 starts at the +8 field of the first group record: SP+92 is now SP+88 minus
                // 12, and adding 20 gives SP+88 + 8. Groups are visited in order, with S3 counting
                // from 0.
                c.T2 = a.ReadU32((uint)c.SP + 92);
                c.T1 = (uint)c.A0;
                c.A3 = (uint)((int)c.T2 + 8);
                c.A3 = (uint)((int)c.A3 + 12);
                c.T3 = a.ReadU32((uint)c.SP + 96);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A group's span is its count times D, truncated to signed 16 bits. When the
                    // span fits in T1 (SP+192), SP+136 gets half the leftover room; a wider group
                    // gets 0. For example, SP+192 = 100, count 3 and D = 20 give a span of 60 and
                    // an offset of 20.
                    c.V1 = (uint)(short)a.ReadU16((uint)c.A3);
                    c.V0 = a.ReadU32((uint)c.T3 + 8);
                    long l_9 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)l_9; c.HI = (uint)(l_9 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)((int)c.T1 - (int)c.V1);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.T1 - (int)c.V1);
                        c.V0 >>= 1;
                        goto L12;
                    }
                    c.V0 = 0;
                L12:
                    a.WriteU16((uint)c.SP + 136, (ushort)(c.V0));
                    c.V0 = (uint)(short)a.ReadU16((uint)c.A3);
                    c.V1 = (uint)(short)a.ReadU16((uint)c.A3 + 2);
                    c.T3 = a.ReadU32((uint)c.SP + 84);
                    c.A1 = (uint)((int)c.V0 - 1);
                    c.V0 = (uint)((int)c.V1 << 1);
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = (uint)((int)c.V0 << 3);
                    c.V0 = (uint)((int)c.T3 + (int)c.V0);
                    if ((int)c.A1 < 0)
                    {
                        a.WriteU32((uint)c.SP + 76, c.V0);
                    }
                    else
                    {
                        a.WriteU32((uint)c.SP + 76, c.V0);
                        // Places the group's entries from last to first. Each entry gets the group
                        // index in byte +11 and the same value in halfwords +4 and +8: slot * D +
                        // (D - object byte 2)/2 + offset. For example, slot 2, D = 20, byte 14 and
                        // offset 20 give 40 + 3 + 20 = 63.
                        c.T2 = (ushort)a.ReadU16((uint)c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.A1 << 1);
                        c.V0 = (uint)((int)c.V0 + (int)c.A1);
                        c.A2 = (uint)((int)c.V0 << 3);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = a.ReadU32((uint)c.SP + 96);
                            c.A0 = a.ReadU32((uint)c.T3 + 8);
                            long l_10 = (long)(int)c.A1 * (long)(int)c.A0; c.LO = (uint)l_10; c.HI = (uint)(l_10 >> 32);
                            c.V1 = a.ReadU32((uint)c.SP + 76);
                            c.V1 = (uint)((int)c.A2 + (int)c.V1);
                            c.V0 = a.ReadU32((uint)c.V1 + 16);
                            c.A2 = (uint)((int)c.A2 - 24);
                            c.V0 = (uint)a.ReadU8((uint)c.V0 + 2);
                            c.A1 = (uint)((int)c.A1 - 1);
                            a.WriteU8((uint)c.V1 + 11, (byte)(c.S3));
                            c.A0 = (uint)((int)c.A0 - (int)c.V0);
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = (uint)((int)c.T2 + (int)c.S1);
                            c.S1 = (uint)((int)c.V0 + (int)c.T0);
                            a.WriteU16((uint)c.V1 + 4, (ushort)(c.S1));
                            if ((int)c.A1 < 0) break;
                            a.WriteU16((uint)c.V1 + 8, (ushort)(c.S1));
                        }
                        a.WriteU16((uint)c.V1 + 8, (ushort)(c.S1));
                    }
                    // The group loop ends once S3 reaches the group count.
                    c.T3 = a.ReadU32((uint)c.SP + 96);
                    c.V0 = a.ReadU32((uint)c.T3 + 4);
                    c.S3 = (uint)((int)c.S3 + 1);
                    c.V0 = (uint)(((int)c.S3 < (int)c.V0) ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.A3 = (uint)((int)c.A3 + 12);
                }
                c.A3 = (uint)((int)c.A3 + 12);
            }
            // Header +48 and +52 point 64 and 80 bytes into the region at +24. func_800234C4 is
            // given 16 bytes from the group header for +48, then 12 bytes per group from the SP+88
            // records for +52.
            c.A3 = a.ReadU32((uint)c.GP + 1552);
            c.A2 = 16;
            c.V1 = a.ReadU32((uint)c.A3 + 24);
            c.A1 = a.ReadU32((uint)c.SP + 96);
            c.V0 = (uint)((int)c.V1 + 64);
            a.WriteU32((uint)c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = (uint)((int)c.V1 + 80);
            a.WriteU32((uint)c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = a.ReadU32((uint)c.SP + 88);
            c.T2 = a.ReadU32((uint)c.SP + 96);
            c.V0 = a.ReadU32((uint)c.GP + 1552);
            c.V1 = a.ReadU32((uint)c.T2 + 4);
            c.A0 = a.ReadU32((uint)c.V0 + 52);
            c.A2 = (uint)((int)c.V1 << 1);
            c.A2 = (uint)((int)c.A2 + (int)c.V1);
            c.A2 = (uint)((int)c.A2 << 2);
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // Header +134 stores S6 and +136 stores SP+168.
        c.V1 = a.ReadU32((uint)c.GP + 1552);
        a.WriteU16((uint)c.V1 + 134, (ushort)(c.S6));
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 168);
        c.V0 = 0x800E0000;
        a.WriteU16((uint)c.V1 + 136, (ushort)(c.T3));
        // When SP+220 differs from a fixed address, each of its first three bytes b becomes 2*(255
        // - b), capped at 255, in header bytes +128 to +130. For example, b = 200 gives 110, while
        // b = 10 gives 490, which is capped to 255.
        c.T2 = a.ReadU32((uint)c.SP + 220);
        c.V0 = (uint)((int)c.V0 + 21032);
        if (c.T2 == c.V0)
        {
            c.A0 = (uint)c.V1;
        }
        else
        {
            c.A0 = (uint)c.V1;
            c.V0 = (uint)a.ReadU8((uint)c.T2);
            c.V1 = ~(0x00000000 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = (uint)((int)c.V0 << 1);
            c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 << 1);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 << 1);
                c.V0 = 255;
            }
            a.WriteU8((uint)c.A0 + 128, (byte)(c.V0));
            c.T3 = a.ReadU32((uint)c.SP + 220);
            c.V0 = (uint)a.ReadU8((uint)c.T3 + 1);
            c.A0 = a.ReadU32((uint)c.GP + 1552);
            c.V1 = ~(0x00000000 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = (uint)((int)c.V0 << 1);
            c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 << 1);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 << 1);
                c.V0 = 255;
            }
            a.WriteU8((uint)c.A0 + 129, (byte)(c.V0));
            c.T2 = a.ReadU32((uint)c.SP + 220);
            c.V0 = (uint)a.ReadU8((uint)c.T2 + 2);
            c.A0 = a.ReadU32((uint)c.GP + 1552);
            c.V1 = ~(0x00000000 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = (uint)((int)c.V0 << 1);
            c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 << 1);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 << 1);
                c.V0 = 255;
            }
            a.WriteU8((uint)c.A0 + 130, (byte)(c.V0));
        }
        // Sets header +124 = 128, +180 = 6, +96 = the GP+2008 word, and +100 = a word at a fixed
        // address masked with 0xC0000. S0 then walks the +36 pointer region.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = a.ReadU32((uint)c.GP + 1552);
        c.V1 = a.ReadU32((uint)c.GP + 2008);
        c.V0 = 128;
        a.WriteU16((uint)c.A0 + 124, (ushort)(c.V0));
        c.V0 = 6;
        a.WriteU32((uint)c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        a.WriteU32((uint)c.A0 + 96, c.V1);
        c.V1 = 12 << 16;
        c.V0 = a.ReadU32((uint)c.V0 + 6444);
        c.S0 = a.ReadU32((uint)c.A0 + 36);
        c.V0 &= c.V1;
        // Runs S6 + 1 times, with S3 counting down from S6; a negative S6 skips it. Each pass
        // calls func_800A6758 with 0, a fixed address, header +28 and SP+152 sign-extended, plus
        // stack words 0, 0, header +84 and S5+72. The result is stored in the +36 region and its
        // +22 halfword is cleared. func_800A78C0 is then called on it with (0, 1) and then (1, 1).
        if ((int)c.S3 < 0)
        {
            a.WriteU32((uint)c.A0 + 100, c.V0);
        }
        else
        {
            a.WriteU32((uint)c.A0 + 100, c.V0);
            c.A0 = 0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = a.ReadU32((uint)c.GP + 1552);
                c.T3 = (ushort)a.ReadU16((uint)c.SP + 152);
                c.A1 = (uint)((int)c.A1 - 6928);
                a.WriteU32((uint)c.SP + 16, 0);
                a.WriteU32((uint)c.SP + 20, 0);
                c.V0 = (uint)(short)a.ReadU16((uint)c.V1 + 84);
                c.S3 = (uint)((int)c.S3 - 1);
                a.WriteU32((uint)c.SP + 24, c.V0);
                c.V0 = (uint)(short)a.ReadU16((uint)c.S5 + 72);
                c.A3 = c.T3 << 16;
                a.WriteU32((uint)c.SP + 28, c.V0);
                c.A2 = a.ReadU32((uint)c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                a.WriteU32((uint)c.S0, c.V0);
                a.WriteU16((uint)c.V0 + 22, (ushort)0);
                c.A0 = a.ReadU32((uint)c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = a.ReadU32((uint)c.S0);
                c.S0 = (uint)((int)c.S0 + 4);
                c.RA = 0x800609a4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) break;
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // Header +120 starts at S6 + 1, the number of pointers stored so far, and grows by one for
        // each extra stored below.
        c.S3 = 1;
        c.S2 = (uint)((int)c.S5 + 2);
        c.S1 = (uint)((int)c.SP + 34);
        c.V1 = a.ReadU32((uint)c.GP + 1552);
        c.V0 = (uint)((int)c.S6 + (int)c.S3);
        a.WriteU16((uint)c.V1 + 120, (ushort)(c.V0));
        // Makes two passes: first the halfword at SP+34 paired with S5+106, then SP+32 paired with
        // S5+104. A zero halfword is skipped. Otherwise bit 15 picks one of two fixed addresses 12
        // bytes apart for A1, the low 15 bits go in A3, A2 comes from GP+1504, and stack word +28
        // is S5+72 times the paired value, truncated to signed 16 bits.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16((uint)c.S1);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 & 32768;
            }
            else
            {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0)
                {
                    c.V0 = 0x800D0000;
                }
                else
                {
                    c.V0 = 0x800D0000;
                    c.A1 = (uint)((int)c.V0 - 6916);
                    goto L16;
                }
                c.V0 = 0x800D0000;
                c.A1 = (uint)((int)c.V0 - 6928);
            L16:
                c.A3 = ((uint)a.ReadU16((uint)c.S1));
                c.V0 = a.ReadU32((uint)c.GP + 1552);
                a.WriteU32((uint)c.SP + 16, 0);
                a.WriteU32((uint)c.SP + 20, 0);
                c.V0 = (uint)(short)a.ReadU16((uint)c.V0 + 84);
                a.WriteU32((uint)c.SP + 24, c.V0);
                c.V1 = (ushort)a.ReadU16((uint)c.S5 + 72);
                c.V0 = (ushort)a.ReadU16((uint)c.S2 + 104);
                long l_5 = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)l_5; c.HI = (uint)(l_5 >> 32);
                c.A0 = 0;
                c.A2 = a.ReadU32((uint)c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32((uint)c.SP + 28, c.V0);
                c.RA = 0x80060a38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                // The result is appended after the earlier pointers in the +36 region and gets the
                // same two func_800A78C0 calls, without the +22 clear.
                a.WriteU32((uint)c.S0, c.A0);
                c.RA = 0x80060a4c;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = a.ReadU32((uint)c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060a5c;
                func_800A78C0(c, m);
                c.V1 = a.ReadU32((uint)c.GP + 1552);
                c.V0 = (ushort)a.ReadU16((uint)c.V1 + 120);
                c.S0 = (uint)((int)c.S0 + 4);
                c.V0 = (uint)((int)c.V0 + 1);
                a.WriteU16((uint)c.V1 + 120, (ushort)(c.V0));
            }
            c.S2 = (uint)((int)c.S2 - 2);
            c.S3 = (uint)((int)c.S3 - 1);
            if ((int)c.S3 < 0) break;
            c.S1 = (uint)((int)c.S1 - 2);
        }
        c.S1 = (uint)((int)c.S1 - 2);
        // The layout pass visits all SP+184 entries from the table base, end marker included. S4
        // walks the +44 region, using two 28-byte records per entry with flags bit 0 set, and
        // SP+228 holds half of SP+192.
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 184);
        c.V1 = a.ReadU32((uint)c.GP + 1552);
        c.T2 = a.ReadU32((uint)c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        a.WriteU32((uint)c.SP + 76, c.T2);
        c.S4 = a.ReadU32((uint)c.V1 + 44);
        if ((int)c.S3 <= 0)
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            c.T3 = (ushort)a.ReadU16((uint)c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            a.WriteU32((uint)c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 3774873600;
            c.S7 |= 512;
            while (true)
            {
                Interrupts.Poll(c, m);
                // A flagged entry gets the +44 cursor at +12. Its +6 becomes S5+74 minus half of
                // byte 3 of the object the entry points to at +16.
                c.S1 = a.ReadU32((uint)c.SP + 76);
                c.V0 = (ushort)a.ReadU16((uint)c.S1 + 2);
                c.V0 &= 1;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU32((uint)c.S1 + 16);
                    c.V1 = (ushort)a.ReadU16((uint)c.S5 + 74);
                    c.A0 = (ushort)a.ReadU16((uint)c.S1 + 2);
                    c.V0 = (uint)a.ReadU8((uint)c.V0 + 3);
                    a.WriteU32((uint)c.S1 + 12, c.S4);
                    c.V0 >>= 1;
                    c.V1 = (uint)((int)c.V1 - (int)c.V0);
                    // Flags bit 1 sets +4 to SP+228 minus half of object byte 2, and bit 2 sets it
                    // to SP+192 minus the whole byte. With neither bit, +4 keeps its value and
                    // gains half of (byte 2 mod 10). S6 is added in every case.
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0)
                    {
                        a.WriteU16((uint)c.S1 + 6, (ushort)(c.V1));
                    }
                    else
                    {
                        a.WriteU16((uint)c.S1 + 6, (ushort)(c.V1));
                        c.V0 = a.ReadU32((uint)c.S1 + 16);
                        c.V0 = (uint)a.ReadU8((uint)c.V0 + 2);
                        c.T2 = a.ReadU32((uint)c.SP + 228);
                        c.V0 >>= 1;
                        c.V0 = (uint)((int)c.T2 - (int)c.V0);
                        goto L18;
                    }
                    c.V0 = c.A0 & 4;
                    if (c.V0 == 0)
                    {
                        goto L19;
                    }
                    c.V0 = a.ReadU32((uint)c.S1 + 16);
                    c.T3 = (ushort)a.ReadU16((uint)c.SP + 192);
                    c.V0 = (uint)a.ReadU8((uint)c.V0 + 2);
                    c.V0 = (uint)((int)c.T3 - (int)c.V0);
                L18:
                    c.V0 = (uint)((int)c.S6 + (int)c.V0);
                    a.WriteU16((uint)c.S1 + 4, (ushort)(c.V0));
                    goto L20;
                // Multiplying by 0xCCCCCCCD, keeping the high word and shifting right by 3 divides
                // the byte by 10; subtracting ten times that leaves byte mod 10. For example, byte
                // 37 gives 3, then 37 - 30 = 7, halved to 3.
                L19:
                    c.V0 = a.ReadU32((uint)c.S1 + 16);
                    c.V1 = (uint)a.ReadU8((uint)c.V0 + 2);
                    c.V0 = 0xCCCC0000;
                    c.V0 |= 52429;
                    ulong l_6 = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)l_6; c.HI = (uint)(l_6 >> 32);
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = (uint)((int)c.A0 << 2);
                    c.V0 = (uint)((int)c.V0 + (int)c.A0);
                    c.V0 = (uint)((int)c.V0 << 1);
                    c.V1 = (uint)((int)c.V1 - (int)c.V0);
                    c.V1 &= 255;
                    c.V0 = (ushort)a.ReadU16((uint)c.S1 + 4);
                    c.V1 >>= 1;
                    c.V1 = (uint)((int)c.V1 + (int)c.V0);
                    c.V1 = (uint)((int)c.S6 + (int)c.V1);
                    a.WriteU16((uint)c.S1 + 4, (ushort)(c.V1));
                L20:
                    c.S2 = 0;
                    c.S0 = (uint)((int)c.S4 + 16);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = (uint)((int)c.S4 + 8);
                        c.V0 = 4;
                        a.WriteU8((uint)c.S0 - 5, (byte)(c.V0));
                        c.V0 = 100;
                        a.WriteU8((uint)c.S0 - 13, (byte)(c.FP));
                        a.WriteU32((uint)c.S0 - 12, c.S7);
                        a.WriteU8((uint)c.S0 - 1, (byte)(c.V0));
                        c.RA = 0x80060bc8;
                        func_800A4CBC(c, m);
                        c.V0 = (uint)a.ReadU8((uint)c.S0 - 1);
                        c.S4 = (uint)((int)c.S4 + 28);
                        c.V0 |= 2;
                        a.WriteU8((uint)c.S0 - 1, (byte)(c.V0));
                        c.V0 = (uint)((int)c.S2 + 1);
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = (ushort)a.ReadU16((uint)c.S1 + 4);
                        c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                        a.WriteU16((uint)c.S0, (ushort)(c.V1));
                        if (c.V0 == 0) break;
                        c.S0 = (uint)((int)c.S0 + 28);
                    }
                    c.S0 = (uint)((int)c.S0 + 28);
                    // func_80062178 then receives the entry and the object pointer from its +16.
                    c.A1 = a.ReadU32((uint)c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060c08;
                    func_80062178(c, m);
                }
                // Runs SP+184 times. SP+76 advances 24 bytes per pass and is left one entry past
                // the last.
                c.V0 = a.ReadU32((uint)c.SP + 76);
                c.S3 = (uint)((int)c.S3 - 1);
                c.V0 = (uint)((int)c.V0 + 24);
                if ((int)c.S3 <= 0) break;
                a.WriteU32((uint)c.SP + 76, c.V0);
            }
            a.WriteU32((uint)c.SP + 76, c.V0);
        }
        // func_800234C4 gets header +32, the table base SP+84, and 24 times SP+184 bytes, which
        // fills the +32 region sized for it, end marker included.
        c.V0 = a.ReadU32((uint)c.GP + 1552);
        c.A1 = a.ReadU32((uint)c.SP + 84);
        c.T3 = (ushort)a.ReadU16((uint)c.SP + 184);
        c.A0 = a.ReadU32((uint)c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = (uint)((int)c.V0 << 1);
        c.A2 = (uint)((int)c.A2 + (int)c.V0);
        c.A2 = (uint)((int)c.A2 << 3);
        c.RA = 0x80060c44;
        func_800234C4(c, m);
        c.RA = 0x80060c4c;
        func_80062040(c, m);
        // func_80060DB8 gets header +80 and the frame buffer at SP+40. The header +128 word is
        // then stored at a fixed address, and func_80025BD8 is called with SP+40, 4 and that
        // address minus 8.
        c.S0 = (uint)((int)c.SP + 40);
        c.A0 = a.ReadU32((uint)c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = (uint)((int)c.A0 + 80);
        c.RA = 0x80060c60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = a.ReadU32((uint)c.GP + 1552);
        c.A2 = (uint)((int)c.V1 - 23488);
        c.V0 = a.ReadU32((uint)c.V0 + 128);
        c.A2 = (uint)((int)c.A2 - 8);
        a.WriteU32((uint)c.V1 - 23488, c.V0);
        c.RA = 0x80060c84;
        func_80025BD8(c, m);
        // The func_80025BD8 result goes to header +60, and header +88 becomes that result's
        // halfword +26 minus header +82.
        c.A0 = a.ReadU32((uint)c.GP + 1552);
        a.WriteU32((uint)c.A0 + 60, c.V0);
        c.V0 = ((uint)a.ReadU16((uint)c.V0 + 26));
        c.V1 = (ushort)a.ReadU16((uint)c.A0 + 82);
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        a.WriteU16((uint)c.A0 + 88, (ushort)(c.V0));
        // A zero word at S5+8 clears header +56; otherwise func_80062798 and func_80062A98 are
        // called. func_800A42B4 receives S5 in both cases.
        c.V0 = a.ReadU32((uint)c.S5 + 8);
        if (c.V0 == 0)
        {
            a.WriteU32((uint)c.A0 + 56, 0);
        }
        else
        {
            c.RA = 0x80060cc4;
            func_80062798(c, m);
            c.RA = 0x80060ccc;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060cd4;
        func_800A42B4(c, m);
        // Restores RA, FP and S7 through S0 from SP+268 down to SP+232 and releases the 272-byte
        // frame; the func_8005F7B4 path above returns without doing this.
        c.RA = a.ReadU32((uint)c.SP + 268);
        c.FP = a.ReadU32((uint)c.SP + 264);
        c.S7 = a.ReadU32((uint)c.SP + 260);
        c.S6 = a.ReadU32((uint)c.SP + 256);
        c.S5 = a.ReadU32((uint)c.SP + 252);
        c.S4 = a.ReadU32((uint)c.SP + 248);
        c.S3 = a.ReadU32((uint)c.SP + 244);
        c.S2 = a.ReadU32((uint)c.SP + 240);
        c.S1 = a.ReadU32((uint)c.SP + 236);
        c.S0 = a.ReadU32((uint)c.SP + 232);
        c.SP = (uint)((int)c.SP + 272);
    }
}
