/*
 * Services one event from a device reached through pointers stored at 0x801D0000+688 to +700.
 * func_801B8D90 reads a stable 3-bit code, drains up to eight reply bytes into its stack frame,
 * writes back to the device, and updates status words just below 0x801D0000. For codes 1 to 5 it
 * then tail-calls one of five handlers through a table at 0x801C0000+1784. Those handlers build no
 * frame of their own: they run inside the caller's 48-byte frame, use the reply at SP+24, the byte
 * count in S0 and the masked status in S1, and release the frame through PopFrame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_main {
    /// <summary>
    /// Returns V0 = 0 when the code is 0, 6 or 7; otherwise the chosen handler sets V0. The frame
    /// is 48 bytes: code byte at SP+16, reply bytes at SP+24..31, and S0, S1, RA saved at SP+32,
    /// 36, 40.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801B8D90(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.SP = c.SP - 48u;
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(c.V1 + 688u);
        c.V0 = 1u;
        memory.WriteU32(c.SP + 40u, c.RA);
        memory.WriteU32(c.SP + 36u, c.S1);
        memory.WriteU32(c.SP + 32u, c.S0);
        // Writes 1 through the pointer at base+688 before reading the code.
        memory.WriteU8(c.V1, (byte)c.V0);
        c.A0 = 2149384192u;
        c.A0 = memory.ReadU32(c.A0 + 700u);
        c.V0 = memory.ReadU8(c.A0);
        // Only the low three bits count, so the code is 0..7.
        c.V0 = c.V0 & 7u;
        memory.WriteU8(c.SP + 16u, (byte)c.V0);
        c.V0 = memory.ReadU8(c.SP + 16u);
        // S1 stays 0 unless the status update below sets it; the handlers treat a zero S1 as a
        // clean reply.
        c.S1 = 0u;
        // A zero code skips all device work and returns 0.
        if (c.V0 != 0u) {
            // Re-reads until a fresh read equals the last stored code. Example: reads 3, 5, 5, 5
            // store 3, see 5, store the next 5, then match and exit.
            while (true) {
                c.V0 = memory.ReadU8(c.A0);
                c.V1 = memory.ReadU8(c.SP + 16u);
                c.V0 = c.V0 & 7u;
                if (c.V1 == c.V0) {
                    break;
                }
                c.S0 = 0u;
                Interrupts.Poll(c, m);
                c.V0 = memory.ReadU8(c.A0);
                c.V0 = c.V0 & 7u;
                memory.WriteU8(c.SP + 16u, (byte)c.V0);
            }
            c.S0 = 0u;
            c.A0 = c.SP + 24u;
            // Reads at most eight bytes from the pointer at base+692, and only while bit 0x20 of
            // the byte at base+688 is set. S0 ends as the number of bytes read.
            do {
                Interrupts.Poll(c, m);
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(c.V0 + 688u);
                c.V0 = memory.ReadU8(c.V0);
                c.V0 = c.V0 & 32u;
                c.V1 = c.A0 + c.S0;
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(c.V0 + 692u);
                c.V0 = memory.ReadU8(c.V0);
                c.S0 = c.S0 + 1u;
                memory.WriteU8(c.V1, (byte)c.V0);
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
            } while (c.V0 != 0u);
            c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
            c.V1 = c.S0;
            // Zero-fills the rest of the buffer. Example: S0 = 3 leaves reply[3..7] = 0, so later
            // copies always move eight defined bytes.
            if (c.V0 != 0u) {
                c.A0 = c.SP + 24u;
                c.V0 = c.A0 + c.V1;
                while (true) {
                    Interrupts.Poll(c, m);
                    memory.WriteU8(c.V0, (byte)0);
                    c.V1 = c.V1 + 1u;
                    c.V0 = (uint)((int)c.V1 < 8 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = c.A0 + c.V1;
                }
                c.V0 = c.A0 + c.V1;
            }
            // After draining, writes 1 to base+688 and 7 to both base+700 and base+696.
            c.V1 = 2149384192u;
            c.V1 = memory.ReadU32(c.V1 + 688u);
            c.V0 = 1u;
            memory.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(c.V0 + 700u);
            c.V1 = 7u;
            memory.WriteU8(c.V0, (byte)c.V1);
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU32(c.V0 + 696u);
            memory.WriteU8(c.V0, (byte)c.V1);
            c.V1 = memory.ReadU8(c.SP + 16u);
            c.V0 = 3u;
            bool keepStatus = false;
            // For code 3, the status update is skipped when the word at base+432+4*byte(base+9) is
            // zero.
            if (c.V1 == c.V0) {
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU8(c.V0 + 9u);
                c.V0 = c.V0 << 2;
                c.At = 2149384192u;
                c.At = c.At + c.V0;
                c.V0 = memory.ReadU32(c.At + 432u);
                keepStatus = c.V0 == 0u;
            }
            if (!keepStatus) {
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(c.V0 - 8u);
                c.V0 = c.V0 & 16u;
                // Increments the counter at base+0 only when bit 0x10 goes from clear in the
                // stored status to set in the new reply. Example: stored 0x02 and new 0x12 add
                // one; stored 0x12 and new 0x12 add nothing.
                if (c.V0 == 0u) {
                    c.V0 = memory.ReadU8(c.SP + 24u);
                    c.V0 = c.V0 & 16u;
                    if (c.V0 != 0u) {
                        c.V0 = 2149384192u;
                        c.V0 = memory.ReadU32(c.V0);
                        c.V0 = c.V0 + 1u;
                        c.At = 2149384192u;
                        memory.WriteU32(c.At, c.V0);
                    }
                }
                c.V0 = memory.ReadU8(c.SP + 24u);
                c.V1 = memory.ReadU8(c.SP + 25u);
                c.V0 = c.V0 & 255u;
                // S1 keeps bits 0, 2, 3 and 4 of reply[0] (mask 29); the handlers branch on it.
                c.S1 = c.V0 & 29u;
                c.At = 2149384192u;
                // The full reply[0] becomes the new stored status at base-8, and reply[1] is
                // stored at base-4.
                memory.WriteU32(c.At - 8u, c.V0);
                c.At = 2149384192u;
                memory.WriteU32(c.At - 4u, c.V1);
            }
            c.V1 = memory.ReadU8(c.SP + 16u);
            c.V0 = 5u;
            // For code 5, func_801B5F90 is called only while the word at base-12 is positive. It
            // is re-checked before the second call, which passes an entry from base+16 indexed by
            // byte(base+9), plus both stored status words.
            if (c.V1 == c.V0) {
                c.V0 = 2149384192u;
                c.V0 = memory.ReadU32(c.V0 - 12u);
                if ((int)c.V0 > 0) {
                    c.A0 = 2149318656u;
                    c.A0 = c.A0 + 1712u;
                    c.RA = 2149289844u;
                    func_801B5F90(c, m);
                    c.V0 = 2149384192u;
                    c.V0 = memory.ReadU32(c.V0 - 12u);
                    if ((int)c.V0 > 0) {
                        c.V0 = 2149384192u;
                        c.V0 = memory.ReadU8(c.V0 + 9u);
                        c.A2 = 2149384192u;
                        c.A2 = memory.ReadU32(c.A2 - 8u);
                        c.A3 = 2149384192u;
                        c.A3 = memory.ReadU32(c.A3 - 4u);
                        c.V0 = c.V0 << 2;
                        c.A1 = 2149384192u;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = memory.ReadU32(c.A1 + 16u);
                        c.A0 = 2149318656u;
                        c.A0 = c.A0 + 1724u;
                        c.RA = 2149289916u;
                        func_801B5F90(c, m);
                    }
                }
            }
            c.V0 = memory.ReadU8(c.SP + 16u);
            c.V1 = c.V0 - 1u;
            // The unsigned compare accepts only codes 1..5, since code 0 would wrap to 0xFFFFFFFF.
            c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 2;
                c.At = 2149318656u;
                c.At = c.At + c.V0;
                c.V0 = memory.ReadU32(c.At + 1784u);
                // Table entries matching a known handler address call it directly; any other
                // address goes through Dispatcher.Call. Every branch returns at once, so the frame
                // is released by the callee.
                switch (c.V0) {
                    case 2149289964u:
                        func_801B8FEC(c, m);
                        return;
                    case 2149290220u:
                        func_801B90EC(c, m);
                        return;
                    case 2149290296u:
                        func_801B9138(c, m);
                        return;
                    case 2149290424u:
                        func_801B91B8(c, m);
                        return;
                    case 2149290552u:
                        func_801B9238(c, m);
                        return;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Reached for codes 6 and 7: calls func_801B69A0, then func_801B5F90 with the code in
            // A1, and returns 0.
            c.V0 = c.V1 << 2;
            c.A0 = 2149318656u;
            c.A0 = c.A0 + 1752u;
            c.RA = 2149290692u;
            func_801B69A0(c, m);
            c.A1 = memory.ReadU8(c.SP + 16u);
            c.A0 = 2149318656u;
            c.A0 = c.A0 + 1772u;
            c.RA = 2149290708u;
            func_801B5F90(c, m);
        }
        c.V0 = 0u;
        PopFrame(c, memory);
    }

    /// <summary>
    /// Handler reached from the code-1 table slot. It writes an outcome byte to base+712, copies
    /// the reply to base+10336 and sets V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801B8FEC(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // With clean status, the word at base+176+4*byte(base+9) chooses between outcome 2 with V0
        // = 2 and outcome 3 with V0 = 1. Non-zero S1 gives outcome 5 with V0 = 2.
        if (c.S1 == 0u) {
            c.V0 = 5u;
            c.V0 = 2149384192u;
            c.V0 = memory.ReadU8(c.V0 + 9u);
            c.V0 = c.V0 << 2;
            c.At = 2149384192u;
            c.At = c.At + c.V0;
            c.V0 = memory.ReadU32(c.At + 176u);
            if (c.V0 == 0u) {
                c.V0 = 3u;
                c.V1 = 2149384192u;
                c.V1 = c.V1 + 712u;
                c.V0 = 2u;
                memory.WriteU8(c.V1, (byte)c.V0);
                c.V1 = 2149384192u;
                c.V1 = c.V1 + 10336u;
                CopyReplyToV1(c, m, memory);
                c.V0 = 2u;
            } else {
                c.V0 = 3u;
                c.V1 = 2149384192u;
                c.V1 = c.V1 + 712u;
                memory.WriteU8(c.V1, (byte)c.V0);
                c.V1 = 2149384192u;
                c.V1 = c.V1 + 10336u;
                CopyReplyToV1(c, m, memory);
                c.V0 = 1u;
            }
        } else {
            c.V0 = 5u;
            c.V1 = 2149384192u;
            c.V1 = c.V1 + 712u;
            memory.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 2149384192u;
            c.V1 = c.V1 + 10336u;
            CopyReplyToV1(c, m, memory);
            c.V0 = 2u;
        }
        PopFrame(c, memory);
    }

    /// <summary>
    /// Handler reached from the code-2 table slot. It writes 2, or 5 when S1 is non-zero, to
    /// base+712, copies the reply to base+10336 and returns 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801B90EC(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 2u;
        if (c.S1 != 0u) {
            c.V0 = 5u;
        }
        c.At = 2149384192u;
        memory.WriteU8(c.At + 712u, (byte)c.V0);
        c.V1 = 2149384192u;
        c.V1 = c.V1 + 10336u;
        CopyReplyToV1(c, m, memory);
        c.V0 = 2u;
        PopFrame(c, memory);
    }

    /// <summary>
    /// Handler reached from the code-3 table slot. Its result goes to base+713 and base+10344, and
    /// it writes 0 to base+688 and base+700 before returning 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801B9138(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.V0 = 1u;
        // A one-byte reply (S0 == 1) clears S1, so those error bits are ignored and the outcome is
        // 1 instead of 5.
        if (c.S1 != 0u && c.S0 == c.V0) {
            c.S1 = 0u;
        }
        c.V1 = 1u;
        if (c.S1 != 0u) {
            c.V1 = 5u;
        }
        c.V0 = 2149384192u;
        c.V0 = c.V0 + 712u;
        memory.WriteU8(c.V0 + 1u, (byte)c.V1);
        c.V1 = 2149384192u;
        c.V1 = c.V1 + 10344u;
        CopyReplyToV1(c, m, memory);
        c.V0 = 2149384192u;
        c.V0 = memory.ReadU32(c.V0 + 688u);
        memory.WriteU8(c.V0, (byte)0);
        c.V1 = 2149384192u;
        c.V1 = memory.ReadU32(c.V1 + 700u);
        c.V0 = 4u;
        memory.WriteU8(c.V1, (byte)0);
        PopFrame(c, memory);
    }

    /// <summary>
    /// Handler reached from the code-4 table slot. It writes 4 to base+714, mirrors that byte into
    /// base+713, and copies the reply to both base+10352 and base+10344.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801B91B8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.A0 = 2149384192u;
        c.A0 = c.A0 + 10352u;
        c.V0 = 2149384192u;
        c.V0 = c.V0 + 712u;
        c.V1 = 4u;
        memory.WriteU8(c.V0 + 2u, (byte)c.V1);
        c.V1 = memory.ReadU8(c.V0 + 2u);
        memory.WriteU8(c.V0 + 1u, (byte)c.V1);
        // A0 was set to base+10352 before V1 was loaded, because CopyReplyToA0 changes only A0,
        // A1, V0, V1 and A2.
        CopyReplyToA0(c, m, memory);
        c.V1 = 2149384192u;
        c.V1 = c.V1 + 10344u;
        CopyReplyToV1(c, m, memory);
        c.V0 = 4u;
        PopFrame(c, memory);
    }

    /// <summary>
    /// Handler reached from the code-5 table slot. It writes 5 to base+713 and base+712, copies the
    /// reply to base+10336 and base+10344, and returns 6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801B9238(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        c.A0 = 2149384192u;
        c.A0 = c.A0 + 10336u;
        c.V0 = 2149384192u;
        c.V0 = c.V0 + 712u;
        c.V1 = 5u;
        memory.WriteU8(c.V0 + 1u, (byte)c.V1);
        c.V1 = memory.ReadU8(c.V0 + 1u);
        memory.WriteU8(c.V0, (byte)c.V1);
        CopyReplyToA0(c, m, memory);
        c.V1 = 2149384192u;
        c.V1 = c.V1 + 10344u;
        CopyReplyToV1(c, m, memory);
        c.V0 = 6u;
        PopFrame(c, memory);
    }

    /// <summary>
    /// Forwards to LibCd.CdSync with registers and memory unchanged by this wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_sync_main(CpuContext c, IMemory m) {
        LibCd.CdSync(c, m);
    }

    /// <summary>
    /// Forwards to LibCd.CdReady with registers and memory unchanged by this wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CD_ready_main(CpuContext c, IMemory m) {
        LibCd.CdReady(c, m);
    }

    // Copies the eight reply bytes at SP+24 to the buffer addressed by V1.
    private static void CopyReplyToV1(CpuContext c, IMemory m, PSMemory memory) {
        // The counter runs from 7 down to 0xFFFFFFFF, so the loop body runs exactly eight times.
        // It also overwrites A0, A1, A2 and V0.
        c.A1 = c.SP + 24u;
        c.A0 = 7u;
        c.A2 = uint.MaxValue;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU8(c.A1);
            c.A1 = c.A1 + 1u;
            c.A0 = c.A0 - 1u;
            memory.WriteU8(c.V1, (byte)c.V0);
            if (c.A0 == c.A2) {
                break;
            }
            c.V1 = c.V1 + 1u;
        }
        // Afterwards V1 points one byte past the copied block (destination + 8).
        c.V1 = c.V1 + 1u;
    }

    // Copies the eight reply bytes at SP+24 to the buffer addressed by A0.
    private static void CopyReplyToA0(CpuContext c, IMemory m, PSMemory memory) {
        // This is the same eight-iteration loop as CopyReplyToV1, but it counts with V1 and writes
        // through A0, which ends at destination + 8.
        c.A1 = c.SP + 24u;
        c.V1 = 7u;
        c.A2 = uint.MaxValue;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU8(c.A1);
            c.A1 = c.A1 + 1u;
            c.V1 = c.V1 - 1u;
            memory.WriteU8(c.A0, (byte)c.V0);
            if (c.V1 == c.A2) {
                break;
            }
            c.A0 = c.A0 + 1u;
        }
        c.A0 = c.A0 + 1u;
    }

    /// <summary>
    /// Undoes the frame set up by func_801B8D90, restoring RA, S1 and S0 from SP+40, 36 and 32. It
    /// must run exactly once per call of that function, whether it ends there or in a handler.
    /// </summary>
    private static void PopFrame(CpuContext c, PSMemory memory) {
        c.RA = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
}
