/*
 * Updates one object, found as word 0x90 of the structure pointed to from 0x1F8000A4, using a
 * 28-byte record chosen by the object's halfword mode at +0x2 and the 48-byte-stride table entry
 * chosen via GP+0x568, the same table func_800866BC reads. It copies record values into the object
 * and sets flag bits in its halfword at +0. It then derives a position at +0x1C..+0x20 either from
 * the block that GP+0x79C points to or, when that block's target is null or the mode is 5, from
 * values copied out of the GP+0x568 chain. Flag 0x100 then picks how +0x24..+0x2C are filled, and
 * the call ends with func_80046D74(4, 1) and V0 = 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008674C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;




        // The 0x50-byte frame holds RA, S2, S1 and S0 from +0x4C down to +0x40, and +0x10..+0x3F
        // serve as scratch vectors and as the block passed to func_8003B578.
        c.SP = c.SP - 0x50;
        c.A2 = 0xCu;
        c.V1 = 0x800E0000u;
        c.V0 = 0x1F800000u;
        c.V0 = mem.ReadU32(c.V0 + 0xA4);
        c.V1 = c.V1 - 0xCFC;
        mem.WriteU32(c.SP + 0x4C, c.RA);
        mem.WriteU32(c.SP + 0x48, c.S2);
        mem.WriteU32(c.SP + 0x44, c.S1);
        mem.WriteU32(c.SP + 0x40, c.S0);
        c.S1 = mem.ReadU32(c.V0 + 0x90);
        c.V0 = mem.ReadU32(c.GP + 0x568);
        // The first argument of func_800234C4 is the object's +0x10 field; a 12-byte-stride
        // element and the count 12 in A2 go with it.
        c.A0 = c.S1 + 0x10u;
        c.A1 = mem.ReadU32(c.V0 + 0xC);
        c.A3 = mem.ReadU8(c.S1 + 0xE);
        // Entry = 0x800DF304 + index*48; the word at entry+0x24 is a base to which byte +0xE times
        // 12 is added, so byte 3 adds 36.
        c.V0 = c.A1 << 1;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.A3 << 1;
        c.A1 = c.A1 + c.A3;
        c.A1 = c.A1 << 2;
        c.V0 = mem.ReadU32(c.V0 + 0x24);
        c.A3 = ((ushort)(short)mem.ReadU16(c.S1 + 0x2));
        c.A1 = c.V0 + c.A1;
        // S2 = 0x800DF8D8 + mode*28 (mode*7 shifted left 2), with the mode zero-extended from
        // +0x2; mode 1 selects 0x800DF8F4.
        c.V1 = c.A3 << 3;
        c.V1 = c.V1 - c.A3;
        c.V1 = c.V1 << 2;
        c.V0 = 0x800E0000u;
        c.V0 = c.V0 - 0x728;
        c.S2 = c.V1 + c.V0;
        c.RA = 0x800867CC;
        func_800234C4(c, m);
        // Record halfwords +0x4, +0x6 and +0x2 become object fields +0xC, +0x6 and +0x4, while V1
        // keeps the mode for the test below.
        c.V0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x4));
        c.V1 = ((ushort)(short)mem.ReadU16(c.S1 + 0x2));
        mem.WriteU16(c.S1 + 0xC, (ushort)c.V0);
        c.V0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x6));
        mem.WriteU16(c.S1 + 0x6, (ushort)c.V0);
        c.V0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x2));
        mem.WriteU16(c.S1 + 0x4, (ushort)c.V0);
        c.V0 = 1u;
        // Mode 1 overrides those values depending on byte +0xE.
        if (c.V1 == c.V0) {
            c.V0 = mem.ReadU8(c.S1 + 0xE);
            if (c.V0 != 0u) {
                // With a nonzero byte, +0x6 = 0x14 and +0xC = 0x78, flag bit 0 is cleared and bit
                // 3 set, and +0x4 becomes (record+0 + 120) / 120 truncated; record value 240 gives
                // 360/120 = 3. The divisor is the constant 0x78, so the division always runs.
                c.V0 = 0x14u;
                mem.WriteU16(c.S1 + 0x6, (ushort)c.V0);
                c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
                c.V1 = 0x78u;
                mem.WriteU16(c.S1 + 0xC, (ushort)c.V1);
                c.V0 = c.V0 & 0xFFFEu;
                c.V0 = c.V0 | 0x8u;
                mem.WriteU16(c.S1, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S2);
                c.V1 = 0x78u;
                c.V0 = c.V0 + c.V1;
                if (c.V1 != 0u) {
                    if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                mem.WriteU16(c.S1 + 0x4, (ushort)c.V0);
            } else {
                // With a zero byte, flag bit 0 is set and bit 3 (0x8) cleared.
                c.V0 = 0x14u;
                c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
                c.V0 = c.V0 | 0x1u;
                c.V0 = c.V0 & 0xFFF7u;
                mem.WriteU16(c.S1, (ushort)c.V0);
            }
        }
        // func_80048548 receives the record's halfword +0x18 and 0.
        c.A0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x18));
        c.A1 = 0u;
        c.RA = 0x80086868;
        func_80048548(c, m);
        c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
        c.V0 = c.V0 & 0x7u;
        // Bits 0-2 of the flags choose which axes get the record's halfword +0x8 as an offset;
        // with none set, both func_800A7A3C calls are skipped.
        if (c.V0 == 0u) {
            c.A0 = c.SP + 0x10u;
        } else {
            c.A0 = c.SP + 0x10u;
            c.A1 = c.S1 + 0x54;
            // The six-byte vector at SP+0x10 is zeroed and passed with S1+0x54; for the S1+0x34
            // call, components whose bit is clear keep whatever lies at SP+0x10 after the first
            // call.
            mem.WriteU32(c.SP + 0x10, 0u);
            mem.WriteU16(c.SP + 0x14, (ushort)(0u));
            c.RA = 0x8008688C;
            func_800A7A3C(c, m);
            c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
            c.V0 = c.V0 & 0x1u;
            if (c.V0 != 0u) {
                c.V0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x8));
                mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
            }
            c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
            c.V0 = c.V0 & 0x2u;
            if (c.V0 != 0u) {
                c.V0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x8));
                mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
            }
            c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
            c.V0 = c.V0 & 0x4u;
            if (c.V0 == 0u) {
                c.A0 = c.SP + 0x10u;
            } else {
                c.A0 = c.SP + 0x10u;
                c.V0 = ((ushort)(short)mem.ReadU16(c.S2 + 0x8));
                mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            }
            c.A1 = c.S1 + 0x34;
            c.RA = 0x800868F4;
            func_800A7A3C(c, m);
        }
        // A null word at +0xC of the block at GP+0x79C, or mode 5, leaves the flag false and sends
        // control to the path that reads the GP+0x568 chain.
        c.V0 = mem.ReadU32(c.GP + 0x79C);
        c.A0 = mem.ReadU32(c.V0 + 0xC);
        bool tracked = false;
        if (c.A0 == 0u) {
            c.V0 = 5u;
        } else {
            c.V0 = 5u;
            c.V1 = ((ushort)(short)mem.ReadU16(c.S1 + 0x2));
            if (c.V1 == c.V0) {
                c.V1 = c.A0;
            }
            else {
                c.V1 = c.A0;
                // The target pointer is stored at +0x74 either way, and flag 0x20 is set only when
                // bit 0 of halfword +0x10 is set.
                c.V0 = ((ushort)(short)mem.ReadU16(c.S1 + 0x10));
                c.V0 = c.V0 & 0x1u;
                if (c.V0 == 0u) {
                    mem.WriteU32(c.S1 + 0x74, c.A0);
                } else {
                    mem.WriteU32(c.S1 + 0x74, c.A0);
                    c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
                    c.V0 = c.V0 | 0x20u;
                    mem.WriteU16(c.S1, (ushort)c.V0);
                }
                // Builds the block at SP+0x28 for func_8003B578: a halfword set to 1 when the
                // target's word +0x80 is nonzero and 0 otherwise, the 0x1F8000A4 base plus 0x24,
                // the target pointer, 0, the object's +0xC value, and the output address SP+0x18.
                c.V0 = mem.ReadU32(c.V1 + 0x80);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                    mem.WriteU16(c.SP + 0x28, (ushort)(0u));
                } else {
                    c.V0 = 1u;
                    mem.WriteU16(c.SP + 0x28, (ushort)c.V0);
                }
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU32(c.V0 + 0xA4);
                c.S0 = c.SP + 0x18u;
                mem.WriteU32(c.SP + 0x30, c.V1);
                mem.WriteU16(c.SP + 0x34, (ushort)(0u));
                mem.WriteU32(c.SP + 0x3C, c.S0);
                c.V0 = c.V0 + 0x24u;
                mem.WriteU32(c.SP + 0x2C, c.V0);
                c.V0 = ((ushort)(short)mem.ReadU16(c.S1 + 0xC));
                c.A0 = c.SP + 0x28u;
                mem.WriteU16(c.SP + 0x36, (ushort)c.V0);
                c.RA = 0x8008698C;
                func_8003B578(c, m);
                // func_800A0C3C takes the base plus 0x10, the SP+0x18 buffer and the table at
                // 0x800D874C; its results at a 4-byte stride become the object's halfwords +0x1C,
                // +0x1E and +0x20.
                c.A1 = c.S0;
                c.A2 = 0x800E0000u;
                c.A0 = 0x1F800000u;
                c.A0 = mem.ReadU32(c.A0 + 0xA4);
                c.A2 = c.A2 - 0x78B4;
                c.A0 = c.A0 + 0x10u;
                c.RA = 0x800869A8;
                func_800A0C3C(c, m);
                c.V0 = ((ushort)(short)mem.ReadU16(c.SP + 0x18));
                mem.WriteU16(c.S1 + 0x1C, (ushort)c.V0);
                c.V0 = ((ushort)(short)mem.ReadU16(c.SP + 0x1C));
                mem.WriteU16(c.S1 + 0x1E, (ushort)c.V0);
                c.V0 = ((ushort)(short)mem.ReadU16(c.SP + 0x20));
                mem.WriteU16(c.S1 + 0x20, (ushort)c.V0);
                // The halfword at SP+0x3A lies inside the block given to func_8003B578; a zero is
                // raised to 1, so A0 is at least 1 when it leaves this path.
                c.A0 = ((ushort)(short)mem.ReadU16(c.SP + 0x3A));
                if (c.A0 == 0u) {
                    c.A0 = 1u;
                }
                tracked = true;
            }
        }
        if (!tracked) {
            // This path clears +0x74 and flag 0x20, then copies 0x12 bytes (four words and a
            // halfword) from offset 0x10 of the object at [GP+0x568]+0x530 into the base at
            // 0x1F8000A4 plus 0x10.
            c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
            c.V1 = mem.ReadU32(c.GP + 0x568);
            mem.WriteU32(c.S1 + 0x74, (0u));
            c.V0 = c.V0 & 0xFFDFu;
            mem.WriteU16(c.S1, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x530);
            c.V1 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V1 + 0xA4);
            c.A0 = mem.ReadU32(c.V0 + 0x10);
            c.A1 = c.V0 + 0x10u;
            mem.WriteU32(c.V1 + 0x10, c.A0);
            c.V0 = mem.ReadU32(c.A1 + 0x4);
            mem.WriteU32(c.V1 + 0x14, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x8);
            mem.WriteU32(c.V1 + 0x18, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0xC);
            mem.WriteU32(c.V1 + 0x1C, c.V0);
            c.V0 = ((ushort)(short)mem.ReadU16(c.A1 + 0x10));
            mem.WriteU16(c.V1 + 0x20, (ushort)c.V0);
            // Each axis adds (copied halfword * record+0) >> 12 to the word at +0x14, +0x18 or
            // +0x1C, with 4096 standing for 1.0; halfword 4096 and record value 2048 add 2048.
            // Only the low 16 bits of each sum are stored.
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0x4);
            c.V0 = (uint)(short)mem.ReadU16(c.S2);
            long productX = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(productX);
            c.HI = (uint)(productX >> 32);
            c.V0 = ((ushort)(short)mem.ReadU16(c.A1 + 0x14));
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S1 + 0x1C, (ushort)c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0xA);
            c.V0 = (uint)(short)mem.ReadU16(c.S2);
            long productY = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(productY);
            c.HI = (uint)(productY >> 32);
            c.V0 = ((ushort)(short)mem.ReadU16(c.A1 + 0x18));
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S1 + 0x1E, (ushort)c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0x10);
            c.V0 = (uint)(short)mem.ReadU16(c.S2);
            long productZ = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)(productZ);
            c.HI = (uint)(productZ >> 32);
            c.V0 = ((ushort)(short)mem.ReadU16(c.A1 + 0x1C));
            c.V1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S1 + 0x20, (ushort)c.V0);
            // A0 = record+0 / object+0xC, so 240 / 120 gives 2; a zero divisor skips the division
            // and leaves A0 equal to whatever LO already held.
            c.V1 = (uint)(short)mem.ReadU16(c.S2);
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0xC);
            if (c.V0 != 0u) {
                if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.A0 = c.LO;
        }
        // Flag 0x100 picks between filling +0x24..+0x2C straight from the copied halfwords plus
        // the offset calls below, and a path that lowers the middle component.
        c.V1 = 0x1F800000u;
        c.V1 = mem.ReadU32(c.V1 + 0xA4);
        c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
        c.V0 = c.V0 & 0x100u;
        if (c.V0 != 0u) {
            c.A1 = c.V1 + 0x10u;
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x4);
            // These components are sign-extended halfwords stored as full words.
            mem.WriteU32(c.S1 + 0x24, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xA);
            mem.WriteU32(c.S1 + 0x28, c.V0);
            c.V0 = ((ushort)(short)mem.ReadU16(c.S1 + 0x10));
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 0x10);
            // Bit 2 of halfword +0x10 recomputes A0 as record+0 / object+0xC, replacing the value
            // from the GP+0x79C path.
            c.V0 = c.V0 & 0x4u;
            if (c.V0 == 0u) {
                mem.WriteU32(c.S1 + 0x2C, c.V1);
            } else {
                mem.WriteU32(c.S1 + 0x2C, c.V1);
                c.V1 = (uint)(short)mem.ReadU16(c.S2);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0xC);
                if (c.V0 != 0u) {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.A0 = c.LO;
            }
            // Object +0x8 becomes A0+1 and +0xA becomes 0x800 / A0, so A0 = 2 gives 3 and 1024; a
            // zero A0 skips the division and leaves LO unchanged.
            c.V0 = 0x800u;
            if (c.A0 != 0u) {
                if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;
            c.V1 = c.A0 + 1u;
            c.A0 = c.SP + 0x10u;
            mem.WriteU16(c.S1 + 0x8, (ushort)c.V1);
            mem.WriteU16(c.S1 + 0xA, (ushort)c.V0);
            // Words +0x14..+0x1C of the copied block go to object +0xA8..+0xB0.
            c.V0 = mem.ReadU32(c.A1 + 0x14);
            c.S0 = 0x1F800000u;
            mem.WriteU32(c.S1 + 0xA8, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x18);
            c.S0 = c.S0 + 0x60u;
            mem.WriteU32(c.S1 + 0xAC, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x1C);
            c.A1 = c.S0;
            mem.WriteU32(c.S1 + 0xB0, c.V0);
            // The vector (0, 0, 0x200) goes to func_800A7A3C with 0x1F800060 as its second
            // argument, and that address is then passed with the base plus 0x10 to func_800A4CFC
            // before flag 0x200 is cleared.
            c.V0 = 0x200u;
            mem.WriteU16(c.SP + 0x10, (ushort)(0u));
            mem.WriteU16(c.SP + 0x12, (ushort)(0u));
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.RA = 0x80086BBC;
            func_800A7A3C(c, m);
            c.A0 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.A0 + 0xA4);
            c.A1 = c.S0;
            c.A0 = c.A0 + 0x10u;
            c.RA = 0x80086BD0;
            func_800A4CFC(c, m);
            c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
            c.V0 = c.V0 & 0xFDFFu;
            mem.WriteU16(c.S1, (ushort)c.V0);
        } else {
            c.A1 = c.V1 + 0x10u;
            // Without flag 0x100, the middle component is lowered by ((A0+1) * object+0x6) >> 1;
            // A0 = 2 and +0x6 = 20 subtract 30.
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x6);
            c.V0 = c.A0 + 1u;
            long heightProduct = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(heightProduct);
            c.HI = (uint)(heightProduct >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x4);
            mem.WriteU32(c.S1 + 0x24, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xA);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 1);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.S1 + 0x28, c.V0);
            // Results below -0x1000 are clamped to -0x1000 (0xFFFFF000).
            c.V0 = ((int)c.V0 < (int)-0x1000 ? 1u : 0u);
            if (c.V0 == 0u) {
                c.V0 = 0xFFFFF000u;
            } else {
                c.V0 = 0xFFFFF000u;
                mem.WriteU32(c.S1 + 0x28, c.V0);
            }
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x10);
            mem.WriteU32(c.S1 + 0x2C, c.V0);
        }
        // Flag 0x1000 clears bit 6 (0x40) of halfword +0xA in the object that word +0xF0 points
        // to.
        c.V0 = ((ushort)(short)mem.ReadU16(c.S1));
        c.V0 = c.V0 & 0x1000u;
        if (c.V0 == 0u) {
            c.A0 = 0x4u;
        } else {
            c.A0 = 0x4u;
            c.V1 = mem.ReadU32(c.S1 + 0xF0);
            c.V0 = ((ushort)(short)mem.ReadU16(c.V1 + 0xA));
            c.V0 = c.V0 & 0xFFBFu;
            mem.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        }
        // func_80046D74(4, 1) runs on every path, whereas func_800866BC passes 2.
        c.A1 = 0x1u;
        c.RA = 0x80086C14;
        func_80046D74(c, m);
        c.RA = mem.ReadU32(c.SP + 0x4C);
        c.S2 = mem.ReadU32(c.SP + 0x48);
        c.S1 = mem.ReadU32(c.SP + 0x44);
        c.S0 = mem.ReadU32(c.SP + 0x40);
        // V0 is always 1 on return.
        c.V0 = 0x1u;
        c.SP = c.SP + 0x50;
        return;
    }
}
