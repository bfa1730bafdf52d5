/*
 * Steps a byte-triplet cursor on the object at S2. When S6 is zero it also runs a full draw pass,
 * and when S6 is nonzero it continues into func_80071808 instead. The pass first moves up to two
 * 0x2C-byte records at 0x800F1088 toward their targets. It then builds the block at SP+0x48 and
 * loads it into GTE control registers 0–7. Next it rewrites the vertex records of the mesh state
 * at 0x800F0FDC, transforms each triangle or quad face, drops faces lying wholly off one screen
 * edge, and depth-shades the rest. The kept faces are written as packets at the scratchpad write
 * pointer and linked into ordering slot 1 or 2.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Gte;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_game {

/// <summary>
/// Takes its inputs in registers rather than parameters. S2 is the object whose cursor is stepped,
/// S6 the step count and branch selector, S4 and S5 point at data read for angles and offsets, and
/// SP is an existing 0xF0-byte frame that holds the saved registers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80071A1C(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    // Holds each 64-bit signed multiply result, which is split into LO and HI the way the
    // processor's multiply unit does. Only LO is read back in this method.
    long product;
    // Copies the bytes at offsets 2, 4 and 6 of the entry the cursor at S2+0xA0 points to into
    // S2+0x10C, +0x10D and +0x10E.
    c.V1 = mem.ReadU32(c.S2 + 0xa0);
    c.V0 = mem.ReadU8(c.V1 + 0x2);
    mem.WriteU8(c.S2 + 0x10c, (byte)c.V0);
    c.V0 = mem.ReadU8(c.V1 + 0x4);
    mem.WriteU8(c.S2 + 0x10d, (byte)c.V0);
    c.V0 = mem.ReadU8(c.V1 + 0x6);
    mem.WriteU8(c.S2 + 0x10e, (byte)c.V0);
    // Advances the cursor by S6 entries of 8 bytes (S6<<3), so S6 = 3 moves it 24 bytes. The
    // advanced value is stored on both paths.
    c.V0 = mem.ReadU32(c.S2 + 0xa0);
    c.V1 = c.S6 << 3;
    c.V0 = c.V0 + c.V1;
    // Any nonzero S6 ends here by continuing into func_80071808. Everything below runs only when
    // S6 is zero.
    if (c.S6 != 0) {
        mem.WriteU32(c.S2 + 0xa0, c.V0);
        func_80071808(c, m);
        return;
    }
    mem.WriteU32(c.S2 + 0xa0, c.V0);
    // S2 becomes the record counter (0 and 1) and S3 the start of the current 0x2C-byte record. S0
    // is S3+8, so S3+0, S0-4 and S0+0 are the record's current X, Y and Z words.
    c.S2 = 0;
    c.V0 = 0x800f0000;
    c.S3 = c.V0 + 0x1088;
    c.S0 = c.S3 + 8;
    // These stack words belong to a two-entry table of 16-byte XYZ offsets at SP+0x28, with entry
    // 1 at SP+0x38. Each record's offset entry is added to its target before the delta is taken.
    mem.WriteU32(c.SP + 0x2c, 0);
    mem.WriteU32(c.SP + 0x30, 0);
    mem.WriteU32(c.SP + 0x38, 0);
    mem.WriteU32(c.SP + 0x3c, 0);
    mem.WriteU32(c.SP + 0x40, 0);
    while (true) {
        // Poll is called at the top of every pass of this loop and of each loop below.
        Poll(c, m);
        // The mode halfword is at record+0x20 (S0+0x18). Mode 0 leaves the record untouched, and
        // modes 1, 2 and 3 choose a speed rule below. Any other nonzero mode still computes the
        // direction but moves with speed 0.
        c.V0 = mem.ReadU16(c.S0 + 0x18);
        if (c.V0 == 0) {
            c.V0 = c.S2 << 4;
        } else {
            c.V0 = c.S2 << 4;
            // A1 points at this record's offset entry, S2·16 bytes into SP+0x28.
            c.A1 = c.SP + 0x28;
            c.A1 = c.A1 + c.V0;
            // Each axis delta is (target + offset − current) >> 16, keeping the integer part of a
            // value with 16 fraction bits. The delta is stored at SP+0x18, +0x1C or +0x20 and
            // squared. For example, a target 0x30000 ahead on X gives delta 3 and square 9.
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.V1 = mem.ReadU32(c.A1 + 0x0);
            c.A0 = mem.ReadU32(c.S3 + 0x0);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 0xc);
            c.V1 = mem.ReadU32(c.A1 + 0x4);
            c.A0 = mem.ReadU32(c.S0 - 0x4);
            c.V0 = c.V0 + c.V1;
            c.A3 = c.LO;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU32(c.SP + 0x1c, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 0x8);
            c.V0 = mem.ReadU32(c.S0 + 0x10);
            c.A0 = mem.ReadU32(c.S0 + 0x0);
            c.V0 = c.V0 + c.V1;
            c.A2 = c.LO;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 16);
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            mem.WriteU32(c.SP + 0x20, c.V0);
            // A0 is the sum of the three squares and is passed to func_8009B1AC. Its return value
            // is kept in S1 and compared against the mode thresholds below.
            c.A0 = c.A3 + c.A2;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 0x80071E18;
            func_8009B1AC(c, m);
            // func_800A4B9C gets SP+0x18 as both arguments, so it works on the delta vector in
            // place. The step below multiplies the resulting vector by the integer part of the
            // speed and shifts it left 4.
            c.A0 = c.SP + 0x18;
            c.A1 = c.A0;
            c.S1 = c.V0;
            c.RA = 0x80071E28;
            func_800A4B9C(c, m);
            c.V1 = mem.ReadU16(c.S0 + 0x18);
            // In mode 1 the speed word at record+0x28 (S0+0x20) grows each pass as speed·(n+1)/n,
            // with n the halfword at +0x22. A zero speed restarts at 0x10000. For example, 0x20000
            // with n = 3 becomes 0x2AAAA. When n = 0 no divide happens and LO still holds the
            // product, so the speed stays the same.
            if (c.V1 == 1) {
                c.A0 = mem.ReadU32(c.S0 + 0x20);
                if (c.A0 == 0) {
                    c.A0 = 0x10000;
                } else {
                    c.V0 = mem.ReadU16(c.S0 + 0x1a);
                    c.V1 = c.V0 + 1;
                    product = (long)(int)c.A0 * (int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.LO;
                    if (c.V0 != 0) {
                        // Mirrors the processor's signed divide, whose 0x80000000 / −1 case gives
                        // 0x80000000 instead of throwing as C# int division does.
                        if (c.V1 == 0x80000000 && c.V0 == 0xffffffff) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.A0 = c.LO;
                }
                // Mode 1 ends once S1, taken as a 16.16 value, is below the new speed; for example
                // S1 = 2 with speed 0x2AAAA clears it. The movement on that pass still uses the
                // speed.
                c.V0 = c.S1 << 16;
                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    mem.WriteU16(c.S0 + 0x18, 0);
                }
            } else if (c.V1 == 2) {
                // In mode 2 the speed is (S1<<16)/n as an unsigned divide, with n at +0x22. When
                // the result is 0xFFFF or less the record snaps instead of stepping. For example,
                // S1 = 3 and n = 8 give 0x6000, which triggers the snap.
                c.V1 = mem.ReadU16(c.S0 + 0x1a);
                c.V0 = c.S1 << 16;
                if (c.V1 != 0) {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = 0xffff;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0) {
                    // The snap copies the target XYZ into the current XYZ without the offset-table
                    // entry, clears the mode and leaves the speed 0, so the step below adds
                    // nothing.
                    c.V0 = mem.ReadU32(c.S0 + 0x8);
                    mem.WriteU16(c.S0 + 0x18, 0);
                    mem.WriteU32(c.S3 + 0x0, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 0xc);
                    c.V1 = mem.ReadU32(c.S0 + 0x10);
                    c.A0 = 0;
                    mem.WriteU32(c.S0 - 0x4, c.V0);
                    mem.WriteU32(c.S0 + 0x0, c.V1);
                }
            } else if (c.V1 == 3) {
                // Mode 3 uses the constant speed n<<16 until S1 drops below n. On that pass it
                // clears the mode and uses S1 itself, unshifted, as the speed.
                c.V1 = mem.ReadU16(c.S0 + 0x1a);
                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                c.A0 = c.S1;
                if (c.V0 != 0) {
                    mem.WriteU16(c.S0 + 0x18, 0);
                } else {
                    c.A0 = c.V1 << 16;
                }
            } else {
                c.A0 = 0;
            }
            // The halfword at +0x24 caps the integer part of the speed; for example, cap 4 with
            // speed 0x60000 stores 0x40000. The clamped speed is written back to +0x28, which is
            // where mode 1 reads it on the next pass.
            c.V1 = mem.ReadU16(c.S0 + 0x1c);
            c.V0 = (uint)((int)c.A0 >> 16);
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = c.V1 << 16;
            }
            mem.WriteU32(c.S0 + 0x20, c.A0);
            // The step on each axis is delta · (speed>>16) << 4. It is stored over SP+0x18..0x20
            // and added to the current XYZ; for example, delta 0x100 at speed 0x30000 adds 0x3000.
            c.V0 = mem.ReadU32(c.SP + 0x18);
            c.V1 = (uint)((int)c.A0 >> 16);
            product = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A3 = c.LO;
            c.V0 = mem.ReadU32(c.SP + 0x1c);
            product = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = c.LO;
            c.V0 = mem.ReadU32(c.SP + 0x20);
            product = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.A3 << 4;
            c.V0 = c.A0 << 4;
            mem.WriteU32(c.SP + 0x18, c.V1);
            mem.WriteU32(c.SP + 0x1c, c.V0);
            c.A1 = c.LO;
            c.V0 = c.A1 << 4;
            mem.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = mem.ReadU32(c.S3 + 0x0);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S3 + 0x0, c.V0);
            c.V0 = mem.ReadU32(c.S0 - 0x4);
            c.V1 = mem.ReadU32(c.SP + 0x1c);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 - 0x4, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 0x0);
            c.V1 = mem.ReadU32(c.SP + 0x20);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 0x0, c.V0);
        }
        // The loop runs for records 0 and 1. S3 is advanced inside only when another pass follows,
        // and once more after the loop.
        c.S2 = c.S2 + 1;
        c.S0 = c.S0 + 0x2c;
        c.V0 = (uint)(c.S2 < 2 ? 1 : 0);
        if (c.V0 == 0) break;
        c.S3 = c.S3 + 0x2c;
    }
    c.S3 = c.S3 + 0x2c;
    // Three angles are read from S4+2, +6 and +0xA, masked to 12 bits (0..4095) and placed at
    // SP+0x10..0x14. They are passed to func_800A7A3C with SP+0x48 as the second argument. After
    // the calls below, that 32-byte block is what loads the GTE control registers.
    c.A0 = c.SP + 0x10;
    c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x2);
    c.A1 = c.SP + 0x48;
    c.V0 = c.V0 & 0xfff;
    mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
    c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x6);
    c.V1 = (uint)(short)mem.ReadU16(c.S4 + 0xa);
    c.V0 = c.V0 & 0xfff;
    c.V1 = c.V1 & 0xfff;
    mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
    mem.WriteU16(c.SP + 0x14, (ushort)c.V1);
    c.RA = 0x80071FFC;
    func_800A7A3C(c, m);
    // Builds a vector at SP+0x10..0x14 from the block at (GP+0x5E0)+0x7C. Each of the signed
    // halfwords at +0x10, +0x16 and +0x1C is scaled by (the signed halfword at S5+0xA + 1000) and
    // shifted right 12. For example, 4096 with a zero S5 value gives 1000.
    c.A2 = mem.ReadU32(c.GP + 0x5e0);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.A0 = mem.ReadU16(c.V0 + 0x10);
    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0xa);
    c.V1 = (uint)(short)c.A0;
    c.V0 = c.V0 + 0x3e8;
    product = (long)(int)c.V1 * (int)c.V0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    mem.WriteU16(c.SP + 0x10, (ushort)c.A0);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.A0 = mem.ReadU16(c.V0 + 0x16);
    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0xa);
    c.V1 = (uint)(short)c.A0;
    c.A3 = c.LO;
    c.V0 = c.V0 + 0x3e8;
    product = (long)(int)c.V1 * (int)c.V0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    mem.WriteU16(c.SP + 0x12, (ushort)c.A0);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.A0 = mem.ReadU16(c.V0 + 0x1c);
    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 0xa);
    c.V1 = (uint)(short)c.A0;
    c.A1 = c.LO;
    c.V0 = c.V0 + 0x3e8;
    product = (long)(int)c.V1 * (int)c.V0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    mem.WriteU16(c.SP + 0x14, (ushort)c.A0);
    c.V1 = (uint)((int)c.A3 >> 12);
    c.A0 = (uint)((int)c.A1 >> 12);
    mem.WriteU16(c.SP + 0x10, (ushort)c.V1);
    mem.WriteU16(c.SP + 0x12, (ushort)c.A0);
    c.T0 = c.LO;
    c.A1 = (uint)((int)c.T0 >> 12);
    mem.WriteU16(c.SP + 0x14, (ushort)c.A1);
    // Per axis, adds the halfwords at +0x20, +0x24 and +0x28 and subtracts those at +0x74, +0x78
    // and +0x7C. Only the low 16 bits of each result are kept.
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.V0 = mem.ReadU16(c.V0 + 0x20);
    c.V1 = c.V1 + c.V0;
    mem.WriteU16(c.SP + 0x10, (ushort)c.V1);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.V0 = mem.ReadU16(c.V0 + 0x24);
    c.A0 = c.A0 + c.V0;
    mem.WriteU16(c.SP + 0x12, (ushort)c.A0);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.V0 = mem.ReadU16(c.V0 + 0x28);
    c.A1 = c.A1 + c.V0;
    mem.WriteU16(c.SP + 0x14, (ushort)c.A1);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.V0 = mem.ReadU16(c.V0 + 0x74);
    c.V1 = c.V1 - c.V0;
    mem.WriteU16(c.SP + 0x10, (ushort)c.V1);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.V0 = mem.ReadU16(c.V0 + 0x78);
    c.A0 = c.A0 - c.V0;
    mem.WriteU16(c.SP + 0x12, (ushort)c.A0);
    c.V0 = mem.ReadU32(c.A2 + 0x7c);
    c.V0 = mem.ReadU16(c.V0 + 0x7c);
    c.A1 = c.A1 - c.V0;
    mem.WriteU16(c.SP + 0x14, (ushort)c.A1);
    // Bit 0x200000 of the word at (GP+0x470)+0x14 selects the path. Both paths pass
    // (GP+0x474)+0x10 to func_800A45E8 with SP+0xA0. When the bit is set, SP+0xA0 is also run
    // through func_800A4F4C with (GP+0x470)+0x74.
    c.V0 = mem.ReadU32(c.GP + 0x470);
    c.V0 = mem.ReadU32(c.V0 + 0x14);
    c.V1 = 0x200000;
    c.V0 = c.V0 & c.V1;
    c.S0 = c.SP + 0xa0;
    if (c.V0 != 0) {
        c.A0 = mem.ReadU32(c.GP + 0x474);
        c.A1 = c.S0;
        c.A0 = c.A0 + 0x10;
        c.RA = 0x80072150;
        func_800A45E8(c, m);
        c.A0 = mem.ReadU32(c.GP + 0x470);
        c.A1 = c.S0;
        c.A0 = c.A0 + 0x74;
        c.RA = 0x80072160;
        func_800A4F4C(c, m);
        c.A0 = c.S0;
    } else {
        c.A0 = mem.ReadU32(c.GP + 0x474);
        c.A1 = c.S0;
        c.A0 = c.A0 + 0x10;
        c.RA = 0x80072178;
        func_800A45E8(c, m);
        c.A0 = c.S0;
    }
    // func_800A4880 combines the block at SP+0xA0 with the vector at SP+0x10, with SP+0x5C as its
    // third argument.
    c.A1 = c.SP + 0x10;
    c.A2 = c.SP + 0x5c;
    c.RA = 0x80072188;
    func_800A4880(c, m);
    c.S1 = c.SP + 0x48;
    c.A0 = c.S1;
    c.S0 = c.SP + 0x68;
    c.A1 = c.S0;
    // Offsets the words at SP+0x5C and SP+0x60 by the integer parts of (S5+0 − SP+0x38) and (S5+4
    // − SP+0x3C). Those two stack words are record 1's offset entry.
    c.A2 = mem.ReadU32(c.S5 + 0x0);
    c.V0 = mem.ReadU32(c.SP + 0x38);
    c.V1 = mem.ReadU32(c.S5 + 0x4);
    c.A3 = mem.ReadU32(c.SP + 0x3c);
    c.A2 = c.A2 - c.V0;
    c.A2 = (uint)((int)c.A2 >> 16);
    c.V0 = mem.ReadU32(c.SP + 0x5c);
    c.V1 = c.V1 - c.A3;
    c.V0 = c.V0 + c.A2;
    mem.WriteU32(c.SP + 0x5c, c.V0);
    c.V0 = mem.ReadU32(c.SP + 0x60);
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V0 = c.V0 + c.V1;
    mem.WriteU32(c.SP + 0x60, c.V0);
    // func_800A45E8 is called again, this time with SP+0x48 and SP+0x68. func_800A4E3C then takes
    // SP+0x68 and SP+0x48 plus a block chosen by the same flag bit: (GP+0x470)+0x74 when the bit
    // is set, (GP+0x5E0)+0x80 when it is clear.
    c.RA = 0x800721D4;
    func_800A45E8(c, m);
    c.A0 = mem.ReadU32(c.GP + 0x470);
    c.V0 = mem.ReadU32(c.A0 + 0x14);
    c.V1 = 0x200000;
    c.V0 = c.V0 & c.V1;
    c.A0 = c.A0 + 0x74;
    c.A1 = c.S0;
    if (c.V0 == 0) {
        c.A0 = mem.ReadU32(c.GP + 0x5e0);
        c.A0 = c.A0 + 0x80;
    }
    c.A2 = c.S1;
    c.S2 = 0;
    c.RA = 0x80072214;
    func_800A4E3C(c, m);
    // Loads the eight words at SP+0x48 into GTE control registers 0–7, which in the GTE register
    // layout are the rotation matrix (0–4) and translation (5–7). They must be in place before any
    // RTPT or RTPS below.
    c.V0 = c.SP + 0x48;
    c.T4 = mem.ReadU32(c.V0 + 0x0);
    c.T5 = mem.ReadU32(c.V0 + 0x4);
    WriteControl(0, c.T4, 0x80072220);
    WriteControl(1, c.T5, 0x80072224);
    c.T4 = mem.ReadU32(c.V0 + 0x8);
    c.T5 = mem.ReadU32(c.V0 + 0xc);
    c.T6 = mem.ReadU32(c.V0 + 0x10);
    WriteControl(2, c.T4, 0x80072234);
    WriteControl(3, c.T5, 0x80072238);
    WriteControl(4, c.T6, 0x8007223C);
    c.T4 = mem.ReadU32(c.V0 + 0x14);
    c.T5 = mem.ReadU32(c.V0 + 0x18);
    WriteControl(5, c.T4, 0x80072248);
    c.T6 = mem.ReadU32(c.V0 + 0x1c);
    WriteControl(6, c.T5, 0x80072250);
    WriteControl(7, c.T6, 0x80072254);
    // The base B = 0x800F0FDC drives the rest of the method. B+4 points to a header, B+0x10 to a
    // per-face word array, and B+0x14 to 16-byte vertex records. B+0x104 is a depth floor and
    // B+0x108 a depth ceiling.
    c.V0 = 0x800f0000;
    c.A0 = c.V0 + 0xfdc;
    c.A1 = mem.ReadU32(c.A0 + 0x4);
    c.V0 = mem.ReadU32(c.A1 + 0xc);
    c.S7 = mem.ReadU32(c.A0 + 0x104);
    c.V1 = mem.ReadU32(c.V0 + 0x0);
    // The floor is kept at SP+0xC0 because S7 is reused as scratch in the face loops and reloaded
    // from there.
    mem.WriteU32(c.SP + 0xc0, c.S7);
    c.S5 = mem.ReadU32(c.A0 + 0x108);
    c.T8 = mem.ReadU16(c.A1 + 0x4);
    c.S3 = mem.ReadU32(c.A0 + 0x14);
    c.V0 = 0x800e0000;
    // For each of the header's count vertices (halfword at +4), the 6-byte position from an 8-byte
    // source entry is copied into record+8 (XY word) and +0xC (Z). The source table is found
    // through the header's pointer at +0xC.
    if (c.T8 != 0) {
        c.T1 = c.V0 - 0x2b28;
        c.S7 = mem.ReadU32(c.SP + 0xc0);
        c.T0 = c.A0;
        c.A1 = c.S3 + 0x4;
        c.A2 = c.V1;
        c.A3 = c.S5 - c.S7;
        while (true) {
            Poll(c, m);
            c.V0 = mem.ReadU32(c.A2 + 0x0);
            mem.WriteU32(c.A1 + 4, c.V0);
            c.V0 = mem.ReadU16(c.A2 + 0x4);
            mem.WriteU16(c.A1 + 8, (ushort)c.V0);
            // Reads the table at 0x800DD4D8 with the record's phase halfword (at +0) as the index,
            // in 4-byte entries.
            c.V0 = mem.ReadU16(c.S3 + 0x0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T1;
            c.V1 = mem.ReadU32(c.V0 + 0x0);
            // Computes V1·50 with shifts, as ((V1·3)·8 + V1)·2, then shifts right 16. For example,
            // a table value of 0x2000 gives 409600 >> 16 = 6.
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 1;
            c.A0 = (uint)((int)c.V0 >> 16);
            // Sets the record's factor at +4 to ((A0·4 + 255) << 16) / (ceiling − floor). A depth
            // equal to ceiling − floor later gives back A0·4 + 255 before the 255 cap; for
            // example, A0 = 6 gives 279, which is capped to 255.
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + 0xff;
            c.V0 = c.V0 << 16;
            // A zero range skips the divide and leaves LO as it was.
            if (c.A3 != 0) {
                if (c.V0 == 0x80000000 && c.A3 == 0xffffffff) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A3);
                    c.HI = (uint)((int)c.V0 % (int)c.A3);
                }
            }
            c.V0 = c.LO;
            c.S2 = c.S2 + 1;
            // A0 is also added to the halfword at record+0xA, the upper half of the XY word, which
            // is the Y half when the GTE loads it.
            c.V1 = mem.ReadU16(c.A1 + 0x6);
            c.A2 = c.A2 + 8;
            c.V1 = c.V1 + c.A0;
            mem.WriteU16(c.A1 + 0x6, (ushort)c.V1);
            mem.WriteU32(c.A1 + 0x0, c.V0);
            // The phase steps by the halfword at B+0x114 and wraps mod 64; for example, phase 62
            // with step 3 becomes 1.
            c.V0 = mem.ReadU16(c.S3 + 0x0);
            c.V1 = mem.ReadU16(c.T0 + 0x114);
            c.A1 = c.A1 + 0x10;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 0x3f;
            mem.WriteU16(c.S3 + 0x0, (ushort)c.V0);
            c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
            if (c.V0 == 0) break;
            c.S3 = c.S3 + 0x10;
        }
        c.S3 = c.S3 + 0x10;
    }
    // T2 is the packet write pointer read from scratchpad 0x1F800010, and T7 walks the face stream
    // at header+0x10. T8 counts faces still to draw, starting from header+8. S2 walks the per-face
    // word array at B+0x10.
    c.V0 = 0x800f0000;
    c.V1 = c.V0 + 0xfdc;
    c.T2 = 0x1f800000;
    c.T2 = mem.ReadU32(c.T2 + 0x10);
    c.V0 = mem.ReadU32(c.V1 + 4);
    c.S2 = mem.ReadU32(c.V1 + 0x10);
    c.T8 = mem.ReadU16(c.V0 + 0x8);
    c.T7 = mem.ReadU32(c.V0 + 0x10);
    c.S6 = c.V1;
    if (c.T8 != 0) {
        c.T9 = c.SP + 0x88;
        // S1 and FP hold the 0x00FFFFFF and 0xFF000000 masks used when packets are linked into the
        // ordering table. T9 is the depth scratch area at SP+0x88.
        c.S1 = 0x00ff0000;
        c.S1 = c.S1 | 0xffff;
        c.FP = 0xff000000;
        do {
            Poll(c, m);
            // Each group header is two halfwords: a signed type and a face count. Type 4
            // (triangles, 16-byte face entries) and type 5 (quads, 20-byte entries) subtract their
            // count from T8 and emit faces. Any other type only consumes its 4 header bytes and
            // leaves T8 unchanged.
            c.A0 = mem.ReadU16(c.T7 + 0x2);
            c.V0 = mem.ReadU16(c.T7 + 0x0);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.T7 = c.T7 + 0x4;
            c.V0 = c.A0 << 16;
            if (c.V1 == 0x4) {
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                // S4 = count − 1 and is counted down as a signed halfword until it reaches −1,
                // which gives count passes. A count of 0 starts at −1 and skips the group. T3 is
                // the packet being filled, and A1 points at its byte 7.
                c.V0 = c.A0 - 1;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 0xffffffff;
                c.T3 = c.T2;
                if (c.V0 != c.S7) {
                    c.T6 = c.T7 + 0x4;
                    c.A1 = c.T2 + 0x7;
                    while (true) {
                        Poll(c, m);
                        // The three vertex indices are the halfwords at face+0, +2 and +4. Each is
                        // scaled by 16 into the records at B+0x14, and each record's XYZ at +8 is
                        // loaded into GTE data registers 0–5 before RTPT.
                        c.V0 = mem.ReadU16(c.T7 + 0x0);
                        c.A0 = mem.ReadU32(c.S6 + 0x14);
                        c.V1 = mem.ReadU16(c.T6 - 0x2);
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A0 + c.V0;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A0 + c.V1;
                        c.V0 = mem.ReadU16(c.T6 + 0x0);
                        c.V1 = c.T4 + 0x8;
                        c.V0 = c.V0 << 4;
                        c.T5 = c.A0 + c.V0;
                        c.A0 = c.S3 + 0x8;
                        c.V0 = c.T5 + 0x8;
                        Write(0, mem.ReadU32(c.A0 + 0));
                        Write(1, mem.ReadU32(c.A0 + 4));
                        Write(2, mem.ReadU32(c.V1 + 0));
                        Write(3, mem.ReadU32(c.V1 + 4));
                        Write(4, mem.ReadU32(c.V0 + 0));
                        Write(5, mem.ReadU32(c.V0 + 4));
                        Rtpt(12, false);
                        // A per-face word equal to 1 selects ordering slot 1 and the colour bytes
                        // at B+0x10C. Any other value selects slot 2 and the colour at B+0x110.
                        c.V1 = mem.ReadU32(c.S2 + 0x0);
                        c.V0 = 0x1;
                        c.A0 = 0x2;
                        if (c.V1 == c.V0) {
                            c.A0 = c.V0;
                            c.T0 = c.S6 + 0x10c;
                        } else {
                            c.T0 = c.S6 + 0x110;
                        }
                        // The screen XY of the three vertices (SXY0–2) goes to packet offsets +8,
                        // +0x10 and +0x18. The 0x1C-byte packet is a tag word followed by
                        // colour/XY pairs at +4/+8, +0xC/+0x10 and +0x14/+0x18.
                        mem.WriteU32(c.T3 + 0x8, Read(12));
                        mem.WriteU32(c.T3 + 0x10, Read(13));
                        mem.WriteU32(c.T3 + 0x18, Read(14));
                        // The do/while(false) block lets a rejected face break out before its
                        // packet is finished. T3 and A1 advance only at the end of the block, so
                        // the next face reuses a rejected face's slot.
                        do {
                            // A face is dropped when all three screen X values (A1+1, +9 and
                            // +0x11) are negative, or when all are at or above the signed limit at
                            // scratchpad 0x98. A mixed set such as −5, 10, 400 with limit 320
                            // passes.
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x1);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x9);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x11);
                                    if ((int)c.V0 < 0) break;
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x1);
                            }
                            c.V1 = 0x1f800000;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x98);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x9);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x11);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) break;
                                }
                            }
                            // Applies the same test to Y (A1+3, +0xB and +0x13) against the limit
                            // at scratchpad 0x9A.
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x3);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xb);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x13);
                                    if ((int)c.V0 < 0) break;
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x3);
                            }
                            c.V1 = 0x1f800000;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x9a);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0xb);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x13);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) break;
                                }
                            }
                            // SZ1–SZ3, the depths RTPT left for the three vertices, go to
                            // SP+0x88..0x90 and are processed from last to first. Each has the
                            // floor subtracted and is then clamped to 0..ceiling; for example,
                            // floor 0x100, ceiling 0x800 and depth 0x300 give 0x200.
                            mem.WriteU32(c.T9, Read(17));
                            mem.WriteU32(c.T9 + 0x4, Read(18));
                            mem.WriteU32(c.T9 + 0x8, Read(19));
                            c.S0 = 2;
                            c.V1 = c.T9 + 0x8;
                            while (true) {
                                Poll(c, m);
                                c.V0 = mem.ReadU32(c.V1 + 0x0);
                                c.S7 = mem.ReadU32(c.SP + 0xc0);
                                c.V0 = c.V0 - c.S7;
                                if ((int)c.V0 >= 0) {
                                    mem.WriteU32(c.V1 + 0x0, c.V0);
                                    c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        mem.WriteU32(c.V1 + 0x0, c.S5);
                                    }
                                } else {
                                    mem.WriteU32(c.V1 + 0x0, c.V0);
                                    mem.WriteU32(c.V1 + 0x0, 0);
                                }
                                c.S0 = c.S0 - 1;
                                if ((int)c.S0 < 0) break;
                                c.V1 = c.V1 - 0x4;
                            }
                            c.V1 = c.V1 - 0x4;
                            // For each vertex, intensity = (record factor · clamped depth) >> 16,
                            // taken on the low 32 product bits and capped at 255. It is then XORed
                            // with the byte at B+0x116 and stored at SP+0x98..0x9A.
                            c.V1 = mem.ReadU32(c.S3 + 0x4);
                            c.V0 = mem.ReadU32(c.SP + 0x88);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.A3 = mem.ReadU8(c.S6 + 0x116);
                            c.V0 = mem.ReadU32(c.SP + 0x8c);
                            mem.WriteU8(c.SP + 0x98, (byte)c.V1);
                            c.T1 = c.V1 ^ c.A3;
                            mem.WriteU8(c.SP + 0x98, (byte)c.T1);
                            c.V1 = mem.ReadU32(c.T4 + 0x4);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.A2 = c.V1 ^ c.A3;
                            mem.WriteU8(c.SP + 0x99, (byte)c.A2);
                            c.V1 = mem.ReadU32(c.T5 + 0x4);
                            c.V0 = mem.ReadU32(c.SP + 0x90);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.V1 = c.V1 ^ c.A3;
                            c.V0 = c.T1 & 0xff;
                            mem.WriteU8(c.SP + 0x9a, (byte)c.V1);
                            // A face whose three final intensities are all zero is dropped.
                            if (c.V0 == 0 && (c.A2 & 0xff) == 0 && (c.V1 & 0xff) == 0) break;
                            // Each packet colour byte is the vertex intensity ANDed with the
                            // matching byte of the selected colour at T0, so that colour masks
                            // each channel.
                            c.V0 = mem.ReadU8(c.SP + 0x98);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 - 0x3, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x98);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 - 0x2, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x98);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 - 0x1, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 + 0x5, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 + 0x6, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 + 0x7, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9a);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 + 0xd, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9a);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 + 0xe, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9a);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A1 + 0xf, (byte)c.V0);
                            // Links the packet into its slot of the ordering table whose base is
                            // at scratchpad 0x9C. The packet's tag takes the slot's low 24 bits,
                            // and then the slot's low 24 bits take the packet address, with the
                            // high bytes of both words kept. Packets added later therefore come
                            // first in that slot's chain.
                            c.V0 = 0x1f800000;
                            c.V0 = mem.ReadU32(c.V0 + 0x9c);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = mem.ReadU32(c.T3 + 0x0);
                            c.V1 = mem.ReadU32(c.A0 + 0x0);
                            c.V0 = c.V0 & c.FP;
                            c.V1 = c.V1 & c.S1;
                            c.V0 = c.V0 | c.V1;
                            c.V1 = c.T3 & c.S1;
                            mem.WriteU32(c.T3 + 0x0, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 0x0);
                            c.T3 = c.T3 + 0x1c;
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.A0 + 0x0, c.V0);
                            // The tag's high byte becomes 6, the number of words after the tag
                            // (0x1C bytes is 7 words). Byte 7 receives the command value 0x32.
                            c.V0 = 0x6;
                            mem.WriteU8(c.A1 - 0x4, (byte)c.V0);
                            c.V0 = 0x32;
                            mem.WriteU8(c.A1 + 0x0, (byte)c.V0);
                            c.A1 = c.A1 + 0x1c;
                        } while (false);
                        // The next triangle entry is 16 bytes on. The per-face word pointer S2
                        // steps by 4 for every face, whether the face is drawn or dropped.
                        c.T6 = c.T6 + 0x10;
                        c.T7 = c.T7 + 0x10;
                        c.V0 = c.S4 - 1;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 0xffffffff;
                        if (c.V0 == c.S7) break;
                        c.S2 = c.S2 + 0x4;
                    }
                    c.S2 = c.S2 + 0x4;
                }
                // After a group, the write pointer resumes where the last kept packet ended.
                c.T2 = c.T3;
            } else if (c.V1 == 0x5) {
                // Quads follow the same steps with four indices at face+0, +2, +4 and +6. T4 ends
                // as vertex 1, T5 as vertex 2 and A1 as vertex 3.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                c.V0 = c.A0 - 1;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 0xffffffff;
                c.T3 = c.T2;
                if (c.V0 != c.S7) {
                    c.T6 = c.T7 + 0x6;
                    c.A2 = c.T2 + 0x7;
                    while (true) {
                        Poll(c, m);
                        c.V0 = mem.ReadU16(c.T7 + 0x0);
                        c.A1 = mem.ReadU32(c.S6 + 0x14);
                        c.V1 = mem.ReadU16(c.T6 - 0x4);
                        c.A0 = mem.ReadU16(c.T6 - 0x2);
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A1 + c.V0;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A1 + c.V1;
                        c.A0 = c.A0 << 4;
                        c.T5 = c.A1 + c.A0;
                        c.A0 = c.S3 + 0x8;
                        c.V0 = mem.ReadU16(c.T6 + 0x0);
                        c.V1 = c.T4 + 0x8;
                        c.V0 = c.V0 << 4;
                        c.A1 = c.A1 + c.V0;
                        c.V0 = c.A1 + 0x8;
                        // RTPT transforms vertices 0, 1 and 3 into packet +8, +0x10 and +0x18.
                        // RTPS then transforms vertex 2 into +0x20, so the packet's corner order
                        // is 0, 1, 3, 2.
                        Write(0, mem.ReadU32(c.A0 + 0));
                        Write(1, mem.ReadU32(c.A0 + 4));
                        Write(2, mem.ReadU32(c.V1 + 0));
                        Write(3, mem.ReadU32(c.V1 + 4));
                        Write(4, mem.ReadU32(c.V0 + 0));
                        Write(5, mem.ReadU32(c.V0 + 4));
                        Rtpt(12, false);
                        c.V1 = mem.ReadU32(c.S2 + 0x0);
                        c.V0 = 0x1;
                        c.A0 = 0x2;
                        if (c.V1 == c.V0) {
                            c.A0 = c.V0;
                            c.T0 = c.S6 + 0x10c;
                        } else {
                            c.T0 = c.S6 + 0x110;
                        }
                        mem.WriteU32(c.T3 + 0x8, Read(12));
                        mem.WriteU32(c.T3 + 0x10, Read(13));
                        mem.WriteU32(c.T3 + 0x18, Read(14));
                        c.V0 = c.T5 + 0x8;
                        Write(0, mem.ReadU32(c.V0 + 0));
                        Write(1, mem.ReadU32(c.V0 + 4));
                        Rtps(12, false);
                        c.V0 = c.T3 + 0x20;
                        mem.WriteU32(c.V0, Read(14));
                        // After RTPS the depth FIFO SZ0–SZ3 holds vertices 0, 1, 3 and 2 in packet
                        // order, and these depths are copied to SP+0x88..0x94.
                        mem.WriteU32(c.T9, Read(16));
                        mem.WriteU32(c.T9 + 0x4, Read(17));
                        mem.WriteU32(c.T9 + 0x8, Read(18));
                        mem.WriteU32(c.T9 + 0xc, Read(19));
                        do {
                            // The off-screen tests work as for triangles but cover four corners: X
                            // at A2+1, +9, +0x11 and +0x19, and Y at A2+3, +0xB, +0x13 and +0x1B.
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x9);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x11);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x19);
                                        if ((int)c.V0 < 0) break;
                                    }
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1);
                            }
                            c.V1 = 0x1f800000;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x98);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x9);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x11);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x19);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0) break;
                                    }
                                }
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x3);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0xb);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x13);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1b);
                                        if ((int)c.V0 < 0) break;
                                    }
                                }
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x3);
                            }
                            c.V1 = 0x1f800000;
                            c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x9a);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            // S0 = 3 counts the four depths, processed from SP+0x94 down to
                            // SP+0x88.
                            c.S0 = 0x3;
                            if (c.V0 == 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0xb);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x13);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x1b);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0) break;
                                    }
                                }
                            }
                            c.V1 = c.T9 + 0xc;
                            while (true) {
                                Poll(c, m);
                                c.V0 = mem.ReadU32(c.V1 + 0x0);
                                c.S7 = mem.ReadU32(c.SP + 0xc0);
                                c.V0 = c.V0 - c.S7;
                                if ((int)c.V0 >= 0) {
                                    mem.WriteU32(c.V1 + 0x0, c.V0);
                                    c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        mem.WriteU32(c.V1 + 0x0, c.S5);
                                    }
                                } else {
                                    mem.WriteU32(c.V1 + 0x0, c.V0);
                                    mem.WriteU32(c.V1 + 0x0, 0);
                                }
                                c.S0 = c.S0 - 1;
                                if ((int)c.S0 < 0) break;
                                c.V1 = c.V1 - 0x4;
                            }
                            c.V1 = c.V1 - 0x4;
                            // Intensities follow packet order: vertex 0 uses SP+0x88, vertex 1
                            // uses +0x8C, vertex 3 (A1) uses +0x90 and vertex 2 (T5) uses +0x94.
                            c.V1 = mem.ReadU32(c.S3 + 0x4);
                            c.V0 = mem.ReadU32(c.SP + 0x88);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.A3 = mem.ReadU8(c.S6 + 0x116);
                            c.V0 = mem.ReadU32(c.SP + 0x8c);
                            mem.WriteU8(c.SP + 0x98, (byte)c.V1);
                            // T2 serves as a temporary here and is set again from T3 once the
                            // group ends.
                            c.T2 = c.V1 ^ c.A3;
                            mem.WriteU8(c.SP + 0x98, (byte)c.T2);
                            c.V1 = mem.ReadU32(c.T4 + 0x4);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.T1 = c.V1 ^ c.A3;
                            mem.WriteU8(c.SP + 0x99, (byte)c.T1);
                            c.V1 = mem.ReadU32(c.A1 + 0x4);
                            c.V0 = mem.ReadU32(c.SP + 0x90);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.A1 = c.V1 ^ c.A3;
                            mem.WriteU8(c.SP + 0x9a, (byte)c.A1);
                            c.V1 = mem.ReadU32(c.T5 + 0x4);
                            c.V0 = mem.ReadU32(c.SP + 0x94);
                            product = (long)(int)c.V1 * (int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.S7 = c.LO;
                            c.V1 = c.S7 >> 16;
                            c.V0 = (uint)(c.V1 < 0x100 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V1 = 0xff;
                            }
                            c.V1 = c.V1 ^ c.A3;
                            c.V0 = c.T2 & 0xff;
                            mem.WriteU8(c.SP + 0x9b, (byte)c.V1);
                            // A quad is dropped only when all four final intensities are zero.
                            if (c.V0 == 0 && (c.T1 & 0xff) == 0 && (c.A1 & 0xff) == 0 && (c.V1 & 0xff) == 0) break;
                            c.V0 = mem.ReadU8(c.SP + 0x98);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 - 0x3, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x98);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 - 0x2, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x98);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 - 0x1, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0x5, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0x6, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x99);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0x7, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9a);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0xd, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9a);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0xe, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9a);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0xf, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9b);
                            c.V1 = mem.ReadU8(c.T0 + 0x0);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0x15, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9b);
                            c.V1 = mem.ReadU8(c.T0 + 0x1);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0x16, (byte)c.V0);
                            c.V0 = mem.ReadU8(c.SP + 0x9b);
                            c.V1 = mem.ReadU8(c.T0 + 0x2);
                            c.V0 = c.V0 & c.V1;
                            mem.WriteU8(c.A2 + 0x17, (byte)c.V0);
                            c.V0 = 0x1f800000;
                            c.V0 = mem.ReadU32(c.V0 + 0x9c);
                            c.A0 = c.A0 << 2;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = mem.ReadU32(c.T3 + 0x0);
                            c.V1 = mem.ReadU32(c.A0 + 0x0);
                            c.V0 = c.V0 & c.FP;
                            c.V1 = c.V1 & c.S1;
                            c.V0 = c.V0 | c.V1;
                            c.V1 = c.T3 & c.S1;
                            mem.WriteU32(c.T3 + 0x0, c.V0);
                            c.V0 = mem.ReadU32(c.A0 + 0x0);
                            c.T3 = c.T3 + 0x24;
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 | c.V1;
                            mem.WriteU32(c.A0 + 0x0, c.V0);
                            // Quad packets are 0x24 bytes (9 words), so the tag's high byte is 8
                            // and the command byte is 0x3A.
                            c.V0 = 0x8;
                            mem.WriteU8(c.A2 - 0x4, (byte)c.V0);
                            c.V0 = 0x3a;
                            mem.WriteU8(c.A2 + 0x0, (byte)c.V0);
                            c.A2 = c.A2 + 0x24;
                        } while (false);
                        // Quad face entries are 20 bytes apart.
                        c.T6 = c.T6 + 0x14;
                        c.T7 = c.T7 + 0x14;
                        c.V0 = c.S4 - 1;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 0xffffffff;
                        if (c.V0 == c.S7) break;
                        c.S2 = c.S2 + 0x4;
                    }
                    c.S2 = c.S2 + 0x4;
                }
                c.T2 = c.T3;
            }
        } while (c.T8 != 0);
    }
    // Stores the final write pointer back to scratchpad 0x10 so that the next packets follow these
    // ones.
    c.T0 = 0xff0000;
    c.T0 = c.T0 | 0xffff;
    c.A2 = 0x800f0000;
    c.A2 = c.A2 + 0xff4;
    c.A0 = 0x1f800000;
    c.A0 = mem.ReadU32(c.A0 + 0x4);
    c.A3 = 0x1f800000;
    c.A3 = mem.ReadU32(c.A3 + 0x9c);
    c.T1 = 0xff000000;
    c.At = 0x1f800000;
    mem.WriteU32(c.At + 0x10, c.T2);
    // Links two 32-byte blocks, chosen by the word at scratchpad 0x4, into ordering slots 1 and 2
    // by the same head insertion. The blocks sit at B+0x18 + idx·32 and B+0x58 + idx·32, so each
    // ends up ahead of this pass's faces in its chain.
    c.A0 = c.A0 << 5;
    c.A1 = c.A0 + c.A2;
    c.A2 = c.A2 + 0x40;
    c.A0 = c.A0 + c.A2;
    c.V1 = mem.ReadU32(c.A1 + 0x0);
    c.V0 = mem.ReadU32(c.A3 + 0x4);
    c.V1 = c.V1 & c.T1;
    c.V0 = c.V0 & c.T0;
    c.V1 = c.V1 | c.V0;
    mem.WriteU32(c.A1 + 0x0, c.V1);
    c.V0 = mem.ReadU32(c.A3 + 0x4);
    c.A1 = c.A1 & c.T0;
    c.V0 = c.V0 & c.T1;
    c.V0 = c.V0 | c.A1;
    mem.WriteU32(c.A3 + 0x4, c.V0);
    c.V1 = mem.ReadU32(c.A0 + 0x0);
    c.V0 = mem.ReadU32(c.A3 + 0x8);
    c.V1 = c.V1 & c.T1;
    c.V0 = c.V0 & c.T0;
    c.V1 = c.V1 | c.V0;
    mem.WriteU32(c.A0 + 0x0, c.V1);
    c.V0 = mem.ReadU32(c.A3 + 0x8);
    c.A0 = c.A0 & c.T0;
    c.V0 = c.V0 & c.T1;
    c.V0 = c.V0 | c.A0;
    mem.WriteU32(c.A3 + 0x8, c.V0);
    // Reloads RA, FP and S0–S7 from the 0xF0-byte frame and releases it.
    c.RA = mem.ReadU32(c.SP + 0xec);
    c.FP = mem.ReadU32(c.SP + 0xe8);
    c.S7 = mem.ReadU32(c.SP + 0xe4);
    c.S6 = mem.ReadU32(c.SP + 0xe0);
    c.S5 = mem.ReadU32(c.SP + 0xdc);
    c.S4 = mem.ReadU32(c.SP + 0xd8);
    c.S3 = mem.ReadU32(c.SP + 0xd4);
    c.S2 = mem.ReadU32(c.SP + 0xd0);
    c.S1 = mem.ReadU32(c.SP + 0xcc);
    c.S0 = mem.ReadU32(c.SP + 0xc8);
    c.SP = c.SP + 0xf0;
}
}
