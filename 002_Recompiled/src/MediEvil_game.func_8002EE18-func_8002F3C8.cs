using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Applies the held-input bits in the word at 0x800F191C+16 to two objects. One is the
        /// object whose pointer is at GP+1136, using words +24, +28 and +32. The other is reached
        /// through [GP+1140]+128, using flag word +0 and halfwords +64 and +66. Each bit is tested
        /// on its own. Opposing bits held together cancel exactly, because each pair adds and
        /// subtracts the same computed amount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002EE18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688; // 0x800F0000 -> 2148466688
            // T1 stays 0x800F191C for the whole function, and every bit test re-reads the word at
            // T1+16.
            c.T1 = c.V0 + 6428; // 0x191C -> 6428
            c.A0 = 134217728; // 0x08000000 -> 134217728
            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = a.ReadU32(c.GP + 1140); // 0x474 -> 1140
            c.V0 = c.V0 & c.A0;
            // The pointer at GP+1140 is dereferenced on every call, whatever the input. T0 itself
            // is used only inside the branches.
            c.T0 = a.ReadU32(c.V1 + 128); // 0x80 -> 128

            if (c.V0 != 0)
            {
                c.V1 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
                c.V0 = a.ReadU32(c.V1 + 28); // 0x1C -> 28
                // This is plain 32-bit arithmetic with no clamp, so the word wraps if it passes
                // its range.
                c.V0 = c.V0 - 75; // 0x4B -> 75
                a.WriteU32(c.V1 + 28, c.V0); // 0x1C -> 28
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 33554432; // 0x2000000 -> 33554432
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0)
            {
                c.V1 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
                c.V0 = a.ReadU32(c.V1 + 28); // 0x1C -> 28
                // This adds the same 75 that bit 0x08000000 subtracts, so holding both leaves +28
                // unchanged.
                c.V0 = c.V0 + 75; // 0x4B -> 75
                a.WriteU32(c.V1 + 28, c.V0); // 0x1C -> 28
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 67108864; // 0x4000000 -> 67108864
            c.V0 = c.V0 & c.V1;
            c.A2 = 2148401152; // 0x800E0000 -> 2148401152
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.A2 = c.A2 + 4576; // 0x11E0 -> 4576
                // Only the low 12 bits of halfword +66 select an entry, giving 4096 entries of 4
                // bytes from 0x800E11E0. The first halfword of an entry feeds word +24 and the
                // second feeds word +32.
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                // The entry is sign-extended, so negative entries move the position the opposite
                // way.
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.A3 = 4915200; // 0x4B0000 -> 4915200
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    // This is a signed 64-bit product, as the machine's mult gives. Computing it
                    // unsigned would corrupt negative entries.
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.A1 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
                c.T3 = c.HI;
                c.T2 = c.LO;
                // This line through the shift below takes bits 32..47 of the product,
                // sign-extended. That equals product >> 32, because the result fits in 16 bits.
                // Entry 4096 gives (4096<<4) * 0x4B0000 >> 32 = 75, the same step as the +28
                // adjustments. The largest entry, 32767, gives 599.
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 24); // 0x18 -> 24
                // The arithmetic shift floors toward negative infinity: entry 2048 gives 37, while
                // entry -2048 gives -38.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 + c.V0;
                a.WriteU32(c.A1 + 24, c.A0); // 0x18 -> 24
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                // This is the second halfword of the same entry, at offset +2.
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); // 0x2 -> 2
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 32); // 0x20 -> 32
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 + c.V0;
                a.WriteU32(c.A1 + 32, c.A0); // 0x20 -> 32
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 16777216; // 0x1000000 -> 16777216
            c.V0 = c.V0 & c.V1;
            // A2 is reset because the previous block, if taken, added 0x11E0 to it in place.
            // Without the reset this block would index from twice that offset.
            c.A2 = 2148401152; // 0x800E0000 -> 2148401152
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.A2 = c.A2 + 4576; // 0x11E0 -> 4576
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.A3 = 4915200; // 0x4B0000 -> 4915200
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.A1 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 24); // 0x18 -> 24
                c.V0 = (uint)((int)c.V0 >> 16);
                // This is the same delta as the 0x04000000 block, subtracted, so holding both bits
                // leaves +24 and +32 unchanged.
                c.A0 = c.A0 - c.V0;
                a.WriteU32(c.A1 + 24, c.A0); // 0x18 -> 24
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); // 0x2 -> 2
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 32); // 0x20 -> 32
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 - c.V0;
                a.WriteU32(c.A1 + 32, c.A0); // 0x20 -> 32
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 1048576; // 0x100000 -> 1048576
            c.V0 = c.V0 & c.V1;
            // A3 is set outside the branch and OR-ed with 0xC000 inside. The reset keeps any
            // 0x4B0000 left by earlier blocks out of the multiplier, which would otherwise become
            // 0x4BC000.
            c.A3 = 1179648; // 0x120000 -> 1179648
            if (c.V0 != 0)
            {
                c.A2 = 2148401152; // 0x800E0000 -> 2148401152
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.A2 = c.A2 + 4576; // 0x11E0 -> 4576
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                // 0x120000 | 0xC000 = 0x12C000 = 1228800. Entry 4096 then gives (4096<<4) *
                // 1228800 >> 32 = 18 (18.75 floored), a quarter of the 75 step.
                c.A3 = c.A3 | 49152; // 0xC000 -> 49152
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.A1 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 24); // 0x18 -> 24
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 + c.V0;
                a.WriteU32(c.A1 + 24, c.A0); // 0x18 -> 24
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); // 0x2 -> 2
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 32); // 0x20 -> 32
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 + c.V0;
                a.WriteU32(c.A1 + 32, c.A0); // 0x20 -> 32
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 2097152; // 0x200000 -> 2097152
            c.V0 = c.V0 & c.V1;
            // This reset makes the multiplier 0x12C000 whether or not the previous block ran.
            c.A3 = 1179648; // 0x120000 -> 1179648
            if (c.V0 != 0)
            {
                c.A2 = 2148401152; // 0x800E0000 -> 2148401152
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.A2 = c.A2 + 4576; // 0x11E0 -> 4576
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.A3 = c.A3 | 49152; // 0xC000 -> 49152
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.A1 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 24); // 0x18 -> 24
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 - c.V0;
                a.WriteU32(c.A1 + 24, c.A0); // 0x18 -> 24
                c.V0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.V0 = c.V0 & 4095; // 0xFFF -> 4095
                c.V0 = (uint)((int)c.V0 << 2);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2); // 0x2 -> 2
                c.V0 = (uint)((int)c.V0 << 4);
                {
                    long r = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                }
                c.T3 = c.HI;
                c.T2 = c.LO;
                c.V0 = c.T2 >> 16;
                c.A0 = c.T3 << 16;
                c.V0 = c.V0 | c.A0;
                c.V1 = (uint)((int)c.T3 >> 16);
                c.A0 = a.ReadU32(c.A1 + 32); // 0x20 -> 32
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.A0 - c.V0;
                a.WriteU32(c.A1 + 32, c.A0); // 0x20 -> 32
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 262144; // 0x40000 -> 262144
            c.V0 = c.V0 & c.V1;
            c.V0 = 131072; // 0x20000 -> 131072
            // This sets flag bit 0x20000 in the word at T0 whenever halfword +64 is changed here
            // or in the next block. This function only sets that bit and never clears it.
            if ((a.ReadU32(c.T1 + 16) & 262144) != 0)
            {
                c.V1 = a.ReadU32(c.T0);
                c.A0 = a.ReadU16(c.T0 + 64); // 0x40 -> 64
                c.V1 = c.V1 | c.V0;
                // The sum is truncated to 16 bits on write, so halfword +64 wraps modulo 65536.
                c.A0 = c.A0 + 54; // 0x36 -> 54
                a.WriteU32(c.T0, c.V1);
                a.WriteU16(c.T0 + 64, (ushort)c.A0); // 0x40 -> 64
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 524288; // 0x80000 -> 524288
            if ((c.V0 & c.V1) == 0)
            {
                c.V0 = 131072; // 0x20000 -> 131072
            }
            else
            {
                c.V0 = 131072; // 0x20000 -> 131072
                c.V1 = a.ReadU32(c.T0);
                c.A0 = a.ReadU16(c.T0 + 64); // 0x40 -> 64
                c.V1 = c.V1 | c.V0;
                c.A0 = c.A0 - 54; // 0x36 -> 54
                a.WriteU32(c.T0, c.V1);
                a.WriteU16(c.T0 + 64, (ushort)c.A0); // 0x40 -> 64
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.V1 = 65536; // 0x10000 -> 65536
            if ((c.V0 & c.V1) == 0)
            {
                c.V0 = 131072; // 0x20000 -> 131072
            }
            else
            {
                c.V0 = 131072; // 0x20000 -> 131072
                c.V1 = a.ReadU32(c.T0);
                // The turn steps edit +66 only after every translation block has read it, so this
                // call's movement uses the heading from before the turn.
                c.A0 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.V1 = c.V1 | c.V0;
                // Wrapping below zero stays consistent with the 12-bit lookup mask, because 65536
                // is a multiple of 4096. For example, 10 - 54 writes 65492, and 65492 & 0xFFF =
                // 4052 = 4096 - 44.
                c.A0 = c.A0 - 54; // 0x36 -> 54
                a.WriteU32(c.T0, c.V1);
                a.WriteU16(c.T0 + 66, (ushort)c.A0); // 0x42 -> 66
            }

            c.V0 = a.ReadU32(c.T1 + 16); // 0x10 -> 16
            c.A0 = 131072; // 0x20000 -> 131072
            c.V0 = c.V0 & c.A0;
            if (c.V0 != 0)
            {
                c.V0 = a.ReadU32(c.T0);
                c.V1 = a.ReadU16(c.T0 + 66); // 0x42 -> 66
                c.V0 = c.V0 | c.A0;
                // Likewise 4090 + 54 = 4144 selects entry 4144 & 0xFFF = 48.
                c.V1 = c.V1 + 54; // 0x36 -> 54
                a.WriteU32(c.T0, c.V0);
                a.WriteU16(c.T0 + 66, (ushort)c.V1); // 0x42 -> 66
            }
        }

        /// <summary>
        /// Runs func_8002EE18 with no other effect. RA is saved in a 24-byte frame, set to the
        /// call's return address, and restored, so RA and SP end as the machine code leaves them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002F200(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // addiu         $sp, $sp, -0x18
            c.SP = c.SP - 24; // 0xFFE8 -> -24
            // sw            $ra, 0x10($sp)
            a.WriteU32(c.SP + 16, c.RA); // 0x10 -> 16
            // jal           func_8002EE18
            c.RA = 2147676688; // 0x8002F210 -> 2147676688
            func_8002EE18(c, m);
            // lw            $ra, 0x10($sp)
            c.RA = a.ReadU32(c.SP + 16); // 0x10 -> 16
            // addiu         $sp, $sp, 0x18
            c.SP = c.SP + 24; // 0x18 -> 24
        }

        /// <summary>
        /// Stores 3 to the word at 0x800EEE70 (0x800F0000 - 0x1190) before running func_8002EE18.
        /// The store happens before the call, not after.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002F220(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // addiu         $sp, $sp, -0x18
            c.SP = c.SP - 24; // 0xFFE8 -> -24
            // lui           $v1, 0x800F
            c.V1 = 2148466688; // 0x800F0000 -> 2148466688
            // li            $v0, 0x3
            c.V0 = 3; // 0x3 -> 3
            // sw            $ra, 0x10($sp)
            a.WriteU32(c.SP + 16, c.RA); // 0x10 -> 16
            // sw            $v0, -0x1190($v1)
            a.WriteU32(c.V1 - 4496, c.V0); // 0xEE70 -> -4496
            // jal           func_8002EE18
            c.RA = 2147676728; // 0x8002F238 -> 2147676728
            func_8002EE18(c, m);
            // lw            $ra, 0x10($sp)
            c.RA = a.ReadU32(c.SP + 16); // 0x10 -> 16
            // addiu         $sp, $sp, 0x18
            c.SP = c.SP + 24; // 0x18 -> 24
        }

        /// <summary>
        /// Builds the overlay in the block S0 = [GP+1156]+12. It creates an object from S0+4 and
        /// keeps its pointer at S0+52. It then configures a second object reached from that one,
        /// kept at S0+56. It creates four items into S0+60..+72 and finally zeros the word at S0+0.
        /// func_8002F3C8 reads these same slots, so this must run first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002F248(CpuContext c, IMemory m)
        {
            // The 56-byte frame holds the four stack arguments for func_800A6758 at SP+16..+28 and
            // the saved S0–S4 and RA at SP+32..+52. S1–S4 carry constants across the calls. A0–A3
            // are reloaded before every call because the callees may overwrite them.
            PSMemory a = (PSMemory)m;
            // addiu         $sp, $sp, -0x38
            c.SP = c.SP - 56; // 0xFFC8 -> -56
            // lw            $v0, 0x484($gp)
            c.V0 = a.ReadU32(c.GP + 1156); // 0x484 -> 1156
            // li            $a1, 0x80
            c.A1 = 128; // 0x80 -> 128
            // sw            $ra, 0x34($sp)
            a.WriteU32(c.SP + 52, c.RA); // 0x34 -> 52
            // sw            $s4, 0x30($sp)
            a.WriteU32(c.SP + 48, c.S4); // 0x30 -> 48
            // sw            $s3, 0x2C($sp)
            a.WriteU32(c.SP + 44, c.S3); // 0x2C -> 44
            // sw            $s2, 0x28($sp)
            a.WriteU32(c.SP + 40, c.S2); // 0x28 -> 40
            // sw            $s1, 0x24($sp)
            a.WriteU32(c.SP + 36, c.S1); // 0x24 -> 36
            // sw            $s0, 0x20($sp)
            a.WriteU32(c.SP + 32, c.S0); // 0x20 -> 32
            // lw            $s0, 0xC($v0)
            c.S0 = a.ReadU32(c.V0 + 12); // 0xC -> 12
            // move          $a2, $zero
            c.A2 = 0;
            // addiu         $a0, $s0, 4
            c.A0 = c.S0 + 4; // 0x4 -> 4
            // jal           func_800A51A8
            c.RA = 2147676796; // 0x8002F27C -> 2147676796
            // Called with A0 = S0+4, A1 = 128 and A2 = 0. The result is stored at S0+52 and passed
            // straight on as A0 of the next call.
            func_800A51A8(c, m);
            // move          $a0, $v0
            c.A0 = c.V0;
            // lw            $a1, 0x5E0($gp)
            c.A1 = a.ReadU32(c.GP + 1504); // 0x5E0 -> 1504
            // move          $a2, $zero
            c.A2 = 0;
            // sw            $a0, 0x34($s0)
            a.WriteU32(c.S0 + 52, c.A0); // 0x34 -> 52
            // jal           func_8009F530
            c.RA = 2147676816; // 0x8002F290 -> 2147676816
            // Called with A1 = [GP+1504] and A2 = 0. The word at +44 of [V0+8] is kept at S0+56.
            // That object then gets word +8 from [GP+1984]+3028, bit 0x40 in halfword +12, bytes
            // +16..+18 set to 255, and word +20 set to 0x40000.
            func_8009F530(c, m);
            // move          $a0, $zero
            c.A0 = 0;
            // lw            $v0, 0x8($v0)
            c.V0 = a.ReadU32(c.V0 + 8); // 0x8 -> 8
            // lui           $s1, 0x800D
            c.S1 = 2148335616; // 0x800D0000 -> 2148335616
            // lw            $v1, 0x2C($v0)
            c.V1 = a.ReadU32(c.V0 + 44); // 0x2C -> 44
            // lw            $v0, 0x7C0($gp)
            c.V0 = a.ReadU32(c.GP + 1984); // 0x7C0 -> 1984
            // addiu         $s1, $s1, -0x1B10
            c.S1 = c.S1 - 6928; // 0xE4F0 -> -6928
            // sw            $v1, 0x38($s0)
            a.WriteU32(c.S0 + 56, c.V1); // 0x38 -> 56
            // lw            $v0, 0xBD4($v0)
            c.V0 = a.ReadU32(c.V0 + 3028); // 0xBD4 -> 3028
            // move          $a1, $s1
            c.A1 = c.S1;
            // sw            $v0, 0x8($v1)
            a.WriteU32(c.V1 + 8, c.V0); // 0x8 -> 8
            // lw            $v1, 0x38($s0)
            c.V1 = a.ReadU32(c.S0 + 56); // 0x38 -> 56
            // li            $a3, 0x1E
            c.A3 = 30; // 0x1E -> 30
            // lhu           $v0, 0xC($v1)
            c.V0 = a.ReadU16(c.V1 + 12); // 0xC -> 12
            // li            $s3, 0x60
            c.S3 = 96; // 0x60 -> 96
            // ori           $v0, $v0, 0x40
            c.V0 = c.V0 | 64; // 0x40 -> 64
            // sh            $v0, 0xC($v1)
            a.WriteU16(c.V1 + 12, (ushort)c.V0); // 0xC -> 12
            // lw            $v0, 0x38($s0)
            c.V0 = a.ReadU32(c.S0 + 56); // 0x38 -> 56
            // li            $v1, 0xFF
            c.V1 = 255; // 0xFF -> 255
            // sb            $v1, 0x10($v0)
            a.WriteU8(c.V0 + 16, (byte)c.V1); // 0x10 -> 16
            // lw            $v0, 0x38($s0)
            c.V0 = a.ReadU32(c.S0 + 56); // 0x38 -> 56
            // li            $s4, 0x140
            c.S4 = 320; // 0x140 -> 320
            // sb            $v1, 0x11($v0)
            a.WriteU8(c.V0 + 17, (byte)c.V1); // 0x11 -> 17
            // lw            $v0, 0x38($s0)
            c.V0 = a.ReadU32(c.S0 + 56); // 0x38 -> 56
            // li            $s2, 0xF
            c.S2 = 15; // 0xF -> 15
            // sb            $v1, 0x12($v0)
            a.WriteU8(c.V0 + 18, (byte)c.V1); // 0x12 -> 18
            // lw            $a2, 0x5E0($gp)
            c.A2 = a.ReadU32(c.GP + 1504); // 0x5E0 -> 1504
            // lw            $v1, 0x38($s0)
            c.V1 = a.ReadU32(c.S0 + 56); // 0x38 -> 56
            // lui           $v0, 4
            c.V0 = 262144; // 0x40000 -> 262144
            // sw            $v0, 0x14($v1)
            a.WriteU32(c.V1 + 20, c.V0); // 0x14 -> 20
            // li            $v0, 0x32
            c.V0 = 50; // 0x32 -> 50
            // sw            $s3, 0x10($sp)
            a.WriteU32(c.SP + 16, c.S3); // 0x10 -> 16
            // sw            $v0, 0x14($sp)
            a.WriteU32(c.SP + 20, c.V0); // 0x14 -> 20
            // sw            $s4, 0x18($sp)
            a.WriteU32(c.SP + 24, c.S4); // 0x18 -> 24
            // sw            $s2, 0x1C($sp)
            a.WriteU32(c.SP + 28, c.S2); // 0x1C -> 28
            // jal           func_800A6758
            c.RA = 2147676956; // 0x8002F31C -> 2147676956
            // Every func_800A6758 call passes A0 = 0, A1 = 0x800CE4F0, A2 = [GP+1504], A3 = 30,
            // and stack values 96, n, 320, 15. Only n changes: 50, 65, 80, 95, in steps of 15.
            // This first result goes to S0+60.
            func_800A6758(c, m);
            // move          $a0, $zero
            c.A0 = 0;
            // move          $a1, $s1
            c.A1 = c.S1;
            // lw            $a2, 0x5E0($gp)
            c.A2 = a.ReadU32(c.GP + 1504); // 0x5E0 -> 1504
            // li            $a3, 0x1E
            c.A3 = 30; // 0x1E -> 30
            // sw            $v0, 0x3C($s0)
            a.WriteU32(c.S0 + 60, c.V0); // 0x3C -> 60
            // li            $v0, 0x41
            c.V0 = 65; // 0x41 -> 65
            // sw            $s3, 0x10($sp)
            a.WriteU32(c.SP + 16, c.S3); // 0x10 -> 16
            // sw            $v0, 0x14($sp)
            a.WriteU32(c.SP + 20, c.V0); // 0x14 -> 20
            // sw            $s4, 0x18($sp)
            a.WriteU32(c.SP + 24, c.S4); // 0x18 -> 24
            // sw            $s2, 0x1C($sp)
            a.WriteU32(c.SP + 28, c.S2); // 0x1C -> 28
            // jal           func_800A6758
            c.RA = 2147677000; // 0x8002F348 -> 2147677000
            // The result for n = 65 goes to S0+68, not +64. Slots are filled out of call order: 50
            // to +60, 65 to +68, 80 to +64, 95 to +72.
            func_800A6758(c, m);
            // move          $a0, $zero
            c.A0 = 0;
            // move          $a1, $s1
            c.A1 = c.S1;
            // lw            $a2, 0x5E0($gp)
            c.A2 = a.ReadU32(c.GP + 1504); // 0x5E0 -> 1504
            // li            $a3, 0x1E
            c.A3 = 30; // 0x1E -> 30
            // sw            $v0, 0x44($s0)
            a.WriteU32(c.S0 + 68, c.V0); // 0x44 -> 68
            // li            $v0, 0x50
            c.V0 = 80; // 0x50 -> 80
            // sw            $s3, 0x10($sp)
            a.WriteU32(c.SP + 16, c.S3); // 0x10 -> 16
            // sw            $v0, 0x14($sp)
            a.WriteU32(c.SP + 20, c.V0); // 0x14 -> 20
            // sw            $s4, 0x18($sp)
            a.WriteU32(c.SP + 24, c.S4); // 0x18 -> 24
            // sw            $s2, 0x1C($sp)
            a.WriteU32(c.SP + 28, c.S2); // 0x1C -> 28
            // jal           func_800A6758
            c.RA = 2147677044; // 0x8002F374 -> 2147677044
            // The result for n = 80 goes to S0+64.
            func_800A6758(c, m);
            // move          $a0, $zero
            c.A0 = 0;
            // move          $a1, $s1
            c.A1 = c.S1;
            // lw            $a2, 0x5E0($gp)
            c.A2 = a.ReadU32(c.GP + 1504); // 0x5E0 -> 1504
            // li            $a3, 0x1E
            c.A3 = 30; // 0x1E -> 30
            // sw            $v0, 0x40($s0)
            a.WriteU32(c.S0 + 64, c.V0); // 0x40 -> 64
            // li            $v0, 0x5F
            c.V0 = 95; // 0x5F -> 95
            // sw            $s3, 0x10($sp)
            a.WriteU32(c.SP + 16, c.S3); // 0x10 -> 16
            // sw            $v0, 0x14($sp)
            a.WriteU32(c.SP + 20, c.V0); // 0x14 -> 20
            // sw            $s4, 0x18($sp)
            a.WriteU32(c.SP + 24, c.S4); // 0x18 -> 24
            // sw            $s2, 0x1C($sp)
            a.WriteU32(c.SP + 28, c.S2); // 0x1C -> 28
            // jal           func_800A6758
            c.RA = 2147677088; // 0x8002F3A0 -> 2147677088
            // The result for n = 95 goes to S0+72. Only after all four slots are filled is the
            // word at S0+0 zeroed.
            func_800A6758(c, m);
            // sw            $v0, 0x48($s0)
            a.WriteU32(c.S0 + 72, c.V0); // 0x48 -> 72
            // sw            $zero, 0x0($s0)
            a.WriteU32(c.S0, 0); // 0x0 -> 0
            // lw            $ra, 0x34($sp)
            c.RA = a.ReadU32(c.SP + 52); // 0x34 -> 52
            // lw            $s4, 0x30($sp)
            c.S4 = a.ReadU32(c.SP + 48); // 0x30 -> 48
            // lw            $s3, 0x2C($sp)
            c.S3 = a.ReadU32(c.SP + 44); // 0x2C -> 44
            // lw            $s2, 0x28($sp)
            c.S2 = a.ReadU32(c.SP + 40); // 0x28 -> 40
            // lw            $s1, 0x24($sp)
            c.S1 = a.ReadU32(c.SP + 36); // 0x24 -> 36
            // lw            $s0, 0x20($sp)
            c.S0 = a.ReadU32(c.SP + 32); // 0x20 -> 32
            // addiu         $sp, $sp, 0x38
            c.SP = c.SP + 56; // 0x38 -> 56
        }

        /// <summary>
        /// Draws the overlay that func_8002F248 built, with S0 again [GP+1156]+12. It reads S0+52
        /// and S0+60..+72 as that function left them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8002F3C8(CpuContext c, IMemory m)
        {
            // Before any call, this sets bit 0x100 in halfword +10 of the object at S0+52. It also
            // copies the sign-extended halfword at 0x800EEDE0 into both words +76 and +80 of the
            // object at [GP+1136].
            PSMemory a = (PSMemory)m;
            // lw            $v0, 0x484($gp)
            c.V0 = a.ReadU32(c.GP + 1156); // 0x484 -> 1156
            // addiu         $sp, $sp, -0x18
            c.SP = c.SP - 24; // 0xFFE8 -> -24
            // sw            $ra, 0x14($sp)
            a.WriteU32(c.SP + 20, c.RA); // 0x14 -> 20
            // sw            $s0, 0x10($sp)
            a.WriteU32(c.SP + 16, c.S0); // 0x10 -> 16
            // lw            $s0, 0xC($v0)
            c.S0 = a.ReadU32(c.V0 + 12); // 0xC -> 12
            // lw            $v1, 0x34($s0)
            c.V1 = a.ReadU32(c.S0 + 52); // 0x34 -> 52
            // lhu           $v0, 0xA($v1)
            c.V0 = a.ReadU16(c.V1 + 10); // 0xA -> 10
            // lw            $a0, 0x470($gp)
            c.A0 = a.ReadU32(c.GP + 1136); // 0x470 -> 1136
            // ori           $v0, $v0, 0x100
            c.V0 = c.V0 | 256; // 0x100 -> 256
            // sh            $v0, 0xA($v1)
            a.WriteU16(c.V1 + 10, (ushort)c.V0); // 0xA -> 10
            // lui           $v0, 0x800F
            c.V0 = 2148466688; // 0x800F0000 -> 2148466688
            // addiu         $v0, $v0, -0x1240
            c.V0 = c.V0 - 4672; // 0xEDC0 -> -4672
            // lh            $v1, 0x20($v0)
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 32); // 0x20 -> 32
            // sw            $v1, 0x4C($a0)
            a.WriteU32(c.A0 + 76, c.V1); // 0x4C -> 76
            // lh            $v0, 0x20($v0)
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 32); // 0x20 -> 32
            // sw            $v0, 0x50($a0)
            a.WriteU32(c.A0 + 80, c.V0); // 0x50 -> 80
            // lw            $a0, 0x3C($s0)
            c.A0 = a.ReadU32(c.S0 + 60); // 0x3C -> 60
            // jal           func_800A69E0
            c.RA = 2147677220; // 0x8002F424 -> 2147677220
            // Items are passed in slot order +60, +64, +68, +72, which means n = 50, 80, 65, 95.
            // Moving a result to another slot changes the order in which it is passed here.
            func_800A69E0(c, m);
            // lw            $a0, 0x40($s0)
            c.A0 = a.ReadU32(c.S0 + 64); // 0x40 -> 64
            // jal           func_800A69E0
            c.RA = 2147677232; // 0x8002F430 -> 2147677232
            func_800A69E0(c, m);
            // lw            $a0, 0x44($s0)
            c.A0 = a.ReadU32(c.S0 + 68); // 0x44 -> 68
            // jal           func_800A69E0
            c.RA = 2147677244; // 0x8002F43C -> 2147677244
            func_800A69E0(c, m);
            // lw            $a0, 0x48($s0)
            c.A0 = a.ReadU32(c.S0 + 72); // 0x48 -> 72
            // jal           func_800A69E0
            c.RA = 2147677256; // 0x8002F448 -> 2147677256
            func_800A69E0(c, m);
            // lw            $a0, 0x560($gp)
            c.A0 = a.ReadU32(c.GP + 1376); // 0x560 -> 1376
            // jal           func_80047F60
            c.RA = 2147677268; // 0x8002F454 -> 2147677268
            // Called with A0 = [GP+1376].
            func_80047F60(c, m);
            // lw            $a0, 0x18($s0)
            c.A0 = a.ReadU32(c.S0 + 24); // 0x18 -> 24
            // lw            $a1, 0x1C($s0)
            c.A1 = a.ReadU32(c.S0 + 28); // 0x1C -> 28
            // lw            $a2, 0x20($s0)
            c.A2 = a.ReadU32(c.S0 + 32); // 0x20 -> 32
            // li            $a3, 0x1
            c.A3 = 1; // 0x1 -> 1
            // jal           func_800485EC
            c.RA = 2147677288; // 0x8002F468 -> 2147677288
            // Called with the three words at S0+24, +28 and +32, and A3 = 1. The two calls after
            // it get no argument registers set here.
            func_800485EC(c, m);
            // jal           func_80081ED0
            c.RA = 2147677296; // 0x8002F470 -> 2147677296
            func_80081ED0(c, m);
            // jal           func_80047F98
            c.RA = 2147677304; // 0x8002F478 -> 2147677304
            func_80047F98(c, m);
            // lw            $ra, 0x14($sp)
            c.RA = a.ReadU32(c.SP + 20); // 0x14 -> 20
            // lw            $s0, 0x10($sp)
            c.S0 = a.ReadU32(c.SP + 16); // 0x10 -> 16
            // addiu         $sp, $sp, 0x18
            c.SP = c.SP + 24; // 0x18 -> 24
        }
    }
}
