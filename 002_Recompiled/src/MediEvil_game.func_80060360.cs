/*
 * Sizes, allocates and fills a block whose address is kept at GP+1552. Its inputs are halfwords
 * and words in the stack frame at SP, the structure at S5, and a list of 12-byte entries reached
 * through SP+92 and SP+96. While the entry pointer has not reached the end value at SP+88, it
 * hands control to func_800602DC. Once it has, it clamps the halfwords at SP+136, SP+192 and
 * SP+200, derives the count in S6 and may rewrite S5+90. The size sum passed to func_800A403C and
 * the region pointers written into the header afterwards use the same five per-region sizes. It
 * then lays out x offsets for the 24-byte elements at SP+84, fills a pointer table, builds 28-byte
 * record pairs for flagged elements and restores the saved registers.
 */
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// NoInlining keeps the JIT from folding this large routine into its callers, so it always
        /// runs as its own call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80060360(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // The memory argument must be a PSMemory; any other IMemory implementation makes this
            // cast throw InvalidCastException.
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // V1 steps back by 24, and A0 and the pointer at SP+92 step back by 12, so one pass
            // moves back one 12-byte entry; V0 keeps A0's value from before the step for the end
            // test.
            c.V1 = c.V1 - 24u;
            c.V0 = c.A0;
            c.A0 = c.A0 - 12u;
            c.T2 = a.ReadU32(c.SP + 92u);
            c.T3 = a.ReadU32(c.SP + 88u);
            c.T2 = c.T2 - 12u;
            // While the pre-step A0 differs from the end value at SP+88, the updated pointer is
            // stored and control passes to func_800602DC, and this method returns without running
            // anything below.
            if (c.V0 != c.T3) {
                a.WriteU32(c.SP + 92u, c.T2);
                func_800602DC(c, m); return;
            }
            a.WriteU32(c.SP + 92u, c.T2);
            c.T2 = a.ReadU32(c.SP + 96u);
            // Shifting left 16 then arithmetic right 16 sign-extends the low halfword, so 0xFFFE
            // becomes -2; the same pair recurs throughout to treat halfwords as signed 16-bit
            // values.
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32(c.T2 + 8u);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                // Signed 32x32 multiply widened to 64 bits, with the low word in LO and the high
                // word in HI; only LO is read afterwards, so products wider than 32 bits are
                // truncated.
                long _m = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)_m;
                c.HI = (uint)(_m >> 32);
            }
            c.T2 = a.ReadU16(c.SP + 136u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            // When the signed halfword at SP+136 is below the product S1 (A1 times the unit at
            // [SP+96]+8), S1 replaces it; otherwise neither SP+136 nor SP+192 changes here.
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            }
            else {
                c.V1 = c.S1 << 16;
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                // Comparing both values moved into the upper 16 bits is a signed 16-bit comparison
                // of the SP+192 halfword against the low half of S1.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    a.WriteU16(c.SP + 136u, (ushort)c.S1);
                }
                else {
                    a.WriteU16(c.SP + 136u, (ushort)c.S1);
                    // SP+192 is rounded up to a multiple of the unit with an odd multiplier: (unit
                    // + old - 1) / unit, forced odd by OR 1, then multiplied back. With unit 10,
                    // 25 gives 34/10 = 3 and stays 3, so 30; 35 gives 44/10 = 4, which becomes 5,
                    // so 50.
                    c.T2 = a.ReadU32(c.SP + 96u);
                    c.V0 = a.ReadU16(c.T2 + 8u);
                    c.V1 = c.T3 - 1u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.A0 != 0) {
                        // INT_MIN divided by -1 is handled separately because C# integer division
                        // throws OverflowException there; this case instead sets LO to INT_MIN and
                        // HI to 0.
                        if (c.V0 == 2147483648u && c.A0 == 4294967295u) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1u;
                    {
                        long _m = (long)(int)c.S1 * (long)(int)c.A0;
                        c.LO = (uint)_m;
                        c.HI = (uint)(_m >> 32);
                    }
                    c.T2 = c.LO;
                    a.WriteU16(c.SP + 192u, (ushort)c.T2);
                }
            }
            // SP+200 starts as the S5+72 halfword plus 15 and is lowered below if the product
            // computed next is smaller.
            c.V0 = a.ReadU16(c.S5 + 72u);
            c.V0 = c.V0 + 15u;
            a.WriteU16(c.SP + 200u, (ushort)c.V0);
            c.T2 = a.ReadU16(c.SP + 136u);
            c.A2 = a.ReadU16(c.S5 + 72u);
            c.V0 = c.T2 << 16;
            // A0 becomes the SP+144 halfword times the S5+72 halfword; its sign-extended low half,
            // also kept in A1, caps SP+200 and feeds the value written to S5+90.
            c.T2 = a.ReadU16(c.SP + 144u);
            {
                long _m = (long)(int)c.T2 * (long)(int)c.A2;
                c.LO = (uint)_m;
                c.HI = (uint)(_m >> 32);
            }
            c.T3 = a.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            // SP+192 is capped at SP+136, both compared as signed halfwords, so it ends no higher
            // than that value.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0) {
                c.T3 = a.ReadU16(c.SP + 136u);
                a.WriteU16(c.SP + 192u, (ushort)c.T3);
            }
            c.T2 = a.ReadU16(c.SP + 200u);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 16;
            }
            else {
                c.V1 = c.A2 << 16;
                a.WriteU16(c.SP + 200u, (ushort)c.A0);
            }
            // S6 = ceil(SP+200 / h), with h the signed S5+72 halfword, computed as (SP+200 - 1 +
            // h) / h; 40 and 16 give 55/16 = 3. S6 later sizes the pointer table and is stored at
            // block+134.
            c.T3 = a.ReadU16(c.SP + 200u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // Bit 0 of the S5+68 halfword decides whether S5+90 is recomputed; when it is clear,
            // S5+90 keeps its value.
            c.V1 = a.ReadU16(c.S5 + 68u);
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0) {
                c.S6 = c.V0;
            }
            else {
                c.S6 = c.V0;
                c.A0 = (uint)(short)a.ReadU16(c.S5 + 90u);
                if (c.A0 == 0) {
                    c.V1 = c.A1 << 12;
                }
                else {
                    // With a nonzero S5+90, the new value is (A1 << 12) divided by (15 * old) >>
                    // 6, the times-15 done as x*16 - x. Old 64 and A1 30 give 960 >> 6 = 15 and
                    // 122880 / 15 = 8192.
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0) {
                        if (c.V1 == 2147483648u && c.V0 == 4294967295u) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    a.WriteU16(c.S5 + 90u, (ushort)c.V1);
                    goto L0;
                }
                // With S5+90 zero, the divisor comes from the signed SP+128 halfword v instead: 60
                // * ((75 * v) >> 10), built from shifts and subtractions. v = 1024 gives 60 * 75 =
                // 4500, so S5+90 becomes (A1 << 12) / 4500.
                c.T2 = a.ReadU16(c.SP + 128u);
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
                if (c.V0 != 0) {
                    if (c.A1 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16(c.S5 + 90u, (ushort)c.A1);
            }
            L0:
            c.T2 = a.ReadU16(c.SP + 184u);
            c.T3 = a.ReadU16(c.SP + 176u);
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
            c.V1 = c.S3 + 196u;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = a.ReadU16(c.SP + 168u);
            c.T3 = a.ReadU32(c.SP + 96u);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // The tail is 64 bytes when the entry count at [SP+96]+4 is zero or negative,
            // otherwise 80 plus 12 per entry. SP+184 = 2, SP+176 = 1, S6 = 3, SP+168 = 1 and count
            // 0 give 196+48+56+24+8+64 = 396; count 2 gives 332+80+24 = 436.
            c.A0 = a.ReadU32(c.T3 + 4u);
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64u;
            }
            else {
                c.S1 = c.V1 + 64u;
                c.V1 = c.V1 + 80u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            // func_800A403C receives the total size and 0; its V0 result becomes the block address
            // at GP+1552, which later steps reload from there instead of holding it in a register
            // across calls.
            c.RA = 0x800605B0; func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            a.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196u;
            // func_800234C4 is passed the new block, S5 and 196, the size of the header reserved
            // at the front of the block.
            c.RA = 0x800605C4; func_800234C4(c, m);
            c.A1 = 0u;
            c.A2 = 2u;
            // Region pointers are laid out back to back from block+196. +32 gets the start, +44
            // follows after S4 bytes, +36 after S3 more, +40 after 4*S6+12 more, and +24 after
            // 4*S0+4 more, repeating the size sum part by part.
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12u;
            c.V1 = c.T0 + 196u;
            a.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            a.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            a.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4u;
            a.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.T0 + 24u, c.V1);
            // The final SP+192 and SP+200 halfwords go to block+84 and block+86. func_8009EFC4 is
            // then called with block+80, A1 = 0, A2 = 2 and A3 = 0, and its result is kept at
            // block+28.
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            a.WriteU16(c.T0 + 84u, (ushort)c.T2);
            c.T3 = a.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80u;
            a.WriteU16(c.T0 + 86u, (ushort)c.T3);
            c.RA = 0x80060624; func_8009EFC4(c, m);
            // The block+86 halfword then grows by 4 plus the S5+104 and S5+106 halfwords, and by
            // 40 more when the word at block+8 equals one fixed address.
            c.A1 = a.ReadU32(c.GP + 1552u);
            c.A0 = a.ReadU16(c.A1 + 86u);
            a.WriteU32(c.A1 + 28u, c.V0);
            c.A0 = c.A0 + 4u;
            a.WriteU16(c.A1 + 86u, (ushort)c.A0);
            c.V0 = a.ReadU16(c.S5 + 104u);
            c.V1 = a.ReadU16(c.S5 + 106u);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000u;
            c.V1 = a.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                a.WriteU16(c.A1 + 86u, (ushort)c.A0);
            }
            else {
                a.WriteU16(c.A1 + 86u, (ushort)c.A0);
                c.V0 = c.A0 + 40u;
                a.WriteU16(c.A1 + 86u, (ushort)c.V0);
            }
            // block+80 = 256 minus half of SP+192, using a shift right by 17 after moving the
            // value into the upper half; 100 gives 206.
            c.V0 = 256u;
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 80u, (ushort)c.V0);
            // block+82 depends on the word at SP+216: nonzero gives 120 minus half the block+86
            // halfword, and zero gives 208 minus the whole unsigned halfword. With 60 at block+86
            // that is 90 or 148.
            c.T3 = a.ReadU32(c.SP + 216u);
            if (c.T3 != 0) {
                c.V0 = 120u;
            }
            else {
                c.V0 = 120u;
                c.V1 = a.ReadU16(c.A0 + 86u);
                c.V0 = 208u;
                goto L1;
            }
            c.V1 = a.ReadU16(c.A0 + 86u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            L1:
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 82u, (ushort)c.V0);
            // Entry layout runs only for a positive count at [SP+96]+4; [SP+96]+12 first receives
            // SP+192 divided by the unit at [SP+96]+8.
            c.T2 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T2 + 4u);
            if ((int)c.V0 > 0) {
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = a.ReadU32(c.T2 + 8u);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0) {
                    if (c.A0 == 2147483648u && c.V0 == 4294967295u) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.S3 = 0u;
                if ((int)c.V1 <= 0) {
                    a.WriteU32(c.T2 + 12u, c.V0);
                }
                else {
                    a.WriteU32(c.T2 + 12u, c.V0);
                    // A3 walks the 12-byte entries, starting 20 bytes past the pointer at SP+92.
                    // Each entry gives a signed element count at +0 and a start index at +2 into
                    // the 24-byte element array based at SP+84. S3 counts entries and is written
                    // into each element's byte +11.
                    c.T2 = a.ReadU32(c.SP + 92u);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8u;
                    c.A3 = c.A3 + 12u;
                    c.T3 = a.ReadU32(c.SP + 96u);
                    {
                        while (true) {
                            // Every loop pass in this method polls the runtime for pending
                            // interrupts before doing its work.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V1 = (uint)(short)a.ReadU16(c.A3);
                            c.V0 = a.ReadU32(c.T3 + 8u);
                            {
                                long _m = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)_m;
                                c.HI = (uint)(_m >> 32);
                            }
                            // The entry's span is count times unit, truncated to a signed
                            // halfword. If it fits within SP+192, the offset saved at SP+136 is
                            // half the spare space, otherwise 0. With SP+192 = 100 and 3 elements
                            // of unit 16: (100 - 48) >> 1 = 26.
                            c.T2 = c.LO;
                            c.V0 = c.T2 << 16;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = c.T1 - c.V1;
                            }
                            else {
                                c.V0 = c.T1 - c.V1;
                                c.V0 = c.V0 >> 1;
                                goto L2;
                            }
                            c.V0 = 0u;
                            L2:
                            a.WriteU16(c.SP + 136u, (ushort)c.V0);
                            c.V0 = (uint)(short)a.ReadU16(c.A3);
                            c.V1 = (uint)(short)a.ReadU16(c.A3 + 2u);
                            c.T3 = a.ReadU32(c.SP + 84u);
                            c.A1 = c.V0 - 1u;
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 3;
                            c.V0 = c.T3 + c.V0;
                            // A count of zero or less makes A1 negative and skips the element
                            // loop; only SP+76 is updated to the entry's first element.
                            if ((int)c.A1 < 0) {
                                a.WriteU32(c.SP + 76u, c.V0);
                            }
                            else {
                                a.WriteU32(c.SP + 76u, c.V0);
                                c.T2 = a.ReadU16(c.SP + 136u);
                                c.V0 = c.T2 << 16;
                                c.T0 = (uint)((int)c.V0 >> 16);
                                // Elements are handled from the last one, at byte offset
                                // 24*(count-1), down to the first; A2 and A1 step back together by
                                // 24 and 1.
                                c.V0 = c.A1 << 1;
                                c.V0 = c.V0 + c.A1;
                                c.A2 = c.V0 << 3;
                                while (true) {
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.T3 = a.ReadU32(c.SP + 96u);
                                    c.A0 = a.ReadU32(c.T3 + 8u);
                                    {
                                        long _m = (long)(int)c.A1 * (long)(int)c.A0;
                                        c.LO = (uint)_m;
                                        c.HI = (uint)(_m >> 32);
                                    }
                                    c.V1 = a.ReadU32(c.SP + 76u);
                                    c.V1 = c.A2 + c.V1;
                                    // Each element's x at +4 and +8 is index*unit + (unit - b)/2 +
                                    // offset, where b is the byte at +2 of the structure its +16
                                    // word points to. Unit 16, b 10, index 2 and offset 26 give 32
                                    // + 3 + 26 = 61.
                                    c.V0 = a.ReadU32(c.V1 + 16u);
                                    c.A2 = c.A2 - 24u;
                                    c.V0 = a.ReadU8(c.V0 + 2u);
                                    c.A1 = c.A1 - 1u;
                                    a.WriteU8(c.V1 + 11u, (byte)c.S3);
                                    c.A0 = c.A0 - c.V0;
                                    c.S1 = (uint)((int)c.A0 >> 1);
                                    c.T2 = c.LO;
                                    c.V0 = c.T2 + c.S1;
                                    c.S1 = c.V0 + c.T0;
                                    a.WriteU16(c.V1 + 4u, (ushort)c.S1);
                                    // The last pass writes +4 and leaves before the +8 store, so
                                    // the store after the loop completes that element.
                                    if ((int)c.A1 < 0) {
                                        break;
                                    }
                                    a.WriteU16(c.V1 + 8u, (ushort)c.S1);
                                }
                                a.WriteU16(c.V1 + 8u, (ushort)c.S1);
                            }
                            c.T3 = a.ReadU32(c.SP + 96u);
                            c.V0 = a.ReadU32(c.T3 + 4u);
                            c.S3 = c.S3 + 1u;
                            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.A3 = c.A3 + 12u;
                        }
                        c.A3 = c.A3 + 12u;
                    }
                }
                // block+48 and block+52 point 64 and 80 bytes past the tail pointer at block+24.
                // func_800234C4 first gets the +48 pointer, the [SP+96] pointer and 16, then the
                // +52 pointer, the SP+88 value and 12 per entry, matching the tail size.
                c.A3 = a.ReadU32(c.GP + 1552u);
                c.A2 = 16u;
                c.V1 = a.ReadU32(c.A3 + 24u);
                c.A1 = a.ReadU32(c.SP + 96u);
                c.V0 = c.V1 + 64u;
                a.WriteU32(c.A3 + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80u;
                a.WriteU32(c.A3 + 52u, c.V1);
                c.RA = 0x80060824; func_800234C4(c, m);
                c.A1 = a.ReadU32(c.SP + 88u);
                c.T2 = a.ReadU32(c.SP + 96u);
                c.V0 = a.ReadU32(c.GP + 1552u);
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.A0 = a.ReadU32(c.V0 + 52u);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 0x80060848; func_800234C4(c, m);
            }
            // S6 and the SP+168 halfword are stored at block+134 and block+136.
            c.V1 = a.ReadU32(c.GP + 1552u);
            a.WriteU16(c.V1 + 134u, (ushort)c.S6);
            c.T3 = a.ReadU16(c.SP + 168u);
            c.V0 = 0x800E0000u;
            a.WriteU16(c.V1 + 136u, (ushort)c.T3);
            c.T2 = a.ReadU32(c.SP + 220u);
            c.V0 = c.V0 + 21032u;
            // When the pointer at SP+220 equals a fixed address, block bytes 128 to 130 are not
            // written. Otherwise each of the three bytes it points to is inverted and doubled,
            // saturating at 255: 200 gives 55 then 110, and 50 gives 205, whose double 410 is
            // clamped to 255.
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            }
            else {
                c.A0 = c.V1;
                c.V0 = a.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0) {
                    // Only the low 8 bits are stored, so doubling the full inverted word still
                    // yields 2*(255 - b).
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 128u, (byte)c.V0);
                c.T3 = a.ReadU32(c.SP + 220u);
                c.V0 = a.ReadU8(c.T3 + 1u);
                c.A0 = a.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 129u, (byte)c.V0);
                c.T2 = a.ReadU32(c.SP + 220u);
                c.V0 = a.ReadU8(c.T2 + 2u);
                c.A0 = a.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 130u, (byte)c.V0);
            }
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = a.ReadU32(c.GP + 2008u);
            // Fixed setup follows: block+124 = 128, block+180 = 6, block+96 = the word at GP+2008,
            // and block+100 = a global word masked with 786432.
            c.V0 = 128u;
            a.WriteU16(c.A0 + 124u, (ushort)c.V0);
            c.V0 = 6u;
            a.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = 0x800F0000u;
            a.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            // S0 walks the pointer table at block+36, which reserves 4*(S6+3) bytes. For a
            // non-negative S6, this loop fills S6+1 slots and the next one at most 2.
            c.S0 = a.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            if ((int)c.S3 < 0) {
                a.WriteU32(c.A0 + 100u, c.V0);
            }
            else {
                a.WriteU32(c.A0 + 100u, c.V0);
                c.A0 = 0u;
                // Each pass calls func_800A6758 with 0, a fixed address, block+28's value and the
                // signed SP+152 halfword. The stack arguments at SP+16 to SP+28 are two zeros, the
                // signed block+84 halfword and the signed S5+72 halfword.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000u;
                    c.V1 = a.ReadU32(c.GP + 1552u);
                    c.T3 = a.ReadU16(c.SP + 152u);
                    c.A1 = c.A1 - 6928u;
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, 0u);
                    c.V0 = (uint)(short)a.ReadU16(c.V1 + 84u);
                    c.S3 = c.S3 - 1u;
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S5 + 72u);
                    c.A3 = c.T3 << 16;
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.A2 = a.ReadU32(c.V1 + 28u);
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.RA = 0x80060978; func_800A6758(c, m);
                    c.A1 = 0u;
                    // The returned pointer fills the next table slot and its halfword +22 is
                    // cleared. func_800A78C0 is then called on it with (0, 1) and (1, 1); S0
                    // advances after the second call's argument is read.
                    a.WriteU32(c.S0, c.V0);
                    a.WriteU16(c.V0 + 22u, (ushort)0);
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = 1u;
                    c.RA = 0x80060990; func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A2 = c.A1;
                    c.A0 = a.ReadU32(c.S0);
                    c.S0 = c.S0 + 4u;
                    c.RA = 0x800609A4; func_800A78C0(c, m);
                    if ((int)c.S3 < 0) {
                        break;
                    }
                    c.A0 = 0u;
                }
                c.A0 = 0u;
            }
            // block+120 starts at S6+1, the number of slots filled so far, and rises by one per
            // extra slot added below.
            c.S3 = 1u;
            c.S2 = c.S5 + 2u;
            c.S1 = c.SP + 34u;
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.S6 + c.S3;
            a.WriteU16(c.V1 + 120u, (ushort)c.V0);
            // Two passes read the halfwords at SP+34 then SP+32, paired with S5+106 then S5+104 as
            // S2 steps down by 2. A zero halfword adds no slot; otherwise bit 15 picks one of two
            // fixed addresses for A1, and the low 15 bits go in A3.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)(short)a.ReadU16(c.S1);
                if (c.V0 == 0u) {
                    c.V0 = c.V0 & 32768u;
                }
                else {
                    c.V0 = c.V0 & 32768u;
                    if (c.V0 == 0u) {
                        c.V0 = 0x800D0000u;
                    }
                    else {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 6916u;
                        goto L3;
                    }
                    c.V0 = 0x800D0000u;
                    c.A1 = c.V0 - 6928u;
                    L3:
                    c.A3 = a.ReadU16(c.S1);
                    c.V0 = a.ReadU32(c.GP + 1552u);
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, 0u);
                    // Unlike the first loop, A2 comes from the word at GP+1504. The last stack
                    // argument is the S5+72 halfword times the paired S5+104/106 halfword, as a
                    // signed 16-bit value.
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 84u);
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V1 = a.ReadU16(c.S5 + 72u);
                    c.V0 = a.ReadU16(c.S2 + 104u);
                    {
                        long _m = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)_m;
                        c.HI = (uint)(_m >> 32);
                    }
                    c.A0 = 0u;
                    c.A2 = a.ReadU32(c.GP + 1504u);
                    c.A3 = c.A3 & 32767u;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.RA = 0x80060A38; func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u;
                    c.A2 = 1u;
                    a.WriteU32(c.S0, c.A0);
                    c.RA = 0x80060A4C; func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 0x80060A5C; func_800A78C0(c, m);
                    c.V1 = a.ReadU32(c.GP + 1552u);
                    c.V0 = a.ReadU16(c.V1 + 120u);
                    c.S0 = c.S0 + 4u;
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.V1 + 120u, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2u;
                c.S3 = c.S3 - 1u;
                if ((int)c.S3 < 0) {
                    break;
                }
                c.S1 = c.S1 - 2u;
            }
            // The element array at SP+84 is walked again, one 24-byte element per unit of SP+184.
            // S4 hands out 28-byte records from the region at block+44, and S6 is reset to 0 as
            // the base added to each x.
            c.S1 = c.S1 - 2u;
            c.T3 = a.ReadU16(c.SP + 184u);
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.T2 = a.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 76u, c.T2);
            c.S4 = a.ReadU32(c.V1 + 44u);
            if ((int)c.S3 <= 0) {
                c.S6 = 0u;
            }
            else {
                c.S6 = 0u;
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                // SP+228 caches half of SP+192 for the centred case; FP and S7 hold the constant
                // byte and word written into every record.
                a.WriteU32(c.SP + 228u, c.V0);
                c.FP = 1u;
                c.S7 = 3774873600u;
                c.S7 = c.S7 | 512u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S1 = a.ReadU32(c.SP + 76u);
                    c.V0 = a.ReadU16(c.S1 + 2u);
                    c.V0 = c.V0 & 1u;
                    // Only elements whose +2 halfword has bit 0 set get records. Each gets its
                    // record pointer at +12, and +6 becomes the S5+74 halfword minus half the byte
                    // at +3 of its +16 structure.
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.V1 = a.ReadU16(c.S5 + 74u);
                        c.A0 = a.ReadU16(c.S1 + 2u);
                        c.V0 = a.ReadU8(c.V0 + 3u);
                        a.WriteU32(c.S1 + 12u, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // Bit 1 centres: x = SP+192/2 - b/2. Bit 2, tested only when bit 1 is
                        // clear, right-aligns: x = SP+192 - b. Either x is stored at +4 plus S6.
                        c.V0 = c.A0 & 2u;
                        if (c.V0 == 0) {
                            a.WriteU16(c.S1 + 6u, (ushort)c.V1);
                        }
                        else {
                            a.WriteU16(c.S1 + 6u, (ushort)c.V1);
                            c.V0 = a.ReadU32(c.S1 + 16u);
                            c.V0 = a.ReadU8(c.V0 + 2u);
                            c.T2 = a.ReadU32(c.SP + 228u);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            goto L4;
                        }
                        c.V0 = c.A0 & 4u;
                        if (c.V0 == 0) {
                            goto L5;
                        }
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.T3 = a.ReadU16(c.SP + 192u);
                        c.V0 = a.ReadU8(c.V0 + 2u);
                        c.V0 = c.T3 - c.V0;
                        L4:
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16(c.S1 + 4u, (ushort)c.V0);
                        goto L6;
                        L5:
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.V1 = a.ReadU8(c.V0 + 2u);
                        c.V0 = 3435921408u;
                        c.V0 = c.V0 | 52429u;
                        {
                            ulong _m = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)_m;
                            c.HI = (uint)(_m >> 32);
                        }
                        c.T2 = c.HI;
                        c.A0 = c.T2 >> 3;
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 1;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 & 255u;
                        c.V0 = a.ReadU16(c.S1 + 4u);
                        c.V1 = c.V1 >> 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.S6 + c.V1;
                        a.WriteU16(c.S1 + 4u, (ushort)c.V1);
                        L6:
                        c.S2 = 0u;
                        c.S0 = c.S4 + 16u;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8u;
                            c.V0 = 4u;
                            a.WriteU8(c.S0 - 5u, (byte)c.V0);
                            c.V0 = 100u;
                            a.WriteU8(c.S0 - 13u, (byte)c.FP);
                            a.WriteU32(c.S0 - 12u, c.S7);
                            a.WriteU8(c.S0 - 1u, (byte)c.V0);
                            c.RA = 0x80060BC8; func_800A4CBC(c, m);
                            c.V0 = a.ReadU8(c.S0 - 1u);
                            c.S4 = c.S4 + 28u;
                            c.V0 = c.V0 | 2u;
                            a.WriteU8(c.S0 - 1u, (byte)c.V0);
                            c.V0 = c.S2 + 1u;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = a.ReadU16(c.S1 + 4u);
                            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                            a.WriteU16(c.S0, (ushort)c.V1);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S0 = c.S0 + 28u;
                        }
                        c.S0 = c.S0 + 28u;
                        // func_80062178 then receives the element and its +16 pointer.
                        c.A1 = a.ReadU32(c.S1 + 16u);
                        c.A0 = c.S1;
                        c.RA = 0x80060C08; func_80062178(c, m);
                    }
                    c.V0 = a.ReadU32(c.SP + 76u);
                    c.S3 = c.S3 - 1u;
                    c.V0 = c.V0 + 24u;
                    if ((int)c.S3 <= 0) {
                        break;
                    }
                    a.WriteU32(c.SP + 76u, c.V0);
                }
                a.WriteU32(c.SP + 76u, c.V0);
            }
            // func_800234C4 gets the block+32 region pointer, the SP+84 array and 24 times SP+184,
            // the same size reserved for that region.
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A1 = a.ReadU32(c.SP + 84u);
            c.T3 = a.ReadU16(c.SP + 184u);
            c.A0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44; func_800234C4(c, m);
            c.RA = 0x80060C4C; func_80062040(c, m);
            // func_80062040 runs first; func_80060DB8 then gets block+80 and the stack buffer at
            // SP+40.
            c.S0 = c.SP + 40u;
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80u;
            c.RA = 0x80060C60; func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            // The word at block+128 is stored at a fixed address, then func_80025BD8 gets the
            // SP+40 buffer, 4, and the address 8 bytes before it. Its result goes to block+60, and
            // block+88 becomes that result's +26 halfword minus block+82.
            c.V1 = 0x800E0000u;
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 23488u;
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.A2 = c.A2 - 8u;
            a.WriteU32(c.V1 - 23488u, c.V0);
            c.RA = 0x80060C84; func_80025BD8(c, m);
            c.A0 = a.ReadU32(c.GP + 1552u);
            a.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = a.ReadU16(c.V0 + 26u);
            c.V1 = a.ReadU16(c.A0 + 82u);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 88u, (ushort)c.V0);
            // A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 are
            // called instead.
            c.V0 = a.ReadU32(c.S5 + 8u);
            if (c.V0 == 0) {
                a.WriteU32(c.A0 + 56u, 0u);
            }
            else {
                c.RA = 0x80060CC4; func_80062798(c, m);
                c.RA = 0x80060CCC; func_80062A98(c, m);
            }
            // After func_800A42B4 is passed S5, RA, FP and S7 down to S0 are restored from SP+232
            // through SP+268, and SP rises by 272, releasing the frame those slots belong to.
            c.A0 = c.S5;
            c.RA = 0x80060CD4; func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 268u);
            c.FP = a.ReadU32(c.SP + 264u);
            c.S7 = a.ReadU32(c.SP + 260u);
            c.S6 = a.ReadU32(c.SP + 256u);
            c.S5 = a.ReadU32(c.SP + 252u);
            c.S4 = a.ReadU32(c.SP + 248u);
            c.S3 = a.ReadU32(c.SP + 244u);
            c.S2 = a.ReadU32(c.SP + 240u);
            c.S1 = a.ReadU32(c.SP + 236u);
            c.S0 = a.ReadU32(c.SP + 232u);
            c.SP = c.SP + 272u;
        }
    }
}
