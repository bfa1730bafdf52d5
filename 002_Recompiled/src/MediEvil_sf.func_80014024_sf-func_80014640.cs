/*
 * Acts on the object whose pointer sits at offset 164 from the fixed base 528482304, mostly
 * through its record at +144 and the block at its +12 word plus 48. func_800142A8_sf fills that
 * record with a block value divided by 12 at +0, a scaled three-word vector at +8..16, and 18
 * bytes copied at +24, and it sets or clears the top flag bits of two entries. func_8001454C_sf
 * turns the record into an offset from the block's 16-bit coordinates and passes it to
 * func_800485EC. func_80014640 repeats that while counting +4 down to zero and then sets those
 * flag bits back. func_8001415C and func_80014024_sf count +68 down and pass the object's position
 * to func_8003B088; four methods expect registers and a stack frame already set on entry.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;


namespace Recompiled {
    public static partial class MediEvil_sf {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014024_sf(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Only bit 4 of the incoming V1 survives the shift and mask, and the low two bits of
            // V0 choose the path: any of them set skips func_80053CC0 entirely.
            c.V1 = c.V1 >> 4;
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0u) {
                c.V1 = c.V1 & 1u;
            } else {
                c.V1 = c.V1 & 1u;
                c.V0 = 1u;
                // With V0's low bits clear, func_80053CC0 runs only when bit 4 of V1 was set; for
                // example V1 = 0x30 gives 3 after the shift and 1 after masking.
                if (c.V1 != c.V0) {
                    c.A1 = c.SP + 24u;
                } else {
                    c.A1 = c.SP + 24u;
                    // Copies the three words at A0+36..44 to SP+24..32 so the callee gets a copy
                    // through A1, and puts 0 at SP+16, the fifth-argument slot of the stack
                    // calling layout.
                    c.V0 = memory.ReadU32(c.A0 + 36u);
                    memory.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = memory.ReadU32(c.A0 + 40u);
                    memory.WriteU32(c.SP + 28u, c.V0);
                    c.V0 = 2148466688u;
                    c.V1 = memory.ReadU32(c.A0 + 44u);
                    // A0 becomes the word pointed to by the pointer stored at 2148466688 - 5768;
                    // A2 and A3 are both 0.
                    c.V0 = memory.ReadU32(c.V0 - 5768u);
                    c.A2 = 0u;
                    memory.WriteU32(c.SP + 32u, c.V1);
                    memory.WriteU32(c.SP + 16u, 0u);
                    c.A0 = memory.ReadU32(c.V0);
                    c.A3 = c.A2;
                    c.RA = 0x8001407Cu;
                    MediEvil_game.func_80053CC0(c, m);
                }
            }
            // Common path: the counter at S1+68 drops by one on every path.
            c.V0 = memory.ReadU32(c.S1 + 68u);
            c.V0 = c.V0 - 1u;
            memory.WriteU32(c.S1 + 68u, c.V0);
            // Copies the words at +36, +40 and +44 of the object at *(528482304+164) to SP+24..32
            // and calls func_8003B088 with that copy, S1+36, the object's +128 block plus 64, and
            // 1.
            c.S0 = 528482304u;
            c.V1 = memory.ReadU32(c.S0 + 164u);
            c.V0 = memory.ReadU32(c.V1 + 36u);
            memory.WriteU32(c.SP + 24u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 40u);
            c.A0 = c.SP + 24u;
            memory.WriteU32(c.SP + 28u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 44u);
            c.A1 = c.S1 + 36u;
            memory.WriteU32(c.SP + 32u, c.V0);
            c.A2 = memory.ReadU32(c.V1 + 128u);
            c.A3 = 1u;
            c.A2 = c.A2 + 64u;
            c.RA = 0x800140DCu;
            MediEvil_game.func_8003B088(c, m);
            // Sets bit 17 (value 131072) in the first word of the object's +128 block right after
            // func_8003B088 has been given that block; func_8001415C does the same.
            c.A1 = memory.ReadU32(c.S0 + 164u);
            c.A0 = memory.ReadU32(c.A1 + 128u);
            c.V1 = 131072u;
            c.V0 = memory.ReadU32(c.A0);
            c.S0 = c.S1 + 80u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A0, c.V0);
            // Fills S1+80..97 with 4096 at +80, +88 and +96 and zeros between, then passes S1+80
            // as A1 to func_800B3150 with A0 at the +128 block plus 64, so the call receives these
            // freshly reset values.
            c.V0 = 4096u;
            memory.WriteU32(c.S1 + 80u, c.V0);
            memory.WriteU32(c.S1 + 84u, 0u);
            memory.WriteU32(c.S1 + 88u, c.V0);
            memory.WriteU32(c.S1 + 92u, 0u);
            memory.WriteU16(c.S1 + 96u, (ushort)((uint)(c.V0)));
            c.A0 = memory.ReadU32(c.A1 + 128u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 64u;
            c.RA = 0x80014124u;
            MediEvil_game.func_800B3150(c, m);
            // Writes the 16-bit value 3120 at 2148466688+14788 and at 8 and 16 bytes further on;
            // the stores are done before func_800A4F4C, which gets their base in A0 and S1+80 in
            // A1.
            c.V1 = 2148466688u;
            c.A0 = c.V1 + 14788u;
            c.A1 = c.S0;
            c.V0 = 3120u;
            memory.WriteU16(c.V1 + 14788u, (ushort)((uint)(c.V0)));
            memory.WriteU16(c.A0 + 8u, (ushort)((uint)(c.V0)));
            memory.WriteU16(c.A0 + 16u, (ushort)((uint)(c.V0)));
            c.RA = 0x80014144u;
            MediEvil_game.func_800A4F4C(c, m);
            // Restores S0, S1 and RA from the frame built by the caller, releases all 56 bytes and
            // returns 0 in V0.
            c.RA = memory.ReadU32(c.SP + 48u);
            c.S1 = memory.ReadU32(c.SP + 44u);
            c.S0 = memory.ReadU32(c.SP + 40u);
            c.V0 = 0u;
            c.SP = c.SP + 56u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001415C(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304u;
            c.T0 = memory.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 48u;
            memory.WriteU32(c.SP + 40u, c.RA);
            memory.WriteU32(c.SP + 36u, c.S1);
            memory.WriteU32(c.SP + 32u, c.S0);
            c.S1 = memory.ReadU32(c.T0 + 144u);
            c.V0 = memory.ReadU32(c.S1 + 68u);
            c.V1 = c.V0;
            c.V0 = c.V0 - 1u;
            // The test uses the value from before the decrement, read as signed: 1 still takes the
            // else branch and leaves 0 behind, while 0 or a negative value falls through to the
            // func_80046D74 path.
            if ((int)c.V1 <= 0) {
                memory.WriteU32(c.S1 + 68u, c.V0);
            } else {
                memory.WriteU32(c.S1 + 68u, c.V0);
                c.A3 = 0u;
                c.V0 = memory.ReadU32(c.S1 + 52u);
                c.A1 = memory.ReadU32(c.T0 + 40u);
                c.V1 = memory.ReadU32(c.S1 + 60u);
                // A0 = object+36 plus record+52 times 20 shifted right 12 (times 5, then times 4,
                // both by shifts), and A2 is built the same way from +60 and object+44. For
                // example +52 = 4096 gives 81920 >> 12 = 20. A1 is the object's +40 word and A3 is
                // 0.
                c.A0 = (uint)((int)c.V0 << 2);
                c.A0 = (uint)((int)c.A0 + (int)c.V0);
                c.A0 = (uint)((int)c.A0 << 2);
                c.A0 = (uint)((int)c.A0 >> 12);
                c.A2 = (uint)((int)c.V1 << 2);
                c.A2 = (uint)((int)c.A2 + (int)c.V1);
                c.V0 = memory.ReadU32(c.T0 + 36u);
                c.A2 = (uint)((int)c.A2 << 2);
                c.A0 = (uint)((int)c.V0 + (int)c.A0);
                c.V0 = memory.ReadU32(c.T0 + 44u);
                c.A2 = (uint)((int)c.A2 >> 12);
                c.A2 = (uint)((int)c.V0 + (int)c.A2);
                c.RA = 0x800141D8u;
                MediEvil_game.func_800485EC(c, m);
                // Re-reads the counter after the call and adds one, so unless func_800485EC
                // changed it this is the pre-decrement value; that value shifted left 16 is
                // divided, signed, by record+72.
                c.V0 = memory.ReadU32(c.S1 + 68u);
                c.V1 = memory.ReadU32(c.S1 + 72u);
                c.V0 = c.V0 + 1u;
                c.V0 = c.V0 << 16;
                // A zero divisor skips the division and leaves LO as it was; the one overflowing
                // case, 0x80000000 / -1, yields 0x80000000 with remainder 0 instead of raising the
                // C# overflow exception.
                if (c.V1 != 0) {
                    if ((uint)c.V0 == 2147483648u && c.V1 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V0 = c.LO;
                c.V1 = 2148401152u;
                c.V1 = c.V1 + 4576u;
                // The shift right 3 and the mask 16380 turn the quotient into a 4-byte-aligned
                // offset from 0 to 16380 into a table based at 2148401152+4576. For example
                // counter 5 and divisor 8 give 327680 / 8 = 40960, then 5120, which the mask
                // keeps.
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V0 = c.V0 & 16380u;
                c.V0 = c.V0 + c.V1;
                // Only a 16-bit entry is read. Shifting left 16 and then arithmetic right 20
                // treats it as signed and divides it by 16, rounding down, so an entry of 1600
                // gives 100 and +112 becomes 92.
                c.V1 = memory.ReadU16(c.V0 + 0u);
                c.V0 = 192u;
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 20);
                c.V0 = c.V0 - c.V1;
                memory.WriteU32(c.S1 + 112u, c.V0);
                goto L0;
            }
            // Exhausted branch: func_80046D74 gets 1 in both A0 and A1, and +112 is zeroed.
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 0x8001422Cu;
            MediEvil_game.func_80046D74(c, m);
            memory.WriteU32(c.S1 + 112u, 0u);
            L0:
            c.S0 = 528482304u;
            c.V1 = memory.ReadU32(c.S0 + 164u);
            c.V0 = memory.ReadU32(c.V1 + 36u);
            memory.WriteU32(c.SP + 16u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 40u);
            c.A0 = c.SP + 16u;
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 44u);
            c.A1 = c.S1 + 36u;
            memory.WriteU32(c.SP + 24u, c.V0);
            c.A2 = memory.ReadU32(c.V1 + 128u);
            c.A3 = 1u;
            c.A2 = c.A2 + 64u;
            c.RA = 0x80014270u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = memory.ReadU32(c.S0 + 164u);
            c.A0 = memory.ReadU32(c.V0 + 128u);
            c.V0 = memory.ReadU32(c.A0);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A0, c.V0);
            // Restores the saved registers from the 48-byte frame built on entry and returns 0 in
            // V0.
            c.RA = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.V0 = 0u;
            c.SP = c.SP + 48u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800142A8_sf(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 32u;
            memory.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.V1 = memory.ReadU32(c.S0 + 164u);
            memory.WriteU32(c.SP + 28u, c.RA);
            memory.WriteU32(c.SP + 24u, c.S2);
            memory.WriteU32(c.SP + 20u, c.S1);
            c.V0 = memory.ReadU32(c.V1 + 12u);
            c.S1 = memory.ReadU32(c.V1 + 144u);
            c.S2 = c.V0 + 48u;
            c.RA = 0x800142D4u;
            MediEvil_game.func_80047FC8(c, m);
            // Divides S2+4 by 12, signed, without a divide instruction. HI of the product with
            // 715784192|43691 is about a sixth; it is shifted right once, and subtracting the sign
            // bit (-1 for negatives) rounds toward zero. 120 gives HI 20, then 10; -120 gives -21,
            // then -11, then -10.
            c.V0 = 715784192u;
            c.V1 = memory.ReadU32(c.S2 + 4u);
            c.V0 = c.V0 | 43691u;
            var mul_with_hi_result = (long)((int)c.V1) * (long)((int)c.V0);
            c.LO = (uint)mul_with_hi_result;
            c.HI = (uint)(mul_with_hi_result >> 32);
            c.A1 = memory.ReadU32(c.S0 + 164u);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 1);
            c.V0 = c.V0 - c.V1;
            memory.WriteU32(c.S1 + 0u, c.V0);
            // The object's signed 16-bit values at +20, +26 and +32 become three words at
            // S1+8..16, and func_800A4B9C receives S1+8 as both A0 and A1, so it works on that
            // vector in place.
            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 20u);
            memory.WriteU32(c.S1 + 8u, c.V0);
            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 26u);
            c.A0 = c.S1 + 8u;
            memory.WriteU32(c.S1 + 12u, c.V0);
            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 32u);
            c.A1 = c.A0;
            memory.WriteU32(c.S1 + 16u, c.V0);
            c.RA = 0x80014324u;
            MediEvil_game.func_800A4B9C(c, m);
            // Each of the three words is then multiplied by S2+4. Only the low 32 bits in LO are
            // kept; HI is computed but not read, so large products wrap.
            c.V1 = memory.ReadU32(c.S1 + 8u);
            c.V0 = memory.ReadU32(c.S2 + 4u);
            var mul_with_hi_result_0 = (long)((int)c.V1) * (long)((int)c.V0);
            c.LO = (uint)mul_with_hi_result_0;
            c.HI = (uint)(mul_with_hi_result_0 >> 32);
            c.V1 = c.LO;
            memory.WriteU32(c.S1 + 8u, c.V1);
            c.V1 = memory.ReadU32(c.S1 + 12u);
            c.V0 = memory.ReadU32(c.S2 + 4u);
            var mul_with_hi_result_1 = (long)((int)c.V1) * (long)((int)c.V0);
            c.LO = (uint)mul_with_hi_result_1;
            c.HI = (uint)(mul_with_hi_result_1 >> 32);
            c.V1 = c.LO;
            memory.WriteU32(c.S1 + 12u, c.V1);
            c.V1 = memory.ReadU32(c.S1 + 16u);
            c.V0 = memory.ReadU32(c.S2 + 4u);
            var mul_with_hi_result_2 = (long)((int)c.V1) * (long)((int)c.V0);
            c.LO = (uint)mul_with_hi_result_2;
            c.HI = (uint)(mul_with_hi_result_2 >> 32);
            c.V1 = c.LO;
            memory.WriteU32(c.S1 + 16u, c.V1);
            // If S2+8 is 1, the quotient is copied to S1+4 and func_80046D74(2, 1) is called. The
            // entry func_8005BB9C returns for the id at S2+12 has its top two bits cleared (mask
            // 16383), and the entry for S2+14 has them set (49152). Any other value zeroes S1+4,
            // calls func_80046D74(1, 1) and does the reverse.
            c.V1 = memory.ReadU32(c.S2 + 8u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A0 = 2u;
                c.V0 = memory.ReadU32(c.S1 + 0u);
                c.A1 = 1u;
                memory.WriteU32(c.S1 + 4u, c.V0);
                c.RA = 0x80014390u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = memory.ReadU16(c.S2 + 12u);
                c.RA = 0x8001439Cu;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = c.V0;
                c.V0 = memory.ReadU16(c.V1 + 32u);
                c.V0 = c.V0 & 16383u;
                memory.WriteU16(c.V1 + 32u, (ushort)((uint)(c.V0)));
                c.A0 = memory.ReadU16(c.S2 + 14u);
                c.RA = 0x800143BCu;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = c.V0;
                c.V0 = memory.ReadU16(c.V1 + 32u);
                c.V0 = c.V0 | 49152u;
                goto L0;
            }
            c.A1 = c.A0;
            memory.WriteU32(c.S1 + 4u, 0u);
            c.RA = 0x800143D8u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = memory.ReadU16(c.S2 + 12u);
            c.RA = 0x800143E4u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = c.V0;
            c.V0 = memory.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 | 49152u;
            memory.WriteU16(c.V1 + 32u, (ushort)((uint)(c.V0)));
            c.A0 = memory.ReadU16(c.S2 + 14u);
            c.RA = 0x80014404u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = c.V0;
            c.V0 = memory.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 & 16383u;
            L0:
            memory.WriteU16(c.V1 + 32u, (ushort)((uint)(c.V0)));
            // func_8003B394(object, 1, 0) returns a pointer whose first 18 bytes, four words and a
            // halfword, are copied to S1+24..41; func_800144A0 later passes S1+24 to
            // func_800A4F4C.
            c.A1 = 1u;
            c.S0 = 528482304u;
            c.A0 = memory.ReadU32(c.S0 + 164u);
            c.A2 = 0u;
            c.RA = 0x8001442Cu;
            MediEvil_game.func_8003B394(c, m);
            c.V1 = memory.ReadU32(c.V0);
            memory.WriteU32(c.S1 + 24u, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 4u);
            memory.WriteU32(c.S1 + 28u, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 8u);
            memory.WriteU32(c.S1 + 32u, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 12u);
            memory.WriteU32(c.S1 + 36u, c.V1);
            c.V0 = memory.ReadU16(c.V0 + 16u);
            c.V1 = memory.ReadU32(c.S0 + 164u);
            memory.WriteU16(c.S1 + 40u, (ushort)((uint)(c.V0)));
            // Clears bits with values 2 and 64 (mask 65469) in the halfword at +78 of the record
            // reached through the object's +124 pointer and that record's +4 word; func_80014640
            // and func_80014468_sf do the same.
            c.V0 = memory.ReadU32(c.V1 + 124u);
            c.V1 = memory.ReadU32(c.V0 + 4u);
            c.V0 = memory.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 & 65469u;
            memory.WriteU16(c.V1 + 78u, (ushort)((uint)(c.V0)));
            c.RA = memory.ReadU32(c.SP + 28u);
            c.S2 = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_sf(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            memory.WriteU32(c.S1 + 16u, c.V1);
            c.V1 = memory.ReadU32(c.S2 + 8u);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A0 = 2u;
                c.V0 = memory.ReadU32(c.S1 + 0u);
                c.A1 = 1u;
                memory.WriteU32(c.S1 + 4u, c.V0);
                c.RA = 0x80014390u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = memory.ReadU16(c.S2 + 12u);
                c.RA = 0x8001439Cu;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = c.V0;
                c.V0 = memory.ReadU16(c.V1 + 32u);
                c.V0 = c.V0 & 16383u;
                memory.WriteU16(c.V1 + 32u, (ushort)((uint)(c.V0)));
                c.A0 = memory.ReadU16(c.S2 + 14u);
                c.RA = 0x800143BCu;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = c.V0;
                c.V0 = memory.ReadU16(c.V1 + 32u);
                c.V0 = c.V0 | 49152u;
                goto L0;
            }
            c.A1 = c.A0;
            memory.WriteU32(c.S1 + 4u, 0u);
            c.RA = 0x800143D8u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = memory.ReadU16(c.S2 + 12u);
            c.RA = 0x800143E4u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = c.V0;
            c.V0 = memory.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 | 49152u;
            memory.WriteU16(c.V1 + 32u, (ushort)((uint)(c.V0)));
            c.A0 = memory.ReadU16(c.S2 + 14u);
            c.RA = 0x80014404u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = c.V0;
            c.V0 = memory.ReadU16(c.V1 + 32u);
            c.V0 = c.V0 & 16383u;
            L0:
            memory.WriteU16(c.V1 + 32u, (ushort)((uint)(c.V0)));
            c.A1 = 1u;
            c.S0 = 528482304u;
            c.A0 = memory.ReadU32(c.S0 + 164u);
            c.A2 = 0u;
            c.RA = 0x8001442Cu;
            MediEvil_game.func_8003B394(c, m);
            c.V1 = memory.ReadU32(c.V0);
            memory.WriteU32(c.S1 + 24u, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 4u);
            memory.WriteU32(c.S1 + 28u, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 8u);
            memory.WriteU32(c.S1 + 32u, c.V1);
            c.V1 = memory.ReadU32(c.V0 + 12u);
            memory.WriteU32(c.S1 + 36u, c.V1);
            c.V0 = memory.ReadU16(c.V0 + 16u);
            c.V1 = memory.ReadU32(c.S0 + 164u);
            memory.WriteU16(c.S1 + 40u, (ushort)((uint)(c.V0)));
            c.V0 = memory.ReadU32(c.V1 + 124u);
            c.V1 = memory.ReadU32(c.V0 + 4u);
            c.V0 = memory.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 & 65469u;
            memory.WriteU16(c.V1 + 78u, (ushort)((uint)(c.V0)));
            c.RA = memory.ReadU32(c.SP + 28u);
            c.S2 = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_sf(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.V0 = memory.ReadU32(c.V1 + 124u);
            c.V1 = memory.ReadU32(c.V0 + 4u);
            c.V0 = memory.ReadU16(c.V1 + 78u);
            c.V0 = c.V0 & 65469u;
            memory.WriteU16(c.V1 + 78u, (ushort)((uint)(c.V0)));
            c.RA = memory.ReadU32(c.SP + 28u);
            c.S2 = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800144A0(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Keeps the object base in S1 and the record at object+144 in S0 across all six calls;
            // the triple at SP+16..21 is built once and reused by both passes.
            c.SP = c.SP - 40u;
            memory.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.A0 = memory.ReadU32(c.S1 + 164u);
            memory.WriteU32(c.SP + 36u, c.RA);
            memory.WriteU32(c.SP + 32u, c.S2);
            memory.WriteU32(c.SP + 24u, c.S0);
            c.S0 = memory.ReadU32(c.A0 + 144u);
            c.A1 = 1u;
            // The triple is 0, 0, and minus (record+4 times 128) masked to 12 bits. For example +4
            // = 3 gives 384 and then 4096 - 384 = 3712, and any multiple of 32 gives 0.
            memory.WriteU16(c.SP + 16u, (ushort)((uint)(0)));
            memory.WriteU16(c.SP + 18u, (ushort)((uint)(0)));
            c.V0 = memory.ReadU16(c.S0 + 4u);
            c.A2 = 0u;
            c.V0 = c.V0 << 7;
            c.V0 = (uint)((uint)0 - c.V0);
            c.V0 = c.V0 & 4095u;
            memory.WriteU16(c.SP + 20u, (ushort)((uint)(c.V0)));
            // First pass: func_8003B394(object, 1, 0) gives the same pointer func_800142A8_sf
            // copied from. Its result goes to func_800B3150 with the triple and then to
            // func_800A4F4C with record+24.
            c.RA = 0x800144E8u;
            MediEvil_game.func_8003B394(c, m);
            c.S2 = c.V0;
            c.A0 = c.SP + 16u;
            c.A1 = c.S2;
            c.RA = 0x800144F8u;
            MediEvil_game.func_800B3150(c, m);
            c.S0 = c.S0 + 24u;
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.RA = 0x80014508u;
            MediEvil_game.func_800A4F4C(c, m);
            // Second pass repeats with func_8003B394(object, 0, 0); S0 already points at record+24
            // and is not advanced again.
            c.A1 = 0u;
            c.A0 = memory.ReadU32(c.S1 + 164u);
            c.A2 = c.A1;
            c.RA = 0x80014518u;
            MediEvil_game.func_8003B394(c, m);
            c.S2 = c.V0;
            c.A0 = c.SP + 16u;
            c.A1 = c.S2;
            c.RA = 0x80014528u;
            MediEvil_game.func_800B3150(c, m);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.RA = 0x80014534u;
            MediEvil_game.func_800A4F4C(c, m);
            c.RA = memory.ReadU32(c.SP + 36u);
            c.S2 = memory.ReadU32(c.SP + 32u);
            c.S1 = memory.ReadU32(c.SP + 28u);
            c.S0 = memory.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001454C_sf(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.V0 = 528482304u;
            c.T1 = memory.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            memory.WriteU32(c.SP + 16u, c.RA);
            c.T0 = memory.ReadU32(c.T1 + 12u);
            c.V1 = 1u;
            c.V0 = memory.ReadU32(c.T0 + 48u);
            c.A2 = memory.ReadU32(c.T1 + 144u);
            long mul_with_hi_result;
            long mul_with_hi_result_0;
            // The word at block+48 picks the sign: 1 adds the offsets to the signed 16-bit
            // coordinates at block+20 and +24, and any other value subtracts them. It is the word
            // func_800142A8_sf reaches as S2+0.
            if (c.V0 != c.V1) {
                c.A3 = 0u;
            } else {
                c.A3 = 0u;
                // Each offset is record+8 (or +16) times record+4, shifted right 12
                // arithmetically, then divided by record+0. For example +8 = 8192, +4 = 10 and +0
                // = 10 give 81920 >> 12 = 20 and 20 / 10 = 2; once +4 reaches 0 both offsets are
                // 0.
                c.V0 = memory.ReadU32(c.A2 + 8u);
                c.A1 = memory.ReadU32(c.A2 + 4u);
                mul_with_hi_result = (long)((int)c.V0) * (long)((int)c.A1);
                c.LO = (uint)mul_with_hi_result;
                c.HI = (uint)(mul_with_hi_result >> 32);
                c.T3 = c.LO;
                c.V1 = memory.ReadU32(c.A2 + 0u);
                c.A0 = (uint)((int)c.T3 >> 12);
                // A zero record+0 skips the division, so LO still holds the low 32 bits of the
                // product from before the shift, and that becomes the offset; 0x80000000 / -1
                // gives 0x80000000.
                if (c.V1 != 0) {
                    if (c.A0 == 2147483648u && c.V1 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A0 / (int)c.V1);
                        c.HI = (uint)((int)c.A0 % (int)c.V1);
                    }
                }
                c.A0 = c.LO;
                c.V0 = memory.ReadU32(c.A2 + 16u);
                mul_with_hi_result_0 = (long)((int)c.V0) * (long)((int)c.A1);
                c.LO = (uint)mul_with_hi_result_0;
                c.HI = (uint)(mul_with_hi_result_0 >> 32);
                c.T3 = c.LO;
                c.A2 = (uint)((int)c.T3 >> 12);
                if (c.V1 != 0) {
                    if (c.A2 == 2147483648u && c.V1 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A2 / (int)c.V1);
                        c.HI = (uint)((int)c.A2 % (int)c.V1);
                    }
                }
                c.A2 = c.LO;
                c.A1 = memory.ReadU32(c.T1 + 40u);
                c.V0 = (uint)(short)memory.ReadU16(c.T0 + 20u);
                c.V1 = (uint)(short)memory.ReadU16(c.T0 + 24u);
                c.A0 = (uint)((int)c.V0 + (int)c.A0);
                c.A2 = (uint)((int)c.V1 + (int)c.A2);
                goto L0;
            }
            // Subtracting path: the same products and divisions as above, with the results taken
            // away from the coordinates.
            c.V0 = memory.ReadU32(c.A2 + 8u);
            c.A1 = memory.ReadU32(c.A2 + 4u);
            var mul_with_hi_result_1 = (long)((int)c.V0) * (long)((int)c.A1);
            c.LO = (uint)mul_with_hi_result_1;
            c.HI = (uint)(mul_with_hi_result_1 >> 32);
            c.T3 = c.LO;
            c.V1 = memory.ReadU32(c.A2 + 0u);
            c.A0 = (uint)((int)c.T3 >> 12);
            if (c.V1 != 0) {
                if (c.A0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V1);
                    c.HI = (uint)((int)c.A0 % (int)c.V1);
                }
            }
            c.A0 = c.LO;
            c.V0 = memory.ReadU32(c.A2 + 16u);
            var mul_with_hi_result_2 = (long)((int)c.V0) * (long)((int)c.A1);
            c.LO = (uint)mul_with_hi_result_2;
            c.HI = (uint)(mul_with_hi_result_2 >> 32);
            c.T3 = c.LO;
            c.A2 = (uint)((int)c.T3 >> 12);
            if (c.V1 != 0) {
                if (c.A2 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A2 / (int)c.V1);
                    c.HI = (uint)((int)c.A2 % (int)c.V1);
                }
            }
            c.A2 = c.LO;
            c.A1 = memory.ReadU32(c.T1 + 40u);
            c.V0 = (uint)(short)memory.ReadU16(c.T0 + 20u);
            c.V1 = (uint)(short)memory.ReadU16(c.T0 + 24u);
            c.A0 = (uint)((int)c.V0 - (int)c.A0);
            c.A2 = (uint)((int)c.V1 - (int)c.A2);
            // Both paths meet with A0 and A2 holding the adjusted coordinates for func_800485EC.
            L0:
            c.RA = 0x80014630u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = memory.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_sf(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            if (c.V1 != 0) {
                if (c.A2 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A2 / (int)c.V1);
                    c.HI = (uint)((int)c.A2 % (int)c.V1);
                }
            }
            c.A2 = c.LO;
            c.A1 = memory.ReadU32(c.T1 + 40u);
            c.V0 = (uint)(short)memory.ReadU16(c.T0 + 20u);
            c.V1 = (uint)(short)memory.ReadU16(c.T0 + 24u);
            c.A0 = (uint)((int)c.V0 + (int)c.A0);
            c.A2 = (uint)((int)c.V1 + (int)c.A2);
            c.RA = 0x80014630u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = memory.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014640(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 32u;
            memory.WriteU32(c.SP + 24u, c.S2);
            c.S2 = 528482304u;
            c.V1 = memory.ReadU32(c.S2 + 164u);
            memory.WriteU32(c.SP + 28u, c.RA);
            memory.WriteU32(c.SP + 20u, c.S1);
            memory.WriteU32(c.SP + 16u, c.S0);
            c.V0 = memory.ReadU32(c.V1 + 12u);
            c.S0 = memory.ReadU32(c.V1 + 144u);
            c.S1 = c.V0 + 48u;
            c.RA = 0x8001466Cu;
            // Reached through Dispatcher.Call by its address instead of a direct method call; RA
            // is set to the return point first, as for the direct calls.
            Dispatcher.Call(c, m, 0x8001454Cu);
            c.V0 = memory.ReadU32(c.S0 + 4u);
            c.V0 = c.V0 - 1u;
            // A count still above 0, read as signed, is only stored. At 0 or below,
            // func_80046D74(1, 1) is called, the entry for the id at block+12 gets its top two
            // bits set, and bits 2 and 64 at +78 are cleared.
            if ((int)c.V0 > 0) {
                memory.WriteU32(c.S0 + 4u, c.V0);
            } else {
                // The decremented value is written and then overwritten by 0, so a count that was
                // already 0 or negative ends at 0 instead of going further below.
                memory.WriteU32(c.S0 + 4u, c.V0);
                c.A0 = 1u;
                c.A1 = c.A0;
                memory.WriteU32(c.S0 + 4u, 0u);
                c.RA = 0x80014690u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = memory.ReadU16(c.S1 + 12u);
                c.RA = 0x8001469Cu;
                MediEvil_game.func_8005BB9C(c, m);
                c.V1 = memory.ReadU16(c.V0 + 32u);
                c.A0 = memory.ReadU32(c.S2 + 164u);
                c.V1 = c.V1 | 49152u;
                memory.WriteU16(c.V0 + 32u, (ushort)((uint)(c.V1)));
                c.V0 = memory.ReadU32(c.A0 + 124u);
                c.V1 = memory.ReadU32(c.V0 + 4u);
                c.V0 = memory.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65469u;
                memory.WriteU16(c.V1 + 78u, (ushort)((uint)(c.V0)));
            }
            // Restores RA, S2, S1 and S0 from the 32-byte frame, returns 0 in V0 and pops the
            // frame.
            c.RA = memory.ReadU32(c.SP + 28u);
            c.S2 = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
            return;
        }
    }
}
