/*
 * Updates a record at +0x90 of the object whose address is the word at 0x1F8000A4 (held in S0),
 * together with the record at that object's +0x80 (held in S3), using flags and values from the
 * block whose pointer is at GP+0x568. It first syncs fields of S0 from that block and runs helper
 * calls, including a scaled call on the S0+0x1C0 object, then counts down the S0+0xD4 timer that
 * fires func_8007A578 and func_8007A5D4. Next it sets the S0+0x124/0x126 pair, either directly or
 * by passing a chosen point with S0+0x12C to func_8003B088. Separately it picks a second point
 * whose func_8003B088 result, taken relative to S3+0x40 and S3+0x42, becomes two 12-bit offsets.
 * Those offsets are averaged through small rings, clamped and left in S0+0x90, S0+0x94 and
 * S0+0x98. Values pass between steps in CpuContext registers, with A0–A3 as arguments and V0 as
 * result, and RA plus S0–S4 are kept in a 96-byte stack frame until return.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007E2C8(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here, before any register or memory is changed.
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1f80_0000u;
            c.V0 = a.ReadU32(c.V0 + 0xa4);
            // V1 is the block pointer stored at GP+0x568; the sync step below runs only when it is
            // non-zero, while later steps read through GP+0x568 without this test.
            c.V1 = a.ReadU32(c.GP + 0x568);
            // Reserves a 96-byte frame. RA and S0–S4 go to SP+0x48..0x5C because the calls below
            // may change them, and SP+0x10..0x42 holds a stack argument and the temporary points
            // and bytes built below.
            c.SP = (uint)((int)c.SP - 96);
            a.WriteU32(c.SP + 0x5c, (uint)(c.RA));
            a.WriteU32(c.SP + 0x58, (uint)(c.S4));
            a.WriteU32(c.SP + 0x54, (uint)(c.S3));
            a.WriteU32(c.SP + 0x50, (uint)(c.S2));
            a.WriteU32(c.SP + 0x4c, (uint)(c.S1));
            a.WriteU32(c.SP + 0x48, (uint)(c.S0));
            // S3 and S0 are loaded once here and never reassigned, so every later S3+ and S0+
            // offset refers to these same two records.
            c.S3 = a.ReadU32(c.V0 + 0x80);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            if (c.V1 != 0) {
                // Copies the block's +0xC word into S0+0 and its +0x10 word into S0+8; both
                // branches store S0+8, and func_800804D0 is called only when the new S0+0 differs
                // from S0+4.
                c.V0 = a.ReadU32(c.V1 + 0xc);
                a.WriteU32(c.S0 + 0, (uint)(c.V0));
                c.A0 = c.V0;
                c.V1 = a.ReadU32(c.V1 + 0x10);
                c.V0 = a.ReadU32(c.S0 + 0x4);
                if (c.A0 == c.V0) {
                    a.WriteU32(c.S0 + 0x8, (uint)(c.V1));
                } else {
                    a.WriteU32(c.S0 + 0x8, (uint)(c.V1));
                    c.RA = 0x8007_e32c;
                    func_800804D0(c, m);
                }
                c.A0 = a.ReadU32(c.GP + 0x568);
                // The block's +0x65C word is copied into its +0x660 word whatever the outcome of
                // the test that follows.
                c.V0 = a.ReadU32(c.A0 + 0x65c);
                a.WriteU32(c.A0 + 0x660, (uint)(c.V0));
                c.V1 = a.ReadU32(c.S0 + 0x8);
                c.V0 = a.ReadU32(c.S0 + 0xc);
                // func_80080E54 runs, after the block's +0x654 word is cleared, when S0+8 differs
                // from S0+0xC or when +0x654 equals exactly 1; otherwise both the clear and the
                // call are skipped.
                if (c.V1 != c.V0) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.V1 = a.ReadU32(c.A0 + 0x654);
                    if (c.V1 != c.V0) {
                        goto L_8007E394;
                    }
                }
                a.WriteU32(c.A0 + 0x654, 0x0u);
                c.RA = 0x8007_e36c;
                func_80080E54(c, m);
            }
            L_8007E394:
            c.V1 = a.ReadU32(c.S0 + 0x0);
            // A value of 16 in the word at S0+0 triggers func_8008C830 on the sub-record at
            // S0+0x18.
            c.V0 = 16u;
            if (c.V1 == c.V0) {
                c.A0 = c.S0 + 0x18;
                c.RA = 0x8007_e384;
                func_8008C830(c, m);
            }
            // S2 holds the sub-record at S0+0x150 for the rest of the method; func_80081854
            // receives it, and the target selection below reads its flag halfword and its +8,
            // +0x14 and +0x3C fields.
            c.S2 = c.S0 + 0x150;
            c.RA = 0x8007_e38c;
            func_80082A10(c, m);
            c.A0 = c.S2;
            c.RA = 0x8007_e394;
            func_80081854(c, m);
            // A zero pointer at S0+0x1C0 skips both the scaled call and func_8008D5B8.
            c.V0 = a.ReadU32(c.S0 + 0x1c0);
            if (c.V0 == 0) {
                c.A0 = 0xfffe_0000u;
                goto L_8007E478;
            }
            // These lines build 0xFFFEFFFF (−65537); adding it to the block's +0x65C word and
            // comparing unsigned against 65534 admits only values 0x10001 through 0x1FFFF.
            // Example: 0x18000 gives 0x7FFF, which passes; 0x10000 wraps to 0xFFFFFFFF and fails,
            // so only func_8008D5B8 runs.
            c.A0 = 0xfffe_0000u;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.A0 = (c.A0 | 0xffff);
            c.V1 = a.ReadU32(c.V0 + 0x65c);
            c.V0 = 65534u;
            c.V1 = c.V1 + c.A0;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.RA = 0x8007_e3cc;
                func_800A43B8(c, m);
                // Multiplies the call's result by 0x55555556 and keeps the high word; subtracting
                // the sign word gives the quotient by 3, and subtracting three times that quotient
                // leaves the remainder. Example: 7 gives high word 2, and 7 − 6 = 1.
                c.V1 = 1431633920u;
                c.V1 = (c.V1 | 21846);
                long product_0 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product_0;
                c.HI = (uint)(product_0 >> 32);
                c.A0 = (uint)((int)((int)c.V0) >> 31);
                c.A1 = a.ReadU32(c.GP + 0x568);
                c.V1 = c.HI;
                c.A0 = c.V1 - c.A0;
                c.V1 = (uint)((int)c.A0) << 1;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                // The remainder times 4 selects one of three 4-byte entries in the table at
                // 0x8008E114; only the first three bytes of the entry are read.
                c.V0 = (uint)((int)c.V0) << 2;
                c.V1 = 2148401152u;
                c.V1 = c.V1 - 0x1eec;
                c.V0 = c.V0 + c.V1;
                // Each table byte is multiplied by the +0x65C word and shifted right 16, then
                // stored with WriteU8, which keeps only the low 8 bits. Example: byte 200 with
                // 0x10800 gives 200 × 67584 >> 16 = 206.
                c.A0 = a.ReadU8(c.V0 + 0x0);
                c.V1 = a.ReadU32(c.A1 + 0x65c);
                long product_1 = (long)(int)c.A0 * (long)(int)c.V1;
                c.LO = (uint)product_1;
                c.HI = (uint)(product_1 >> 32);
                c.V1 = c.LO;
                c.V1 = (uint)((int)((int)c.V1) >> 16);
                a.WriteU8(c.SP + 0x40, (byte)(c.V1));
                c.A0 = a.ReadU8(c.V0 + 0x1);
                c.V1 = a.ReadU32(c.A1 + 0x65c);
                long product_2 = (long)(int)c.A0 * (long)(int)c.V1;
                c.LO = (uint)product_2;
                c.HI = (uint)(product_2 >> 32);
                c.V1 = c.LO;
                c.V1 = (uint)((int)((int)c.V1) >> 16);
                a.WriteU8(c.SP + 0x41, (byte)(c.V1));
                c.V1 = a.ReadU8(c.V0 + 0x2);
                c.V0 = a.ReadU32(c.A1 + 0x65c);
                long product_3 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product_3;
                c.HI = (uint)(product_3 >> 32);
                c.A3 = (uint)(c.SP + 0x40);
                c.V1 = c.LO;
                c.V0 = (uint)((int)((int)c.V1) >> 16);
                a.WriteU8(c.SP + 0x42, (byte)(c.V0));
                c.V1 = a.ReadU32(c.A1 + 0x65c);
                c.V0 = 1u;
                // Arguments for func_80080C00: A0 is the S0+0x1C0 pointer, A1 is 15 × the +0x65C
                // word >> 16, A2 is 3 × it >> 16 (the shift of 1 comes from V0 = 1), A3 points at
                // the three scaled bytes, and SP+0x10 carries 1. Example: 0x18000 gives A1 = 22
                // and A2 = 4.
                a.WriteU32(c.SP + 0x10, (uint)(c.V0));
                c.A0 = a.ReadU32(c.S0 + 0x1c0);
                c.A1 = c.V1 << 4;
                c.A1 = c.A1 - c.V1;
                c.A1 = (uint)((int)((int)c.A1) >> 16);
                c.A2 = c.V1 << ((int)c.V0 & 31);
                c.A2 = c.A2 + c.V1;
                c.A2 = (uint)((int)((int)c.A2) >> 16);
                c.RA = 0x8007_e488;
                func_80080C00(c, m);
                c.V0 = a.ReadU32(c.S0 + 0x1c0);
                // When bit 0x200 of the halfword at +0x2C of the S0+0x1C0 object is set, the
                // rotation step is skipped and only func_8008D5B8 follows.
                c.V0 = a.ReadU16(c.V0 + 0x2c);
                c.V0 = (c.V0 & 512);
                if (c.V0 != 0) {
                    c.A0 = c.S0 + 0x198;
                } else {
                    c.A0 = c.S0 + 0x198;
                    c.V0 = a.ReadU32(c.GP + 0x568);
                    c.V1 = a.ReadU32(c.V0 + 0x65c);
                    c.A1 = c.S0 + 0x1a0;
                    // Advances the 12-bit value at S0+0x19A by 63 × the +0x65C word >> 16,
                    // wrapping into 0..4095. Example: 0x18000 adds 94, so 4050 becomes 48.
                    c.V0 = c.V1 << 6;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = a.ReadU16(c.S0 + 0x19a);
                    c.V0 = (uint)((int)((int)c.V0) >> 16);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = (c.V1 & 4095);
                    a.WriteU16(c.S0 + 0x19a, (ushort)(c.V1));
                    c.RA = 0x8007_e4d4;
                    func_800A7A3C(c, m);
                    // After func_800A7A3C runs on S0+0x198 and S0+0x1A0, the three words at
                    // S0+0x60..0x68 are copied into S0+0x1B4..0x1BC.
                    c.V0 = a.ReadU32(c.S0 + 0x60);
                    c.V1 = a.ReadU32(c.S0 + 0x64);
                    c.A0 = a.ReadU32(c.S0 + 0x68);
                    a.WriteU32(c.S0 + 0x1b4, (uint)(c.V0));
                    a.WriteU32(c.S0 + 0x1b8, (uint)(c.V1));
                    a.WriteU32(c.S0 + 0x1bc, (uint)(c.A0));
                }
            }
            c.A0 = a.ReadU32(c.S0 + 0x1c0);
            c.RA = 0x8007_e4f8;
            func_8008D5B8(c, m);
            // Paths with a zero S0+0x1C0 join here, having skipped func_8008D5B8.
            L_8007E478:
            c.A0 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
            c.A1 = a.ReadU32(c.S0 + 0xd0);
            c.RA = 0x8007_e508;
            func_8005C6CC(c, m);
            c.V1 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
            // Reloads the object pointer from 0x1F8000A4 and copies its words at +0x24, +0x28 and
            // +0x2C to SP+0x20..0x28; this point is the A0 passed to func_8003B088 in the later
            // steps.
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 0xa4);
            a.WriteU32(c.S0 + 0xd0, (uint)(c.V1));
            c.V1 = a.ReadU32(c.A0 + 0x24);
            a.WriteU32(c.SP + 0x20, (uint)(c.V1));
            c.A1 = a.ReadU32(c.A0 + 0x28);
            a.WriteU32(c.SP + 0x24, (uint)(c.A1));
            c.V1 = a.ReadU32(c.A0 + 0x2c);
            c.S4 = c.V0;
            a.WriteU32(c.SP + 0x28, (uint)(c.V1));
            c.V0 = a.ReadU32(c.A0 + 0x50);
            c.V1 = 2097152u;
            c.V0 = (c.V0 & c.V1);
            // The halfword at +0x58 of the object's +8 pointer is subtracted from the middle
            // coordinate; when bit 0x200000 of the object's +0x50 word is set it is sign-extended
            // and halved first by shifting left 16 and arithmetic right 17. Example: 300 becomes
            // 150, −300 becomes −150.
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 0x8);
                c.V0 = a.ReadU16(c.V0 + 0x58);
                c.V0 = (uint)((int)((int)c.V0) << 16);
                c.V0 = (uint)((int)((int)c.V0) >> 17);
            } else {
                c.V0 = a.ReadU32(c.A0 + 0x8);
                c.V0 = ((uint)(int)((short)a.ReadU16(c.V0 + 0x58)));
            }
            c.V0 = c.A1 - c.V0;
            a.WriteU32(c.SP + 0x24, (uint)(c.V0));
            // S0+0xD4 is a 16-bit countdown. After the decrement, a value of exactly 3 fires
            // func_8007A578(0, 0) and then func_8007A5D4 with 0x8008DE2C; any other value of zero
            // or above does nothing; below zero (0 wrapping to 0xFFFF) it reloads and fires the
            // pair with 0x8008DE10.
            c.V0 = a.ReadU16(c.S0 + 0xd4);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S0 + 0xd4, (ushort)(c.V0));
            c.V0 = (uint)((int)((int)c.V0) << 16);
            c.V1 = (uint)((int)((int)c.V0) >> 16);
            if ((int)c.V1 >= 0) {
                c.V0 = 3u;
                goto L_8007E634;
            }
            c.V0 = 3u;
            c.RA = 0x8007_e5ac;
            func_800A43B8(c, m);
            // The high word of V0 × 0xEA0EA0EB, plus V0, shifted right 6 and corrected by the
            // sign, is the quotient by 70; the shifts then build 70 × quotient, so V0 ends as the
            // remainder and the countdown restarts at 20..89 for a non-negative result. Example:
            // 100 gives 1, and 100 − 70 + 20 = 50.
            c.V1 = 3926786048u;
            c.V1 = (c.V1 | 41195);
            long product_4 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product_4;
            c.HI = (uint)(product_4 >> 32);
            c.A0 = 0u;
            c.A1 = (uint)(c.A0);
            c.V1 = (uint)((int)((int)c.V0) >> 31);
            c.T2 = c.HI;
            c.A2 = c.T2 + c.V0;
            c.A2 = (uint)((int)((int)c.A2) >> 6);
            c.A2 = c.A2 - c.V1;
            c.V1 = (uint)((int)c.A2) << 3;
            c.V1 = c.V1 + c.A2;
            c.V1 = (uint)((int)c.V1) << 2;
            c.V1 = c.V1 - c.A2;
            c.V1 = (uint)((int)c.V1) << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 20u;
            a.WriteU16(c.S0 + 0xd4, (ushort)(c.V0));
            c.RA = 0x8007_e5f8;
            func_8007A578(c, m);
            c.A0 = 0u;
            c.A1 = 2148401152u;
            c.A1 = c.A1 - 0x21f0;
            goto L_8007E678;
            // Reached with the decremented count still in V1 and V0 = 3; every path leaves A1 = 0,
            // so S1 starts as zero below.
            L_8007E634:
            if (c.V1 != c.V0) {
                c.A1 = 0u;
                goto L_8007E630;
            }
            c.A1 = 0u;
            c.A0 = 0u;
            c.A1 = (uint)(c.A0);
            c.RA = 0x8007_e61c;
            func_8007A578(c, m);
            c.A0 = 0u;
            c.A1 = 2148401152u;
            c.A1 = c.A1 - 0x21d4;
            L_8007E678:
            c.RA = 0x8007_e630;
            func_8007A5D4(c, m);
            c.A1 = 0u;
            L_8007E630:
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xea)));
            if (c.V0 == 0) {
                c.S1 = (uint)(c.A1);
                goto L_8007E6DC;
            }
            c.S1 = (uint)(c.A1);
            c.S1 = c.S0 + 0xe4;
            goto L_8007E6E0;
            L_8007E6DC:
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 0x11dc);
            c.V0 = (c.V0 & 257);
            if (c.V0 != 0) {
                c.V0 = 16u;
                goto L_8007E6F8;
            } else {
                c.V0 = 16u;
                c.A0 = a.ReadU32(c.GP + 0x568);
                c.V1 = a.ReadU32(c.A0 + 0xc);
                if (c.V1 != c.V0) {
                    goto L_8007E814;
                }
            }
            L_8007E6F8:
            a.WriteU16(c.S0 + 0x124, 0x0);
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
            a.WriteU16(c.S0 + 0x126, (ushort)(c.V0));
            goto L_8007EB88;
            L_8007E814:
            c.V0 = a.ReadU16(c.S2 + 0x0);
            c.V0 = (c.V0 & 1);
            if (c.V0 == 0) {
                c.V1 = 33423360u;
            } else {
                c.V1 = 33423360u;
                c.V0 = a.ReadU32(c.A0 + 0x674);
                c.V0 = (c.V0 & c.V1);
                if (c.V0 != 0) {
                    c.S1 = c.S2 + 0x14;
                    goto L_8007E6E0;
                }
            }
            // Bit 0x20 of the block's +0x66C word sets S0+0x124 to −500 and, when S4 has magnitude
            // 101 or more, sets S0+0x126 to S3+0x42 minus 1300 for S4 ≥ 0 or plus 1300 for
            // negative S4. Example: S4 = −150 has magnitude 150, so 1300 is added.
            c.V1 = a.ReadU32(c.GP + 0x568);
            c.V0 = a.ReadU32(c.V1 + 0x66c);
            c.V0 = c.V0 & 32;
            if (c.V0 != 0) {
                // Absolute value by sign mask: XOR with the sign word, then subtract it; −150
                // becomes 149, then 150.
                c.V1 = (uint)((int)((int)c.S4) >> 31);
                c.V0 = c.S4 ^ c.V1;
                c.V0 = c.V0 - c.V1;
                c.V0 = (uint)((int)((int)c.V0) < 101 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = 4294966796u;
                    goto L_8007E980;
                } else {
                    c.V0 = 4294966796u;
                    if ((int)c.S4 >= 0) {
                        c.V0 = 4294965996u;
                    } else {
                        c.V0 = 4294965996u;
                        c.V0 = 1300u;
                    }
                    a.WriteU16(c.S0 + 0x126, (ushort)(c.V0));
                    c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0x126)));
                    c.V1 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
                    c.V0 = c.V0 + c.V1;
                    a.WriteU16(c.S0 + 0x126, (ushort)(c.V0));
                    c.V0 = 4294966796u;
                }
                L_8007E980:
                a.WriteU16(c.S0 + 0x124, (ushort)(c.V0));
                goto L_8007EB88;
            }
            // A non-zero word at +0x6B8 or +0x6BC, or bit 0x2 of +0x674, zeroes S0+0x124, copies
            // S3+0x42 into S0+0x126 and reloads the S0+0xE2 countdown with 15.
            c.V0 = a.ReadU32(c.V1 + 0x6b8);
            if (c.V0 == 0) {
                c.V0 = a.ReadU32(c.V1 + 0x6bc);
                if (c.V0 == 0) {
                    c.V0 = a.ReadU32(c.V1 + 0x674);
                    c.V0 = (c.V0 & 2);
                    if (c.V0 == 0) {
                        goto L_8007E9F4;
                    }
                }
            }
            a.WriteU16(c.S0 + 0x124, 0x0);
            c.V1 = a.ReadU16(c.S3 + 0x42);
            c.V0 = 15u;
            a.WriteU16(c.S0 + 0xe2, (ushort)(c.V0));
            a.WriteU16(c.S0 + 0x126, (ushort)(c.V1));
            goto L_8007EB88;
            L_8007E9F4:
            c.V0 = a.ReadU16(c.S0 + 0xe2);
            c.V1 = c.V0 - 1u;
            c.V0 = (uint)((int)((int)c.V0) << 16);
            if ((int)c.V0 > 0) {
                a.WriteU16(c.S0 + 0xe2, (ushort)(c.V1));
                c.A0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xe0)));
                c.V1 = a.ReadU32(c.S0 + 0x1d4);
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0 && (c.V1 == 0 || (int)c.A0 >= 0)) {
                    goto L_8007EB58;
                }
            } else {
                a.WriteU16(c.S0 + 0xe2, (ushort)(c.V1));
            }
            // With a non-zero count, the new index is the call's result modulo the count, computed
            // unsigned, so it lies in 0..count−1. Example: result 17 with count 5 gives 2.
            c.V0 = a.ReadU32(c.S0 + 0x1d4);
            if (c.V0 != 0) {
                c.RA = 0x8007_e7c4;
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S0 + 0x1d4);
                if (c.V1 != 0) {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.V1 = c.HI;
                a.WriteU16(c.S0 + 0xe0, (ushort)(c.V1));
            } else {
                // With no entries, the index becomes −1 − (result & 3), that is −1 to −4. Unless
                // bit 0x2 of the word at the S2+8 pointer is set, −2 is replaced by −3 (A0 − 2
                // with A0 = −1).
                c.RA = 0x8007_e7e4;
                func_800A43B8(c, m);
                c.V0 = (c.V0 & 3);
                c.A0 = 0u - c.V0;
                c.V1 = c.A0 - 1u;
                a.WriteU16(c.S0 + 0xe0, (ushort)(c.V1));
                c.V0 = a.ReadU32(c.S2 + 0x8);
                c.V0 = a.ReadU32(c.V0 + 0x0);
                c.V0 = (c.V0 & 2);
                if (c.V0 != 0) {
                    c.V0 = (uint)((int)((int)c.V1) << 16);
                } else {
                    c.V0 = (uint)((int)((int)c.V1) << 16);
                    c.V0 = (uint)((int)((int)c.V0) >> 16);
                    c.V1 = 4294967294u;
                    if (c.V0 != c.V1) {
                        c.V0 = c.A0 + c.V1;
                    } else {
                        c.V0 = c.A0 + c.V1;
                        a.WriteU16(c.S0 + 0xe0, (ushort)(c.V0));
                    }
                }
                // For indices −3 and −4, S0+0x124 gets (result & 1023) − 650, in −650..373, and
                // S0+0x126 gets a new result & 4095; they stay as set because such indices skip
                // func_8003B088 below.
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xe0)));
                c.V0 = (uint)((int)c.V0 < -2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.RA = 0x8007_e840;
                    func_800A43B8(c, m);
                    c.V0 = (c.V0 & 1023);
                    c.V0 = c.V0 - 650u;
                    a.WriteU16(c.S0 + 0x124, (ushort)(c.V0));
                    c.RA = 0x8007_e850;
                    func_800A43B8(c, m);
                    c.V0 = (c.V0 & 4095);
                    a.WriteU16(c.S0 + 0x126, (ushort)(c.V0));
                }
            }
            c.RA = 0x8007_e860;
            func_800A43B8(c, m);
            // The same reciprocal pattern with 0x88888889 and shift 5 gives the quotient by 60
            // (the shifts build 60 × quotient), so S0+0xE2 restarts at 30..89 for a non-negative
            // result. Example: 125 gives 2, and 125 − 120 + 30 = 35.
            c.V1 = 2290614272u;
            c.V1 = (c.V1 | 34953);
            long product_5 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product_5;
            c.HI = (uint)(product_5 >> 32);
            c.V1 = (uint)((int)((int)c.V0) >> 31);
            c.T2 = c.HI;
            c.A0 = c.T2 + c.V0;
            c.A0 = (uint)((int)((int)c.A0) >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = (uint)((int)c.A0) << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1) << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 30u;
            a.WriteU16(c.S0 + 0xe2, (ushort)(c.V0));
            L_8007EB58:
            c.V1 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xe0)));
            c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);
            if (c.V0 != 0) {
                goto L_8007EB88;
            }
            if ((int)c.V1 < 0) {
                c.V0 = (uint)((int)c.V1) << 2;
                goto L_8007EB78;
            }
            // For an entry, the point is the +0x24..0x2C words of the entry's +0xC object, with
            // its +8 object's halfword at +0x58 subtracted from the middle word, built the same
            // way as the origin at SP+0x20.
            c.V0 = (uint)((int)((int)c.V1) << 2);
            c.V0 = c.S0 + c.V0;
            c.V0 = a.ReadU32(c.V0 + 0x4fc);
            c.V1 = a.ReadU32(c.V0 + 0xc);
            c.V0 = a.ReadU32(c.V1 + 0x24);
            a.WriteU32(c.SP + 0x30, (uint)(c.V0));
            c.A0 = a.ReadU32(c.V1 + 0x28);
            a.WriteU32(c.SP + 0x34, (uint)(c.A0));
            c.V0 = a.ReadU32(c.V1 + 0x2c);
            a.WriteU32(c.SP + 0x38, (uint)(c.V0));
            c.V0 = a.ReadU32(c.V1 + 0x8);
            c.V0 = ((uint)(int)((short)a.ReadU16(c.V0 + 0x58)));
            c.A1 = c.SP + 0x30;
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 0x34, (uint)(c.A0));
            goto L_8007E6E0;
            L_8007EB78:
            c.V0 = 4294967295u;
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU32(c.GP + 0x474);
                c.A1 = (uint)((int)c.V0 + 0x24);
            } else {
                c.V0 = a.ReadU32(c.S2 + 0x3c);
                c.A1 = (uint)((int)c.V0 + 0x38);
            }
            L_8007E6E0:
            if (c.S1 == 0) {
                c.A0 = c.S0 + 0x12c;
            } else {
                c.A0 = c.S0 + 0x12c;
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S1 + 0x0)));
                a.WriteU32(c.SP + 0x30, (uint)(c.V0));
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S1 + 0x2)));
                a.WriteU32(c.SP + 0x34, (uint)(c.V0));
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S1 + 0x4)));
                c.A1 = c.SP + 0x30;
                a.WriteU32(c.SP + 0x38, (uint)(c.V0));
            }
            c.A2 = c.S0 + 0x124;
            c.A3 = 1u;
            c.RA = 0x8007_e964;
            func_8003B088(c, m);
            L_8007EB88:
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xea)));
            c.A2 = a.ReadU16(c.S0 + 0xea);
            if ((int)c.V0 <= 0) {
                c.A0 = c.SP + 0x20;
            } else {
                c.A0 = c.SP + 0x20;
                c.A1 = c.SP + 0x30;
                c.V1 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xe4)));
                c.V0 = c.A2 - 1u;
                a.WriteU16(c.S0 + 0xea, (ushort)(c.V0));
                a.WriteU16(c.S0 + 0xd6, 0x0);
                a.WriteU16(c.S0 + 0xda, 0x0);
                a.WriteU32(c.SP + 0x30, (uint)(c.V1));
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xe6)));
                c.A2 = c.SP + 0x18;
                a.WriteU32(c.SP + 0x34, (uint)(c.V0));
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xe8)));
                c.A3 = 1u;
                a.WriteU32(c.SP + 0x38, (uint)(c.V0));
                c.RA = 0x8007_e9ac;
                func_8003B088(c, m);
                c.A0 = ((uint)(int)((short)a.ReadU16(c.SP + 0x1a)));
                c.A1 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
                c.RA = 0x8007_e9bc;
                func_8005C6CC(c, m);
                c.T0 = (uint)((int)((int)c.V0) >> 1);
                c.A1 = ((uint)(int)((short)a.ReadU16(c.SP + 0x18)));
                c.A0 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x40)));
                c.V0 = ((uint)(int)((short)a.ReadU16(c.SP + 0x1a)));
                c.V1 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
                c.A1 = c.A1 - c.A0;
                c.V0 = c.V0 - c.V1;
                c.A0 = c.V0 + c.T0;
                goto L_8007ED20;
            }
            // A non-zero S0+0xD6 runs a stepped sequence instead. On its first step (S0+0xDA = 0)
            // func_8005C6CC(0, S0+0x94) is added into S0+0xD6, and S0+0xDC is seeded with S0+0x94
            // shifted left 16.
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xd6)));
            if (c.V0 != 0) {
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xda)));
                if (c.V0 == 0) {
                    c.A1 = a.ReadU32(c.S0 + 0x94);
                    c.A0 = 0u;
                    c.RA = 0x8007_ea0c;
                    func_8005C6CC(c, m);
                    c.V1 = a.ReadU16(c.S0 + 0xd6);
                    c.A0 = a.ReadU32(c.S0 + 0x94);
                    a.WriteU16(c.S0 + 0xda, 0x0);
                    c.V1 = c.V1 + c.V0;
                    c.A0 = (uint)((int)((int)c.A0) << 16);
                    a.WriteU16(c.S0 + 0xd6, (ushort)(c.V1));
                    a.WriteU32(c.S0 + 0xdc, (uint)(c.A0));
                }
                // Each step adds func_8005AF44(1, S0+0xD6, S0+0xD8, S0+0xDA) to S0+0xDC and
                // advances S0+0xDA; reaching S0+0xD8 clears S0+0xD6 and S0+0xDA, ending the
                // sequence. Example: with S0+0xD8 = 4 the sequence lasts four calls.
                c.A1 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xd6)));
                c.A2 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xd8)));
                c.A3 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xda)));
                c.A0 = 1u;
                c.RA = 0x8007_ea3c;
                func_8005AF44(c, m);
                c.V1 = a.ReadU32(c.S0 + 0xdc);
                c.A0 = a.ReadU16(c.S0 + 0xda);
                c.V1 = c.V1 + c.V0;
                c.A0 = c.A0 + 1u;
                a.WriteU16(c.S0 + 0xda, (ushort)(c.A0));
                c.A0 = (uint)((int)((int)c.A0) << 16);
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xd8)));
                c.A0 = (uint)((int)((int)c.A0) >> 16);
                if (c.A0 != c.V0) {
                    a.WriteU32(c.S0 + 0xdc, (uint)(c.V1));
                } else {
                    a.WriteU32(c.S0 + 0xdc, (uint)(c.V1));
                    a.WriteU16(c.S0 + 0xd6, 0x0);
                    a.WriteU16(c.S0 + 0xda, 0x0);
                }
                // S0+0x90 is zeroed and S0+0x94 takes the signed halfword at S0+0xDE; the jump
                // skips the averaging rings and both clamps.
                c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xde)));
                a.WriteU32(c.S0 + 0x90, 0x0);
                a.WriteU32(c.S0 + 0x94, (uint)(c.V0));
                goto L_8007EF38;
            }
            // With bit 0x8000 or 0x1 of the block's +0x674 word set, the point comes from the
            // S0+0x1D4 16-byte entries starting at S0+0x1DC; if the count is not positive, both
            // offsets become 0.
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = a.ReadU32(c.V0 + 0x674);
            c.V0 = (c.V1 & 32769);
            if (c.V0 == 0) {
                c.V0 = c.V1 & 8192;
            } else {
                c.V0 = c.V1 & 8192;
                c.T0 = a.ReadU32(c.S0 + 0x1d4);
                if ((int)c.T0 <= 0) {
                    c.A0 = c.S0 + 0x1dc;
                    goto L_8007EC3C;
                }
                c.A0 = c.S0 + 0x1dc;
                // Each pass steps 16 bytes and decrements T0; the first entry whose halfword at +4
                // has bit 0x8 clear supplies the point from its +0xC object, and when every entry
                // has the bit set both offsets become 0.
                L_8007ECA0:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.A0 + 0x4);
                c.V0 = c.V0 & 8;
                if (c.V0 == 0) {
                    c.T0 = c.T0 - 1u;
                    goto L_8007ECC4;
                }
                c.T0 = c.T0 - 1u;
                if ((int)c.T0 > 0) {
                    c.A0 = c.A0 + 16u;
                    goto L_8007ECA0;
                }
                c.A0 = c.A0 + 16u;
                c.A1 = 0u;
                goto L_8007ED18;
                L_8007ECC4:
                c.V0 = a.ReadU32(c.A0 + 0xc);
                c.V0 = a.ReadU32(c.V0 + 0x24);
                a.WriteU32(c.SP + 0x30, (uint)(c.V0));
                c.V0 = a.ReadU32(c.A0 + 0xc);
                c.V1 = a.ReadU32(c.V0 + 0x28);
                a.WriteU32(c.SP + 0x34, (uint)(c.V1));
                c.V0 = a.ReadU32(c.A0 + 0xc);
                c.V0 = a.ReadU32(c.V0 + 0x2c);
                a.WriteU32(c.SP + 0x38, (uint)(c.V0));
                c.V0 = a.ReadU32(c.A0 + 0xc);
                c.V0 = a.ReadU32(c.V0 + 0x8);
                c.V0 = ((uint)(int)((short)a.ReadU16(c.V0 + 0x58)));
                c.V1 = c.V1 - c.V0;
                a.WriteU32(c.SP + 0x34, (uint)(c.V1));
                goto L_8007ED08;
            }
            // Otherwise bit 0x2000 of +0x674, or a clear bit 0x1 in S2+0, gives zero offsets; else
            // the point is the three halfwords at S2+0x14.
            if (c.V0 != 0) {
                c.A1 = 0u;
                goto L_8007ED18;
            }
            c.A1 = 0u;
            c.V0 = a.ReadU16(c.S2 + 0x0);
            c.V0 = (c.V0 & 1);
            if (c.V0 == 0) {
                goto L_8007ED18;
            }
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S2 + 0x14)));
            a.WriteU32(c.SP + 0x30, (uint)(c.V0));
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S2 + 0x16)));
            a.WriteU32(c.SP + 0x34, (uint)(c.V0));
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S2 + 0x18)));
            a.WriteU32(c.SP + 0x38, (uint)(c.V0));
            L_8007ED08:
            c.A0 = c.SP + 0x20;
            c.A1 = c.SP + 0x30;
            c.A2 = c.SP + 0x18;
            c.A3 = 1u;
            c.RA = 0x8007_eb80;
            func_8003B088(c, m);
            c.A1 = ((uint)(int)((short)a.ReadU16(c.SP + 0x18)));
            c.V1 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x40)));
            c.A0 = ((uint)(int)((short)a.ReadU16(c.SP + 0x1a)));
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S3 + 0x42)));
            c.A1 = c.A1 - c.V1;
            c.A0 = c.A0 - c.V0;
            goto L_8007ED20;
            L_8007EC3C:
            c.A1 = 0u;
            L_8007ED18:
            c.A0 = (uint)(c.A1);
            L_8007ED20:
            c.A1 = c.A1 + 2048u;
            c.A1 = (c.A1 & 4095);
            c.A0 = c.A0 + 2048u;
            c.A2 = 2148466688u;
            c.A0 = (c.A0 & 4095);
            // T0 = 3 × S4 goes into slot (same word & 15) of the 16-entry ring at S0+0xB0, or 0
            // when its magnitude is 513 or more. Example: S4 = 150 stores 450; S4 = 200 gives 600
            // and stores 0.
            c.V1 = c.S4 << 1;
            c.V0 = a.ReadU32(c.A2 - 0x11e4);
            c.T0 = c.V1 + c.S4;
            c.V0 = (c.V0 & 3);
            c.V0 = (uint)((int)c.V0) << 1;
            c.V0 = c.S0 + c.V0;
            a.WriteU16(c.V0 + 0xa0, (ushort)(c.A1));
            c.V0 = a.ReadU32(c.A2 - 0x11e4);
            c.V1 = (uint)((int)((int)c.T0) >> 31);
            c.V0 = (c.V0 & 3);
            c.V0 = (uint)((int)c.V0) << 1;
            c.V0 = c.S0 + c.V0;
            a.WriteU16(c.V0 + 0xa8, (ushort)(c.A0));
            c.V0 = c.T0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)((int)c.V0) < 513 ? 1 : 0);
            if (c.V0 != 0) {
                c.T1 = 0u;
            } else {
                c.T1 = 0u;
                c.T0 = 0u;
            }
            c.A0 = (uint)(c.T1);
            c.A1 = (uint)(c.T1);
            c.A3 = 3u;
            c.V0 = a.ReadU32(c.A2 - 0x11e4);
            c.A2 = c.S0 + 0x6;
            c.V0 = (c.V0 & 15);
            c.V0 = (uint)((int)c.V0) << 1;
            c.V0 = c.S0 + c.V0;
            a.WriteU16(c.V0 + 0xb0, (ushort)(c.T0));
            // Sums the four signed halfwords at S0+0xA0..0xA6 into A1 and at S0+0xA8..0xAE into
            // A0, reading from the top slot down while A3 counts 3 to 0.
            loop_0:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = ((uint)(int)((short)a.ReadU16(c.A2 + 0xa0)));
            c.V1 = ((uint)(int)((short)a.ReadU16(c.A2 + 0xa8)));
            c.A2 = c.A2 - 2u;
            c.A3 = c.A3 - 1u;
            c.A1 = c.A1 + c.V0;
            if ((int)c.A3 >= 0) {
                c.A0 = c.A0 + c.V1;
                goto loop_0;
            }
            c.A0 = c.A0 + c.V1;
            c.A3 = 15u;
            c.V1 = c.S0 + 0x1e;
            // Sums the sixteen signed halfwords at S0+0xB0..0xCE into T1 the same way.
            L_8007EE18:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = ((uint)(int)((short)a.ReadU16(c.V1 + 0xb0)));
            c.V1 = c.V1 - 2u;
            c.A3 = c.A3 - 1u;
            if ((int)c.A3 >= 0) {
                c.T1 = c.T1 + c.V0;
                goto L_8007EE18;
            }
            c.T1 = c.T1 + c.V0;
            // Averages by shifting right 2 and removes the 2048 bias, masking back to 0..4095, so
            // a negative average comes out as 4096 plus it. Example: four −100 entries store 1948
            // each, the average is 1948, minus 2048 gives −100, masked to 3996. S0+0x98 gets the
            // 16-entry sum shifted right 4.
            c.V0 = (uint)((int)((int)c.A1) >> 2);
            c.V0 = c.V0 - 2048u;
            c.V0 = (c.V0 & 4095);
            a.WriteU32(c.S0 + 0x90, (uint)(c.V0));
            c.V0 = (uint)((int)((int)c.A0) >> 2);
            c.V0 = c.V0 - 2048u;
            c.V0 = (c.V0 & 4095);
            a.WriteU32(c.S0 + 0x94, (uint)(c.V0));
            c.V0 = (uint)((int)((int)c.T1) >> 4);
            c.A0 = a.ReadU32(c.GP + 0x568);
            // The limits at SP+0x18/0x1A/0x1C are 500, 800, 500 when any bit of 0x1FE0000 in the
            // block's +0x674 word is set, else 250, 400, 250.
            c.V1 = 500u;
            a.WriteU32(c.S0 + 0x98, (uint)(c.V0));
            c.V0 = 800u;
            a.WriteU16(c.SP + 0x18, (ushort)(c.V1));
            a.WriteU16(c.SP + 0x1a, (ushort)(c.V0));
            a.WriteU16(c.SP + 0x1c, (ushort)(c.V1));
            c.V0 = a.ReadU32(c.A0 + 0x674);
            c.V1 = 33423360u;
            c.V0 = (c.V0 & c.V1);
            if (c.V0 != 0) {
                c.V1 = 250u;
            } else {
                c.V1 = 250u;
                c.V0 = 400u;
                a.WriteU16(c.SP + 0x18, (ushort)(c.V1));
                a.WriteU16(c.SP + 0x1a, (ushort)(c.V0));
                a.WriteU16(c.SP + 0x1c, (ushort)(c.V1));
            }
            // Clamps S0+0x90. At 2048 or below, the cap is SP+0x1C times the halfword at +2 of
            // entry (S0+0x94 & 4095) of the 4-byte table at 0x800911E0, shifted right 12, and a
            // larger value is lowered to it. Example: limit 500 and entry 2048 give a cap of 250.
            c.A0 = a.ReadU32(c.S0 + 0x90);
            c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = 2148401152u;
            } else {
                // Above 2048, a value below 4096 − SP+0x18 is raised to that bound. Example: with
                // limit 500, 3000 becomes 3596 and 4000 stays.
                c.V1 = 2148401152u;
                c.V0 = ((uint)(int)((short)a.ReadU16(c.SP + 0x18)));
                c.V1 = 4096u;
                c.V1 = c.V1 - c.V0;
                c.V0 = (uint)((int)((int)c.A0) < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    goto L_8007EF2C;
                }
                a.WriteU32(c.S0 + 0x90, (uint)(c.V1));
                goto L_8007EF2C;
            }
            c.V0 = a.ReadU32(c.S0 + 0x94);
            c.V1 = c.V1 + 4576u;
            c.V0 = (c.V0 & 4095);
            c.V0 = (uint)((int)c.V0) << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = ((uint)(int)((short)a.ReadU16(c.SP + 0x1c)));
            c.V0 = ((uint)(int)((short)a.ReadU16(c.V0 + 0x2)));
            long product_6 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product_6;
            c.HI = (uint)(product_6 >> 32);
            c.T2 = c.LO;
            c.T0 = (uint)((int)((int)c.T2) >> 12);
            c.V0 = (uint)((int)((int)c.T0) < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                a.WriteU32(c.S0 + 0x90, (uint)(c.T0));
            }
            L_8007EF2C:
            c.A0 = a.ReadU32(c.S0 + 0x94);
            c.V0 = (uint)((int)c.A0 < 2049 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = 4096u;
            } else {
                c.V1 = 4096u;
                c.V0 = ((uint)(int)((short)a.ReadU16(c.SP + 0x1a)));
                c.V1 = c.V1 - c.V0;
                c.V0 = (uint)((int)((int)c.A0) < (int)c.V1 ? 1 : 0);
                goto L_8007EF30;
            }
            c.V1 = ((uint)(int)((short)a.ReadU16(c.SP + 0x1a)));
            c.V0 = (uint)((int)((int)c.V1) < (int)c.A0 ? 1 : 0);
            L_8007EF30:
            if (c.V0 != 0) {
                a.WriteU32(c.S0 + 0x94, (uint)(c.V1));
            }
            L_8007EF38:
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xf2)));
            c.A2 = a.ReadU16(c.S0 + 0xf2);
            if (c.V0 == 0) {
                c.A0 = c.SP + 0x20;
                goto L_8007EF50;
            }
            c.A0 = c.SP + 0x20;
            c.A1 = c.SP + 0x30;
            c.V1 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xec)));
            c.V0 = c.A2 - 1u;
            a.WriteU16(c.S0 + 0xf2, (ushort)(c.V0));
            a.WriteU32(c.SP + 0x30, (uint)(c.V1));
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xee)));
            c.A2 = c.SP + 0x18;
            a.WriteU32(c.SP + 0x34, (uint)(c.V0));
            c.V0 = ((uint)(int)((short)a.ReadU16(c.S0 + 0xf0)));
            c.A3 = 0u;
            a.WriteU32(c.SP + 0x38, (uint)(c.V0));
            c.RA = 0x8007_edb4;
            func_8003B088(c, m);
            c.V0 = a.ReadU16(c.SP + 0x1a);
            a.WriteU16(c.S3 + 0x46, (ushort)(c.V0));
            c.V0 = a.ReadU32(c.S3 + 0x0);
            c.V1 = 393216u;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.S3 + 0x0, (uint)(c.V0));
            L_8007EF50:
            c.V0 = a.ReadU32(c.S3 + 0x80);
            if (c.V0 != 0) {
                c.V0 = a.ReadU16(c.V0 + 0x8);
                c.V1 = a.ReadU32(c.GP + 0x7c0);
                c.V0 = (uint)((int)((int)c.V0) << 2);
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU32(c.V0 + 0x0);
                c.V0 = a.ReadU16(c.V0 + 0x0);
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 0x283c;
                c.V0 = (c.V0 & 28672);
                c.V0 = (uint)((int)c.V0) >> 12;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU8(c.V0 + 0x0);
                c.V0 = (c.V0 & 16);
                if (c.V0 != 0) {
                    c.V1 = a.ReadU32(c.GP + 0x568);
                    c.V0 = a.ReadU32(c.V1 + 0x6e4);
                    c.V0 = c.V0 | 6215;
                    a.WriteU32(c.V1 + 0x6e4, (uint)(c.V0));
                }
            }
            // Restores RA and S0–S4 from the frame and releases its 96 bytes, matching the saves
            // made at entry.
            c.RA = a.ReadU32(c.SP + 0x5c);
            c.S4 = a.ReadU32(c.SP + 0x58);
            c.S3 = a.ReadU32(c.SP + 0x54);
            c.S2 = a.ReadU32(c.SP + 0x50);
            c.S1 = a.ReadU32(c.SP + 0x4c);
            c.S0 = a.ReadU32(c.SP + 0x48);
            c.SP = (uint)(int)((int)c.SP + 96);
            return;
        }
    }
}
