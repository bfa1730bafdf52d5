/*
 * Finishes the pending bookkeeping for the last entry and its group in the caller's stack frame,
 * then sizes, allocates and fills one block whose pointer is kept at GP+0x610. The frame at SP
 * holds the working values throughout: 24-byte entries from the base at SP+0x54 up to the pointer
 * at SP+0x4C, 12-byte group descriptors from SP+0x58, the structure behind SP+0x60, and halfword
 * extents such as 0x88, 0x98, 0xC0 and 0xC8. S5 points to a structure that supplies sizes (0x48,
 * 0x68, 0x6A) and receives results (0x5A). When S4 is nonzero, control passes to func_8005F7B4
 * after the flag step and nothing below it runs. Otherwise the entries are counted, extents are
 * clamped, the block is carved into regions, entries are positioned group by group, items are
 * created through func_800A6758 and func_800A78C0, and the saved registers are restored before the
 * 0x110-byte frame is released.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using System;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80060084(CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
         // The memory object must be a PSMemory; any other IMemory implementation makes this cast
         // throw.
         var mem = (ZalriVel.Runtime.Memory.PSMemory)m;

        // Emulates a signed 32x32 multiply into the HI:LO pair, for example -2 * 3 = -6 gives LO =
        // 0xFFFFFFFA and HI = 0xFFFFFFFF.
        void MultiplySigned(uint x, uint y)
        {
            long product = (long)(int)x * (long)(int)y;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }

        // The unsigned form zero-extends both operands, so HI receives the true upper word; the
        // divide-by-ten step further down reads HI from it.
        void MultiplyUnsigned(uint x, uint y)
        {
            ulong product = (ulong)x * (ulong)y;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
        }

        // Signed division that truncates toward zero, with LO taking the quotient and HI the
        // remainder, whose sign follows the dividend (-7 / 2 gives LO = -3, HI = -1).
        void DivideSigned(uint dividend, uint divisor)
        {
            // A zero divisor leaves LO and HI untouched, so a caller that reads LO afterwards gets
            // whatever the previous multiply or divide left there.
            if (divisor == 0u)
            {
                return;
            }
            // int.MinValue / -1 would throw in C#, so this pair is answered directly with quotient
            // 0x80000000 and remainder 0.
            if (dividend == 0x80000000u && divisor == uint.MaxValue)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)dividend / (int)divisor);
                c.HI = (uint)((int)dividend % (int)divisor);
            }
        }

        // Runs when the flag word at SP+0x70 is 1. It closes the current line of entries, folds
        // its extents into the running maxima, and resets the per-line counters.
        c.T2 = mem.ReadU32(c.SP + 0x70u);
        c.T3 = 1u;
        if (c.T2 == c.T3)
        {
            c.T2 = mem.ReadU32(c.SP + 0x74u);
            c.V0 = 0x40u;
            // When SP+0x74 is also 1, byte 0x40 is stored at the address held in SP+0x48.
            // Otherwise that pointer is moved back by 2 instead.
            if (c.T2 == c.T3)
            {
                c.V1 = mem.ReadU32(c.SP + 0x48u);
                mem.WriteU8(c.V1, (byte)c.V0);
            }
            else
            {
                c.V0 = mem.ReadU32(c.SP + 0x48u);
                c.V0 = c.V0 - 2u;
                mem.WriteU32(c.SP + 0x48u, c.V0);
            }
            // Each `<<16` pair compares the low halfwords as signed 16-bit values, so 0x88 becomes
            // the larger of itself and S6, and 0x98 the larger of itself and S3.
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16(c.SP + 0x88u);
            c.T3 = mem.ReadU32(c.SP + 0x48u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            mem.WriteU32(c.SP + 0x64u, c.T3);
            if (c.V0 != 0u)
            {
                mem.WriteU16(c.SP + 0x88u, (ushort)c.S6);
            }
            c.T3 = mem.ReadU16(c.SP + 0x98u);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                mem.WriteU16(c.SP + 0x98u, (ushort)c.S3);
            }
            // 0x98 is read after the update above, so the total at 0x80 grows by the clamped
            // maximum, not by S3 itself.
            c.T2 = mem.ReadU16(c.SP + 0x80u);
            c.T3 = mem.ReadU16(c.SP + 0x98u);
            c.T2 = c.T2 + c.T3;
            mem.WriteU16(c.SP + 0x80u, (ushort)c.T2);
            c.T2 = mem.ReadU16(c.SP + 0x90u);
            // FP counts lines. 0x90 is sign-extended from its halfword and raised to FP when
            // smaller, so it keeps the highest count seen.
            c.FP = c.FP + 1u;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            // S6 and S3 are cleared only after they have been folded into 0x88 and 0x98.
            // Reordering these steps would lose the line's values.
            c.S6 = 0u;
            if (c.V0 != 0u)
            {
                mem.WriteU16(c.SP + 0x90u, (ushort)c.FP);
            }
            c.S3 = c.S6;
            c.T3 = 1u;
            // Clears the index at 0xA0 that the entry branch uses, sets SP+0x50 to 1 and clears
            // the flag so this branch runs once per request.
            mem.WriteU16(c.SP + 0xA0u, (ushort)0);
            mem.WriteU32(c.SP + 0x50u, c.T3);
            mem.WriteU32(c.SP + 0x70u, 0u);
        }
        else
        {
            // Otherwise, a flag of 1 at SP+0x6C starts a new group. The group counter at 0xA8 is
            // incremented and the flags at 0x68 and 0x6C are cleared.
            c.T2 = 1u;
            c.T3 = mem.ReadU32(c.SP + 0x6Cu);
            if (c.T3 == c.T2)
            {
                c.T3 = mem.ReadU16(c.SP + 0xA8u);
                c.V0 = mem.ReadU32(c.SP + 0x4Cu);
                c.V1 = mem.ReadU32(c.SP + 0x48u);
                mem.WriteU32(c.SP + 0x68u, 0u);
                mem.WriteU32(c.SP + 0x6Cu, 0u);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                mem.WriteU16(c.SP + 0xA8u, (ushort)c.T3);
                mem.WriteU32(c.SP + 0x50u, c.T2);
                // The entry at SP+0x4C is initialised as FP in its first halfword, three zero
                // halfwords, and the pointer from SP+0x48 at +8.
                mem.WriteU16(c.V0, (ushort)c.FP);
                mem.WriteU16(c.V0 + 2u, (ushort)0);
                mem.WriteU16(c.V0 + 4u, (ushort)0);
                mem.WriteU16(c.V0 + 6u, (ushort)0);
                mem.WriteU32(c.V0 + 8u, c.V1);
                c.T3 = mem.ReadU16(c.SP + 0xA0u);
                // Shifting left 16 and then arithmetic right 14 sign-extends the 0xA0 halfword and
                // multiplies it by 4, giving a word index into the entry that was just written.
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // The entry pointer at 0x4C advances by the 24-byte stride, and the flag halfword
                // of the next slot is cleared before anything reads it.
                c.V0 = c.V0 + 24u;
                mem.WriteU32(c.V1 + 12u, 0u);
                mem.WriteU32(c.SP + 0x4Cu, c.V0);
                mem.WriteU16(c.V0 + 2u, (ushort)0);
            }
        }

        // A nonzero value at SP+0x78 holds flag bits to attach to the most recent entry whose bit
        // 0 is clear. The search walks back 24 bytes at a time from the last written entry.
        c.T2 = mem.ReadU32(c.SP + 0x78u);
        if (c.T2 != 0u)
        {
            c.V1 = mem.ReadU32(c.SP + 0x4Cu);
            c.T3 = mem.ReadU32(c.SP + 0x54u);
            c.V1 = c.V1 - 24u;
            // The comparison is unsigned, so the walk stops as soon as the pointer drops below the
            // array base at SP+0x54. If no entry qualifies, the flags are simply discarded.
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0u)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16(c.V1 + 2u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u)
                    {
                        Interrupts.Poll(c, m);
                        c.T2 = mem.ReadU32(c.SP + 0x78u);
                        c.V0 = c.A0 | c.T2;
                        mem.WriteU16(c.V1 + 2u, (ushort)c.V0);
                        break;
                    }
                    c.T2 = mem.ReadU32(c.SP + 0x54u);
                    c.V1 = c.V1 - 24u;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0u);
            }
            // Cleared on both paths, so the same flags are never applied twice.
            mem.WriteU32(c.SP + 0x78u, 0u);
        }

        // With S4 set, func_8005F7B4 takes over and returns for this routine. The layout and the
        // register restore below run only when S4 is zero.
        if (c.S4 != 0u)
        {
            func_8005F7B4(c, m);
            return;
        }

        // The byte span to the current entry is multiplied by 0x55555555 through the shift-and-add
        // chain. Negating that gives a multiply by 0xAAAAAAAB, which is 1/3 modulo 2^32, so an
        // exact multiple of 24 divides by 3, and the shift right by 3 completes division by 24.
        // For example, a span of 48 gives 16, then 2, plus 1, which makes 3 entries.
        c.A0 = mem.ReadU32(c.SP + 0x4Cu);
        c.T3 = mem.ReadU32(c.SP + 0x54u);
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
        c.V0 = c.V0 + 1u;
        // The count at 0xB8 includes the entry at 0x4C. That entry is then marked with 0xFFFF and
        // zero flags, so the flag tests below skip it.
        mem.WriteU16(c.SP + 0xB8u, (ushort)c.V0);
        c.V0 = uint.MaxValue;
        mem.WriteU16(c.A0, (ushort)c.V0);
        mem.WriteU16(c.A0 + 2u, (ushort)0);
        // If the halfword at 0xD0 exceeds 0x98, it replaces 0x98, and 0x88 is set to 13 times it
        // through (x*3)*4 + x, for example 10 giving 130.
        c.T2 = mem.ReadU16(c.SP + 0x98u);
        c.T3 = mem.ReadU16(c.SP + 0xD0u);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = (uint)((int)c.V1 >> 16);
        if (c.V0 != 0u)
        {
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 0x98u, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 0x88u, (ushort)c.V0);
        }

        // This group pass runs only when the count word at +4 of the SP+0x60 structure is
        // positive.
        c.T3 = mem.ReadU32(c.SP + 0x60u);
        c.V0 = mem.ReadU32(c.T3 + 4u);
        c.A1 = 0u;
        if ((int)c.V0 > 0)
        {
            // The descriptors are walked downward 12 bytes at a time from just below 0x5C until
            // the one at 0x58 has been handled. On every path 0x5C ends 12 bytes below 0x58, which
            // the second group pass relies on.
            c.V0 = mem.ReadU32(c.SP + 0x5Cu);
            c.T3 = mem.ReadU32(c.SP + 0x58u);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12u;
            mem.WriteU32(c.SP + 0x5Cu, c.T2);
            if (c.V0 != c.T3)
            {
                c.A0 = c.T2;
                do
                {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed entry count (+8) of any group.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8u);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A0 + 8u);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8u);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10u);
                    c.T2 = mem.ReadU32(c.SP + 0x54u);
                    // +10 is the group's first entry index. Times 24 added to the base, it gives
                    // the group's first entry, which is stored into 0x4C and reused as the walk
                    // pointer.
                    c.S3 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    mem.WriteU32(c.SP + 0x4Cu, c.V1);
                    if ((int)c.S3 >= 0)
                    {
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        // Walks the group's entries from last to first. Each entry points at +16
                        // to a record whose byte +2 raises the word at +8 of the SP+0x60 structure
                        // when larger, so that word ends as the widest record.
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 16u);
                            c.T3 = mem.ReadU32(c.SP + 0x60u);
                            c.S1 = mem.ReadU8(c.V0 + 2u);
                            c.V0 = mem.ReadU32(c.T3 + 8u);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                mem.WriteU32(c.T3 + 8u, c.S1);
                            }
                            c.S3 = c.S3 - 1u;
                            c.V1 = c.V1 - 24u;
                        } while ((int)c.S3 >= 0);
                    }
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12u;
                    c.T2 = mem.ReadU32(c.SP + 0x5Cu);
                    c.T3 = mem.ReadU32(c.SP + 0x58u);
                    c.T2 = c.T2 - 12u;
                    mem.WriteU32(c.SP + 0x5Cu, c.T2);
                } while (c.V0 != c.T3);
            }
            // The widest record times the largest group count gives S1, which raises 0x88 when it
            // is larger.
            c.T2 = mem.ReadU32(c.SP + 0x60u);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8u);
            c.V0 = (uint)((int)c.V0 >> 16);
            MultiplySigned(c.A0, c.V0);
            c.T2 = mem.ReadU16(c.SP + 0x88u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            c.V1 = c.S1 << 16;
            if (c.V0 != 0u)
            {
                c.T3 = mem.ReadU16(c.SP + 0xC0u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                mem.WriteU16(c.SP + 0x88u, (ushort)c.S1);
                if (c.V0 != 0u)
                {
                    // When S1 also exceeds 0xC0, 0xC0 is rounded up to a multiple of the width
                    // with an odd quotient. For width 10 and 0xC0 = 35, (10+34)/10 = 4, then 4|1 =
                    // 5, which stores 50. For 0xC0 = 25 it gives 3 and stores 30.
                    c.T2 = mem.ReadU32(c.SP + 0x60u);
                    c.V0 = mem.ReadU16(c.T2 + 8u);
                    c.V1 = c.T3 - 1u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    DivideSigned(c.V0, c.A0);
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1u;
                    MultiplySigned(c.S1, c.A0);
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 0xC0u, (ushort)c.T2);
                }
            }
            // Reached only inside the group pass: 0xC8 starts as the S5 halfword at 0x48 plus 15.
            c.V0 = mem.ReadU16(c.S5 + 0x48u);
            c.V0 = c.V0 + 15u;
            mem.WriteU16(c.SP + 0xC8u, (ushort)c.V0);
        }

        // The low halfword of 0x90 times the S5 value at 0x48 is kept in A0. Then 0xC0 is lowered
        // to 0x88 whenever 0x88 is smaller.
        c.T2 = mem.ReadU16(c.SP + 0x88u);
        c.A2 = mem.ReadU16(c.S5 + 0x48u);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 0x90u);
        MultiplySigned(c.T2, c.A2);
        c.T3 = mem.ReadU16(c.SP + 0xC0u);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0u)
        {
            c.T3 = mem.ReadU16(c.SP + 0x88u);
            mem.WriteU16(c.SP + 0xC0u, (ushort)c.T3);
        }
        // 0xC8 is lowered to that product when the product is smaller. A1 keeps the product
        // sign-extended for the scaling step below.
        c.T2 = mem.ReadU16(c.SP + 0xC8u);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.V1 = c.A2 << 16;
        if (c.V0 != 0u)
        {
            mem.WriteU16(c.SP + 0xC8u, (ushort)c.A0);
        }
        // S6 becomes ceil(0xC8 / h), where h is the signed S5 halfword at 0x48. For example, 0xC8
        // = 50 and h = 12 give 61/12 = 5.
        c.T3 = mem.ReadU16(c.SP + 0xC8u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1u;
        c.V0 = c.V0 + c.V1;
        DivideSigned(c.V0, c.V1);
        c.V0 = c.LO;
        c.V1 = mem.ReadU16(c.S5 + 0x44u);
        c.V1 = c.V1 & 1u;
        c.S6 = c.V0;
        // Only when bit 0 of the S5 halfword at 0x44 is set, the S5 halfword at 0x5A is recomputed
        // from the product shifted left 12.
        if (c.V1 != 0u)
        {
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 0x5Au);
            c.V1 = c.A1 << 12;
            if (c.A0 != 0u)
            {
                // A nonzero 0x5A gives the divisor (v*15)>>6. For example, v = 64 gives 15, and a
                // product of 30 then gives 122880/15 = 8192.
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                DivideSigned(c.V1, c.V0);
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 0x5Au, (ushort)c.V1);
            }
            else
            {
                // When 0x5A is zero, the divisor comes from 0x80 as ((x*75)>>10)*60. For example,
                // x = 1024 gives 75*60 = 4500.
                c.T2 = mem.ReadU16(c.SP + 0x80u);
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
                DivideSigned(c.A1, c.V0);
                c.A1 = c.LO;
                mem.WriteU16(c.S5 + 0x5Au, (ushort)c.A1);
            }
        }

        // Sizes the block: 24 bytes per counted entry (S4) and 56 per unit of the halfword at 0xB0
        // (S3), built as (x*16 - x*2)*4.
        c.T2 = mem.ReadU16(c.SP + 0xB8u);
        c.T3 = mem.ReadU16(c.SP + 0xB0u);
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
        // To these are added the 0xC4 header, (S6+3)*4 and (0xA8+1)*4. The later offsets for 0x28
        // and 0x18 use the same terms.
        c.V1 = c.S3 + 0xC4u;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3u;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = mem.ReadU16(c.SP + 0xA8u);
        c.T3 = mem.ReadU32(c.SP + 0x60u);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1u;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4u);
        c.S1 = c.V1 + 0x40u;
        // The tail holds 0x40 bytes when there are no groups. Otherwise it holds 0x50 bytes plus
        // 12 per group, matching the two areas filled at +0x30 and +0x34.
        if ((int)c.A0 > 0)
        {
            c.V1 = c.V1 + 0x50u;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        c.A0 = c.S1;
        c.A1 = 0u;
        c.RA = 0x800605B0u;
        // func_800A403C is called with the size and 0. Its result is the block pointer kept at
        // GP+0x610, which every step below reloads.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 0x610u, c.A0);
        c.A2 = 0xC4u;
        c.RA = 0x800605C4u;
        // func_800234C4 receives the new block, S5 and 0xC4, the header length.
        func_800234C4(c, m);
        c.A1 = 0u;
        c.A2 = 2u;
        // The regions are placed one after another: +0x20 right after the header, then +0x2C,
        // +0x24, +0x28 and +0x18. Each starts where the previous size term ends, so the order of
        // these additions has to match the sizing sum.
        c.V0 = c.S2 << ((int)c.A2 & 31);
        c.T0 = mem.ReadU32(c.GP + 0x610u);
        c.V0 = c.V0 + 12u;
        c.V1 = c.T0 + 0xC4u;
        mem.WriteU32(c.T0 + 0x20u, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 0x2Cu, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 0x24u, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 = c.V0 + 4u;
        mem.WriteU32(c.T0 + 0x28u, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 0x18u, c.V1);
        // Header +0x54 and +0x56 take the clamped extents 0xC0 and 0xC8.
        c.T2 = mem.ReadU16(c.SP + 0xC0u);
        c.A3 = c.A1;
        mem.WriteU16(c.T0 + 0x54u, (ushort)c.T2);
        c.T3 = mem.ReadU16(c.SP + 0xC8u);
        c.A0 = c.T0 + 0x50u;
        mem.WriteU16(c.T0 + 0x56u, (ushort)c.T3);
        c.RA = 0x80060624u;
        // func_8009EFC4 is called with header+0x50. A1 and A3 are zero and A2 is still 2, and the
        // result is stored at +0x1C.
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 0x610u);
        c.A0 = mem.ReadU16(c.A1 + 0x56u);
        mem.WriteU32(c.A1 + 0x1Cu, c.V0);
        // +0x56 grows by 4 plus the S5 halfwords at 0x68 and 0x6A, and by 40 more when the header
        // word at +8 equals the fixed address tested here.
        c.A0 = c.A0 + 4u;
        mem.WriteU16(c.A1 + 0x56u, (ushort)c.A0);
        c.V0 = mem.ReadU16(c.S5 + 0x68u);
        c.V1 = mem.ReadU16(c.S5 + 0x6Au);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000u;
        c.V1 = mem.ReadU32(c.A1 + 8u);
        c.V0 = c.V0 - 0x5BE4u;
        mem.WriteU16(c.A1 + 0x56u, (ushort)c.A0);
        if (c.V1 == c.V0)
        {
            c.V0 = c.A0 + 40u;
            mem.WriteU16(c.A1 + 0x56u, (ushort)c.V0);
        }
        // +0x50 is 0x100 minus half of 0xC0.
        c.V0 = 0x100u;
        c.T2 = mem.ReadU16(c.SP + 0xC0u);
        c.A0 = mem.ReadU32(c.GP + 0x610u);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 0x50u, (ushort)c.V0);
        c.T3 = mem.ReadU32(c.SP + 0xD8u);
        c.V0 = 120u;
        c.V1 = mem.ReadU16(c.A0 + 0x56u);
        // A zero word at SP+0xD8 gives +0x52 = 208 minus the whole +0x56 halfword. Otherwise it
        // gives 120 minus half of it. For example, 40 yields 168 or 100.
        if (c.T3 == 0u)
        {
            c.V0 = 208u;
        }
        else
        {
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        }
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 0x52u, (ushort)c.V0);

        // The second group pass runs on the same count test as the first.
        c.T2 = mem.ReadU32(c.SP + 0x60u);
        c.V0 = mem.ReadU32(c.T2 + 4u);
        if ((int)c.V0 > 0)
        {
            c.T3 = mem.ReadU16(c.SP + 0xC0u);
            c.V0 = mem.ReadU32(c.T2 + 8u);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            // The structure's +12 receives 0xC0 divided by the widest record.
            DivideSigned(c.A0, c.V0);
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4u);
            c.S3 = 0u;
            mem.WriteU32(c.T2 + 12u, c.V0);
            if ((int)c.V1 > 0)
            {
                // 0x5C now sits 12 below the first descriptor, so the offset 8 + 12 points at that
                // descriptor's count field. A3 then steps 12 per group.
                c.T2 = mem.ReadU32(c.SP + 0x5Cu);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8u;
                c.A3 = c.A3 + 12u;
                c.T3 = mem.ReadU32(c.SP + 0x60u);
                do
                {
                    Interrupts.Poll(c, m);
                    // A group offset of half the space left after count*width is stored in 0x88.
                    // It is 0 when the group is wider than 0xC0: 0xC0 = 100, three entries and
                    // width 20 give (100-60)>>1 = 20.
                    c.V1 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 = mem.ReadU32(c.T3 + 8u);
                    MultiplySigned(c.V1, c.V0);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    c.V0 = c.V0 != 0u ? 0u : (c.T1 - c.V1) >> 1;
                    mem.WriteU16(c.SP + 0x88u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2u);
                    c.T3 = mem.ReadU32(c.SP + 0x54u);
                    c.A1 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    mem.WriteU32(c.SP + 0x4Cu, c.V0);
                    if ((int)c.A1 >= 0)
                    {
                        c.T2 = mem.ReadU16(c.SP + 0x88u);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 0x60u);
                            c.A0 = mem.ReadU32(c.T3 + 8u);
                            MultiplySigned(c.A1, c.A0);
                            c.V1 = mem.ReadU32(c.SP + 0x4Cu);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16u);
                            c.A2 = c.A2 - 24u;
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            c.A1 = c.A1 - 1u;
                            // Byte +11 of every entry is set to its group number S3, which counts
                            // up from 0.
                            mem.WriteU8(c.V1 + 11u, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4u, (ushort)c.S1);
                            mem.WriteU16(c.V1 + 8u, (ushort)c.S1);
                        } while ((int)c.A1 >= 0);
                    }
                    c.T3 = mem.ReadU32(c.SP + 0x60u);
                    c.V0 = mem.ReadU32(c.T3 + 4u);
                    c.S3 = c.S3 + 1u;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    c.A3 = c.A3 + 12u;
                } while (c.V0 != 0u);
            }
            // +0x30 and +0x34 are set 0x40 and 0x50 bytes into the +0x18 region. func_800234C4 is
            // called for +0x30 with the SP+0x60 structure and 16, then for +0x34 with the
            // descriptors at 0x58 and 12 per group.
            c.A3 = mem.ReadU32(c.GP + 0x610u);
            c.A2 = 16u;
            c.V1 = mem.ReadU32(c.A3 + 0x18u);
            c.A1 = mem.ReadU32(c.SP + 0x60u);
            c.V0 = c.V1 + 0x40u;
            mem.WriteU32(c.A3 + 0x30u, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 0x50u;
            mem.WriteU32(c.A3 + 0x34u, c.V1);
            c.RA = 0x80060824u;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 0x58u);
            c.T2 = mem.ReadU32(c.SP + 0x60u);
            c.V0 = mem.ReadU32(c.GP + 0x610u);
            c.V1 = mem.ReadU32(c.T2 + 4u);
            c.A0 = mem.ReadU32(c.V0 + 0x34u);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848u;
            func_800234C4(c, m);
        }

        // +0x86 holds the computed count S6, and +0x88 holds the group counter from 0xA8.
        c.V1 = mem.ReadU32(c.GP + 0x610u);
        mem.WriteU16(c.V1 + 0x86u, (ushort)c.S6);
        c.T3 = mem.ReadU16(c.SP + 0xA8u);
        c.V0 = 0x800E0000u;
        mem.WriteU16(c.V1 + 0x88u, (ushort)c.T3);
        c.T2 = mem.ReadU32(c.SP + 0xDCu);
        c.V0 = c.V0 + 0x5228u;
        c.A0 = c.V1;
        // Unless SP+0xDC holds the fixed address, each of its first three bytes is inverted,
        // doubled and capped at 0xFF. For example, 0xA0 becomes 0x5F and then 0xBE, while 0x40
        // becomes 0xBF, which overflows and gives 0xFF.
        if (c.T2 != c.V0)
        {
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~c.V0;
            c.V0 = ((c.V1 & 0xFFu) << 1) < 0x100u ? c.V1 << 1 : 0xFFu;
            mem.WriteU8(c.A0 + 0x80u, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 0xDCu);
            c.V0 = mem.ReadU8(c.T3 + 1u);
            c.A0 = mem.ReadU32(c.GP + 0x610u);
            c.V1 = ~c.V0;
            c.V0 = ((c.V1 & 0xFFu) << 1) < 0x100u ? c.V1 << 1 : 0xFFu;
            mem.WriteU8(c.A0 + 0x81u, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 0xDCu);
            c.V0 = mem.ReadU8(c.T2 + 2u);
            c.A0 = mem.ReadU32(c.GP + 0x610u);
            c.V1 = ~c.V0;
            c.V0 = ((c.V1 & 0xFFu) << 1) < 0x100u ? c.V1 << 1 : 0xFFu;
            mem.WriteU8(c.A0 + 0x82u, (byte)c.V0);
        }

        // Fixed header values are written, +0x60 is copied from GP+0x7D8, and +0x64 keeps only the
        // 0xC0000 bits of the word read here. S0 walks the +0x24 region four bytes per item.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 0x610u);
        c.V1 = mem.ReadU32(c.GP + 0x7D8u);
        c.V0 = 0x80u;
        mem.WriteU16(c.A0 + 0x7Cu, (ushort)c.V0);
        c.V0 = 6u;
        mem.WriteU32(c.A0 + 0xB4u, c.V0);
        c.V0 = 0x800F0000u;
        mem.WriteU32(c.A0 + 0x60u, c.V1);
        c.V1 = 0xC0000u;
        c.V0 = mem.ReadU32(c.V0 + 0x192Cu);
        c.S0 = mem.ReadU32(c.A0 + 0x24u);
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 0x64u, c.V0);
        // Runs S6+1 times, counting S3 down from S6 to 0. With the up to two items of the next
        // loop, this stays within the (S6+3)*4 bytes reserved.
        if ((int)c.S3 >= 0)
        {
            c.A0 = 0u;
            do
            {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000u;
                c.V1 = mem.ReadU32(c.GP + 0x610u);
                c.T3 = mem.ReadU16(c.SP + 0x98u);
                c.A1 = c.A1 - 0x1B10u;
                // The words at SP+0x10 to 0x1C are passed to func_800A6758 along with A0 to A3:
                // zero, zero, header +0x54, and the S5 height at 0x48.
                mem.WriteU32(c.SP + 0x10u, 0u);
                mem.WriteU32(c.SP + 0x14u, 0u);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x54u);
                c.S3 = c.S3 - 1u;
                mem.WriteU32(c.SP + 0x18u, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0x48u);
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 0x1Cu, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 0x1Cu);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978u;
                func_800A6758(c, m);
                c.A1 = 0u;
                // Each result is stored in the next slot. Its halfword +0x16 is cleared, and then
                // func_800A78C0 is called on it with (0, 1) and then (1, 1).
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 0x16u, (ushort)0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1u;
                c.RA = 0x80060990u;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4u;
                c.RA = 0x800609A4u;
                func_800A78C0(c, m);
                c.A0 = 0u;
            } while ((int)c.S3 >= 0);
        }

        // +0x78 starts at S6+1 and counts the extra items. The loop visits SP+0x22 with the S5
        // halfword at 0x6A, then SP+0x20 with the one at 0x68.
        c.S3 = 1u;
        c.S2 = c.S5 + 2u;
        c.S1 = c.SP + 0x22u;
        c.V1 = mem.ReadU32(c.GP + 0x610u);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 0x78u, (ushort)c.V0);
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            if (c.V0 != 0u)
            {
                // Only nonzero halfwords produce an item. Bit 15 selects which of the two
                // addresses is passed in A1, and the low 15 bits go in A3.
                c.A1 = (c.V0 & 0x8000u) == 0u ? 0x800D0000u - 0x1B10u : 0x800D0000u - 0x1B04u;
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 0x610u);
                mem.WriteU32(c.SP + 0x10u, 0u);
                mem.WriteU32(c.SP + 0x14u, 0u);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x54u);
                mem.WriteU32(c.SP + 0x18u, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 0x48u);
                c.V0 = mem.ReadU16(c.S2 + 0x68u);
                // The last argument is S5 0x48 times the paired S5 halfword, truncated to a signed
                // halfword, and A2 comes from GP+0x5E0.
                MultiplySigned(c.V1, c.V0);
                c.A0 = 0u;
                c.A2 = mem.ReadU32(c.GP + 0x5E0u);
                c.A3 = c.A3 & 0x7FFFu;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 0x1Cu, c.V0);
                c.RA = 0x80060A38u;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0u;
                c.A2 = 1u;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4Cu;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5Cu;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 0x610u);
                c.V0 = mem.ReadU16(c.V1 + 0x78u);
                c.S0 = c.S0 + 4u;
                c.V0 = c.V0 + 1u;
                mem.WriteU16(c.V1 + 0x78u, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2u;
            c.S3 = c.S3 - 1u;
            c.S1 = c.S1 - 2u;
        } while ((int)c.S3 >= 0);

        // 0x4C is rewound to the array base, and S4 walks the +0x2C region, 56 bytes per flagged
        // entry. The loop runs once per counted entry, but the terminator has bit 0 clear and is
        // skipped.
        c.T3 = mem.ReadU16(c.SP + 0xB8u);
        c.V1 = mem.ReadU32(c.GP + 0x610u);
        c.T2 = mem.ReadU32(c.SP + 0x54u);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 0x4Cu, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 0x2Cu);
        c.S6 = 0u;
        if ((int)c.S3 > 0)
        {
            c.T3 = mem.ReadU16(c.SP + 0xC0u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 0xE4u, c.V0);
            c.FP = 1u;
            c.S7 = 0xE1000000u;
            c.S7 = c.S7 | 0x200u;
            do
            {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 0x4Cu);
                c.V0 = mem.ReadU16(c.S1 + 2u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU32(c.S1 + 16u);
                    c.V1 = mem.ReadU16(c.S5 + 0x4Au);
                    c.A0 = mem.ReadU16(c.S1 + 2u);
                    c.V0 = mem.ReadU8(c.V0 + 3u);
                    mem.WriteU32(c.S1 + 12u, c.S4);
                    // +12 points the entry at its 56-byte area, and +6 is the S5 halfword at 0x4A
                    // minus half of record byte +3.
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2u;
                    mem.WriteU16(c.S1 + 6u, (ushort)c.V1);
                    // Flag bit 1 sets +4 to half of 0xC0 minus half of the record width. Bit 2
                    // sets it to 0xC0 minus the width. Otherwise +4 is adjusted as below.
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.S1 + 16u);
                        c.V0 = mem.ReadU8(c.V0 + 2u);
                        c.T2 = mem.ReadU32(c.SP + 0xE4u);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                    }
                    else
                    {
                        c.V0 = c.A0 & 4u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = mem.ReadU32(c.S1 + 16u);
                            c.T3 = mem.ReadU16(c.SP + 0xC0u);
                            c.V0 = mem.ReadU8(c.V0 + 2u);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                        }
                        else
                        {
                            // The multiply by 0xCCCCCCCD keeps HI>>3 as value/10, and subtracting
                            // ten times that leaves value mod 10. For example, 37 gives 3, then 37
                            // - 30 = 7, and 7>>1 = 3 is added to +4.
                            c.V0 = mem.ReadU32(c.S1 + 16u);
                            c.V1 = mem.ReadU8(c.V0 + 2u);
                            c.V0 = 0xCCCC0000u;
                            c.V0 = c.V0 | 0xCCCDu;
                            MultiplyUnsigned(c.V1, c.V0);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 0xFFu;
                            c.V0 = mem.ReadU16(c.S1 + 4u);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            mem.WriteU16(c.S1 + 4u, (ushort)c.V1);
                        }
                    }
                    // Fills two 28-byte blocks. Each gets byte +3 = 1, word +4 = 0xE1000200, byte
                    // +11 = 4 and byte +15 = 100 before func_800A4CBC(block, block+8). Then bit 1
                    // is set in byte +15 and the entry's +4 is copied to +16.
                    c.S2 = 0u;
                    c.S0 = c.S4 + 16u;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8u;
                        c.V0 = 4u;
                        mem.WriteU8(c.S0 - 5u, (byte)c.V0);
                        c.V0 = 100u;
                        mem.WriteU8(c.S0 - 13u, (byte)c.FP);
                        mem.WriteU32(c.S0 - 12u, c.S7);
                        mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                        c.RA = 0x80060BC8u;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1u);
                        c.S4 = c.S4 + 28u;
                        c.V0 = c.V0 | 2u;
                        mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                        c.V0 = c.S2 + 1u;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4u);
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        c.S0 = c.S0 + 28u;
                    } while (c.V0 != 0u);
                    // func_80062178 is called with the entry and its record pointer only after
                    // both blocks exist.
                    c.A1 = mem.ReadU32(c.S1 + 16u);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08u;
                    func_80062178(c, m);
                }
                c.V0 = mem.ReadU32(c.SP + 0x4Cu);
                c.S3 = c.S3 - 1u;
                c.V0 = c.V0 + 24u;
                mem.WriteU32(c.SP + 0x4Cu, c.V0);
            } while ((int)c.S3 > 0);
        }

        // func_800234C4 is called for the +0x20 region with the entry array and count*24 bytes,
        // after all entry fields are final.
        c.V0 = mem.ReadU32(c.GP + 0x610u);
        c.A1 = mem.ReadU32(c.SP + 0x54u);
        c.T3 = mem.ReadU16(c.SP + 0xB8u);
        c.A0 = mem.ReadU32(c.V0 + 0x20u);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44u;
        func_800234C4(c, m);
        c.RA = 0x80060C4Cu;
        func_80062040(c, m);
        c.S0 = c.SP + 0x28u;
        c.A0 = mem.ReadU32(c.GP + 0x610u);
        c.A1 = c.S0;
        c.A0 = c.A0 + 0x50u;
        c.RA = 0x80060C60u;
        // func_80060DB8 is called with header+0x50 and SP+0x28. The header word at +0x80 is then
        // stored at the fixed address, and func_80025BD8 is given SP+0x28, 4 and that address
        // minus 8.
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4u;
        c.V1 = 0x800E0000u;
        c.V0 = mem.ReadU32(c.GP + 0x610u);
        c.A2 = c.V1 - 0x5BC0u;
        c.V0 = mem.ReadU32(c.V0 + 0x80u);
        c.A2 = c.A2 - 8u;
        mem.WriteU32(c.V1 - 0x5BC0u, c.V0);
        c.RA = 0x80060C84u;
        func_80025BD8(c, m);
        c.A0 = mem.ReadU32(c.GP + 0x610u);
        // +0x3C holds the returned pointer, and +0x58 is its halfword +0x1A minus header +0x52.
        mem.WriteU32(c.A0 + 0x3Cu, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 0x1Au);
        c.V1 = mem.ReadU16(c.A0 + 0x52u);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 0x58u, (ushort)c.V0);
        // A zero word at S5+8 clears +0x38. Otherwise func_80062798 and then func_80062A98 are
        // called.
        c.V0 = mem.ReadU32(c.S5 + 8u);
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.A0 + 0x38u, 0u);
        }
        else
        {
            c.RA = 0x80060CC4u;
            func_80062798(c, m);
            c.RA = 0x80060CCCu;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4u;
        func_800A42B4(c, m);
        // Restores RA, FP and S0 to S7 from the frame and pops its 0x110 bytes. This has to stay
        // last, since every step above addresses the frame through SP.
        c.RA = mem.ReadU32(c.SP + 0x10Cu);
        c.FP = mem.ReadU32(c.SP + 0x108u);
        c.S7 = mem.ReadU32(c.SP + 0x104u);
        c.S6 = mem.ReadU32(c.SP + 0x100u);
        c.S5 = mem.ReadU32(c.SP + 0xFCu);
        c.S4 = mem.ReadU32(c.SP + 0xF8u);
        c.S3 = mem.ReadU32(c.SP + 0xF4u);
        c.S2 = mem.ReadU32(c.SP + 0xF0u);
        c.S1 = mem.ReadU32(c.SP + 0xECu);
        c.S0 = mem.ReadU32(c.SP + 0xE8u);
        c.SP = c.SP + 0x110u;
    }
}
