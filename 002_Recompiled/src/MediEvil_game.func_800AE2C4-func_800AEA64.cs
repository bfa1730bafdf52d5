/*
 * Routines that work on emulated CPU state held in CpuContext and PSMemory. They take arguments in
 * A0–A3 and on the stack, return results in V0, and save the callee registers they use in a stack
 * frame that they restore before leaving. Several of them work on slots numbered 0–23:
 * func_800AE2C4 fills a staging record and a 54-byte-per-slot table, func_800AE684 writes a
 * 16-byte-per-slot pair of scaled values, and func_800AE9D8 summarizes all 24 slots into a byte
 * array. func_800AE2C4 and func_800AE60C share a busy word at 0x800F0000+28492: each returns -1 at
 * once if it is 1, sets it while working, and clears it on every other exit. Values in the 0–127
 * range are scaled by 129 or 258 and packed into small stack parameter blocks that func_800BE500
 * receives by pointer.
 */
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Starts slot A0 (0–23) using A1, A2, A3 and four stack arguments, and returns the slot
        /// number sign-extended from 16 bits in V0. It returns -1 when the busy word is set, when
        /// the slot is out of range, when func_800BC8E8 returns nonzero, or when the looked-up
        /// halfword is zero. It first builds a staging record around 0x800F6E90, then copies part
        /// of that record into the slot's 54-byte table entry and calls func_800BD604 and one of
        /// two follow-up routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE2C4(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The frame is 64 bytes, so after this subtraction the caller's stack arguments sit at
            // SP+80, +84, +88 and +92.
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP+24, c.S0);
            // S0 and S1 (the stack words at +88 and +92) are the two values compared later; S3 and
            // S6 keep copies of them because S0 is reused as the record pointer.
            c.S0 = mem.ReadU32(c.SP+88);
            mem.WriteU32(c.SP+28, c.S1);
            c.S1 = mem.ReadU32(c.SP+92);
            mem.WriteU32(c.SP+44, c.S5);
            c.S5 = mem.ReadU16(c.SP+80);
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0+28492);
            mem.WriteU32(c.SP+32, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP+52, c.S7);
            c.S7 = c.A2;
            mem.WriteU32(c.SP+40, c.S4);
            c.S4 = c.A3;
            mem.WriteU32(c.SP+56, c.FP);
            c.FP = mem.ReadU16(c.SP+84);
            c.V1 = 1u;
            mem.WriteU32(c.SP+60, c.RA);
            mem.WriteU32(c.SP+48, c.S6);
            mem.WriteU32(c.SP+36, c.S3);
            // The low half of A1 is parked at SP+16 so it survives the func_800BC8E8 call; it is
            // later stored at offset 24 of the slot entry.
            mem.WriteU16(c.SP+16, (ushort)c.A1);
            c.S3 = c.S0;
            c.S6 = c.S1;
            // Re-entry guard: a busy word of 1 makes the call return -1 without touching the word.
            if (c.V0 == c.V1) {
                c.V0 = 0xFFFFFFFFu;
            } else {
                c.At = 0x800F0000u;
                mem.WriteU32(c.At+28492, c.V1);
                c.V0 = c.S2 & 0xFFFF;
                // The unsigned 16-bit compare rejects indices of 24 and above, and also negative
                // 16-bit values, because those read as 0x8000 or more.
                c.V0 = c.V0 < 0x18u ? 1u : 0u;
                c.A0 = c.A1 << 16;
                bool started = false;
                if (c.V0 != 0) {
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.A1 = c.A2 << 16;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    c.RA = 0x800AE358u;
                    // Receives A1 and A2 sign-extended to 16 bits; a nonzero result ends the call
                    // with -1.
                    func_800BC8E8(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 0x21u;
                    } else {
                        c.V0 = 0x21u;
                        c.A1 = 0x800F0000u;
                        c.A1 = c.A1 + 0x6E90;
                        // 0x800F6E90 is the staging record base; the bytes at -18, -17, -16, -15
                        // and -8 are filled from the arguments before the table lookups below.
                        mem.WriteU16(c.A1, (ushort)c.V0);
                        c.V0 = c.S0 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.S1 << 16;
                        c.A0 = (uint)((int)c.V0 >> 16);
                        mem.WriteU8(c.A1-18, (byte)c.S5);
                        mem.WriteU8(c.A1-17, (byte)c.FP);
                        // The byte at -16 receives the larger of the two compared values, and the
                        // byte at -15 receives a ratio in which 64 means equal. For S0=100, S1=50:
                        // 50*64/100 = 32. For S0=50, S1=100: 127 - 50*64/100 = 95, and -16 gets
                        // 100.
                        if (c.V1 == c.A0) {
                            mem.WriteU8(c.A1-8, (byte)c.S4);
                            c.V0 = 0x40u;
                            mem.WriteU8(c.A1-15, (byte)c.V0);
                            mem.WriteU8(c.A1-16, (byte)c.S3);
                        } else {
                            mem.WriteU8(c.A1-8, (byte)c.S4);
                            c.V0 = (int)c.A0 < (int)c.V1 ? 1u : 0u;
                            if (c.V0 != 0) {
                                c.V0 = c.A0 << 6;
                                if (c.V1 != 0) {
                                    // Mirrors signed division: the most negative value divided by
                                    // -1 yields itself with remainder 0 instead of overflowing,
                                    // and a zero divisor calls Bios.Break instead of dividing.
                                    if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                                        c.LO = 0x80000000u;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                                    }
                                } else {
                                    Bios.Break(c, m);
                                }
                                c.At = 0x80000000u;
                                if (c.V1 == 0xFFFFFFFFu && c.V0 == c.At) {
                                    Bios.Break(c, m);
                                }
                                c.V0 = c.LO;
                                mem.WriteU8(c.A1-16, (byte)c.S3);
                            } else {
                                // Here S1 is the larger value, so the quotient S0*64/S1 is
                                // subtracted from 0x7F. For non-negative inputs this gives results
                                // from 64 to 127, while the other branch gives 0 to 63.
                                c.V0 = c.A0 << 6;
                                c.V1 = c.V1 << 6;
                                if (c.A0 != 0) {
                                    if (c.V1 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                                        c.LO = 0x80000000u;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)c.V1 / (int)c.A0);
                                        c.HI = (uint)((int)c.V1 % (int)c.A0);
                                    }
                                } else {
                                    Bios.Break(c, m);
                                }
                                c.At = 0x80000000u;
                                if (c.A0 == 0xFFFFFFFFu && c.V1 == c.At) {
                                    Bios.Break(c, m);
                                }
                                c.V1 = c.LO;
                                c.V0 = 0x7Fu;
                                mem.WriteU8(c.A1-16, (byte)c.S6);
                                c.V0 = c.V0 - c.V1;
                            }
                            mem.WriteU8(c.A1-15, (byte)c.V0);
                        }
                        // The A2 argument (S7) is sign-extended and multiplied by 16 ((x<<16)>>12)
                        // to index the table whose pointer is stored at 0x800F0000+28476; bytes 1,
                        // 4 and 0 of that entry are copied into the record.
                        c.V1 = c.S7 << 16;
                        c.V0 = 0x800F0000u;
                        c.V0 = mem.ReadU32(c.V0+28476);
                        c.V1 = (uint)((int)c.V1 >> 12);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1+1);
                        c.S0 = 0x800F0000u;
                        c.S0 = c.S0 + 0x6E86;
                        mem.WriteU8(c.S0, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.S0+2);
                        c.A0 = mem.ReadU8(c.V1+4);
                        c.V0 = c.V0 << 24;
                        mem.WriteU8(c.S0+1, (byte)c.A0);
                        c.A0 = mem.ReadU8(c.V1);
                        // The second lookup index is the signed byte at record +2 (the A3
                        // argument, stored earlier at 0x800F6E88) plus 16 times the signed byte at
                        // 0x800F6E83. It is kept to 16 bits and multiplied by 32 to index the
                        // table pointed to by 0x800F0000+28468. Example: 5 and 2 give 37, an
                        // offset of 1184.
                        c.V1 = (uint)(sbyte)mem.ReadU8(c.S0-3);
                        c.V0 = (uint)((int)c.V0 >> 24);
                        c.V1 = c.V1 << 4;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        mem.WriteU8(c.S0-10, (byte)c.A0);
                        c.V1 = 0x800F0000u;
                        c.V1 = mem.ReadU32(c.V1+28468);
                        c.V0 = (uint)((int)c.V0 >> 11);
                        c.V0 = c.V0 + c.V1;
                        c.V1 = mem.ReadU8(c.V0);
                        mem.WriteU8(c.S0+5, (byte)c.V1);
                        // Halfword 22 of the entry is copied to record +12 and also decides
                        // success: zero ends the call with -1, and the record fields already
                        // written stay in place.
                        c.A0 = mem.ReadU16(c.V0+22);
                        mem.WriteU16(c.S0+12, (ushort)c.A0);
                        c.V1 = mem.ReadU8(c.V0+2);
                        mem.WriteU8(c.S0+3, (byte)c.V1);
                        c.V1 = mem.ReadU8(c.V0+3);
                        mem.WriteU8(c.S0+4, (byte)c.V1);
                        c.V1 = mem.ReadU8(c.V0+4);
                        mem.WriteU8(c.S0+6, (byte)c.V1);
                        c.V1 = mem.ReadU8(c.V0+5);
                        mem.WriteU8(c.S0+7, (byte)c.V1);
                        c.V0 = mem.ReadU8(c.V0+1);
                        started = c.A0 != 0;
                        mem.WriteU8(c.S0+8, (byte)c.V0);
                    }
                }
                if (started) {
                    // The slot's table entry is at 0x800F0000+31312 plus index*54. The multiplier
                    // is built from shifts and subtractions as ((i*8 - i)*4 - i)*2, so for slot 2
                    // the entry starts 108 bytes in.
                    c.V1 = c.S2 << 16;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V1 << 3;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 1;
                    mem.WriteU16(c.S0+14, (ushort)c.S2);
                    c.T0 = mem.ReadU16(c.SP+16);
                    c.V1 = 0x21u;
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    // Entry fields filled here: +16 = 0x21, +24 = saved A1, +20 = A2, +18 = signed
                    // byte from 0x800F6E83, +0 = record halfword from +12, +14 = first stack
                    // argument, +29 = 1, +2 = 0, +22 = signed A3 byte.
                    mem.WriteU16(c.At+31328, (ushort)c.V1);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31336, (ushort)c.T0);
                    c.V1 = mem.ReadU8(c.S0-3);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31332, (ushort)c.S7);
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31330, (ushort)c.V1);
                    c.V1 = mem.ReadU16(c.S0+12);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31312, (ushort)c.V1);
                    c.A0 = mem.ReadU8(c.S0+2);
                    c.V1 = 1u;
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31326, (ushort)c.S5);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU8(c.At+31341, (byte)c.V1);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31314, (ushort)0);
                    c.A0 = c.A0 << 24;
                    c.A0 = (uint)((int)c.A0 >> 24);
                    c.At = 0x800F0000u;
                    c.At = c.At + c.V0;
                    mem.WriteU16(c.At+31334, (ushort)c.A0);
                    c.RA = 0x800AE598u;
                    // func_800BD604 is called only after every entry field above has been written.
                    func_800BD604(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0+12);
                    c.V0 = 0xFFu;
                    // A record halfword of 0xFF (read signed, so 0x00FF and not -1) selects
                    // func_800BD7D4 with the slot's low byte. Any other value passes the two
                    // 16-bit stack arguments to func_800BDD54, then passes its 16-bit result with
                    // A0 = 1 to func_800BDEE0.
                    if (c.V1 == c.V0) {
                        c.A0 = c.S2 & 0xFFu;
                        c.RA = 0x800AE5B0u;
                        func_800BD7D4(c, m);
                    } else {
                        c.A0 = c.S5;
                        c.A1 = c.FP;
                        c.RA = 0x800AE5C0u;
                        func_800BDD54(c, m);
                        c.A0 = 1u;
                        c.A1 = c.V0 & 0xFFFF;
                        c.RA = 0x800AE5CCu;
                        func_800BDEE0(c, m);
                    }
                    c.At = 0x800F0000u;
                    // The busy word is cleared only after all these calls return, so a nested call
                    // to this routine or to func_800AE60C during them gets -1.
                    mem.WriteU32(c.At+28492, 0u);
                    c.V0 = c.S2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                } else {
                    c.At = 0x800F0000u;
                    mem.WriteU32(c.At+28492, 0u);
                    c.V0 = 0xFFFFFFFFu;
                }
            }
            // Saved registers are reloaded from the same frame offsets they were stored at, on
            // every return path.
            c.RA = mem.ReadU32(c.SP+60);
            c.FP = mem.ReadU32(c.SP+56);
            c.S7 = mem.ReadU32(c.SP+52);
            c.S6 = mem.ReadU32(c.SP+48);
            c.S5 = mem.ReadU32(c.SP+44);
            c.S4 = mem.ReadU32(c.SP+40);
            c.S3 = mem.ReadU32(c.SP+36);
            c.S2 = mem.ReadU32(c.SP+32);
            c.S1 = mem.ReadU32(c.SP+28);
            c.S0 = mem.ReadU32(c.SP+24);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Passes slot A0 (0–23) to func_800BE3B0 through the halfword at 0x800F0000+28308, calling
        /// it with A0 = 0. Returns 0 on success and -1 when busy or out of range. It shares the
        /// busy word with func_800AE2C4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE60C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = c.A0;
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0+28492);
            c.V1 = 1u;
            mem.WriteU32(c.SP+16, c.RA);
            if (c.V0 == c.V1) {
                c.V0 = 0xFFFFFFFFu;
            } else {
                c.At = 0x800F0000u;
                mem.WriteU32(c.At+28492, c.V1);
                c.V0 = c.A1 & 0xFFFF;
                c.V0 = c.V0 < 0x18u ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFFFu;
                    c.At = 0x800F0000u;
                    // The full low half of A0 is stored, after the range test on those same bits.
                    mem.WriteU16(c.At+28308, (ushort)c.A0);
                    c.A0 = 0u;
                    c.RA = 0x800AE664u;
                    func_800BE3B0(c, m);
                    c.V0 = 0u;
                } else {
                    c.V0 = 0xFFFFFFFFu;
                }
                c.At = 0x800F0000u;
                mem.WriteU32(c.At+28492, 0u);
            }
            c.RA = mem.ReadU32(c.SP+16);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Stores two values scaled by 129 into the 16-byte entry for slot A0 (0–23) at
        /// 0x800F0000+30836: A1*129 at +0 and A2*129 at +2. It then sets the low two bits of the
        /// slot's flag byte at 31224+index. For an input of 127 the stored value is 16383. Returns
        /// 0, or -1 for an out-of-range slot with nothing written; it does not use the busy word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE684(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A3 = c.A0;
            c.V0 = c.A3 & 0xFFFF;
            c.V0 = c.V0 < 0x18u ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFFFu;
                return;
            }
            c.V0 = 0u;
            c.V1 = c.A2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            // x*129 is computed as (x<<7)+x on the sign-extended 16-bit argument.
            c.A0 = c.V1 << 7;
            c.A0 = c.A0 + c.V1;
            c.A2 = c.A3 << 16;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A3 = c.A2 << 4;
            c.At = 0x800F0000u;
            c.At = c.At + c.A3;
            mem.WriteU16(c.At+30838, (ushort)c.A0);
            c.A0 = c.A1 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.V1 = c.A0 << 7;
            c.A1 = 0x800F0000u;
            c.A1 = c.A1 + c.A2;
            c.A1 = mem.ReadU8(c.A1+31224);
            c.V1 = c.V1 + c.A0;
            c.At = 0x800F0000u;
            c.At = c.At + c.A3;
            mem.WriteU16(c.At+30836, (ushort)c.V1);
            c.A1 = c.A1 | 3u;
            c.At = 0x800F0000u;
            c.At = c.At + c.A2;
            mem.WriteU8(c.At+31224, (byte)c.A1);
        }
        /// <summary>
        /// Runs func_800A91F0, func_800AB75C, func_800AEAB4 with A0 = 7, and func_800BCBA4, in that
        /// order. Apart from that one A0, each call sees whatever registers the previous call left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE708(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP+16, c.RA);
            c.RA = 0x800AE718u;
            func_800A91F0(c, m);
            c.RA = 0x800AE720u;
            func_800AB75C(c, m);
            c.A0 = 7u;
            c.RA = 0x800AE728u;
            func_800AEAB4(c, m);
            c.RA = 0x800AE730u;
            func_800BCBA4(c, m);
            c.RA = mem.ReadU32(c.SP+16);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets the halfword at 0x800F0000+28260 to 1; func_800AE758 clears it to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE748(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            mem.WriteU16(c.At+28260, (ushort)c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE758(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.At = 0x800F0000u;
            mem.WriteU16(c.At+28260, (ushort)0);
        }

        /// <summary>
        /// Calls func_800BE480 with the caller's argument registers unchanged, inside its own
        /// 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE768(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP+16, c.RA);
            c.RA = 0x800AE778u;
            func_800BE480(c, m);
            c.RA = mem.ReadU32(c.SP+16);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Builds a parameter block on the stack for func_800BE500 and passes its address in A0.
        /// The block holds word 3 at +0, then A0*129 at +4 and A1*129 at +6 as halfwords, each from
        /// a sign-extended 16-bit argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE788(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 64u;
            c.V0 = 3u;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            mem.WriteU32(c.SP+16, c.V0);
            c.V0 = c.A0 << 7;
            c.V0 = c.V0 + c.A0;
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 16);
            mem.WriteU16(c.SP+20, (ushort)c.V0);
            c.V0 = c.A1 << 7;
            c.V0 = c.V0 + c.A1;
            c.A0 = c.SP + 16u;
            mem.WriteU32(c.SP+56, c.RA);
            mem.WriteU16(c.SP+22, (ushort)c.V0);
            c.RA = 0x800AE7C8u;
            func_800BE500(c, m);
            c.RA = mem.ReadU32(c.SP+56);
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Completes slot A1 (0–16) when its state byte at 0x800F0000+28312 is 2. It calls
        /// func_800BE880 with 0, then tests the slot's word from 28400+index*4 with func_800BE8B0.
        /// On a nonzero result it calls func_800BE910 with A0 and the slot's word from
        /// 28336+index*4, sets the state byte to 1 and returns the index. Every other case calls
        /// func_800BE970 with 0 and returns -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE7D8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP+28, c.S3);
            c.S3 = c.A0;
            c.V0 = c.A1 & 0xFFFF;
            c.V0 = c.V0 < 0x11u ? 1u : 0u;
            mem.WriteU32(c.SP+32, c.RA);
            mem.WriteU32(c.SP+24, c.S2);
            mem.WriteU32(c.SP+20, c.S1);
            mem.WriteU32(c.SP+16, c.S0);
            bool loaded = false;
            if (c.V0 != 0) {
                c.V0 = c.A1 << 16;
                c.S1 = (uint)((int)c.V0 >> 16);
                c.V1 = 0x800F0000u;
                c.V1 = c.V1 + c.S1;
                c.V1 = mem.ReadU8(c.V1+28312);
                c.V0 = 0x2u;
                // S2 = index*4 is the offset into the two word tables, while the state bytes use
                // the plain index.
                c.S2 = c.S1 << 2;
                if (c.V1 == c.V0) {
                    c.S0 = 0x800F0000u;
                    c.S0 = c.S0 + c.S2;
                    c.S0 = mem.ReadU32(c.S0+28400);
                    c.A0 = 0u;
                    c.RA = 0x800AE834u;
                    func_800BE880(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x800AE83Cu;
                    func_800BE8B0(c, m);
                    if (c.V0 != 0) {
                        c.A1 = 0x800F0000u;
                        c.A1 = c.A1 + c.S2;
                        c.A1 = mem.ReadU32(c.A1+28336);
                        c.A0 = c.S3;
                        c.RA = 0x800AE858u;
                        func_800BE910(c, m);
                        c.V0 = c.S1;
                        c.V1 = 1u;
                        c.At = 0x800F0000u;
                        c.At = c.At + c.V0;
                        mem.WriteU8(c.At+28312, (byte)c.V1);
                        loaded = true;
                    }
                }
            }
            if (!loaded) {
                c.A0 = 0u;
                c.RA = 0x800AE878u;
                func_800BE970(c, m);
                c.V0 = 0xFFFFFFFFu;
            }
            c.RA = mem.ReadU32(c.SP+32);
            c.S3 = mem.ReadU32(c.SP+28);
            c.S2 = mem.ReadU32(c.SP+24);
            c.S1 = mem.ReadU32(c.SP+20);
            c.S0 = mem.ReadU32(c.SP+16);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Fills the same parameter block shape as func_800AE788 for func_800BE500, chosen by the
        /// low byte of A0. A low byte of 0 writes mask 0xC0 at +0 and the scaled A1 and A2 at +16
        /// and +18. A low byte of 1 writes mask 0xC00 and the scaled values at +28 and +30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE898(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 64u;
            mem.WriteU32(c.SP+56, c.RA);
            c.A3 = c.A1;
            c.T1 = c.A0;
            c.A0 = c.A0 << 24;
            c.T0 = c.A2;
            if (c.A0 == 0) {
                c.V0 = 0xC0u;
                mem.WriteU32(c.SP+16, c.V0);
                // Each value at or above 128 is clamped to 127 before scaling; the compare is
                // signed, so negative values pass through unclamped.
                c.V0 = c.A1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V0 < 128 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = c.A2 << 16;
                } else {
                    c.V0 = c.A2 << 16;
                    c.A3 = 0x7Fu;
                }
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V0 < 128 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V1 = c.A3 << 16;
                } else {
                    c.V1 = c.A3 << 16;
                    c.T0 = 0x7Fu;
                }
                c.V1 = (uint)((int)c.V1 >> 16);
                // Scaling is ((x<<7)+x)<<1, which is x*258; the clamp caps the result at 127*258 =
                // 32766.
                c.V0 = c.V1 << 7;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.V1 = c.T0 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                mem.WriteU16(c.SP+32, (ushort)c.V0);
                c.V0 = c.V1 << 7;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                mem.WriteU16(c.SP+34, (ushort)c.V0);
            }
            c.V0 = c.T1 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = 0x1u;
            c.V0 = 0xC00u;
            // Compares the sign-extended low byte with 1, so only a low byte of exactly 1 takes
            // this path, and the 0 and 1 cases never both run.
            if ((uint)((int)(c.T1 << 24) >> 24) == c.V1) {
                mem.WriteU32(c.SP+16, c.V0);
                c.V0 = c.A3 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V0 < 128 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = c.T0 << 16;
                } else {
                    c.V0 = c.T0 << 16;
                    c.A3 = 0x7Fu;
                }
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (int)c.V0 < 128 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V1 = c.A3 << 16;
                } else {
                    c.V1 = c.A3 << 16;
                    c.T0 = 0x7Fu;
                }
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V0 = c.V1 << 7;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.V1 = c.T0 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                mem.WriteU16(c.SP+44, (ushort)c.V0);
                c.V0 = c.V1 << 7;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                mem.WriteU16(c.SP+46, (ushort)c.V0);
            }
            c.A0 = c.SP + 16u;
            c.RA = 0x800AE98Cu;
            func_800BE500(c, m);
            c.RA = mem.ReadU32(c.SP+56);
            c.SP = c.SP + 64u;
        }
        /// <summary>
        /// Calls func_800BE9B0 with A0 sign-extended from 16 bits and sign-extends its V0 result to
        /// 16 bits, so a returned 0xFFFF becomes -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE9A8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP+16, c.RA);
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.RA = 0x800AE9BCu;
            func_800BE9B0(c, m);
            c.V0 = c.V0 << 16;
            c.RA = mem.ReadU32(c.SP+16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Writes one status byte for each of the 24 slots into the buffer at A0. Each byte comes
        /// from bit i of the word at 0x800F0000-13776 and the halfword at +12 of the slot's 16-byte
        /// entry in the table pointed to by 0x800F0000-13884.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE9D8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.T2 = 0x18u;
            c.A2 = 0u;
            c.A3 = 1u;
            c.T1 = 3u;
            c.T0 = 2u;
            c.A1 = c.A0;
            while (true) {
                // Interrupts are polled once on every pass of the 24-iteration loop.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.A2 << 4;
                c.V0 = 0x800F0000u;
                c.V0 = mem.ReadU32(c.V0-13884);
                c.V1 = 0x800F0000u;
                c.V1 = mem.ReadU32(c.V1-13776);
                c.A0 = c.A0 + c.V0;
                // The mask bit is 1 << i, with i masked to 5 bits as a shift count; i stays below
                // 24.
                c.V0 = c.A3 << ((int)c.A2 & 0x1F);
                c.V1 = c.V1 & c.V0;
                c.V0 = mem.ReadU16(c.A0 + 0xC);
                // Codes written: bit set and halfword nonzero gives 1; bit set and halfword zero
                // gives 3; bit clear and halfword nonzero gives 2; both clear gives 0. Example:
                // bit 4 set and a zero halfword in entry 4 writes 3 to buffer byte 4.
                if (c.V1 != 0) {
                    if (c.V0 != 0) {
                        mem.WriteU8(c.A1, (byte)c.A3);
                    } else {
                        mem.WriteU8(c.A1, (byte)c.T1);
                    }
                } else if (c.V0 != 0) {
                    mem.WriteU8(c.A1, (byte)c.T0);
                } else {
                    mem.WriteU8(c.A1, (byte)0);
                }
                c.A2 = c.A2 + 1u;
                c.V0 = (int)c.A2 < (int)c.T2 ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A1 = c.A1 + 1u;
            }
            c.A1 = c.A1 + 1u;
        }
        /// <summary>
        /// Returns 1, and stores 1 in the word at 0x800F0000-13764, only when A0 is nonzero and
        /// func_800BC730, called with the word at 0x800F0000-13760, returns 0. Otherwise it stores
        /// 0 there and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AEA64(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP+16, c.RA);
            bool ready = false;
            if (c.A0 != 0) {
                c.A0 = 0x800F0000u;
                c.A0 = mem.ReadU32(c.A0-13760);
                c.RA = 0x800AEA80u;
                func_800BC730(c, m);
                if (c.V0 != 0) {
                    // A nonzero result still falls through to the failure path, which overwrites
                    // V0 with 0.
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.At = 0x800F0000u;
                    mem.WriteU32(c.At-13764, c.V0);
                    ready = true;
                }
            }
            if (!ready) {
                c.At = 0x800F0000u;
                mem.WriteU32(c.At-13764, 0u);
                c.V0 = 0u;
            }
            c.RA = mem.ReadU32(c.SP+16);
            c.SP = c.SP + 24u;
        }
    }
}
