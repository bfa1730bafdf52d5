/*
 * Game-logic routines that work on an emulated CPU context: each method reads and writes registers
 * on CpuContext and words in PSMemory, takes arguments in A0–A3 and in stack slots from SP+16 up,
 * and returns results in V0. Most start from the record whose pointer is stored at 0x1F800000+164
 * (called the base record below), often through its sub-record at +144, and many also use the
 * record pointed to by the word at GP+1384. func_8007FCC0 scans two 96-byte slots, calls out on
 * the entities they hold, and may then store 1 into that record's +1684 counter and call
 * func_80066E28. func_80080014 and func_80080018 run only the final steps of func_8007FCC0 and
 * need its stack frame. The remaining methods are short handlers that call out on the +144
 * sub-record, set fields, or test flags and return 0 or 1.
 */
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007FCC0(CpuContext c, IMemory m) {
            // The cast assumes every caller passes a PSMemory; any other IMemory throws
            // InvalidCastException.
            var mem = (PSMemory)m;
            c.V1 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V1 + 164);
            // Opens a 56-byte frame: RA and S0–S2 are saved at SP+40..52, and SP+16..32 hold
            // outgoing arguments and a three-word vector.
            c.SP -= 56;
            mem.WriteU32(c.SP + 52, c.RA);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            // Copies the base record's words at +36, +40 and +44 into SP+24, SP+28 and SP+32
            // before calling func_8003E824; for each slot that reaches the comparison below, the
            // loop overwrites them with differences.
            c.V0 = mem.ReadU32(c.V1 + 36);
            mem.WriteU32(c.SP + 24, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40);
            mem.WriteU32(c.SP + 28, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44);
            mem.WriteU32(c.SP + 32, c.V0);
            c.RA = 0x8007FD00;
            func_8003E824(c, m);
            c.V0 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.V0 + 1684);
            // The scan runs only when the counter at GP+1384 record +1684 is positive; S2 starts
            // at 0 and becomes 1 only when an entity's motion fields are cleared below.
            if ((int)(c.V0) <= 0) {
                c.S2 = 0;
            }
            else {
                c.S2 = 0;
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V0 = mem.ReadU32(c.V0 + 124);
                c.V0 = mem.ReadU32(c.V0 + 4);
                c.S1 = c.S2;
                // S0 walks two 96-byte slots that start 72 bytes into the table reached through
                // base+124 and then +4; S1 counts them, 0 and 1.
                c.S0 = c.V0 + 72;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = mem.ReadU32(c.S0);
                    // A zero first word means the slot is empty and is skipped.
                    if (c.A1 != 0) {
                        c.V1 = mem.ReadU16(c.S0 + 4);
                        c.A0 = mem.ReadU32(c.A1 + 124);
                        // The halfword at slot+4 is an index into 96-byte entries: index*3,
                        // shifted left by 5, equals index*96; for example, index 2 gives offset
                        // 192, so the flag halfword is read at table+270.
                        c.V0 = c.V1 << 1;
                        c.V0 += c.V1;
                        c.V1 = mem.ReadU32(c.A0 + 4);
                        c.V0 <<= 5;
                        c.V0 += c.V1;
                        c.V0 = mem.ReadU16(c.V0 + 78);
                        // Only entries whose flag halfword has bit 0x80 or bit 0x02 set go on to
                        // the position test.
                        c.V0 &= 0x82;
                        if (c.V0 != 0) {
                            c.A0 = 0x1F800000u;
                            c.A0 = mem.ReadU32(c.A0 + 164);
                            // Stores the entity's +36, +40 and +44 words minus the base record's
                            // matching words at SP+24, SP+28 and SP+32.
                            c.A1 = mem.ReadU32(c.A1 + 36);
                            c.V0 = mem.ReadU32(c.A0 + 36);
                            c.A1 -= c.V0;
                            mem.WriteU32(c.SP + 24, c.A1);
                            c.V0 = mem.ReadU32(c.S0);
                            c.V1 = mem.ReadU32(c.A0 + 40);
                            c.V0 = mem.ReadU32(c.V0 + 40);
                            c.V0 -= c.V1;
                            mem.WriteU32(c.SP + 28, c.V0);
                            c.V0 = mem.ReadU32(c.S0);
                            c.V1 = mem.ReadU32(c.V0 + 44);
                            c.V0 = mem.ReadU32(c.A0 + 44);
                            c.V1 -= c.V0;
                            mem.WriteU32(c.SP + 32, c.V1);
                            // Multiplies dx by the signed halfword at base+20 and dz by the signed
                            // halfword at base+32, keeping only the low 32 bits of each product;
                            // dy takes no part in the test.
                            c.V0 = (uint)(short)(ushort)mem.ReadU16(c.A0 + 20);
                            {
                                long __i0 = (long)(int)c.V0 * (long)(int)c.A1;
                                c.LO = (uint)__i0;
                                c.HI = (uint)(__i0 >> 32);
                            };
                            c.A1 = c.LO;
                            c.V0 = (uint)(short)(ushort)mem.ReadU16(c.A0 + 32);
                            {
                                long __i1 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)__i1;
                                c.HI = (uint)(__i1 >> 32);
                            };
                            c.V1 = c.LO;
                            c.V0 = c.A1 + c.V1;
                            // Only a positive sum goes on. For example, dx=10 and dz=-3 with
                            // weights 4 and 5 give 40-15=25, so the slot is processed.
                            if ((int)(c.V0) <= 0) {
                                c.A1 = 16;
                            }
                            else {
                                // Calls func_800483F8 with A0 = entity pointer, A1 = 16, A2 = A3 =
                                // 0 and a zero fifth argument in SP+16.
                                c.A1 = 16;
                                c.A2 = 0;
                                mem.WriteU32(c.SP + 16, 0);
                                c.A0 = mem.ReadU32(c.S0);
                                c.A3 = c.A2;
                                c.RA = 0x8007FE08;
                                func_800483F8(c, m);
                                c.V0 = mem.ReadU32(c.S0);
                                c.V0 = mem.ReadU32(c.V0 + 128);
                                // The second call happens only when the entity's +128 word is
                                // non-zero.
                                if (c.V0 == 0) {
                                    c.A2 = 0;
                                }
                                else {
                                    c.A2 = 0;
                                    c.V0 = 0x1F800000u;
                                    c.V0 = mem.ReadU32(c.V0 + 164);
                                    c.V0 = mem.ReadU32(c.V0 + 128);
                                    c.A1 = mem.ReadU32(c.V0 + 72);
                                    c.A3 = mem.ReadU32(c.V0 + 80);
                                    c.V0 = 1;
                                    mem.WriteU32(c.SP + 16, c.V0);
                                    mem.WriteU32(c.SP + 20, 0);
                                    c.A0 = mem.ReadU32(c.S0);
                                    // The base record's +128 sub-record words at +72 and +80 are
                                    // shifted right arithmetically by 8, so -512 becomes -2, and
                                    // passed as A1 and A3; SP+16 = 1 and SP+20 = 0.
                                    c.A1 = (uint)((int)c.A1 >> 8);
                                    c.A3 = (uint)((int)c.A3 >> 8);
                                    c.RA = 0x8007FE58;
                                    func_8003C74C(c, m);
                                    c.A0 = mem.ReadU32(c.GP + 1384);
                                    c.V1 = mem.ReadU32(c.A0 + 1684);
                                    // After that call the +1684 counter is halved when it is at
                                    // least 2, for example 5 becomes 2; values below 2 are not
                                    // rewritten.
                                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.V0 = (uint)((int)c.V1 >> 1);
                                    }
                                    else {
                                        c.V0 = (uint)((int)c.V1 >> 1);
                                        mem.WriteU32(c.A0 + 1684, c.V0);
                                    }
                                }
                                c.A0 = mem.ReadU32(c.S0);
                                c.V0 = mem.ReadU32(c.A0 + 80);
                                c.V1 = 0x10000;
                                c.V0 = c.V0 & c.V1;
                                // Motion is cleared when the entity's +80 word has bit 0x10000
                                // set; failing that, when its +84 word has bit 0x8000 set.
                                bool clearMotion = true;
                                if (c.V0 == 0) {
                                    c.V0 = mem.ReadU32(c.A0 + 84);
                                    c.V0 = c.V0 & 32768;
                                    clearMotion = c.V0 != 0;
                                }
                                if (clearMotion) {
                                    // Zeroes the words at +72, +76, +80, +188, +192 and +196 of
                                    // the base record's +128 sub-record, re-reading that pointer
                                    // before each store, and sets S2 = 1.
                                    c.V1 = 0x1F800000u;
                                    c.V1 = mem.ReadU32(c.V1 + 164);
                                    c.V0 = mem.ReadU32(c.V1 + 128);
                                    mem.WriteU32(c.V0 + 72, 0);
                                    c.V0 = mem.ReadU32(c.V1 + 128);
                                    mem.WriteU32(c.V0 + 76, 0);
                                    c.V0 = mem.ReadU32(c.V1 + 128);
                                    mem.WriteU32(c.V0 + 80, 0);
                                    c.V0 = mem.ReadU32(c.V1 + 128);
                                    mem.WriteU32(c.V0 + 188, 0);
                                    c.V0 = mem.ReadU32(c.V1 + 128);
                                    mem.WriteU32(c.V0 + 192, 0);
                                    c.V0 = mem.ReadU32(c.V1 + 128);
                                    c.S2 = 1;
                                    mem.WriteU32(c.V0 + 196, 0);
                                }
                            }
                        }
                    }
                    c.S1 = c.S1 + 1;
                    // Stops after slot 1, so at most two slots are examined per call.
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 96;
                }
                c.S0 = c.S0 + 96;
            }
            // The second way to set S2 needs bit 4 of byte +164 in the base record's +128
            // sub-record and bit 64 of the GP+1384 record's +1644 word.
            c.A1 = 0x1F800000u;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.V0 = mem.ReadU32(c.A1 + 128);
            c.V0 = mem.ReadU8(c.V0 + 164);
            c.V0 = c.V0 & 4;
            if (c.V0 == 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.V0 = mem.ReadU32(c.V0 + 1644);
                c.V0 = c.V0 & 64;
                if (c.V0 == 0) {
                    c.V0 = 1;
                }
                else {
                    c.V0 = 1;
                    // Stores the negated signed halfwords at base+20 and base+32 at SP+24 and
                    // SP+32, with 0 at SP+28.
                    c.A0 = (uint)(short)(ushort)mem.ReadU16(c.A1 + 20);
                    mem.WriteU32(c.SP + 28, 0);
                    c.A0 = 0u - c.A0;
                    mem.WriteU32(c.SP + 24, c.A0);
                    c.V1 = (uint)(short)(ushort)mem.ReadU16(c.A1 + 32);
                    c.V1 = 0u - c.V1;
                    mem.WriteU32(c.SP + 32, c.V1);
                    c.A1 = mem.ReadU32(c.A1 + 124);
                    // The sum of the two products with the signed halfwords at (base+124)+8 and
                    // +12 is shifted right arithmetically by 12.
                    c.V0 = (uint)(short)(ushort)mem.ReadU16(c.A1 + 8);
                    {
                        long __i2 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)__i2;
                        c.HI = (uint)(__i2 >> 32);
                    };
                    c.A0 = c.LO;
                    c.V0 = (uint)(short)(ushort)mem.ReadU16(c.A1 + 12);
                    {
                        long __i3 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)__i3;
                        c.HI = (uint)(__i3 >> 32);
                    };
                    c.V1 = c.LO;
                    c.V0 = c.A0 + c.V1;
                    c.V1 = (uint)((int)c.V0 >> 12);
                    // A0 is the start of a table of signed halfwords at 0x800E0000+21148.
                    c.V0 = 0x800E0000u;
                    c.A0 = c.V0 + 21148;
                    // Clamps the shifted value to -4096..4096. For example, -5000 becomes -4096,
                    // and 6000 becomes 4096.
                    c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                    }
                    else {
                        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                        c.V1 = 0xFFFFF000u;
                        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                    }
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 + 0x1000;
                    }
                    else {
                        c.V0 = c.V1 + 0x1000;
                        c.V1 = 0x1000;
                        c.V0 = c.V1 + 0x1000;
                    }
                    // The clamped value plus 0x1000 gives an index from 0 to 8192, doubled for
                    // halfword entries. For example, 100 gives 4196 and a byte offset of 8392 into
                    // the table.
                    c.V0 <<= 1;
                    c.V0 += c.A0;
                    c.V0 = (uint)(short)(ushort)mem.ReadU16(c.V0);
                    // A table value below 512 sets S2 = 1.
                    c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 1;
                    }
                    else {
                        c.V0 = 1;
                        c.S2 = 1;
                    }
                }
            }
            // V0 is 1 on every path to here, so this tests S2 == 1, which is true if either method
            // above set it.
            if (c.S2 == c.V0) {
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.V0 = mem.ReadU32(c.V0 + 1684);
                if ((int)(c.V0) <= 0) {
                    c.A0 = 1;
                }
                else {
                    // Only when the +1684 counter is still positive: calls func_8002EB88(1, 2, 5),
                    // stores S2, which is 1, into the counter, then calls func_80066E28(98, 0, 0,
                    // 0) with a zero fifth argument.
                    c.A0 = 1;
                    c.A1 = 2;
                    c.A2 = 5;
                    c.RA = 0x80080018;
                    func_8002EB88(c, m);
                    c.A0 = 98;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.V0 = mem.ReadU32(c.GP + 1384);
                    c.A3 = c.A1;
                    mem.WriteU32(c.V0 + 1684, c.S2);
                    mem.WriteU32(c.SP + 16, 0);
                    c.RA = 0x80080038;
                    func_80066E28(c, m);
                }
            }
            // Restores the callee-saved registers and RA from the frame and pops the 56 bytes.
            c.RA = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 56;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080014(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A2 = 5;
            c.A0 = 98;
            c.A1 = 0;
            c.A2 = c.A1;
            c.V0 = mem.ReadU32(c.GP + 1384);
            c.A3 = c.A1;
            mem.WriteU32(c.V0 + 1684, c.S2);
            mem.WriteU32(c.SP + 16, 0);
            c.RA = 0x80080038;
            func_80066E28(c, m);
            c.RA = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 56;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080018(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A0 = 98;
            c.A1 = 0;
            c.A2 = c.A1;
            c.V0 = mem.ReadU32(c.GP + 1384);
            c.A3 = c.A1;
            mem.WriteU32(c.V0 + 1684, c.S2);
            mem.WriteU32(c.SP + 16, 0);
            c.RA = 0x80080038;
            func_80066E28(c, m);
            c.RA = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 56;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080050(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP -= 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 336;
            c.RA = 0x80080070;
            func_80082150(c, m);
            c.A0 = mem.ReadU32(c.S0 + 448);
            if (c.A0 != 0) {
                c.RA = 0x80080088;
                func_8008DE58(c, m);
            }
            c.V1 = mem.ReadU32(c.S0);
            c.V0 = 16;
            if (c.V1 == c.V0) {
                c.A0 = c.S0 + 24;
                c.RA = 0x800800A0;
                func_8008CFE0(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080058(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 336;
            c.RA = 0x80080070;
            func_80082150(c, m);
            c.A0 = mem.ReadU32(c.S0 + 448);
            if (c.A0 != 0) {
                c.RA = 0x80080088;
                func_8008DE58(c, m);
            }
            c.V1 = mem.ReadU32(c.S0);
            c.V0 = 16;
            if (c.V1 == c.V0) {
                c.A0 = c.S0 + 24;
                c.RA = 0x800800A0;
                func_8008CFE0(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800800B0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x800800C0;
            func_80048214(c, m);
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = mem.ReadU32(c.S0 + 16);
            if (c.A0 != 0) {
                c.RA = 0x800800EC;
                func_800A8EB4(c, m);
                mem.WriteU32(c.S0 + 16, 0);
            }
            c.A0 = c.S0;
            c.RA = 0x800800F8;
            func_80080E0C(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 24;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080108(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP -= 32;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 336;
            c.RA = 0x80080128;
            func_800821AC(c, m);
            c.V1 = mem.ReadU32(c.S0);
            c.V0 = 16;
            if (c.V1 == c.V0) {
                c.A0 = c.S0 + 24;
                c.RA = 0x80080140;
                func_8008C7E4(c, m);
            }
            c.A0 = c.S0;
            c.RA = 0x80080148;
            func_80080B8C(c, m);
            c.V1 = mem.ReadU32(c.S0 + 1480);
            c.V0 = 0xFFFFFFFFu;
            if (c.V1 == c.V0) {
                c.V0 = 10;
            }
            else {
                c.V0 = 10;
                c.A1 = 1;
                c.A2 = 127;
                mem.WriteU32(c.SP + 16, c.V0);
                c.A0 = mem.ReadU32(c.S0 + 1480);
                c.A3 = 0;
                c.RA = 0x80080170;
                func_800683F4(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 32;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080180(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 48;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            c.A0 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.A0 + 164);
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = 0;
            mem.WriteU32(c.SP + 36, c.S3);
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 32, c.S2);
            c.V0 = mem.ReadU32(c.A0 + 84);
            c.V1 = 0x800000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.S3 = (uint)((int)c.S0 >> 16);
            }
            else {
                c.S3 = (uint)((int)c.S0 >> 16);
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.S0 = c.S0 & 65535;
                c.V0 = mem.ReadU32(c.V0 + 12);
                c.A1 = 16;
                // S2 becomes 1 exactly when the GP+1384 record's +12 word equals 16; the first
                // func_8003B27C call then uses A1 = 16, otherwise A1 = 12, with A0 = base and A2 =
                // 0.
                c.V0 = c.V0 ^ c.A1;
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S2 = c.V0;
                }
                else {
                    c.S2 = c.V0;
                    c.A1 = 12;
                }
                c.A2 = 0;
                c.RA = 0x800801E8;
                func_8003B27C(c, m);
                // Its result is always kept in SP+16. A count of 0 skips the second call and
                // leaves S1 = 0.
                if ((int)(c.S0) <= 0) {
                    mem.WriteU32(c.SP + 16, c.V0);
                }
                else {
                    mem.WriteU32(c.SP + 16, c.V0);
                    // A count of 2 or more sets S1 = 1, so the second result goes to SP+20. A
                    // count of exactly 1 leaves S1 = 0, and the second result overwrites SP+16.
                    c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.S1 = 1;
                    }
                    c.A0 = 0x1F800000u;
                    c.A0 = mem.ReadU32(c.A0 + 164);
                    // The second call uses A1 = 18 when S2 is 1, otherwise 9.
                    if (c.S2 != 0) {
                        c.A1 = 18;
                    }
                    else {
                        c.A1 = 18;
                        c.A1 = 9;
                    }
                    c.A2 = 0;
                    c.RA = 0x8008021C;
                    func_8003B27C(c, m);
                    c.V1 = c.S1 << 2;
                    c.V1 = c.SP + c.V1;
                    mem.WriteU32(c.V1 + 16, c.V0);
                }
                c.A0 = 0x800E0000u;
                c.A0 = c.A0 - 7864;
                c.RA = 0x80080234;
                // func_8002B980 is given 0x800E0000-7864 and its V0 result is kept in S2, then
                // passed as A0 to every later call.
                func_8002B980(c, m);
                if ((int)(c.S1) < 0) {
                    c.S2 = c.V0;
                }
                else {
                    c.S2 = c.V0;
                    c.V1 = c.SP + 16;
                    c.V0 = c.S1 << 2;
                    c.S0 = c.V0 + c.V1;
                    c.A0 = c.S2;
                    // Walks the saved results from the highest slot down to SP+16, calling
                    // func_80055054(handle, result+20, 4095, S3) for each. For example, S1 = 1
                    // gives two calls, SP+20 first.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A2 = 4095;
                        c.A1 = mem.ReadU32(c.S0);
                        c.S0 = c.S0 - 4;
                        c.S1 = c.S1 - 1;
                        c.A3 = c.S3;
                        c.A1 = c.A1 + 20;
                        c.RA = 0x80080268;
                        func_80055054(c, m);
                        if ((int)(c.S1) < 0) {
                            break;
                        }
                        c.A0 = c.S2;
                    }
                    c.A0 = c.S2;
                }
                // func_8002BA9C is called with the same handle once the walk ends.
                c.A0 = c.S2;
                c.RA = 0x80080278;
                func_8002BA9C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 48;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080294(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V1 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.SP -= 32;
            mem.WriteU32(c.SP + 24, c.RA);
            c.V0 = mem.ReadU32(c.V1 + 116);
            c.V0 = mem.ReadU32(c.V0 + 96);
            c.A0 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.V1 = mem.ReadU32(c.V1 + 144);
            c.A1 = mem.ReadU32(c.V0 + 32);
            c.V0 = 8;
            mem.WriteU32(c.V1, c.V0);
            mem.WriteU32(c.A0 + 12, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 20);
            c.V0 = mem.ReadU8(c.V1 + 6);
            c.A0 = 94;
            c.V0 = c.V0 & 254;
            mem.WriteU8(c.V1 + 6, (byte)c.V0);
            c.V1 = mem.ReadU32(c.A1 + 20);
            c.A1 = 0;
            c.A2 = c.A1;
            c.V0 = mem.ReadU8(c.V1 + 7);
            c.A3 = c.A1;
            c.V0 = c.V0 & 254;
            mem.WriteU8(c.V1 + 7, (byte)c.V0);
            mem.WriteU32(c.SP + 16, 0);
            c.RA = 0x80080308;
            func_80066E28(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            c.SP += 32;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080318(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1384);
            mem.WriteU32(c.V0 + 16, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080324(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP -= 32;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 24;
            c.RA = 0x80080344;
            func_8008D474(c, m);
            c.V1 = mem.ReadU32(c.S0 + 1480);
            c.V0 = 0xFFFFFFFFu;
            // A +1480 word of -1 marks an empty slot. Only then is func_80066E28(110, 0, base+36,
            // address of the slot) called with 0 in SP+16, and its V0 stored into the slot.
            if (c.V1 != c.V0) {
                c.V0 = 0x800F0000u;
            }
            else {
                c.V0 = 0x800F0000u;
                c.A0 = 110;
                c.A1 = 0;
                c.A2 = 0x1F800000u;
                c.A2 = mem.ReadU32(c.A2 + 164);
                c.A3 = c.S0 + 1480;
                mem.WriteU32(c.SP + 16, 0);
                c.A2 = c.A2 + 36;
                c.RA = 0x80080374;
                func_80066E28(c, m);
                mem.WriteU32(c.S0 + 1480, c.V0);
                c.V0 = 0x800F0000u;
            }
            // func_80023058(9, 0) is called only when the two low bits of the word at
            // 0x800F0000-4580 are both clear.
            c.V0 = mem.ReadU32(c.V0 - 4580);
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 9;
            }
            else {
                c.A0 = 9;
                c.A1 = 0;
                c.RA = 0x80080398;
                func_80023058(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 32;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800803A8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP -= 32;
            mem.WriteU32(c.SP + 24, c.RA);
            c.A0 = mem.ReadU32(c.V0 + 144);
            c.V1 = mem.ReadU32(c.A0 + 1480);
            c.V0 = 0xFFFFFFFFu;
            if (c.V1 == c.V0) {
                c.V0 = 10;
            }
            else {
                c.V0 = 10;
                c.A1 = 1;
                c.A2 = 127;
                mem.WriteU32(c.SP + 16, c.V0);
                c.A0 = mem.ReadU32(c.A0 + 1480);
                c.A3 = 0;
                c.RA = 0x800803E8;
                func_800683F4(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.SP += 32;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800803F8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 144);
            c.V0 = 4294963200;
            mem.WriteU16(c.V1 + 214, (ushort)c.V0);
            c.V0 = 10;
            mem.WriteU16(c.V1 + 216, (ushort)c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008041C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 144);
            c.V0 = 4294959104;
            mem.WriteU16(c.V1 + 214, (ushort)c.V0);
            c.V0 = 24;
            mem.WriteU16(c.V1 + 216, (ushort)c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80080440(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1384);
            c.V0 = mem.ReadU32(c.V0 + 1636);
            c.V0 = c.V0 ^ c.A0;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008045C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 84);
            c.V1 = 0x60000;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x20000;
            c.V0 = c.V0 ^ c.V1;
            c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
            return;
        }
    }
}
