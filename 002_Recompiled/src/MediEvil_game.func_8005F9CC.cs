/*
 * Finishes a group of 24-byte records, then builds one larger structure from them and keeps its
 * pointer in the word at GP+1552. Its inputs are the slots of a 272-byte stack frame (SP+72 to
 * SP+228) and the registers S3, S4, S5, S6 and FP, so the caller must fill these first. Control
 * runs in order: flag checks move the record cursor at SP+76, an optional backward scan marks one
 * record, and a nonzero S4 passes control to func_8005F7B4. Otherwise the code clamps limits, sums
 * a size, allocates and carves the block, positions records, creates child objects, calls
 * follow-up helpers and reloads the saved registers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game 
{
    /// <summary>
    /// Works only through the register context c and the memory m. V0, V1, T2, T3 and LO/HI are
    /// reused as scratch between steps, so a value must be read before the next step overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F9CC(CpuContext c, IMemory m) 
    {
        // The cast throws InvalidCastException when m is any IMemory other than PSMemory.
        PSMemory a = (PSMemory) m;
        // Passes the address of the frame slot SP+72 to func_80060D48. That slot is later used as
        // a byte pointer and as the pointer stored at +8 of a new record.
        c.A0 = (uint) c.SP + 72;
        c.RA = (uint) 0x8005F9D4;
        func_80060D48(c, m);
        // Stores the value returned in V0 at S5+192.
        a.WriteU32((uint) c.S5 + 192, c.V0);
        c.T2 = a.ReadU32((uint) c.SP + 112);
        c.T3 = 1;
        // When the word at SP+112 is not 1, all of the max updates below are skipped. Control goes
        // to L_8005FB50 with T2 set to 1, the value that block compares against.
        if (c.T2 != c.T3) 
        {
            c.T2 = 1;
            goto L_8005FB50;
        }
        c.T2 = 1;
        c.T2 = a.ReadU32((uint) c.SP + 116);
        // When SP+116 is also 1, byte 0x40 is written through the pointer held at SP+72 and the
        // pointer is left as it is. Otherwise the pointer is moved back by 2 bytes.
        if (c.T2 != c.T3) 
        {
            c.V0 = 0x40;
        }
        else
        {
            c.V0 = 0x40;
            c.V1 = a.ReadU32((uint) c.SP + 72);
            a.WriteU8((uint) c.V1, (byte) c.V0);
            goto L_8005FA04;
        }
        c.V0 = a.ReadU32((uint) c.SP + 72);
        c.V0 = c.V0 - 2;
        a.WriteU32((uint) c.SP + 72, c.V0);
    L_8005FA04:
        c.V1 = c.S6 << 16;
        c.T2 = a.ReadU16((uint) c.SP + 136);
        c.T3 = a.ReadU32((uint) c.SP + 72);
        // Both values are shifted left by 16 before the compare, so only their low halfwords
        // count, compared as signed 16-bit numbers. The same pattern appears in most compares
        // below.
        c.V0 = c.T2 << 16;
        c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
        // SP+100 gets the pointer from SP+72 on both paths. SP+136 is raised to S6 only when S6 is
        // larger, which keeps a running maximum.
        if (c.V0 == 0)
        {
            a.WriteU32((uint) c.SP + 100, c.T3);
        }
        else
        {
            a.WriteU32((uint) c.SP + 100, c.T3);
            a.WriteU16((uint) c.SP + 136, (ushort) c.S6);
        }
        c.T3 = a.ReadU16((uint) c.SP + 152);
        c.V1 = c.S3 << 16;
        c.V0 = c.T3 << 16;
        c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
        // Raises the halfword at SP+152 to S3 when S3 is larger.
        if (c.V0 != 0)
        {
            a.WriteU16((uint) c.SP + 152, (ushort) c.S3);
        }
        c.T2 = a.ReadU16((uint) c.SP + 128);
        c.T3 = a.ReadU16((uint) c.SP + 152);
        // Adds the new SP+152 maximum into the 16-bit total at SP+128. The total wraps at 65536.
        c.T2 = c.T2 + c.T3;
        a.WriteU16((uint) c.SP + 128, (ushort) c.T2);
        c.T2 = a.ReadU16((uint) c.SP + 144);
        c.FP = c.FP + 1;
        c.V0 = c.T2 << 16;
        c.V0 = (uint) ((int) c.V0 >> 16);
        // FP is incremented first and then compared. For example, with SP+144 = 3 and FP going
        // from 3 to 4, 4 is stored, so SP+144 keeps the largest FP seen.
        c.V0 = (uint) (((int) c.V0 < (int) c.FP) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            a.WriteU16((uint) c.SP + 144, (ushort) c.FP);
        }
        // Resets S3 and S6 to 0, clears SP+160 and SP+112 and sets SP+80 to 1 before going on to
        // the pending-flag stage.
        c.S3 = c.S6;
        c.T3 = 1;
        a.WriteU16((uint) c.SP + 160, (ushort) 0);
        a.WriteU32((uint) c.SP + 80, c.T3);
        a.WriteU32((uint) c.SP + 112, 0);
        goto L_8005FF30;
    L_8005FB3C:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.T2 = a.ReadU32((uint) c.SP + 120);
        c.V0 = c.A0 | c.T2;
        a.WriteU16((uint) c.V1 + 2, (ushort) c.V0);
        goto L_8005FF4C;
    L_8005FB50:
        c.T3 = a.ReadU32((uint) c.SP + 108);
        // Runs only when SP+108 equals T2, which is 1. Otherwise control falls through with the
        // record cursor unchanged.
        if (c.T3 == c.T2)
        {
            c.T3 = a.ReadU16((uint) c.SP + 168);
            c.V0 = a.ReadU32((uint) c.SP + 76);
            c.V1 = a.ReadU32((uint) c.SP + 72);
            a.WriteU32((uint) c.SP + 104, 0);
            a.WriteU32((uint) c.SP + 108, 0);
            // Increments the halfword at SP+168 and sets SP+80 to 2, after clearing SP+104 and
            // SP+108.
            c.T3 = c.T3 + c.T2;
            c.T2 = 2;
            a.WriteU16((uint) c.SP + 168, (ushort) c.T3);
            a.WriteU32((uint) c.SP + 80, c.T2);
            // Fills a 24-byte record at the cursor: +0 gets FP, +2, +4 and +6 get 0, and +8 gets
            // the pointer from SP+72.
            a.WriteU16((uint) c.V0, (ushort) c.FP);
            a.WriteU16((uint) c.V0 + 2, (ushort) 0);
            a.WriteU16((uint) c.V0 + 4, (ushort) 0);
            a.WriteU16((uint) c.V0 + 6, (ushort) 0);
            a.WriteU32((uint) c.V0 + 8, c.V1);
            c.T3 = a.ReadU16((uint) c.SP + 160);
            c.V1 = c.T3 << 16;
            // Shifting left by 16 and then arithmetically right by 14 sign-extends SP+160 and
            // multiplies it by 4. For example, SP+160 = 1 clears the word at record+16.
            c.V1 = (uint) ((int) c.V1 >> 14);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V0 + 24;
            a.WriteU32((uint) c.V1 + 12, 0);
            // Moves the cursor at SP+76 forward by one 24-byte record and clears the +2 flags of
            // the next slot, so it does not yet count as marked.
            a.WriteU32((uint) c.SP + 76, c.V0);
            a.WriteU16((uint) c.V0 + 2, (ushort) 0);
        }
    L_8005FF30:
        c.T2 = a.ReadU32((uint) c.SP + 120);
        // When no bits are pending in SP+120, the scan and the clear are both skipped.
        if (c.T2 == 0)
        {
            goto L_8005FF74;
        }
        c.V1 = a.ReadU32((uint) c.SP + 76);
        c.T3 = a.ReadU32((uint) c.SP + 84);
        c.V1 = c.V1 - 24;
        // Starts at the last record written (cursor − 24). The compare is unsigned, so the scan
        // stops once the pointer drops below the base at SP+84.
        c.V0 = (uint) (c.V1 < c.T3 ? 1 : 0);
        if (c.V0 == 0)
        {
        L_8005FF58:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = a.ReadU16((uint) c.V1 + 2);
            c.V0 = c.A0 & 1;
            // A record whose bit 0 is clear receives the pending bits. When bit 0 is set, the scan
            // steps back 24 bytes. If every record back to the base has bit 0 set, the bits are
            // dropped.
            if (c.V0 == 0)
            {
                goto L_8005FB3C;
            }
            c.T2 = a.ReadU32((uint) c.SP + 84);
            c.V1 = c.V1 - 24;
            c.V0 = (uint) (c.V1 < c.T2 ? 1 : 0);
            if (c.V0 == 0)
            {
                goto L_8005FF58;
            }
        }
    L_8005FF4C:
        a.WriteU32((uint) c.SP + 120, 0);
    L_8005FF74:
        if (c.S4 != 0)
        {
            func_8005F7B4(c, m);
            return;
        }
        c.A0 = a.ReadU32((uint) c.SP + 76);
        c.T3 = a.ReadU32((uint) c.SP + 84);
        // Finds the byte distance from the base at SP+84 to the cursor, which is a multiple of 24.
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        // The shift-and-add chain multiplies by 0x55555555. Three times 0x55555555 wraps to −1, so
        // for 24k the result is −8k. Negating, shifting right by 3 and adding 1 gives k + 1. For
        // example, 72 bytes give 3 records, so 4 is stored at SP+184, counting the terminator
        // written next.
        c.V0 = c.V0 + c.V1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint) ((int) c.V0 >> 3);
        c.V0 = c.V0 + 1;
        a.WriteU16((uint) c.SP + 184, (ushort) c.V0);
        c.V0 = 0xFFFFFFFF;
        // Writes a terminator at the cursor without advancing it: 0xFFFF at +0 and clear flags at
        // +2.
        a.WriteU16((uint) c.A0, (ushort) c.V0);
        a.WriteU16((uint) c.A0 + 2, (ushort) 0);
        c.T2 = a.ReadU16((uint) c.SP + 152);
        c.T3 = a.ReadU16((uint) c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
        // When SP+152 is below SP+208, it takes that value, and SP+136 is set to 13 times it. The
        // shifts and adds compute (x·3·4)+x, so 10 gives 130.
        if (c.V0 == 0)
        {
            c.A0 = (uint) ((int) c.V1 >> 16);
        }
        else
        {
            c.A0 = (uint) ((int) c.V1 >> 16);
            c.T2 = c.T3;
            a.WriteU16((uint) c.SP + 152, (ushort) c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            a.WriteU16((uint) c.SP + 136, (ushort) c.V0);
        }
        c.T3 = a.ReadU32((uint) c.SP + 96);
        c.V0 = a.ReadU32((uint) c.T3 + 4);
        // The structure pointed to by SP+96 has a signed count at +4, a maximum at +8 and a result
        // at +12. With no positive count, this whole sizing stage is skipped.
        if (unchecked((int) c.V0 <= 0))
        {
            c.A1 = 0;
        }
        else
        {
            c.A1 = 0;
            c.V0 = a.ReadU32((uint) c.SP + 92);
            c.T3 = a.ReadU32((uint) c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 0xC;
            // Items are 12 bytes long, taken from just below SP+92 down to SP+88, the last one
            // included. If the two pointers are already equal, the walk does nothing. On both
            // paths SP+92 ends 12 bytes below SP+88.
            if (c.V0 == c.T3)
            {
                a.WriteU32((uint) c.SP + 92, c.T2);
            }
            else
            {
                a.WriteU32((uint) c.SP + 92, c.T2);
                c.A0 = c.T2;
            L_80060108:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.A1 << 16;
                c.V1 = (uint) (short) a.ReadU16((uint) c.A0 + 8);
                c.V0 = (uint) ((int) c.V0 >> 16);
                // A1 keeps the largest signed halfword found at +8 across all items.
                c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
                c.V1 = a.ReadU16((uint) c.A0 + 8);
                if (c.V0 != 0)
                {
                    c.A1 = c.V1;
                }
                c.V0 = (uint) (short) a.ReadU16((uint) c.A0 + 8);
                c.V1 = (uint) (short) a.ReadU16((uint) c.A0 + 10);
                c.T2 = a.ReadU32((uint) c.SP + 84);
                // For each item, +10 is a start index and +8 a count into the 24-byte records at
                // SP+84. S3 runs from count − 1 down to 0 over those records.
                c.S3 = c.V0 - 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = c.T2 + c.V0;
                if (unchecked((int) c.S3 < 0))
                {
                    a.WriteU32((uint) c.SP + 76, c.V1);
                }
                else
                {
                    a.WriteU32((uint) c.SP + 76, c.V1);
                    c.V0 = c.S3 << 1;
                    c.V0 = c.V0 + c.S3;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V0 + c.V1;
                L_800601E4:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32((uint) c.V1 + 16);
                    c.T3 = a.ReadU32((uint) c.SP + 96);
                    c.S1 = a.ReadU8((uint) c.V0 + 2);
                    c.V0 = a.ReadU32((uint) c.T3 + 8);
                    c.V0 = (uint) (((int) c.V0 < (int) c.S1) ? 1 : 0);
                    // Raises the word at P+8, where P is the pointer from SP+96, to byte +2 of the
                    // object each record points to at +16. The compare is signed.
                    if (c.V0 != 0)
                    {
                        a.WriteU32((uint) c.T3 + 8, c.S1);
                    }
                    c.S3 = c.S3 - 1;
                    if (unchecked((int) c.S3 < 0))
                    {
                        goto L_800601E4_after;
                    }
                    c.V1 = c.V1 - 24;
                    goto L_800601E4;
                L_800601E4_after:
                    c.V1 = c.V1 - 24;
                }
                c.V0 = c.A0;
                c.A0 = c.A0 - 0xC;
                c.T2 = a.ReadU32((uint) c.SP + 92);
                c.T3 = a.ReadU32((uint) c.SP + 88);
                c.T2 = c.T2 - 0xC;
                // The test uses the pointer from before the 12-byte step, so the item at SP+88
                // itself is handled before the walk stops.
                if (c.V0 == c.T3)
                {
                    goto L_80060228;
                }
                a.WriteU32((uint) c.SP + 92, c.T2);
                goto L_80060108;
            L_80060228:
                a.WriteU32((uint) c.SP + 92, c.T2);
            }
            c.T2 = a.ReadU32((uint) c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32((uint) c.T2 + 8);
            c.V0 = (uint) ((int) c.V0 >> 16);
            {
                // Multiplies the largest byte value from P+8 by the largest count A1 to get a
                // candidate extent in S1.
                long _m = (long) (int) c.A0 * (long) (int) c.V0;
                c.LO = (uint) _m;
                c.HI = (uint) (_m >> 32);
            }
            c.T2 = a.ReadU16((uint) c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint) ((int) c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint) (((int) c.V0 < (int) c.S1) ? 1 : 0);
            // Takes effect only when S1 exceeds SP+136. Then SP+136 takes S1, and SP+192 is also
            // updated if it is smaller than S1.
            if (c.V0 == 0)
            {
                c.V1 = c.S1 << 16;
            }
            else
            {
                c.V1 = c.S1 << 16;
                c.T3 = a.ReadU16((uint) c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
                if (c.V0 == 0)
                {
                    a.WriteU16((uint) c.SP + 136, (ushort) c.S1);
                }
                else
                {
                    a.WriteU16((uint) c.SP + 136, (ushort) c.S1);
                    c.T2 = a.ReadU32((uint) c.SP + 96);
                    c.V0 = a.ReadU16((uint) c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    // Computes (P+8 + SP+192 − 1) / P+8, a rounded-up division. It ORs in 1 to
                    // make the quotient odd and multiplies it back. For example, with P+8 = 10 and
                    // SP+192 = 45, the quotient 5 gives 50, while 55 gives 6, then 7, then 70.
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    if (c.A0 != 0)
                    {
                        // Division by −1 of 0x80000000 is special-cased to give 0x80000000, and a
                        // zero divisor skips the division, leaving LO as it was. The same guard is
                        // repeated for each division below.
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint) ((int) c.V0 / (int) c.A0);
                            c.HI = (uint) ((int) c.V0 % (int) c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    {
                        long _m = (long) (int) c.S1 * (long) (int) c.A0;
                        c.LO = (uint) _m;
                        c.HI = (uint) (_m >> 32);
                    }
                    c.T2 = c.LO;
                    a.WriteU16((uint) c.SP + 192, (ushort) c.T2);
                }
            }
            c.V0 = a.ReadU16((uint) c.S5 + 72);
            c.V0 = c.V0 + 15;
            // SP+200 is set to the halfword at S5+72 plus 15.
            a.WriteU16((uint) c.SP + 200, (ushort) c.V0);
        }
        c.T2 = a.ReadU16((uint) c.SP + 136);
        c.A2 = a.ReadU16((uint) c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = a.ReadU16((uint) c.SP + 144);
        {
            // Multiplies the counter at SP+144 by the halfword at S5+72. The low 16 bits of the
            // product, sign-extended, are kept in A1 for the S5+90 update below.
            long _m = (long) (int) c.T2 * (long) (int) c.A2;
            c.LO = (uint) _m;
            c.HI = (uint) (_m >> 32);
        }
        c.T3 = a.ReadU16((uint) c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
        c.A0 = c.LO;
        // Raises SP+192 to SP+136 when SP+136 is larger.
        if (c.V0 != 0)
        {
            c.T3 = a.ReadU16((uint) c.SP + 136);
            a.WriteU16((uint) c.SP + 192, (ushort) c.T3);
        }
        c.T2 = a.ReadU16((uint) c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint) ((int) c.V0 >> 16);
        c.V1 = c.T2 << 16;
        // Raises SP+200 to that product when the product is larger.
        c.V0 = (uint) (((int) c.V0 < (int) c.V1) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V1 = c.A2 << 16;
        }
        else
        {
            c.V1 = c.A2 << 16;
            a.WriteU16((uint) c.SP + 200, (ushort) c.A0);
        }
        c.T3 = a.ReadU16((uint) c.SP + 200);
        c.V1 = (uint) ((int) c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint) ((int) c.V0 >> 16);
        c.V0 = c.V0 - 1;
        // Computes the rounded-up quotient (SP+200 + S5+72 − 1) / S5+72 as S6. For example, 50 and
        // 16 give 65/16 = 4. If S5+72 is 0, the product in LO is also 0, so S6 becomes 0.
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0)
        {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint) ((int) c.V0 / (int) c.V1);
                c.HI = (uint) ((int) c.V0 % (int) c.V1);
            }
        }
        c.V0 = c.LO;
        c.V1 = a.ReadU16((uint) c.S5 + 68);
        c.V1 = c.V1 & 1;
        // This step runs only when bit 0 of S5+68 is set. It rewrites the halfword at S5+90.
        if (c.V1 == 0)
        {
            c.S6 = c.V0;
        }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint) (short) a.ReadU16((uint) c.S5 + 90);
            if (c.A0 == 0)
            {
                c.V1 = c.A1 << 12;
            }
            else
            {
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                // When S5+90 is nonzero, the divisor is (S5+90·15) >> 6. For example, 64 gives 15,
                // and A1 = 30 then gives 30·4096/15 = 8192.
                c.V0 = (uint) ((int) c.V0 >> 6);
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint) ((int) c.V1 / (int) c.V0);
                        c.HI = (uint) ((int) c.V1 % (int) c.V0);
                    }
                }
                c.V1 = c.LO;
                a.WriteU16((uint) c.S5 + 90, (ushort) c.V1);
                goto L_80060634;
            }
            c.T2 = a.ReadU16((uint) c.SP + 128);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint) ((int) c.V0 >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            // When S5+90 is zero, the divisor is ((SP+128·75) >> 10)·60. For example, SP+128 = 100
            // gives 7·60 = 420, and 122880/420 = 292.
            c.V1 = (uint) ((int) c.V1 >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if (c.V0 != 0)
            {
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint) ((int) c.A1 / (int) c.V0);
                    c.HI = (uint) ((int) c.A1 % (int) c.V0);
                }
            }
            c.A1 = c.LO;
            a.WriteU16((uint) c.S5 + 90, (ushort) c.A1);
        }
    L_80060634:
        c.T2 = a.ReadU16((uint) c.SP + 184);
        c.T3 = a.ReadU16((uint) c.SP + 176);
        c.V1 = c.T2 << 16;
        c.V1 = (uint) ((int) c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        // The size is built from these terms. S4 is 24 times the record count from SP+184, and S3
        // is 56 times SP+176, because the shifts compute (x·16 − x·2)·4. Room is also added for S6
        // + 3 and SP+168 + 1 four-byte words.
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = (uint) ((int) c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.S3 = c.V0 << 2;
        c.V1 = 196 + c.S3;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint) ((int) c.V0 >> 16);
        c.V0 = c.S2 + 3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = a.ReadU16((uint) c.SP + 168);
        c.T3 = a.ReadU32((uint) c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint) ((int) c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = a.ReadU32((uint) c.T3 + 4);
        if (unchecked((int) c.A0 <= 0))
        {
            c.S1 = c.V1 + 0x40;
        }
        else
        {
            // With a positive count at P+4, 0x50 + 12 per item is added instead of 0x40. For
            // example, with count 4, SP+176 = 2, S6 = 3 and SP+168 = 2, the base is
            // 196+96+112+24+12 = 440. That gives 504 with no items, or 580 with five.
            c.S1 = c.V1 + 0x40;
            c.V1 = c.V1 + 0x50;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        // The block returned by func_800A403C is stored at GP+1552. Every later step reaches it
        // through that word.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32((uint) c.GP + 1552, c.A0);
        // Passes the new block, S5 and 0xC4. That is 196, the same offset where the first sub-area
        // begins.
        c.A2 = 0xC4;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << ((int) c.A2 & 31);
        c.T0 = a.ReadU32((uint) c.GP + 1552);
        c.V0 = c.V0 + 0xC;
        c.V1 = c.T0 + 196;
        // Lays out the sub-areas in the same order the size was summed. +32 gets the 24-per-record
        // area, +44 the 56-per-unit area, +36 the S6 + 3 word area, +40 the SP+168 + 1 word area,
        // and +24 the tail.
        a.WriteU32((uint) c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        a.WriteU32((uint) c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        a.WriteU32((uint) c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int) c.A2 & 31);
        c.V0 = c.V0 + 4;
        a.WriteU32((uint) c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32((uint) c.T0 + 24, c.V1);
        c.T2 = a.ReadU16((uint) c.SP + 192);
        c.A3 = c.A1;
        a.WriteU16((uint) c.T0 + 84, (ushort) c.T2);
        c.T3 = a.ReadU16((uint) c.SP + 200);
        c.A0 = c.T0 + 80;
        // Copies the final SP+192 and SP+200 into the block at +84 and +86.
        a.WriteU16((uint) c.T0 + 86, (ushort) c.T3);
        c.RA = 0x80060624;
        // Calls func_8009EFC4 with block+80, A1 = 0, A2 = 2 and A3 = 0. Its result is stored at
        // block+28.
        func_8009EFC4(c, m);
        c.A1 = a.ReadU32((uint) c.GP + 1552);
        c.A0 = a.ReadU16((uint) c.A1 + 86);
        a.WriteU32((uint) c.A1 + 28, c.V0);
        c.A0 = c.A0 + 4;
        a.WriteU16((uint) c.A1 + 86, (ushort) c.A0);
        c.V0 = a.ReadU16((uint) c.S5 + 104);
        c.V1 = a.ReadU16((uint) c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = a.ReadU32((uint) c.A1 + 8);
        c.V0 = c.V0 - 23524;
        // +86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more when the
        // word at block+8 equals the fixed address built at 553–555.
        if (c.V1 != c.V0)
        {
            a.WriteU16((uint) c.A1 + 86, (ushort) c.A0);
        }
        else
        {
            a.WriteU16((uint) c.A1 + 86, (ushort) c.A0);
            c.V0 = c.A0 + 40;
            a.WriteU16((uint) c.A1 + 86, (ushort) c.V0);
        }
        c.V0 = 256;
        c.T2 = a.ReadU16((uint) c.SP + 192);
        c.A0 = a.ReadU32((uint) c.GP + 1552);
        c.V1 = c.T2 << 16;
        // Shifting left by 16 and arithmetically right by 17 halves the signed SP+192. For
        // example, 100 gives +80 = 256 − 50 = 206.
        c.V1 = (uint) ((int) c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        a.WriteU16((uint) c.A0 + 80, (ushort) c.V0);
        c.T3 = a.ReadU32((uint) c.SP + 216);
        // With SP+216 nonzero, +82 = 0x78 − (+86)/2. With SP+216 zero, the jump skips the halving,
        // so +82 = 0xD0 − (+86). For example, +86 = 60 gives 90 or 148.
        if (c.T3 != 0)
        {
            c.V0 = 0x78;
        }
        else
        {
            c.V0 = 0x78;
            c.V1 = a.ReadU16((uint) c.A0 + 86);
            c.V0 = 0xD0;
            goto L_80060A24;
        }
        c.V1 = a.ReadU16((uint) c.A0 + 86);
        c.V1 = c.V1 << 16;
        c.V1 = (uint) ((int) c.V1 >> 17);
    L_80060A24:
        c.V0 = c.V0 - c.V1;
        a.WriteU16((uint) c.A0 + 82, (ushort) c.V0);
        c.T2 = a.ReadU32((uint) c.SP + 96);
        c.V0 = a.ReadU32((uint) c.T2 + 4);
        if (unchecked((int) c.V0 > 0))
        {
            c.T3 = a.ReadU16((uint) c.SP + 192);
            c.V0 = a.ReadU32((uint) c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint) ((int) c.V1 >> 16);
            // P+12 gets SP+192 divided by P+8.
            if (c.V0 != 0)
            {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint) ((int) c.A0 / (int) c.V0);
                    c.HI = (uint) ((int) c.A0 % (int) c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32((uint) c.T2 + 4);
            c.S3 = 0;
            if (unchecked((int) c.V1 <= 0))
            {
                a.WriteU32((uint) c.T2 + 12, c.V0);
            }
            else
            {
                a.WriteU32((uint) c.T2 + 12, c.V0);
                c.T2 = a.ReadU32((uint) c.SP + 92);
                c.T1 = c.A0;
                // The earlier walk left SP+92 12 bytes below SP+88, so adding 20 points A3 at the
                // +8 count of the first item at SP+88. A3 then steps 12 bytes per item.
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = a.ReadU32((uint) c.SP + 96);
            L_80060B10:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = (uint) (short) a.ReadU16((uint) c.A3);
                c.V0 = a.ReadU32((uint) c.T3 + 8);
                {
                    long _m = (long) (int) c.V1 * (long) (int) c.V0;
                    c.LO = (uint) _m;
                    c.HI = (uint) (_m >> 32);
                }
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V1 = (uint) ((int) c.V0 >> 16);
                c.V0 = (uint) (((int) c.T1 < (int) c.V1) ? 1 : 0);
                // If the item's extent, count·P+8 cut to 16 bits, exceeds SP+192, the offset is 0.
                // Otherwise it is half the leftover space. For example, SP+192 = 100, count 4 and
                // P+8 = 20 give (100 − 80) >> 1 = 10, stored at SP+136.
                if (c.V0 != 0)
                {
                    c.V0 = c.T1 - c.V1;
                }
                else
                {
                    c.V0 = c.T1 - c.V1;
                    c.V0 = c.V0 >> 1;
                    goto L_80060B30;
                }
                c.V0 = 0;
            L_80060B30:
                a.WriteU16((uint) c.SP + 136, (ushort) c.V0);
                c.V0 = (uint) (short) a.ReadU16((uint) c.A3);
                c.V1 = (uint) (short) a.ReadU16((uint) c.A3 + 2);
                c.T3 = a.ReadU32((uint) c.SP + 84);
                c.A1 = c.V0 - 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.T3 + c.V0;
                if (unchecked((int) c.A1 < 0))
                {
                    a.WriteU32((uint) c.SP + 76, c.V0);
                }
                else
                {
                    a.WriteU32((uint) c.SP + 76, c.V0);
                    c.T2 = a.ReadU16((uint) c.SP + 136);
                    c.V0 = c.T2 << 16;
                    c.T0 = (uint) ((int) c.V0 >> 16);
                    c.V0 = c.A1 << 1;
                    c.V0 = c.V0 + c.A1;
                    c.A2 = c.V0 << 3;
                L_80060BE0:
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.T3 = a.ReadU32((uint) c.SP + 96);
                    c.A0 = a.ReadU32((uint) c.T3 + 8);
                    {
                        long _m = (long) (int) c.A1 * (long) (int) c.A0;
                        c.LO = (uint) _m;
                        c.HI = (uint) (_m >> 32);
                    }
                    c.V1 = a.ReadU32((uint) c.SP + 76);
                    c.V1 = c.A2 + c.V1;
                    c.V0 = a.ReadU32((uint) c.V1 + 16);
                    c.A2 = c.A2 - 24;
                    c.V0 = a.ReadU8((uint) c.V0 + 2);
                    c.A1 = c.A1 - 1;
                    // Byte +11 of every record in the item is set to the item index S3.
                    a.WriteU8((uint) c.V1 + 11, (byte) c.S3);
                    c.A0 = c.A0 - c.V0;
                    // Each record gets index·P+8, plus half of P+8 minus its object's byte +2,
                    // plus the item offset. For example, index 2, P+8 = 20, byte 12 and offset 10
                    // give 40 + 4 + 10 = 54. This value is written to both +4 and +8 of the
                    // record.
                    c.S1 = (uint) ((int) c.A0 >> 1);
                    c.T2 = c.LO;
                    c.V0 = c.T2 + c.S1;
                    c.S1 = c.V0 + c.T0;
                    a.WriteU16((uint) c.V1 + 4, (ushort) c.S1);
                    if (unchecked((int) c.A1 < 0))
                    {
                        goto L_80060C08;
                    }
                    a.WriteU16((uint) c.V1 + 8, (ushort) c.S1);
                    goto L_80060BE0;
                L_80060C08:
                    a.WriteU16((uint) c.V1 + 8, (ushort) c.S1);
                }
                c.T3 = a.ReadU32((uint) c.SP + 96);
                c.V0 = a.ReadU32((uint) c.T3 + 4);
                c.S3 = c.S3 + 1;
                c.V0 = (uint) (((int) c.S3 < (int) c.V0) ? 1 : 0);
                if (c.V0 == 0)
                {
                    goto L_80060CA8;
                }
                c.A3 = c.A3 + 12;
                goto L_80060B10;
            L_80060CA8:
                c.A3 = c.A3 + 12;
            }
            c.A3 = a.ReadU32((uint) c.GP + 1552);
            c.A2 = 0x10;
            c.V1 = a.ReadU32((uint) c.A3 + 24);
            c.A1 = a.ReadU32((uint) c.SP + 96);
            c.V0 = c.V1 + 0x40;
            // Points +48 at the tail + 0x40 and +52 at the tail + 0x50. It then passes 16 bytes
            // from P, and 12 bytes per item from SP+88, to func_800234C4, which fills the 0x50 +
            // 12n tail sized earlier.
            a.WriteU32((uint) c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 0x50;
            a.WriteU32((uint) c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = a.ReadU32((uint) c.SP + 88);
            c.T2 = a.ReadU32((uint) c.SP + 96);
            c.V0 = a.ReadU32((uint) c.GP + 1552);
            c.V1 = a.ReadU32((uint) c.T2 + 4);
            c.A0 = a.ReadU32((uint) c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        c.V1 = a.ReadU32((uint) c.GP + 1552);
        // Stores S6 at +134 and the SP+168 count at +136.
        a.WriteU16((uint) c.V1 + 134, (ushort) c.S6);
        c.T3 = a.ReadU16((uint) c.SP + 168);
        c.V0 = 0x800E0000;
        a.WriteU16((uint) c.V1 + 136, (ushort) c.T3);
        c.T2 = a.ReadU32((uint) c.SP + 220);
        c.V0 = c.V0 + 21032;
        // These three bytes are set only when the pointer at SP+220 differs from the fixed address
        // built at 743–746.
        if (c.T2 == c.V0)
        {
            goto L_80060EC8;
        }
        c.A0 = c.V1;
        c.V0 = a.ReadU8((uint) c.T2);
        c.V1 = ~(0 | c.V0);
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 1;
        // Each byte is inverted, doubled and capped at 0xFF. For example, 0xC0 gives 0x3F, then
        // 0x7E, while 0x10 gives 0xEF, then 0x1DE, which is capped to 0xFF. The store keeps only
        // the low byte of the uncapped value, which matches the doubled value when no cap applies.
        c.V0 = (uint) (((int) c.V0 < 256) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = 0xFF;
        }
        a.WriteU8((uint) c.A0 + 128, (byte) c.V0);
        c.T3 = a.ReadU32((uint) c.SP + 220);
        c.V0 = a.ReadU8((uint) c.T3 + 1);
        c.A0 = a.ReadU32((uint) c.GP + 1552);
        c.V1 = ~(0 | c.V0);
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 1;
        c.V0 = (uint) (((int) c.V0 < 256) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = 0xFF;
        }
        a.WriteU8((uint) c.A0 + 129, (byte) c.V0);
        c.T2 = a.ReadU32((uint) c.SP + 220);
        c.V0 = a.ReadU8((uint) c.T2 + 2);
        c.A0 = a.ReadU32((uint) c.GP + 1552);
        c.V1 = ~(0 | c.V0);
        c.V0 = c.V1 & 0xFF;
        c.V0 = c.V0 << 1;
        c.V0 = (uint) (((int) c.V0 < 256) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.V1 << 1;
        }
        else
        {
            c.V0 = c.V1 << 1;
            c.V0 = 0xFF;
        }
        a.WriteU8((uint) c.A0 + 130, (byte) c.V0);
    L_80060EC8:
        c.V0 = c.S6 << 16;
        c.S3 = (uint) ((int) c.V0 >> 16);
        c.A0 = a.ReadU32((uint) c.GP + 1552);
        c.V1 = a.ReadU32((uint) c.GP + 2008);
        c.V0 = 0x80;
        // Sets +124 to 0x80 and +180 to 6, copies the word at GP+2008 to +96, and stores a masked
        // word read from a fixed address at +100.
        a.WriteU16((uint) c.A0 + 124, (ushort) c.V0);
        c.V0 = 6;
        a.WriteU32((uint) c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        a.WriteU32((uint) c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = a.ReadU32((uint) c.V0 + 6444);
        // S0 walks the word area at block+36. This loop writes S6 + 1 pointers to it, and the next
        // loop adds up to two more, which matches the S6 + 3 words allocated.
        c.S0 = a.ReadU32((uint) c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        if (unchecked((int) c.S3 < 0))
        {
            a.WriteU32((uint) c.A0 + 100, c.V0);
        }
        else
        {
            a.WriteU32((uint) c.A0 + 100, c.V0);
            c.A0 = 0;
        L_80060F44:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0x800D0000;
            c.V1 = a.ReadU32((uint) c.GP + 1552);
            c.T3 = a.ReadU16((uint) c.SP + 152);
            c.A1 = c.A1 - 6928;
            // The arguments are four words on the stack at SP+16 to SP+28: 0, 0, block+84 and
            // S5+72. A2 gets block+28 and A3 the signed SP+152.
            a.WriteU32((uint) c.SP + 16, 0);
            a.WriteU32((uint) c.SP + 20, 0);
            c.V0 = (uint) (short) a.ReadU16((uint) c.V1 + 84);
            c.S3 = c.S3 - 1;
            a.WriteU32((uint) c.SP + 24, c.V0);
            c.V0 = (uint) (short) a.ReadU16((uint) c.S5 + 72);
            c.A3 = c.T3 << 16;
            a.WriteU32((uint) c.SP + 28, c.V0);
            c.A2 = a.ReadU32((uint) c.V1 + 28);
            c.A3 = (uint) ((int) c.A3 >> 16);
            c.RA = 0x80060978;
            func_800A6758(c, m);
            c.A1 = 0;
            // The object returned by func_800A6758 is saved at S0 and has its +22 halfword
            // cleared. It is then passed to func_800A78C0 twice, with (0, 1) and (1, 1).
            a.WriteU32((uint) c.S0, c.V0);
            a.WriteU16((uint) c.V0 + 22, (ushort) 0);
            c.A0 = a.ReadU32((uint) c.S0);
            c.A2 = 1;
            c.RA = 0x80060990;
            func_800A78C0(c, m);
            c.A1 = 1;
            c.A2 = c.A1;
            c.A0 = a.ReadU32((uint) c.S0);
            c.S0 = c.S0 + 4;
            c.RA = 0x800609A4;
            func_800A78C0(c, m);
            if (unchecked((int) c.S3 < 0))
            {
                goto L_8006100C;
            }
            c.A0 = 0;
            goto L_80060F44;
        L_8006100C:
            ;
            c.A0 = 0;
        }
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = a.ReadU32((uint) c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        // +120 starts at S6 + 1, the number of pointers just written, and is incremented for each
        // pointer added below.
        a.WriteU16((uint) c.V1 + 120, (ushort) c.V0);
    L_8006103C:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // Two passes, S3 = 1 then 0, read the halfwords at SP+34 then SP+32. In step, S2+104 reads
        // S5+106 then S5+104. A zero halfword adds no object.
        c.V0 = (uint) (short) a.ReadU16((uint) c.S1);
        if (c.V0 == 0)
        {
            c.V0 = c.V0 & 0x8000;
            goto L_806111C8;
        }
        c.V0 = c.V0 & 0x8000;
        // Bit 15 of the halfword picks which of two fixed addresses goes in A1. Only the low 15
        // bits are passed in A3.
        if (c.V0 == 0)
        {
            c.V0 = 0x800D0000;
        }
        else
        {
            c.V0 = 0x800D0000;
            c.A1 = c.V0 - 6916;
            goto L_8006108C;
        }
        c.V0 = 0x800D0000;
        c.A1 = c.V0 - 6928;
    L_8006108C:
        c.A3 = a.ReadU16((uint) c.S1);
        c.V0 = a.ReadU32((uint) c.GP + 1552);
        a.WriteU32((uint) c.SP + 16, 0);
        a.WriteU32((uint) c.SP + 20, 0);
        c.V0 = (uint) (short) a.ReadU16((uint) c.V0 + 84);
        a.WriteU32((uint) c.SP + 24, c.V0);
        c.V1 = a.ReadU16((uint) c.S5 + 72);
        c.V0 = a.ReadU16((uint) c.S2 + 104);
        {
            // The last stack argument is S5+72 times the selected halfword from S5, cut to a
            // signed 16-bit value.
            long _m = (long) (int) c.V1 * (long) (int) c.V0;
            c.LO = (uint) _m;
            c.HI = (uint) (_m >> 32);
        }
        c.A0 = 0;
        c.A2 = a.ReadU32((uint) c.GP + 1504);
        c.A3 = c.A3 & 0x7FFF;
        c.T2 = c.LO;
        c.V0 = c.T2 << 16;
        c.V0 = (uint) ((int) c.V0 >> 16);
        a.WriteU32((uint) c.SP + 28, c.V0);
        c.RA = 0x80060A38;
        func_800A6758(c, m);
        c.A0 = c.V0;
        c.A1 = 0;
        c.A2 = 1;
        a.WriteU32((uint) c.S0, c.A0);
        c.RA = 0x80060A4C;
        func_800A78C0(c, m);
        c.A1 = 1;
        c.A0 = a.ReadU32((uint) c.S0);
        c.A2 = c.A1;
        c.RA = 0x80060A5C;
        func_800A78C0(c, m);
        c.V1 = a.ReadU32((uint) c.GP + 1552);
        c.V0 = a.ReadU16((uint) c.V1 + 120);
        c.S0 = c.S0 + 4;
        c.V0 = c.V0 + 1;
        a.WriteU16((uint) c.V1 + 120, (ushort) c.V0);
    L_806111C8:
        c.S2 = c.S2 - 2;
        c.S3 = c.S3 - 1;
        if (unchecked((int) c.S3 < 0))
        {
            goto L_806111E4;
        }
        c.S1 = c.S1 - 2;
        goto L_8006103C;
    L_806111E4:
        c.S1 = c.S1 - 2;
        c.T3 = a.ReadU16((uint) c.SP + 184);
        c.V1 = a.ReadU32((uint) c.GP + 1552);
        c.T2 = a.ReadU32((uint) c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint) ((int) c.V0 >> 16);
        a.WriteU32((uint) c.SP + 76, c.T2);
        c.S4 = a.ReadU32((uint) c.V1 + 44);
        // S3 is the record count, terminator included. The terminator's flags at +2 are 0, so it
        // fails the bit 0 test and is skipped.
        if (unchecked((int) c.S3 <= 0))
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            c.T3 = a.ReadU16((uint) c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint) ((int) c.V0 >> 17);
            // SP+228 holds half of SP+192. FP and S7 stay fixed for the slot writes below. S6 is 0
            // for the whole loop, so adding it changes nothing.
            a.WriteU32((uint) c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 0x200;
        L_8006126C:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S1 = a.ReadU32((uint) c.SP + 76);
            c.V0 = a.ReadU16((uint) c.S1 + 2);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32((uint) c.S1 + 16);
                c.V1 = a.ReadU16((uint) c.S5 + 74);
                c.A0 = a.ReadU16((uint) c.S1 + 2);
                c.V0 = a.ReadU8((uint) c.V0 + 3);
                // A marked record gets the current slot pointer at +12. Its +6 becomes S5+74 minus
                // half of byte +3 of its object.
                a.WriteU32((uint) c.S1 + 12, c.S4);
                c.V0 = c.V0 >> 1;
                c.V1 = c.V1 - c.V0;
                c.V0 = c.A0 & 2;
                // Bit 1 sets +4 to SP+228 minus half of object byte +2. Bit 2 sets +4 to SP+192
                // minus that byte. With neither bit set, half of (byte mod 10) is added to the
                // existing +4.
                if (c.V0 == 0)
                {
                    a.WriteU16((uint) c.S1 + 6, (ushort) c.V1);
                }
                else
                {
                    a.WriteU16((uint) c.S1 + 6, (ushort) c.V1);
                    c.V0 = a.ReadU32((uint) c.S1 + 16);
                    c.V0 = a.ReadU8((uint) c.V0 + 2);
                    c.T2 = a.ReadU32((uint) c.SP + 228);
                    c.V0 = c.V0 >> 1;
                    c.V0 = c.T2 - c.V0;
                    goto L_806112F4;
                }
                c.V0 = c.A0 & 4;
                if (c.V0 == 0)
                {
                    goto L_806112EC;
                }
                c.V0 = a.ReadU32((uint) c.S1 + 16);
                c.T3 = a.ReadU16((uint) c.SP + 192);
                c.V0 = a.ReadU8((uint) c.V0 + 2);
                c.V0 = c.T3 - c.V0;
            L_806112F4:
                ;
                c.V0 = c.S6 + c.V0;
                a.WriteU16((uint) c.S1 + 4, (ushort) c.V0);
                goto L_80061324;
            L_806112EC:
                c.V0 = a.ReadU32((uint) c.S1 + 16);
                c.V1 = a.ReadU8((uint) c.V0 + 2);
                c.V0 = 0xCCCD0000;
                c.V0 = c.V0 | 0xCCCD;
                {
                    ulong _m = (ulong) c.V1 * (ulong) c.V0;
                    c.LO = (uint) _m;
                    c.HI = (uint) (_m >> 32);
                }
                c.T2 = c.HI;
                c.A0 = c.T2 >> 3;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 1;
                // Multiplying by 0xCCCCCCCD, taking the high word and shifting right by 3 gives
                // x/10. Subtracting ten times that leaves x mod 10. For example, 47 gives 4, then
                // 7, and then 3 is added after the halving.
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 & 0xFF;
                c.V0 = a.ReadU16((uint) c.S1 + 4);
                c.V1 = c.V1 >> 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.S6 + c.V1;
                a.WriteU16((uint) c.S1 + 4, (ushort) c.V1);
            L_80061324:
                ;
                c.S2 = 0;
                c.S0 = c.S4 + 16;
            L_80061338:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S4;
                c.A1 = c.S4 + 8;
                c.V0 = 4;
                // Each marked record fills two 28-byte slots, matching the 56 bytes per unit of
                // SP+176 in the +44 area. Each slot gets fixed bytes at −13, −5 and −1 and the
                // word S7 at −12. It is then passed to func_800A4CBC with slot+8. After that, bit
                // 1 is set at −1 and the record's +4 is copied to +16.
                a.WriteU8((uint) c.S0 - 5, (byte) c.V0);
                c.V0 = 0x64;
                a.WriteU8((uint) c.S0 - 13, (byte) c.FP);
                a.WriteU32((uint) c.S0 - 12, c.S7);
                a.WriteU8((uint) c.S0 - 1, (byte) c.V0);
                c.RA = 0x80060BC8;
                func_800A4CBC(c, m);
                c.V0 = a.ReadU8((uint) c.S0 - 1);
                c.S4 = c.S4 + 28;
                c.V0 = c.V0 | 2;
                a.WriteU8((uint) c.S0 - 1, (byte) c.V0);
                c.V0 = c.S2 + 1;
                c.S2 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V1 = a.ReadU16((uint) c.S1 + 4);
                c.V0 = (uint) (((int) c.V0 < 2) ? 1 : 0);
                a.WriteU16((uint) c.S0, (ushort) c.V1);
                if (c.V0 == 0)
                {
                    goto L_806113E0;
                }
                c.S0 = c.S0 + 28;
                goto L_80061338;
            L_806113E0:
                c.S0 = c.S0 + 28;
                c.A1 = a.ReadU32((uint) c.S1 + 16);
                c.A0 = c.S1;
                c.RA = 0x80060C08;
                // After its two slots, the record and its object pointer are passed to
                // func_80062178.
                func_80062178(c, m);
            }
            c.V0 = a.ReadU32((uint) c.SP + 76);
            c.S3 = c.S3 - 1;
            c.V0 = c.V0 + 24;
            if (unchecked((int) c.S3 <= 0))
            {
                goto L_8006126C_after;
            }
            a.WriteU32((uint) c.SP + 76, c.V0);
            goto L_8006126C;
        L_8006126C_after:
            a.WriteU32((uint) c.SP + 76, c.V0);
        }
        c.V0 = a.ReadU32((uint) c.GP + 1552);
        c.A1 = a.ReadU32((uint) c.SP + 84);
        c.T3 = a.ReadU16((uint) c.SP + 184);
        c.A0 = a.ReadU32((uint) c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint) ((int) c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        // Copies count·24 bytes of records from SP+84, terminator included, into the area at
        // block+32 that was sized for them.
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        c.S0 = c.SP + 40;
        c.A0 = a.ReadU32((uint) c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        // func_80060DB8 gets block+80 and the frame buffer SP+40. That same buffer is then passed
        // to func_80025BD8 with 4.
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = a.ReadU32((uint) c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = a.ReadU32((uint) c.V0 + 128);
        c.A2 = c.A2 - 8;
        // Before that call, the word at block+128, which holds the three bytes set above, is
        // stored at a fixed address. That address minus 8 is passed as A2.
        a.WriteU32((uint) c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = a.ReadU32((uint) c.GP + 1552);
        a.WriteU32((uint) c.A0 + 60, c.V0);
        c.V0 = a.ReadU16((uint) c.V0 + 26);
        c.V1 = a.ReadU16((uint) c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        // The returned pointer is kept at +60. +88 becomes its +26 halfword minus +82.
        a.WriteU16((uint) c.A0 + 88, (ushort) c.V0);
        c.V0 = a.ReadU32((uint) c.S5 + 8);
        // When S5+8 is zero, +56 is cleared. Otherwise func_80062798 and then func_80062A98 are
        // called, with A0 still holding the block pointer.
        if (c.V0 == 0)
        {
            a.WriteU32((uint) c.A0 + 56, 0);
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
        // S5 is passed to func_800A42B4 before the saved registers are reloaded.
        func_800A42B4(c, m);
        c.RA = a.ReadU32((uint) c.SP + 268);
        c.FP = a.ReadU32((uint) c.SP + 264);
        c.S7 = a.ReadU32((uint) c.SP + 260);
        c.S6 = a.ReadU32((uint) c.SP + 256);
        c.S5 = a.ReadU32((uint) c.SP + 252);
        c.S4 = a.ReadU32((uint) c.SP + 248);
        c.S3 = a.ReadU32((uint) c.SP + 244);
        c.S2 = a.ReadU32((uint) c.SP + 240);
        c.S1 = a.ReadU32((uint) c.SP + 236);
        c.S0 = a.ReadU32((uint) c.SP + 232);
        // Reloads RA, FP and S0–S7 from SP+232 to SP+268 and releases the 272-byte frame. This
        // happens only on the path that did not go to func_8005F7B4.
        c.SP = c.SP + 272;
    }
}
