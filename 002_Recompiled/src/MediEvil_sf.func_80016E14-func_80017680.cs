/*
 * Each method works on the emulated CPU registers in CpuContext and on memory through PSMemory.
 * Arguments travel in A0–A3 and in stack slots from SP+0x10, and results come back in V0. RA and
 * any S registers a method uses are saved in its stack frame and restored before it returns. Every
 * method starts from the record whose address is stored at 0x1F8000A4 (R below), its sub-record at
 * R+0x90 (S), and an index i taken from byte 6 of the object at R+0x0C, which selects entries in
 * tables near 0x800197E8. func_80016E14 and one branch of func_80016F68 set the same bit and flag
 * byte in opposite directions. func_800173F0 and func_80017494 queue a code that func_80017140
 * later delivers, func_800174F8 resets their step values, and func_80017680 advances a field that
 * func_80016F68 seeds.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_sf {
        /// <summary>
        /// Clears bit 0x800 on the two objects that func_8005BB9C returns for entry i, sets the
        /// flag byte for i to 1 and, when bit 0x20 of R+0x4C is set, runs a chain of three calls
        /// using the halfwords at R+0x24, R+0x28 and R+0x2C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016E14(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // The 0x20-byte frame holds S0 at SP+0x18 and RA at SP+0x1C; SP+0x10 and SP+0x14 are
            // the outgoing stack argument slots filled below.
            c.SP = c.SP - 0x20;
            a.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            a.WriteU32(c.SP + 0x1C, c.RA);
            c.V0 = a.ReadU32(c.V0 + 0x90);
            // A0 is the word at offset 0x0C of S. Zero skips func_80042A34; otherwise it gets A1 =
            // 0xFFFFFFFD, which is -3 as a signed value.
            c.A0 = a.ReadU32(c.V0 + 0x0C);

            if (c.A0 != 0) {
                c.A1 = 0xFFFFFFFD;
                // RA is given the return address before each call; because these methods save RA
                // on entry and restore it on exit, a caller's RA survives nested calls.
                c.RA = 0x80016E48;
                MediEvil_game.func_80042A34(c, m);
            }

            // R is read again because V0 was overwritten. 0x80020000 - 0x6810 = 0x800197F0 is a
            // halfword table indexed by i * 2, so i = 3 reads the halfword at 0x800197F6.
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x0C);
            c.V1 = 0x80020000;
            c.V0 = a.ReadU8(c.V0 + 0x06);
            c.V1 = c.V1 - 0x6810;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU16(c.V0);
            c.RA = 0x80016E74;
            MediEvil_game.func_8005BB9C(c, m);
            // func_8005BB9C returns an address in V0. The 0xF7FF mask clears bit 0x800 of its
            // halfword at +0x20, and func_80016F68 sets that bit again for state 18.
            c.V1 = c.V0;
            c.V0 = a.ReadU16(c.V1 + 0x20);
            c.A0 = 0x800F0000;
            c.V0 = c.V0 & 0xF7FF;
            a.WriteU16(c.V1 + 0x20, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            // The byte at 0x80019874 + i holds an offset k, and the byte at 0x800EE92C + k + 8 is
            // set to 1 (0x800F0000 - 0x16D4 = 0x800EE92C). func_80016F68 writes 0 to the same
            // place.
            c.A0 = c.A0 - 0x16D4;
            c.V1 = a.ReadU32(c.V0 + 0x0C);
            c.V0 = 0x80020000;
            c.V1 = a.ReadU8(c.V1 + 0x06);
            c.V0 = c.V0 - 0x678C;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1);
            c.V1 = 0x1;
            c.V0 = c.V0 + c.A0;
            a.WriteU8(c.V0 + 0x8, (byte)c.V1);
            // This repeats the lookup with the halfword table at 0x80019878 (0x80020000 - 0x6788),
            // so a second object has bit 0x800 cleared.
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x0C);
            c.V1 = 0x80020000;
            c.V0 = a.ReadU8(c.V0 + 0x06);
            c.V1 = c.V1 - 0x6788;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU16(c.V0);
            c.RA = 0x80016EE0;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = c.V0;
            c.V0 = a.ReadU16(c.V1 + 0x20);
            c.A0 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = c.V0 & 0xF7FF;
            a.WriteU16(c.V1 + 0x20, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x4C);
            c.V0 = c.V0 & 0x20;

            // The arguments are A0 = 0x11 and A1 = 2 when i is 0, otherwise 0, because the < 1
            // test gives 1 and is shifted left once. A2 and A3 are the halfwords at R+0x24 and
            // R+0x28, and the stack slots hold the halfword at R+0x2C and a zero.
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 0x0C);
                c.A2 = a.ReadU16(c.A0 + 0x24);
                c.A3 = a.ReadU16(c.A0 + 0x28);
                c.A1 = a.ReadU8(c.V0 + 0x06);
                c.V0 = a.ReadU16(c.A0 + 0x2C);
                c.A0 = 0x11;
                a.WriteU32(c.SP + 0x14, 0);
                c.A1 = c.A1 < 1 ? 1u : 0u;
                c.A1 = c.A1 << 1;
                a.WriteU32(c.SP + 0x10, c.V0);
                c.RA = 0x80016F34;
                MediEvil_game.func_80043434(c, m);
                // 0x800F0000 - 0x1670 = 0x800EE990, so bit 0x40000 is set in the word at
                // 0x800EE9B8 after func_80043434 and before the next two calls.
                c.V1 = 0x800F0000;
                c.V1 = c.V1 - 0x1670;
                c.V0 = a.ReadU32(c.V1 + 0x28);
                c.A0 = 0x40000;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.V1 + 0x28, c.V0);
                c.RA = 0x80016F50;
                MediEvil_game.func_800434EC(c, m);
                c.RA = 0x80016F58;
                MediEvil_game.func_8002EAD0(c, m);
            }

            c.RA = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x20;
        }

        /// <summary>
        /// Updates bit 0x4 of two halfwords from byte R+0x5C, then acts on that byte. 16 stores
        /// 0x5A in R+0x62 and calls func_80048548(0xA1, 1). 17 reseeds S+0x1C..S+0x24 and calls
        /// func_80048548(0x8E, 1). 18 reverses changes made by func_80016E14, and any other value
        /// does nothing more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016F68(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x14, c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            // V1 is the byte at R+0x5C read unsigned; A2 keeps S for the state-17 branch.
            c.V1 = a.ReadU8(c.A0 + 0x5C);
            c.A2 = a.ReadU32(c.A0 + 0x90);
            // The unsigned test V1 - 14 < 2 holds only for 14 and 15, because smaller values wrap
            // to large numbers (13 gives 0xFFFFFFFF). The third accepted value, 17, is tested on
            // the sign-extended byte.
            c.V0 = c.V1 - 0xE;
            c.V0 = c.V0 < 2 ? 1u : 0u;

            if (c.V0 == 0) {
                c.V0 = c.V1 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = 0x11;
                if (c.V0 != c.V1) goto l0x80016fcc;
            }

            // For 14, 15 or 17, bit 0x4 is set in the halfwords at +0xAE and +0x10E of the object
            // whose address is word 4 of the block at R+0x7C. The write at l0x80016fe8 stores the
            // +0x10E value for both paths.
            c.V0 = a.ReadU32(c.A0 + 0x7C);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU16(c.V1 + 0xAE);
            c.V0 = c.V0 | 0x4;
            a.WriteU16(c.V1 + 0xAE, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x7C);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU16(c.V1 + 0x10E);
            c.V0 = c.V0 | 0x4;
            goto l0x80016fe8;
        l0x80016fcc:
            c.V0 = a.ReadU32(c.A0 + 0x7C);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU16(c.V1 + 0xAE);
            c.V0 = c.V0 & 0xFFFB;
            a.WriteU16(c.V1 + 0xAE, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x7C);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU16(c.V1 + 0x10E);
            c.V0 = c.V0 & 0xFFFB;
        l0x80016fe8:
            a.WriteU16(c.V1 + 0x10E, (ushort)c.V0);
            c.S0 = 0x1F800000;
            c.A0 = a.ReadU32(c.S0 + 0xA4);
            // The second dispatch uses the sign-extended byte. 17 leaves the if to the code after
            // it, 16 reaches l0x80017070, 18 reaches l0x80017048, and every other value goes to
            // the exit.
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5C);
            c.V0 = 0x11;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 0x12 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 0x12 ? 1 : 0);
                if (c.V0 == 0) c.V0 = 0x10;
                else {
                    c.V0 = 0x10;
                    if (c.V1 == c.V0) {
                        c.V0 = 0x5A;
                        goto l0x80017070;
                    }
                    c.V0 = 0x5A;
                    goto l0x800170b8;
                }
                c.V0 = 0x12;
                if (c.V1 == c.V0) {
                    c.V1 = 0x80020000;
                    goto l0x80017048;
                }
                c.V1 = 0x80020000;
                goto l0x800170b8;
            l0x80017070:
                a.WriteU16(c.A0 + 0x62, (ushort)c.V0);
                c.A0 = 0xA1;
                c.A1 = 0x1;
                c.RA = 0x8001707C;
                MediEvil_game.func_80048548(c, m);
                goto l0x800170b8;
            }
            // State 17 puts the signed halfword at +0x42 of the object at R+0x80 into the upper 16
            // bits of S+0x1C and zeroes S+0x20 and S+0x24. func_80017680 then counts from 0 and
            // writes (S+0x1C >> 16) & 0xFFF back to that same +0x42 field; for example, 0x0123
            // becomes 0x01230000.
            c.V0 = a.ReadU32(c.A0 + 0x80);
            c.A0 = 0x8E;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x42);
            c.A1 = 0x1;
            a.WriteU32(c.A2 + 0x20, 0);
            a.WriteU32(c.A2 + 0x24, 0);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A2 + 0x1C, c.V0);
            c.RA = 0x800170A8;
            MediEvil_game.func_80048548(c, m);
            goto l0x800170b8;
        l0x80017048:
            c.V0 = a.ReadU32(c.A0 + 0xC);
            c.V0 = a.ReadU8(c.V0 + 0x06);
            c.V1 = c.V1 - 0x6810;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU16(c.V0);
            c.RA = 0x800170D4;
            MediEvil_game.func_8005BB9C(c, m);
            c.A1 = 0x800F0000;
            c.V1 = a.ReadU16(c.V0 + 0x20);
            c.A0 = a.ReadU32(c.S0 + 0xA4);
            c.V1 = c.V1 | 0x800;
            a.WriteU16(c.V0 + 0x20, (ushort)c.V1);
            c.V1 = a.ReadU32(c.A0 + 0x4C);
            c.V0 = a.ReadU32(c.A0 + 0x50);
            c.V1 = c.V1 | 0x40;
            a.WriteU32(c.A0 + 0x4C, c.V1);
            c.V1 = a.ReadU32(c.A0 + 0xC);
            c.V0 = c.V0 | 0x1000;
            a.WriteU32(c.A0 + 0x50, c.V0);
            c.V0 = 0x80020000;
            c.V1 = a.ReadU8(c.V1 + 0x06);
            c.V0 = c.V0 - 0x678C;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1);
            c.A1 = c.A1 - 0x16D4;
            c.V0 = c.V0 + c.A1;
            a.WriteU8(c.V0 + 0x8, (byte)0);
            c.V1 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = 0x5A;
            a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        l0x800170b8:
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Sets S+0x18 from the sign of a two-term product, may pass a table entry pair to
        /// func_8002FA8C, updates bits in R+0x34 and a +0x4E halfword, and delivers a code queued
        /// by func_800173F0 or func_80017494.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017140(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;
            // A2 is the word at 0x800EDB3C (0x800F0000 - 0x24C4). The object at A2+0x530 supplies
            // three words, from which R+0x24, R+0x28 and R+0x2C are subtracted.
            c.A2 = a.ReadU32(c.V0 - 0x24C4);
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            c.SP = c.SP - 0x28;
            a.WriteU32(c.SP + 0x24, c.RA);
            a.WriteU32(c.SP + 0x20, c.S0);
            c.V1 = a.ReadU32(c.A2 + 0x530);
            c.V0 = a.ReadU32(c.A0 + 0x24);
            c.A1 = a.ReadU32(c.V1 + 0x24);
            c.S0 = a.ReadU32(c.A0 + 0x90);
            // The three differences go to SP+0x10, SP+0x14 and SP+0x18 in the 0x28-byte frame.
            c.A1 = c.A1 - c.V0;
            a.WriteU32(c.SP + 0x10, c.A1);
            c.V0 = a.ReadU32(c.A2 + 0x530);
            c.V1 = a.ReadU32(c.A0 + 0x28);
            c.V0 = a.ReadU32(c.V0 + 0x28);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = a.ReadU32(c.A2 + 0x530);
            c.V1 = a.ReadU32(c.V0 + 0x2C);
            c.V0 = a.ReadU32(c.A0 + 0x2C);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 0x18, c.V1);
            // The test computes dx * signed(R+0x14) + dz * signed(R+0x20), keeping the low 32 bits
            // of each 64-bit product. For example, dx = 10, R+0x14 = 3, dz = -4 and R+0x20 = 5
            // give 30 - 20 = 10 > 0, so S+0x18 = 1; a sum of zero or less stores 0.
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x14);
            long mult1 = (long)((int)c.A1) * ((int)c.V0);
            c.LO = (uint)mult1;
            c.HI = (uint)(mult1 >> 32);
            c.A1 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 0x20);
            long mult2 = (long)((int)c.V1) * ((int)c.V0);
            c.LO = (uint)mult2;
            c.HI = (uint)(mult2 >> 32);
            c.V0 = c.LO;
            c.V0 = c.A1 + c.V0;

            if ((int)c.V0 <= 0) {
                c.V0 = 0x1;
            } else {
                c.V0 = 0x1;
                a.WriteU32(c.S0 + 0x18, c.V0);
                goto l0x800171bc;
            }
            a.WriteU32(c.S0 + 0x18, 0x0);
        l0x800171bc:
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            // The table call is skipped when the signed byte R+0x5C is 13, when either of bits
            // 0x140 is set in word 0x66C of the block at 0x800EDB3C, or when the word at the
            // address stored in 0x800EDA58 is not 0x15.
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5C);
            c.V0 = 0xD;
            if (c.V1 == c.V0) {
                c.V0 = 0x800F0000;
            } else {
                c.V0 = 0x800F0000;
                c.V0 = a.ReadU32(c.V0 - 0x24C4);
                c.V0 = a.ReadU32(c.V0 + 0x66C);
                c.V0 = c.V0 & 0x140;
                if (c.V0 != 0) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.V0 = a.ReadU32(c.V0 - 0x25A8);
                    c.V1 = a.ReadU32(c.V0);
                    c.V0 = 0x15;
                    if (c.V1 != c.V0) {
                        c.V0 = 0x1;
                    } else {
                        c.V0 = 0x1;
                        c.V1 = a.ReadU32(c.S0 + 0x18);
                        if (c.V1 == c.V0) {
                            // S+0x18 = 1 picks the tables at 0x800197F4 and 0x80019814; otherwise
                            // the tables at 0x80019834 and 0x80019854 are used. Both are indexed
                            // by i * 16, so i = 1 passes 0x80019804 and 0x80019824 in A0 and A1.
                            c.V0 = a.ReadU32(c.A0 + 0xC);
                            c.A0 = 0x80020000;
                            c.A0 = c.A0 - 0x680C;
                            c.A1 = 0x80020000;
                            c.V0 = a.ReadU8(c.V0 + 0x06);
                            c.A1 = c.A1 - 0x67EC;
                        } else {
                            c.V0 = a.ReadU32(c.A0 + 0xC);
                            c.A0 = 0x80020000;
                            c.A0 = c.A0 - 0x67CC;
                            c.A1 = 0x80020000;
                            c.V0 = a.ReadU8(c.V0 + 0x06);
                            c.A1 = c.A1 - 0x67AC;
                        }
                        c.V0 = c.V0 << 4;
                        c.A0 = c.V0 + c.A0;
                        c.A1 = c.V0 + c.A1;
                        c.RA = 0x80017284;
                        MediEvil_game.func_8002FA8C(c, m);
                    }
                }
            }
            // For state 14 or 15 with both S+0x18 and S+0x0C zero, bits 0xC of R+0x34 are set and
            // bit 0 of halfword +0x4E in the object at word 4 of R+0x7C is cleared. Every other
            // case does the opposite, and the two paths share the write at l0x8001731c.
            c.A0 = 0x1F800000;
            c.V1 = a.ReadU32(c.A0 + 0xA4);
            c.V0 = a.ReadU8(c.V1 + 0x5C);
            c.V0 = c.V0 - 0xE;
            c.V0 = c.V0 < 2 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.S0 + 0x18);
                if (c.V0 == 0) {
                    c.V0 = a.ReadU32(c.S0 + 0xC);
                    if (c.V0 == 0) {
                        c.V0 = a.ReadU8(c.V1 + 0x34);
                        c.V0 = c.V0 | 0xC;
                        a.WriteU8(c.V1 + 0x34, (byte)c.V0);
                        c.V0 = a.ReadU32(c.A0 + 0xA4);
                        c.V0 = a.ReadU32(c.V0 + 0x7C);
                        c.V1 = a.ReadU32(c.V0 + 0x4);
                        c.V0 = a.ReadU16(c.V1 + 0x4E);
                        c.V0 = c.V0 & 0xFFFE;
                        goto l0x8001731c;
                    }
                }
            }
            c.V0 = a.ReadU8(c.V1 + 0x34);
            c.V0 = c.V0 & 0xF3;
            a.WriteU8(c.V1 + 0x34, (byte)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x7C);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU16(c.V1 + 0x4E);
            c.V0 = c.V0 | 0x1;
        l0x8001731c:
            a.WriteU16(c.V1 + 0x4E, (ushort)c.V0);
            // When bit 0x20000 of R+0x54 is set, it is cleared with mask 0xFFFDFFFF. Only then,
            // and only if S+0x2C is 1, the code in signed byte S+0x30 goes to func_80046D74 with
            // A1 = 1 and S+0x2C is reset, so each queued code is delivered once.
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = a.ReadU32(c.A0 + 0x54);
            c.V0 = 0x20000;
            c.V0 = c.V1 & c.V0;
            if (c.V0 == 0) {
                c.V0 = 0xFFFD0000;
            } else {
                c.V0 = 0xFFFD0000;
                c.V0 = c.V0 | 0xFFFF;
                c.V0 = c.V1 & c.V0;
                a.WriteU32(c.A0 + 0x54, c.V0);
                c.V1 = a.ReadU32(c.S0 + 0x2C);
                c.V0 = 0x1;
                if (c.V1 == c.V0) {
                    c.A0 = (uint)(sbyte)a.ReadU8(c.S0 + 0x30);
                    c.A1 = c.V0;
                    c.RA = 0x8001737C;
                    MediEvil_game.func_80046D74(c, m);
                    a.WriteU32(c.S0 + 0x2C, 0x0);
                }
            }

            c.RA = a.ReadU32(c.SP + 36);
            c.S0 = a.ReadU32(c.SP + 32);
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Calls func_80046D74(0x12, 1) when the flag byte for entry i is nonzero, and returns 0 in
        /// V0. The offset comes from the word table at 0x800197E8 (0x80020000 - 0x6818) indexed by
        /// i * 4, so i = 2 reads 0x800197F0. It is added to 0x800EE92C plus 8, the same flag area
        /// that the other methods write through a byte table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017390(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // Only RA is saved in the 0x18-byte frame, since no S register is used.
            c.SP = c.SP - 0x18;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.A0 = 0x800F0000;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.V0 = a.ReadU32(c.V0 + 0xC);
            c.V1 = 0x80020000;
            c.V0 = a.ReadU8(c.V0 + 0x06);
            c.V1 = c.V1 - 0x6818;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.A0 = c.A0 - 0x16D4;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU8(c.V0 + 0x8);

            if (c.V0 == 0) {
                c.A0 = 0x12;
            } else {
                c.A0 = 0x12;
                c.A1 = 0x1;
                c.RA = 0x800173E0;
                MediEvil_game.func_80046D74(c, m);
            }

            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0x0;
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Raises S+0x08 by the halfword step at S+0x10 and copies S+0x14 into the halfword at
        /// +0x26 of the object at R+0x74. Once the sum passes 0xFFFF it queues code 0xF in
        /// S+0x2C/S+0x30. It then calls func_800177B4 and returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800173F0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // A1 keeps 0x1F800000 for the later re-read of R, and A0 stays S, so S is still the
            // first argument when func_80017850 is called.
            c.A1 = 0x1F800000;
            c.V0 = a.ReadU32(c.A1 + 0xA4);
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.A0 = a.ReadU32(c.V0 + 0x90);
            c.V1 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU16(c.A0 + 0x14);
            a.WriteU16(c.V1 + 0x26, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 0x10);
            c.V1 = a.ReadU32(c.A0 + 0x08);
            c.V1 = c.V1 + c.V0;
            c.V0 = 0xFFFF;
            // The test is signed: 0xFFFF < sum. For example, 0xFF00 + 0x200 = 0x10100 queues the
            // code. The sum is stored unclamped on both paths, and func_80017140 delivers the
            // code.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU32(c.A0 + 0x08, c.V1);
            } else {
                a.WriteU32(c.A0 + 0x08, c.V1);
                c.V0 = 0x1;
                a.WriteU32(c.A0 + 0x2C, c.V0);
                c.V0 = 0xF;
                a.WriteU8(c.A0 + 0x30, (byte)c.V0);
            }
            // func_80017850 runs only when i is 1 and S+0x0C is zero; func_800177B4 runs on every
            // call.
            c.V0 = a.ReadU32(c.A1 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0xC);
            c.V1 = a.ReadU8(c.V0 + 0x06);
            c.V0 = 0x1;
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU32(c.A0 + 0xC);
                if (c.V0 == 0) {
                    c.RA = 0x8001747C;
                    func_80017850(c, m);
                }
            }
            c.RA = 0x80017484;
            func_800177B4(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0x0;
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Lowers S+0x08 by the step at S+0x12, copies S+0x16 to the same +0x26 halfword, and
        /// queues code 0xE when the result is zero or negative. It then calls func_800177B4 and
        /// returns 0; for example, 0x100 - 0x1E4 = -0xE4 queues the code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017494(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.A0 = a.ReadU32(c.V0 + 0x90);
            c.V1 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU16(c.A0 + 0x16);
            a.WriteU16(c.V1 + 0x26, (ushort)c.V0);
            c.V1 = a.ReadU16(c.A0 + 0x12);
            c.V0 = a.ReadU32(c.A0 + 0x08);
            c.V0 = c.V0 - c.V1;

            // Because the test is signed, a value that wrapped below zero counts as not positive.
            if ((int)c.V0 > 0) {
                a.WriteU32(c.A0 + 0x08, c.V0);
            } else {
                a.WriteU32(c.A0 + 0x08, c.V0);
                c.V0 = 0x1;
                a.WriteU32(c.A0 + 0x2C, c.V0);
                c.V0 = 0xE;
                a.WriteU8(c.A0 + 0x30, (byte)c.V0);
            }
            c.RA = 0x800174E8;
            func_800177B4(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.V0 = 0x0;
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Calls func_800177B4, then passes func_800485EC the words at R+0x24, R+0x28 and R+0x2C,
        /// with the first and third shifted by remainders of func_800A43B8 results. Once R+0x62 is
        /// not positive it resets the S step values and calls func_80046D74(0xE, 1). It also runs a
        /// countdown in byte S+0x31 and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800174F8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // S0–S4 and RA are saved because, across the calls, S0 holds the divisor, S1 the first
            // adjusted word, S2 half the divisor, S3 the address of S and S4 the value 0x1F800000.
            c.SP = c.SP - 0x28;
            a.WriteU32(c.SP + 0x20, c.S4);
            c.S4 = 0x1F800000;
            c.V0 = a.ReadU32(c.S4 + 0xA4);
            a.WriteU32(c.SP + 0x24, c.RA);
            a.WriteU32(c.SP + 0x1C, c.S3);
            a.WriteU32(c.SP + 0x18, c.S2);
            a.WriteU32(c.SP + 0x14, c.S1);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S3 = a.ReadU32(c.V0 + 0x90);
            c.S0 = 0x5B;
            c.RA = 0x80017528;
            func_800177B4(c, m);
            c.V0 = a.ReadU32(c.S4 + 0xA4);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x62);
            // The divisor d = 0x5B - signed R+0x62. With the 0x5A that func_80016F68 writes, d =
            // 1, so every remainder is 0 and nothing is added; with R+0x62 = 0x1B, d = 64.
            c.S0 = c.S0 - c.V0;
            c.RA = 0x8001753C;
            MediEvil_game.func_800A43B8(c, m);
            // The check for 0x80000000 / -1 produces LO = 0x80000000 and HI = 0 where C# integer
            // division would throw OverflowException; a zero divisor skips the division.
            if (c.S0 != 0) {
                if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0x0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            // The offset is (HI - d/2) >> 2 using an arithmetic shift. For d = 64 and a
            // non-negative value the remainder is 0..63, so the offset added to R+0x24 is -8..7.
            c.V1 = c.HI;
            c.V0 = a.ReadU32(c.S4 + 0xA4);
            c.S2 = (uint)((int)c.S0 >> 1);
            c.S1 = a.ReadU32(c.V0 + 0x24);
            c.V1 = c.V1 - c.S2;
            c.V1 = (uint)((int)c.V1 >> 2);
            c.S1 = c.S1 + c.V1;
            c.RA = 0x80017560;
            MediEvil_game.func_800A43B8(c, m);
            if (c.S0 != 0) {
                if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0x0;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.S0);
                    c.HI = (uint)((int)c.V0 % (int)c.S0);
                }
            }
            // The same kind of offset is added to R+0x2C for A2, while A1 is R+0x28 unchanged and
            // A3 = 0.
            c.A2 = c.HI;
            c.A0 = c.S1;
            c.V0 = a.ReadU32(c.S4 + 0xA4);
            c.A3 = 0x0;
            c.A1 = a.ReadU32(c.V0 + 0x28);
            c.V0 = a.ReadU32(c.V0 + 0x2C);
            c.A2 = c.A2 - c.S2;
            c.A2 = (uint)((int)c.A2 >> 2);
            c.A2 = c.V0 + c.A2;
            c.RA = 0x8001758C;
            MediEvil_game.func_800485EC(c, m);
            // Once signed R+0x62 reaches zero or below, the four halfwords that func_800173F0 and
            // func_80017494 use are reset to 0xC0, 0x1E4, 0x180 and 0x300, and func_80046D74
            // receives 0xE and 1.
            c.V0 = a.ReadU32(c.S4 + 0xA4);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x62);
            if ((int)c.V0 > 0) {
                c.A0 = 0xE;
            } else {
                c.A0 = 0xE;
                c.A1 = 0x1;
                c.V0 = 0xC0;
                a.WriteU16(c.S3 + 0x10, (ushort)c.V0);
                c.V0 = 0x1E4;
                a.WriteU16(c.S3 + 0x12, (ushort)c.V0);
                c.V0 = 0x180;
                a.WriteU16(c.S3 + 0x14, (ushort)c.V0);
                c.V0 = 0x300;
                a.WriteU16(c.S3 + 0x16, (ushort)c.V0);
                c.RA = 0x800175CC;
                MediEvil_game.func_80046D74(c, m);
            }
            // The countdown byte at S+0x31 is tested signed. A nonzero value is stored back minus
            // one, and zero reloads it and calls func_80048548.
            c.V0 = (uint)(sbyte)a.ReadU8(c.S3 + 0x31);
            c.V1 = a.ReadU8(c.S3 + 0x31);
            if (c.V0 != 0) {
                c.V0 = c.V1 - 0x1;
            } else {
                c.V0 = c.V1 - 0x1;
                c.RA = 0x800175E4;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S4 + 0xA4);
                // Multiplying by 0x66666667, shifting HI right by 1 and subtracting the sign bit
                // divides the signed R+0x62 by 5, truncating toward zero. The reload is the
                // func_800A43B8 result modulo (R+0x62 / 5 + 1); for example, 90 gives 19, so the
                // reload is 0..18 for a non-negative result.
                c.A1 = 0x66660000;
                c.A0 = a.ReadU16(c.V1 + 0x62);
                c.A1 = c.A1 | 0x6667;
                c.A0 = c.A0 << 16;
                c.V1 = (uint)((int)c.A0 >> 16);
                long mult1 = (long)((int)c.V1) * ((int)c.A1);
                c.LO = (uint)mult1;
                c.HI = (uint)(mult1 >> 32);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V1 = c.HI;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 + 0x1;
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0x0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                a.WriteU8(c.S3 + 0x31, (byte)c.V1);
                c.RA = 0x8001762C;
                MediEvil_game.func_800A43B8(c, m);
                // Adding the sign bit before the shift rounds toward zero, so V0 - 2 * (V0 / 2) is
                // the signed remainder by 2. func_80048548 therefore gets 0xA2 or 0xA3, or 0xA1
                // for a negative odd value, masked to 16 bits with A1 = 1.
                c.V1 = c.V0 >> 31;
                c.V1 = c.V0 + c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 + 0xA2;
                c.A0 = c.V0 & 0xFFFF;
                c.A1 = 0x1;
                c.RA = 0x80017650;
                MediEvil_game.func_80048548(c, m);
                goto l0x8001798c;
            }
            a.WriteU8(c.S3 + 0x31, (byte)c.V0);
        l0x8001798c:
            c.RA = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0x0;
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Passes the old counter S+0x24 as A3 and increments it, then calls func_8005AF44(2,
        /// 0x1000, 0x1E, old counter). The returned step is stored in S+0x20 and added to S+0x1C,
        /// whose upper half masked to 12 bits goes to the +0x42 halfword of the object at R+0x80.
        /// The method returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017680(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x20;
            a.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = 0x1F800000;
            c.V0 = a.ReadU32(c.S1 + 0xA4);
            c.A0 = 0x2;
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            c.A1 = 0x1000;
            c.V0 = a.ReadU32(c.S0 + 0x24);
            c.A2 = 0x1E;
            c.A3 = c.V0;
            c.V0 = c.V0 + 0x1;
            a.WriteU32(c.S0 + 0x24, c.V0);
            c.RA = 0x800176BC;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S0 + 0x1C);
            c.A0 = a.ReadU32(c.S1 + 0xA4);
            // For example, S+0x1C = 0x01230000 plus a step of 0x8000 gives 0x01238000, and
            // (0x01238000 >> 16) & 0xFFF = 0x123. The shift is arithmetic, but the mask still
            // keeps only 12 bits.
            a.WriteU32(c.S0 + 0x20, c.V0);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S0 + 0x1C, c.V1);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = a.ReadU32(c.A0 + 0x80);
            c.V1 = c.V1 & 0xFFF;
            a.WriteU16(c.V0 + 0x42, (ushort)c.V1);
            // Bit 0x20000 is also set in the first word of that same object.
            c.A0 = a.ReadU32(c.A0 + 0x80);
            c.V0 = a.ReadU32(c.A0 + 0x0);
            c.V1 = 0x20000;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0 + 0x0, c.V0);
            // func_80046D74(0xE, 1) runs only on the call where the incremented counter equals
            // 0x1E (30); counting from the zero written by func_80016F68 for state 17, that is the
            // 30th call.
            c.V1 = a.ReadU32(c.S0 + 0x24);
            c.V0 = 0x1E;
            if (c.V1 != c.V0) {
                c.A0 = 0xE;
            } else {
                c.A0 = 0xE;
                c.A1 = 0x1;
                c.RA = 0x80017710;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0x0;
            c.SP = c.SP + 0x20;
        }
    }
}
