/*
 * Fills three 32-bit fields of a record (at S0+16, S0+20 and S0+24) with random offsets, then
 * either loops or returns. The random values come from a seed shared through the word at GP+0x3FC.
 * Each draw replaces the seed with the low 32 bits of seed times S1 plus 12345, then takes bits
 * from the new seed shifted right by 16. Because the routines read and write that seed in a fixed
 * order, adding, dropping or reordering a draw changes every later random value the program sees.
 * All four routines share one tail. It sets a random 0..7 byte at S0+39 when the byte reached
 * through the word at SP+24 equals 7. It then counts S5 down, jumping to func_80053EE4 while S5
 * was nonzero, and otherwise restores the saved registers from the 80-byte frame and returns 0 in
 * V0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Three draws with a 0x1FFF mask. Bit 4 of the flag halfword at S3 chooses which field
        /// gets the one-sided value: S0+20 when the bit is clear, S0+24 when it is set. The other
        /// two fields get values centred on zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80054128(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            
            // Only bit 4 (value 4) of the halfword at S3 is tested, so any other bits set there
            // take the same path as a zero halfword.
            c.V0 = ram.ReadU16(c.S3);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                // The seed and S1 are multiplied as signed 32-bit values into a 64-bit product
                // split across LO and HI. Only LO is used for the new seed, and its low 32 bits
                // are the same as a wrapping unsigned multiply would give.
                long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul;
                c.HI = (uint)(lv0mul >> 32);
                
                c.T0 = c.LO;
                // Adding 12345 completes one seed step. The result must be stored at GP+0x3FC
                // before the next read, because every later draw reloads the seed from memory
                // rather than reusing a register.
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                // Both registers get the freshly stored seed. V1 keeps it as the first draw, and
                // V0 feeds the next seed step.
                c.V1 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul2;
                c.HI = (uint)(lv0mul2 >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.A0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                // This third multiply starts before the first two draws are shaped. LO is not read
                // until the seed update further down, so the draws in V1 and A0 are unaffected by
                // it.
                long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul3;
                c.HI = (uint)(lv0mul3 >> 32);
                
                // The arithmetic shift and 0x1FFF mask keep seed bits 16..28, giving 0..8191.
                // Subtracting 4096 in wrapping unsigned arithmetic leaves the signed value
                // -4096..4095, and the shift by 4 scales it to -65536..65520. Example: bits worth
                // 5000 give 904, then 14464.
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x1FFFu;
                c.V1 = c.V1 - 4096u;
                c.V1 = c.V1 << 4;
                
                ram.WriteU32(c.S0 + 16u, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x1FFFu;
                // Negating the 0..8191 draw gives -8191..0. The shift by 7 below turns it into
                // -1048448..0, so this field never comes out positive. Example: a draw of 100
                // stores -12800 at S0+20.
                c.A0 = 0u - c.A0;
                
                // The third seed step finishes only here, after S0+16 has been written. The seed
                // read right after is the third draw and becomes the value for S0+24.
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.A0 = c.A0 << 7;
                
                ram.WriteU32(c.S0 + 20u, c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x1FFFu;
                c.V0 = c.V0 - 4096u;
                c.V0 = c.V0 << 4;
            } else {
                // This branch makes the same three draws in the same seed order, but the second
                // draw is centred on zero and the third one is the nonpositive value.
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul;
                c.HI = (uint)(lv0mul >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V1 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul2;
                c.HI = (uint)(lv0mul2 >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.A0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul3;
                c.HI = (uint)(lv0mul3 >> 32);
                
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 0x1FFFu;
                c.V1 = c.V1 - 4096u;
                c.V1 = c.V1 << 4;
                
                ram.WriteU32(c.S0 + 16u, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x1FFFu;
                // Centred like the first draw: 0..8191 minus 4096, then scaled by 16 below, giving
                // -65536..65520 at S0+20.
                c.A0 = c.A0 - 4096u;
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.A0 = c.A0 << 4;
                
                ram.WriteU32(c.S0 + 20u, c.A0);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x1FFFu;
                // Negated and shifted by 7 like the S0+20 value in the other branch, so S0+24 ends
                // in -1048448..0 here.
                c.V0 = 0u - c.V0;
                c.V0 = c.V0 << 7;
            }
            
            // Both branches leave the third value in V0, so this single store finishes the record
            // for either flag state.
            ram.WriteU32(c.S0 + 24u, c.V0);
            // The word at SP+24 is used as an address, and only the byte it points to is compared
            // with 7.
            c.T0 = ram.ReadU32(c.SP + 24u);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = 7u;
            if (c.V1 != c.V0) {
                c.V0 = c.S5;
            } else {
                c.V0 = c.S5;
                // This extra draw happens only when that byte is 7, so the seed advances one step
                // more on this path than on the other.
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul;
                c.HI = (uint)(lv0mul >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                // Seed bits 16..18 give a value 0..7, stored as a single byte at S0+39.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 7u;
                ram.WriteU8(c.S0 + 39u, (byte)c.V0);
                c.V0 = c.S5;
            }
            // The test uses S5 from before the decrement. With S5 = 1, the code moves to
            // func_80053EE4 with S5 = 0; on the following pass S5 is 0, so it falls through and
            // returns.
            if (c.V0 != 0) {
                c.S5 = c.S5 - 1u;
                // Control passes to func_80053EE4 with the context left exactly as it is, and this
                // method returns as soon as that call does. The stack frame stays in place for the
                // next pass.
                func_80053EE4(c, ram);
                return;
            }
            c.S5 = c.S5 - 1u;
            // V0 = 0 is the value handed back to the caller when the loop ends.
            c.V0 = 0u;
            // The saved registers are reloaded from frame offsets 40..76, and SP then moves up by
            // 80. Reading them before SP changes matters, because the offsets are relative to the
            // current frame.
            c.RA = ram.ReadU32(c.SP + 76u);
            c.FP = ram.ReadU32(c.SP + 72u);
            c.S7 = ram.ReadU32(c.SP + 68u);
            c.S6 = ram.ReadU32(c.SP + 64u);
            c.S5 = ram.ReadU32(c.SP + 60u);
            c.S4 = ram.ReadU32(c.SP + 56u);
            c.S3 = ram.ReadU32(c.SP + 52u);
            c.S2 = ram.ReadU32(c.SP + 48u);
            c.S1 = ram.ReadU32(c.SP + 44u);
            c.S0 = ram.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Four draws with a 0x7FFF mask. Bit 4 of the flag halfword at S3 chooses which field gets
        /// the always-negative value, built from two draws: S0+20 when the bit is clear, S0+24 when
        /// it is set. The remaining fields are centred values scaled by 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005425C(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            
            c.V0 = ram.ReadU16(c.S3);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul;
                c.HI = (uint)(lv0mul >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V1 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul2;
                c.HI = (uint)(lv0mul2 >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.A0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul3;
                c.HI = (uint)(lv0mul3 >> 32);
                
                c.V1 = (uint)((int)c.V1 >> 16);
                // Bits 16..30 of the seed give 0..32767. The subtraction and shift by 2 that
                // follow make S0+16 range from -59392 to 71676. Example: a draw of 15000 gives
                // 152, stored as 608.
                c.V1 = c.V1 & 0x7FFFu;
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.A1 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.V1 = c.V1 - 14848u;
                
                long lv0mul4 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul4;
                c.HI = (uint)(lv0mul4 >> 32);
                c.V1 = c.V1 << 2;
                
                ram.WriteU32(c.S0 + 16u, c.V1);
                // The one-sided value is 14848 minus ((r & 7) + 5) << 12 plus a 0..32767 draw. The
                // shifted part is 20480..49152, so the sum is 20480..81919, and the result is
                // -67071..-5632.
                c.V1 = 14848u;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 7u;
                c.A0 = c.A0 + 5u;
                c.A0 = c.A0 << 12;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A1 = c.A1 & 0x7FFFu;
                c.A0 = c.A0 + c.A1;
                // The shift by 3 below scales this to -536568..-45056. Example: r & 7 = 0 and a
                // second draw of 0 give 14848 - 20480 = -5632, stored as -45056.
                c.V1 = c.V1 - c.A0;
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.V1 = c.V1 << 3;
                
                ram.WriteU32(c.S0 + 20u, c.V1);
                // The fourth draw is centred and scaled like the first, giving -59392..71676 at
                // S0+24.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FFFu;
                c.V0 = c.V0 - 14848u;
                c.V0 = c.V0 << 2;
            } else {
                // Same four seed steps in the same order. Here the first two draws become centred
                // values for S0+16 and S0+20, and the last two combine into the negative value for
                // S0+24.
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul;
                c.HI = (uint)(lv0mul >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V1 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul2;
                c.HI = (uint)(lv0mul2 >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.A0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul3;
                c.HI = (uint)(lv0mul3 >> 32);
                
                c.V1 = (uint)((int)c.V1 >> 16);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.A1 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.V1 = c.V1 & 0x7FFFu;
                
                long lv0mul4 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul4;
                c.HI = (uint)(lv0mul4 >> 32);
                c.V1 = c.V1 - 14848u;
                c.V1 = c.V1 << 2;
                
                ram.WriteU32(c.S0 + 16u, c.V1);
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A0 = c.A0 & 0x7FFFu;
                c.A0 = c.A0 - 14848u;
                // Scaled by 4 like S0+16, so S0+20 also lies in -59392..71676 on this path.
                c.A0 = c.A0 << 2;

                ram.WriteU32(c.S0 + 20u, c.A0);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A1 = c.A1 & 7u;
                // The third draw supplies the 5..12 multiplier part and the fourth supplies the
                // 0..32767 part. They are combined once the fourth seed step is stored.
                c.A1 = c.A1 + 5u;
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.A1 = c.A1 << 12;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 0x7FFFu;
                c.A1 = c.A1 + c.V0;
                c.V0 = 14848u;
                c.V0 = c.V0 - c.A1;
                // Shifted by 3 as in the other branch, so S0+24 lies in -536568..-45056.
                c.V0 = c.V0 << 3;
            }
            
            // The tail matches the other routines: the pointer at SP+24 is checked for the byte 7,
            // there may be one more draw into S0+39, and then S5 decides between looping and
            // returning.
            ram.WriteU32(c.S0 + 24u, c.V0);
            c.T0 = ram.ReadU32(c.SP + 24u);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = 7u;
            if (c.V1 != c.V0) {
                c.V0 = c.S5;
            } else {
                c.V0 = c.S5;
                // This extra seed step occurs only when the byte is 7.
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul;
                c.HI = (uint)(lv0mul >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 7u;
                ram.WriteU8(c.S0 + 39u, (byte)c.V0);
                c.V0 = c.S5;
            }
            // S5 is tested before it is decremented. A nonzero count jumps back through
            // func_80053EE4, and zero unwinds the frame.
            if (c.V0 != 0) {
                c.S5 = c.S5 - 1u;
                func_80053EE4(c, ram);
                return;
            }
            c.S5 = c.S5 - 1u;
            c.V0 = 0u;
            // The registers are restored from the same frame offsets 40..76 as in the other
            // routines before the 80-byte frame is released.
            c.RA = ram.ReadU32(c.SP + 76u);
            c.FP = ram.ReadU32(c.SP + 72u);
            c.S7 = ram.ReadU32(c.SP + 68u);
            c.S6 = ram.ReadU32(c.SP + 64u);
            c.S5 = ram.ReadU32(c.SP + 60u);
            c.S4 = ram.ReadU32(c.SP + 56u);
            c.S3 = ram.ReadU32(c.SP + 52u);
            c.S2 = ram.ReadU32(c.SP + 48u);
            c.S1 = ram.ReadU32(c.SP + 44u);
            c.S0 = ram.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// The first draw always sets a scale factor A1 in 10..25, whatever the flags hold. Bit 2
        /// of the flag halfword at S3 then selects the method. When bit 2 is clear, each field is
        /// FP minus a signed halfword from S4 times A1 plus noise. When bit 2 is set, the
        /// centred/one-sided layout of func_8005425C is used with larger shifts, and bit 4 again
        /// picks the one-sided field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800543F0(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            
            c.V0 = ram.ReadU32(c.GP + 0x3FC);
            long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)lv0mul;
            c.HI = (uint)(lv0mul >> 32);
            
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345u;
            ram.WriteU32(c.GP + 0x3FC, c.V0);
            c.V0 = ram.ReadU32(c.GP + 0x3FC);
            c.V1 = ram.ReadU16(c.S3);
            // Seed bits 16..19 give 0..15, and adding 10 makes A1 range from 10 to 25.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0xFu;
            c.A1 = c.V0 + 10u;
            // V1 still holds the flag halfword, so both bit 2 and bit 4 are tested against the
            // same value read once.
            c.V0 = c.V1 & 2u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 4u;
                if (c.V0 == 0u) {
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul2;
                    c.HI = (uint)(lv0mul2 >> 32);
                    
                    c.V1 = c.LO;
                    // The halfword at S4+2 is sign-extended, so values at or above 0x8000 count as
                    // negative before being multiplied by A1.
                    c.V0 = (uint)(short)ram.ReadU16(c.S4 + 2u);
                    
                    long lv0mul3 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)lv0mul3;
                    c.HI = (uint)(lv0mul3 >> 32);
                    
                    c.V0 = c.V1 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    // V0 takes the new seed as noise, A0 takes the halfword product, and V1
                    // reloads the seed to start the next step.
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.A0 = c.LO;
                    c.V1 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul4 = (long)(int)c.V1 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul4;
                    c.HI = (uint)(lv0mul4 >> 32);
                    
                    // The field is (FP - (h*A1 + (r & 0x7FF))) << 3, with noise in 0..2047.
                    // Example: h = 100, A1 = 12 and noise 50 give 1250; with FP = 2000 this stores
                    // 750 << 3 = 6000.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFu;
                    c.V0 = c.A0 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 3;
                    
                    ram.WriteU32(c.S0 + 16u, c.V0);
                    c.V1 = c.LO;
                    // The second field uses the halfword 6 bytes further on, at S4+8, with the
                    // same A1 and a fresh noise draw.
                    c.V0 = (uint)(short)ram.ReadU16(c.S4 + 8u);
                    
                    long lv0mul5 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)lv0mul5;
                    c.HI = (uint)(lv0mul5 >> 32);
                    
                    c.V0 = c.V1 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.T1 = c.LO;
                    c.V1 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul6 = (long)(int)c.V1 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul6;
                    c.HI = (uint)(lv0mul6 >> 32);
                    
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFu;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 3;
                    
                    ram.WriteU32(c.S0 + 20u, c.V0);
                    c.V1 = c.LO;
                    // The third field uses S4+14. All three fields share one A1 per call, so the
                    // table values scale together.
                    c.V0 = (uint)(short)ram.ReadU16(c.S4 + 14u);
                    
                    long lv0mul7 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)lv0mul7;
                    c.HI = (uint)(lv0mul7 >> 32);
                    
                    c.V0 = c.V1 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFu;
                    c.T1 = c.LO;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 3;
                } else {
                    // With bit 4 set, the same formula reads the halfwords at S4+4, S4+10 and
                    // S4+16 instead, each two bytes past its counterpart in the other branch.
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);

                    long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul2;
                    c.HI = (uint)(lv0mul2 >> 32);

                    c.V1 = c.LO;
                    c.V0 = (uint)(short)ram.ReadU16(c.S4 + 4u);

                    long lv0mul3 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)lv0mul3;
                    c.HI = (uint)(lv0mul3 >> 32);

                    c.V0 = c.V1 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);

                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.A0 = c.LO;
                    c.V1 = ram.ReadU32(c.GP + 0x3FC);

                    long lv0mul4 = (long)(int)c.V1 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul4;
                    c.HI = (uint)(lv0mul4 >> 32);
                    
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFu;
                    c.V0 = c.A0 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 3;
                    
                    ram.WriteU32(c.S0 + 16u, c.V0);
                    c.V1 = c.LO;
                    c.V0 = (uint)(short)ram.ReadU16(c.S4 + 10u);
                    
                    long lv0mul5 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)lv0mul5;
                    c.HI = (uint)(lv0mul5 >> 32);
                    
                    c.V0 = c.V1 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.T1 = c.LO;
                    c.V1 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul6 = (long)(int)c.V1 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul6;
                    c.HI = (uint)(lv0mul6 >> 32);
                    
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFu;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 3;

                    ram.WriteU32(c.S0 + 20u, c.V0);
                    c.V1 = c.LO;
                    // This last halfword product and noise draw leave the S0+24 value in V0 for
                    // the common store after the branches.
                    c.V0 = (uint)(short)ram.ReadU16(c.S4 + 16u);
                    
                    long lv0mul7 = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)lv0mul7;
                    c.HI = (uint)(lv0mul7 >> 32);
                    
                    c.V0 = c.V1 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFu;
                    c.T1 = c.LO;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 = c.V0 << 3;
                }
            } else {
                // Bit 2 set: the table and FP are not used. A1 was drawn anyway, so the seed has
                // already advanced once before these four draws.
                c.V0 = c.V1 & 4u;
                if (c.V0 == 0u) {
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul2;
                    c.HI = (uint)(lv0mul2 >> 32);
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V1 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul3;
                    c.HI = (uint)(lv0mul3 >> 32);
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.A0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul4 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul4;
                    c.HI = (uint)(lv0mul4 >> 32);
                    
                    // This is the func_8005425C shape but with the centred value shifted by 3, so
                    // S0+16 lies in -118784..143352.
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V1 = c.V1 & 0x7FFFu;
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.A1 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V1 = c.V1 - 14848u;
                    
                    long lv0mul5 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul5;
                    c.HI = (uint)(lv0mul5 >> 32);
                    c.V1 = c.V1 << 3;
                    
                    ram.WriteU32(c.S0 + 16u, c.V1);
                    // 14848 minus (20480..81919) gives -67071..-5632. The shift by 4 below stores
                    // -1073136..-90112 at S0+20.
                    c.V1 = 14848u;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A0 = c.A0 & 7u;
                    c.A0 = c.A0 + 5u;
                    c.A0 = c.A0 << 12;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.A1 = c.A1 & 0x7FFFu;
                    c.A0 = c.A0 + c.A1;
                    c.V1 = c.V1 - c.A0;
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V1 = c.V1 << 4;
                    
                    ram.WriteU32(c.S0 + 20u, c.V1);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFFu;
                    c.V0 = c.V0 - 14848u;
                    c.V0 = c.V0 << 3;
                } else {
                    // With bit 4 set, the first two draws are centred for S0+16 and S0+20, and the
                    // last two form the negative value for S0+24.
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);

                    long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul2;
                    c.HI = (uint)(lv0mul2 >> 32);

                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V1 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul3;
                    c.HI = (uint)(lv0mul3 >> 32);
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.A0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    
                    long lv0mul4 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul4;
                    c.HI = (uint)(lv0mul4 >> 32);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.A1 = ram.ReadU32(c.GP + 0x3FC);
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.V1 = c.V1 & 0x7FFFu;
                    
                    long lv0mul5 = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)lv0mul5;
                    c.HI = (uint)(lv0mul5 >> 32);
                    c.V1 = c.V1 - 14848u;
                    c.V1 = c.V1 << 3;
                    
                    ram.WriteU32(c.S0 + 16u, c.V1);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A0 = c.A0 & 0x7FFFu;
                    c.A0 = c.A0 - 14848u;
                    // Scaled by 8 like S0+16, giving -118784..143352.
                    c.A0 = c.A0 << 3;
                    
                    ram.WriteU32(c.S0 + 20u, c.A0);
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.A1 = c.A1 & 7u;
                    c.A1 = c.A1 + 5u;
                    
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 12345u;
                    ram.WriteU32(c.GP + 0x3FC, c.V0);
                    
                    c.V0 = ram.ReadU32(c.GP + 0x3FC);
                    c.A1 = c.A1 << 12;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.V0 & 0x7FFFu;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = 14848u;
                    c.V0 = c.V0 - c.A1;
                    // The shift by 4 makes S0+24 range from -1073136 to -90112 on this path.
                    c.V0 = c.V0 << 4;
                }
            }
            
            // The third value from whichever of the four paths ran is stored here. The optional
            // S0+39 byte and the S5 loop test follow, as in the other routines.
            ram.WriteU32(c.S0 + 24u, c.V0);
            c.T0 = ram.ReadU32(c.SP + 24u);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = 7u;
            if (c.V1 != c.V0) {
                c.V0 = c.S5;
            } else {
                c.V0 = c.S5;
                // This draw happens only when the byte reached through SP+24 is 7, and it adds one
                // seed step after the path-dependent draws.
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul8 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul8;
                c.HI = (uint)(lv0mul8 >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 7u;
                ram.WriteU8(c.S0 + 39u, (byte)c.V0);
                c.V0 = c.S5;
            }
            // A nonzero S5 before the decrement continues through func_80053EE4, and zero falls
            // through to restore the frame.
            if (c.V0 != 0) {
                c.S5 = c.S5 - 1u;
                func_80053EE4(c, ram);
                return;
            }
            c.S5 = c.S5 - 1u;
            c.V0 = 0u;
            // The same frame layout as the other routines: RA at +76, FP at +72, S7 to S0 at +68
            // down to +40, 80 bytes in all.
            c.RA = ram.ReadU32(c.SP + 76u);
            c.FP = ram.ReadU32(c.SP + 72u);
            c.S7 = ram.ReadU32(c.SP + 68u);
            c.S6 = ram.ReadU32(c.SP + 64u);
            c.S5 = ram.ReadU32(c.SP + 60u);
            c.S4 = ram.ReadU32(c.SP + 56u);
            c.S3 = ram.ReadU32(c.SP + 52u);
            c.S2 = ram.ReadU32(c.SP + 48u);
            c.S1 = ram.ReadU32(c.SP + 44u);
            c.S0 = ram.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Takes no flags. Three draws, each masked to 0x7FFF, centred by subtracting 14848 and
        /// scaled by 8, fill S0+16, S0+20 and S0+24, each in the range -118784..143352. The shared
        /// tail follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80054758(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            
            c.V0 = ram.ReadU32(c.GP + 0x3FC);
            
            long lv0mul = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)lv0mul;
            c.HI = (uint)(lv0mul >> 32);
            
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345u;
            ram.WriteU32(c.GP + 0x3FC, c.V0);
            
            c.V1 = ram.ReadU32(c.GP + 0x3FC);
            c.V0 = ram.ReadU32(c.GP + 0x3FC);
            
            long lv0mul2 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)lv0mul2;
            c.HI = (uint)(lv0mul2 >> 32);
            
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345u;
            ram.WriteU32(c.GP + 0x3FC, c.V0);
            
            c.A0 = ram.ReadU32(c.GP + 0x3FC);
            c.V0 = ram.ReadU32(c.GP + 0x3FC);
            
            long lv0mul3 = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)lv0mul3;
            c.HI = (uint)(lv0mul3 >> 32);
            
            // Example: a draw of 20000 gives 20000 - 14848 = 5152, and 5152 << 3 = 41216 is stored
            // at S0+16.
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 0x7FFFu;
            c.V1 = c.V1 - 14848u;
            c.V1 = c.V1 << 3;
            
            ram.WriteU32(c.S0 + 16u, c.V1);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.A0 = c.A0 & 0x7FFFu;
            // The second draw is centred now but shifted only after the third seed step has been
            // stored.
            c.A0 = c.A0 - 14848u;

            c.T0 = c.LO;
            c.V0 = c.T0 + 12345u;
            ram.WriteU32(c.GP + 0x3FC, c.V0);
            
            // This read returns the third seed, which becomes the S0+24 value once it is masked,
            // centred and shifted.
            c.V0 = ram.ReadU32(c.GP + 0x3FC);
            c.A0 = c.A0 << 3;
            ram.WriteU32(c.S0 + 20u, c.A0);
            c.V0 = (uint)((int)c.V0 >> 16);

            c.V0 = c.V0 & 0x7FFFu;
            c.V0 = c.V0 - 14848u;
            c.V0 = c.V0 << 3;
            
            ram.WriteU32(c.S0 + 24u, c.V0);
            // As in the other routines, the byte equal to 7 adds one seed step and a 0..7 value at
            // S0+39.
            c.T0 = ram.ReadU32(c.SP + 24u);
            c.V1 = ram.ReadU8(c.T0);
            c.V0 = 7u;
            if (c.V1 != c.V0) {
                c.V0 = c.S5;
            } else {
                c.V0 = c.S5;
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                
                long lv0mul4 = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)lv0mul4;
                c.HI = (uint)(lv0mul4 >> 32);
                
                c.T0 = c.LO;
                c.V0 = c.T0 + 12345u;
                ram.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = ram.ReadU32(c.GP + 0x3FC);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 7u;
                ram.WriteU8(c.S0 + 39u, (byte)c.V0);
                c.V0 = c.S5;
            }
            // S5 is tested before the decrement: a nonzero count jumps to func_80053EE4, and zero
            // returns 0 after the restore.
            if (c.V0 != 0) {
                c.S5 = c.S5 - 1u;
                func_80053EE4(c, ram);
                return;
            }
            c.S5 = c.S5 - 1u;
            c.V0 = 0u;
            // The saved registers come back from offsets 40..76 before SP is raised by 80,
            // releasing the frame.
            c.RA = ram.ReadU32(c.SP + 76u);
            c.FP = ram.ReadU32(c.SP + 72u);
            c.S7 = ram.ReadU32(c.SP + 68u);
            c.S6 = ram.ReadU32(c.SP + 64u);
            c.S5 = ram.ReadU32(c.SP + 60u);
            c.S4 = ram.ReadU32(c.SP + 56u);
            c.S3 = ram.ReadU32(c.SP + 52u);
            c.S2 = ram.ReadU32(c.SP + 48u);
            c.S1 = ram.ReadU32(c.SP + 44u);
            c.S0 = ram.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }
    }
}
