/*
 * Advances a cursor over 8-byte entries at S2+0xA0. When S6 is nonzero it then hands control to
 * func_80071808. Otherwise it moves two 0x2C-byte entries at 0x800F1088 toward their targets,
 * using one of three modes. It then builds a transform from values at S4, S5 and several GP-based
 * structures through a chain of helper calls, loads it into the GTE, and refreshes the 16-byte
 * vertex records reached from base 0x800F0FDC. Finally it walks a stream of triangle and quad
 * groups: each face is projected, tested against the bounds at 0x1F800098/0x1F80009A and its
 * per-vertex bytes, written as a packet at the cursor kept at 0x1F800010 and linked into one of
 * two list slots; two more fixed entries are linked before the 0xF0-byte stack frame is released.
 * All state passes through the registers in c, the stack frame at SP and fixed addresses, and the
 * order matters because each stage reads stack slots or records that an earlier stage wrote.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// The method takes no arguments beyond the register file and memory. It reads its inputs
        /// from S2, S4, S5, S6, SP and GP as they stand on entry, and leaves its results in memory
        /// and in the restored registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007191C(CpuContext c, IMemory m)
        {
            // Every access below uses PSMemory methods, so m must be that type; any other IMemory
            // implementation makes this cast throw InvalidCastException.
            PSMemory mem = (PSMemory)m;

            // The word at S2+0xA0 is a cursor into 8-byte entries. The signed halfwords at +2 and
            // +4 of the current entry are sign-extended to full words and kept at S2+0x104 and
            // S2+0x108; for example 0xFFFE is stored as 0xFFFFFFFE.
            c.V0 = mem.ReadU32(c.S2 + 0XA0);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0X2);
            mem.WriteU32(c.S2 + 0X104, c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0X4);
            mem.WriteU32(c.S2 + 0X108, c.V0);
            // The cursor is re-read and moved on by S6 entries of 8 bytes each; S6 = 3 adds 24.
            // Both branches below store the moved cursor before doing anything else.
            c.V0 = mem.ReadU32(c.S2 + 0XA0);
            c.V1 = c.S6 << 3;
            c.V0 += c.V1;
            // A nonzero S6 hands control to func_80071808 with all registers as they stand and
            // returns at once, leaving the stack frame in place. Only S6 == 0 runs the rest of
            // this method, which ends by releasing that frame.
            if (c.S6 != 0)
            {
                mem.WriteU32(c.S2 + 0XA0, c.V0);
                func_80071808(c, m);
                return;
            }
            mem.WriteU32(c.S2 + 0XA0, c.V0);
            // S2 becomes the index over two entries 0x2C bytes apart starting at 0x800F1088. S3
            // addresses an entry's first word and S0 = S3 + 8, so S3, S0 - 4 and S0 are the three
            // position words and S0+8, +0xC, +0x10 the three target words.
            c.S2 = 0;
            c.V0 = 0X800F0000;
            c.S3 = c.V0 + 0X1088;
            c.S0 = c.S3 + 0X8;
            // Per-entry offset vectors live on the stack at SP+0x28 + index*16, three words each.
            // These stores clear the entry-0 words at 0x2C and 0x30 and all three entry-1 words at
            // 0x38, 0x3C and 0x40.
            mem.WriteU32(c.SP + 0X2C, 0);
            mem.WriteU32(c.SP + 0X30, 0);
            mem.WriteU32(c.SP + 0X38, 0);
            mem.WriteU32(c.SP + 0X3C, 0);
            mem.WriteU32(c.SP + 0X40, 0);
            while (true)
            {
                // Every loop in this method polls interrupts once per pass, so a long face list
                // still lets pending interrupts run.
                Interrupts.Poll(c, m);
                // The halfword at S0+0x18 selects how the entry moves. A value of 0 skips the
                // entry entirely; a nonzero value runs the distance, speed and step code below.
                c.V0 = mem.ReadU16(c.S0 + 0X18);
                if (c.V0 == 0)
                {
                    c.V0 = c.S2 << 4;
                }
                else
                {
                    c.V0 = c.S2 << 4;
                    // A1 points at this entry's stack offset vector. Each difference is target
                    // plus offset minus position, shifted right 16 with sign. Example: target
                    // 0x50000, offset 0 and position 0x20000 give 3, whose square 9 is collected
                    // into A3.
                    c.A1 = c.SP + 0X28;
                    c.A1 += c.V0;
                    c.V0 = mem.ReadU32(c.S0 + 0X8);
                    c.V1 = mem.ReadU32(c.A1);
                    c.A0 = mem.ReadU32(c.S3);
                    c.V0 += c.V1;
                    c.V0 -= c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    MultiplySigned(c, c.V0, c.V0);
                    // The three differences are stored at SP+0x18, 0x1C and 0x20; the step code at
                    // the end of the loop body reads this vector back from the same slots.
                    mem.WriteU32(c.SP + 0X18, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 0XC);
                    c.V1 = mem.ReadU32(c.A1 + 0X4);
                    c.A0 = mem.ReadU32(c.S0 - 0X4);
                    c.V0 += c.V1;
                    // LO is overwritten by every MultiplySigned call, so each square is copied out
                    // before the next multiply: the first into A3, the second into A2, and the
                    // third is read from LO directly.
                    c.A3 = c.LO;
                    c.V0 -= c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    MultiplySigned(c, c.V0, c.V0);
                    mem.WriteU32(c.SP + 0X1C, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 0X8);
                    c.V0 = mem.ReadU32(c.S0 + 0X10);
                    c.A0 = mem.ReadU32(c.S0);
                    c.V0 += c.V1;
                    c.A2 = c.LO;
                    c.V0 -= c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    MultiplySigned(c, c.V0, c.V0);
                    mem.WriteU32(c.SP + 0X20, c.V0);
                    // A0 = dx² + dy² + dz² is passed to func_8009B1AC. The result comes back in V0
                    // and is kept in S1, which modes 1, 2 and 3 all compare against their
                    // thresholds.
                    c.A0 = c.A3 + c.A2;
                    c.V1 = c.LO;
                    c.A0 += c.V1;
                    // Each call site loads RA with its return address before the call, so the
                    // callee sees the return address it expects.
                    c.RA = 0X80071E18;
                    func_8009B1AC(c, m);
                    // func_800A4B9C receives the address of the difference vector in both A0 and
                    // A1. The step code below reads the vector back from SP+0x18..0x20 after this
                    // call.
                    c.A0 = c.SP + 0X18;
                    c.A1 = c.A0;
                    c.S1 = c.V0;
                    c.RA = 0X80071E28;
                    func_800A4B9C(c, m);
                    // The mode halfword is read again after the two calls instead of reusing the
                    // earlier value.
                    c.V1 = mem.ReadU16(c.S0 + 0X18);
                    c.V0 = 0X2;
                    // Mode 2 computes A0 = (S1 << 16) / P with unsigned division, where P is the
                    // halfword at S0+0x1A. The division runs only when P is nonzero. A quotient of
                    // at most 0xFFFF (signed compare) snaps the entry to its target and clears the
                    // mode. Example: S1 = 3, P = 4 gives 0xC000 and snaps; S1 = 10, P = 4 gives
                    // 0x28000, and the entry steps with that value instead.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        c.V1 = mem.ReadU16(c.S0 + 0X1A);
                        c.V0 = c.S1 << 16;
                        if (c.V1 != 0)
                        {
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        c.A0 = c.LO;
                        c.V0 = 0XFFFF;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            // Snapping copies the target, without the stack offset, into the three
                            // position words and sets A0 to 0. The shared code below still runs:
                            // it caps 0, stores 0 at S0+0x20 and adds a zero step.
                            c.V0 = mem.ReadU32(c.S0 + 0X8);
                            mem.WriteU16(c.S0 + 0X18, 0);
                            mem.WriteU32(c.S3, c.V0);
                            c.V0 = mem.ReadU32(c.S0 + 0XC);
                            c.V1 = mem.ReadU32(c.S0 + 0X10);
                            c.A0 = 0;
                            mem.WriteU32(c.S0 - 0X4, c.V0);
                            mem.WriteU32(c.S0, c.V1);
                        }
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0X1;
                            c.V0 = 0X3;
                            // Mode 3 moves at a fixed speed P << 16 while S1 is at least P, where
                            // P is the halfword at S0+0x1A. Once S1 < P, the mode is cleared and
                            // A0 = S1. Because S1 < P ≤ 0xFFFF, A0 >> 16 is 0, so this last pass
                            // adds nothing, and the position is not snapped to the target.
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0;
                                c.V1 = mem.ReadU16(c.S0 + 0X1A);
                                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    // A0 = P << 16; for example P = 2 gives 0x20000 and a step
                                    // scale of 2 below.
                                    c.A0 = c.S1;
                                    c.A0 = c.V1 << 16;
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    mem.WriteU16(c.S0 + 0X18, 0);
                                }
                            }
                            else
                            {
                                // Mode values above 3 give A0 = 0. Such an entry stores 0 as its
                                // speed and does not move.
                                c.A0 = 0;
                            }
                        }
                        else
                        {
                            c.V0 = 0X1;
                            // Mode 1 accelerates. The stored speed at S0+0x20 starts at 0x10000
                            // when it is zero; otherwise it is multiplied by (P + 1) / P in signed
                            // arithmetic. Example: 0x10000 with P = 3 becomes 0x40000 / 3 =
                            // 0x15555. With P = 0 the division is skipped, and LO still holds the
                            // product by 1, so the speed stays unchanged.
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0;
                                c.A0 = mem.ReadU32(c.S0 + 0X20);
                                if (c.A0 == 0)
                                {
                                    c.A0 = 0X10000;
                                }
                                else
                                {
                                    c.V0 = mem.ReadU16(c.S0 + 0X1A);
                                    c.V1 = c.V0 + 1;
                                    MultiplySigned(c, c.A0, c.V1);
                                    c.V1 = c.LO;
                                    if (c.V0 != 0)
                                    {
                                        // int.MinValue / -1 throws OverflowException in C#, so
                                        // this case stores 0x80000000 in LO and 0 in HI instead of
                                        // dividing.
                                        if (c.V1 == 0X80000000 && c.V0 == uint.MaxValue)
                                        {
                                            c.LO = 0X80000000;
                                            c.HI = 0;
                                        }
                                        else
                                        {
                                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                                        }
                                    }
                                    c.A0 = c.LO;
                                }
                                // When S1 << 16 is below the new speed, the mode is cleared but A0
                                // is kept. This final pass therefore still moves by the full
                                // speed, subject to the cap, and does not snap.
                                c.V0 = c.S1 << 16;
                                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    mem.WriteU16(c.S0 + 0X18, 0);
                                }
                            }
                            else
                            {
                                // A mode read back as 0 after the calls reaches this branch, where
                                // A0 = 0 gives a zero step.
                                c.A0 = 0;
                            }
                        }
                    }

                    // The speed is capped by the halfword at S0+0x1C: if the cap is below A0 >> 16
                    // (signed), A0 becomes cap << 16. Example: A0 = 0x50000 with cap 3 becomes
                    // 0x30000. The result is stored at S0+0x20, where mode 1 reads it back on the
                    // next pass.
                    c.V1 = mem.ReadU16(c.S0 + 0X1C);
                    c.V0 = (uint)((int)c.A0 >> 16);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.V1 << 16;
                    }
                    mem.WriteU32(c.S0 + 0X20, c.A0);
                    c.V0 = mem.ReadU32(c.SP + 0X18);
                    // Only the integer part, A0 >> 16, scales the step. Each component at
                    // SP+0x18..0x20 is multiplied by it, shifted left 4, written back and added to
                    // its position word. Example: a component of 0x100 with A0 = 0x28000 adds
                    // (0x100 * 2) << 4 = 0x2000.
                    c.V1 = (uint)((int)c.A0 >> 16);
                    MultiplySigned(c, c.V0, c.V1);
                    c.A3 = c.LO;
                    c.V0 = mem.ReadU32(c.SP + 0X1C);
                    MultiplySigned(c, c.V0, c.V1);
                    c.A0 = c.LO;
                    c.V0 = mem.ReadU32(c.SP + 0X20);
                    MultiplySigned(c, c.V0, c.V1);
                    c.V1 = c.A3 << 4;
                    c.V0 = c.A0 << 4;
                    mem.WriteU32(c.SP + 0X18, c.V1);
                    mem.WriteU32(c.SP + 0X1C, c.V0);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 4;
                    mem.WriteU32(c.SP + 0X20, c.V0);
                    // The sums go to S3, S0 - 4 and S0 in that order, the same three words the
                    // mode-2 snap overwrites.
                    c.V0 = mem.ReadU32(c.S3);
                    c.V0 += c.V1;
                    mem.WriteU32(c.S3, c.V0);
                    c.V0 = mem.ReadU32(c.S0 - 0X4);
                    c.V1 = mem.ReadU32(c.SP + 0X1C);
                    c.V0 += c.V1;
                    mem.WriteU32(c.S0 - 0X4, c.V0);
                    c.V0 = mem.ReadU32(c.S0);
                    c.V1 = mem.ReadU32(c.SP + 0X20);
                    c.V0 += c.V1;
                    mem.WriteU32(c.S0, c.V0);
                }
                // S0 and S3 both move 0x2C per entry. S3 is advanced after the exit test and once
                // more just after the loop, so both end one entry past the second.
                c.S2 += 1;
                c.S0 += 0X2C;
                c.V0 = (uint)(c.S2 < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S3 += 0X2C;
            }

            c.S3 += 0X2C;
            // The three signed halfwords at S4+2, +6 and +0xA are masked to their low 12 bits, so
            // each lies in 0..4095 and -1 becomes 0xFFF. They are packed at SP+0x10..0x14 as the
            // first argument of func_800A7A3C, which gets SP+0x48 as its second.
            c.A0 = c.SP + 0X10;
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0X2);
            c.A1 = c.SP + 0X48;
            c.V0 &= 0XFFF;
            mem.WriteU16(c.SP + 0X10, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0X6);
            c.V1 = (uint)(short)mem.ReadU16(c.S4 + 0XA);
            c.V0 &= 0XFFF;
            c.V1 &= 0XFFF;
            mem.WriteU16(c.SP + 0X12, (ushort)c.V0);
            mem.WriteU16(c.SP + 0X14, (ushort)c.V1);
            c.RA = 0X80071FFC;
            func_800A7A3C(c, m);
            // The word at GP+0x5E0 is a structure pointer, and the block addressed by its +0x7C
            // word supplies halfwords at +0x10, +0x16 and +0x1C. Each is sign-extended, multiplied
            // by the signed halfword at S5+0xA plus 1000, and shifted right 12. Example: 4096 with
            // S5+0xA = 24 gives (4096 * 1024) >> 12 = 1024.
            c.A2 = mem.ReadU32(c.GP + 0X5E0);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.A0 = mem.ReadU16(c.V0 + 0X10);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0XA);
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 += 0X3E8;
            MultiplySigned(c, c.V1, c.V0);
            mem.WriteU16(c.SP + 0X10, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.A0 = mem.ReadU16(c.V0 + 0X16);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0XA);
            c.V1 = c.A0 << 16;
            // Each product is collected from LO after the next halfword has been loaded: A3 for
            // the first, A1 for the second and T0 for the third.
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 += 0X3E8;
            MultiplySigned(c, c.V1, c.V0);
            mem.WriteU16(c.SP + 0X12, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.A0 = mem.ReadU16(c.V0 + 0X1C);
            c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0XA);
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 += 0X3E8;
            MultiplySigned(c, c.V1, c.V0);
            mem.WriteU16(c.SP + 0X14, (ushort)c.A0);
            // The scaled values are written to SP+0x10..0x14 as 16-bit halves, so any bits above
            // 16 after the arithmetic shift are dropped.
            c.V1 = (uint)((int)c.A3 >> 12);
            c.A0 = (uint)((int)c.A1 >> 12);
            mem.WriteU16(c.SP + 0X10, (ushort)c.V1);
            mem.WriteU16(c.SP + 0X12, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            mem.WriteU16(c.SP + 0X14, (ushort)c.A1);
            // Each slot then has the halfword at +0x20, +0x24 or +0x28 of the same block added and
            // the halfword at +0x74, +0x78 or +0x7C subtracted. The block pointer is re-read from
            // A2+0x7C before every load, and every result is stored truncated to 16 bits.
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.V0 = mem.ReadU16(c.V0 + 0X20);
            c.V1 += c.V0;
            mem.WriteU16(c.SP + 0X10, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.V0 = mem.ReadU16(c.V0 + 0X24);
            c.A0 += c.V0;
            mem.WriteU16(c.SP + 0X12, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.V0 = mem.ReadU16(c.V0 + 0X28);
            c.A1 += c.V0;
            mem.WriteU16(c.SP + 0X14, (ushort)c.A1);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.V0 = mem.ReadU16(c.V0 + 0X74);
            c.V1 -= c.V0;
            mem.WriteU16(c.SP + 0X10, (ushort)c.V1);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.V0 = mem.ReadU16(c.V0 + 0X78);
            c.A0 -= c.V0;
            mem.WriteU16(c.SP + 0X12, (ushort)c.A0);
            c.V0 = mem.ReadU32(c.A2 + 0X7C);
            c.V0 = mem.ReadU16(c.V0 + 0X7C);
            c.A1 -= c.V0;
            mem.WriteU16(c.SP + 0X14, (ushort)c.A1);
            // Bit 0x200000 of the word at +0x14 of the structure at GP+0x470 selects how SP+0xA0
            // is prepared. Both paths first call func_800A45E8 with +0x10 of the structure at
            // GP+0x474 and SP+0xA0. Only the set-bit path then calls func_800A4F4C with +0x74 of
            // the GP+0x470 structure and SP+0xA0.
            c.V0 = mem.ReadU32(c.GP + 0X470);
            c.V0 = mem.ReadU32(c.V0 + 0X14);
            c.V1 = 0X200000;
            c.V0 &= c.V1;
            if (c.V0 == 0)
            {
                c.S0 = c.SP + 0XA0;
                c.A0 = mem.ReadU32(c.GP + 0X474);
                c.A1 = c.S0;
                c.A0 += 0X10;
                c.RA = 0X80072178;
                func_800A45E8(c, m);
                c.A0 = c.S0;
            }
            else
            {
                c.S0 = c.SP + 0XA0;
                c.A0 = mem.ReadU32(c.GP + 0X474);
                c.A1 = c.S0;
                c.A0 += 0X10;
                c.RA = 0X80072150;
                func_800A45E8(c, m);
                c.A0 = mem.ReadU32(c.GP + 0X470);
                c.A1 = c.S0;
                c.A0 += 0X74;
                c.RA = 0X80072160;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
            }

            // func_800A4880 takes SP+0xA0, the three halfwords at SP+0x10, and SP+0x5C as its
            // third argument. The two words read at SP+0x5C and SP+0x60 right after the call are
            // adjusted in place.
            c.A1 = c.SP + 0X10;
            c.A2 = c.SP + 0X5C;
            c.RA = 0X80072188;
            func_800A4880(c, m);
            // Each of SP+0x5C and SP+0x60 gets (word at S5 or S5+4, minus the entry-1 offset word
            // at SP+0x38 or SP+0x3C) >> 16 added. Those offset words were cleared at the top of
            // this path. Example: 0x30000 at S5 with a zero offset adds 3 to SP+0x5C.
            c.S1 = c.SP + 0X48;
            c.A0 = c.S1;
            c.S0 = c.SP + 0X68;
            c.A1 = c.S0;
            c.A2 = mem.ReadU32(c.S5);
            c.V0 = mem.ReadU32(c.SP + 0X38);
            c.V1 = mem.ReadU32(c.S5 + 0X4);
            c.A3 = mem.ReadU32(c.SP + 0X3C);
            c.A2 -= c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = mem.ReadU32(c.SP + 0X5C);
            c.V1 -= c.A3;
            c.V0 += c.A2;
            mem.WriteU32(c.SP + 0X5C, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0X60);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 += c.V1;
            mem.WriteU32(c.SP + 0X60, c.V0);
            // func_800A45E8 is called again, now with SP+0x48 and SP+0x68; S1 and S0 keep those
            // two addresses for the next call.
            c.RA = 0X800721D4;
            func_800A45E8(c, m);
            // The same flag bit chooses the first argument of func_800A4E3C: +0x80 of the GP+0x5E0
            // structure when the bit is clear, or +0x74 of the GP+0x470 structure when it is set.
            // SP+0x68 and SP+0x48 are passed second and third in both cases.
            c.A0 = mem.ReadU32(c.GP + 0X470);
            c.V0 = mem.ReadU32(c.A0 + 0X14);
            c.V1 = 0X200000;
            c.V0 &= c.V1;
            if (c.V0 == 0)
            {
                c.A0 += 0X74;
                c.A1 = c.S0;
                c.A0 = mem.ReadU32(c.GP + 0X5E0);
                c.A2 = c.S1;
                c.A0 += 0X80;
            }
            else
            {
                c.A0 += 0X74;
                c.A1 = c.S0;
                c.A2 = c.S1;
            }
            // S2 is the record counter for the vertex loop. It is set before the call because S
            // registers are preserved across calls.
            c.S2 = 0;
            c.RA = 0X80072214;
            func_800A4E3C(c, m);
            // The 32 bytes at SP+0x48 are loaded into GTE control registers 0 to 7. The first five
            // words form the rotation matrix and the last three, SP+0x5C..0x64 as adjusted above,
            // form the translation vector used by every RTPT and RTPS below.
            c.V0 = c.SP + 0X48;
            c.T4 = mem.ReadU32(c.V0);
            c.T5 = mem.ReadU32(c.V0 + 0X4);
            Gte.WriteControl(0, c.T4, 0X80072220);
            Gte.WriteControl(1, c.T5, 0X80072224);
            c.T4 = mem.ReadU32(c.V0 + 0X8);
            c.T5 = mem.ReadU32(c.V0 + 0XC);
            c.T6 = mem.ReadU32(c.V0 + 0X10);
            Gte.WriteControl(2, c.T4, 0X80072234);
            Gte.WriteControl(3, c.T5, 0X80072238);
            Gte.WriteControl(4, c.T6, 0X8007223C);
            c.T4 = mem.ReadU32(c.V0 + 0X14);
            c.T5 = mem.ReadU32(c.V0 + 0X18);
            Gte.WriteControl(5, c.T4, 0X80072248);
            c.T6 = mem.ReadU32(c.V0 + 0X1C);
            Gte.WriteControl(6, c.T5, 0X80072250);
            Gte.WriteControl(7, c.T6, 0X80072254);

            // From base 0x800F0FDC: the word at +4 points to a header whose halfword at +4 is the
            // record count T8, and whose +0xC word points to a word holding the source address.
            // Words +0x104 and +0x108 become S7 (also spilled to SP+0xC0) and S5, later used as
            // the depth offset and ceiling. The word at +0x14 is the 16-byte record array walked
            // by S3.
            c.V0 = 0X800F0000;
            c.A0 = c.V0 + 0XFDC;
            c.A1 = mem.ReadU32(c.A0 + 0X4);
            c.V0 = mem.ReadU32(c.A1 + 0XC);
            c.S7 = mem.ReadU32(c.A0 + 0X104);
            c.V1 = mem.ReadU32(c.V0);
            mem.WriteU32(c.SP + 0XC0, c.S7);
            c.S5 = mem.ReadU32(c.A0 + 0X108);
            c.T8 = mem.ReadU16(c.A1 + 0X4);
            c.S3 = mem.ReadU32(c.A0 + 0X14);
            if (c.T8 == 0)
            {
                c.V0 = 0X800E0000;
            }
            else
            {
                c.V0 = 0X800E0000;
                // T1 = 0x800DD4D8 is a table of words, indexed by the halfword at the start of
                // each record.
                c.T1 = c.V0 - 0X2B28;
                c.S7 = mem.ReadU32(c.SP + 0XC0);
                c.T0 = c.A0;
                c.A1 = c.S3 + 0X4;
                c.A2 = c.V1;
                // A3 = S5 - S7 is the signed divisor for every record; the division runs only when
                // it is nonzero.
                c.A3 = c.S5 - c.S7;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each 16-byte record gets the word and halfword of the next 8-byte source
                    // entry copied into its +8 and +0xC. These are the coordinates the GTE loads
                    // in the face loop.
                    c.V0 = mem.ReadU32(c.A2);
                    mem.WriteU32(c.A1 + 0X4, c.V0);
                    c.V0 = mem.ReadU16(c.A2 + 0X4);
                    mem.WriteU16(c.A1 + 0X8, (ushort)c.V0);
                    // V0 = table[index] * 50, built from shifts as ((v*3)*8 + v)*2, and A0 keeps
                    // its top 16 bits with sign. The record's +4 word becomes ((A0*4 + 0xFF) <<
                    // 16) / A3. Example: a table value of 0x10000 gives A0 = 50, so the dividend
                    // is 455 << 16, and A3 = 0x1000 yields 7280.
                    c.V0 = mem.ReadU16(c.S3);
                    c.V0 <<= 2;
                    c.V0 += c.T1;
                    c.V1 = mem.ReadU32(c.V0);
                    c.V0 = c.V1 << 1;
                    c.V0 += c.V1;
                    c.V0 <<= 3;
                    c.V0 += c.V1;
                    c.V0 <<= 1;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.A0 << 2;
                    c.V0 += 0XFF;
                    c.V0 <<= 16;
                    if (c.A3 != 0)
                    {
                        // Same int.MinValue / -1 guard as in mode 1.
                        if (c.V0 == 0X80000000 && c.A3 == uint.MaxValue)
                        {
                            c.LO = 0X80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A3);
                            c.HI = (uint)((int)c.V0 % (int)c.A3);
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 += 1;
                    // A0 is also added to the halfword at record+0xA, the upper half of the word
                    // just copied to +8.
                    c.V1 = mem.ReadU16(c.A1 + 0X6);
                    c.A2 += 0X8;
                    c.V1 += c.A0;
                    mem.WriteU16(c.A1 + 0X6, (ushort)c.V1);
                    mem.WriteU32(c.A1, c.V0);
                    // The index advances by the halfword at base+0x114 and wraps with & 0x3F, so
                    // only the first 64 table words are ever read. Example: index 62 plus a step
                    // of 3 gives 1.
                    c.V0 = mem.ReadU16(c.S3);
                    c.V1 = mem.ReadU16(c.T0 + 0X114);
                    c.A1 += 0X10;
                    c.V0 += c.V1;
                    c.V0 &= 0X3F;
                    mem.WriteU16(c.S3, (ushort)c.V0);
                    // The loop runs T8 times; S3 and A1 move 16 bytes per record and A2 moves 8.
                    c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S3 += 0X10;
                }
                c.S3 += 0X10;
            }

            // The face pass reads these values. T2 is the output cursor loaded from 0x1F800010. S2
            // walks one flag word per face from the word at base+0x10. T8 is the face total from
            // header+8, and T7 is the stream pointer from header+0x10.
            c.V0 = 0X800F0000;
            c.V1 = c.V0 + 0XFDC;
            c.T2 = 0X1F800000;
            c.T2 = mem.ReadU32(c.T2 + 0X10);
            c.V0 = mem.ReadU32(c.V1 + 0X4);
            c.S2 = mem.ReadU32(c.V1 + 0X10);
            c.T8 = mem.ReadU16(c.V0 + 0X8);
            c.T7 = mem.ReadU32(c.V0 + 0X10);
            if (c.T8 == 0)
            {
                c.S6 = c.V1;
            }
            else
            {
                c.S6 = c.V1;
                c.T9 = c.SP + 0X88;
                // S1 = 0x00FFFFFF and FP = 0xFF000000 split a tag word into its low 24-bit link
                // and its top byte for the list inserts below.
                c.S1 = 0XFF0000;
                c.S1 |= 0XFFFF;
                c.FP = 0XFF000000;
                do
                {
                    Interrupts.Poll(c, m);
                    // Each group starts with a 4-byte header: a signed kind at +0 and a face count
                    // at +2. Kind 4 groups hold 16-byte triangle entries and kind 5 groups hold
                    // 20-byte quad entries, and each group's count is subtracted from T8.
                    c.A0 = mem.ReadU16(c.T7 + 0X2);
                    c.V0 = mem.ReadU16(c.T7);
                    c.V0 <<= 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = 0X4;
                    if (c.V1 == c.V0)
                    {
                        c.T7 += 0X4;
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 -= c.V0;
                        // S4 = count - 1 is tested as a signed halfword. A count of 0 gives -1 and
                        // emits nothing; otherwise the face loop runs once per face until S4 wraps
                        // to -1.
                        c.V0 = c.A0 - 1;
                        c.S4 = c.V0;
                        c.V0 <<= 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7)
                        {
                            c.T3 = c.T2;
                        }
                        else
                        {
                            // T3 is the working cursor and A1 = T3 + 7 addresses the packet's code
                            // byte. The vertex indices at entry +0, +2 and +4 are multiplied by 16
                            // to address records in the array at base+0x14.
                            c.T3 = c.T2;
                            c.T6 = c.T7 + 0X4;
                            c.A1 = c.T2 + 0X7;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU16(c.T7);
                                c.A0 = mem.ReadU32(c.S6 + 0X14);
                                c.V1 = mem.ReadU16(c.T6 - 0X2);
                                c.V0 <<= 4;
                                c.S3 = c.A0 + c.V0;
                                c.V1 <<= 4;
                                c.T4 = c.A0 + c.V1;
                                c.V0 = mem.ReadU16(c.T6);
                                c.V1 = c.T4 + 0X8;
                                c.V0 <<= 4;
                                c.T5 = c.A0 + c.V0;
                                c.A0 = c.S3 + 0X8;
                                c.V0 = c.T5 + 0X8;
                                // The three records' +8 and +0xC words go to GTE data registers 0
                                // to 5. RTPT transforms them with the matrix loaded earlier, and
                                // the screen positions come back in data registers 12 to 14.
                                Gte.Write(0, mem.ReadU32(c.A0));
                                Gte.Write(1, mem.ReadU32(c.A0 + 0X4));
                                Gte.Write(2, mem.ReadU32(c.V1));
                                Gte.Write(3, mem.ReadU32(c.V1 + 0X4));
                                Gte.Write(4, mem.ReadU32(c.V0));
                                Gte.Write(5, mem.ReadU32(c.V0 + 0X4));
                                Gte.Rtpt(12, false);
                                // A face flag of exactly 1 selects list slot 1 and the three bytes
                                // at base+0x10C; any other value selects slot 2 and the bytes at
                                // base+0x110.
                                c.V1 = mem.ReadU32(c.S2);
                                c.V0 = 0X1;
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = 0X2;
                                    c.T0 = c.S6 + 0X110;
                                }
                                else
                                {
                                    c.A0 = 0X2;
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 0X10C;
                                }
                                // The 0x1C-byte packet holds a tag word at +0, byte triples at +4,
                                // +0xC and +0x14 with the code byte at +7, and the three screen
                                // positions at +8, +0x10 and +0x18.
                                mem.WriteU32(c.T3 + 0X8, Gte.Read(12));
                                mem.WriteU32(c.T3 + 0X10, Gte.Read(13));
                                mem.WriteU32(c.T3 + 0X18, Gte.Read(14));
                                // A rejected face breaks out of this block without advancing T3 or
                                // A1, so the positions already written are overwritten by the next
                                // face.
                                do
                                {
                                    // x test: the face is dropped if all three x halfwords (packet
                                    // +8, +0x10, +0x18) are negative, or if all are at or above
                                    // the signed limit at 0x1F800098. Example: x values -5, 10 and
                                    // 400 against a limit of 100 pass, because 10 lies inside.
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X1);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X9);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X11);
                                            if ((int)c.V0 < 0)
                                            {
                                                break;
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X1);
                                    }
                                    c.V1 = 0X1F800000;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0X98);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X9);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X11);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // The same test runs on the y halfwords at +0xA, +0x12 and
                                    // +0x1A against the limit at 0x1F80009A.
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X3);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0XB);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X13);
                                            if ((int)c.V0 < 0)
                                            {
                                                break;
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X3);
                                    }
                                    c.V1 = 0X1F800000;
                                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0X9A);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0XB);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0X13);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // After RTPT, GTE data registers 17 to 19 hold the three
                                    // depths. They are copied to SP+0x88..0x90.
                                    mem.WriteU32(c.T9, Gte.Read(17));
                                    mem.WriteU32(c.T9 + 0X4, Gte.Read(18));
                                    mem.WriteU32(c.T9 + 0X8, Gte.Read(19));
                                    // S0 counts 2, 1, 0, so the clamp runs from SP+0x90 back to
                                    // SP+0x88. Each depth has the word at SP+0xC0 subtracted; a
                                    // negative result is stored as 0, and a positive one is capped
                                    // at S5. Example: offset 100 and ceiling 500 turn depth 1000
                                    // into 500 and depth 50 into 0.
                                    c.S0 = 0X2;
                                    c.V1 = c.T9 + 0X8;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU32(c.V1);
                                        c.S7 = mem.ReadU32(c.SP + 0XC0);
                                        c.V0 -= c.S7;
                                        if ((int)c.V0 >= 0)
                                        {
                                            mem.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0)
                                            {
                                                mem.WriteU32(c.V1, c.S5);
                                            }
                                        }
                                        else
                                        {
                                            mem.WriteU32(c.V1, c.V0);
                                            mem.WriteU32(c.V1, 0);
                                        }
                                        c.S0 -= 1;
                                        if ((int)c.S0 < 0)
                                        {
                                            break;
                                        }
                                        c.V1 -= 0X4;
                                    }
                                    c.V1 -= 0X4;
                                    // Per-vertex byte: (record +4 word * clamped depth) >> 16,
                                    // logical, limited to 0xFF, then XORed with the byte at
                                    // base+0x116. Example: (0x2000 * 0x100) >> 16 = 0x20, and an
                                    // XOR byte of 0xFF turns it into 0xDF. The three results go to
                                    // SP+0x98..0x9A.
                                    c.V1 = mem.ReadU32(c.S3 + 0X4);
                                    c.V0 = mem.ReadU32(c.SP + 0X88);
                                    MultiplySigned(c, c.V1, c.V0);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0XFF;
                                    }
                                    c.A3 = mem.ReadU8(c.S6 + 0X116);
                                    c.V0 = mem.ReadU32(c.SP + 0X8C);
                                    mem.WriteU8(c.SP + 0X98, (byte)c.V1);
                                    c.T1 = c.V1 ^ c.A3;
                                    mem.WriteU8(c.SP + 0X98, (byte)c.T1);
                                    c.V1 = mem.ReadU32(c.T4 + 0X4);
                                    MultiplySigned(c, c.V1, c.V0);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.A2 = c.V1 ^ c.A3;
                                    }
                                    else
                                    {
                                        c.A2 = c.V1 ^ c.A3;
                                        c.V1 = 0XFF;
                                        c.A2 = c.V1 ^ c.A3;
                                    }
                                    mem.WriteU8(c.SP + 0X99, (byte)c.A2);
                                    c.V1 = mem.ReadU32(c.T5 + 0X4);
                                    c.V0 = mem.ReadU32(c.SP + 0X90);
                                    MultiplySigned(c, c.V1, c.V0);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.V1 ^= c.A3;
                                    }
                                    else
                                    {
                                        c.V1 ^= c.A3;
                                        c.V1 = 0XFF;
                                        c.V1 ^= c.A3;
                                    }
                                    // The face is dropped only when all three XORed bytes are 0.
                                    c.V0 = c.T1 & 0XFF;
                                    if (c.V0 != 0)
                                    {
                                        mem.WriteU8(c.SP + 0X9A, (byte)c.V1);
                                    }
                                    else
                                    {
                                        mem.WriteU8(c.SP + 0X9A, (byte)c.V1);
                                        c.V0 = c.A2 & 0XFF;
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.V1 & 0XFF;
                                        }
                                        else
                                        {
                                            c.V0 = c.V1 & 0XFF;
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    // Each vertex byte is ANDed, not multiplied, with the three
                                    // bytes at T0 and written to the packet at +4..+6, +0xC..+0xE
                                    // and +0x14..+0x16.
                                    c.V0 = mem.ReadU8(c.SP + 0X98);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 - 0X3, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X98);
                                    c.V1 = mem.ReadU8(c.T0 + 0X1);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 - 0X2, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X98);
                                    c.V1 = mem.ReadU8(c.T0 + 0X2);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 - 0X1, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X99);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 + 0X5, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X99);
                                    c.V1 = mem.ReadU8(c.T0 + 0X1);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 + 0X6, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X99);
                                    c.V1 = mem.ReadU8(c.T0 + 0X2);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 + 0X7, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X9A);
                                    c.V1 = mem.ReadU8(c.T0);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 + 0XD, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X9A);
                                    c.V1 = mem.ReadU8(c.T0 + 0X1);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 + 0XE, (byte)c.V0);
                                    c.V0 = mem.ReadU8(c.SP + 0X9A);
                                    c.V1 = mem.ReadU8(c.T0 + 0X2);
                                    c.V0 &= c.V1;
                                    mem.WriteU8(c.A1 + 0XF, (byte)c.V0);
                                    // The slot is the word at (word at 0x1F80009C) + index*4. The
                                    // packet's tag keeps its own top byte and takes the slot's low
                                    // 24 bits, and the slot keeps its top byte and takes the
                                    // packet's low 24 address bits, so the newest packet heads the
                                    // chain. Example: slot 0x00ABCDEF and packet 0x80123450 leave
                                    // the packet linking to 0xABCDEF and the slot holding
                                    // 0x123450.
                                    c.V0 = 0X1F800000;
                                    c.V0 = mem.ReadU32(c.V0 + 0X9C);
                                    c.A0 <<= 2;
                                    c.A0 += c.V0;
                                    c.V0 = mem.ReadU32(c.T3);
                                    c.V1 = mem.ReadU32(c.A0);
                                    c.V0 &= c.FP;
                                    c.V1 &= c.S1;
                                    c.V0 |= c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    mem.WriteU32(c.T3, c.V0);
                                    c.V0 = mem.ReadU32(c.A0);
                                    c.T3 += 0X1C;
                                    c.V0 &= c.FP;
                                    c.V0 |= c.V1;
                                    mem.WriteU32(c.A0, c.V0);
                                    // Byte +3 is set after the link because the link rewrites the
                                    // whole tag word. Its value 6 matches the six words after the
                                    // tag in a 0x1C-byte packet, and 0x32 goes to the code byte at
                                    // +7.
                                    c.V0 = 0X6;
                                    mem.WriteU8(c.A1 - 0X4, (byte)c.V0);
                                    c.V0 = 0X32;
                                    mem.WriteU8(c.A1, (byte)c.V0);
                                    c.A1 += 0X1C;
                                } while (false);
                                // Triangle entries are 16 bytes apart, so T6 and T7 both advance
                                // 0x10. S2 moves one flag word per face, the last one through the
                                // add after the loop.
                                c.T6 += 0X10;
                                c.T7 += 0X10;
                                c.V0 = c.S4 - 1;
                                c.S4 = c.V0;
                                c.V0 <<= 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = uint.MaxValue;
                                if (c.V0 == c.S7)
                                {
                                    break;
                                }
                                c.S2 += 0X4;
                            }
                            c.S2 += 0X4;
                        }
                        // T2 takes the advanced cursor so the next group appends after this one.
                        c.T2 = c.T3;
                    }
                    else
                    {
                        c.T7 += 0X4;
                        c.V0 = 0X5;
                        // Kind 5 follows the kind 4 steps with four vertices per face. Any other
                        // kind has only its header skipped, and T8 is left unchanged.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.T8 -= c.V0;
                            c.V0 = c.A0 - 1;
                            c.S4 = c.V0;
                            c.V0 <<= 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = uint.MaxValue;
                            if (c.V0 == c.S7)
                            {
                                c.T3 = c.T2;
                            }
                            else
                            {
                                // Quad packets are 0x24 bytes, with positions at +8, +0x10, +0x18
                                // and +0x20 and byte triples at +4, +0xC, +0x14 and +0x1C. The
                                // indices at entry +0, +2 and +6 feed RTPT and the one at +4 feeds
                                // RTPS, so the packet's third corner comes from entry +6 and its
                                // fourth from entry +4.
                                c.T3 = c.T2;
                                c.T6 = c.T7 + 0X6;
                                c.A2 = c.T2 + 0X7;
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = mem.ReadU16(c.T7);
                                    c.A1 = mem.ReadU32(c.S6 + 0X14);
                                    c.V1 = mem.ReadU16(c.T6 - 0X4);
                                    c.A0 = mem.ReadU16(c.T6 - 0X2);
                                    c.V0 <<= 4;
                                    c.S3 = c.A1 + c.V0;
                                    c.V1 <<= 4;
                                    c.T4 = c.A1 + c.V1;
                                    c.A0 <<= 4;
                                    c.T5 = c.A1 + c.A0;
                                    c.A0 = c.S3 + 0X8;
                                    c.V0 = mem.ReadU16(c.T6);
                                    c.V1 = c.T4 + 0X8;
                                    c.V0 <<= 4;
                                    c.A1 += c.V0;
                                    c.V0 = c.A1 + 0X8;
                                    Gte.Write(0, mem.ReadU32(c.A0));
                                    Gte.Write(1, mem.ReadU32(c.A0 + 0X4));
                                    Gte.Write(2, mem.ReadU32(c.V1));
                                    Gte.Write(3, mem.ReadU32(c.V1 + 0X4));
                                    Gte.Write(4, mem.ReadU32(c.V0));
                                    Gte.Write(5, mem.ReadU32(c.V0 + 0X4));
                                    Gte.Rtpt(12, false);
                                    c.V1 = mem.ReadU32(c.S2);
                                    c.V0 = 0X1;
                                    if (c.V1 != c.V0)
                                    {
                                        c.A0 = 0X2;
                                        c.T0 = c.S6 + 0X110;
                                    }
                                    else
                                    {
                                        c.A0 = 0X2;
                                        c.A0 = c.V0;
                                        c.T0 = c.S6 + 0X10C;
                                    }
                                    mem.WriteU32(c.T3 + 0X8, Gte.Read(12));
                                    mem.WriteU32(c.T3 + 0X10, Gte.Read(13));
                                    mem.WriteU32(c.T3 + 0X18, Gte.Read(14));
                                    c.V0 = c.T5 + 0X8;
                                    Gte.Write(0, mem.ReadU32(c.V0));
                                    Gte.Write(1, mem.ReadU32(c.V0 + 0X4));
                                    // After RTPS, data register 14 holds the fourth vertex's
                                    // screen position, and registers 16 to 19 hold all four depths
                                    // in the order the vertices were transformed. They are copied
                                    // to SP+0x88..0x94.
                                    Gte.Rtps(12, false);
                                    c.V0 = c.T3 + 0X20;
                                    mem.WriteU32(c.V0, Gte.Read(14));
                                    mem.WriteU32(c.T9, Gte.Read(16));
                                    mem.WriteU32(c.T9 + 0X4, Gte.Read(17));
                                    mem.WriteU32(c.T9 + 0X8, Gte.Read(18));
                                    mem.WriteU32(c.T9 + 0XC, Gte.Read(19));
                                    // Rejection works as for triangles, but over four x and four y
                                    // halfwords.
                                    do
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X1);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X9);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X11);
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X19);
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X1);
                                        }
                                        c.V1 = 0X1F800000;
                                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0X98);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X9);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X11);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X19);
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X3);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0XB);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X13);
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X1B);
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X3);
                                        }
                                        c.V1 = 0X1F800000;
                                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0X9A);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.S0 = 0X3;
                                        }
                                        else
                                        {
                                            c.S0 = 0X3;
                                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0XB);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X13);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0X1B);
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // S0 = 3 was set on both paths above, so the clamp covers
                                        // SP+0x94 down to SP+0x88.
                                        c.V1 = c.T9 + 0XC;
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU32(c.V1);
                                            c.S7 = mem.ReadU32(c.SP + 0XC0);
                                            c.V0 -= c.S7;
                                            if ((int)c.V0 >= 0)
                                            {
                                                mem.WriteU32(c.V1, c.V0);
                                                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                                if (c.V0 != 0)
                                                {
                                                    mem.WriteU32(c.V1, c.S5);
                                                }
                                            }
                                            else
                                            {
                                                mem.WriteU32(c.V1, c.V0);
                                                mem.WriteU32(c.V1, 0);
                                            }
                                            c.S0 -= 1;
                                            if ((int)c.S0 < 0)
                                            {
                                                break;
                                            }
                                            c.V1 -= 0X4;
                                        }
                                        c.V1 -= 0X4;
                                        c.V1 = mem.ReadU32(c.S3 + 0X4);
                                        c.V0 = mem.ReadU32(c.SP + 0X88);
                                        MultiplySigned(c, c.V1, c.V0);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V1 = 0XFF;
                                        }
                                        // The four bytes are paired with depths in transform
                                        // order: S3 with SP+0x88, T4 with 0x8C, the entry +6
                                        // record with 0x90, and T5 with 0x94.
                                        c.A3 = mem.ReadU8(c.S6 + 0X116);
                                        c.V0 = mem.ReadU32(c.SP + 0X8C);
                                        mem.WriteU8(c.SP + 0X98, (byte)c.V1);
                                        // T2 can hold the first byte here because the cursor lives
                                        // in T3 until the group ends.
                                        c.T2 = c.V1 ^ c.A3;
                                        mem.WriteU8(c.SP + 0X98, (byte)c.T2);
                                        c.V1 = mem.ReadU32(c.T4 + 0X4);
                                        MultiplySigned(c, c.V1, c.V0);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.T1 = c.V1 ^ c.A3;
                                        }
                                        else
                                        {
                                            c.T1 = c.V1 ^ c.A3;
                                            c.V1 = 0XFF;
                                            c.T1 = c.V1 ^ c.A3;
                                        }
                                        mem.WriteU8(c.SP + 0X99, (byte)c.T1);
                                        // A1 still addresses the entry +6 record at this read; it
                                        // is then reused to hold that vertex's byte.
                                        c.V1 = mem.ReadU32(c.A1 + 0X4);
                                        c.V0 = mem.ReadU32(c.SP + 0X90);
                                        MultiplySigned(c, c.V1, c.V0);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.A1 = c.V1 ^ c.A3;
                                        }
                                        else
                                        {
                                            c.A1 = c.V1 ^ c.A3;
                                            c.V1 = 0XFF;
                                            c.A1 = c.V1 ^ c.A3;
                                        }
                                        mem.WriteU8(c.SP + 0X9A, (byte)c.A1);
                                        c.V1 = mem.ReadU32(c.T5 + 0X4);
                                        c.V0 = mem.ReadU32(c.SP + 0X94);
                                        MultiplySigned(c, c.V1, c.V0);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 16;
                                        c.V0 = (uint)(c.V1 < 0X100 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.V1 ^= c.A3;
                                        }
                                        else
                                        {
                                            c.V1 ^= c.A3;
                                            c.V1 = 0XFF;
                                            c.V1 ^= c.A3;
                                        }
                                        // The quad is dropped only when all four bytes are 0.
                                        c.V0 = c.T2 & 0XFF;
                                        if (c.V0 != 0)
                                        {
                                            mem.WriteU8(c.SP + 0X9B, (byte)c.V1);
                                        }
                                        else
                                        {
                                            mem.WriteU8(c.SP + 0X9B, (byte)c.V1);
                                            c.V0 = c.T1 & 0XFF;
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.A1 & 0XFF;
                                            }
                                            else
                                            {
                                                c.V0 = c.A1 & 0XFF;
                                                if (c.V0 != 0)
                                                {
                                                    c.V0 = c.V1 & 0XFF;
                                                }
                                                else
                                                {
                                                    c.V0 = c.V1 & 0XFF;
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // Each of the four bytes is ANDed with the three bytes at
                                        // T0 and stored in its triple of the 0x24-byte packet, the
                                        // fourth at +0x1C..+0x1E.
                                        c.V0 = mem.ReadU8(c.SP + 0X98);
                                        c.V1 = mem.ReadU8(c.T0);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 - 0X3, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X98);
                                        c.V1 = mem.ReadU8(c.T0 + 0X1);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 - 0X2, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X98);
                                        c.V1 = mem.ReadU8(c.T0 + 0X2);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 - 0X1, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X99);
                                        c.V1 = mem.ReadU8(c.T0);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0X5, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X99);
                                        c.V1 = mem.ReadU8(c.T0 + 0X1);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0X6, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X99);
                                        c.V1 = mem.ReadU8(c.T0 + 0X2);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0X7, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X9A);
                                        c.V1 = mem.ReadU8(c.T0);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0XD, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X9A);
                                        c.V1 = mem.ReadU8(c.T0 + 0X1);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0XE, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X9A);
                                        c.V1 = mem.ReadU8(c.T0 + 0X2);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0XF, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X9B);
                                        c.V1 = mem.ReadU8(c.T0);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0X15, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X9B);
                                        c.V1 = mem.ReadU8(c.T0 + 0X1);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0X16, (byte)c.V0);
                                        c.V0 = mem.ReadU8(c.SP + 0X9B);
                                        c.V1 = mem.ReadU8(c.T0 + 0X2);
                                        c.V0 &= c.V1;
                                        mem.WriteU8(c.A2 + 0X17, (byte)c.V0);
                                        // Linked into its slot the same way as triangles, after
                                        // which the cursor advances 0x24.
                                        c.V0 = 0X1F800000;
                                        c.V0 = mem.ReadU32(c.V0 + 0X9C);
                                        c.A0 <<= 2;
                                        c.A0 += c.V0;
                                        c.V0 = mem.ReadU32(c.T3);
                                        c.V1 = mem.ReadU32(c.A0);
                                        c.V0 &= c.FP;
                                        c.V1 &= c.S1;
                                        c.V0 |= c.V1;
                                        c.V1 = c.T3 & c.S1;
                                        mem.WriteU32(c.T3, c.V0);
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.T3 += 0X24;
                                        c.V0 &= c.FP;
                                        c.V0 |= c.V1;
                                        mem.WriteU32(c.A0, c.V0);
                                        // Byte +3 is 8, the words after the tag in a 0x24-byte
                                        // packet, and 0x3A goes to the code byte.
                                        c.V0 = 0X8;
                                        mem.WriteU8(c.A2 - 0X4, (byte)c.V0);
                                        c.V0 = 0X3A;
                                        mem.WriteU8(c.A2, (byte)c.V0);
                                        c.A2 += 0X24;
                                    } while (false);
                                    // Quad entries are 20 bytes, so T6 and T7 advance 0x14.
                                    c.T6 += 0X14;
                                    c.T7 += 0X14;
                                    c.V0 = c.S4 - 1;
                                    c.S4 = c.V0;
                                    c.V0 <<= 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.S7 = uint.MaxValue;
                                    if (c.V0 == c.S7)
                                    {
                                        break;
                                    }
                                    c.S2 += 0X4;
                                }
                                c.S2 += 0X4;
                            }
                            c.T2 = c.T3;
                        }
                        else
                        {
                            // An unknown kind has already had T7 moved past its 4-byte header, so
                            // the next four bytes are read as another header.
                            c.V0 = c.A0 << 16;
                        }
                    }
                } while (c.T8 != 0);
            }

            // The advanced cursor is stored back at 0x1F800010. Two entries, chosen by index*32
            // from the word at 0x1F800004 within the areas at base+0x18 and base+0x58, are then
            // linked ahead of list slots 1 and 2, with the same masking used for faces. Example:
            // index 1 uses 0x800F1014 and 0x800F1054.
            c.T0 = 0XFF0000;
            c.T0 |= 0XFFFF;
            c.A2 = 0X800F0000;
            c.A2 += 0XFF4;
            c.A0 = 0X1F800000;
            c.A0 = mem.ReadU32(c.A0 + 0X4);
            c.A3 = 0X1F800000;
            c.A3 = mem.ReadU32(c.A3 + 0X9C);
            c.T1 = 0XFF000000;
            c.At = 0X1F800000;
            mem.WriteU32(c.At + 0X10, c.T2);
            c.A0 <<= 5;
            c.A1 = c.A0 + c.A2;
            c.A2 += 0X40;
            c.A0 += c.A2;
            c.V1 = mem.ReadU32(c.A1);
            c.V0 = mem.ReadU32(c.A3 + 0X4);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A1, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 0X4);
            c.A1 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A1;
            mem.WriteU32(c.A3 + 0X4, c.V0);
            c.V1 = mem.ReadU32(c.A0);
            c.V0 = mem.ReadU32(c.A3 + 0X8);
            c.V1 &= c.T1;
            c.V0 &= c.T0;
            c.V1 |= c.V0;
            mem.WriteU32(c.A0, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 0X8);
            c.A0 &= c.T0;
            c.V0 &= c.T1;
            c.V0 |= c.A0;
            mem.WriteU32(c.A3 + 0X8, c.V0);
            // Restores RA, FP and S0 to S7 from the save area at SP+0xC8..0xEC and pops the
            // 0xF0-byte frame, so the caller's registers are back on return.
            c.RA = mem.ReadU32(c.SP + 0XEC);
            c.FP = mem.ReadU32(c.SP + 0XE8);
            c.S7 = mem.ReadU32(c.SP + 0XE4);
            c.S6 = mem.ReadU32(c.SP + 0XE0);
            c.S5 = mem.ReadU32(c.SP + 0XDC);
            c.S4 = mem.ReadU32(c.SP + 0XD8);
            c.S3 = mem.ReadU32(c.SP + 0XD4);
            c.S2 = mem.ReadU32(c.SP + 0XD0);
            c.S1 = mem.ReadU32(c.SP + 0XCC);
            c.S0 = mem.ReadU32(c.SP + 0XC8);
            c.SP += 0XF0;

            // Signed 32×32 to 64-bit multiply: the low word goes to LO and the high word to HI.
            // Example: -2 * 3 gives LO = 0xFFFFFFFA and HI = 0xFFFFFFFF.
            static void MultiplySigned(CpuContext ctx, uint left, uint right)
            {
                long product = (long)(int)left * (long)(int)right;
                ctx.LO = (uint)product;
                ctx.HI = (uint)(product >> 32);
            }
        }
    }
}
