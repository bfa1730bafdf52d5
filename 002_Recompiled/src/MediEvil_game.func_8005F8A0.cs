/*
 * func_8005F8A0 closes a list of 24-byte records, derives layout sizes from them and builds one
 * block out of those sizes, all inside a 272-byte stack frame that it reads as already filled and
 * releases at its end. It first ends the current record, counts the list and keeps signed-halfword
 * maxima and rounded values in the slots SP+136, SP+144, SP+152, SP+192 and SP+200. Those values
 * size a block from func_800A403C, whose address is kept at GP+1552; header pointers split that
 * block into regions for records, 28-byte slots, word arrays and a tail. It then places each
 * record horizontally, fills slots for flagged records and stores the results of func_800A6758
 * before the closing calls. A nonzero S4 instead hands off to func_8005F7B4 once the list is
 * closed.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
#pragma warning disable CS0219, CS0649, CS0164
namespace Recompiled;
public unsafe static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F8A0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // func_80060D48 receives the address of the frame slot SP+72 in A0. Its V0 result is kept
        // as a halfword at SP+208; later it can raise SP+152 and set SP+136.
        c.A0 = c.SP + 72;
        c.RA = 0x8005F8A8;
        func_80060D48(c, m);
        mem.WriteU16(c.SP + 208, (ushort)(c.V0));
        // When the word at SP+112 is not 1, the steps below are skipped and control goes to
        // L_8005F9C8 with T2 = 1, which that label compares with SP+108.
        c.T2 = mem.ReadU32(c.SP + 112);
        c.T3 = 0x1;
        if (c.T2 != c.T3)
        {
            c.T2 = 0x1;
            goto L_8005F9C8;
        }
        c.T2 = 0x1;
        // When SP+116 is also 1, byte 0x40 is stored where the pointer in SP+72 points and the
        // pointer stays. Otherwise the pointer is moved back by 2 without a store.
        c.T2 = mem.ReadU32(c.SP + 116);
        if (c.T2 != c.T3)
        {
            c.V0 = 0x40;
        }
        else
        {
            c.V0 = 0x40;
            c.V1 = mem.ReadU32(c.SP + 72);
            mem.WriteU8(c.V1, (byte)c.V0);
            goto L_8005F918;
        }
        c.V0 = mem.ReadU32(c.SP + 72);
        c.V0 = c.V0 - 2;
        mem.WriteU32(c.SP + 72, c.V0);
        L_8005F918:
        c.V1 = c.S6 << 16;
        c.T2 = mem.ReadU16(c.SP + 136);
        c.T3 = mem.ReadU32(c.SP + 72);
        c.V0 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1u : 0u);
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 100, c.T3);
        }
        else
        {
            mem.WriteU32(c.SP + 100, c.T3);
            mem.WriteU16(c.SP + 136, (ushort)(c.S6));
        }
        // The same signed 16-bit maximum is taken for SP+152 against S3. The result is then added
        // to the halfword total at SP+128, which wraps at 16 bits.
        c.T3 = mem.ReadU16(c.SP + 152);
        c.V1 = c.S3 << 16;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1u : 0u);
        if (c.V0 != 0)
        {
            mem.WriteU16(c.SP + 152, (ushort)(c.S3));
        }
        c.T2 = mem.ReadU16(c.SP + 128);
        c.T3 = mem.ReadU16(c.SP + 152);
        c.T2 = c.T2 + c.T3;
        mem.WriteU16(c.SP + 128, (ushort)(c.T2));
        c.T2 = mem.ReadU16(c.SP + 144);
        // FP counts up by one, and SP+144 keeps the largest FP seen as a signed halfword; e.g.
        // SP+144 = 3 with FP going from 3 to 4 stores 4.
        c.FP = c.FP + 1;
        c.V0 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            mem.WriteU16(c.SP + 144, (ushort)(c.FP));
        }
        // S6 and S3 restart at zero, SP+160 and SP+112 are cleared and SP+80 is set to 1 before
        // the backward walk at L_8005F9F8.
        c.S3 = c.S6;
        c.T3 = 0x1;
        mem.WriteU16(c.SP + 160, (ushort)(0));
        mem.WriteU32(c.SP + 80, c.T3);
        mem.WriteU32(c.SP + 112, 0);
        goto L_8005F9F8;
        // Reached from the walk when a record's flag halfword at +2 has bit 0 clear. The bits in
        // SP+120 are ORed into that record's flags, and SP+120 is then cleared.
        L_8005F9B8:
        Interrupts.Poll(c, m);
        c.T2 = mem.ReadU32(c.SP + 120);
        c.V0 = c.A0 | c.T2;
        mem.WriteU16(c.V1 + 2, (ushort)(c.V0));
        goto L_8005FAC0;
        L_8005F9C8:
        c.T3 = mem.ReadU32(c.SP + 108);
        // With SP+108 equal to 1, the record at the cursor in SP+76 is closed. SP+168 grows by
        // one, SP+104 and SP+108 are cleared and SP+80 becomes 2.
        if (c.T3 == c.T2)
        {
            c.T3 = mem.ReadU16(c.SP + 168);
            c.V0 = mem.ReadU32(c.SP + 76);
            c.V1 = mem.ReadU32(c.SP + 72);
            mem.WriteU32(c.SP + 104, 0);
            mem.WriteU32(c.SP + 108, 0);
            c.T3 = c.T3 + c.T2;
            c.T2 = 0x2;
            mem.WriteU16(c.SP + 168, (ushort)(c.T3));
            mem.WriteU32(c.SP + 80, c.T2);
            // The closed record gets FP at +0, zeros at +2, +4 and +6, and the pointer from SP+72
            // at +8.
            mem.WriteU16(c.V0, (ushort)(c.FP));
            mem.WriteU16(c.V0 + 2, (ushort)(0));
            mem.WriteU16(c.V0 + 4, (ushort)(0));
            mem.WriteU16(c.V0 + 6, (ushort)(0));
            mem.WriteU32(c.V0 + 8, c.V1);
            c.T3 = mem.ReadU16(c.SP + 160);
            // Shifting left 16 and then arithmetic right 14 turns the signed halfword SP+160 into
            // four bytes per step; e.g. 3 gives 12, so the word at record + 12 + 12 is zeroed.
            c.V1 = c.T3 << 16;
            c.V1 = (uint)((int)c.V1 >> 14);
            c.V1 = c.V1 + c.V0;
            // The cursor moves on by one 24-byte record, and that next record's flags at +2 start
            // at zero.
            c.V0 = c.V0 + 24;
            mem.WriteU32(c.V1 + 12, 0);
            mem.WriteU32(c.SP + 76, c.V0);
            mem.WriteU16(c.V0 + 2, (ushort)(0));
        }
        L_8005F9F8:
        c.T2 = mem.ReadU32(c.SP + 120);
        // A nonzero SP+120 holds bits for the nearest earlier record whose flag bit 0 is clear.
        // The walk starts one record below the cursor and steps down 24 bytes until it passes
        // below the first record, whose address is held at SP+84 (unsigned compare).
        if (c.T2 == 0x0) goto L_8005FAC4;
        c.V1 = mem.ReadU32(c.SP + 76);
        c.T3 = mem.ReadU32(c.SP + 84);
        c.V1 = c.V1 - 24;
        c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
        if (c.V0 == 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.A0 = mem.ReadU16(c.V1 + 2);
                c.V0 = c.A0 & 0x1;
                // Records with bit 0 set are passed over; the first one without it takes the bits.
                if (c.V0 == 0) goto L_8005F9B8;
                c.T2 = mem.ReadU32(c.SP + 84);
                c.V1 = c.V1 - 24;
                c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
            } while (c.V0 == 0);
        }
        // SP+120 is cleared on both exits, whether or not a record took the bits.
        L_8005FAC0:
        mem.WriteU32(c.SP + 120, 0);
        L_8005FAC4:
        if (c.S4 != 0x0)
        {
            // With a nonzero S4, func_8005F7B4 takes over here and none of the layout below runs.
            func_8005F7B4(c, m);
            return;
        }
        c.A0 = mem.ReadU32(c.SP + 76);
        c.T3 = mem.ReadU32(c.SP + 84);
        // The byte distance from the first record to the cursor is divided by 24 without a divide.
        // The shifts and adds multiply it by 0x55555555, and the negation turns that into a
        // multiply by 0xAAAAAAAB, which divides an exact multiple of 3 by 3. The arithmetic shift
        // by 3 then divides by 8. E.g. a distance of 48 gives 16, then 2, and with the added 1
        // SP+184 holds 3, a count that includes the cursor record.
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(0x0 - c.V0);
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 + 0x1;
        mem.WriteU16(c.SP + 184, (ushort)(c.V0));
        // The cursor record becomes the end marker: 0xFFFF at +0 and cleared flags at +2. It is
        // counted in SP+184 and visited by the later passes.
        c.V0 = 0xFFFFFFFF;
        mem.WriteU16(c.A0, (ushort)(c.V0));
        mem.WriteU16(c.A0 + 2, (ushort)(0));
        // When the func_80060D48 result in SP+208 is larger than SP+152 (signed halfwords), SP+152
        // takes it and SP+136 becomes 13 times it, built as (2a + a) * 4 + a; e.g. 10 gives 130.
        c.T2 = mem.ReadU16(c.SP + 152);
        c.T3 = mem.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.A0 = (uint)((int)c.V1 >> 16);
        }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 152, (ushort)(c.T2));
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136, (ushort)(c.V0));
        }
        // SP+96 holds a pointer to a descriptor. Its word at +4 counts 12-byte entries, +8 holds
        // the largest byte +2 of any record's linked data, and +12 receives a quotient later. All
        // of this part is skipped when the count is not positive.
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.V0 <= 0x0)
        {
            c.A1 = 0x0;
        }
        else
        {
            c.A1 = 0x0;
            // Entries are walked 12 bytes apart, from the one below the pointer in SP+92 down to
            // the address in SP+88 inclusive, and SP+92 moves with them, ending 12 bytes below
            // SP+88. No entry is visited when SP+92 already equals SP+88. The walk stops only when
            // it lands exactly on SP+88.
            c.V0 = mem.ReadU32(c.SP + 92);
            c.T3 = mem.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3)
            {
                mem.WriteU32(c.SP + 92, c.T2);
            }
            else
            {
                mem.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed count at entry +8 seen so far, starting from 0.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1u : 0u);
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if (c.V0 != 0)
                    {
                        c.A1 = c.V1;
                    }
                    // An entry names its records by a count at +8 and a first index at +10. The
                    // index times 24, built as (2i + i) << 3, is added to the first-record
                    // pointer; e.g. index 4 gives 96 bytes.
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0)
                    {
                        mem.WriteU32(c.SP + 76, c.V1);
                    }
                    else
                    {
                        mem.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        // The entry's records are visited last to first. The descriptor's +8 word
                        // is raised whenever the byte at +2 of a record's linked data, found
                        // through the pointer at record +16, is larger.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1u : 0u);
                            if (c.V0 != 0)
                            {
                                mem.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) break;
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T3 = mem.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) break;
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                mem.WriteU32(c.SP + 92, c.T2);
            }
            c.T2 = mem.ReadU32(c.SP + 96);
            // The largest entry count times the descriptor maximum gives a span in S1; e.g. count
            // 5 and maximum 16 give 80. SP+136 is raised to it when the span is larger.
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                var tmp = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)tmp; c.HI = (uint)((ulong)tmp >> 32);
            }
            c.T2 = mem.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = c.S1 << 16;
            }
            else
            {
                c.V1 = c.S1 << 16;
                // If SP+192 is also below the span, SP+192 is rounded up to an odd multiple of the
                // maximum m. (m + SP+192 - 1) / m is the ceiling of SP+192 / m, OR 1 makes it odd,
                // and the product scales it back; e.g. m = 8 and SP+192 = 9 give 2, then 3, then
                // 24.
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    mem.WriteU16(c.SP + 136, (ushort)(c.S1));
                }
                else
                {
                    mem.WriteU16(c.SP + 136, (ushort)(c.S1));
                    c.T2 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A zero divisor skips the division, so LO keeps the product from the multiply
                    // above. The same guard stands before each division in this routine.
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF)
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
                    c.S1 = c.V0 | 0x1;
                    {
                        var tmp = (long)(int)c.S1 * (long)(int)c.A0; c.LO = (uint)tmp; c.HI = (uint)((ulong)tmp >> 32);
                    }
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192, (ushort)(c.T2));
                }
            }
            // Whenever the descriptor count is positive, SP+200 starts at the S5+72 halfword plus
            // 15.
            c.V0 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 0xF;
            mem.WriteU16(c.SP + 200, (ushort)(c.V0));
        }
        // SP+192 drops to SP+136 when that is smaller. SP+200 drops to the low halfword of SP+144
        // times the S5+72 halfword when that is smaller.
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 144);
        {
            var tmp = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)tmp; c.HI = (uint)((ulong)tmp >> 32);
        }
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0)
        {
            c.T3 = mem.ReadU16(c.SP + 136);
            mem.WriteU16(c.SP + 192, (ushort)(c.T3));
        }
        c.T2 = mem.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1u : 0u);
        if (c.V0 == 0)
        {
            c.V1 = c.A2 << 16;
        }
        else
        {
            c.V1 = c.A2 << 16;
            mem.WriteU16(c.SP + 200, (ushort)(c.A0));
        }
        // S6 becomes the ceiling of SP+200 over the signed S5+72 halfword d, computed as (SP+200 -
        // 1 + d) / d; e.g. 50 and 16 give 65 / 16 = 4.
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 0x1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0u)
        {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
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
        // The S5+90 halfword is rewritten only when bit 0 of the S5+68 halfword is set. The
        // dividend uses A1, the signed low halfword of SP+144 times S5+72.
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 0x1;
        if (c.V1 == 0)
        {
            c.S6 = c.V0;
        }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
            if (c.A0 == 0u)
            {
                c.V1 = c.A1 << 12;
            }
            else
            {
                // With a nonzero S5+90 value v, the new value is (A1 << 12) / ((15v) >> 6); e.g.
                // A1 = 100 and v = 64 give 409600 / 15 = 27306.
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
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
                mem.WriteU16(c.S5 + 90, (ushort)(c.V1));
                goto L_8005FEF0;
            }
            // With S5+90 zero, the divisor comes from SP+128 = s instead, as ((75s) >> 10) * 60;
            // e.g. s = 200 gives 14 * 60 = 840, and A1 = 100 then gives 409600 / 840 = 487.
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
            if (c.V0 != 0u)
            {
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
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
            mem.WriteU16(c.S5 + 90, (ushort)(c.A1));
        }
        // The block size is 196 header bytes, plus 24 per record counted in SP+184, 56 per unit of
        // SP+176, 4 per (S6 + 3) and 4 per (SP+168 + 1). A tail of 64 bytes follows, or 80 plus 12
        // per entry when the descriptor count is positive. E.g. 3 records, SP+176 = 2, S6 = 4,
        // SP+168 = 1 and no entries give 196 + 72 + 112 + 28 + 8 + 64 = 480.
        L_8005FEF0:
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
        c.V0 = c.S2 + 0x3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = mem.ReadU16(c.SP + 168);
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 0x1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.A0 <= 0x0)
        {
            c.S1 = c.V1 + 64;
        }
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
        c.A1 = 0x0;
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        // The new block's address is kept at GP+1552, and every later use reloads it from there,
        // across the calls. func_800234C4 receives the block, S5 and 196, the size of the header
        // area.
        mem.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 0xC4;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        c.A1 = 0x0;
        c.A2 = 0x2;
        // The header pointers split the block in the order its size was counted: +32 is the record
        // area right after the header, +44 the 28-byte slot area, +36 the S6 + 3 words, +40 the
        // SP+168 + 1 words, and +24 the tail.
        c.V0 = c.S2 << ((int)c.A2 & 31);
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 0xC;
        c.V1 = c.T0 + 196;
        mem.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 = c.V0 + 0x4;
        mem.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 24, c.V1);
        // Block +84 and +86 take SP+192 and SP+200 before func_8009EFC4 runs on block + 80 with 0,
        // 2 and 0. Its result goes to block +28 and is passed as A2 to the first series of
        // func_800A6758 calls.
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        mem.WriteU16(c.T0 + 84, (ushort)(c.T2));
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)(c.T3));
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 1552);
        // The halfword at block +86 grows by 4 plus the S5+104 and S5+106 halfwords. It grows by
        // 40 more when the word at block +8 equals 0x800E0000 - 23524.
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        c.A0 = c.A0 + 0x4;
        mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0)
        {
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
        }
        else
        {
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)(c.V0));
        }
        // Block +80 becomes 256 minus half of SP+192, since the arithmetic shift by 17 both halves
        // it and extends the sign; e.g. 200 gives 156.
        c.V0 = 0x100;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)(c.V0));
        // With a nonzero word at SP+216, block +82 is 120 minus half of the signed block +86
        // value. With zero it is 0xD0 minus the full unsigned halfword. E.g. 100 gives 70 or 108.
        c.T3 = mem.ReadU32(c.SP + 216);
        if (c.T3 != 0x0)
        {
            c.V0 = 0x78;
        }
        else
        {
            c.V0 = 0x78;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 0xD0;
            goto L_8005FE98;
        }
        c.V1 = mem.ReadU16(c.A0 + 86);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        L_8005FE98:
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)(c.V0));
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0x0)
        {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            // The descriptor's +12 gets SP+192 divided by its maximum at +8. Each entry's span,
            // its count times the maximum as a signed halfword, is then centred in SP+192: SP+136
            // takes half the leftover, or 0 when the span is wider. E.g. 200 and a span of 80 give
            // 60.
            if (c.V0 != 0u)
            {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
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
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0x0;
            if ((int)c.V1 <= 0x0)
            {
                mem.WriteU32(c.T2 + 12, c.V0);
            }
            else
            {
                mem.WriteU32(c.T2 + 12, c.V0);
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                // A3 starts at the count field (+8) of the entry 12 bytes above the pointer in
                // SP+92, which is SP+88 after the walk above, and steps 12 bytes per entry.
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    {
                        var tmp = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tmp; c.HI = (uint)((ulong)tmp >> 32);
                    }
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1u : 0u);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.T1 - c.V1;
                    }
                    else
                    {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                        goto L_8005FF3C;
                    }
                    c.V0 = 0x0;
                    L_8005FF3C:
                    mem.WriteU16(c.SP + 136, (ushort)(c.V0));
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                    c.T3 = mem.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 0x1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0)
                    {
                        mem.WriteU32(c.SP + 76, c.V0);
                    }
                    else
                    {
                        mem.WriteU32(c.SP + 76, c.V0);
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // Records are filled last to first. Byte +11 gets the entry number S3, and
                        // both +4 and +8 get index * maximum + (maximum - byte +2 of the linked
                        // data) / 2 + the entry offset. E.g. maximum 16, byte 10, index 2 and
                        // offset 60 give 32 + 3 + 60 = 95.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            {
                                var tmp = (long)(int)c.A1 * (long)(int)c.A0; c.LO = (uint)tmp; c.HI = (uint)((ulong)tmp >> 32);
                            }
                            c.V1 = mem.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.V1 + 11, (byte)(c.S3));
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4, (ushort)(c.S1));
                            if ((int)c.A1 < 0) break;
                            mem.WriteU16(c.V1 + 8, (ushort)(c.S1));
                        }
                        mem.WriteU16(c.V1 + 8, (ushort)(c.S1));
                    }
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1u : 0u);
                    if (c.V0 == 0) break;
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // The tail at block +24 begins with 64 bytes. Block +48 points just past them and
            // block +52 16 bytes later. func_800234C4 gets block +48 with the descriptor and 16,
            // then block +52 with the address in SP+88 and 12 bytes per entry, matching the 80 +
            // 12n tail in the size.
            c.A3 = mem.ReadU32(c.GP + 1552);
            c.A2 = 0x10;
            c.V1 = mem.ReadU32(c.A3 + 24);
            c.A1 = mem.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            mem.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            mem.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88);
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.A0 = mem.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // Block +134 takes S6 and +136 takes SP+168, the two counts that sized the word arrays.
        c.V1 = mem.ReadU32(c.GP + 1552);
        mem.WriteU16(c.V1 + 134, (ushort)(c.S6));
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000;
        mem.WriteU16(c.V1 + 136, (ushort)(c.T3));
        // Unless the pointer in SP+220 equals 0x800E0000 + 21032, its three bytes b set block
        // +128, +129 and +130. ~b masked to 8 bits is 255 - b, which is doubled and replaced by
        // 0xFF when it reaches 256; e.g. 200 gives 110 and 100 gives 255.
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        if (c.T2 == c.V0)
        {
            c.A0 = c.V1;
        }
        else
        {
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = (uint)(~(0u | c.V0));
            c.V0 = c.V1 & 0xFF;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = (uint)(0xFF);
            }
            mem.WriteU8(c.A0 + 128, (byte)(c.V0));
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = (uint)(~(0u | c.V0));
            c.V0 = c.V1 & 0xFF;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = (uint)(0xFF);
            }
            mem.WriteU8(c.A0 + 129, (byte)(c.V0));
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = (uint)(~(0u | c.V0));
            c.V0 = c.V1 & 0xFF;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V0 = c.V1 << 1;
            }
            else
            {
                c.V0 = c.V1 << 1;
                c.V0 = (uint)(0xFF);
            }
            mem.WriteU8(c.A0 + 130, (byte)(c.V0));
        }
        // Fixed header values are stored: +124 = 0x80, +180 = 6, +96 = the word at GP+2008, and
        // +100 = the word at 0x800F0000 + 6444 masked with 786432. S0 walks the word array at
        // block +36.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = (uint)(0x80);
        mem.WriteU16(c.A0 + 124, (ushort)(c.V0));
        c.V0 = 0x6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = mem.ReadU32(c.V0 + 6444);
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        // S6 + 1 calls to func_800A6758 follow, and none when S6 is negative as a halfword. Each
        // gets stack words 0, 0, the block +84 halfword and the S5+72 halfword, with A1 =
        // 0x800D0000 - 6928, A2 = block +28 and A3 = SP+152. Each result is stored in the next
        // word, has its halfword +22 cleared, and goes to func_800A78C0 with (0, 1) and then (1,
        // 1).
        if ((int)c.S3 < 0)
        {
            mem.WriteU32(c.A0 + 100, c.V0);
        }
        else
        {
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0x0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.T3 = mem.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 6928;
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0x0;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, (ushort)(0));
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 0x1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 0x1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) break;
                c.A0 = 0x0;
            }
            c.A0 = 0x0;
        }
        // Two optional results fill the last 2 of the S6 + 3 words, from the halfwords at SP+34
        // and then SP+32, paired with S5+106 and then S5+104. A zero halfword is skipped.
        // Otherwise bit 15 selects 0x800D0000 - 6916 in place of -6928, the low 15 bits go in A3,
        // and SP+28 gets S5+72 times the paired halfword. Block +120, starting at S6 + 1, counts
        // each stored result.
        c.S3 = 0x1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)(c.V0));
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            if (c.V0 == 0x0)
            {
                c.V0 = c.V0 & 0x8000;
            }
            else
            {
                c.V0 = c.V0 & 0x8000;
                if (c.V0 == 0x0)
                {
                    c.V0 = 0x800D0000;
                }
                else
                {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6916;
                    goto L_80060370;
                }
                c.V0 = 0x800D0000;
                c.A1 = c.V0 - 6928;
                L_80060370:
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                {
                    var tmp = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tmp; c.HI = (uint)((ulong)tmp >> 32);
                }
                c.A0 = 0x0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 0x7FFF;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0x0;
                c.A2 = 0x1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 0x1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 0x1;
                mem.WriteU16(c.V1 + 120, (ushort)(c.V0));
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) break;
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // A second pass covers all SP+184 records from the first one, end marker included, with S6
        // reset to 0 as an added base. Each record whose flag bit 0 is set takes the next two
        // 28-byte slots from block +44, an area sized at 56 bytes per unit of SP+176.
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0x0)
        {
            c.S6 = 0x0;
        }
        else
        {
            c.S6 = 0x0;
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 228, c.V0);
            c.FP = 0x1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 0x200;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 0x1;
                if (c.V0 != 0)
                {
                    // Record +12 points at its slots, and +6 gets the S5+74 halfword minus half of
                    // byte +3 of the linked data. Flag bit 1 sets +4 to half of SP+192 less half
                    // of byte +2 (centred); bit 2 sets it to SP+192 minus byte +2.
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 0x2;
                    if (c.V0 == 0)
                    {
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1));
                    }
                    else
                    {
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        goto L_8006055C;
                    }
                    c.V0 = c.A0 & 0x4;
                    if (c.V0 == 0) goto L_8006056C;
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.T3 = mem.ReadU16(c.SP + 192);
                    c.V0 = mem.ReadU8(c.V0 + 2);
                    c.V0 = c.T3 - c.V0;
                    L_8006055C:
                    c.V0 = c.S6 + c.V0;
                    mem.WriteU16(c.S1 + 4, (ushort)(c.V0));
                    goto L_8006058C;
                    // With neither bit set, half of (byte +2 mod 10) is added to +4. Keeping the
                    // high word of a multiply by 0xCCCCCCCD, shifted right 3, divides by 10; e.g.
                    // 27 gives 2 with remainder 7, so 3 is added.
                    L_8006056C:
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU8(c.V0 + 2);
                    c.V0 = 0xCCCC0000;
                    c.V0 = c.V0 | 0xCCCD;
                    {
                        var tmp = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                    }
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 & 0xFF;
                    c.V0 = mem.ReadU16(c.S1 + 4);
                    c.V1 = c.V1 >> 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.S6 + c.V1;
                    mem.WriteU16(c.S1 + 4, (ushort)(c.V1));
                    L_8006058C:
                    c.S2 = 0x0;
                    c.S0 = c.S4 + 16;
                    // Each of the two slots gets 1 at +3, 0xE1000200 at +4, 4 at +11 and 0x64 at
                    // +15, and then func_800A4CBC is called with the slot and slot + 8. Afterwards
                    // bit 1 is set in +15 and +16 takes the record's +4 value.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 0x4;
                        mem.WriteU8(c.S0 - 5, (byte)(c.V0));
                        c.V0 = 0x64;
                        mem.WriteU8(c.S0 - 13, (byte)(c.FP));
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 0x2;
                        mem.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.V0 = c.S2 + 0x1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = (uint)((int)c.V0 < 0x2 ? 1u : 0u);
                        mem.WriteU16(c.S0, (ushort)(c.V1));
                        if (c.V0 == 0) break;
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    // func_80062178 then gets the record and its linked data pointer.
                    func_80062178(c, m);
                }
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0x0) break;
                mem.WriteU32(c.SP + 76, c.V0);
            }
            mem.WriteU32(c.SP + 76, c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 1552);
        // func_800234C4 gets block +32, the first record and 24 bytes for each record counted in
        // SP+184, which matches the record area reserved after the header.
        c.A1 = mem.ReadU32(c.SP + 84);
        c.T3 = mem.ReadU16(c.SP + 184);
        c.A0 = mem.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        // func_80060DB8 gets block +80 and the frame area at SP+40. func_80025BD8 then receives
        // that area and 4, after the word at block +128 is stored at 0x800E0000 - 23488, 8 bytes
        // above its third argument.
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 0x4;
        c.V1 = 0x800E0000;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        mem.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = mem.ReadU32(c.GP + 1552);
        // The result is kept at block +60, and block +88 becomes its halfword +26 minus block +82.
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)(c.V0));
        // A zero word at S5+8 clears block +56; otherwise func_80062798 and func_80062A98 run.
        c.V0 = mem.ReadU32(c.S5 + 8);
        if (c.V0 == 0x0)
        {
            mem.WriteU32(c.A0 + 56, 0);
        }
        else
        {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        // After func_800A42B4(S5), the values saved at SP+232 through SP+268 are reloaded and the
        // 272-byte frame is released before returning.
        func_800A42B4(c, m);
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
        return;
    }
}
