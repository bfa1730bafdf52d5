/*
 * Finishes a pending 24-byte record from the state left in the 272-byte frame, then folds running
 * maxima into frame slots. It measures the 12-byte group entries to find the widest record and the
 * column layout, allocates a block sized for records, rows and groups, and keeps its pointer in
 * the shared word at GP+1552. Every later step re-reads that word after each call. It positions
 * each record, creates one child per row plus up to two optional ones through func_800A6758 and
 * func_800A78C0, and sets up two 28-byte items per visible record. It finishes by handing the
 * object at S5 to func_800A42B4 and releasing the frame. When S4 is nonzero, control passes to
 * func_8005F7B4 before any of the layout work.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;

    public static partial class MediEvil_game {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005FB14(CpuContext c, IMemory m)
        {
            // The cast lets the typed read and write helpers below be used; any other IMemory
            // implementation makes it throw InvalidCastException.
            PSMemory mem = (PSMemory)m;
            // A0 points func_80060D48 at the frame slot SP+72. The value it returns in V0 selects
            // which fields of the object at S5 are set below.
            c.A0 = c.SP + 72U;
            c.RA = 2147875612U;
            func_80060D48(c, m);
            // Result cases: 0 writes both the word at S5+0 and the word at S5+188, 1 writes only
            // S5+188, and 2 writes only S5+0. Any other value, negative ones included, writes
            // nothing and goes straight to L_8005FBD4.
            c.V1 = c.V0;
            c.T3 = 1U;
            if ((c.V1 == c.T3))
            {
                c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
                if ((c.V0 != 0U))
                {
                    if ((c.V1 == 0U))
                    {
                        // Case 0 loads the fixed base that L_8005FBB0 lowers by 3620 before
                        // storing it at S5+0. Execution then leaves the if-else and also performs
                        // the S5+188 store.
                        c.V0 = 2147942400U;
                        goto L_8005FBB0;
                    }
                    c.V0 = 2147942400U;
                    goto L_8005FBD4;
                }
                c.V0 = 2U;
                if ((c.V1 == c.V0))
                {
                    c.V0 = 2147942400U;
                    goto L_8005FBB4;
                }
                c.V0 = 2147942400U;
                goto L_8005FBD4;
                L_8005FBB0:
                ;
                c.V0 -= 3620U;
                mem.WriteU32(c.S5 + 0U, c.V0);
            }
            // Reached by cases 0 and 1: the same fixed base minus 3248 goes to S5+188.
            c.V0 = 2147942400U;
            c.V0 -= 3248U;
            mem.WriteU32(c.S5 + 188U, c.V0);
            goto L_8005FBD4;
            L_8005FBB4:
            ;
            // Case 2 stores the base plus 4520 at S5+0 and leaves S5+188 as it was.
            c.V0 += 4520U;
            mem.WriteU32(c.S5 + 0U, c.V0);
            L_8005FBD4:
            ;
            // SP+112 and SP+116 are tested only for being exactly 1. When SP+112 is not 1, the
            // pending-record step at L_8005FC44 runs instead, with T2 preset to 1 for its
            // comparison.
            c.T2 = mem.ReadU32(c.SP + 112U);
            c.T3 = 1U;
            if ((c.T2 != c.T3))
            {
                c.T2 = 1U;
                goto L_8005FC44;
            }
            c.T2 = 1U;
            // With SP+112 equal to 1, a 1 in SP+116 stores the byte 64 through the pointer in
            // SP+72; anything else moves that pointer back by 2 bytes. In both cases the pointer
            // is then copied to SP+100.
            c.T2 = mem.ReadU32(c.SP + 116U);
            if ((c.T2 != c.T3))
            {
                c.V0 = 64U;
            }
            else
            {
                c.V0 = 64U;
                c.V1 = mem.ReadU32(c.SP + 72U);
                mem.WriteU8(c.V1 + 0U, (byte)c.V0);
                goto L_8005FC38;
            }
            c.V0 = mem.ReadU32(c.SP + 72U);
            c.V0 -= 2U;
            mem.WriteU32(c.SP + 72U, c.V0);
            L_8005FC38:
            ;
            // Signed 16-bit maximum: both sides are shifted into the top half, so only their low
            // 16 bits are compared, and SP+136 takes S6 when S6 is larger. For example, 5 against
            // S6 = 9 stores 9, and 0xFFFF (-1) against 3 stores 3.
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16(c.SP + 136U);
            c.T3 = mem.ReadU32(c.SP + 72U);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
            if ((c.V0 == 0U))
            {
                mem.WriteU32(c.SP + 100U, c.T3);
            }
            else
            {
                mem.WriteU32(c.SP + 100U, c.T3);
                mem.WriteU16(c.SP + 136U, (ushort)(c.S6));
            }
            // The same 16-bit maximum applies to SP+152 against S3, and the result is added into
            // the running total at SP+128.
            c.T3 = mem.ReadU16(c.SP + 152U);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
            if ((c.V0 != 0U))
            {
                mem.WriteU16(c.SP + 152U, (ushort)(c.S3));
            }
            c.T2 = mem.ReadU16(c.SP + 128U);
            c.T3 = mem.ReadU16(c.SP + 152U);
            c.T2 += c.T3;
            mem.WriteU16(c.SP + 128U, (ushort)(c.T2));
            c.T2 = mem.ReadU16(c.SP + 144U);
            // FP is incremented, and SP+144 keeps the largest value seen, comparing the
            // sign-extended halfword against the full FP.
            c.FP += 1U;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = (uint)((int)(c.V0) < (int)(c.FP) ? 1 : 0);
            if ((c.V0 == 0U))
            {
                c.S6 = 0U;
            }
            else
            {
                c.S6 = 0U;
                mem.WriteU16(c.SP + 144U, (ushort)(c.FP));
            }
            // Resets the per-line state: S6 and S3 to zero, the index halfword at SP+160 to zero,
            // SP+80 to 1 and the SP+112 flag to zero. It then jumps to the flag merge at
            // L_8005FDE8.
            c.S3 = c.S6;
            c.T3 = 1U;
            mem.WriteU16(c.SP + 160U, (ushort)0);
            mem.WriteU32(c.SP + 80U, c.T3);
            mem.WriteU32(c.SP + 112U, 0U);
            goto L_8005FDE8;
            // Reached from the backward scan when a record whose flag bit 0 is clear is found. The
            // pending flags in SP+120 are ORed into that record's flag halfword at +2, and
            // L_8005FE78 then clears them.
            L_8005FCB0:
            ;
            Interrupts.Poll(c, m);
            c.T2 = mem.ReadU32(c.SP + 120U);
            c.V0 = (uint)(c.A0 | c.T2);
            mem.WriteU16(c.V1 + 2, (ushort)(c.V0));
            goto L_8005FE78;
            L_8005FC44:
            ;
            // When SP+108 equals 1, a new 24-byte record starts at the write pointer in SP+76.
            // SP+168 is incremented, SP+80 becomes 2, and SP+104 and SP+108 are cleared. The
            // record gets FP at +0, zero halfwords at +2, +4 and +6, and the SP+72 pointer at +8.
            c.T3 = mem.ReadU32(c.SP + 108U);
            if ((c.T3 == c.T2))
            {
                c.T3 = mem.ReadU16(c.SP + 168U);
                c.V0 = mem.ReadU32(c.SP + 76U);
                c.V1 = mem.ReadU32(c.SP + 72U);
                mem.WriteU32(c.SP + 104U, 0U);
                mem.WriteU32(c.SP + 108U, 0U);
                c.T3 += c.T2;
                c.T2 = 2U;
                mem.WriteU16(c.SP + 168U, (ushort)(c.T3));
                mem.WriteU32(c.SP + 80U, c.T2);
                mem.WriteU16(c.V0, (ushort)(c.FP));
                mem.WriteU16(c.V0 + 2, (ushort)0);
                mem.WriteU16(c.V0 + 4, (ushort)0);
                mem.WriteU16(c.V0 + 6, (ushort)0);
                mem.WriteU32(c.V0 + 8, c.V1);
                c.T3 = mem.ReadU16(c.SP + 160U);
                // Shifting left by 16 and then arithmetically right by 14 sign-extends the SP+160
                // index and multiplies it by 4 in one step. Index 2 therefore clears the word at
                // record+20.
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)(c.V1) >> 14);
                c.V1 += c.V0;
                // The write pointer advances by one record, and the flag halfword of the slot
                // after it is zeroed.
                c.V0 += 24U;
                mem.WriteU32(c.V1 + 12, 0U);
                mem.WriteU32(c.SP + 76U, c.V0);
                mem.WriteU16(c.V0 + 2, (ushort)0);
            }
            L_8005FDE8:
            ;
            // Pending flags in SP+120 go to the newest record with flag bit 0 clear. The scan
            // starts one record below the write pointer and steps back 24 bytes while it stays at
            // or above the base in SP+84, using an unsigned compare. If every record down to the
            // base has bit 0 set, the flags are simply dropped.
            c.T2 = mem.ReadU32(c.SP + 120U);
            if ((c.T2 == 0U))
            {
                goto L_8005FE84;
            }
            c.V1 = mem.ReadU32(c.SP + 76U);
            c.T3 = mem.ReadU32(c.SP + 84U);
            c.V1 -= 24U;
            c.V0 = (uint)((c.V1 < c.T3) ? 1 : 0);
            if ((c.V0 == 0U))
            {
                do
                {
                    // Interrupts.Poll runs once at the top of every pass of this loop and of each
                    // loop below.
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1U;
                    if ((c.V0 == 0U))
                    {
                        goto L_8005FCB0;
                    }
                    c.T2 = mem.ReadU32(c.SP + 84U);
                    c.V1 -= 24U;
                    c.V0 = (uint)((c.V1 < c.T2) ? 1 : 0);
                }
                while ((c.V0 == 0U));
            }
            L_8005FE78:
            ;
            // Whether merged or dropped, the pending flags are cleared here.
            mem.WriteU32(c.SP + 120U, 0U);
            L_8005FE84:
            ;
            // A nonzero S4 hands control to func_8005F7B4 and returns right after it. This skips
            // all of the layout below and the register reload at the end.
            if ((c.S4 != 0U))
            {
                func_8005F7B4(c, m);
                return;
            }
            // Record count: the byte distance from base to write pointer is multiplied by
            // 1431655765 through shifts and adds (×5, ×17, ×257, ×65537), negated, and shifted
            // right by 3. For a multiple of 24 this gives the distance over 24. For 48 bytes the
            // product wraps to -16, negation gives 16, and 16>>3 = 2; the +1 makes 3, which counts
            // the terminator written next.
            c.A0 = mem.ReadU32(c.SP + 76U);
            c.T3 = mem.ReadU32(c.SP + 84U);
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 += c.V1;
            c.V1 = c.V0 << 4;
            c.V0 += c.V1;
            c.V1 = c.V0 << 8;
            c.V0 += c.V1;
            c.V1 = c.V0 << 16;
            c.V0 += c.V1;
            c.V0 = 0U - c.V0;
            c.V0 = (uint)((int)(c.V0) >> 3);
            c.V0 += 1U;
            mem.WriteU16(c.SP + 184U, (ushort)(c.V0));
            c.V0 = uint.MaxValue;
            // The record at the write pointer becomes a terminator: 0xFFFF in its first halfword
            // and zeroed flags, so the later per-record pass skips it.
            mem.WriteU16(c.A0 + 0, (ushort)(c.V0));
            mem.WriteU16(c.A0 + 2, (ushort)0);
            // If the halfword at SP+208 exceeds SP+152 (both signed 16-bit), SP+152 takes it.
            // SP+136 is then set to 13 times it, computed as 2x+x, times 4, plus x; for example, 6
            // gives 78.
            c.T2 = mem.ReadU16(c.SP + 152U);
            c.T3 = mem.ReadU16(c.SP + 208U);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
            if ((c.V0 == 0U))
            {
                c.A0 = (uint)((int)(c.V1) >> 16);
            }
            else
            {
                c.A0 = (uint)((int)(c.V1) >> 16);
                c.T2 = c.T3;
                mem.WriteU16(c.SP + 152U, (ushort)(c.T2));
                c.V0 = c.A0 << 1;
                c.V0 += c.A0;
                c.V0 = c.V0 << 2;
                c.V0 += c.A0;
                mem.WriteU16(c.SP + 136U, (ushort)(c.V0));
            }
            // The object that SP+96 points to holds a group count at +4, the widest record at +8
            // and a column count at +12. With a count of zero or less, A1 stays 0 and the
            // measuring below, including the SP+200 setup, is skipped.
            c.T3 = mem.ReadU32(c.SP + 96U);
            c.V0 = mem.ReadU32(c.T3 + 4U);
            if (((int)(c.V0) <= 0))
            {
                c.A1 = 0U;
                goto L_80060134;
            }
            c.A1 = 0U;
            // Walks the 12-byte group entries downward, from one entry below the end pointer in
            // SP+92 to the start pointer in SP+88 inclusive, writing each step's pointer back to
            // SP+92. If the two pointers are already equal, only the decremented pointer is stored
            // and no entry is read.
            c.V0 = mem.ReadU32(c.SP + 92U);
            c.T3 = mem.ReadU32(c.SP + 88U);
            c.T2 = c.V0;
            c.T2 -= 12U;
            if ((c.V0 == c.T3))
            {
                mem.WriteU32(c.SP + 92U, c.T2);
            }
            else
            {
                mem.WriteU32(c.SP + 92U, c.T2);
                c.A0 = c.T2;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest record count, read as a signed halfword at entry+8,
                    // across all entries.
                    c.V0 = c.A1 << 16;
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 8));
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if ((c.V0 != 0U))
                    {
                        c.A1 = c.V1;
                    }
                    // An entry's records start at the base in SP+84 plus 24 times its halfword at
                    // +10. S3 is count-1, so the inner loop visits them from last to first, and a
                    // count of zero or less skips them. For example, start 3 and count 2 visits
                    // base+96, then base+72.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 8));
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 10));
                    c.T2 = mem.ReadU32(c.SP + 84U);
                    c.S3 = c.V0 - 1U;
                    c.V0 = c.V1 << 1;
                    c.V0 += c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)(c.S3) < 0)
                    {
                        mem.WriteU32(c.SP + 76U, c.V1);
                    }
                    else
                    {
                        mem.WriteU32(c.SP + 76U, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 += c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // The byte at +2 of the object each record's word at +16 points to is
                            // compared, signed, with the widest value at [SP+96]+8 and replaces it
                            // when larger.
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96U);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = (uint)((int)(c.V0) < (int)(c.S1) ? 1 : 0);
                            if ((c.V0 != 0U))
                            {
                                mem.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 -= 1U;
                            if ((int)(c.S3) < 0)
                            {
                                break;
                            }
                            c.V1 -= 24U;
                        }
                        c.V1 -= 24U;
                    }
                    c.V0 = c.A0;
                    c.A0 -= 12U;
                    c.T2 = mem.ReadU32(c.SP + 92U);
                    c.T3 = mem.ReadU32(c.SP + 88U);
                    c.T2 -= 12U;
                    if ((c.V0 == c.T3))
                    {
                        break;
                    }
                    mem.WriteU32(c.SP + 92U, c.T2);
                }
                mem.WriteU32(c.SP + 92U, c.T2);
            }
            // The largest count times the widest record gives the full row width in S1; only the
            // low word of the product is used.
            c.T2 = mem.ReadU32(c.SP + 96U);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)(c.V0) >> 16);
            {
                long product = (long)(int)(c.A0) * (long)(int)(c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // If the row width exceeds SP+136 (signed 16-bit), it is stored there. If SP+192 is
            // also below it, SP+192 is rounded up to an odd number of widest-record widths: (width
            // + SP+192 - 1) / width, with bit 0 set, times width. Width 8 with SP+192 = 30 gives
            // 37/8 = 4, then 4|1 = 5, so 40.
            c.T2 = mem.ReadU16(c.SP + 136U);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)(c.V0) < (int)(c.S1) ? 1 : 0);
            if ((c.V0 == 0U))
            {
                c.V1 = c.S1 << 16;
            }
            else
            {
                c.V1 = c.S1 << 16;
                c.T3 = mem.ReadU16(c.SP + 192U);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                if ((c.V0 == 0U))
                {
                    mem.WriteU16(c.SP + 136U, (ushort)(c.S1));
                }
                else
                {
                    mem.WriteU16(c.SP + 136U, (ushort)(c.S1));
                    c.T2 = mem.ReadU32(c.SP + 96U);
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1U;
                    c.V0 += c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    // A zero divisor leaves LO and HI as the preceding multiply set them, so the
                    // quotient read next is that product's low word. The most negative value
                    // divided by -1 gives that value back; the other division blocks below behave
                    // the same way.
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.A0 == 0xffffffff)
                        {
                            c.LO = (uint)0x80000000;
                            c.HI = 0U;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1U;
                    {
                        long product = (long)(int)(c.S1) * (long)(int)(c.A0);
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192U, (ushort)(c.T2));
                }
            }
            // SP+200 is set to the halfword at S5+72 plus 15 only on this path; with no groups it
            // keeps whatever the frame already held.
            c.V0 = mem.ReadU16(c.S5 + 72U);
            c.V0 += 15U;
            mem.WriteU16(c.SP + 200U, (ushort)(c.V0));
            L_80060134:
            ;
            // SP+144 (the largest FP) times the halfword at S5+72 goes into A0. SP+192 is lowered
            // to SP+136 when SP+136 is smaller, comparing signed halfwords.
            c.T2 = mem.ReadU16(c.SP + 136U);
            c.A2 = mem.ReadU16(c.S5 + 72U);
            c.V0 = c.T2 << 16;
            c.T2 = mem.ReadU16(c.SP + 144U);
            {
                long product = (long)(int)(c.T2) * (long)(int)(c.A2);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T3 = mem.ReadU16(c.SP + 192U);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
            c.A0 = c.LO;
            if ((c.V0 != 0U))
            {
                c.T3 = mem.ReadU16(c.SP + 136U);
                mem.WriteU16(c.SP + 192U, (ushort)(c.T3));
            }
            // SP+200 is lowered to that product when the product is smaller, both taken as signed
            // halfwords.
            c.T2 = mem.ReadU16(c.SP + 200U);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)(c.V0) >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
            if ((c.V0 == 0U))
            {
                c.V1 = c.A2 << 16;
            }
            else
            {
                c.V1 = c.A2 << 16;
                mem.WriteU16(c.SP + 200U, (ushort)(c.A0));
            }
            // S6, the row count, is SP+200 divided by the S5+72 halfword, rounded up as (SP+200 -
            // 1 + h) / h; 50 and 16 give 65/16 = 4. A zero S5+72 makes the quotient the low word
            // of the product computed above.
            c.T3 = mem.ReadU16(c.SP + 200U);
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 -= 1U;
            c.V0 += c.V1;
            if ((c.V1 != 0))
            {
                if (c.V0 == 0x80000000 && c.V1 == 0xffffffff)
                {
                    c.LO = (uint)0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // When bit 0 of the S5+68 halfword is set, S5+90 is replaced by the product in A1
            // times 4096, divided by a value derived from S5+90 itself when that is nonzero, or
            // else from the total at SP+128. With the bit clear, S5+90 is left as it was.
            c.V1 = mem.ReadU16(c.S5 + 68U);
            c.V1 &= 1U;
            if ((c.V1 == 0U))
            {
                c.S6 = c.V0;
                goto L_800601EC;
            }
            c.S6 = c.V0;
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.S5 + 90U));
            if ((c.A0 == 0U))
            {
                c.V1 = c.A1 << 12;
            }
            else
            {
                // The divisor from S5+90 is its value times 15, arithmetically shifted right by 6.
                // For example, 64 gives 960>>6 = 15, and a product of 48 then gives 48×4096/15 =
                // 13107.
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 -= c.A0;
                c.V0 = (uint)((int)(c.V0) >> 6);
                if ((c.V0 != 0))
                {
                    if (c.V1 == 0x80000000 && c.V0 == 0xffffffff)
                    {
                        c.LO = (uint)0x80000000;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90U, (ushort)(c.V1));
                goto L_800601BC;
            }
            // The divisor from SP+128 is the sign-extended total times 75 (×5, then ×16 minus
            // itself), shifted right by 10, then times 60 (×15, ×4). For example, 200 gives
            // 15000>>10 = 14, and 14×60 = 840.
            c.T2 = mem.ReadU16(c.SP + 128U);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.A0 = c.V0 << 2;
            c.A0 += c.V0;
            c.V1 = c.A0 << 4;
            c.V1 -= c.A0;
            c.V1 = (uint)((int)(c.V1) >> 10);
            c.V0 = c.V1 << 4;
            c.V0 -= c.V1;
            c.V0 = c.V0 << 2;
            if ((c.V0 != 0))
            {
                if (c.A1 == 0x80000000 && c.V0 == 0xffffffff)
                {
                    c.LO = (uint)0x80000000;
                    c.HI = 0U;
                }
                else
                {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            mem.WriteU16(c.S5 + 90U, (ushort)(c.A1));
            L_800601BC:
            ;
            L_800601EC:
            ;
            // Block size: S4 = records × 24 (terminator included), S3 = 56 × the SP+176 halfword,
            // plus a 196-byte header, (S6+3)×4, (SP+168+1)×4 and 64. With groups, 80 + 12 per
            // group replaces the 64. For example, 3 records, SP+176 = 1, S6 = 2 and SP+168 = 1
            // give 196+72+56+20+8 = 352, so 416 bytes, or 456 with two groups.
            c.T2 = mem.ReadU16(c.SP + 184U);
            c.T3 = mem.ReadU16(c.SP + 176U);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = c.V1 << 1;
            c.V0 += c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 -= c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196U;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.S2 + 3U;
            c.V0 = c.V0 << 2;
            c.V1 += c.V0;
            c.T2 = mem.ReadU16(c.SP + 168U);
            c.T3 = mem.ReadU32(c.SP + 96U);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.S0 + 1U;
            c.V0 = c.V0 << 2;
            c.V1 += c.V0;
            c.A0 = mem.ReadU32(c.T3 + 4U);
            if ((int)(c.A0) <= 0)
            {
                c.S1 = c.V1 + 64U;
                goto L_800603BC;
            }
            c.S1 = c.V1 + 64U;
            c.V1 = c.V1 + 80U;
            c.V0 = c.A0 << 1;
            c.V0 += c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
            L_800603BC:
            ;
            // func_800A403C receives the size and 0, and its result becomes the shared block
            // pointer at GP+1552. func_800234C4 is then called with that block, S5 and 196.
            c.A0 = c.S1;
            c.A1 = 0U;
            c.RA = 2147878320U;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            mem.WriteU32(c.GP + 1552U, c.A0);
            c.A2 = 196U;
            c.RA = 2147878340U;
            func_800234C4(c, m);
            // Sub-table pointers are laid out back to back after the header: +32 holds the record
            // area, +44 sits S4 bytes later, +36 S3 bytes after that, +40 (S6+3)×4 after that, and
            // +24 (SP+168+1)×4 after that. This order mirrors the size sum, so the two must change
            // together.
            c.A1 = 0U;
            c.A2 = 2U;
            c.V0 = c.S2 << (int)(c.A2 & 31);
            c.T0 = mem.ReadU32(c.GP + 1552U);
            c.V0 += 12U;
            c.V1 = c.T0 + 196U;
            mem.WriteU32(c.T0 + 32, c.V1);
            c.V1 = c.V1 + c.S4;
            mem.WriteU32(c.T0 + 44, c.V1);
            c.V1 = c.V1 + c.S3;
            mem.WriteU32(c.T0 + 36, c.V1);
            c.V1 += c.V0;
            c.V0 = c.S0 << (int)(c.A2 & 31);
            c.V0 += 4U;
            mem.WriteU32(c.T0 + 40, c.V1);
            c.V1 += c.V0;
            mem.WriteU32(c.T0 + 24, c.V1);
            // SP+192 and SP+200 go to block+84 and block+86. func_8009EFC4 is then called with
            // block+80, 0, 2 and 0, and its return is stored at block+28.
            c.T2 = mem.ReadU16(c.SP + 192U);
            c.A3 = c.A1;
            mem.WriteU16(c.T0 + 84, (ushort)(c.T2));
            c.T3 = mem.ReadU16(c.SP + 200U);
            c.A0 = c.T0 + 80U;
            mem.WriteU16(c.T0 + 86, (ushort)(c.T3));
            c.RA = 2147878436U;
            func_8009EFC4(c, m);
            c.A1 = mem.ReadU32(c.GP + 1552U);
            // block+86 grows by 4 plus the halfwords at S5+104 and S5+106, and by 40 more when the
            // word at block+8 equals one fixed value.
            c.A0 = mem.ReadU16(c.A1 + 86);
            mem.WriteU32(c.A1 + 28, c.V0);
            c.A0 += 4U;
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
            c.V0 = mem.ReadU16(c.S5 + 104U);
            c.V1 = mem.ReadU16(c.S5 + 106U);
            c.V0 += c.V1;
            c.A0 += c.V0;
            c.V0 = 2148401152U;
            c.V1 = mem.ReadU32(c.A1 + 8);
            c.V0 -= 23524U;
            if ((c.V1 != c.V0))
            {
                mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
            }
            else
            {
                mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
                c.V0 = c.A0 + 40U;
                mem.WriteU16(c.A1 + 86, (ushort)(c.V0));
            }
            // block+80 = 256 minus half of SP+192, using an arithmetic shift, so a value of 100
            // gives 206.
            c.V0 = 256U;
            c.T2 = mem.ReadU16(c.SP + 192U);
            c.A0 = mem.ReadU32(c.GP + 1552U);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            c.V0 -= c.V1;
            mem.WriteU16(c.A0 + 80, (ushort)(c.V0));
            // When SP+216 is nonzero, block+82 is 120 minus half of block+86 (signed). When it is
            // zero, block+82 is 208 minus all of block+86. A block+86 of 100 gives 70 or 108
            // respectively.
            c.T3 = mem.ReadU32(c.SP + 216U);
            if ((c.T3 != 0U))
            {
                c.V0 = 120U;
            }
            else
            {
                c.V0 = 120U;
                c.V1 = mem.ReadU16(c.A0 + 86);
                c.V0 = 208U;
                goto L_80060470;
            }
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            L_80060470:
            ;
            c.V0 -= c.V1;
            mem.WriteU16(c.A0 + 82, (ushort)(c.V0));
            c.T2 = mem.ReadU32(c.SP + 96U);
            c.V0 = mem.ReadU32(c.T2 + 4U);
            // Only with groups: [SP+96]+12 gets how many widest-record columns fit in SP+192, by
            // signed division. Each group is then centred: if count × widest exceeds SP+192 the
            // offset is 0, otherwise it is half the spare width, kept in SP+136.
            if ((int)(c.V0) > 0)
            {
                c.T3 = mem.ReadU16(c.SP + 192U);
                c.V0 = mem.ReadU32(c.T2 + 8U);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)(c.V1) >> 16);
                if ((c.V0 != 0))
                {
                    if (c.A0 == 0x80000000 && c.V0 == 0xffffffff)
                    {
                        c.LO = (uint)0x80000000;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = mem.ReadU32(c.T2 + 4U);
                c.S3 = 0U;
                if ((int)(c.V1) <= 0)
                {
                    mem.WriteU32(c.T2 + 12U, c.V0);
                }
                else
                {
                    mem.WriteU32(c.T2 + 12U, c.V0);
                    c.T2 = mem.ReadU32(c.SP + 92U);
                    c.T1 = c.A0;
                    // A3 starts at [SP+92]+20. Because the earlier walk leaves SP+92 one entry
                    // below the start pointer, this is the count halfword (+8) of the first entry.
                    // A3 then steps 12 bytes per group while S3 counts the groups.
                    c.A3 = c.T2 + 8U;
                    c.A3 = c.A3 + 12U;
                    c.T3 = mem.ReadU32(c.SP + 96U);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = unchecked((uint)(short)mem.ReadU16(c.A3 + 0));
                        c.V0 = mem.ReadU32(c.T3 + 8);
                        {
                            long product = (long)(int)(c.V1) * (long)(int)(c.V0);
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)(c.V0) >> 16);
                        c.V0 = (uint)((int)(c.T1) < (int)(c.V1) ? 1 : 0);
                        if ((c.V0 != 0U))
                        {
                            // The difference is non-negative on this branch, so the logical
                            // halving is exact. For example, area 100 with widest 20 and count 3
                            // gives (100-60)/2 = 20.
                            c.V0 = c.T1 - c.V1;
                        }
                        else
                        {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                            goto L_8006054C;
                        }
                        c.V0 = 0U;
                        L_8006054C:
                        ;
                        mem.WriteU16(c.SP + 136U, (ushort)(c.V0));
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A3 + 0));
                        c.V1 = unchecked((uint)(short)mem.ReadU16(c.A3 + 2));
                        c.T3 = mem.ReadU32(c.SP + 84U);
                        c.A1 = c.V0 - 1U;
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)(c.A1) < 0)
                        {
                            mem.WriteU32(c.SP + 76U, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.SP + 76U, c.V0);
                            c.T2 = mem.ReadU16(c.SP + 136U);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)(c.V0) >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 += c.A1;
                            c.A2 = c.V0 << 3;
                            // A group's records are placed from last to first with x = index ×
                            // widest + (widest - own width)/2 + group offset, written to +4 and
                            // +8; the group index goes to byte +11. Continuing the example, index
                            // 1 of width 14 gets 20 + 3 + 20 = 43.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.T3 = mem.ReadU32(c.SP + 96U);
                                c.A0 = mem.ReadU32(c.T3 + 8);
                                {
                                    long product = (long)(int)(c.A1) * (long)(int)(c.A0);
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V1 = mem.ReadU32(c.SP + 76U);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.A2 = c.A2 - 24U;
                                c.V0 = mem.ReadU8(c.V0 + 2);
                                c.A1 = c.A1 - 1U;
                                mem.WriteU8(c.V1 + 11, (byte)(c.S3));
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)(c.A0) >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                mem.WriteU16(c.V1 + 4, (ushort)(c.S1));
                                if ((int)(c.A1) < 0)
                                {
                                    break;
                                }
                                mem.WriteU16(c.V1 + 8, (ushort)(c.S1));
                            }
                            mem.WriteU16(c.V1 + 8, (ushort)(c.S1));
                        }
                        c.T3 = mem.ReadU32(c.SP + 96U);
                        c.V0 = mem.ReadU32(c.T3 + 4U);
                        c.S3 += 1U;
                        c.V0 = (uint)((int)(c.S3) < (int)(c.V0) ? 1 : 0);
                        if ((c.V0 == 0U))
                        {
                            break;
                        }
                        c.A3 = c.A3 + 12U;
                    }
                    c.A3 = c.A3 + 12U;
                }
                // block+48 and block+52 point 64 and 80 bytes past block+24, matching the
                // group-case size. func_800234C4 is called with block+48, the SP+96 object and 16,
                // then with block+52, the start pointer from SP+88 and 12 bytes per group.
                c.A3 = mem.ReadU32(c.GP + 1552U);
                c.A2 = 16U;
                c.V1 = mem.ReadU32(c.A3 + 24);
                c.A1 = mem.ReadU32(c.SP + 96U);
                c.V0 = c.V1 + 64U;
                mem.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 += 80U;
                mem.WriteU32(c.A3 + 52, c.V1);
                c.RA = 2147878948U;
                func_800234C4(c, m);
                c.A1 = mem.ReadU32(c.SP + 88U);
                c.T2 = mem.ReadU32(c.SP + 96U);
                c.V0 = mem.ReadU32(c.GP + 1552U);
                c.V1 = mem.ReadU32(c.T2 + 4U);
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 2147878984U;
                func_800234C4(c, m);
            }
            // S6, the row count, and the SP+168 counter are stored at block+134 and block+136.
            c.V1 = mem.ReadU32(c.GP + 1552U);
            mem.WriteU16(c.V1 + 134, (ushort)(c.S6));
            c.T3 = mem.ReadU16(c.SP + 168U);
            c.V0 = 2148401152U;
            mem.WriteU16(c.V1 + 136, (ushort)(c.T3));
            // Unless SP+220 holds one fixed value, each of the first three bytes it points to is
            // inverted, doubled and clamped to 255 into block+128 to +130. For example, 200
            // becomes 55×2 = 110, while 50 becomes 205×2 = 410, which clamps to 255.
            c.T2 = mem.ReadU32(c.SP + 220U);
            c.V0 += 21032U;
            if ((c.T2 == c.V0))
            {
                c.A0 = c.V1;
                goto L_80060730;
            }
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2 + 0);
            c.V1 = ~c.V0;
            c.V0 = c.V1 & 255U;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if ((c.V0 != 0U))
            {
                c.V0 = c.V1 << 1;
                goto L_80060714;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255U;
            L_80060714:
            ;
            mem.WriteU8(c.A0 + 128, (byte)(c.V0));
            c.T3 = mem.ReadU32(c.SP + 220U);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552U);
            c.V1 = ~c.V0;
            c.V0 = c.V1 & 255U;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if ((c.V0 != 0U))
            {
                c.V0 = c.V1 << 1;
                goto L_8006073C;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255U;
            L_8006073C:
            ;
            mem.WriteU8(c.A0 + 129, (byte)(c.V0));
            c.T2 = mem.ReadU32(c.SP + 220U);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552U);
            c.V1 = ~c.V0;
            c.V0 = c.V1 & 255U;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if ((c.V0 != 0U))
            {
                c.V0 = c.V1 << 1;
                goto L_80060768;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255U;
            L_80060768:
            ;
            mem.WriteU8(c.A0 + 130, (byte)(c.V0));
            L_80060730:
            ;
            // block+124 becomes 128, block+180 becomes 6, block+96 copies the word at GP+2008, and
            // block+100 keeps only the bits of mask 786432 from a word at a fixed address.
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            c.A0 = mem.ReadU32(c.GP + 1552U);
            c.V1 = mem.ReadU32(c.GP + 2008);
            c.V0 = 128U;
            mem.WriteU16(c.A0 + 124, (ushort)(c.V0));
            c.V0 = 6U;
            mem.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 2148466688U;
            mem.WriteU32(c.A0 + 96, c.V1);
            c.V1 = 786432U;
            c.V0 = mem.ReadU32(c.V0 + 6444);
            c.S0 = mem.ReadU32(c.A0 + 36);
            c.V0 &= c.V1;
            if ((int)(c.S3) < 0)
            {
                mem.WriteU32(c.A0 + 100, c.V0);
                goto L_800608D4;
            }
            // Creates one child per row, S6+1 in all, with S3 counting down from S6 through 0.
            // func_800A6758 gets 0, a fixed value, block+28 and the signed SP+152, plus stack
            // words 0, 0, block+84 and S5+72. Each result fills the next slot of the table at
            // block+36, its halfword +22 is cleared, and func_800A78C0 is called on it with (0,
            // 1), then (1, 1).
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0U;
            do
            {
                Interrupts.Poll(c, m);
                c.A1 = 2148335616U;
                c.V1 = mem.ReadU32(c.GP + 1552U);
                c.T3 = mem.ReadU16(c.SP + 152U);
                c.A1 = c.A1 - 6928U;
                mem.WriteU32(c.SP + 16U, 0U);
                mem.WriteU32(c.SP + 20U, 0U);
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.V1 + 84));
                c.S3 -= 1U;
                mem.WriteU32(c.SP + 24U, c.V0);
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.S5 + 72U));
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28U, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)(c.A3) >> 16);
                c.RA = 2147879288U;
                func_800A6758(c, m);
                c.A1 = 0U;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1U;
                c.RA = 2147879312U;
                func_800A78C0(c, m);
                c.A1 = 1U;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4U;
                c.RA = 2147879332U;
                func_800A78C0(c, m);
                c.A0 = 0U;
            }
            while ((int)(c.S3) >= 0);
            L_800608D4:
            ;
            // Two optional children come from the halfwords at SP+34 and then SP+32, paired with
            // S5+106 and S5+104. Zero skips the child. Otherwise bit 15 picks one of two fixed
            // values, the low 15 bits become the fourth argument, and the stack height is S5+72
            // times the paired halfword. block+120 starts at S6+1 and counts every child made.
            c.S3 = 1U;
            c.S2 = c.S5 + 2U;
            c.S1 = c.SP + 34U;
            c.V1 = mem.ReadU32(c.GP + 1552U);
            c.V0 = c.S6 + c.S3;
            mem.WriteU16(c.V1 + 120, (ushort)(c.V0));
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 0));
                if ((c.V0 == 0U))
                {
                    c.V0 = (uint)((int)c.V0 & 32768U);
                    goto L_80060998;
                }
                c.V0 = (uint)((int)c.V0 & 32768U);
                if ((c.V0 == 0U))
                {
                    c.V0 = 2148335616U;
                }
                else
                {
                    c.V0 = 2148335616U;
                    c.A1 = c.V0 - 6916U;
                    goto L_80060970;
                }
                c.V0 = 2148335616U;
                c.A1 = c.V0 - 6928U;
                L_80060970:
                ;
                c.A3 = mem.ReadU16(c.S1 + 0);
                c.V0 = mem.ReadU32(c.GP + 1552U);
                mem.WriteU32(c.SP + 16U, 0U);
                mem.WriteU32(c.SP + 20U, 0U);
                c.V0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 84));
                mem.WriteU32(c.SP + 24U, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72U);
                c.V0 = mem.ReadU16(c.S2 + 104U);
                {
                    long product = (long)(int)(c.V1) * (long)(int)(c.V0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A0 = 0U;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767U;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                mem.WriteU32(c.SP + 28U, c.V0);
                c.RA = 2147879480U;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0U;
                c.A2 = 1U;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 2147879500U;
                func_800A78C0(c, m);
                c.A1 = 1U;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 2147879516U;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552U);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4U;
                c.V0 += 1U;
                mem.WriteU16(c.V1 + 120, (ushort)(c.V0));
                L_80060998:
                ;
                c.S2 -= 2U;
                c.S3 -= 1U;
                if ((int)(c.S3) < 0)
                {
                    break;
                }
                c.S1 -= 2U;
            }
            c.S1 = c.S1 - 2U;
            // A second pass visits all SP+184 records from the base, terminator included, and acts
            // only on those with flag bit 0 set. SP+228 holds half of SP+192 for centring, and S4
            // walks the 28-byte items from block+44, two per processed record.
            c.T3 = mem.ReadU16(c.SP + 184U);
            c.V1 = mem.ReadU32(c.GP + 1552U);
            c.T2 = mem.ReadU32(c.SP + 84U);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            mem.WriteU32(c.SP + 76U, c.T2);
            c.S4 = mem.ReadU32(c.V1 + 44);
            if ((int)(c.S3) <= 0)
            {
                c.S6 = 0U;
                goto L_80060BF4;
            }
            c.S6 = 0U;
            c.T3 = mem.ReadU16(c.SP + 192U);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 17);
            mem.WriteU32(c.SP + 228U, c.V0);
            c.FP = 1U;
            c.S7 = 3774873600U;
            c.S7 = c.S7 | 512U;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76U);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 &= 1U;
                if ((c.V0 != 0U))
                {
                    // A processed record gets its first item's address at +12, and y at +6 = S5+74
                    // minus half of byte +3 of its target. Flag bit 1 centres x (SP+228 minus half
                    // the width) and bit 2 right-aligns it (SP+192 minus the width). Otherwise x
                    // at +4 grows by half the width's remainder modulo 10.
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU16(c.S5 + 74U);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 -= c.V0;
                    c.V0 = c.A0 & 2U;
                    if ((c.V0 == 0U))
                    {
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1));
                    }
                    else
                    {
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228U);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        goto L_80060B08;
                    }
                    c.V0 = c.A0 & 4U;
                    if ((c.V0 == 0U))
                    {
                        goto L_80060ADC;
                    }
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.T3 = mem.ReadU16(c.SP + 192U);
                    c.V0 = mem.ReadU8(c.V0 + 2);
                    c.V0 = c.T3 - c.V0;
                    L_80060B08:
                    ;
                    c.V0 = c.S6 + c.V0;
                    mem.WriteU16(c.S1 + 4, (ushort)(c.V0));
                    goto L_80060B38;
                    L_80060ADC:
                    ;
                    // The remainder uses the reciprocal built on the next two lines: the high word
                    // of the product, shifted right by 3, is the byte divided by 10, and
                    // subtracting 10 times that leaves the remainder. For example, 37 gives a high
                    // word of 29, 29>>3 = 3 and 37-30 = 7, so x grows by 3.
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU8(c.V0 + 2);
                    c.V0 = 3435921408U;
                    c.V0 = c.V0 | 52429U;
                    {
                        ulong product = (ulong)(c.V1) * (ulong)(c.V0);
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = c.A0 << 2;
                    c.V0 += c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 -= c.V0;
                    c.V1 = c.V1 & 255U;
                    c.V0 = mem.ReadU16(c.S1 + 4);
                    c.V1 = c.V1 >> 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.S6 + c.V1;
                    mem.WriteU16(c.S1 + 4, (ushort)(c.V1));
                    L_80060B38:
                    ;
                    // Each of the record's two 28-byte items gets byte +3 = 1, word +4 = the value
                    // in S7, byte +11 = 4 and byte +15 = 100. func_800A4CBC is then called with
                    // the item and item+8, bit 1 is set in byte +15, and halfword +16 copies the
                    // record's x.
                    c.S2 = 0U;
                    c.S0 = c.S4 + 16U;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8U;
                        c.V0 = 4U;
                        mem.WriteU8(c.S0 - 5, (byte)(c.V0));
                        c.V0 = 100U;
                        mem.WriteU8(c.S0 - 13, (byte)(c.FP));
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.RA = 2147879880U;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28U;
                        c.V0 = c.V0 | 2U;
                        mem.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.V0 = c.S2 + 1U;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
                        mem.WriteU16(c.S0 - 0, (ushort)(c.V1));
                        if ((c.V0 != 0U))
                        {
                            c.S0 = c.S0 + 28U;
                            continue;
                        }
                        break;
                    }
                    // After both items, func_80062178 receives the record and the target pointer
                    // at its +16.
                    c.S0 = c.S0 + 28U;
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 2147879944U;
                    func_80062178(c, m);
                }
                // The counter starts at the SP+184 count, so every record including the terminator
                // is visited once; SP+76 ends one record past the last.
                c.V0 = mem.ReadU32(c.SP + 76U);
                c.S3 -= 1U;
                c.V0 = c.V0 + 24U;
                if ((int)(c.S3) <= 0)
                {
                    break;
                }
                mem.WriteU32(c.SP + 76U, c.V0);
            }
            mem.WriteU32(c.SP + 76U, c.V0);
            L_80060BF4:
            ;
            // func_800234C4 is called with the record area at block+32, the base from SP+84 and
            // records × 24. Then func_80062040 is called, followed by func_80060DB8 with block+80
            // and the frame buffer at SP+40.
            c.V0 = mem.ReadU32(c.GP + 1552U);
            c.A1 = mem.ReadU32(c.SP + 84U);
            c.T3 = mem.ReadU16(c.SP + 184U);
            c.A0 = mem.ReadU32(c.V0 + 32);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 2147880004U;
            func_800234C4(c, m);
            c.RA = 2147880012U;
            func_80062040(c, m);
            c.S0 = c.SP + 40U;
            c.A0 = mem.ReadU32(c.GP + 1552U);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80U;
            c.RA = 2147880032U;
            func_80060DB8(c, m);
            // The word at block+128, holding the three bytes written above plus the one after, is
            // stored at a fixed address. func_80025BD8 then gets SP+40, 4 and another fixed
            // address; its result is kept at block+60, and block+88 becomes its halfword +26 minus
            // block+82.
            c.A0 = c.S0;
            c.A1 = 4U;
            c.V1 = 2148401152U;
            c.V0 = mem.ReadU32(c.GP + 1552U);
            c.A2 = c.V1 - 23488U;
            c.V0 = mem.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8U;
            mem.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 2147880068U;
            func_80025BD8(c, m);
            c.A0 = mem.ReadU32(c.GP + 1552U);
            mem.WriteU32(c.A0 + 60, c.V0);
            c.V0 = mem.ReadU16(c.V0 + 26);
            c.V1 = mem.ReadU16(c.A0 + 82);
            c.V0 -= c.V1;
            mem.WriteU16(c.A0 + 88, (ushort)(c.V0));
            // A nonzero word at S5+8 leads to func_80062798 and func_80062A98, both entered with
            // A0 still holding the block; otherwise block+56 is cleared. func_800A42B4 then
            // receives S5.
            c.V0 = mem.ReadU32(c.S5 + 8);
            if ((c.V0 != 0U))
            {
                c.RA = 2147880132U;
                func_80062798(c, m);
                c.RA = 2147880140U;
                func_80062A98(c, m);
            }
            else
            {
                mem.WriteU32(c.A0 + 56, 0U);
            }
            c.A0 = c.S5;
            c.RA = 2147880148U;
            func_800A42B4(c, m);
            // Reloads RA, FP and S0 through S7 from the top of the frame and releases its 272
            // bytes.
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
            c.SP = c.SP + 272U;
        }
    }
}
