/*
 * Closes off a run of 24-byte records and 12-byte row descriptors kept in the stack frame,
 * measures them, and builds one block whose address is stored at GP+1552. Entry widths come from
 * byte +2 of the object each record points to. Row offsets are centred inside the width held at
 * SP+192, and counts such as SP+184, SP+176, S6 and SP+168 size the block's sub-regions, so the
 * size summed before func_800A403C matches the pointers written after it. The method then fills a
 * pointer array through func_800A6758 and two 28-byte entries per flagged record through
 * func_800A4CBC. It ends with func_80060DB8, func_80025BD8 and func_800A42B4, restores saved
 * registers and pops the 272-byte frame. A non-zero S4 at L_8005FC2C hands control to
 * func_8005F7B4 instead.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005F914(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // SP+216 is set to 1 here. The +82 computation near the end takes its 208 branch only
            // when this word reads zero.
            c.T2 = 1;
            mem.WriteU32(c.SP + 216, c.T2);
            // When SP+112 is not 1, the row-closing work below is skipped and control goes to the
            // SP+108 check at L_8005FB00, with T2 = 1 as the value compared.
            c.T2 = mem.ReadU32(c.SP + 112);
            c.T3 = 1;
            if (c.T2 != c.T3)
            {
                c.T2 = 1;
                goto L_8005FB00;
            }
            c.T2 = 1;
            // If SP+116 is also 1, byte 64 is stored at the address held in SP+72 and that pointer
            // is left unchanged. Otherwise the pointer in SP+72 is moved back by 2 bytes.
            c.T2 = mem.ReadU32(c.SP + 116);
            if (c.T2 != c.T3)
            {
                c.V0 = 64;
            }
            else
            {
                c.V0 = (uint)64;
                c.V1 = mem.ReadU32(c.SP + 72);
                mem.WriteU8(c.V1, (byte)c.V0);
                goto L_8005F980;
            }
            c.V0 = mem.ReadU32(c.SP + 72);
            c.V0 = c.V0 - 2;
            mem.WriteU32(c.SP + 72, c.V0);
        // SP+100 takes the possibly adjusted pointer. SP+136 becomes the larger of itself and S6,
        // compared as signed 16-bit values by shifting both left 16 before the compare.
        L_8005F980:
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16(c.SP + 136);
            c.T3 = mem.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.SP + 100, c.T3);
            }
            else
            {
                mem.WriteU32(c.SP + 100, c.T3);
                mem.WriteU16(c.SP + 136, (ushort)c.S6);
            }
            // Same signed 16-bit maximum for SP+152 against S3. The updated SP+152 is then added
            // into the running total at SP+128, which is truncated to 16 bits on store.
            c.T3 = mem.ReadU16(c.SP + 152);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                mem.WriteU16(c.SP + 152, (ushort)c.S3);
            }
            c.T2 = mem.ReadU16(c.SP + 128);
            c.T3 = mem.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            mem.WriteU16(c.SP + 128, (ushort)c.T2);
            c.T2 = mem.ReadU16(c.SP + 144);
            // FP advances by one and SP+144 keeps the largest FP seen, with SP+144 sign-extended
            // from 16 bits for the compare. Example: SP+144 = 3 and FP goes from 3 to 4, so SP+144
            // becomes 4.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S6 = 0;
            }
            else
            {
                c.S6 = 0;
                mem.WriteU16(c.SP + 144, (ushort)c.FP);
            }
            // S6 and S3 restart at zero, SP+160 is cleared, SP+80 becomes 1 and SP+112 becomes 0.
            // This path then jumps past the SP+108 check, straight to L_8005FB4C.
            c.S3 = c.S6;
            c.T3 = 1;
            mem.WriteU16(c.SP + 160, (ushort)0);
            mem.WriteU32(c.SP + 80, c.T3);
            mem.WriteU32(c.SP + 112, 0);
            goto L_8005FB4C;

        // Reached from the backward scan when a record's +2 halfword has bit 0 clear. The flags in
        // SP+120 are ORed into that halfword, then the scan ends and SP+120 is cleared at
        // L_8005FBA0.
        L_8005FAF0:
            Interrupts.Poll(c, m);
            c.T2 = mem.ReadU32(c.SP + 120);
            c.V0 = c.A0 | c.T2;
            mem.WriteU16(c.V1 + 2, (ushort)c.V0);
            goto L_8005FBA0;
            
        // Runs only on the path where SP+112 was not 1. T2 holds 1, so the block below runs only
        // when SP+108 equals 1.
        L_8005FB00:
            c.T3 = mem.ReadU32(c.SP + 108);
            if (c.T3 == c.T2)
            {
                // Counts one more entry in SP+168, sets SP+80 to 2 and clears SP+104 and SP+108.
                // It then writes a new 24-byte record at the pointer held in SP+76.
                c.T3 = mem.ReadU16(c.SP + 168);
                c.V0 = mem.ReadU32(c.SP + 76);
                c.V1 = mem.ReadU32(c.SP + 72);
                mem.WriteU32(c.SP + 104, 0);
                mem.WriteU32(c.SP + 108, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                mem.WriteU16(c.SP + 168, (ushort)c.T3);
                mem.WriteU32(c.SP + 80, c.T2);
                // Record fields written here: +0 takes FP, +2, +4 and +6 are zeroed, and +8 takes
                // the pointer from SP+72.
                mem.WriteU16(c.V0, (ushort)c.FP);
                mem.WriteU16(c.V0 + 2, (ushort)0);
                mem.WriteU16(c.V0 + 4, (ushort)0);
                mem.WriteU16(c.V0 + 6, (ushort)0);
                mem.WriteU32(c.V0 + 8, c.V1);
                // SP+160 is sign-extended and scaled by 4 in one step (shift left 16, arithmetic
                // right 14). The word at record + 12 + 4×SP+160 is zeroed. With SP+160 = 0 that is
                // record+12.
                c.T3 = mem.ReadU16(c.SP + 160);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // SP+76 advances by one 24-byte record, and the new record's +2 halfword is
                // cleared. The record just written also has +2 cleared, so a scan that starts at
                // SP+76-24 stops on it at once.
                c.V0 = c.V0 + 24;
                mem.WriteU32(c.V1 + 12, 0);
                mem.WriteU32(c.SP + 76, c.V0);
                mem.WriteU16(c.V0 + 2, (ushort)0);
            }
        // When SP+120 holds flags, records are scanned backward in 24-byte steps from the one just
        // before SP+76 down to the base in SP+84, using an unsigned compare. The first record with
        // bit 0 clear in +2 receives the flags. If every scanned record has bit 0 set, or SP+76
        // sits at the base, the flags are dropped. Either way SP+120 ends at zero.
        L_8005FB4C:
            c.T2 = mem.ReadU32(c.SP + 120);
            if (c.T2 == 0)
            {
                goto L_8005FC2C;
            }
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
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0)
                    {
                        goto L_8005FAF0;
                    }
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0);
            }
        L_8005FBA0:
            mem.WriteU32(c.SP + 120, 0);
        // A non-zero S4 passes control to func_8005F7B4 and returns from here. In that case none
        // of the code below runs, including the epilogue that restores saved registers.
        L_8005FC2C:
            if (c.S4 != 0)
            {
                func_8005F7B4(c, m);
                return;
            }

            // SP+184 gets the number of 24-byte records from the base in SP+84 up to SP+76, plus
            // one. The shift-and-add chain multiplies the byte distance by 0x55555555. For a
            // distance of 24k that product is -8k modulo 2^32, so negating and shifting right 3
            // yields k. Example: distance 48 gives -16, then 16, then 2, so SP+184 = 3.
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
            // The record at SP+76 gets 0xFFFF in its first halfword and a cleared +2. The count
            // above includes it, and its bit 0 stays clear.
            c.V0 = uint.MaxValue;
            mem.WriteU16(c.A0, (ushort)c.V0);
            mem.WriteU16(c.A0 + 2, (ushort)0);
            // If SP+152 is below SP+208 (signed 16-bit), SP+152 is raised to it and SP+136 is set
            // to 13 times it, computed as (x×3)<<2 + x. Example: 10 gives 130.
            c.T2 = mem.ReadU16(c.SP + 152);
            c.T3 = mem.ReadU16(c.SP + 208);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = (uint)((int)c.V1 >> 16);
            }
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
            // The measuring block runs only when the signed count at (SP+96)+4 is positive. A1
            // will hold the largest descriptor entry count found.
            c.T3 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.T3 + 4);
            if ((int)c.V0 <= 0)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                // Descriptors are 12 bytes long and lie from SP+88 up to SP+92; they are visited
                // from the last one down to the one at SP+88. SP+92 drops by 12 on each step and
                // ends 12 bytes below SP+88, and the layout loop later adds 12 back to it. When
                // SP+92 already equals SP+88, none are visited and A1 stays 0.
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
                        // Descriptor +8 is a signed entry count and +10 is a start index into the
                        // 24-byte records at SP+84. A1 keeps the largest count, compared as signed
                        // 16-bit.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = mem.ReadU16(c.A0 + 8);
                        if (c.V0 != 0)
                        {
                            c.A1 = c.V1;
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                        c.T2 = mem.ReadU32(c.SP + 84);
                        // S3 starts at count-1. The first record's address is the start index ×
                        // 24, computed as ((n×2+n)<<3). Example: start index 5 gives SP+84 value +
                        // 120, which is also written to SP+76.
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
                            // Visits the descriptor's records from last to first. (SP+96)+8
                            // becomes the largest byte found at offset 2 of the object each record
                            // points to through its +16 word.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.T3 = mem.ReadU32(c.SP + 96);
                                c.S1 = mem.ReadU8(c.V0 + 2);
                                c.V0 = mem.ReadU32(c.T3 + 8);
                                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    mem.WriteU32(c.T3 + 8, c.S1);
                                }
                                c.S3 = c.S3 - 1;
                                if ((int)c.S3 < 0)
                                {
                                    break;
                                }
                                c.V1 = c.V1 - 24;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12;
                        c.T2 = mem.ReadU32(c.SP + 92);
                        c.T3 = mem.ReadU32(c.SP + 88);
                        c.T2 = c.T2 - 12;
                        if (c.V0 == c.T3)
                        {
                            break;
                        }
                        mem.WriteU32(c.SP + 92, c.T2);
                    }
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                c.T2 = mem.ReadU32(c.SP + 96);
                // S1 = widest entry width × largest count, read from LO. If this exceeds SP+136,
                // SP+136 takes it. If SP+192 is also below it, SP+192 is rounded up to a multiple
                // of the widest width with an odd quotient.
                c.V0 = c.A1 << 16;
                c.A0 = mem.ReadU32(c.T2 + 8);
                c.V0 = (uint)((int)c.V0 >> 16);
                {
                    long p = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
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
                    c.T3 = mem.ReadU16(c.SP + 192);
                    c.V0 = c.T3 << 16;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        mem.WriteU16(c.SP + 136, (ushort)c.S1);
                    }
                    else
                    {
                        mem.WriteU16(c.SP + 136, (ushort)c.S1);
                        c.T2 = mem.ReadU32(c.SP + 96);
                        c.V0 = mem.ReadU16(c.T2 + 8);
                        // Rounding is (width + SP+192 - 1) / width, then the low bit is forced on
                        // and the result is multiplied by the width. Example: width 12 and SP+192
                        // = 96 give 107/12 = 8, 8|1 = 9, so SP+192 becomes 108. With width 0 the
                        // divide is skipped and LO keeps the earlier product.
                        c.V1 = c.T3 - 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.A0 != 0)
                        {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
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
                        {
                            long p = (long)(int)c.S1 * (long)(int)c.A0;
                            c.LO = (uint)p;
                            c.HI = (uint)(p >> 32);
                        }
                        c.T2 = c.LO;
                        mem.WriteU16(c.SP + 192, (ushort)c.T2);
                    }
                }
                // SP+200 starts as the row height at S5+72 plus 15.
                c.V0 = mem.ReadU16(c.S5 + 72);
                c.V0 = c.V0 + 15;
                mem.WriteU16(c.SP + 200, (ushort)c.V0);
            }
            c.T2 = mem.ReadU16(c.SP + 136);
            c.A2 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.T2 << 16;
            c.T2 = mem.ReadU16(c.SP + 144);
            {
                // A0 = SP+144 × row height. SP+200 is capped at this value before the row count is
                // taken.
                long p = (long)(int)c.T2 * (long)(int)c.A2;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            // SP+192 is capped to SP+136, compared as signed 16-bit values.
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
            if (c.V0 == 0)
            {
                c.V1 = c.A2 << 16;
            }
            else
            {
                c.V1 = c.A2 << 16;
                mem.WriteU16(c.SP + 200, (ushort)c.A0);
            }
            // S6 = ceil(SP+200 / row height), computed as (SP+200 - 1 + height) / height. Example:
            // SP+200 = 50 and height 16 give 65/16 = 4. If the height is 0 the divide is skipped
            // and S6 takes the product still in LO.
            c.T3 = mem.ReadU16(c.SP + 200);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // Bit 0 of S5+68 selects whether S5+90 is recalculated. A1 is the sign-extended
            // product SP+144 × row height, scaled by 4096 (<<12).
            c.V1 = mem.ReadU16(c.S5 + 68);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0)
            {
                c.S6 = c.V0;
            }
            else
            {
                c.S6 = c.V0;
                c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
                if (c.A0 == 0)
                {
                    c.V1 = c.A1 << 12;
                }
                else
                {
                    c.V1 = c.A1 << 12;
                    // With S5+90 non-zero, the divisor is (S5+90 × 15) >> 6, where ×15 is built as
                    // (x<<4) - x. Example: S5+90 = 64 gives 15; with A1 = 100, 409600 / 15 = 27306
                    // is stored back in S5+90.
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    mem.WriteU16(c.S5 + 90, (ushort)c.V1);
                    goto L_80060820;
                }
                // With S5+90 zero, the divisor comes from the running total at SP+128: ((x × 75)
                // >> 10) × 60, where ×75 is built as (x×5)×16 - x×5. Example: x = 100 gives 7500
                // >> 10 = 7, then 420. A zero divisor skips the divide and leaves LO as the last
                // quotient or product.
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
                if (c.V0 != 0)
                {
                    if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.A1);
            }
        // Sizes for the new block: S4 = SP+184 × 24 bytes of records and S3 = SP+176 × 56 bytes
        // (room for two 28-byte entries each). Added to these are 4 bytes per slot for S6+3 slots
        // and for S0+1 slots (S0 = SP+168), a 196-byte head and 64 more bytes. Example: SP+184 =
        // 3, SP+176 = 1, S6 = 2 and SP+168 = 1 give 72+56+196+20+8+64 = 416.
        L_80060820:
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
            // When (SP+96)+4 holds a positive count n, 16 more bytes plus 12 per descriptor are
            // added. These match the two regions filled through +48 and +52 further down.
            if ((int)c.A0 <= 0)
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
            // func_800A403C receives the size with A1 = 0. Its result is stored at GP+1552, and
            // every later access to the block re-reads that word. func_800234C4 is then called
            // with the block, S5 and 196, the size of the head.
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 0x800605B0u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            mem.WriteU32(c.GP + 1552, c.A0);
            c.A2 = 196;
            c.RA = 0x800605C4u;
            func_800234C4(c, m);
            // Sub-region pointers follow the order the size was summed in: +32 at block+196
            // (records), +44 after S4 bytes, +36 after S3 bytes, +40 after (S2+3)×4 bytes, and +24
            // after (S0+1)×4 bytes. The shifts use A2 = 2, which is still 2 when func_8009EFC4 is
            // called.
            c.A1 = 0;
            c.A2 = 2;
            c.V0 = c.S2 << (int)(c.A2 & 0x1f);
            c.T0 = mem.ReadU32(c.GP + 1552);
            c.V0 = c.V0 + 12;
            c.V1 = c.T0 + 196;
            mem.WriteU32(c.T0 + 32, c.V1);
            c.V1 = c.V1 + c.S4;
            mem.WriteU32(c.T0 + 44, c.V1);
            c.V1 = c.V1 + c.S3;
            mem.WriteU32(c.T0 + 36, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << (int)(c.A2 & 0x1f);
            c.V0 = c.V0 + 4;
            mem.WriteU32(c.T0 + 40, c.V1);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.T0 + 24, c.V1);
            // +84 and +86 take SP+192 and SP+200. func_8009EFC4 is then called on block+80 with A1
            // = A3 = 0, and its result is stored at +28.
            c.T2 = mem.ReadU16(c.SP + 192);
            c.A3 = c.A1;
            mem.WriteU16(c.T0 + 84, (ushort)c.T2);
            c.T3 = mem.ReadU16(c.SP + 200);
            c.A0 = c.T0 + 80;
            mem.WriteU16(c.T0 + 86, (ushort)c.T3);
            c.RA = 0x80060624u;
            func_8009EFC4(c, m);
            // +86 then grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more
            // when the word at +8 equals the fixed address built from 0x800E0000.
            c.A1 = mem.ReadU32(c.GP + 1552);
            c.A0 = mem.ReadU16(c.A1 + 86);
            mem.WriteU32(c.A1 + 28, c.V0);
            c.A0 = c.A0 + 4;
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = mem.ReadU16(c.S5 + 104);
            c.V1 = mem.ReadU16(c.S5 + 106);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000u;
            c.V1 = mem.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 23524;
            if (c.V1 != c.V0)
            {
                mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            }
            else
            {
                mem.WriteU16(c.A1 + 86, (ushort)c.A0);
                c.V0 = c.A0 + 40;
                mem.WriteU16(c.A1 + 86, (ushort)c.V0);
            }
            // +80 = 256 - SP+192/2. The halving is done by sign-extending and shifting right 17 in
            // one step. Example: SP+192 = 108 gives 202.
            c.V0 = 256;
            c.T2 = mem.ReadU16(c.SP + 192);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 80, (ushort)c.V0);
            // +82 = 120 - (+86)/2 when SP+216 is non-zero, as set at entry. When SP+216 is zero,
            // +86 is subtracted from 208 without halving.
            c.T3 = mem.ReadU32(c.SP + 216);
            if (c.T3 != 0)
            {
                c.V0 = 120;
            }
            else
            {
                c.V0 = (uint)120;
                c.V1 = mem.ReadU16(c.A0 + 86);
                c.V0 = (uint)208;
                goto L_80060A1C;
            }
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        L_80060A1C:
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 82, (ushort)c.V0);
            // Descriptor row layout, again only for a positive count at (SP+96)+4. (SP+96)+12 gets
            // SP+192 divided by the widest width. With a zero width the divide is skipped and LO
            // keeps its prior value.
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.T2 + 4);
            if ((int)c.V0 > 0)
            {
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = mem.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0)
                {
                    if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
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
                c.S3 = 0;
                if ((int)c.V1 <= 0)
                {
                    mem.WriteU32(c.T2 + 12, c.V0);
                }
                else
                {
                    mem.WriteU32(c.T2 + 12, c.V0);
                    // A3 starts at SP+92 + 20. Since SP+92 was left 12 below SP+88, this is field
                    // +8 of the first descriptor. Descriptors are now walked forward in 12-byte
                    // steps while S3 counts up to the count at (SP+96)+4.
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 12;
                    c.T3 = mem.ReadU32(c.SP + 96);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Row span = entry count × widest width, truncated to signed 16 bits. If
                        // SP+192 is smaller than the span, the offset stored in SP+136 is 0;
                        // otherwise it is half the spare room. Example: SP+192 = 100 with 2
                        // entries of width 20 gives span 40 and offset 30.
                        c.V1 = (uint)(short)mem.ReadU16(c.A3);
                        c.V0 = mem.ReadU32(c.T3 + 8);
                        {
                            long p = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)p;
                            c.HI = (uint)(p >> 32);
                        }
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = c.T1 - c.V1;
                        }
                        else
                        {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                            goto L_80060B1C;
                        }
                        c.V0 = 0;
                    L_80060B1C:
                        mem.WriteU16(c.SP + 136, (ushort)c.V0);
                        // A1 = count - 1 and A2 = A1 × 24 reach the descriptor's last record from
                        // the start index at +10. Records are filled from last to first.
                        c.V0 = (uint)(short)mem.ReadU16(c.A3);
                        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                        c.T3 = mem.ReadU32(c.SP + 84);
                        c.A1 = c.V0 - 1;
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
                            while (true)
                            {
                                // Each record gets byte +11 = descriptor index S3, and +4 and +8 =
                                // index × widest + (widest - own width)/2 + row offset. LO uses A1
                                // before its decrement. Example: widest 20, offset 30, index 1 of
                                // width 10 gives 20 + 5 + 30 = 55. The last record's +8 is written
                                // after the break.
                                Interrupts.Poll(c, m);
                                c.T3 = mem.ReadU32(c.SP + 96);
                                c.A0 = mem.ReadU32(c.T3 + 8);
                                {
                                    long p = (long)(int)c.A1 * (long)(int)c.A0;
                                    c.LO = (uint)p;
                                    c.HI = (uint)(p >> 32);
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
                                if ((int)c.A1 < 0)
                                {
                                    break;
                                }
                                mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                            }
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        c.T3 = mem.ReadU32(c.SP + 96);
                        c.V0 = mem.ReadU32(c.T3 + 4);
                        c.S3 = c.S3 + 1;
                        c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A3 = c.A3 + 12;
                    }
                    c.A3 = c.A3 + 12;
                }
                // +48 and +52 are set 64 and 80 bytes past the +24 region. func_800234C4 is called
                // with +48, SP+96 and 16, then with +52, SP+88 and count × 12, the same sizes
                // reserved when the block size was summed.
                c.A3 = mem.ReadU32(c.GP + 1552);
                c.A2 = (uint)16;
                c.V1 = mem.ReadU32(c.A3 + 24);
                c.A1 = mem.ReadU32(c.SP + 96);
                c.V0 = c.V1 + 64;
                mem.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                mem.WriteU32(c.A3 + 52, c.V1);
                c.RA = 0x80060824u;
                func_800234C4(c, m);
                c.A1 = mem.ReadU32(c.SP + 88);
                c.T2 = mem.ReadU32(c.SP + 96);
                c.V0 = mem.ReadU32(c.GP + 1552);
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 0x80060848u;
                func_800234C4(c, m);
            }

            // +134 takes the row count S6 and +136 takes the entry count from SP+168.
            c.V1 = mem.ReadU32(c.GP + 1552);
            mem.WriteU16(c.V1 + 134, (ushort)c.S6);
            c.T3 = mem.ReadU16(c.SP + 168);
            c.V0 = 0x800E0000u;
            mem.WriteU16(c.V1 + 136, (ushort)c.T3);
            // Unless SP+220 holds the fixed address built from 0x800E0000, each of the three bytes
            // it points to becomes min(2 × (255 - b), 255), stored at +128, +129 and +130. The
            // test uses (~b & 255) × 2, and the low byte of ~b × 2 is stored when under 256.
            // Example: b = 200 gives 110; b = 100 gives 310, so 255.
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
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = (uint)255;
                }
                mem.WriteU8(c.A0 + 128, (byte)c.V0);
                c.T3 = mem.ReadU32(c.SP + 220);
                c.V0 = mem.ReadU8(c.T3 + 1);
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = (uint)255;
                }
                mem.WriteU8(c.A0 + 129, (byte)c.V0);
                c.T2 = mem.ReadU32(c.SP + 220);
                c.V0 = mem.ReadU8(c.T2 + 2);
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 << 1;
                }
                else
                {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                mem.WriteU8(c.A0 + 130, (byte)c.V0);
            }
            // +124 = 128, +180 = 6, +96 takes the word at GP+2008, and +100 takes a word read from
            // a fixed address masked with 786432. S0 walks the pointer array at +36.
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.GP + 2008);
            c.V0 = (uint)128;
            mem.WriteU16(c.A0 + 124, (ushort)c.V0);
            c.V0 = (uint)6;
            mem.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 0x800F0000u;
            mem.WriteU32(c.A0 + 96, c.V1);
            c.V1 = (uint)786432;
            c.V0 = mem.ReadU32(c.V0 + 6444);
            c.S0 = mem.ReadU32(c.A0 + 36);
            c.V0 = c.V0 & c.V1;
            if ((int)c.S3 < 0)
            {
                mem.WriteU32(c.A0 + 100, c.V0);
            }
            else
            {
                mem.WriteU32(c.A0 + 100, c.V0);
                c.A0 = 0;
                // Runs S6 + 1 times, with S3 counting from S6 down to 0. Each pass calls
                // func_800A6758 with A0 = 0, a fixed address in A1, the +28 result in A2 and
                // SP+152 signed in A3, plus stack arguments 0, 0, +84 and the row height. The
                // result is stored in the array and its +22 halfword cleared. func_800A78C0 is
                // then called on it with (0, 1) and with (1, 1).
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000u;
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
                    c.RA = 0x80060978u;
                    func_800A6758(c, m);
                    c.A1 = 0;
                    mem.WriteU32(c.S0, c.V0);
                    mem.WriteU16(c.V0 + 22, (ushort)0);
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = 1;
                    c.RA = 0x80060990u;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A2 = c.A1;
                    c.A0 = mem.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = 0x800609A4u;
                    func_800A78C0(c, m);
                    if ((int)c.S3 < 0)
                    {
                        break;
                    }
                    c.A0 = 0;
                }
                c.A0 = (uint)0;
            }
            // +120 starts at S6 + 1, the number of entries just created, and grows by one for each
            // further entry, so it tracks the array slots in use. The array was sized for S6 + 3
            // slots.
            c.S3 = 1;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = mem.ReadU32(c.GP + 1552);
            c.V0 = c.S6 + c.S3;
            mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            // Two passes read the halfwords at SP+34 then SP+32, paired with S5+106 then S5+104. A
            // zero halfword adds no entry. Bit 15 picks one of two fixed addresses for A1 and the
            // low 15 bits go in A3. The last stack argument is row height × the paired S5
            // halfword, truncated to signed 16 bits.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)mem.ReadU16(c.S1);
                if (c.V0 == 0)
                {
                    c.V0 = c.V0 & 32768;
                }
                else
                {
                    c.V0 = c.V0 & 32768;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x800D0000u;
                    }
                    else
                    {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 6916;
                        goto L_80061268;
                    }
                    c.V0 = 0x800D0000u;
                    c.A1 = c.V0 - 6928;

                L_80061268:
                    c.A3 = (ushort)mem.ReadU16(c.S1);
                    c.V0 = mem.ReadU32(c.GP + 1552);
                    mem.WriteU32(c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                    mem.WriteU32(c.SP + 24, c.V0);
                    c.V1 = mem.ReadU16(c.S5 + 72);
                    c.V0 = mem.ReadU16(c.S2 + 104);
                    {
                        long p = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                    }
                    c.A0 = 0;
                    c.A2 = mem.ReadU32(c.GP + 1504);
                    c.A3 = c.A3 & 32767;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mem.WriteU32(c.SP + 28, c.V0);
                    c.RA = 0x80060A38u;
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.A2 = 1;
                    mem.WriteU32(c.S0, c.A0);
                    c.RA = 0x80060A4Cu;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 0x80060A5Cu;
                    func_800A78C0(c, m);
                    c.V1 = mem.ReadU32(c.GP + 1552);
                    c.V0 = mem.ReadU16(c.V1 + 120);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1;
                    mem.WriteU16(c.V1 + 120, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if ((int)c.S3 < 0)
                {
                    break;
                }
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // Second record pass: S3 counts down from SP+184 while SP+76 walks forward from the
            // base in 24-byte steps, and S4 walks the 28-byte entries at +44. SP+228 holds SP+192
            // / 2 (signed). S6 is cleared before the loop and added into each +4 value.
            c.T3 = mem.ReadU16(c.SP + 184);
            c.V1 = mem.ReadU32(c.GP + 1552);
            c.T2 = mem.ReadU32(c.SP + 84);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            mem.WriteU32(c.SP + 76, c.T2);
            c.S4 = mem.ReadU32(c.V1 + 44);
            if ((int)c.S3 <= 0)
            {
                c.S6 = 0;
            }
            else
            {
                c.S6 = 0;
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                mem.WriteU32(c.SP + 228, c.V0);
                c.FP = (uint)1;
                c.S7 = 0xE1000000u;
                c.S7 = c.S7 | 512;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.S1 = mem.ReadU32(c.SP + 76);
                    c.V0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0)
                    {
                        // For a record with bit 0 set in +2, +12 points at its first entry and +6
                        // = S5+74 - (object byte 3)/2.
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V1 = mem.ReadU16(c.S5 + 74);
                        c.A0 = mem.ReadU16(c.S1 + 2);
                        c.V0 = mem.ReadU8(c.V0 + 3);
                        mem.WriteU32(c.S1 + 12, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // Bit 1 sets +4 to SP+228 - width/2. Otherwise bit 2 sets it to SP+192 -
                        // width. With neither bit set, +4 keeps its value and is shifted by half
                        // of the width's remainder mod 10.
                        c.V0 = c.A0 & 2;
                        if (c.V0 == 0)
                        {
                            mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        }
                        else
                        {
                            mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.T2 = mem.ReadU32(c.SP + 228);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            goto L_80061534;
                        }
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0)
                        {
                            goto L_80061510;
                        }
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.T3 = mem.ReadU16(c.SP + 192);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.V0 = c.T3 - c.V0;
                    L_80061534:
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                        goto L_8006158C;

                    L_80061510:
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V1 = mem.ReadU8(c.V0 + 2);
                        // Multiplying by 0xCCCCCCCD and shifting the high word right 3 gives width
                        // / 10, so width - 10 × that is width mod 10. Example: width 37 gives
                        // quotient 3 and remainder 7, and 7 >> 1 = 3 is added to +4.
                        c.V0 = (uint)3435921408;
                        c.V0 = c.V0 | 52429;
                        {
                            ulong x = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)x;
                            c.HI = (uint)(x >> 32);
                        }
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
                    // Writes two 28-byte entries per flagged record: byte +11 = 4, byte +3 = FP
                    // (1), word +4 = S7 (0xE1000200) and byte +15 = 100. Then func_800A4CBC(entry,
                    // entry+8) is called, after which bit 1 is set in +15 and +16 takes the
                    // record's +4. Once both entries are written, func_80062178 is called with the
                    // record and its object.
                    L_8006158C:
                        c.S2 = 0;
                        c.S0 = c.S4 + 16;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = (uint)4;
                            mem.WriteU8(c.S0 - 5, (byte)c.V0);
                            c.V0 = (uint)100;
                            mem.WriteU8(c.S0 - 13, (byte)c.FP);
                            mem.WriteU32(c.S0 - 12, c.S7);
                            mem.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.RA = 0x80060BC8u;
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
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.S0 = c.S0 + 28;
                        }
                        c.S0 = c.S0 + 28;
                        c.A1 = mem.ReadU32(c.S1 + 16);
                        c.A0 = c.S1;
                        c.RA = 0x80060C08u;
                        func_80062178(c, m);
                    }

                    c.V0 = mem.ReadU32(c.SP + 76);
                    c.S3 = c.S3 - 1;
                    c.V0 = c.V0 + 24;
                    if ((int)c.S3 <= 0)
                    {
                        break;
                    }

                    mem.WriteU32(c.SP + 76, c.V0);
                }

                mem.WriteU32(c.SP + 76, c.V0);
            }
            // After the pass, func_800234C4 is called with the +32 region, the record base SP+84
            // and SP+184 × 24 bytes. func_80062040 follows with no arguments set here.
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A1 = mem.ReadU32(c.SP + 84);
            c.T3 = mem.ReadU16(c.SP + 184);
            c.A0 = mem.ReadU32(c.V0 + 32);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44u;
            func_800234C4(c, m);
            c.RA = 0x80060C4Cu;
            func_80062040(c, m);

            // func_80060DB8 gets block+80 and SP+40. The block's word at +128 is stored 8 bytes
            // past a fixed address, and that address is passed with SP+40 and 4 to func_80025BD8.
            c.S0 = c.SP + 40;
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 0x80060C60u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = (uint)4;
            c.V1 = 0x800E0000u;
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A2 = c.V1 - 23488;
            c.V0 = mem.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8;
            mem.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 0x80060C84u;
            func_80025BD8(c, m);
            // The result of func_80025BD8 is kept at +60, and +88 = that result's halfword +26
            // minus +82.
            c.A0 = mem.ReadU32(c.GP + 1552);
            mem.WriteU32(c.A0 + 60, c.V0);
            c.V0 = mem.ReadU16(c.V0 + 26);
            c.V1 = mem.ReadU16(c.A0 + 82);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 88, (ushort)c.V0);
            // A zero word at S5+8 clears +56. Otherwise func_80062798 and func_80062A98 run
            // instead.
            c.V0 = mem.ReadU32(c.S5 + 8);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.A0 + 56, 0);
            }
            else
            {
                c.RA = 0x80060CC4u;
                func_80062798(c, m);
                c.RA = 0x80060CCCu;
                func_80062A98(c, m);
            }
            // func_800A42B4 is called with S5. Then the saved registers are restored from SP+232
            // to SP+268 and the 272-byte frame is released.
            c.A0 = c.S5;
            c.RA = 0x80060CD4u;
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
        }
    }
}
