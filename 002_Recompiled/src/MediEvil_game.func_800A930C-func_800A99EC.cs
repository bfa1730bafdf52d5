/*
 * Keeps a shared state block: a nonzero flag halfword at offset 0 once active, a busy halfword at
 * 2, 11 handler words from offset 4, an enable-mask halfword at 48, and saved copies at 50 and 52.
 * Two halfwords are reached through the global pointers at -19704 and -19700; below they are
 * called P and M. func_800A930C builds the block once, func_800A95B4 installs or removes handlers,
 * and func_800A93E4 calls the handler for each bit set in P, M and the enable mask together.
 * func_800A96FC saves M and clears the flag, and func_800A979C restores M and sets the flag again,
 * so a stop must come before a resume. func_800A99EC moves a caller-owned state word through issue
 * and check steps and returns 1 once a result is stored, while the MemCard methods only forward to
 * LibMcrd.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled;

public static unsafe partial class MediEvil_game {
    /// <summary>
    /// Sets up the block once and returns its address in V0. If the flag halfword is already
    /// nonzero it returns 0 and writes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A930C(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 24;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148466688;
        c.S0 = c.S0 - 23940;
        ram.WriteU32(c.SP + 20, c.RA);
        c.V0 = ram.ReadU16(c.S0);
        if (c.V0 != 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.V1 = 2148466688;
            c.V1 = ram.ReadU32(c.V1 - 19704);
            c.V0 = 2148466688;
            c.V0 = ram.ReadU32(c.V0 - 19700);
            c.A1 = 858980352;
            // Writes 0 to M, reads M back and copies that value into P.
            ram.WriteU16(c.V0, ((ushort)(0)));
            c.V0 = ram.ReadU16(c.V0);
            // The two halves combine to 0x33333333 (858980352 | 13107), and that word is stored
            // through the pointer at -19696.
            c.A1 = c.A1 | 13107;
            ram.WriteU16(c.V1, ((ushort)(c.V0)));
            c.V0 = 2148466688;
            c.V0 = ram.ReadU32(c.V0 - 19696);
            c.A0 = c.S0;
            ram.WriteU32(c.V0, c.A1);
            // Zero-fills 1050 words (4200 bytes) from the block start. This clears the flag, the
            // handler table and the masks.
            c.A1 = 1050;
            c.RA = 2148176748;
            func_800A9814(c, m);
            c.A0 = c.S0 + 56;
            c.RA = 2148176756;
            func_800BAC8C(c, m);
            // func_800A93E4 runs only when func_800BAC8C returns nonzero. The flag is still 0 from
            // the clear at that point, so its flag-zero branch also runs.
            if (c.V0 != 0) {
                c.RA = 2148176772;
                func_800A93E4(c, m);
            }
            c.S0 = 2148466688;
            c.S0 = c.S0 - 23880;
            c.A0 = c.S0 - 4;
            c.V0 = c.S0 + 4060;
            // S0 is now block+60, and its word is set to the address 4060 bytes past itself.
            // func_800BACC8 gets block+56.
            ram.WriteU32(c.S0, c.V0);
            c.RA = 2148176796;
            func_800BACC8(c, m);
            c.V0 = 1;
            // The flag is set to 1 only here, after the clear and setup calls. From then on
            // func_800A95B4 accepts handler changes and later calls to this method return 0.
            ram.WriteU16(c.S0 - 60, ((ushort)(c.V0)));
            c.RA = 2148176808;
            func_800B9A04(c, m);
            c.V1 = 2148466688;
            c.V1 = ram.ReadU32(c.V1 - 19708);
            // The results of func_800B9A04 and func_800BACD8 go to offsets 20 and 4 of the
            // structure whose address is held in the global word at -19708.
            ram.WriteU32(c.V1 + 20, c.V0);
            c.RA = 2148176824;
            func_800BACD8(c, m);
            c.A0 = 2148466688;
            c.A0 = ram.ReadU32(c.A0 - 19708);
            ram.WriteU32(c.A0 + 4, c.V0);
            c.RA = 2148176840;
            func_800BAF80(c, m);
            c.S0 = c.S0 - 60;
            c.RA = 2148176848;
            func_800B5728(c, m);
            c.V0 = c.S0;
        }
        c.RA = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Calls handlers for pending bits until a fresh read finds none left. It keeps a counter of
    /// consecutive calls that end with bits still set in P and M.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A93E4(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 40;
        ram.WriteU32(c.SP + 20, c.S1);
        c.S1 = 2148466688;
        c.S1 = c.S1 - 23940;
        ram.WriteU32(c.SP + 36, c.RA);
        ram.WriteU32(c.SP + 32, c.S4);
        ram.WriteU32(c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 24, c.S2);
        ram.WriteU32(c.SP + 16, c.S0);
        c.V0 = ram.ReadU16(c.S1);
        // With the flag at 0, func_800AFEC8 gets a fixed pointer and P's value, then func_800BAF98
        // runs. Dispatch still goes ahead afterwards.
        if (c.V0 == 0) {
            c.V0 = 2148466688;
            c.V0 = ram.ReadU32(c.V0 - 19704);
            c.A1 = ram.ReadU16(c.V0);
            c.A0 = 2148270080;
            c.A0 = c.A0 + 28900;
            c.RA = 2148176948;
            func_800AFEC8(c, m);
            c.RA = 2148176956;
            func_800BAF98(c, m);
        }
        c.A0 = 2148466688;
        c.A0 = ram.ReadU32(c.A0 - 19704);
        c.V1 = ram.ReadU16(c.S1 + 48);
        c.V0 = 1;
        // The busy halfword at block+2 stays 1 for the whole dispatch and is cleared before the
        // final call.
        ram.WriteU16(c.S1 + 2, ((ushort)(c.V0)));
        c.V0 = 2148466688;
        c.V0 = ram.ReadU32(c.V0 - 19700);
        c.A0 = ram.ReadU16(c.A0);
        c.V0 = ram.ReadU16(c.V0);
        c.V1 = c.V1 & c.A0;
        // The pending value is P & M & enable mask. For example, P=0x0005, M=0x0007 and
        // enable=0x0004 give 0x0004, so only bit 2 is served.
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            c.S0 = c.V0;
        } else {
            c.S0 = c.V0;
            c.S3 = 1;
            c.S4 = c.S1 + 4;
            while (true) {
                Interrupts.Poll(c, m);
                if (c.S0 == 0) {
                    c.S1 = 0;
                } else {
                    c.S1 = 0;
                    c.S2 = c.S4;
                    bool limitReached = false;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // The index stops at 11 because only bits 0–10 have table words (block+4
                        // to block+44). Higher bits are left for the outer re-read.
                        c.V0 = (uint)((int)(c.S1) < 11 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.S0 & 1;
                            limitReached = true;
                            break;
                        }
                        c.V0 = c.S0 & 1;
                        if (c.V0 == 0) {
                            // Trace for pending 0b101: bit 0 calls the entry at block+4, bit 1 is
                            // clear, bit 2 calls the entry at block+12, and the shift leaves 0 so
                            // the loop ends.
                            c.V0 = c.S3 << ((int)c.S1 & 31);
                        } else {
                            c.V0 = c.S3 << ((int)c.S1 & 31);
                            c.V1 = 2148466688;
                            c.V1 = ram.ReadU32(c.V1 - 19704);
                            // Writes the complement of this bit's mask into P, so every bit is 1
                            // except this one.
                            c.V0 = ~(0 | c.V0);
                            ram.WriteU16(c.V1, ((ushort)(c.V0)));
                            c.V0 = ram.ReadU32(c.S2);
                            // A zero table entry is skipped. A nonzero entry is called through
                            // Dispatcher.Call with RA set to return here.
                            if (c.V0 != 0) {
                                c.RA = 2148177088;
                                Dispatcher.Call(c, m, c.V0);
                            }
                        }
                        c.S2 = c.S2 + 4;
                        c.S0 = c.S0 >> 1;
                        c.V0 = c.S0 & 65535;
                        // Shifting brings the next bit to position 0, and the loop exits as soon
                        // as no bits remain in the low 16.
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 + 1;
                    }
                    // On an early exit, S1 is advanced one past the last index tested. At the
                    // limit it already equals 11.
                    if (!limitReached) {
                        c.S1 = c.S1 + 1;
                    }
                }
                c.A0 = 2148466688;
                c.A0 = ram.ReadU32(c.A0 - 19704);
                c.V1 = 2148466688;
                // Re-reads P, M and the enable mask (block+48 by absolute address), because
                // handlers may have left new bits set.
                c.V1 = ram.ReadU16(c.V1 - 23892);
                c.V0 = 2148466688;
                c.V0 = ram.ReadU32(c.V0 - 19700);
                c.A0 = ram.ReadU16(c.A0);
                c.V0 = ram.ReadU16(c.V0);
                c.V1 = c.V1 & c.A0;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = c.V0;
            }
            c.S0 = c.V0;
        }
        c.A1 = 2148466688;
        c.A1 = ram.ReadU32(c.A1 - 19704);
        c.A2 = 2148466688;
        c.A2 = ram.ReadU32(c.A2 - 19700);
        c.V0 = ram.ReadU16(c.A1);
        c.V1 = ram.ReadU16(c.A2);
        // This check uses only P & M, without the enable mask. Any bits left there advance the
        // counter word at -19692.
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0) {
            c.V0 = 2148466688;
            c.V0 = c.V0 - 19692;
            c.V1 = ram.ReadU32(c.V0);
            c.A0 = c.V1;
            c.V1 = c.V1 + 1;
            // Starting from 0, calls store 1 to 2049. On the next call the old value 2049 fails
            // the test, so 2050 is stored, func_800AFEC8 gets another fixed pointer plus P and M,
            // and then the counter and P are zeroed.
            c.A0 = (uint)((int)(c.A0) < 2049 ? 1 : 0);
            if (c.A0 != 0) {
                ram.WriteU32(c.V0, c.V1);
            } else {
                ram.WriteU32(c.V0, c.V1);
                c.A0 = 2148270080;
                c.A0 = c.A0 + 28928;
                c.A1 = ram.ReadU16(c.A1);
                c.A2 = ram.ReadU16(c.A2);
                c.RA = 2148177256;
                func_800AFEC8(c, m);
                c.V0 = 2148466688;
                c.V0 = ram.ReadU32(c.V0 - 19704);
                c.At = 2148466688;
                ram.WriteU32(c.At - 19692, 0);
                ram.WriteU16(c.V0, ((ushort)(0)));
            }
        } else {
            c.At = 2148466688;
            // Any call that leaves no bits in P & M resets the counter.
            ram.WriteU32(c.At - 19692, 0);
        }
        c.At = 2148466688;
        ram.WriteU16(c.At - 23938, ((ushort)(0)));
        c.RA = 2148177300;
        // func_800BAF98 runs on every exit path.
        func_800BAF98(c, m);
        c.RA = ram.ReadU32(c.SP + 36);
        c.S4 = ram.ReadU32(c.SP + 32);
        c.S3 = ram.ReadU32(c.SP + 28);
        c.S2 = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// A0 is a table index and A1 the new handler word. V0 returns the previous entry. Nothing is
    /// written when the new value equals the old one or when the flag is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A95B4(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 40;
        ram.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        ram.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A1;
        c.A1 = 2148466688;
        c.A1 = c.A1 - 23936;
        c.V0 = c.S1 << 2;
        c.A0 = c.V0 + c.A1;
        ram.WriteU32(c.SP + 36, c.RA);
        ram.WriteU32(c.SP + 32, c.S4);
        ram.WriteU32(c.SP + 28, c.S3);
        ram.WriteU32(c.SP + 16, c.S0);
        c.S4 = ram.ReadU32(c.A0);
        if (c.S2 == c.S4) {
            c.V0 = c.S4;
        } else {
            c.V0 = c.S4;
            c.V0 = ram.ReadU16(c.A1 - 4);
            if (c.V0 == 0) {
                c.A2 = c.A1 - 4;
            } else {
                c.A2 = c.A1 - 4;
                c.V0 = 2148466688;
                c.V0 = ram.ReadU32(c.V0 - 19700);
                c.V1 = ram.ReadU16(c.V0);
                // M's old value is held in V1 and M is set to 0 while the table and enable mask
                // change. While M is 0, func_800A93E4's AND yields nothing to dispatch. M gets the
                // updated value at the end.
                ram.WriteU16(c.V0, ((ushort)(0)));
                if (c.S2 == 0) {
                    // Removal clears bit A0 in the saved M copy and in the enable mask and zeroes
                    // the entry. For index 3 the mask is ~0x8 = 0xFFFFFFF7.
                    c.S3 = c.V1 & 65535;
                    c.V0 = 1;
                    c.V0 = c.V0 << ((int)c.S1 & 31);
                    c.V0 = ~(0 | c.V0);
                    ram.WriteU32(c.A0, 0);
                    c.V1 = ram.ReadU16(c.A1 + 44);
                    c.S3 = c.S3 & c.V0;
                    c.V1 = c.V1 & c.V0;
                    ram.WriteU16(c.A1 + 44, ((ushort)(c.V1)));
                } else {
                    // Installing sets bit A0 in both the saved M copy and the enable mask, and
                    // stores the handler word.
                    c.S3 = c.V1 & 65535;
                    c.V1 = 1;
                    c.V1 = c.V1 << ((int)c.S1 & 31);
                    ram.WriteU32(c.A0, c.S2);
                    c.V0 = ram.ReadU16(c.A2 + 48);
                    c.S3 = c.S3 | c.V1;
                    c.V0 = c.V0 | c.V1;
                    ram.WriteU16(c.A2 + 48, ((ushort)(c.V0)));
                }
                if (c.S1 != 0) {
                    c.V0 = 4;
                } else {
                    c.V0 = 4;
                    // Indices 0, 4, 5 and 6 also call func_800B9B84 with first argument 3, 0, 1
                    // and 2 respectively. Its second argument is 1 when removing and 0 when
                    // installing, and index 0 first passes the same flag to func_800A91E0.
                    c.S0 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.A0 = c.S0;
                    c.RA = 2148177528;
                    func_800A91E0(c, m);
                    c.A0 = 3;
                    c.A1 = c.S0;
                    c.RA = 2148177540;
                    func_800B9B84(c, m);
                    c.V0 = 4;
                }
                if (c.S1 != c.V0) {
                    c.V0 = 5;
                } else {
                    c.V0 = 5;
                    c.A0 = 0;
                    c.A1 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.RA = 2148177564;
                    func_800B9B84(c, m);
                    c.V0 = 5;
                }
                if (c.S1 != c.V0) {
                    c.V0 = 6;
                } else {
                    c.V0 = 6;
                    c.A0 = 1;
                    c.A1 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.RA = 2148177588;
                    func_800B9B84(c, m);
                    c.V0 = 6;
                }
                if (c.S1 != c.V0) {
                    c.A0 = 2;
                } else {
                    c.A0 = 2;
                    c.A1 = (uint)(c.S2 < 1u ? 1 : 0);
                    c.RA = 2148177608;
                    func_800B9B84(c, m);
                }
                c.V0 = 2148466688;
                c.V0 = ram.ReadU32(c.V0 - 19700);
                ram.WriteU16(c.V0, ((ushort)(c.S3)));
            }
            c.V0 = c.S4;
        }
        c.RA = ram.ReadU32(c.SP + 36);
        c.S4 = ram.ReadU32(c.SP + 32);
        c.S3 = ram.ReadU32(c.SP + 28);
        c.S2 = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Undoes the active state. It saves M and the word behind the -19696 pointer into block+50 and
    /// block+52, then clears the flag. It returns the block address, or 0 if the flag was already
    /// clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A96FC(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 24;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148466688;
        c.S0 = c.S0 - 23940;
        ram.WriteU32(c.SP + 20, c.RA);
        c.V0 = ram.ReadU16(c.S0);
        if (c.V0 == 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.RA = 2148177704;
            func_800B5858(c, m);
            c.V0 = 2148466688;
            c.V0 = ram.ReadU32(c.V0 - 19700);
            c.A0 = 2148466688;
            c.A0 = ram.ReadU32(c.A0 - 19696);
            c.V1 = ram.ReadU16(c.V0);
            // After saving, M is zeroed, read back and copied into P, the same sequence the setup
            // uses.
            ram.WriteU16(c.S0 + 50, ((ushort)(c.V1)));
            c.V1 = ram.ReadU32(c.A0);
            c.A0 = 2148466688;
            c.A0 = ram.ReadU32(c.A0 - 19704);
            ram.WriteU32(c.S0 + 52, c.V1);
            ram.WriteU16(c.V0, ((ushort)(0)));
            c.V0 = ram.ReadU16(c.V0);
            ram.WriteU16(c.A0, ((ushort)(c.V0)));
            c.A0 = 2148466688;
            c.A0 = ram.ReadU32(c.A0 - 19696);
            c.V1 = 2004287488;
            c.V0 = ram.ReadU32(c.A0);
            c.V1 = c.V1 | 30583;
            // ANDing with 0x77777777 (2004287488 | 30583) clears bit 3 of every 4-bit group in the
            // saved word.
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.A0, c.V0);
            c.RA = 2148177796;
            func_800BAFA8(c, m);
            c.V0 = c.S0;
            // V0 still holds the block address when the flag is cleared, so that address is the
            // return value.
            ram.WriteU16(c.V0, ((ushort)(0)));
        }
        c.RA = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Reverses func_800A96FC and acts only while the flag is 0. It returns the block address on
    /// success and 0 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A979C(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 24;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = 2148466688;
        c.S0 = c.S0 - 23940;
        ram.WriteU32(c.SP + 20, c.RA);
        c.V0 = ram.ReadU16(c.S0);
        if (c.V0 == 0) {
            c.A0 = c.S0 + 56;
            c.RA = 2148177864;
            func_800BACC8(c, m);
            c.A0 = 2148466688;
            c.A0 = ram.ReadU32(c.A0 - 19700);
            c.V1 = ram.ReadU16(c.S0 + 50);
            c.V0 = 1;
            // The flag is set before M and the word behind -19696 are restored from block+50 and
            // block+52.
            ram.WriteU16(c.S0, ((ushort)(c.V0)));
            ram.WriteU16(c.A0, ((ushort)(c.V1)));
            c.V1 = 2148466688;
            c.V1 = ram.ReadU32(c.V1 - 19696);
            c.V0 = ram.ReadU32(c.S0 + 52);
            ram.WriteU32(c.V1, c.V0);
            c.RA = 2148177912;
            func_800B5728(c, m);
            c.V0 = c.S0;
        } else {
            c.V0 = 0;
        }
        c.RA = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Zeroes A1 words starting at A0. A count of 0 writes nothing. V0 counts down from A1-1 until
    /// it wraps to uint.MaxValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9814(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        if (c.A1 == 0) {
            c.V0 = c.A1 - 1;
            return;
        }
        c.V0 = c.A1 - 1;
        c.V1 = uint.MaxValue;
        while (true) {
            Interrupts.Poll(c, m);
            // For A1=3 this writes at A0, A0+4 and A0+8. A0 ends one word past the last write and
            // V0 ends at uint.MaxValue.
            ram.WriteU32(c.A0, 0);
            c.V0 = c.V0 - 1;
            if (c.V0 == c.V1) {
                break;
            }
            c.A0 = c.A0 + 4;
        }
        c.A0 = c.A0 + 4;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9840(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.At = 2148466688;
        // With no stack frame, RA is kept in the fixed global word at -19676 across func_800BAFB8
        // and reloaded afterwards.
        ram.WriteU32(c.At - 19676, c.RA);
        c.RA = 2148178000;
        func_800BAFB8(c, m);
        c.RA = 2148466688;
        c.RA = ram.ReadU32(c.RA - 19676);
        c.V0 = c.SR;
        c.V1 = 1073741824;
        // Sets bit 30 of SR, the coprocessor 2 usable bit in the MIPS status register, before the
        // Gte control writes.
        c.V0 = c.V0 | c.V1;
        c.SR = c.V0;
        c.T0 = 341;
        Gte.WriteControl(29, c.T0);
        c.T0 = 256;
        Gte.WriteControl(30, c.T0);
        c.T0 = 1000;
        Gte.WriteControl(26, c.T0);
        // 4294963102 is -4194 as a signed 32-bit word.
        c.T0 = 4294963102;
        Gte.WriteControl(27, c.T0);
        c.T0 = 20971520;
        Gte.WriteControl(28, c.T0);
        Gte.WriteControl(24, 0);
        Gte.WriteControl(25, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A98C8(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 24;
        ram.WriteU32(c.SP + 16, c.RA);
        c.At = 2148466688;
        // Zeroes the bitmask word at +17684 that func_800A99EC tests and clears, along with the
        // word at +17752, before calling func_800BB138.
        ram.WriteU32(c.At + 17684, 0);
        c.At = 2148466688;
        ram.WriteU32(c.At + 17752, 0);
        c.RA = 2148178148;
        func_800BB138(c, m);
        c.RA = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardInit(CpuContext c, IMemory m) {
        // Forwards to LibMcrd with the same registers and memory, adding no logic.
        LibMcrd.MemCardInit(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardEnd(CpuContext c, IMemory m) {
        LibMcrd.MemCardEnd(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardExist(CpuContext c, IMemory m) {
        LibMcrd.MemCardExist(c, m);
    }

    /// <summary>
    /// A0 points to a state word that this method advances. It returns 0 while work is pending or
    /// the state is unknown, and 1 once a final value is stored at +17692.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A99EC(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.SP = c.SP - 32;
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        ram.WriteU32(c.SP + 24, c.RA);
        ram.WriteU32(c.SP + 20, c.S1);
        c.V1 = ram.ReadU32(c.S0);
        bool resetState = false;
        bool issueRequest = false;
        bool checkResult = false;
        // State 0 resets, state 10 issues, and state 11 checks. Negative or other values return 0
        // untouched.
        if (c.V1 == 0) {
            c.V0 = 10;
            resetState = true;
        } else {
            c.V0 = 10;
            if ((int)(c.V1) < 0) {
                c.S1 = 10;
                c.V0 = 0;
            } else {
                c.S1 = 10;
                if (c.V1 == c.S1) {
                    c.V0 = 11;
                    issueRequest = true;
                } else {
                    c.V0 = 11;
                    if (c.V1 == c.V0) {
                        c.V0 = 0;
                        checkResult = true;
                    } else {
                        c.V0 = 0;
                    }
                }
            }
        }
        if (resetState) {
            c.At = 2148466688;
            ram.WriteU32(c.At + 17668, 0);
            c.At = 2148466688;
            ram.WriteU32(c.At + 17664, 0);
            // Clears the result word (+17668) and the retry counter (+17664), sets the state to 10
            // and falls into the issue step, so one call moves state 0 to 11.
            ram.WriteU32(c.S0, c.V0);
            issueRequest = true;
        }
        if (issueRequest) {
            c.RA = 2148178508;
            // Calls func_800BB3F8, then func_800BB838 with the word at +17700, then advances the
            // state by 1 (10 becomes 11).
            func_800BB3F8(c, m);
            c.A0 = 2148466688;
            c.A0 = ram.ReadU32(c.A0 + 17700);
            c.RA = 2148178524;
            func_800BB838(c, m);
            c.V0 = ram.ReadU32(c.S0);
            c.V0 = c.V0 + 1;
            ram.WriteU32(c.S0, c.V0);
            c.V0 = 0;
        }
        if (checkResult) {
            c.RA = 2148178552;
            func_800BB6B0(c, m);
            // A zero from func_800BB6B0 leaves the state at 11, so the next call checks again.
            if (c.V0 == 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.RA = 2148178568;
                func_800BB500(c, m);
                c.V1 = c.V0;
                c.At = 2148466688;
                // The result r from func_800BB500 is kept at +17668.
                ram.WriteU32(c.At + 17668, c.V0);
                c.V0 = (uint)((int)(c.V1) < 3 ? 1 : 0);
                bool finish = false;
                if (c.V0 != 0) {
                    if ((int)(c.V1) > 0) {
                        c.V0 = 2148466688;
                        c.V0 = ram.ReadU32(c.V0 + 17664);
                        c.V0 = c.V0 + 1;
                        c.At = 2148466688;
                        ram.WriteU32(c.At + 17664, c.V0);
                        // r of 1 or 2 counts a retry. Counter values 1 to 4 set the state back to
                        // 10 and return 0, and the fifth such result goes to the finish step.
                        c.V0 = (uint)((int)(c.V0) < 5 ? 1 : 0);
                        if (c.V0 != 0) {
                            ram.WriteU32(c.S0, c.S1);
                            c.V0 = 0;
                        } else {
                            finish = true;
                        }
                    } else if (c.V1 == 0) {
                        c.V0 = 1;
                        c.S0 = 2148466688;
                        c.S0 = c.S0 + 17700;
                        c.A0 = ram.ReadU32(c.S0);
                        c.V1 = 2148466688;
                        c.V1 = ram.ReadU32(c.V1 + 17684);
                        c.V0 = c.V0 << ((int)c.A0 & 31);
                        c.V1 = c.V1 & c.V0;
                        // For r=0, the bit selected by the word at +17700 is tested in the +17684
                        // mask. If it is set, +17668 stays 0; otherwise it becomes 4.
                        if (c.V1 != 0) {
                            c.V0 = 4;
                        } else {
                            c.V0 = 4;
                            c.At = 2148466688;
                            ram.WriteU32(c.At + 17668, c.V0);
                        }
                        c.A0 = 2148466688;
                        c.A0 = ram.ReadU32(c.A0 + 17668);
                        c.RA = 2148178716;
                        func_800AAD5C(c, m);
                        c.A0 = c.V0;
                        c.V0 = 1;
                        c.V1 = c.S0 - 12;
                        // S0-12+4 is +17692, the same slot that the r=4 path and the finish step
                        // write. The state stays 11.
                        ram.WriteU32(c.V1 + 4, c.A0);
                    } else {
                        c.V0 = 1;
                        finish = true;
                    }
                } else {
                    c.V0 = 4;
                    // For r of 3 or more, only 4 is stored directly; other values finish.
                    if (c.V1 != c.V0) {
                        finish = true;
                    } else {
                        c.A0 = 4;
                        c.RA = 2148178636;
                        func_800AAD5C(c, m);
                        c.V1 = 2148466688;
                        c.V1 = c.V1 + 17688;
                        ram.WriteU32(c.V1 + 4, c.V0);
                        c.V0 = 1;
                    }
                }
                if (finish) {
                    c.S0 = 2148466688;
                    c.S0 = c.S0 + 17700;
                    c.V0 = 1;
                    c.V1 = ram.ReadU32(c.S0);
                    c.A0 = 2148466688;
                    c.A0 = ram.ReadU32(c.A0 + 17668);
                    c.V0 = c.V0 << ((int)c.V1 & 31);
                    c.V1 = 2148466688;
                    c.V1 = ram.ReadU32(c.V1 + 17684);
                    c.V0 = ~(0 | c.V0);
                    c.V1 = c.V1 & c.V0;
                    c.At = 2148466688;
                    // The finish step clears the +17700-selected bit from the +17684 mask, passes
                    // the stored r to func_800AAD5C, stores the result at +17692 and returns 1.
                    ram.WriteU32(c.At + 17684, c.V1);
                    c.S0 = c.S0 - 12;
                    c.RA = 2148178840;
                    func_800AAD5C(c, m);
                    c.V1 = c.V0;
                    c.V0 = 1;
                    ram.WriteU32(c.S0 + 4, c.V1);
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardAccept(CpuContext c, IMemory m) {
        // Forwards to LibMcrd unchanged.
        LibMcrd.MemCardAccept(c, m);
    }
}
