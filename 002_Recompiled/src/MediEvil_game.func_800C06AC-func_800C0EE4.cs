/*
 * Runs a byte-by-byte state machine over objects whose CPU-style registers live in a context
 * object. Most methods take an object pointer in A0 and return a result in V0; those that make
 * calls save RA and the registers they use on a stack frame cut from SP. func_800C09E8 stores the
 * addresses of func_800C0A1C, func_800C0E70 and func_800C0B2C in three consecutive global words.
 * func_800C06AC waits on a status halfword behind a global pointer, swaps one byte through that
 * pointer and appends the received byte to the object's buffer at +60, using the index byte at
 * +68. func_800C0B2C and func_800C0D90 read the buffer's first byte and advance the state byte at
 * +70, and func_800C0A1C dispatches on that state. Several methods also call the hook word at
 * 0x800F0000 - 0x2F60, passing the object in A0.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;


// Original name: func_800C06AC
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Takes an object in A0 and a byte in A1. It reads the byte at offset 0 of the global
        /// block behind 0x800F0000 - 0x2F00, then writes A1 there. It stores the byte it read in
        /// the object's buffer and returns that byte in V0. When the counter wait below reaches its
        /// limit, it returns 0xFFFFFFFE instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C06AC(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            // Reserves 40 bytes of stack for S0–S3 and RA, which are restored at the shared exit
            // so every return path leaves them unchanged.
            c.SP = c.SP - 40;
            mPS.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mPS.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            mPS.WriteU32(c.SP + 32, c.RA);
            mPS.WriteU32(c.SP + 24, c.S2);
            mPS.WriteU32(c.SP + 20, c.S1);
            c.V0 = mPS.ReadU32(c.S0 + 60);
            c.V0 = mPS.ReadU8(c.V0 + 0);
            c.V1 = 0x8;
            c.V0 = (uint)((int)c.V0 >> 4);
            // S1 is 0x22 only when the high nibble of buffer[0] is 8 and the index at +68 is 9 or
            // more; otherwise it stays 0x88. Example: nibble 8 with index 9 gives 0x22, nibble 8
            // with index 3 gives 0x88.
            if (c.V0 != c.V1) {
                c.S1 = 0x88;
                goto block_20;
            }
            c.S1 = 0x88;
            c.V0 = mPS.ReadU8(c.S0 + 68);
            c.V0 = (uint)(c.V0 < 9 ? 1 : 0);
            if (c.V0 == 0) {
                c.S1 = 0x22;
            }
            block_20:
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F00);
            // Spins until bit 0x2 of halfword +4 is set, the same wait as func_800C09B4; each pass
            // polls interrupts so other handlers get to run while it waits.
            do { Interrupts.Poll(c, m);
                c.V0 = mPS.ReadU16(c.V1 + 4);
                c.V0 = c.V0 & 0x2;
            } while (c.V0 == 0);
            c.A0 = 0x190;
            c.RA = 0x800C0728;
            // Calls func_800C3728 with 0x190 in A0; the global pointer is then fetched again into
            // A0 because A0 held the argument.
            func_800C3728(c, m);
            c.A0 = 0x800F0000;
            c.A0 = mPS.ReadU32(c.A0 - 0x2F00);
            c.V0 = mPS.ReadU8(c.A0 + 0);
            c.V1 = mPS.ReadU8(c.S0 + 68);
            // A nonzero index always writes S1 to halfword +0xE. At index 0, a received high
            // nibble of 8 writes 0x22 there instead.
            if (c.V1 != 0) {
                // S2 keeps the byte just read from offset 0 of the global block; it is stored into
                // the buffer and returned at the end.
                c.S2 = c.V0 & 0xFF;
                goto block_35;
            }
            c.S2 = c.V0 & 0xFF;
            c.V1 = (uint)((int)c.S2 >> 4);
            c.V0 = 0x8;
            if (c.V1 == c.V0) {
                c.V0 = 0x22;
                goto block_37;
            }
            c.V0 = 0x22;
            block_35:
            mPS.WriteU16(c.A0 + 0xE, (ushort)(c.S1 >> 0));
            goto block_38;
            block_37:
            mPS.WriteU16(c.A0 + 0xE, (ushort)(c.V0 >> 0));
            block_38:
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F04);
            c.V0 = mPS.ReadU32(c.V1 + 0);
            c.V0 = c.V0 & 0x80;
            // The counter wait runs only while bit 0x80 of the word behind the pointer at
            // 0x800F0000 - 0x2F04 is clear; if that bit is already set, the wait is skipped.
            if (c.V0 == 0) {
                c.T1 = 0x1F800000;
                c.T1 = c.T1 | 0x1120;
                c.A2 = 0x1F800000;
                c.A2 = c.A2 | 0x1128;
                c.T2 = 0x10000;
                c.T0 = 0x1F800000;
                c.T0 = c.T0 | 0x1124;
                c.A3 = c.V1;
                c.A0 = 0x80100000;
                // A0 holds the starting count and A1 the limit, both loaded from globals once
                // before the loop starts.
                c.A0 = mPS.ReadU32(c.A0 - 0x7EF4);
                c.A1 = 0x80100000;
                c.A1 = mPS.ReadU32(c.A1 - 0x7EF8);
                do { Interrupts.Poll(c, m);
                    // Reads the current 16-bit count. A value below the start means the count
                    // wrapped, so the halfword at 0x1F801128 is added, or 0x10000 when that
                    // halfword is zero. Example: start 0xFF00, reading 0x0010 with zero there
                    // gives 0x10010.
                    c.V0 = mPS.ReadU16(c.T1 + 0);
                    c.V1 = c.V0 & 0xFFFF;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = mPS.ReadU16(c.A2 + 0);
                        if (c.V0 != 0) {
                            c.V0 = mPS.ReadU16(c.A2 + 0);
                            c.V1 = c.V0 + c.V1;
                        } else {
                            c.V1 = c.V1 + c.T2;
                        }
                    }
                    c.V0 = mPS.ReadU16(c.T0 + 0);
                    // When bit 0x200 of the halfword at 0x1F801124 is clear, the elapsed count is
                    // shifted right by 3 before the limit test; when the bit is set, it is used
                    // whole. Example: 0x10010 - 0xFF00 = 272, which becomes 34 after the shift.
                    c.V0 = c.V0 & 0x200;
                    if (c.V0 == 0) {
                        c.V0 = c.V1 - c.A0;
                        goto block_47;
                    }
                    c.V0 = c.V1 - c.A0;
                    c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
                    if (c.V0 != 0) {
                        // Reaching the limit leaves with V0 = 0xFFFFFFFE. This skips the byte
                        // write, the buffer store and both counter updates.
                        c.V0 = 0xFFFFFFFE;
                        goto block_52;
                    }
                    c.V0 = 0xFFFFFFFE;
                    goto block_66;
                    block_47:
                    c.V0 = c.V0 >> 3;
                    c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 0xFFFFFFFE;
                        goto block_66;
                    }
                    c.V0 = 0xFFFFFFFE;
                    block_52:
                    c.V0 = mPS.ReadU32(c.A3 + 0);
                    c.V0 = c.V0 & 0x80;
                } while (c.V0 == 0);
            }
            c.V1 = mPS.ReadU8(c.S0 + 232);
            c.V0 = 0x8;
            // A byte of 8 at +232 skips the extra wait. Otherwise, and only while the global word
            // at 0x800F0000 - 0x2F20 is 2, func_800C3728 is called with 0x3C and func_800C3748 is
            // repeated until it returns nonzero.
            if (c.V1 == c.V0) {
                c.V0 = 0x2;
                goto block_57;
            }
            c.V0 = 0x2;
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F20);
            if (c.V1 == c.V0) {
                c.A0 = 0x3C;
                c.RA = 0x800C0868;
                func_800C3728(c, m);
                do { Interrupts.Poll(c, m);
                    c.RA = 0x800C0870;
                    func_800C3748(c, m);
                } while (c.V0 == 0);
            }
            block_57:
            c.V0 = 0x800F0000;
            c.V0 = mPS.ReadU32(c.V0 - 0x2F00);
            // Writes the low byte of A1 to offset 0 of the global block, after that byte's
            // previous content was read into S2.
            mPS.WriteU8(c.V0 + 0, (byte)(c.S3 >> 0));
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F20);
            c.V0 = 0x3;
            // Only when the global word at 0x800F0000 - 0x2F20 is 3 and the received byte is
            // exactly 0x80 does this run. It stores 0xFFFFFF7F behind 0x800F0000 - 0x2F04 and sets
            // bit 0x10 of halfword +0xA, the same steps func_800C0924 ends with.
            if (c.V1 != c.V0) {
                c.V0 = 0x80;
                goto block_61;
            }
            c.V0 = 0x80;
            if (c.S2 != c.V0) {
                c.V0 = 0xFFFFFF7F;
                goto block_62;
            }
            c.V0 = 0xFFFFFF7F;
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F04);
            c.A0 = 0x800F0000;
            c.A0 = mPS.ReadU32(c.A0 - 0x2F00);
            mPS.WriteU32(c.V1 + 0, c.V0);
            c.V0 = mPS.ReadU16(c.A0 + 0xA);
            c.V0 = c.V0 | 0x10;
            mPS.WriteU16(c.A0 + 0xA, (ushort)(c.V0 >> 0));
            block_61:
            block_62:
            c.V0 = mPS.ReadU8(c.S0 + 69);
            c.V1 = mPS.ReadU8(c.S0 + 68);
            // Byte +69 counts every exchange that gets past the wait and wraps at 256.
            c.V0 = c.V0 + 1;
            mPS.WriteU8(c.S0 + 69, (byte)(c.V0 >> 0));
            c.V0 = 0xFF;
            // An index of 0xFF means the received byte is not stored. The increment below then
            // wraps the index to 0, so the next call stores at buffer offset 0.
            if (c.V1 != c.V0) {
                c.V1 = mPS.ReadU8(c.S0 + 68);
                c.V0 = mPS.ReadU32(c.S0 + 60);
                c.V0 = c.V0 + c.V1;
                // Stores the received byte at buffer[index], where the buffer address is the word
                // at +60. Example: index 3 writes to [+60]+3 and leaves the index at 4.
                mPS.WriteU8(c.V0 + 0, (byte)(c.S2 >> 0));
            }
            c.V1 = mPS.ReadU8(c.S0 + 68);
            c.V0 = c.S2;
            c.V1 = c.V1 + 1;
            mPS.WriteU8(c.S0 + 68, (byte)(c.V1 >> 0));
            block_66:
            c.RA = mPS.ReadU32(c.SP + 32);
            c.S3 = mPS.ReadU32(c.SP + 28);
            c.S2 = mPS.ReadU32(c.SP + 24);
            c.S1 = mPS.ReadU32(c.SP + 20);
            c.S0 = mPS.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }
        
        
        // Original name: func_800C0924
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0924(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F04);
            c.A0 = 0x800F0000;
            c.A0 = mPS.ReadU32(c.A0 - 0x2F00);
            c.V0 = 0xFFFFFF7F;
            mPS.WriteU32(c.SP + 16, c.RA);
            mPS.WriteU32(c.V1 + 0, c.V0);
            c.V0 = mPS.ReadU16(c.A0 + 4);
            c.V0 = c.V0 & 0x80;
            if (c.V0 != 0) {
                do { Interrupts.Poll(c, m);
                    c.RA = 0x800C0960;
                    func_800C3748(c, m);
                    // A nonzero result from func_800C3748 ends the method with V0 = 0, without
                    // setting bit 0x10.
                    if (c.V0 != 0) {
                        c.V0 = 0x0;
                        goto block_5;
                    }
                    c.V0 = 0x0;
                    c.V0 = 0x800F0000;
                    c.V0 = mPS.ReadU32(c.V0 - 0x2F00);
                    c.V0 = mPS.ReadU16(c.V0 + 4);
                    c.V0 = c.V0 & 0x80;
                } while (c.V0 != 0);
            }
            c.A0 = 0x800F0000;
            c.A0 = mPS.ReadU32(c.A0 - 0x2F00);
            c.V1 = mPS.ReadU16(c.A0 + 0xA);
            c.V0 = 0x1;
            c.V1 = c.V1 | 0x10;
            mPS.WriteU16(c.A0 + 0xA, (ushort)(c.V1 >> 0));
            block_5:
            c.RA = mPS.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        
        // Original name: func_800C09B4
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C09B4(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.V1 = 0x800F0000;
            c.V1 = mPS.ReadU32(c.V1 - 0x2F00);
            do { Interrupts.Poll(c, m);
                c.V0 = mPS.ReadU16(c.V1 + 4);
                c.V0 = c.V0 & 0x2;
            } while (c.V0 == 0);
        }
        
        
        // Original name: func_800C09E8
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C09E8(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 0xA1C;
            c.At = 0x800F0000;
            mPS.WriteU32(c.At - 0x2F4C, c.V0);
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 0xE70;
            c.At = 0x800F0000;
            mPS.WriteU32(c.At - 0x2F48, c.V0);
            c.V0 = 0x800C0000;
            c.V0 = c.V0 + 0xB2C;
            c.At = 0x800F0000;
            mPS.WriteU32(c.At - 0x2F44, c.V0);
        }
        
        
        // Original name: func_800C0A1C
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0A1C(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.SP = c.SP - 24;
            mPS.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mPS.WriteU32(c.SP + 20, c.RA);
            c.V0 = mPS.ReadU32(c.S0 + 60);
            c.V1 = mPS.ReadU8(c.V0 + 0);
            c.V0 = 0xF3;
            // When buffer[0] is 0xF3, either a zero byte at +232 or a state of 0xFF calls
            // func_800C18D0 with A1 = 0 and returns at once. Otherwise, a byte of 2 at +73 calls
            // the global hook at 0x800F0000 - 0x2F60 before the state dispatch.
            if (c.V1 == c.V0) {
                c.V0 = mPS.ReadU8(c.S0 + 232);
                if (c.V0 == 0) {
                    c.V0 = 0xFF;
                    goto block_42;
                }
                c.V0 = 0xFF;
                c.V1 = mPS.ReadU8(c.S0 + 70);
                if (c.V1 == c.V0) {
                    c.V0 = 0x2;
                    goto block_41;
                }
                c.V0 = 0x2;
                c.V1 = mPS.ReadU8(c.S0 + 73);
                if (c.V1 == c.V0) {
                    c.V0 = 0x800F0000;
                    c.V0 = mPS.ReadU32(c.V0 - 0x2F60);
                    c.A0 = c.S0;
                    c.RA = 0x800C0A88;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V1 = mPS.ReadU8(c.S0 + 70);
            c.V0 = 0x1;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                // The state is a byte, so a value below 2 that is not 1 can only be 0, which
                // returns without a call. States of 2 or more go on to the 0xFE and 0xFF checks.
                if (c.V0 == 0) {
                    c.V0 = 0xFE;
                } else {
                    c.V0 = 0xFE;
                    if (c.V1 == 0) {
                        c.V0 = 0x0;
                        goto block_38;
                    }
                    c.V0 = 0x0;
                    goto block_61;
                }
                if (c.V1 == c.V0) {
                    c.V0 = 0xFF;
                    goto block_41;
                }
                c.V0 = 0xFF;
                if (c.V1 == c.V0) {
                    c.V0 = 0x0;
                    goto block_38;
                }
                c.V0 = 0x0;
                goto block_61;
            }
            c.A0 = c.S0;
            c.A1 = 0x1;
            c.RA = 0x800C0AD4;
            func_800C18D0(c, m);
            c.V0 = 0x0;
            goto block_38;
            block_41:
            c.A0 = c.S0;
            block_42:
            c.A1 = 0x0;
            c.RA = 0x800C0AE8;
            func_800C18D0(c, m);
            c.V0 = 0x0;
            goto block_38;
            block_61:
            c.V0 = mPS.ReadU32(c.S0 + 0x14);
            if (c.V0 != 0) {
                c.A0 = c.S0;
                c.RA = 0x800C0B08;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 0x0;
            } else {
                c.A0 = c.S0;
                c.RA = 0x800C0B18;
                Recompiled.MediEvil_game.func_800C0EE4(c, m);
                c.V0 = 0x0;
            }
            block_38:
            c.RA = mPS.ReadU32(c.SP + 0x14);
            c.S0 = mPS.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        
        // Original name: func_800C0B2C
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0B2C(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.SP = c.SP - 24;
            mPS.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mPS.WriteU32(c.SP + 20, c.RA);
            c.V0 = mPS.ReadU32(c.S0 + 60);
            c.V1 = mPS.ReadU8(c.V0 + 0);
            c.V0 = c.V1 & 0xF0;
            // A zero high nibble resets the object. The copy at +0x30 gets 0xFF and then 0, bytes
            // +232 and +0x35 are cleared, and the global hook runs with the object still in A0
            // before the method returns.
            if (c.V0 != 0) {
                c.V1 = c.V1 >> 4;
                goto block_1;
            }
            c.V1 = c.V1 >> 4;
            c.V1 = mPS.ReadU32(c.S0 + 0x30);
            c.V0 = 0xFF;
            mPS.WriteU8(c.V1 + 0, (byte)(c.V0 >> 0));
            c.V0 = mPS.ReadU32(c.S0 + 0x30);
            mPS.WriteU8(c.V0 + 1, (byte)(0 >> 0));
            mPS.WriteU8(c.S0 + 232, (byte)(0 >> 0));
            mPS.WriteU8(c.S0 + 0x35, (byte)(0 >> 0));
            c.V0 = 0x800F0000;
            c.V0 = mPS.ReadU32(c.V0 - 0x2F60);
            c.RA = 0x800C0B8C;
            Dispatcher.Call(c, m, c.V0);
            goto block_66;
            block_1:
            c.A1 = mPS.ReadU8(c.S0 + 232);
            c.V0 = 0xF;
            if (c.V1 != c.V0) {
                mPS.WriteU8(c.S0 + 232, (byte)(c.V1 >> 0));
            } else {
                mPS.WriteU8(c.S0 + 232, (byte)(c.V1 >> 0));
                mPS.WriteU8(c.S0 + 232, (byte)(c.A1 >> 0));
                goto block_10;
            }
            // The copy at +0x30 becomes 0, then buffer[0], then buffer[2] through buffer[count-1],
            // where count is byte +68; count is also stored at +0x35. Example: count 5 copies
            // buffer[2], [3] and [4]. A count of 2 or less copies nothing past the first two
            // bytes.
            c.V0 = mPS.ReadU32(c.S0 + 0x30);
            mPS.WriteU8(c.V0 + 0, (byte)(0 >> 0));
            c.V0 = mPS.ReadU32(c.S0 + 60);
            c.V1 = mPS.ReadU32(c.S0 + 0x30);
            c.V0 = mPS.ReadU8(c.V0 + 0);
            c.A0 = 0x2;
            mPS.WriteU8(c.V1 + 1, (byte)(c.V0 >> 0));
            c.V0 = mPS.ReadU8(c.S0 + 68);
            c.V1 = mPS.ReadU8(c.S0 + 68);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                mPS.WriteU8(c.S0 + 0x35, (byte)(c.V1 >> 0));
            } else {
                mPS.WriteU8(c.S0 + 0x35, (byte)(c.V1 >> 0));
                do { Interrupts.Poll(c, m);
                    c.V0 = mPS.ReadU32(c.S0 + 60);
                    c.V1 = mPS.ReadU32(c.S0 + 0x30);
                    c.V0 = c.V0 + c.A0;
                    c.V0 = mPS.ReadU8(c.V0 + 0);
                    c.V1 = c.V1 + c.A0;
                    mPS.WriteU8(c.V1 + 0, (byte)(c.V0 >> 0));
                    c.V0 = mPS.ReadU8(c.S0 + 68);
                    c.A0 = c.A0 + 1;
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            }
            block_10:
            c.V0 = mPS.ReadU32(c.S0 + 60);
            c.V0 = mPS.ReadU8(c.V0 + 1);
            // The hook is skipped when byte +232 did not change. The exception is when buffer[1]
            // and byte +80 are both zero, but that exception does not apply when the state is 1
            // and the word at +0x14 is zero.
            if (c.V0 != 0) {
                c.V0 = 0x1;
            } else {
                c.V0 = 0x1;
                c.V1 = mPS.ReadU8(c.S0 + 70);
                if (c.V1 == c.V0) {
                    c.V0 = mPS.ReadU32(c.S0 + 0x14);
                    if (c.V0 == 0) {
                        goto block_16;
                    }
                }
                c.V0 = mPS.ReadU8(c.S0 + 80);
                if (c.V0 == 0) {
                    goto block_18;
                }
            }
            block_16:
            c.V0 = mPS.ReadU8(c.S0 + 232);
            if (c.V0 == c.A1) {
                goto block_20;
            }
            block_18:
            c.V0 = 0x800F0000;
            c.V0 = mPS.ReadU32(c.V0 - 0x2F60);
            c.A0 = c.S0;
            c.RA = 0x800C0C78;
            Dispatcher.Call(c, m, c.V0);
            block_20:
            c.A0 = mPS.ReadU8(c.S0 + 70);
            c.V0 = 0xFF;
            c.V1 = c.A0 & 0xFF;
            // Byte +74 is cleared on every call that reaches here, and state 0xFF stops after
            // that.
            if (c.V1 == c.V0) {
                mPS.WriteU8(c.S0 + 74, (byte)(0 >> 0));
            } else {
                mPS.WriteU8(c.S0 + 74, (byte)(0 >> 0));
                // State 0 goes on to the state steps; any other state needs a nonzero byte at
                // +0x37 to continue.
                if (c.V1 == 0) {
                    c.V0 = c.A0 - 0x2;
                    goto block_31;
                }
                c.V0 = c.A0 - 0x2;
                c.V0 = mPS.ReadU8(c.S0 + 0x37);
                if (c.V0 == 0) {
                    c.V0 = c.A0 - 0x2;
                    goto block_66;
                }
                c.V0 = c.A0 - 0x2;
                block_31:
                c.V0 = c.V0 & 0xFF;
                c.V0 = (uint)(c.V0 < 252 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = mPS.ReadU32(c.S0 + 60);
                    c.V1 = mPS.ReadU8(c.V0 + 0);
                    c.V0 = 0xF3;
                    if (c.V1 != c.V0) {
                        c.V0 = 0x800F0000;
                        c.V0 = mPS.ReadU32(c.V0 - 0x2F60);
                        c.A0 = c.S0;
                        c.RA = 0x800C0CE0;
                        Dispatcher.Call(c, m, c.V0);
                        goto block_66;
                    }
                }
                c.V1 = mPS.ReadU8(c.S0 + 70);
                c.A0 = 0x1;
                // State 1 clears byte +71 and advances to 2. State 0 writes 1 to byte +73 and
                // advances to 1. State 0xFE becomes 0xFF.
                if (c.V1 == c.A0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                } else {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 0xFE;
                    } else {
                        c.V0 = 0xFE;
                        if (c.V1 != 0) {
                            goto block_37;
                        }
                        goto block_38;
                    }
                    if (c.V1 == c.V0) {
                        c.V0 = 0xFF;
                        goto block_39;
                    }
                    c.V0 = 0xFF;
                    goto block_37;
                    block_38:
                    c.V0 = mPS.ReadU8(c.S0 + 70);
                    mPS.WriteU8(c.S0 + 73, (byte)(c.A0 >> 0));
                    goto block_40;
                }
                c.V0 = mPS.ReadU8(c.S0 + 70);
                mPS.WriteU8(c.S0 + 71, (byte)(0 >> 0));
                block_40:
                c.V0 = c.V0 + 1;
                mPS.WriteU8(c.S0 + 70, (byte)(c.V0 >> 0));
                goto block_66;
                block_39:
                mPS.WriteU8(c.S0 + 70, (byte)(c.V0 >> 0));
                goto block_66;
                block_37:
                c.V0 = mPS.ReadU32(c.S0 + 0x18);
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    c.RA = 0x800C0D60;
                    Dispatcher.Call(c, m, c.V0);
                } else {
                    c.A0 = c.S0;
                    c.RA = 0x800C0D70;
                    func_800C0F68(c, m);
                }
                c.V1 = mPS.ReadU8(c.S0 + 70);
                c.V1 = c.V1 + c.V0;
                mPS.WriteU8(c.S0 + 70, (byte)(c.V1 >> 0));
            }
            block_66:
            c.RA = mPS.ReadU32(c.SP + 0x14);
            c.S0 = mPS.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        
        // Original name: func_800C0D90
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0D90(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.SP = c.SP - 24;
            mPS.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            mPS.WriteU32(c.SP + 20, c.RA);
            c.V0 = mPS.ReadU32(c.S0 + 76);
            c.V1 = mPS.ReadU8(c.S0 + 70);
            c.V0 = c.V0 + 1;
            if (c.V1 == 0) {
                mPS.WriteU32(c.S0 + 76, c.V0);
            } else {
                mPS.WriteU32(c.S0 + 76, c.V0);
                c.V0 = 0x1;
                if (c.V1 == c.V0) {
                    c.V1 = mPS.ReadU8(c.S0 + 74);
                    // Example: byte +74 at 10 becomes 11 and the call returns; the next call sees
                    // 11 and takes the path below.
                    c.V0 = (uint)(c.V1 < 11 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.V1 + 1;
                        goto block_8;
                    }
                    c.V0 = c.V1 + 1;
                    c.V0 = 0x2;
                    mPS.WriteU8(c.S0 + 73, (byte)(c.V0 >> 0));
                    c.V0 = 0xFF;
                    mPS.WriteU8(c.S0 + 70, (byte)(c.V0 >> 0));
                    goto block_19;
                }
                c.V1 = mPS.ReadU8(c.S0 + 74);
                c.V0 = (uint)(c.V1 < 11 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.V1 + 1;
                    goto block_10;
                }
                c.V0 = c.V1 + 1;
                block_8:
                mPS.WriteU8(c.S0 + 74, (byte)(c.V0 >> 0));
                goto block_19;
                block_10:
                c.V0 = mPS.ReadU8(c.S0 + 73);
                if (c.V0 != 0) {
                    c.V0 = 0x800F0000;
                    c.V0 = mPS.ReadU32(c.V0 - 0x2F60);
                    c.A0 = c.S0;
                    c.RA = 0x800C0E28;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            // Unless buffer[0] is 0xF3, the copy at +48 (the same word as +0x30) gets 0xFF and
            // then 0, and bytes +232 and +0x35 are cleared. This matches the reset in
            // func_800C0B2C but without its hook call.
            c.V0 = mPS.ReadU32(c.S0 + 60);
            c.V1 = mPS.ReadU8(c.V0 + 0);
            c.V0 = 0xF3;
            if (c.V1 == c.V0) {
                c.V1 = 0xFF;
                goto block_19;
            }
            c.V1 = 0xFF;
            c.V0 = mPS.ReadU32(c.S0 + 48);
            mPS.WriteU8(c.V0 + 0, (byte)(c.V1 >> 0));
            c.V0 = mPS.ReadU32(c.S0 + 48);
            mPS.WriteU8(c.V0 + 1, (byte)(0 >> 0));
            mPS.WriteU8(c.S0 + 232, (byte)(0 >> 0));
            mPS.WriteU8(c.S0 + 0x35, (byte)(0 >> 0));
            block_19:
            c.RA = mPS.ReadU32(c.SP + 20);
            c.S0 = mPS.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        
        // Original name: func_800C0E70
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0E70(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.V0 = mPS.ReadU16(c.A0 + 230);
            if (c.V0 == 0) {
                c.V0 = 0xFF;
            } else {
                c.V0 = 0xFF;
                c.V1 = mPS.ReadU8(c.A0 + 70);
                if (c.V1 == c.V0) {
                    c.V0 = 0x0;
                    goto block_6;
                }
                c.V0 = 0x0;
            }
            c.V0 = 0x1;
            block_6: ;
        }
        
        
        // Original name: func_800C0EA8
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0EA8(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            if (c.A0 == 0) {
                c.V0 = 0x0;
                goto block_4;
            }
            c.V0 = 0x0;
            if ((int)c.A1 > 0) {
                c.V0 = c.A0;
                goto block_9;
            }
            c.V0 = c.A0;
            c.V0 = 0x0;
            goto block_4;
            block_9:
            Interrupts.Poll(c, m);
            mPS.WriteU8(c.A0 + 0, (byte)(0 >> 0));
            c.A1 = c.A1 - 1;
            if ((int)c.A1 > 0) {
                c.A0 = c.A0 + 1;
                goto block_9;
            }
            c.A0 = c.A0 + 1;
            block_4: ;
        }
        
        
        // Original name: func_800C0ED8
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0ED8(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            mPS.WriteU32(c.A0 + 0x28, c.A1);
            mPS.WriteU8(c.A0 + 0x34, (byte)(c.A2 >> 0));
        }
        
        
        // Original name: func_800C0EE4
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C0EE4(CpuContext c, IMemory m) {
            PSMemory mPS = (PSMemory)m;
            c.SP = c.SP - 24;
            mPS.WriteU32(c.SP + 16, c.RA);
            c.V1 = mPS.ReadU8(c.A0 + 70);
            c.V0 = 0x3;
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x2;
                } else {
                    c.V0 = 0x2;
                    if (c.V1 != c.V0) {
                        goto block_10;
                    }
                    goto block_7;
                }
                c.V0 = 0x4;
                if (c.V1 != c.V0) {
                    goto block_10;
                }
                goto block_8;
                block_7:
                c.RA = 0x800C0F30;
                func_800C18F0(c, m);
                goto block_10;
            }
            c.A1 = mPS.ReadU8(c.A0 + 228);
            c.RA = 0x800C0F44;
            func_800C1904(c, m);
            goto block_10;
            block_8:
            c.A1 = mPS.ReadU8(c.A0 + 71);
            c.RA = 0x800C0F58;
            func_800C1944(c, m);
            block_10:
            c.RA = mPS.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
