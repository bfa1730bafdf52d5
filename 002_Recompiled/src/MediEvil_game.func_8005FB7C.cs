/*
 * Lays out a list of 24-byte records from the stack into a newly obtained block whose address is
 * kept in the global word at GP+1552, and builds the objects that go with it. It first finishes
 * the record in progress and applies any pending flag bits. It then counts and measures the
 * records, grouped by 12-byte entries, to get a cell size, a width, a height and a count held in
 * S6, and sizes the block from those figures. Next it sets sub-region pointers inside the block,
 * positions every record, and fills two 28-byte slots for each flagged record. State moves through
 * the CpuContext registers, the S5 record and a 272-byte stack frame that the code reads from the
 * start and releases at the end, unless a nonzero S4 sends control to func_8005F7B4 first.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005FB7C(CpuContext c, IMemory m)
    {
        // The memory interface is cast once so the typed ReadU8/ReadU16/ReadU32 and write calls
        // below can be used; every access in this routine goes through mem.
        var mem = (PSMemory)m;
        // Function: func_8005FB7C
        // Address: 0x8005FB7C
        // Section: game

        static void MultiplySigned(CpuContext ctx, uint x, uint y)
        {
            // Both operands are reinterpreted as signed 32-bit values, and the 64-bit product is
            // split into LO (low word) and HI (high word). For example x = 0xFFFFFFFF and y = 2
            // give -2, so LO = 0xFFFFFFFE and HI = 0xFFFFFFFF. The callers below only read LO.
            long product = (long)(int)x * (int)y;
            ctx.LO = (uint)product;
            ctx.HI = (uint)(product >> 32);
        }

        // Puts the truncating signed quotient in LO and the remainder, which takes the sign of the
        // dividend, in HI; -7 divided by 2 gives LO = -3 and HI = -1.
        static void DivideSigned(CpuContext ctx, uint dividend, uint divisor)
        {
            // A zero divisor returns without touching LO or HI, so a caller that reads LO
            // afterwards gets whatever the previous multiply or divide left there.
            if (divisor == 0)
            {
                return;
            }
            // The one overflowing case, int.MinValue divided by -1, is answered with quotient
            // 0x80000000 and remainder 0 instead of letting C# integer division throw.
            if (dividend == 0x80000000 && divisor == uint.MaxValue)
            {
                ctx.LO = 0x80000000;
                ctx.HI = 0;
            }
            else
            {
                ctx.LO = (uint)((int)dividend / (int)divisor);
                ctx.HI = (uint)((int)dividend % (int)divisor);
            }
        }

        // Passes the address of the stack word SP+72, which later code treats as a write pointer;
        // the V0 result of the call is kept as a halfword at S5+70.
        c.A0 = c.SP + 72;                                         // ADDIU A0, SP, 0x48
        // RA is loaded with the address the callee would return to; the callee is still an
        // ordinary C# call that returns here.
        c.RA = 0x8005FB84;
        func_80060D48(c, m);                                      // JAL 0x80060D48
        c.V1 = mem.ReadU32(c.GP + 1804);
        mem.WriteU16(c.S5 + 70, (ushort)c.V0);
        // The extra call only happens when the global word at GP+1804 is nonzero, and it takes
        // whatever argument registers are current.
        if (c.V1 != 0)
        {
            c.RA = 0x8005FB9C;
            func_8006D960(c, m);
        }
        // The halfword stored just before is sign-extended before it is handed to func_8006DB4C.
        c.A0 = (uint)(short)mem.ReadU16(c.S5 + 70);
        c.RA = 0x8005FBA8;
        func_8006DB4C(c, m);
        c.V1 = c.V0;
        // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword; the
        // same pair is used throughout to read halfwords as signed values.
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 128;
        // The raw result written here is replaced shortly after, so S5+90 ends up as max(result -
        // 128, 1): a result of 100 gives 1 and a result of 300 gives 172.
        mem.WriteU16(c.S5 + 90, (ushort)c.V1);
        if ((int)c.V0 <= 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = c.V1 - 128;
        }
        mem.WriteU16(c.S5 + 90, (ushort)c.V0);
        // A fixed address constant becomes the first word of the S5 record.
        c.V0 = 0x80060000;
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V0 = c.V0 + 16148;
        mem.WriteU32(c.S5, c.V0);
        // Sets bit 0 of the flags halfword S5+68; the same bit is tested later to choose how S5+90
        // is recomputed.
        c.V1 = c.V1 | 1;
        mem.WriteU16(c.S5 + 68, (ushort)c.V1);
        // A value of 1 in SP+112 closes the current run: FP is counted up, S6 and S3 are folded
        // into running maxima, and the per-run state is reset.
        c.T2 = mem.ReadU32(c.SP + 112);
        c.T3 = 1;
        if (c.T2 == c.T3)
        {
            c.T2 = mem.ReadU32(c.SP + 116);
            c.V0 = 64;
            // If SP+116 is also 1, the byte 64 is stored through the pointer in SP+72; otherwise
            // that pointer is moved back by 2 instead.
            if (c.T2 == c.T3)
            {
                c.V1 = mem.ReadU32(c.SP + 72);
                mem.WriteU8(c.V1, (byte)c.V0);
            }
            else
            {
                c.V0 = mem.ReadU32(c.SP + 72);
                c.V0 = c.V0 - 2;
                mem.WriteU32(c.SP + 72, c.V0);
            }
            // Both values are moved into the top 16 bits, so the comparison is a signed 16-bit
            // one; SP+136 keeps the larger, so a stored -5 against S6 = 3 becomes 3.
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16(c.SP + 136);
            c.T3 = mem.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            mem.WriteU32(c.SP + 100, c.T3);
            if (c.V0 != 0)
            {
                mem.WriteU16(c.SP + 136, (ushort)c.S6);
            }
            // The same signed maximum is taken for SP+152 against S3, and the result is then added
            // to the running sum kept in SP+128.
            c.T3 = mem.ReadU16(c.SP + 152);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0)
            {
                mem.WriteU16(c.SP + 152, (ushort)c.S3);
            }
            c.T2 = mem.ReadU16(c.SP + 128);
            c.T3 = mem.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            mem.WriteU16(c.SP + 128, (ushort)c.T2);
            c.T2 = mem.ReadU16(c.SP + 144);
            // FP counts closed runs, and SP+144 keeps the largest value FP has reached.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0u;
            // S6 and S3 are zeroed, SP+160 and SP+112 are cleared and SP+80 is set to 1, so the
            // next run starts from empty counters.
            c.S6 = 0;
            if (c.V0 != 0)
            {
                mem.WriteU16(c.SP + 144, (ushort)c.FP);
            }
            c.S3 = c.S6;
            c.T3 = 1;
            mem.WriteU16(c.SP + 160, 0);
            mem.WriteU32(c.SP + 80, c.T3);
            mem.WriteU32(c.SP + 112, 0);
        }
        else
        {
            // Otherwise a value of 1 in SP+108 finishes the 24-byte record at the address held in
            // SP+76.
            c.T2 = 1;
            c.T3 = mem.ReadU32(c.SP + 108);
            if (c.T3 == c.T2)
            {
                c.T3 = mem.ReadU16(c.SP + 168);
                c.V0 = mem.ReadU32(c.SP + 76);
                c.V1 = mem.ReadU32(c.SP + 72);
                // Both SP+104 and SP+108 are cleared, SP+168 counts finished records, and SP+80
                // becomes 2.
                mem.WriteU32(c.SP + 104, 0);
                mem.WriteU32(c.SP + 108, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                mem.WriteU16(c.SP + 168, (ushort)c.T3);
                mem.WriteU32(c.SP + 80, c.T2);
                // Record layout as written here: FP at +0, three zero halfwords at +2, +4 and +6,
                // and the pointer from SP+72 at +8.
                mem.WriteU16(c.V0, (ushort)c.FP);
                mem.WriteU16(c.V0 + 2, 0);
                mem.WriteU16(c.V0 + 4, 0);
                mem.WriteU16(c.V0 + 6, 0);
                mem.WriteU32(c.V0 + 8, c.V1);
                c.T3 = mem.ReadU16(c.SP + 160);
                c.V1 = c.T3 << 16;
                // Shifting left 16 and then arithmetically right 14 sign-extends SP+160 and
                // multiplies it by 4, so the word cleared is at record +12 + 4 × index; an index
                // of 2 clears +20.
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // SP+76 moves on by one 24-byte record, and the new record's flags halfword at +2
                // is cleared before anything reads it.
                c.V0 = c.V0 + 24;
                mem.WriteU32(c.V1 + 12, 0);
                mem.WriteU32(c.SP + 76, c.V0);
                mem.WriteU16(c.V0 + 2, 0);
            }
        }

        // A nonzero SP+120 holds flag bits to apply. The scan walks backward from the record
        // before SP+76 to the first record at SP+84, using unsigned address comparison, and ORs
        // the bits into the nearest record whose flags lack bit 0. If none qualifies nothing
        // changes, and SP+120 is cleared in either case.
        c.T2 = mem.ReadU32(c.SP + 120);
        if (c.T2 != 0)
        {
            c.V1 = mem.ReadU32(c.SP + 76);
            c.T3 = mem.ReadU32(c.SP + 84);
            c.V1 = c.V1 - 24;
            c.V0 = c.V1 < c.T3 ? 1u : 0u;
            if (c.V0 == 0)
            {
                do
                {
                    // Interrupts.Poll runs on every pass of each loop, so pending interrupt work
                    // can proceed during long scans.
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0)
                    {
                        Interrupts.Poll(c, m);
                        c.T2 = mem.ReadU32(c.SP + 120);
                        c.V0 = c.A0 | c.T2;
                        mem.WriteU16(c.V1 + 2, (ushort)c.V0);
                        break;
                    }
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = c.V1 < c.T2 ? 1u : 0u;
                } while (c.V0 == 0);
            }
            mem.WriteU32(c.SP + 120, 0);
        }

        // When S4 is nonzero, control goes to func_8005F7B4 and this routine returns straight
        // after, skipping both the layout below and the register restore at the end.
        if (c.S4 != 0)
        {
            func_8005F7B4(c, m);
            return;
        }

        // Turns the byte distance d from SP+84 to SP+76 into a record count without dividing. The
        // shift-add chain multiplies by 0x55555555, and negation turns that into a multiply by
        // 0xAAAAAAAB, the inverse of 3 mod 2^32. The >>3 then divides by 8, so d = 72 gives 24,
        // then 3, and 4 after the +1, which counts the record at SP+76 itself.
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
        c.V0 = 0u - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 + 1;
        mem.WriteU16(c.SP + 184, (ushort)c.V0);
        // That current record gets 0xFFFF at +0 and flags of 0, so the flag tests below skip it
        // even though it is included in the count.
        c.V0 = uint.MaxValue;
        mem.WriteU16(c.A0, (ushort)c.V0);
        mem.WriteU16(c.A0 + 2, 0);
        // If SP+208 is larger than SP+152 (signed 16-bit), it replaces SP+152, and SP+136 is set
        // to 13 times it through 3v, 12v and then 13v; v = 10 gives 130.
        c.T2 = mem.ReadU16(c.SP + 152);
        c.T3 = mem.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        c.A0 = (uint)((int)c.V1 >> 16);
        if (c.V0 != 0)
        {
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 152, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136, (ushort)c.V0);
        }

        // SP+96 points to a structure whose word +4 is an entry count, whose +8 receives the
        // widest record byte and whose +12 later receives a quotient. The 12-byte entries are
        // measured only when that count is positive.
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T3 + 4);
        c.A1 = 0;
        if ((int)c.V0 > 0)
        {
            c.V0 = mem.ReadU32(c.SP + 92);
            c.T3 = mem.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            // SP+92 drops by 12 per entry. The walk runs from the entry just below it down to
            // SP+88 inclusive, and is skipped entirely when SP+92 already equals SP+88.
            c.T2 = c.T2 - 12;
            mem.WriteU32(c.SP + 92, c.T2);
            if (c.V0 != c.T3)
            {
                c.A0 = c.T2;
                do
                {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed halfword +8 across all entries. Each entry's +8
                    // minus 1 gives the index of its last record, and +10 × 24 gives the offset of
                    // its first record from SP+84, which is stored back in SP+76.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if (c.V0 != 0)
                    {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    mem.WriteU32(c.SP + 76, c.V1);
                    // The inner walk goes from the last record of the entry to the first, raising
                    // structure +8 to the byte at +2 of each record's +16 pointer.
                    if ((int)c.S3 >= 0)
                    {
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                mem.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            c.V1 = c.V1 - 24;
                        } while ((int)c.S3 >= 0);
                    }
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T3 = mem.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    mem.WriteU32(c.SP + 92, c.T2);
                } while (c.V0 != c.T3);
            }
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            // S1 is the widest byte times the largest count; if it exceeds SP+136 (signed 16-bit),
            // SP+136 takes that value.
            MultiplySigned(c, c.A0, c.V0);
            c.T2 = mem.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
            c.V1 = c.S1 << 16;
            if (c.V0 != 0)
            {
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                mem.WriteU16(c.SP + 136, (ushort)c.S1);
                // When SP+192 is smaller than S1, it is rounded up to an odd multiple of the cell.
                // (cell + SP+192 - 1) / cell is a ceiling division, OR 1 makes the result odd, and
                // the multiply scales it back up. With a cell of 12, 50 gives 61 / 12 = 5 and so
                // 60, while 40 gives 4, then 5, also 60.
                if (c.V0 != 0)
                {
                    c.T2 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    DivideSigned(c, c.V0, c.A0);
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    MultiplySigned(c, c.S1, c.A0);
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // SP+200 starts at S5+72 plus 15; it is only set here, on the path where entries
            // exist.
            c.V0 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            mem.WriteU16(c.SP + 200, (ushort)c.V0);
        }

        // A0 becomes SP+144 × S5+72. SP+192 is lowered to SP+136 if that is smaller, and SP+200 is
        // lowered to the signed low half of A0 if that is smaller.
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 144);
        MultiplySigned(c, c.T2, c.A2);
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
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
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        c.V1 = c.A2 << 16;
        if (c.V0 != 0)
        {
            mem.WriteU16(c.SP + 200, (ushort)c.A0);
        }
        // S6 is the ceiling of SP+200 / S5+72, so 50 and 12 give 61 / 12 = 5. If S5+72 is zero, LO
        // still holds the earlier product.
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        DivideSigned(c, c.V0, c.V1);
        c.V0 = c.LO;
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        c.S6 = c.V0;
        // When bit 0 of S5+68 is set, S5+90 is recomputed as the product in A1 shifted left 12
        // (times 4096) divided by one of two divisors.
        if (c.V1 != 0)
        {
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
            c.V1 = c.A1 << 12;
            if (c.A0 != 0)
            {
                // With a nonzero S5+90, the divisor is (15 × S5+90) >> 6; 64 gives 960 >> 6 = 15.
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                DivideSigned(c, c.V1, c.V0);
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.V1);
            }
            else
            {
                // With S5+90 at zero, the divisor comes from the running sum v in SP+128: (75v >>
                // 10) × 60, so v = 1024 gives 75 and then 4500.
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
                DivideSigned(c, c.A1, c.V0);
                c.A1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.A1);
            }
        }

        // Region sizes: S4 = record count × 24, S3 = SP+176 × 56 (14v then ×4), S2 = the signed S6
        // count, and S0 = signed SP+168.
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
        // The block size is 196 + S4 + S3 + (S6 + 3) × 4 + (SP+168 + 1) × 4 + 64, or + 80 +
        // entries × 12 in place of the 64 when entries exist. For example, 4 records, SP+176 = 1,
        // S6 = 2, SP+168 = 0 and no entries give 196 + 96 + 56 + 20 + 4 + 64 = 436.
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
        c.S1 = c.V1 + 64;
        if ((int)c.A0 > 0)
        {
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        // func_800A403C receives the total size with A1 = 0. Its V0 is stored at GP+1552 and used
        // from here on as the base of the block.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 1552, c.A0);
        // func_800234C4 receives the block, the S5 record and 196, the size of the header reserved
        // ahead of the first region.
        c.A2 = 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << (int)(c.A2 & 31);
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        // The region pointers are laid end to end from base + 196: +32 for the record area (S4
        // bytes), +44 for the slot area (S3), +36 for a pointer list ((S6 + 3) × 4), +40 for
        // (SP+168 + 1) × 4 bytes, and +24 for the tail. The order of these additions must match
        // the size sum above.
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
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        // Width SP+192 goes to +84 and height SP+200 to +86 before func_8009EFC4 is called on
        // block + 80 with 0, 2 and 0; its result is kept at +28.
        mem.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 1552);
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        // The height grows by 4 plus S5+104 and S5+106, and by 40 more when block word +8 equals a
        // fixed address.
        c.A0 = c.A0 + 4;
        mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        if (c.V1 == c.V0)
        {
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)c.V0);
        }
        // Shifting left 16 and arithmetically right 17 halves the signed width, so +80 = 256 -
        // width / 2; a width of 200 gives 156.
        c.V0 = 256;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)c.V0);
        // If SP+216 is nonzero, +82 = 120 - height / 2; otherwise +82 = 208 - height. A height of
        // 100 gives 70 or 108.
        c.T3 = mem.ReadU32(c.SP + 216);
        c.V0 = 120;
        if (c.T3 != 0)
        {
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        }
        else
        {
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 208;
        }
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)c.V0);

        // With entries present, structure +12 = width / widest cell, and every record of every
        // entry is then given a horizontal position.
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0)
        {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            DivideSigned(c, c.A0, c.V0);
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0;
            mem.WriteU32(c.T2 + 12, c.V0);
            if ((int)c.V1 > 0)
            {
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                // A3 points at halfword +8 of the entry 12 bytes past SP+92 and advances 12 bytes
                // per entry, while S3 counts the entry index up from 0.
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    // An entry's span is its record count times the cell. The offset stored in
                    // SP+136 is (width - span) >> 1, which centres the span, or 0 when the span is
                    // wider than the width.
                    MultiplySigned(c, c.V1, c.V0);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    mem.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                    c.T3 = mem.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    mem.WriteU32(c.SP + 76, c.V0);
                    if ((int)c.A1 >= 0)
                    {
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            // Each record's x is index × cell + (cell - its own byte +2) >> 1 +
                            // offset, written to both +4 and +8, and the entry index goes in byte
                            // +11. A cell of 12, a record width of 8, index 2 and offset 10 give
                            // 24 + 2 + 10 = 36.
                            MultiplySigned(c, c.A1, c.A0);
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
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        } while ((int)c.A1 >= 0);
                    }
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (int)c.S3 < (int)c.V0 ? 1u : 0u;
                    c.A3 = c.A3 + 12;
                } while (c.V0 != 0);
            }
            c.A3 = mem.ReadU32(c.GP + 1552);
            // +48 and +52 point 64 and 80 bytes past the tail start. func_800234C4 is called with
            // +48, the SP+96 pointer and 16, then with +52, SP+88 and entries × 12, matching the
            // 80 + entries × 12 bytes reserved in the tail.
            c.A2 = 16;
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

        c.V1 = mem.ReadU32(c.GP + 1552);
        // The S6 count goes to +134 and SP+168 to +136.
        mem.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000;
        mem.WriteU16(c.V1 + 136, (ushort)c.T3);
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        c.A0 = c.V1;
        // Unless SP+220 points at one fixed address, each of the three bytes b it points to
        // becomes min(2 × (255 - b), 255) at +128 to +130. For example, 200 gives 110 and 100
        // gives 255.
        if (c.T2 != c.V0)
        {
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~c.V0;
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            c.V0 = c.V0 != 0 ? c.V1 << 1 : 255u;
            mem.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~c.V0;
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            c.V0 = c.V0 != 0 ? c.V1 << 1 : 255u;
            mem.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~c.V0;
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            c.V0 = c.V0 != 0 ? c.V1 << 1 : 255u;
            mem.WriteU8(c.A0 + 130, (byte)c.V0);
        }

        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = 128;
        // Fixed settings are stored: +124 = 128 and +180 = 6. +96 is copied from the global word
        // at GP+2008, and +100 keeps only bits 18 and 19 (mask 0xC0000) of a word at a fixed
        // address.
        mem.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 0xC0000;
        c.V0 = mem.ReadU32(c.V0 + 6444);
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 100, c.V0);
        // This loop runs S6 + 1 times because S3 counts down from the S6 count through 0. Each
        // pass calls func_800A6758 with A0 = 0, a fixed A1, A2 from +28 and A3 = signed SP+152,
        // plus stack arguments at SP+16 to SP+28: two zeros, the width and S5+72.
        if ((int)c.S3 >= 0)
        {
            c.A0 = 0;
            do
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
                c.A1 = 0;
                // Each result is stored in the next word of the pointer list that starts at +36
                // and has its halfword +22 cleared. func_800A78C0 is then called on it with (0, 1)
                // and with (1, 1).
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, 0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                c.A0 = 0;
            } while ((int)c.S3 >= 0);
        }

        // +120 starts at S6 + 1, the number of objects made so far, and is incremented for each
        // further object.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)c.V0);
        // The loop makes two passes, S1 going from SP+34 to SP+32 and S2 from S5+2 to S5, so the
        // halfword read at S2+104 is S5+106 and then S5+104. A zero halfword at S1 is skipped.
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            if (c.V0 != 0)
            {
                // Bit 15 of the halfword chooses between two fixed addresses for A1, and its low
                // 15 bits become A3. The height argument is S5+72 times the paired S5 halfword.
                c.V0 = c.V0 & 0x8000;
                if (c.V0 == 0)
                {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6928;
                }
                else
                {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6916;
                }
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                MultiplySigned(c, c.V1, c.V0);
                c.A0 = 0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 0x7FFF;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            c.S1 = c.S1 - 2;
        } while ((int)c.S3 >= 0);

        // A third pass walks all SP+184 records from SP+84, the 0xFFFF record included but skipped
        // by its zero flags. S4 points at the slot area +44, and SP+228 holds half the width.
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        c.S6 = 0;
        if ((int)c.S3 > 0)
        {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 512;
            do
            {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                // Only records with flag bit 0 take slots. Record +12 receives the slot address,
                // and +6 = S5+74 minus half of byte +3.
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2;
                    mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                    // With flag bit 1, x = half width - half of byte +2. With bit 2, x = width -
                    // byte +2. With neither, half of the byte's last decimal digit is added to the
                    // existing x.
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                    }
                    else
                    {
                        c.V0 = c.A0 & 4;
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.T3 = mem.ReadU16(c.SP + 192);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                        else
                        {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = 0xCCCC0000;
                            c.V0 = c.V0 | 0xCCCD;
                            // Multiplying unsigned by 0xCCCCCCCD and shifting HI right by 3 yields
                            // b / 10, so b - 10 × (b / 10) is b mod 10. For b = 27, HI is 21, the
                            // quotient is 2 and the remainder 7, so 3 is added.
                            ulong product = (ulong)c.V1 * c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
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
                        }
                    }
                    // Each flagged record fills two 28-byte slots: byte +3 = 1, word +4 =
                    // 0xE1000200, byte +11 = 4 and byte +15 = 100. After func_800A4CBC(slot, slot
                    // + 8), bit 1 is set in byte +15 and x is copied to halfword +16. S0 runs 16
                    // bytes ahead of S4, which is why its offsets are negative.
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    do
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
                        c.RA = 0x80060BC8;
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
                        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        c.S0 = c.S0 + 28;
                    } while (c.V0 != 0);
                    // After both slots are filled, func_80062178 receives the record and its +16
                    // pointer.
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                // SP+76 advances 24 bytes on every pass, whether or not the record was flagged.
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                mem.WriteU32(c.SP + 76, c.V0);
            } while ((int)c.S3 > 0);
        }

        // func_800234C4 is called with the +32 area, SP+84 and count × 24, the same size reserved
        // for that region, and func_80062040 follows.
        c.V0 = mem.ReadU32(c.GP + 1552);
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
        // func_80060DB8 receives block + 80 and the stack address SP+40. That same address is
        // later passed to func_80025BD8.
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        // Block word +128, which holds the three clamped bytes, is stored at a fixed address
        // before func_80025BD8 receives SP+40, 4 and that address minus 8.
        mem.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = mem.ReadU32(c.GP + 1552);
        // The result of func_80025BD8 is kept at +60, and +88 = its halfword +26 minus +82.
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)c.V0);
        // A zero word at S5+8 clears +56; otherwise func_80062798 and then func_80062A98 run with
        // the registers as they stand.
        c.V0 = mem.ReadU32(c.S5 + 8);
        if (c.V0 == 0)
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
        // func_800A42B4 receives the S5 record as the last call before the saved registers are
        // restored.
        func_800A42B4(c, m);
        // RA, FP and S7 through S0 are reloaded from SP+232 to SP+268 and the 272-byte frame is
        // released; the S4 handoff path skips all of this.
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
