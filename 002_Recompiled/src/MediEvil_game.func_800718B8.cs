/*
 * Copies two halfwords from an object's record stream into the object and advances that stream;
 * when S6 is nonzero it then passes control to func_80071808. Otherwise it moves the position
 * words of two 44-byte entries at 0x800F1088 toward their target words, using one of several speed
 * rules. It then builds a transform block at SP+0x48 through func_800A7A3C, func_800A45E8,
 * func_800A4880 and func_800A4E3C and loads that block into the Gte control registers. Next it
 * refreshes a vertex array found through 0x800F0FDC and walks a stream of triangle and quad
 * groups. Each polygon is projected, culled, colored from its depth and linked into list slot 1 or
 * 2 at a cursor kept at 0x1F800010. All inputs and outputs pass through CpuContext registers and
 * IMemory, so the register values on entry (S2, S4, S5, S6, SP, GP) act as its arguments.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800718B8(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if an IMemory that is not a PSMemory is
            // passed in; every read and write below goes through this typed reference.
            var memory = (PSMemory)m;
            // The word at S2+0xA0 is a cursor into a record stream. It is read fresh each time
            // because it is rewritten once S6 has been applied below.
            c.A0 = memory.ReadU32(c.S2+0xA0);
            // The signed halfword at record+2 is a slot index. A negative value yields a negative
            // slot offset.
            c.V1 = (uint)(short)memory.ReadU16(c.A0+0x2);
            // The shifts multiply the index i by 44 without a multiply instruction: (i*2+i)<<2 =
            // 12i, minus i = 11i, then <<2 = 44i. For i = 3 the slot starts at S2+132.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = memory.ReadU16(c.A0+0x4);
            c.V0 = c.V0 + c.S2;
            // The halfword from record+4 goes to slot field +0xCE. With i = 3 that is S2+132+0xCE
            // = S2+0x152.
            memory.WriteU16(c.V0+0xCE, (ushort)c.V1);
            // The same 44-byte slot offset is computed again, this time to copy record+6 into slot
            // field +0xD0, right after the +0xCE halfword.
            c.A0 = memory.ReadU32(c.S2+0xA0);
            c.V1 = (uint)(short)memory.ReadU16(c.A0+0x2);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = memory.ReadU16(c.A0+0x6);
            c.V0 = c.V0 + c.S2;
            memory.WriteU16(c.V0+0xD0, (ushort)c.V1);
            // The cursor moves forward by S6*8 bytes and is stored on both paths. With S6 = 2 it
            // advances 16 bytes; with S6 = 0 it stays where it was.
            c.V0 = memory.ReadU32(c.S2+0xA0);
            c.V1 = c.S6 << 0x3;
            c.V0 = c.V0 + c.V1;
            // A nonzero S6 ends this routine with a tail call to func_80071808, so none of the
            // movement or drawing below runs on that path.
            if (c.S6 != 0)
            {
                memory.WriteU32(c.S2+0xA0, c.V0);
                func_80071808(c, m);
                return;
            }
            memory.WriteU32(c.S2+0xA0, c.V0);
            // S2 now counts the two entries. S3 points at the first entry's position words at
            // 0x800F1088 and S0 at S3+8. Within an entry the position is at S3+0, S0-4 (S3+4) and
            // S0+0 (S3+8), and the target is at S0+8, +0xC and +0x10.
            c.S2 = 0;
            c.V0 = 0x800F0000;
            c.S3 = c.V0 + 0x1088;
            c.S0 = c.S3 + 8;
            // These stack words are cleared before the loop. The loop reads a three-word offset
            // for entry i at SP+0x28+16*i, so entry 1's offset at SP+0x38..0x40 starts at zero, as
            // do entry 0's words at SP+0x2C and SP+0x30.
            memory.WriteU32(c.SP + 0x2C, 0);
            memory.WriteU32(c.SP + 0x30, 0);
            memory.WriteU32(c.SP + 0x38, 0);
            memory.WriteU32(c.SP + 0x3C, 0);
            memory.WriteU32(c.SP + 0x40, 0);
            while (true)
            {
                // Each pass calls Interrupts.Poll before reading memory; every loop below does the
                // same at its head.
                Interrupts.Poll(c, m);
                // The halfword at S0+0x18 is the entry's mode. Mode 0 skips all movement, so only
                // the loop counters change.
                c.V0 = memory.ReadU16(c.S0 + 0x18);
                if (c.V0 == 0)
                {
                    c.V0 = c.S2 << 0x4;
                }
                else
                {
                    // A1 addresses this entry's stack offset: SP+0x28 for entry 0 and SP+0x38 for
                    // entry 1.
                    c.V0 = c.S2 << 0x4;
                    c.A1 = c.SP + 0x28;
                    c.A1 = c.A1 + c.V0;
                    // Per axis the delta is (target + offset - position) >> 16, an arithmetic
                    // shift that keeps the sign. It is saved at SP+0x18, 0x1C or 0x20 and squared
                    // as a 64-bit product whose low word goes to LO, with HI holding the top.
                    // Example: target 0x50000, offset 0 and position 0x20000 give a delta of 3 and
                    // a square of 9.
                    c.V0 = memory.ReadU32(c.S0 + 0x8);
                    c.V1 = memory.ReadU32(c.A1 + 0);
                    c.A0 = memory.ReadU32(c.S3 + 0);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 0x10);
                    long m228 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)m228;
                    c.HI = (uint)(m228 >> 32);
                    memory.WriteU32(c.SP + 0x18, c.V0);
                    c.V0 = memory.ReadU32(c.S0 + 0xC);
                    c.V1 = memory.ReadU32(c.A1 + 0x4);
                    c.A0 = memory.ReadU32(c.S0 - 0x4);
                    c.V0 = c.V0 + c.V1;
                    c.A3 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 0x10);
                    long m244 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)m244;
                    c.HI = (uint)(m244 >> 32);
                    memory.WriteU32(c.SP + 0x1C, c.V0);
                    c.V1 = memory.ReadU32(c.A1 + 0x8);
                    c.V0 = memory.ReadU32(c.S0 + 0x10);
                    c.A0 = memory.ReadU32(c.S0 + 0x0);
                    c.V0 = c.V0 + c.V1;
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 0x10);
                    long m258 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)m258;
                    c.HI = (uint)(m258 >> 32);
                    memory.WriteU32(c.SP + 0x20, c.V0);
                    // A0 receives dx²+dy²+dz² as the low 32 bits of the sum, the argument to
                    // func_8009B1AC. Deltas of 3, 4 and 0 give 25.
                    c.A0 = c.A3 + c.A2;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    // RA is set to the address the callee would return to before every call,
                    // keeping the register state a callee expects.
                    c.RA = 0x80071E18;
                    func_8009B1AC(c, m);
                    // The V0 result of func_8009B1AC is parked in S1. func_800A4B9C then receives
                    // SP+0x18 in both A0 and A1, so it reads and rewrites the delta vector in
                    // place.
                    c.A0 = c.SP + 0x18;
                    c.A1 = c.A0 + 0;
                    c.S1 = c.V0 + 0;
                    c.RA = 0x80071E28;
                    func_800A4B9C(c, m);
                    // The mode is reread after the calls and selects how the new speed in A0 is
                    // derived. The speed is a value whose whole part is A0 >> 16.
                    c.V1 = memory.ReadU16(c.S0 + 0x18);
                    c.V0 = 0x2;
                    // Mode 2: speed = (S1 << 16) / divisor at S0+0x1A, computed unsigned; a zero
                    // divisor leaves LO as it was. A quotient of at most 0xFFFF snaps the entry to
                    // its target. Example: S1 = 1 with divisor 2 gives 0x8000 and snaps; S1 = 5
                    // gives 0x28000 and keeps moving.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.V1 < 0x3 ? 1 : 0);
                        c.V1 = memory.ReadU16(c.S0 + 0x1A);
                        c.V0 = c.S1 << 16;
                        if (c.V1 != 0)
                        {
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        c.A0 = c.LO;
                        c.V0 = 0xFFFF;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            // The snap copies the target words over the position words, clears the
                            // mode and sets the speed to 0, so the step added below is zero.
                            c.V0 = memory.ReadU32(c.S0 + 0x8);
                            memory.WriteU16(c.S0 + 0x18, 0);
                            memory.WriteU32(c.S3, c.V0);
                            c.V0 = memory.ReadU32(c.S0 + 0xC);
                            c.V1 = memory.ReadU32(c.S0 + 0x10);
                            c.A0 = 0;
                            memory.WriteU32(c.S0 - 0x4, c.V0);
                            memory.WriteU32(c.S0, c.V1);
                        }
                    }
                    else
                    {
                        // Modes 3 and above come here. Only mode 3 computes a speed; any higher
                        // mode gets speed 0.
                        c.V0 = (uint)((int)c.V1 < 0x3 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = 0x1;
                            c.V0 = 0x3;
                            // Mode 3 takes a limit L from S0+0x1A. If S1 >= L (unsigned), the
                            // speed becomes L << 16 and the mode stays. If S1 < L, the speed
                            // becomes S1 unshifted and the mode is cleared. Example: L = 4 and S1
                            // = 10 give a speed of 0x40000.
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0;
                                c.V1 = memory.ReadU16(c.S0 + 0x1A);
                                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.A0 = c.S1;
                                    c.A0 = c.V1 << 16;
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    memory.WriteU16(c.S0 + 0x18, 0);
                                }
                            }
                            else
                            {
                                c.A0 = 0;
                            }
                        }
                        else
                        {
                            c.V0 = 0x1;
                            // Mode 1 grows the previous speed stored at S0+0x20 by the factor
                            // (n+1)/n, with n from S0+0x1A and signed division. A stored speed of
                            // 0 restarts at 0x10000. Example: 0x20000 with n = 3 gives 0x80000/3 =
                            // 0x2AAAA.
                            if (c.V1 == c.V0)
                            {
                                c.A0 = 0;
                                c.A0 = memory.ReadU32(c.S0 + 0x20);
                                if (c.A0 == 0)
                                {
                                    c.A0 = 0x10000;
                                }
                                else
                                {
                                    c.V0 = memory.ReadU16(c.S0 + 0x1A);
                                    c.V1 = c.V0 + 0x1;
                                    long m360 = (long)(int)c.A0 * (long)(int)c.V1;
                                    c.LO = (uint)m360;
                                    c.HI = (uint)(m360 >> 32);
                                    c.V1 = c.LO;
                                    // When n is 0 the division is skipped and LO still holds the
                                    // product A0*1, so the speed stays unchanged.
                                    if (c.V0 != 0)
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
                                    c.A0 = c.LO;
                                }
                                // Mode 1 ends, with the mode cleared, once S1 << 16 is below the
                                // new speed in an unsigned compare. The speed is still applied on
                                // this pass.
                                c.V0 = c.S1 << 16;
                                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    memory.WriteU16(c.S0 + 0x18, 0);
                                }
                            }
                            else
                            {
                                c.A0 = 0;
                            }
                        }
                    }
                    // Every mode then caps the speed. If the whole part A0 >> 16 exceeds the
                    // halfword at S0+0x1C, the speed becomes that halfword << 16. Example: 0x2AAAA
                    // with limit 1 becomes 0x10000; with limit 2 it is kept, because only the
                    // whole part is compared.
                    c.V1 = memory.ReadU16(c.S0 + 0x1C);
                    c.V0 = (uint)((int)c.A0 >> 0x10);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.V1 << 16;
                    }
                    // The capped speed is stored at S0+0x20, which mode 1 reads on the next pass
                    // as its previous speed.
                    memory.WriteU32(c.S0 + 0x20, c.A0);
                    // Per axis the step is (component left at SP+0x18..0x20 by func_800A4B9C ×
                    // whole speed) << 4. Each step is written back over that slot and added to the
                    // matching position word. Example: component 0x800 with speed 0x28000 gives
                    // 0x800*2 = 0x1000, then 0x10000 is added; the fractional bits of the speed
                    // are ignored.
                    c.V0 = memory.ReadU32(c.SP + 0x18);
                    c.V1 = (uint)((int)c.A0 >> 0x10);
                    long m368 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)m368;
                    c.HI = (uint)(m368 >> 32);
                    c.A3 = c.LO;
                    c.V0 = memory.ReadU32(c.SP + 0x1C);
                    long m372 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)m372;
                    c.HI = (uint)(m372 >> 32);
                    c.A0 = c.LO;
                    c.V0 = memory.ReadU32(c.SP + 0x20);
                    long m376 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)m376;
                    c.HI = (uint)(m376 >> 32);
                    c.V1 = c.A3 << 0x4;
                    c.V0 = c.A0 << 0x4;
                    memory.WriteU32(c.SP + 0x18, c.V1);
                    memory.WriteU32(c.SP + 0x1C, c.V0);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 0x4;
                    memory.WriteU32(c.SP + 0x20, c.V0);
                    c.V0 = memory.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    memory.WriteU32(c.S3, c.V0);
                    c.V0 = memory.ReadU32(c.S0 - 0x4);
                    c.V1 = memory.ReadU32(c.SP + 0x1C);
                    c.V0 = c.V0 + c.V1;
                    memory.WriteU32(c.S0 - 0x4, c.V0);
                    c.V0 = memory.ReadU32(c.S0 + 0x0);
                    c.V1 = memory.ReadU32(c.SP + 0x20);
                    c.V0 = c.V0 + c.V1;
                    memory.WriteU32(c.S0 + 0x0, c.V0);
                }
                // Exactly two entries are handled: S2 takes the values 0 and 1, and S0 and S3 step
                // 44 bytes per entry.
                c.S2 = c.S2 + 1;
                c.S0 = c.S0 + 0x2C;
                c.V0 = (uint)(c.S2 < 0x2 ? 1 : 0);
                if (c.V0 == 0)
                    break;
                c.S3 = c.S3 + 0x2C;
            }
            c.S3 = c.S3 + 0x2C;
            // A three-halfword vector at SP+0x10 is built from the signed halfwords at S4+2, +6
            // and +0xA, each masked to 0..0xFFF (0x1234 becomes 0x234). func_800A7A3C is called
            // with it and with SP+0x48, the block later passed to func_800A45E8 and loaded into
            // the Gte.
            c.A0 = c.SP + 0x10;
            c.V0 = (uint)(short)memory.ReadU16(c.S4 + 0x2);
            c.A1 = c.SP + 0x48;
            c.V0 = c.V0 & 0xFFF;
            memory.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = (uint)(short)memory.ReadU16(c.S4 + 0x6);
            c.V1 = (uint)(short)memory.ReadU16(c.S4 + 0xA);
            c.V0 = c.V0 & 0xFFF;
            c.V1 = c.V1 & 0xFFF;
            memory.WriteU16(c.SP + 0x12, (ushort)c.V0);
            memory.WriteU16(c.SP + 0x14, (ushort)c.V1);
            c.RA = 0x80071FFC;
            func_800A7A3C(c, m);
            // A2 is the word at GP+0x5E0, and each +0x7C read through it yields a pointer P. Per
            // axis, the signed halfword at P+0x10, +0x16 or +0x1C is multiplied by (signed
            // halfword at S5+0xA) + 1000 and shifted right by 12. Example: 256 with S5+0xA = 24
            // gives 256*1024 >> 12 = 64.
            c.A2 = memory.ReadU32(c.GP + 0x5E0);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.A0 = memory.ReadU16(c.V0 + 0x10);
            c.V0 = (uint)(short)memory.ReadU16(c.S5 + 0xA);
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 0x10);
            c.V0 = c.V0 + 0x3E8;
            long m500 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)m500;
            c.HI = (uint)(m500 >> 32);
            // The raw halfword written here is only temporary; the scaled value replaces it at
            // SP+0x10 below.
            memory.WriteU16(c.SP + 0x10, (ushort)c.A0);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.A0 = memory.ReadU16(c.V0 + 0x16);
            c.V0 = (uint)(short)memory.ReadU16(c.S5 + 0xA);
            c.V1 = c.A0 << 16;
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 0x10);
            c.V0 = c.V0 + 0x3E8;
            long m516 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)m516;
            c.HI = (uint)(m516 >> 32);
            memory.WriteU16(c.SP + 0x12, (ushort)c.A0);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.A0 = memory.ReadU16(c.V0 + 0x1C);
            c.V0 = (uint)(short)memory.ReadU16(c.S5 + 0xA);
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 0x10);
            c.V0 = c.V0 + 0x3E8;
            long m532 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)m532;
            c.HI = (uint)(m532 >> 32);
            memory.WriteU16(c.SP + 0x14, (ushort)c.A0);
            // Each 64-bit product keeps only its low word before the arithmetic shift by 12, so
            // very large inputs wrap before scaling.
            c.V1 = (uint)((int)c.A3 >> 0xC);
            c.A0 = (uint)((int)c.A1 >> 0xC);
            memory.WriteU16(c.SP + 0x10, (ushort)c.V1);
            memory.WriteU16(c.SP + 0x12, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 0xC);
            memory.WriteU16(c.SP + 0x14, (ushort)c.A1);
            // Per axis, the halfwords at P+0x20, +0x24 and +0x28 are added and those at P+0x74,
            // +0x78 and +0x7C subtracted. Each result is stored as 16 bits at SP+0x10..0x14, which
            // becomes the second argument to func_800A4880.
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V0 = memory.ReadU16(c.V0 + 0x20);
            c.V1 = c.V1 + c.V0;
            memory.WriteU16(c.SP + 0x10, (ushort)c.V1);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V0 = memory.ReadU16(c.V0 + 0x24);
            c.A0 = c.A0 + c.V0;
            memory.WriteU16(c.SP + 0x12, (ushort)c.A0);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V0 = memory.ReadU16(c.V0 + 0x28);
            c.A1 = c.A1 + c.V0;
            memory.WriteU16(c.SP + 0x14, (ushort)c.A1);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V0 = memory.ReadU16(c.V0 + 0x74);
            c.V1 = c.V1 - c.V0;
            memory.WriteU16(c.SP + 0x10, (ushort)c.V1);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V0 = memory.ReadU16(c.V0 + 0x78);
            c.A0 = c.A0 - c.V0;
            memory.WriteU16(c.SP + 0x12, (ushort)c.A0);
            c.V0 = memory.ReadU32(c.A2 + 0x7C);
            c.V0 = memory.ReadU16(c.V0 + 0x7C);
            c.A1 = c.A1 - c.V0;
            memory.WriteU16(c.SP + 0x14, (ushort)c.A1);
            // Bit 0x200000 of the word at (GP+0x470)+0x14 selects the setup path. Both paths call
            // func_800A45E8 with (GP+0x474)+0x10 and SP+0xA0. Only with the bit set does
            // func_800A4F4C follow, with (GP+0x470)+0x74 and SP+0xA0.
            c.V0 = memory.ReadU32(c.GP + 0x470);
            c.V0 = memory.ReadU32(c.V0 + 0x14);
            c.V1 = 0x200000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.S0 = c.SP + 0xA0;
                c.A0 = memory.ReadU32(c.GP + 0x474);
                c.A1 = c.S0 + 0;
                c.A0 = c.A0 + 0x10;
                c.RA = 0x80072178;
                func_800A45E8(c, m);
                c.A0 = c.S0 + 0;
            }
            else
            {
                c.S0 = c.SP + 0xA0;
                c.A0 = memory.ReadU32(c.GP + 0x474);
                c.A1 = c.S0 + 0;
                c.A0 = c.A0 + 0x10;
                c.RA = 0x80072150;
                func_800A45E8(c, m);
                c.A0 = memory.ReadU32(c.GP + 0x470);
                c.A1 = c.S0 + 0;
                c.A0 = c.A0 + 0x74;
                c.RA = 0x80072160;
                func_800A4F4C(c, m);
                c.A0 = c.S0 + 0;
            }
            // func_800A4880 receives the SP+0xA0 block, the vector at SP+0x10 and SP+0x5C. The two
            // words at SP+0x5C and SP+0x60 are adjusted right afterwards.
            c.A1 = c.SP + 0x10;
            c.A2 = c.SP + 0x5C;
            c.RA = 0x80072188;
            func_800A4880(c, m);
            // S1 and S0 keep SP+0x48 and SP+0x68 across the coming call so they can be passed
            // again to func_800A4E3C.
            c.S1 = c.SP + 0x48;
            c.A0 = c.S1 + 0;
            c.S0 = c.SP + 0x68;
            c.A1 = c.S0 + 0;
            // SP+0x5C gains (S5+0 word - SP+0x38) >> 16 and SP+0x60 gains (S5+4 word - SP+0x3C) >>
            // 16. SP+0x38 and SP+0x3C are the slots the entry loop read as entry 1's offset.
            // Example: 0x30000 - 0x10000 adds 2.
            c.A2 = memory.ReadU32(c.S5 + 0);
            c.V0 = memory.ReadU32(c.SP + 0x38);
            c.V1 = memory.ReadU32(c.S5 + 0x4);
            c.A3 = memory.ReadU32(c.SP + 0x3C);
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 0x10);
            c.V0 = memory.ReadU32(c.SP + 0x5C);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            memory.WriteU32(c.SP + 0x5C, c.V0);
            c.V0 = memory.ReadU32(c.SP + 0x60);
            c.V1 = (uint)((int)c.V1 >> 0x10);
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.SP + 0x60, c.V0);
            c.RA = 0x800721D4;
            func_800A45E8(c, m);
            // The same flag bit is tested again. With it clear, func_800A4E3C gets
            // (GP+0x5E0)+0x80, SP+0x68 and SP+0x48. With it set, (GP+0x470)+0x74 takes the first
            // argument's place.
            c.A0 = memory.ReadU32(c.GP + 0x470);
            c.V0 = memory.ReadU32(c.A0 + 0x14);
            c.V1 = 0x200000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.A0 = c.A0 + 0x74;
                c.A1 = c.S0 + 0;
                c.A0 = memory.ReadU32(c.GP + 0x5E0);
                c.A2 = c.S1 + 0;
                c.A0 = c.A0 + 0x80;
            }
            else
            {
                c.A0 = c.A0 + 0x74;
                c.A1 = c.S0 + 0;
                c.A2 = c.S1 + 0;
            }
            // S2 is reset because the vertex loop below counts with it.
            c.S2 = 0;
            c.RA = 0x80072214;
            func_800A4E3C(c, m);
            // The eight words at SP+0x48 fill Gte control registers 0–7: a rotation matrix in
            // registers 0–4 and a translation in 5–7. The block is therefore nine 16-bit entries
            // padded to 20 bytes, then three 32-bit words. The Rtpt and Rtps calls below project
            // through this transform.
            c.V0 = c.SP + 0x48;
            c.T4 = memory.ReadU32(c.V0 + 0);
            c.T5 = memory.ReadU32(c.V0 + 0x4);
            Gte.WriteControl(0, c.T4, 0x80072220);
            Gte.WriteControl(1, c.T5, 0x80072224);
            c.T4 = memory.ReadU32(c.V0 + 0x8);
            c.T5 = memory.ReadU32(c.V0 + 0xC);
            c.T6 = memory.ReadU32(c.V0 + 0x10);
            Gte.WriteControl(2, c.T4, 0x80072234);
            Gte.WriteControl(3, c.T5, 0x80072238);
            Gte.WriteControl(4, c.T6, 0x8007223C);
            c.T4 = memory.ReadU32(c.V0 + 0x14);
            c.T5 = memory.ReadU32(c.V0 + 0x18);
            Gte.WriteControl(5, c.T4, 0x80072248);
            c.T6 = memory.ReadU32(c.V0 + 0x1C);
            Gte.WriteControl(6, c.T5, 0x80072250);
            Gte.WriteControl(7, c.T6, 0x80072254);
            // B = 0x800F0FDC is the base for the vertex and draw passes. H is the pointer at B+4,
            // whose +0xC pointer addresses the source array and whose halfword at +4 is the vertex
            // count. The vertex array comes from B+0x14, 16 bytes per vertex. B+0x104 and B+0x108
            // hold the low and high depth bounds; the low bound is saved at SP+0xC0 because S7 is
            // reused.
            c.V0 = 0x800F0000;
            c.A0 = c.V0 + 0xFDC;
            c.A1 = memory.ReadU32(c.A0 + 0x4);
            c.V0 = memory.ReadU32(c.A1 + 0xC);
            c.S7 = memory.ReadU32(c.A0 + 0x104);
            c.V1 = memory.ReadU32(c.V0 + 0);
            memory.WriteU32(c.SP + 0xC0, c.S7);
            c.S5 = memory.ReadU32(c.A0 + 0x108);
            c.T8 = memory.ReadU16(c.A1 + 0x4);
            c.S3 = memory.ReadU32(c.A0 + 0x14);
            // A vertex count of zero skips the refresh loop.
            if (c.T8 == 0)
            {
                c.V0 = 0x800E0000;
            }
            else
            {
                c.V0 = 0x800E0000;
                // T1 = 0x800E0000 - 0x2B28 = 0x800DD4D8, a table of 32-bit words indexed by each
                // vertex's halfword at +0. A1 is vertex+4, A2 walks the 8-byte source entries, and
                // A3 = high - low bound serves as the divisor.
                c.T1 = c.V0 - 0x2B28;
                c.S7 = memory.ReadU32(c.SP + 0xC0);
                c.T0 = c.A0 + 0;
                c.A1 = c.S3 + 0x4;
                c.A2 = c.V1 + 0;
                c.A3 = c.S5 - c.S7;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Six source bytes are copied into the vertex: a word to vertex+8 and a
                    // halfword to vertex+0xC.
                    c.V0 = memory.ReadU32(c.A2 + 0);
                    memory.WriteU32(c.A1 + 0x4, c.V0);
                    c.V0 = memory.ReadU16(c.A2 + 0x4);
                    memory.WriteU16(c.A1 + 0x8, (ushort)c.V0);
                    // The table word t for this vertex's phase is multiplied by 50 through shifts
                    // ((t*2+t)<<3 = 24t, +t = 25t, <<1 = 50t), then shifted right by 16 to give a
                    // signed offset d. Example: t = 4096 gives 204800 >> 16 = 3.
                    c.V0 = memory.ReadU16(c.S3 + 0);
                    c.V0 = c.V0 << 0x2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = memory.ReadU32(c.V0 + 0);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.A0 = (uint)((int)c.V0 >> 0x10);
                    // The word stored at vertex+4 is ((d*4 + 0xFF) << 16), divided with sign by
                    // the depth range. With d = 3 and range 0x1000: 267 << 16 / 0x1000 = 0x10B0. A
                    // zero range skips the division and leaves whatever LO already held.
                    c.V0 = c.A0 << 0x2;
                    c.V0 = c.V0 + 0xFF;
                    c.V0 = c.V0 << 16;
                    if (c.A3 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.A3 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A3);
                            c.HI = (uint)((int)c.V0 % (int)c.A3);
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 = c.S2 + 1;
                    // The halfword at vertex+0xA, the middle of the copied data, is raised by the
                    // same offset d.
                    c.V1 = memory.ReadU16(c.A1 + 0x6);
                    c.A2 = c.A2 + 0x8;
                    c.V1 = c.V1 + c.A0;
                    memory.WriteU16(c.A1 + 0x6, (ushort)c.V1);
                    memory.WriteU32(c.A1 + 0x0, c.V0);
                    // The phase advances by the halfword at B+0x114 and wraps into 0..63 through &
                    // 0x3F: phase 62 plus 5 becomes 3.
                    c.V0 = memory.ReadU16(c.S3 + 0);
                    c.V1 = memory.ReadU16(c.T0 + 0x114);
                    c.A1 = c.A1 + 0x10;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0x3F;
                    memory.WriteU16(c.S3 + 0, (ushort)c.V0);
                    // The loop runs count times for any count of 1 or more. A1 steps 16 bytes per
                    // vertex and A2 steps 8 bytes per source entry.
                    c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                    if (c.V0 == 0)
                        break;
                    c.S3 = c.S3 + 0x10;
                }
                c.S3 = c.S3 + 0x10;
            }
            // T2 is the primitive write cursor read from 0x1F800010. S2 walks a 4-byte flag word
            // per polygon starting at B+0x10. T8 is the polygon count from H+8, and T7 walks the
            // group stream from H+0x10. S1 = 0x00FFFFFF and FP = 0xFF000000 are the masks that
            // splice 24-bit links.
            c.V0 = 0x800F0000;
            c.V1 = c.V0 + 0xFDC;
            c.T2 = 0x1F800000;
            c.T2 = memory.ReadU32(c.T2 + 0x10);
            c.V0 = memory.ReadU32(c.V1 + 0x4);
            c.S2 = memory.ReadU32(c.V1 + 0x10);
            c.T8 = memory.ReadU16(c.V0 + 0x8);
            c.T7 = memory.ReadU32(c.V0 + 0x10);
            if (c.T8 == 0)
            {
                c.S6 = c.V1 + 0;
            }
            else
            {
                c.S6 = c.V1 + 0;
                c.T9 = c.SP + 0x88;
                c.S1 = 0xFF0000;
                c.S1 = c.S1 | 0xFFFF;
                c.FP = 0xFF000000;
                do
                {
                    Interrupts.Poll(c, m);
                    // Each group begins with a 4-byte header: a halfword type at +0 and a count at
                    // +2. Type 4 groups hold three-point polygons and type 5 groups four-point
                    // ones. For both, the count is subtracted from T8.
                    c.A0 = memory.ReadU16(c.T7 + 0x2);
                    c.V0 = memory.ReadU16(c.T7 + 0x0);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 0x10);
                    c.V0 = 0x4;
                    if (c.V1 == c.V0)
                    {
                        // S4 = count-1 is compared as signed 16 bits against -1, so a count of 0
                        // draws nothing and a count of 3 runs three records.
                        c.T7 = c.T7 + 0x4;
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 0x10);
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 0x1;
                        c.S4 = c.V0 + 0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 0x10);
                        c.S7 = 0xFFFFFFFF;
                        if (c.V0 == c.S7)
                        {
                            c.T3 = c.T2 + 0;
                        }
                        else
                        {
                            // Triangle records are 16 bytes with vertex indices at +0, +2 and +4.
                            // Each index times 16 is added to the vertex array base, and that
                            // vertex's position at +8 is used. T3 is the primitive being written,
                            // and A1 = T3+7 addresses its bytes relative to byte 7.
                            c.T3 = c.T2 + 0;
                            c.T6 = c.T7 + 0x4;
                            c.A1 = c.T2 + 0x7;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU16(c.T7 + 0x0);
                                c.A0 = memory.ReadU32(c.S6 + 0x14);
                                c.V1 = memory.ReadU16(c.T6 - 0x2);
                                c.V0 = c.V0 << 0x4;
                                c.S3 = c.A0 + c.V0;
                                c.V1 = c.V1 << 0x4;
                                c.T4 = c.A0 + c.V1;
                                c.V0 = memory.ReadU16(c.T6 + 0x0);
                                c.V1 = c.T4 + 0x8;
                                c.V0 = c.V0 << 0x4;
                                c.T5 = c.A0 + c.V0;
                                c.A0 = c.S3 + 0x8;
                                c.V0 = c.T5 + 0x8;
                                // The three positions go to Gte data registers 0–5. Rtpt projects
                                // them and leaves screen XY in registers 12–14 and depths in
                                // 17–19.
                                uint vxy0 = memory.ReadU32(c.A0 + 0);
                                Gte.Write(0, vxy0);
                                uint vz0 = memory.ReadU32(c.A0 + 0x4);
                                Gte.Write(1, vz0);
                                uint vxy1 = memory.ReadU32(c.V1 + 0);
                                Gte.Write(2, vxy1);
                                uint vz1 = memory.ReadU32(c.V1 + 0x4);
                                Gte.Write(3, vz1);
                                uint vxy2 = memory.ReadU32(c.V0 + 0);
                                Gte.Write(4, vxy2);
                                uint vz2 = memory.ReadU32(c.V0 + 0x4);
                                Gte.Write(5, vz2);
                                Gte.Rtpt(12, false);
                                // A flag word of 1 selects list slot 1 and the base color at
                                // B+0x10C. Any other value selects slot 2 and the color at
                                // B+0x110.
                                c.V1 = memory.ReadU32(c.S2 + 0);
                                c.V0 = 0x1;
                                if (c.V1 != c.V0)
                                {
                                    c.A0 = 0x2;
                                    c.T0 = c.S6 + 0x110;
                                }
                                else
                                {
                                    c.A0 = 0x2;
                                    c.A0 = c.V0 + 0;
                                    c.T0 = c.S6 + 0x10C;
                                }
                                // The triangle primitive is 0x1C bytes: a tag word at +0, then for
                                // each vertex a color word at +4, +0xC or +0x14 followed by its
                                // screen XY at +8, +0x10 or +0x18.
                                uint sxy0 = Gte.Read(12);
                                memory.WriteU32(c.T3 + 0x8, sxy0);
                                uint sxy1 = Gte.Read(13);
                                memory.WriteU32(c.T3 + 0x10, sxy1);
                                uint sxy2 = Gte.Read(14);
                                memory.WriteU32(c.T3 + 0x18, sxy2);
                                // This block runs once per triangle, and each break drops the
                                // primitive without advancing T3 or A1, so the next triangle
                                // reuses the same bytes.
                                do
                                {
                                    // A1+1, +9 and +0x11 are the X halfwords at +8, +0x10 and
                                    // +0x18. The triangle is dropped only when all three X are
                                    // negative, or all three are at or past the limit at
                                    // 0x1F800098. One vertex inside, or vertices on both sides,
                                    // keeps it.
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x1);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x9);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x11);
                                            if ((int)c.V0 < 0)
                                                break;
                                        }
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x1);
                                    }
                                    c.V1 = 0x1F800000;
                                    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x98);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x9);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x11);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                                break;
                                        }
                                    }
                                    // The same test runs on the Y halfwords at +0xA, +0x12 and
                                    // +0x1A against the limit at 0x1F80009A.
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x3);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0xB);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x13);
                                            if ((int)c.V0 < 0)
                                                break;
                                        }
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x3);
                                    }
                                    c.V1 = 0x1F800000;
                                    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x9A);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0xB);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 0x13);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                                break;
                                        }
                                    }
                                    // The three depths go to SP+0x88..0x90. The loop walks them
                                    // from last to first, subtracts the low bound at SP+0xC0 and
                                    // clamps the result into 0..high bound (S5). With bounds 100
                                    // and 500: 80 becomes 0, 300 becomes 200, and 700 gives 600,
                                    // clamped to 500.
                                    uint sz1 = Gte.Read(17);
                                    memory.WriteU32(c.T9 + 0x0, sz1);
                                    uint sz2 = Gte.Read(18);
                                    memory.WriteU32(c.T9 + 0x4, sz2);
                                    uint sz3 = Gte.Read(19);
                                    memory.WriteU32(c.T9 + 0x8, sz3);
                                    c.S0 = 0x2;
                                    c.V1 = c.T9 + 0x8;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = memory.ReadU32(c.V1 + 0);
                                        c.S7 = memory.ReadU32(c.SP + 0xC0);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0)
                                        {
                                            memory.WriteU32(c.V1 + 0, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0)
                                                memory.WriteU32(c.V1 + 0, c.S5);
                                        }
                                        else
                                        {
                                            memory.WriteU32(c.V1 + 0, c.V0);
                                            memory.WriteU32(c.V1 + 0, 0);
                                        }
                                        c.S0 = c.S0 - 0x1;
                                        if ((int)c.S0 < 0)
                                            break;
                                        c.V1 = c.V1 - 0x4;
                                    }
                                    c.V1 = c.V1 - 0x4;
                                    // A vertex's brightness is (vertex word +4 × clamped depth) >>
                                    // 16, shifting the low 32 bits unsigned, capped at 0xFF and
                                    // XORed with the byte at B+0x116. Example: 0x10B0 × 200 =
                                    // 0xD0980, >> 16 = 13; XOR with 0 keeps 13, XOR with 0xFF
                                    // gives 0xF2.
                                    c.V1 = memory.ReadU32(c.S3 + 0x4);
                                    c.V0 = memory.ReadU32(c.SP + 0x88);
                                    long m1572 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)m1572;
                                    c.HI = (uint)(m1572 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 0x10;
                                    c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                    if (c.V0 == 0)
                                        c.V1 = 0xFF;
                                    c.A3 = memory.ReadU8(c.S6 + 0x116);
                                    c.V0 = memory.ReadU32(c.SP + 0x8C);
                                    memory.WriteU8(c.SP + 0x98, (byte)c.V1);
                                    // T1 keeps the first XORed byte for the all-zero test below;
                                    // the byte at SP+0x98 ends up holding the same value.
                                    c.T1 = c.V1 ^ c.A3;
                                    memory.WriteU8(c.SP + 0x98, (byte)c.T1);
                                    c.V1 = memory.ReadU32(c.T4 + 0x4);
                                    long m1612 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)m1612;
                                    c.HI = (uint)(m1612 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 0x10;
                                    c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.A2 = c.V1 ^ c.A3;
                                    }
                                    else
                                    {
                                        c.A2 = c.V1 ^ c.A3;
                                        c.V1 = 0xFF;
                                        c.A2 = c.V1 ^ c.A3;
                                    }
                                    memory.WriteU8(c.SP + 0x99, (byte)c.A2);
                                    c.V1 = memory.ReadU32(c.T5 + 0x4);
                                    c.V0 = memory.ReadU32(c.SP + 0x90);
                                    long m1658 = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)m1658;
                                    c.HI = (uint)(m1658 >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 0x10;
                                    c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                    if (c.V0 != 0)
                                    {
                                        c.V1 = c.V1 ^ c.A3;
                                    }
                                    else
                                    {
                                        c.V1 = c.V1 ^ c.A3;
                                        c.V1 = 0xFF;
                                        c.V1 = c.V1 ^ c.A3;
                                    }
                                    // The triangle is dropped only if all three brightness bytes
                                    // are zero; one nonzero byte keeps it.
                                    c.V0 = c.T1 & 0xFF;
                                    if (c.V0 != 0)
                                    {
                                        memory.WriteU8(c.SP + 0x9A, (byte)c.V1);
                                    }
                                    else
                                    {
                                        memory.WriteU8(c.SP + 0x9A, (byte)c.V1);
                                        c.V0 = c.A2 & 0xFF;
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.V1 & 0xFF;
                                        }
                                        else
                                        {
                                            c.V0 = c.V1 & 0xFF;
                                            if (c.V0 == 0)
                                                break;
                                        }
                                    }
                                    // Each vertex color is its brightness ANDed bitwise with the
                                    // R, G and B bytes of the chosen base color. Brightness 0x80
                                    // with channel 0xFF gives 0x80; with channel 0x40 it gives 0.
                                    c.V0 = memory.ReadU8(c.SP + 0x98);
                                    c.V1 = memory.ReadU8(c.T0 + 0x0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 - 0x3, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x98);
                                    c.V1 = memory.ReadU8(c.T0 + 0x1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 - 0x2, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x98);
                                    c.V1 = memory.ReadU8(c.T0 + 0x2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 - 0x1, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x99);
                                    c.V1 = memory.ReadU8(c.T0 + 0x0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 + 0x5, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x99);
                                    c.V1 = memory.ReadU8(c.T0 + 0x1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 + 0x6, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x99);
                                    c.V1 = memory.ReadU8(c.T0 + 0x2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 + 0x7, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x9A);
                                    c.V1 = memory.ReadU8(c.T0 + 0x0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 + 0xD, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x9A);
                                    c.V1 = memory.ReadU8(c.T0 + 0x1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 + 0xE, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 0x9A);
                                    c.V1 = memory.ReadU8(c.T0 + 0x2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A1 + 0xF, (byte)c.V0);
                                    // The word at 0x1F80009C is the array of list heads, and A0*4
                                    // picks slot 1 or 2. The primitive's tag keeps its top byte
                                    // and takes the slot's low 24 bits as its link. The slot then
                                    // keeps its top byte and takes the primitive's low 24 address
                                    // bits, so the newest primitive heads that chain.
                                    c.V0 = 0x1F800000;
                                    c.V0 = memory.ReadU32(c.V0 + 0x9C);
                                    c.A0 = c.A0 << 0x2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = memory.ReadU32(c.T3 + 0x0);
                                    c.V1 = memory.ReadU32(c.A0 + 0x0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    memory.WriteU32(c.T3 + 0x0, c.V0);
                                    c.V0 = memory.ReadU32(c.A0 + 0x0);
                                    c.T3 = c.T3 + 0x1C;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    memory.WriteU32(c.A0 + 0x0, c.V0);
                                    // Byte 3 of the tag gets 6, the primitive's length in words
                                    // after the tag (0x1C - 4 = 24 bytes). Byte 7 gets 0x32. T3
                                    // and A1 then move past the 0x1C bytes.
                                    c.V0 = 0x6;
                                    memory.WriteU8(c.A1 - 0x4, (byte)c.V0);
                                    c.V0 = 0x32;
                                    memory.WriteU8(c.A1 + 0x0, (byte)c.V0);
                                    c.A1 = c.A1 + 0x1C;
                                } while (false);
                                // T6 and T7 move to the next 16-byte record, and S2 to the next
                                // flag word, whether or not the triangle was drawn.
                                c.T6 = c.T6 + 0x10;
                                c.T7 = c.T7 + 0x10;
                                c.V0 = c.S4 - 0x1;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 0x10);
                                c.S7 = 0xFFFFFFFF;
                                if (c.V0 == c.S7)
                                    break;
                                c.S2 = c.S2 + 0x4;
                            }
                            c.S2 = c.S2 + 0x4;
                        }
                        // The cursor T2 catches up with T3, so the next group writes after this
                        // group's primitives.
                        c.T2 = c.T3 + 0;
                    }
                    else
                    {
                        // Any type other than 4 or 5 only skips its 4-byte header and leaves T8
                        // unchanged.
                        c.T7 = c.T7 + 0x4;
                        c.V0 = 0x5;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 0x10);
                            c.T8 = c.T8 - c.V0;
                            c.V0 = c.A0 - 0x1;
                            c.S4 = c.V0 + 0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 0x10);
                            c.S7 = 0xFFFFFFFF;
                            if (c.V0 == c.S7)
                            {
                                c.T3 = c.T2 + 0;
                            }
                            else
                            {
                                // Quad records are 20 bytes with indices at +0, +2, +4 and +6,
                                // giving vertices S3, T4, T5 and the A1 computed from +6. A2 =
                                // T3+7 addresses the quad primitive's bytes.
                                c.T3 = c.T2 + 0;
                                c.T6 = c.T7 + 0x6;
                                c.A2 = c.T2 + 0x7;
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU16(c.T7 + 0x0);
                                    c.A1 = memory.ReadU32(c.S6 + 0x14);
                                    c.V1 = memory.ReadU16(c.T6 - 0x4);
                                    c.A0 = memory.ReadU16(c.T6 - 0x2);
                                    c.V0 = c.V0 << 0x4;
                                    c.S3 = c.A1 + c.V0;
                                    c.V1 = c.V1 << 0x4;
                                    c.T4 = c.A1 + c.V1;
                                    c.A0 = c.A0 << 0x4;
                                    c.T5 = c.A1 + c.A0;
                                    c.A0 = c.S3 + 0x8;
                                    c.V0 = memory.ReadU16(c.T6 + 0x0);
                                    c.V1 = c.T4 + 0x8;
                                    c.V0 = c.V0 << 0x4;
                                    c.A1 = c.A1 + c.V0;
                                    c.V0 = c.A1 + 0x8;
                                    // Rtpt projects the vertices from indices +0, +2 and +6. Rtps
                                    // then projects the vertex from +4 and pushes it onto the
                                    // screen and depth FIFOs. The four screen points land at +8,
                                    // +0x10, +0x18 and +0x20 in that order, and registers 16–19
                                    // hold the four depths in the same order.
                                    uint vxy0 = memory.ReadU32(c.A0 + 0);
                                    Gte.Write(0, vxy0);
                                    uint vz0 = memory.ReadU32(c.A0 + 0x4);
                                    Gte.Write(1, vz0);
                                    uint vxy1 = memory.ReadU32(c.V1 + 0);
                                    Gte.Write(2, vxy1);
                                    uint vz1 = memory.ReadU32(c.V1 + 0x4);
                                    Gte.Write(3, vz1);
                                    uint vxy2 = memory.ReadU32(c.V0 + 0);
                                    Gte.Write(4, vxy2);
                                    uint vz2 = memory.ReadU32(c.V0 + 0x4);
                                    Gte.Write(5, vz2);
                                    Gte.Rtpt(12, false);
                                    c.V1 = memory.ReadU32(c.S2 + 0x0);
                                    c.V0 = 0x1;
                                    if (c.V1 != c.V0)
                                    {
                                        c.A0 = 0x2;
                                        c.T0 = c.S6 + 0x110;
                                    }
                                    else
                                    {
                                        c.A0 = 0x2;
                                        c.A0 = c.V0 + 0;
                                        c.T0 = c.S6 + 0x10C;
                                    }
                                    uint sxy0 = Gte.Read(12);
                                    memory.WriteU32(c.T3 + 0x8, sxy0);
                                    uint sxy1 = Gte.Read(13);
                                    memory.WriteU32(c.T3 + 0x10, sxy1);
                                    uint sxy2 = Gte.Read(14);
                                    memory.WriteU32(c.T3 + 0x18, sxy2);
                                    c.V0 = c.T5 + 0x8;
                                    uint vxy3 = memory.ReadU32(c.V0 + 0);
                                    Gte.Write(0, vxy3);
                                    uint vz3 = memory.ReadU32(c.V0 + 0x4);
                                    Gte.Write(1, vz3);
                                    Gte.Rtps(12, false);
                                    c.V0 = c.T3 + 0x20;
                                    uint sxy3 = Gte.Read(14);
                                    memory.WriteU32(c.V0 + 0, sxy3);
                                    uint sz0 = Gte.Read(16);
                                    memory.WriteU32(c.T9 + 0x0, sz0);
                                    uint sz1 = Gte.Read(17);
                                    memory.WriteU32(c.T9 + 0x4, sz1);
                                    uint sz2 = Gte.Read(18);
                                    memory.WriteU32(c.T9 + 0x8, sz2);
                                    uint sz3 = Gte.Read(19);
                                    memory.WriteU32(c.T9 + 0xC, sz3);
                                    // As with triangles, the quad is dropped only when all four X
                                    // (+8, +0x10, +0x18, +0x20) fall on one side: negative, or at
                                    // or past the limit at 0x1F800098. The Y halfwords are tested
                                    // the same way against 0x1F80009A.
                                    do
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x1);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x9);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x11);
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x19);
                                                    if ((int)c.V0 < 0)
                                                        break;
                                                }
                                            }
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x1);
                                        }
                                        c.V1 = 0x1F800000;
                                        c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x98);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x9);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x11);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x19);
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                        break;
                                                }
                                            }
                                        }
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x3);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0xB);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x13);
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x1B);
                                                    if ((int)c.V0 < 0)
                                                        break;
                                                }
                                            }
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x3);
                                        }
                                        c.V1 = 0x1F800000;
                                        c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x9A);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.S0 = 0x3;
                                        }
                                        else
                                        {
                                            c.S0 = 0x3;
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0xB);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x13);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x1B);
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                        break;
                                                }
                                            }
                                        }
                                        // Here S0 = 3, so the depth clamp covers four entries,
                                        // from SP+0x94 down to SP+0x88.
                                        c.V1 = c.T9 + 0xC;
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = memory.ReadU32(c.V1 + 0);
                                            c.S7 = memory.ReadU32(c.SP + 0xC0);
                                            c.V0 = c.V0 - c.S7;
                                            if ((int)c.V0 >= 0)
                                            {
                                                memory.WriteU32(c.V1 + 0, c.V0);
                                                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                                if (c.V0 != 0)
                                                    memory.WriteU32(c.V1 + 0, c.S5);
                                            }
                                            else
                                            {
                                                memory.WriteU32(c.V1 + 0, c.V0);
                                                memory.WriteU32(c.V1 + 0, 0);
                                            }
                                            c.S0 = c.S0 - 0x1;
                                            if ((int)c.S0 < 0)
                                                break;
                                            c.V1 = c.V1 - 0x4;
                                        }
                                        c.V1 = c.V1 - 0x4;
                                        // Brightness works as for triangles, pairing each corner's
                                        // vertex word +4 with its depth at SP+0x88, 0x8C, 0x90 or
                                        // 0x94, and is stored at SP+0x98..0x9B. T2 is borrowed for
                                        // the first byte; the cursor stays in T3.
                                        c.V1 = memory.ReadU32(c.S3 + 0x4);
                                        c.V0 = memory.ReadU32(c.SP + 0x88);
                                        long m2720 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)m2720;
                                        c.HI = (uint)(m2720 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 0x10;
                                        c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                        if (c.V0 == 0)
                                            c.V1 = 0xFF;
                                        c.A3 = memory.ReadU8(c.S6 + 0x116);
                                        c.V0 = memory.ReadU32(c.SP + 0x8C);
                                        memory.WriteU8(c.SP + 0x98, (byte)c.V1);
                                        c.T2 = c.V1 ^ c.A3;
                                        memory.WriteU8(c.SP + 0x98, (byte)c.T2);
                                        c.V1 = memory.ReadU32(c.T4 + 0x4);
                                        long m2784 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)m2784;
                                        c.HI = (uint)(m2784 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 0x10;
                                        c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.T1 = c.V1 ^ c.A3;
                                        }
                                        else
                                        {
                                            c.T1 = c.V1 ^ c.A3;
                                            c.V1 = 0xFF;
                                            c.T1 = c.V1 ^ c.A3;
                                        }
                                        memory.WriteU8(c.SP + 0x99, (byte)c.T1);
                                        c.V1 = memory.ReadU32(c.A1 + 0x4);
                                        c.V0 = memory.ReadU32(c.SP + 0x90);
                                        long m2856 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)m2856;
                                        c.HI = (uint)(m2856 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 0x10;
                                        c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.A1 = c.V1 ^ c.A3;
                                        }
                                        else
                                        {
                                            c.A1 = c.V1 ^ c.A3;
                                            c.V1 = 0xFF;
                                            c.A1 = c.V1 ^ c.A3;
                                        }
                                        memory.WriteU8(c.SP + 0x9A, (byte)c.A1);
                                        c.V1 = memory.ReadU32(c.T5 + 0x4);
                                        c.V0 = memory.ReadU32(c.SP + 0x94);
                                        long m2900 = (long)(int)c.V1 * (long)(int)c.V0;
                                        c.LO = (uint)m2900;
                                        c.HI = (uint)(m2900 >> 32);
                                        c.S7 = c.LO;
                                        c.V1 = c.S7 >> 0x10;
                                        c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            c.V1 = c.V1 ^ c.A3;
                                        }
                                        else
                                        {
                                            c.V1 = c.V1 ^ c.A3;
                                            c.V1 = 0xFF;
                                            c.V1 = c.V1 ^ c.A3;
                                        }
                                        // The quad is dropped only when all four brightness bytes
                                        // are zero.
                                        c.V0 = c.T2 & 0xFF;
                                        if (c.V0 != 0)
                                        {
                                            memory.WriteU8(c.SP + 0x9B, (byte)c.V1);
                                        }
                                        else
                                        {
                                            memory.WriteU8(c.SP + 0x9B, (byte)c.V1);
                                            c.V0 = c.T1 & 0xFF;
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.A1 & 0xFF;
                                            }
                                            else
                                            {
                                                c.V0 = c.A1 & 0xFF;
                                                if (c.V0 != 0)
                                                {
                                                    c.V0 = c.V1 & 0xFF;
                                                }
                                                else
                                                {
                                                    c.V0 = c.V1 & 0xFF;
                                                    if (c.V0 == 0)
                                                        break;
                                                }
                                            }
                                        }
                                        // Corner colors land at +4..6, +0xC..0xE, +0x14..0x16 and
                                        // +0x1C..0x1E, each channel ANDed with the chosen base
                                        // color.
                                        c.V0 = memory.ReadU8(c.SP + 0x98);
                                        c.V1 = memory.ReadU8(c.T0 + 0x0);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 - 0x3, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x98);
                                        c.V1 = memory.ReadU8(c.T0 + 0x1);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 - 0x2, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x98);
                                        c.V1 = memory.ReadU8(c.T0 + 0x2);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 - 0x1, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x99);
                                        c.V1 = memory.ReadU8(c.T0 + 0x0);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0x5, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x99);
                                        c.V1 = memory.ReadU8(c.T0 + 0x1);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0x6, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x99);
                                        c.V1 = memory.ReadU8(c.T0 + 0x2);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0x7, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x9A);
                                        c.V1 = memory.ReadU8(c.T0 + 0x0);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0xD, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x9A);
                                        c.V1 = memory.ReadU8(c.T0 + 0x1);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0xE, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x9A);
                                        c.V1 = memory.ReadU8(c.T0 + 0x2);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0xF, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x9B);
                                        c.V1 = memory.ReadU8(c.T0 + 0x0);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0x15, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x9B);
                                        c.V1 = memory.ReadU8(c.T0 + 0x1);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0x16, (byte)c.V0);
                                        c.V0 = memory.ReadU8(c.SP + 0x9B);
                                        c.V1 = memory.ReadU8(c.T0 + 0x2);
                                        c.V0 = c.V0 & c.V1;
                                        memory.WriteU8(c.A2 + 0x17, (byte)c.V0);
                                        // The quad is linked into slot 1 or 2 with the same 24-bit
                                        // splice as the triangles.
                                        c.V0 = 0x1F800000;
                                        c.V0 = memory.ReadU32(c.V0 + 0x9C);
                                        c.A0 = c.A0 << 0x2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = memory.ReadU32(c.T3 + 0x0);
                                        c.V1 = memory.ReadU32(c.A0 + 0x0);
                                        c.V0 = c.V0 & c.FP;
                                        c.V1 = c.V1 & c.S1;
                                        c.V0 = c.V0 | c.V1;
                                        c.V1 = c.T3 & c.S1;
                                        memory.WriteU32(c.T3 + 0x0, c.V0);
                                        c.V0 = memory.ReadU32(c.A0 + 0x0);
                                        c.T3 = c.T3 + 0x24;
                                        c.V0 = c.V0 & c.FP;
                                        c.V0 = c.V0 | c.V1;
                                        memory.WriteU32(c.A0 + 0x0, c.V0);
                                        // The length byte 8 matches the 0x24-byte quad (32 bytes
                                        // after the tag). Byte 7 gets 0x3A.
                                        c.V0 = 0x8;
                                        memory.WriteU8(c.A2 - 0x4, (byte)c.V0);
                                        c.V0 = 0x3A;
                                        memory.WriteU8(c.A2 + 0x0, (byte)c.V0);
                                        c.A2 = c.A2 + 0x24;
                                    } while (false);
                                    // Quad records advance 20 bytes each, and S2 advances one flag
                                    // word per record, whether drawn or not.
                                    c.T6 = c.T6 + 0x14;
                                    c.T7 = c.T7 + 0x14;
                                    c.V0 = c.S4 - 0x1;
                                    c.S4 = c.V0;
                                    c.V0 = c.V0 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 0x10);
                                    c.S7 = 0xFFFFFFFF;
                                    if (c.V0 == c.S7)
                                        break;
                                    c.S2 = c.S2 + 0x4;
                                }
                                c.S2 = c.S2 + 0x4;
                            }
                            c.T2 = c.T3 + 0;
                        }
                        else
                        {
                            c.V0 = c.A0 << 16;
                        }
                    }
                } while (c.T8 != 0);
            }
            // The cursor T2 is written back to 0x1F800010 so later primitives follow these. The
            // word at 0x1F800004 picks a 32-byte block in each of two arrays at 0x800F0FF4 and
            // 0x800F1034; index 1 gives 0x800F1014 and 0x800F1054.
            c.T0 = 0xFF0000;
            c.T0 = c.T0 | 0xFFFF;
            c.A2 = 0x800F0000;
            c.A2 = c.A2 + 0xFF4;
            c.A0 = 0x1F800000;
            c.A0 = memory.ReadU32(c.A0 + 0x4);
            c.A3 = 0x1F800000;
            c.A3 = memory.ReadU32(c.A3 + 0x9C);
            c.T1 = 0xFF000000;
            c.At = 0x1F800000;
            memory.WriteU32(c.At + 0x10, c.T2);
            c.A0 = c.A0 << 0x5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 0x40;
            c.A0 = c.A0 + c.A2;
            // Those two blocks are spliced at the heads of slots 1 and 2. Being linked last, each
            // comes before everything linked into its slot earlier in this routine.
            c.V1 = memory.ReadU32(c.A1 + 0x0);
            c.V0 = memory.ReadU32(c.A3 + 0x4);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A1 + 0x0, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 0x4);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            memory.WriteU32(c.A3 + 0x4, c.V0);
            c.V1 = memory.ReadU32(c.A0 + 0x0);
            c.V0 = memory.ReadU32(c.A3 + 0x8);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            memory.WriteU32(c.A0 + 0x0, c.V1);
            c.V0 = memory.ReadU32(c.A3 + 0x8);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            memory.WriteU32(c.A3 + 0x8, c.V0);
            // The return address, FP and S0–S7 are reloaded from SP+0xC8..0xEC, and SP moves up by
            // 0xF0, so the caller gets back its saved registers.
            c.RA = memory.ReadU32(c.SP + 0xEC);
            c.FP = memory.ReadU32(c.SP + 0xE8);
            c.S7 = memory.ReadU32(c.SP + 0xE4);
            c.S6 = memory.ReadU32(c.SP + 0xE0);
            c.S5 = memory.ReadU32(c.SP + 0xDC);
            c.S4 = memory.ReadU32(c.SP + 0xD8);
            c.S3 = memory.ReadU32(c.SP + 0xD4);
            c.S2 = memory.ReadU32(c.SP + 0xD0);
            c.S1 = memory.ReadU32(c.SP + 0xCC);
            c.S0 = memory.ReadU32(c.SP + 0xC8);
            c.SP = c.SP + 0xF0;
        }
    }
}
