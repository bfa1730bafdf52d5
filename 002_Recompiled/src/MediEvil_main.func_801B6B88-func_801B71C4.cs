/*
 * Drives a block of 16-bit registers reached through the pointer stored at 0x801D0000-0x10EC
 * (called B below), plus three word registers whose pointers sit at -0x10E8, -0x10E4 and -0x10E0.
 * Mode and size state lives in globals just below 0x801D0000. func_801B6B88 runs a one-time setup
 * guarded by the flag at -0x10FC. func_801B6C20 resets B's fields and, when its argument is zero,
 * uploads 16 bytes through func_801B6EA0 and fills 24 records. func_801B711C and func_801B71C4
 * program the word registers for a transfer, and the flag at -0x109C records whether mode 0x30 or
 * 0x20 (bits 4–5 of B+0x1AA) was last chosen. Waits on status bits give up after 3840 re-reads:
 * they call func_801B5F90, return -2, or just move on.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_main {
    /// <summary>
    /// Runs the setup sequence once. The word at 0x801D0000-0x10FC acts as a done flag; when it is
    /// nonzero, the call returns at once and touches only its stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6B88(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10FC);
        c.SP = c.SP - 24;
        if (c.V0 != 0) {
            memory.WriteU32(c.SP + 16, c.RA);
        } else {
            memory.WriteU32(c.SP + 16, c.RA);
            // The flag is set to 1 before any of the calls below, so a call that comes back into
            // func_801B6B88 while setup is under way returns early instead of repeating it.
            c.V0 = 1;
            c.At = 0x801D0000;
            memory.WriteU32(c.At - 0x10FC, c.V0);
            // RA is loaded with the address just past each call, as a jump-and-link would leave
            // it, so callees that spill and restore RA see a consistent value.
            c.RA = 0x801B6BAC;
            func_801B5C80(c, m);
            // A0 = 0x801B7060, the same number that names func_801B7060 in this file, is handed to
            // func_801B7770.
            c.A0 = 0x801B0000;
            c.A0 = c.A0 + 0x7060;
            c.RA = 0x801B6BB8;
            func_801B7770(c, m);
            // Arguments for the dispatched service are A0 = 0xF0000009, A1 = 32, A2 = 8192 and A3
            // = 0. func_801B6C00 leaves them untouched and only adds the selector registers.
            c.A0 = 0xF0000000;
            c.A0 = c.A0 | 9;
            c.A1 = 32;
            c.A2 = 8192;
            c.A3 = 0;
            c.RA = 0x801B6BD0;
            func_801B6C00(c, m);
            // The service result comes back in V0. It is kept in the global at -0x1164 and also
            // passed straight to func_801B6C10 as A0.
            c.A0 = c.V0;
            c.At = 0x801D0000;
            memory.WriteU32(c.At - 0x1164, c.A0);
            c.RA = 0x801B6BE0;
            func_801B6C10(c, m);
            c.RA = 0x801B6BE8;
            func_801B5C90(c, m);
        }
        // Both branches saved RA at SP+16, so the shared epilogue restores it and releases the
        // 24-byte frame.
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Forwards to Dispatcher.Call with target 0xB0 and selector 8 in T1. A0–A3 pass through
    /// unchanged, and whatever the target leaves in V0 becomes this method's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6C00(CpuContext c, IMemory m) {
        c.T2 = 0xB0;
        c.T1 = 8;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    /// <summary>
    /// Same shape as func_801B6C00, but with selector 12 in T1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6C10(CpuContext c, IMemory m) {
        c.T2 = 0xB0;
        c.T1 = 12;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    /// <summary>
    /// Resets the register block at B and the related globals. Only when A0 is zero does it also
    /// upload 16 bytes from 0x801D0000-0x10AC and initialise the 24 records and the +0x188/+0x18C
    /// pairs. V0 is 0 on return. S0 keeps the argument across the calls, so it is saved with S1 and
    /// RA in the 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6C20(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        c.A0 = 0x801D0000;
        // Read-modify-write of the word pointed to by -0x10DC: 0xB0000 is ORed in and all other
        // bits are kept.
        c.A0 = memory.ReadU32(c.A0 - 0x10DC);
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU32(c.SP + 20, c.S1);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = 0xB0000;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0, c.V0);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
        c.At = 0x801D0000;
        // Clears the words at -0x10D0 and -0x10CC and the halfword at -0x10D4. -0x10D4 stays 0
        // unless the A0 == 0 branch sets it to 512.
        memory.WriteU32(c.At - 0x10D0, 0);
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10CC, 0);
        c.At = 0x801D0000;
        memory.WriteU16(c.At - 0x10D4, 0);
        memory.WriteU16(c.V0 + 0x180, 0);
        memory.WriteU16(c.V0 + 0x182, 0);
        memory.WriteU16(c.V0 + 0x1AA, 0);
        c.RA = 0x801B6C7C;
        // B is re-read from its global after the call because V0 is not preserved across calls.
        // Fields +0x180 and +0x182 are then cleared a second time.
        func_801B76F8(c, m);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
        memory.WriteU16(c.V0 + 0x180, 0);
        memory.WriteU16(c.V0 + 0x182, 0);
        // Waits until the low 11 bits (mask 2047) of B+0x1AE read zero. V1 counts attempts from 1,
        // and once it reaches 3841, func_801B5F90 gets the pair 0x801C0478 / 0x801C0488 and the
        // wait is abandoned. At most 3840 re-reads therefore follow the first read.
        c.V0 = memory.ReadU16(c.V0 + 0x1AE);
        c.V0 = c.V0 & 2047;
        if (c.V0 == 0) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            c.V1 = c.V1 + 1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.A0 = 0x801C0000;
                    c.A0 = c.A0 + 0x478;
                    c.A1 = 0x801C0000;
                    c.A1 = c.A1 + 0x488;
                    c.RA = 0x801B6CC8;
                    func_801B5F90(c, m);
                    break;
                }
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 0x10EC);
                c.V0 = memory.ReadU16(c.V0 + 0x1AE);
                c.V0 = c.V0 & 2047;
                if (c.V0 == 0) {
                    c.V1 = c.V1 + 1;
                    break;
                }
                c.V1 = c.V1 + 1;
            }
        }
        // Sets defaults: the globals at -0x10C8, -0x10C4, -0x10C0 and -0x10BC get 2, 3, 8 and 7.
        // The 3 at -0x10C4 is the shift count that func_801B71C4 command 2 applies later.
        c.A0 = 0;
        c.A1 = 0x801D0000;
        c.A1 = c.A1 + 0x2800;
        c.V0 = 2;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10C8, c.V0);
        c.V0 = 3;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10C4, c.V0);
        c.V0 = 8;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10C0, c.V0);
        c.V0 = 7;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10BC, c.V0);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
        c.V1 = 4;
        memory.WriteU16(c.V0 + 0x1AC, (ushort)c.V1);
        c.V1 = 65535;
        memory.WriteU16(c.V0 + 0x184, 0);
        memory.WriteU16(c.V0 + 0x186, 0);
        memory.WriteU16(c.V0 + 0x18C, (ushort)c.V1);
        memory.WriteU16(c.V0 + 0x18E, (ushort)c.V1);
        memory.WriteU16(c.V0 + 0x198, 0);
        memory.WriteU16(c.V0 + 0x19A, 0);
        // Zeroes ten halfwords, 0x801D2800 through 0x801D2812, as A0 counts 0..9 and A1 steps by
        // 2.
        while (true) {
            Interrupts.Poll(c, m);
            memory.WriteU16(c.A1, 0);
            c.A0 = c.A0 + 1;
            c.V0 = (int)c.A0 < 10 ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A1 = c.A1 + 2;
        }
        c.A1 = c.A1 + 2;
        // A nonzero argument skips the upload and record setup and goes straight to the final
        // state writes with V0 = 0.
        if (c.S0 != 0) {
            c.V0 = 0;
        } else {
            c.V0 = 0;
            c.A0 = 0x801D0000;
            c.A0 = c.A0 - 0x10AC;
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 0x10EC);
            c.V1 = 512;
            c.At = 0x801D0000;
            // -0x10D4 = 512 is the value func_801B6EA0 copies into B+0x1A6 before it writes any
            // data.
            memory.WriteU16(c.At - 0x10D4, (ushort)c.V1);
            memory.WriteU16(c.V0 + 0x190, 0);
            memory.WriteU16(c.V0 + 0x192, 0);
            memory.WriteU16(c.V0 + 0x194, 0);
            memory.WriteU16(c.V0 + 0x196, 0);
            memory.WriteU16(c.V0 + 0x1B0, 0);
            memory.WriteU16(c.V0 + 0x1B2, 0);
            memory.WriteU16(c.V0 + 0x1B4, 0);
            memory.WriteU16(c.V0 + 0x1B6, 0);
            // Uploads 16 bytes from 0x801D0000-0x10AC; func_801B6EA0 takes the source in A0 and a
            // byte count in A1.
            c.A1 = 16;
            c.RA = 0x801B6DB8;
            func_801B6EA0(c, m);
            // Fills 24 records of 16 bytes from B upward, 384 bytes ending just below B+0x180.
            // Each record gets 0, 0, 16383, 512, 0, 0 in its first six halfwords, and its last
            // four bytes are left alone.
            c.A0 = 0;
            c.A2 = 16383;
            c.A1 = 512;
            c.V1 = 0x801D0000;
            c.V1 = memory.ReadU32(c.V1 - 0x10EC);
            while (true) {
                Interrupts.Poll(c, m);
                memory.WriteU16(c.V1, 0);
                memory.WriteU16(c.V1 + 2, 0);
                memory.WriteU16(c.V1 + 4, (ushort)c.A2);
                memory.WriteU16(c.V1 + 6, (ushort)c.A1);
                memory.WriteU16(c.V1 + 8, 0);
                memory.WriteU16(c.V1 + 10, 0);
                c.A0 = c.A0 + 1;
                c.V0 = (int)c.A0 < 24 ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = c.V1 + 16;
            }
            c.V1 = c.V1 + 16;
            // S0 and S1 hold 255 and 65535 across the func_801B76F8 calls, which is why
            // callee-saved registers are used here. Each pair write is followed by four of those
            // calls.
            c.S1 = 65535;
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 0x10EC);
            c.S0 = 255;
            memory.WriteU16(c.V0 + 0x188, (ushort)c.S1);
            memory.WriteU16(c.V0 + 0x18A, (ushort)c.S0);
            c.RA = 0x801B6E14;
            func_801B76F8(c, m);
            c.RA = 0x801B6E1C;
            func_801B76F8(c, m);
            c.RA = 0x801B6E24;
            func_801B76F8(c, m);
            c.RA = 0x801B6E2C;
            func_801B76F8(c, m);
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 0x10EC);
            memory.WriteU16(c.V0 + 0x18C, (ushort)c.S1);
            memory.WriteU16(c.V0 + 0x18E, (ushort)c.S0);
            c.RA = 0x801B6E44;
            func_801B76F8(c, m);
            c.RA = 0x801B6E4C;
            func_801B76F8(c, m);
            c.RA = 0x801B6E54;
            func_801B76F8(c, m);
            c.RA = 0x801B6E5C;
            func_801B76F8(c, m);
            c.V0 = 0;
        }
        // Final state for both branches: the global at -0x10B8 becomes 1, B+0x1AA becomes 0xC000
        // (49152), and the globals at -0x10B4 and -0x10B0 are cleared. With -0x10B4 zero,
        // func_801B7060 later takes its func_801B7760 branch.
        c.A0 = 0x801D0000;
        c.A0 = memory.ReadU32(c.A0 - 0x10EC);
        c.V1 = 1;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10B8, c.V1);
        c.V1 = 49152;
        memory.WriteU16(c.A0 + 0x1AA, (ushort)c.V1);
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10B4, 0);
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x10B0, 0);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Writes A1 bytes from the halfword buffer at A0 to B+0x1A8 in chunks of at most 64 bytes.
    /// After each chunk's data it sets bit 4 in B+0x1AA and waits for bit 0x400 of B+0x1AE to
    /// clear. Before any data it copies the halfword at -0x10D4 into B+0x1A6. Afterwards it clears
    /// bits 4–5 of B+0x1AA and waits until the low 11 bits of B+0x1AE return to the value captured
    /// at entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6EA0(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
        c.V1 = 0x801D0000;
        c.V1 = memory.ReadU16(c.V1 - 0x10D4);
        c.SP = c.SP - 40;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        memory.WriteU32(c.SP + 32, c.RA);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 16, c.S0);
        // S3 keeps the low 11 bits of B+0x1AE as read on entry; the closing wait compares against
        // this snapshot.
        c.A1 = memory.ReadU16(c.V0 + 0x1AE);
        c.S2 = c.A0;
        memory.WriteU16(c.V0 + 0x1A6, (ushort)c.V1);
        c.S3 = c.A1 & 2047;
        c.RA = 0x801B6EE0;
        func_801B76F8(c, m);
        // A zero count skips the chunk loop entirely and goes to the closing steps.
        if (c.S1 == 0) {
            c.V0 = c.S1 < 65 ? 1u : 0u;
        } else {
            c.V0 = c.S1 < 65 ? 1u : 0u;
            while (true) {
                Interrupts.Poll(c, m);
                // Computes S0 = min(S1, 64), using V0 = (S1 < 65). For example, 16 bytes give S0 =
                // 16, and 100 bytes give 64 and then 36 on the next pass.
                if (c.V0 == 0) {
                    c.S0 = 64;
                } else {
                    c.S0 = 64;
                    c.S0 = c.S1;
                }
                if ((int)c.S0 <= 0) {
                    c.V1 = 0;
                } else {
                    c.V1 = 0;
                    c.A0 = 0x801D0000;
                    c.A0 = memory.ReadU32(c.A0 - 0x10EC);
                    // Copies halfwords to the single address B+0x1A8, advancing the source by 2
                    // and V1 by 2 until V1 >= S0. S0 = 16 gives 8 writes and S0 = 36 gives 18. S2
                    // is not reset between chunks, so the source continues where the previous
                    // chunk stopped.
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = memory.ReadU16(c.S2);
                        c.S2 = c.S2 + 2;
                        c.V1 = c.V1 + 2;
                        memory.WriteU16(c.A0 + 0x1A8, (ushort)c.V0);
                        c.V0 = (int)c.V1 < (int)c.S0 ? 1u : 0u;
                    } while (c.V0 != 0);
                }
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 0x10EC);
                c.A0 = memory.ReadU16(c.V1 + 0x1AA);
                // Mask 0xFFCF (65487) clears bits 4 and 5, then bit 4 is set, leaving the pair as
                // 0x10.
                c.V0 = c.A0 & 65487;
                c.V0 = c.V0 | 16;
                memory.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
                c.RA = 0x801B6F44;
                func_801B76F8(c, m);
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 0x10EC);
                // Waits for bit 0x400 of B+0x1AE to clear, with the same 3840-re-read limit. On
                // timeout, func_801B5F90 gets 0x801C0478 / 0x801C0498 and the chunk carries on
                // anyway.
                c.V0 = memory.ReadU16(c.V0 + 0x1AE);
                c.V0 = c.V0 & 1024;
                if (c.V0 == 0) {
                    c.V1 = 0;
                } else {
                    c.V1 = 0;
                    c.V1 = c.V1 + 1;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = c.V1 < 3841 ? 1u : 0u;
                        if (c.V0 == 0) {
                            c.A0 = 0x801C0000;
                            c.A0 = c.A0 + 0x478;
                            c.A1 = 0x801C0000;
                            c.A1 = c.A1 + 0x498;
                            c.RA = 0x801B6F88;
                            func_801B5F90(c, m);
                            break;
                        }
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
                        c.V0 = memory.ReadU16(c.V0 + 0x1AE);
                        c.V0 = c.V0 & 1024;
                        if (c.V0 == 0) {
                            c.V1 = c.V1 + 1;
                            break;
                        }
                        c.V1 = c.V1 + 1;
                    }
                }
                // The remaining count drops by the chunk size. Since S0 never exceeds S1, this
                // reaches exactly 0 and ends the loop.
                c.S1 = c.S1 - c.S0;
                c.RA = 0x801B6FB8;
                func_801B76F8(c, m);
                c.RA = 0x801B6FC0;
                func_801B76F8(c, m);
                if (c.S1 == 0) {
                    break;
                }
                c.V0 = c.S1 < 65 ? 1u : 0u;
            }
            c.V0 = c.S1 < 65 ? 1u : 0u;
        }
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
        // Clears bits 4 and 5 of B+0x1AA once all chunks are sent.
        c.A0 = memory.ReadU16(c.V0 + 0x1AA);
        c.A1 = c.S3 & 65535;
        c.V1 = c.A0 & 65487;
        memory.WriteU16(c.V0 + 0x1AA, (ushort)c.V1);
        c.V0 = memory.ReadU16(c.V0 + 0x1AE);
        c.V0 = c.V0 & 2047;
        // Waits for the low 11 bits of B+0x1AE to equal the entry snapshot; on timeout,
        // func_801B5F90 gets the pair 0x801C0478 / 0x801C04AC.
        if (c.V0 == c.A1) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            c.V1 = c.V1 + 1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.A0 = 0x801C0000;
                    c.A0 = c.A0 + 0x478;
                    c.A1 = 0x801C0000;
                    c.A1 = c.A1 + 0x4AC;
                    c.RA = 0x801B701C;
                    func_801B5F90(c, m);
                    break;
                }
                c.V0 = 0x801D0000;
                c.V0 = memory.ReadU32(c.V0 - 0x10EC);
                c.V0 = memory.ReadU16(c.V0 + 0x1AE);
                c.V0 = c.V0 & 2047;
                if (c.V0 == c.A1) {
                    c.V1 = c.V1 + 1;
                    break;
                }
                c.V1 = c.V1 + 1;
            }
        }
        c.RA = memory.ReadU32(c.SP + 32);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Clears mode bits 4–5 of B+0x1AA and waits for them to read zero. It then calls either
    /// func_801B7760 with A0 = 0xF0000009 and A1 = 32, or the routine whose address is stored at
    /// -0x10B4 with A0 = 0xF0000000. When the flag at -0x109C is zero, one func_801B76F8 call runs
    /// first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B7060(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x109C);
        c.SP = c.SP - 24;
        if (c.V0 != 0) {
            memory.WriteU32(c.SP + 16, c.RA);
        } else {
            memory.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x801B707C;
            func_801B76F8(c, m);
        }
        // A0 is loaded with B once and reused by the wait loop, so every pass reads B+0x1AA
        // through the same pointer.
        c.A0 = 0x801D0000;
        c.A0 = memory.ReadU32(c.A0 - 0x10EC);
        c.V0 = memory.ReadU16(c.A0 + 0x1AA);
        c.V0 = c.V0 & 65487;
        memory.WriteU16(c.A0 + 0x1AA, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A0 + 0x1AA);
        // Mask 48 (0x30) tests both mode bits. Here, running out of the 3840 re-reads just ends
        // the wait without calling func_801B5F90 or returning an error.
        c.V0 = c.V0 & 48;
        if (c.V0 == 0) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            c.V1 = c.V1 + 1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = c.V1 < 3841 ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = memory.ReadU16(c.A0 + 0x1AA);
                c.V0 = c.V0 & 48;
                if (c.V0 == 0) {
                    c.V1 = c.V1 + 1;
                    break;
                }
                c.V1 = c.V1 + 1;
            }
        }
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10B4);
        // A zero value at -0x10B4, as func_801B6C20 leaves it, selects func_801B7760. Any other
        // value is used as the target address for Dispatcher.Call.
        if (c.V0 == 0) {
            c.A0 = 4026531840u;
            c.A0 = c.A0 | 9;
            c.A1 = 32;
            c.RA = 0x801B710C;
            func_801B7760(c, m);
        } else {
            c.A0 = 4026531840u;
            c.V0 = 0x801D0000;
            c.V0 = memory.ReadU32(c.V0 - 0x10B4);
            c.RA = 0x801B70F8;
            Dispatcher.Call(c, m, c.V0);
        }
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Starts a transfer in mode 0x30. A0 is written to the register pointed to by -0x10E8, A1 goes
    /// to B+0x1A6, and A2 becomes the upper half of the word written to the -0x10E4 target. S1 and
    /// S0 carry A0 and A2 across the func_801B76F8 and func_801B76D0 calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B711C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10EC);
        c.SP = c.SP - 32;
        memory.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        memory.WriteU32(c.SP + 16, c.S0);
        memory.WriteU32(c.SP + 24, c.RA);
        memory.WriteU16(c.V0 + 0x1A6, (ushort)c.A1);
        c.S0 = c.A2;
        c.RA = 0x801B7144;
        func_801B76F8(c, m);
        c.V1 = 0x801D0000;
        c.V1 = memory.ReadU32(c.V1 - 0x10EC);
        c.V0 = memory.ReadU16(c.V1 + 0x1AA);
        // Sets both mode bits (0x30), the same state that command 0 of func_801B71C4 selects.
        c.V0 = c.V0 | 48;
        memory.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
        // A2 is shifted here and ORed with 16 later, so A2 = 8 yields 0x00080010.
        c.S0 = c.S0 << 16;
        c.RA = 0x801B7168;
        func_801B76F8(c, m);
        c.RA = 0x801B7170;
        func_801B76D0(c, m);
        // A0 becomes 0x01000200, the value written to the register pointed to by -0x10E0.
        c.A0 = 16777216;
        c.A0 = c.A0 | 512;
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10E8);
        memory.WriteU32(c.V0, c.S1);
        c.V0 = 0x801D0000;
        c.V0 = memory.ReadU32(c.V0 - 0x10E4);
        c.S0 = c.S0 | 16;
        memory.WriteU32(c.V0, c.S0);
        c.V1 = 0x801D0000;
        c.V1 = memory.ReadU32(c.V1 - 0x10E0);
        // The flag at -0x109C is set to 1 before the final write to the -0x10E0 target. That flag
        // makes func_801B7060 skip its leading func_801B76F8 call and makes func_801B71C4 command
        // 3 expect mode 0x30.
        c.V0 = 1;
        c.At = 0x801D0000;
        memory.WriteU32(c.At - 0x109C, c.V0);
        memory.WriteU32(c.V1, c.A0);
        c.RA = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Handles a command in A0, with extra word arguments in A1–A3. Commands 0 and 1 select mode
    /// 0x30 or 0x20 once B+0x1A6 matches the halfword at -0x10D4, command 2 sets that halfword, and
    /// command 3 programs a transfer from two further arguments. V0 is 0, or 0xFFFFFFFE (-2) when a
    /// wait runs out. Commands below 0 or above 3 return 0 with no effect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B71C4(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // A0–A3 are stored in the caller's argument area before the frame is made. After SP drops
        // by 24 they sit at SP+24..SP+36, and S0 = SP+28 points at the word that came in A1.
        memory.WriteU32(c.SP, c.A0);
        memory.WriteU32(c.SP + 4, c.A1);
        memory.WriteU32(c.SP + 8, c.A2);
        memory.WriteU32(c.SP + 12, c.A3);
        c.SP = c.SP - 24;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.SP + 28;
        // A2 = 1 is both the constant compared against command 1 and the value that command 0
        // stores into -0x109C.
        c.A2 = 1;
        memory.WriteU32(c.SP + 20, c.RA);
        if (c.A0 == c.A2) {
            memory.WriteU32(c.SP + 24, c.A0);
            c.A1 = 0x801D0000;
            c.A1 = memory.ReadU32(c.A1 - 0x10EC);
            c.A0 = 0x801D0000;
            c.A0 = memory.ReadU16(c.A0 - 0x10D4);
            c.V0 = memory.ReadU16(c.A1 + 0x1A6);
            c.At = 0x801D0000;
            // Command 1 clears the mode flag, then waits until B+0x1A6 equals the halfword at
            // -0x10D4. After 3840 re-reads it returns -2 and leaves B+0x1AA unchanged.
            memory.WriteU32(c.At - 0x109C, 0);
            bool timedOut = false;
            if (c.V0 == c.A0) {
                c.V1 = 0;
            } else {
                c.V1 = 0;
                c.V1 = c.V1 + 1;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = c.V1 < 3841 ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = 4294967294u;
                        timedOut = true;
                        break;
                    }
                    c.V0 = 4294967294u;
                    c.V0 = memory.ReadU16(c.A1 + 0x1A6);
                    if (c.V0 == c.A0) {
                        c.V1 = c.V1 + 1;
                        break;
                    }
                    c.V1 = c.V1 + 1;
                }
            }
            if (!timedOut) {
                c.V1 = 0x801D0000;
                c.V1 = memory.ReadU32(c.V1 - 0x10EC);
                c.V0 = memory.ReadU16(c.V1 + 0x1AA);
                c.V0 = c.V0 & 65487;
                // After clearing bits 4–5, only bit 5 is set, so the pair becomes 0x20.
                c.V0 = c.V0 | 32;
                memory.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
                c.V0 = 0;
            }
        } else {
            memory.WriteU32(c.SP + 24, c.A0);
            // This is a signed comparison: commands below 2, including negative values, go to the
            // final else branch, where only 0 has an effect.
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2;
                if (c.A0 == c.V0) {
                    c.V0 = 3;
                    // Command 2 takes the argument saved from A1 and shifts it right by the low 5
                    // bits of the global at -0x10C4. With the default 3 from func_801B6C20, 0x1000
                    // becomes 0x200 (512). The result goes to both -0x10D4 and B+0x1A6, truncated
                    // to 16 bits.
                    c.A0 = memory.ReadU32(c.SP + 28);
                    c.V0 = 0x801D0000;
                    c.V0 = memory.ReadU32(c.V0 - 0x10C4);
                    c.V1 = 0x801D0000;
                    c.V1 = memory.ReadU32(c.V1 - 0x10EC);
                    c.V0 = c.A0 >> ((int)c.V0 & 31);
                    c.At = 0x801D0000;
                    memory.WriteU16(c.At - 0x10D4, (ushort)c.V0);
                    memory.WriteU16(c.V1 + 0x1A6, (ushort)c.V0);
                    c.V0 = 0;
                } else {
                    c.V0 = 3;
                    if (c.A0 == c.V0) {
                        // Command 3 expects mode bits 0x30 if the flag at -0x109C is 1, and 0x20
                        // otherwise, and waits for B+0x1AA & 0x30 to match. A timeout returns -2
                        // before any register is written.
                        c.V0 = 0;
                        c.V0 = 0x801D0000;
                        c.V0 = memory.ReadU32(c.V0 - 0x109C);
                        if (c.V0 != c.A2) {
                            c.A0 = 32;
                        } else {
                            c.A0 = 32;
                            c.A0 = 48;
                        }
                        c.A1 = 0x801D0000;
                        c.A1 = memory.ReadU32(c.A1 - 0x10EC);
                        c.V1 = 0;
                        c.V0 = memory.ReadU16(c.A1 + 0x1AA);
                        c.A0 = c.A0 & 65535;
                        c.V0 = c.V0 & 48;
                        bool timedOut = false;
                        if (c.V0 == c.A0) {
                            c.V1 = c.V1 + 1;
                        } else {
                            c.V1 = c.V1 + 1;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = c.V1 < 3841 ? 1u : 0u;
                                if (c.V0 == 0) {
                                    c.V0 = 4294967294u;
                                    timedOut = true;
                                    break;
                                }
                                c.V0 = 4294967294u;
                                c.V0 = memory.ReadU16(c.A1 + 0x1AA);
                                c.V0 = c.V0 & 48;
                                if (c.V0 == c.A0) {
                                    c.V1 = c.V1 + 1;
                                    break;
                                }
                                c.V1 = c.V1 + 1;
                            }
                        }
                        if (!timedOut) {
                            c.V1 = 0x801D0000;
                            c.V1 = memory.ReadU32(c.V1 - 0x109C);
                            c.V0 = 1;
                            if (c.V1 == c.V0) {
                                // S0 moves to the word that came in A2, and S0 - 4 is the word
                                // that came in A1. Both are read from the stack after the call,
                                // since A-registers are not preserved across calls.
                                c.S0 = c.S0 + 4;
                                c.RA = 0x801B7398;
                                func_801B76D0(c, m);
                                c.A2 = 16777216;
                            } else {
                                c.S0 = c.S0 + 4;
                                c.RA = 0x801B73A8;
                                func_801B76A8(c, m);
                                c.A2 = 16777216;
                            }
                            // The A1 argument is kept at -0x1098 and written to the -0x10E8
                            // target.
                            c.A0 = memory.ReadU32(c.S0 - 4);
                            c.At = 0x801D0000;
                            memory.WriteU32(c.At - 0x1098, c.A0);
                            c.A0 = memory.ReadU32(c.S0);
                            c.A1 = 0x801D0000;
                            c.A1 = memory.ReadU32(c.A1 - 0x10E8);
                            // Computes the number of 64-byte blocks, rounded up. For A2 = 100, 100
                            // >> 6 = 1, plus 1 for the remainder 36, gives 2; that is stored at
                            // -0x1094 and written as (2 << 16) | 16 = 0x00020010.
                            c.V1 = c.A0 >> 6;
                            c.V0 = c.A0 & 63u;
                            c.V0 = 0 < c.V0 ? 1u : 0u;
                            c.A0 = 0x801D0000;
                            c.A0 = memory.ReadU32(c.A0 - 0x1098);
                            c.V1 = c.V1 + c.V0;
                            c.At = 0x801D0000;
                            memory.WriteU32(c.At - 0x1094, c.V1);
                            memory.WriteU32(c.A1, c.A0);
                            c.V0 = 0x801D0000;
                            c.V0 = memory.ReadU32(c.V0 - 0x1094);
                            c.V1 = 0x801D0000;
                            c.V1 = memory.ReadU32(c.V1 - 0x10E4);
                            c.V0 = c.V0 << 16;
                            c.V0 = c.V0 | 16;
                            memory.WriteU32(c.V1, c.V0);
                            c.V1 = 0x801D0000;
                            c.V1 = memory.ReadU32(c.V1 - 0x109C);
                            c.V0 = 1;
                            // The -0x10E0 target gets 0x01000201 in mode 0x20 and 0x01000200 in
                            // mode 0x30, the same value func_801B711C writes.
                            if (c.V1 != c.V0) {
                                c.A2 = c.A2 | 513;
                            } else {
                                c.A2 = c.A2 | 513;
                                c.A2 = 16777216;
                                c.A2 = c.A2 | 512;
                            }
                            c.V0 = 0x801D0000;
                            c.V0 = memory.ReadU32(c.V0 - 0x10E0);
                            memory.WriteU32(c.V0, c.A2);
                            c.V0 = 0;
                        }
                    } else {
                        c.V0 = 0;
                    }
                }
            } else {
                c.V0 = 2;
                // Command 0 sets the flag at -0x109C to 1 (from A2), waits like command 1, then
                // sets both mode bits. A timeout returns -2, but the flag stays set.
                if (c.A0 == 0) {
                    c.V0 = 0;
                    c.A1 = 0x801D0000;
                    c.A1 = memory.ReadU32(c.A1 - 0x10EC);
                    c.A0 = 0x801D0000;
                    c.A0 = memory.ReadU16(c.A0 - 0x10D4);
                    c.V0 = memory.ReadU16(c.A1 + 0x1A6);
                    c.At = 0x801D0000;
                    memory.WriteU32(c.At - 0x109C, c.A2);
                    bool timedOut = false;
                    if (c.V0 == c.A0) {
                        c.V1 = 0;
                    } else {
                        c.V1 = 0;
                        c.V1 = c.V1 + 1;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = c.V1 < 3841 ? 1u : 0u;
                            if (c.V0 == 0) {
                                c.V0 = 4294967294u;
                                timedOut = true;
                                break;
                            }
                            c.V0 = 4294967294u;
                            c.V0 = memory.ReadU16(c.A1 + 0x1A6);
                            if (c.V0 == c.A0) {
                                c.V1 = c.V1 + 1;
                                break;
                            }
                            c.V1 = c.V1 + 1;
                        }
                    }
                    if (!timedOut) {
                        c.V1 = 0x801D0000;
                        c.V1 = memory.ReadU32(c.V1 - 0x10EC);
                        c.V0 = memory.ReadU16(c.V1 + 0x1AA);
                        c.V0 = c.V0 | 48;
                        memory.WriteU16(c.V1 + 0x1AA, (ushort)c.V0);
                        c.V0 = 0;
                    }
                } else {
                    c.V0 = 0;
                }
            }
        }
        // Restores RA and S0; V0 already holds the command's result.
        c.RA = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
