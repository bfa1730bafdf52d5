/*
 * Runs a seven-slot table of callbacks tied to a status word, and manages eight one-word flags
 * that small routines here raise. The word at 0x800F0000 - 13948 holds a pointer to that status
 * word, and the handler table starts one word later. func_800BAEA4 installs or removes a handler
 * and sets or clears its bit among bits 16-22. func_800BAD24 runs the handlers for the bits set
 * among bits 24-30 until none remain. func_800BB168 registers the eight flag setters through
 * func_800C1B98 and keeps each returned value at 0x800F0000 + 27856 to 27884; func_800BB344 and
 * func_800BB3F8 later pass those values on, and func_800BB3F8 also zeroes the flags.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// Handles pending bits in the status word's top byte, then may pass the status word and seven
    /// table entries to func_800AFEC8. It uses S0 to S5 across calls, so it saves them and RA in a
    /// 48-byte stack frame and restores them before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAD24(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 0x800F0000u;
            // Loads the pointer to the status word; the status word itself is read just after the
            // registers are saved.
            c.V0 = ps.ReadU32(c.V0 - 13948u);
            c.SP = c.SP - 48u;
            ps.WriteU32(c.SP + 40u, c.RA);
            ps.WriteU32(c.SP + 36u, c.S5);
            ps.WriteU32(c.SP + 32u, c.S4);
            ps.WriteU32(c.SP + 28u, c.S3);
            ps.WriteU32(c.SP + 24u, c.S2);
            ps.WriteU32(c.SP + 20u, c.S1);
            ps.WriteU32(c.SP + 16u, c.S0);
            c.V0 = ps.ReadU32(c.V0 + 0u);
            c.V0 = c.V0 >> 24;
            // Bits 24-30 of the status word are the pending mask; bit 31 is masked off here, so at
            // most seven handlers are involved.
            c.S1 = c.V0 & 127u;
            if (c.S1 != 0u) {
                c.S4 = 1u;
                c.S3 = 16711680u;
                // S3 becomes 0x00FFFFFF, the mask for the low 24 bits that every write-back keeps.
                c.S3 = c.S3 | 65535u;
                c.S5 = 0x800F0000u;
                // S5 points at the start of the handler table, one word past the pointer word;
                // handler i is at S5 + 4*i.
                c.S5 = c.S5 - 13944u;
                do {
                    Interrupts.Poll(c, m);
                    if (c.S1 == 0u) {
                        c.S0 = 0u;
                    } else {
                        c.S0 = 0u;
                        c.S2 = c.S5;
                        bool outOfRange = false;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Limits the index to the seven slots 0-6 that the seven-bit mask can
                            // name.
                            c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = c.S1 & 1u;
                                outOfRange = true;
                                break;
                            }
                            c.V0 = c.S1 & 1u;
                            if (c.V0 == 0u) {
                                c.V0 = c.S0 + 24u;
                            } else {
                                c.V0 = c.S0 + 24u;
                                c.A0 = 0x800F0000u;
                                c.A0 = ps.ReadU32(c.A0 - 13948u);
                                // Builds the write-back mask: the current bit plus the low 24
                                // bits. For S0 = 2, 1 << 26 | 0x00FFFFFF gives 0x04FFFFFF.
                                c.V0 = c.S4 << ((int)c.V0 & 31);
                                c.V1 = ps.ReadU32(c.A0 + 0u);
                                c.V0 = c.V0 | c.S3;
                                c.V1 = c.V1 & c.V0;
                                // The write-back keeps only the low 24 bits and the bit now being
                                // handled, so it clears every other bit in the top byte, bit 31
                                // included, before the handler runs.
                                ps.WriteU32(c.A0 + 0u, c.V1);
                                // Reads this bit's handler; an empty slot (zero) is skipped, and
                                // the bit is still cleared.
                                c.V0 = ps.ReadU32(c.S2 + 0u);
                                if (c.V0 != 0u) {
                                    c.RA = 0x800BADCCu;
                                    // The handler runs through the dispatcher with RA set to the
                                    // return address of this call site.
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            c.S2 = c.S2 + 4u;
                            // Shifts the mask so that bit 0 always tests the next slot, while S2
                            // moves to that slot's entry in step with it.
                            c.S1 = c.S1 >> 1;
                            if (c.S1 == 0u) {
                                break;
                            }
                            c.S0 = c.S0 + 1u;
                        }
                        if (!outOfRange) {
                            c.S0 = c.S0 + 1u;
                        }
                    }
                    c.V0 = 0x800F0000u;
                    c.V0 = ps.ReadU32(c.V0 - 13948u);
                    c.V0 = ps.ReadU32(c.V0 + 0u);
                    c.V0 = c.V0 >> 24;
                    // Re-reads the status word after each pass, so bits set during the handlers
                    // are handled in a further pass; the outer loop ends only when bits 24-30 all
                    // read zero.
                    c.S1 = c.V0 & 127u;
                } while (c.S1 != 0u);
            }
            c.A1 = 0x800F0000u;
            c.A1 = ps.ReadU32(c.A1 - 13948u);
            c.V0 = ps.ReadU32(c.A1 + 0u);
            c.V1 = 0xFF000000u;
            c.V0 = c.V0 & c.V1;
            c.V1 = 0x80000000u;
            bool report = true;
            // The report runs when the top byte is exactly 0x80. Otherwise it runs only if bit 15
            // is set. Example: top byte 0x80 reports at once; 0x81 reports only if bit 15 is set.
            if (c.V0 != c.V1) {
                c.V0 = ps.ReadU32(c.A1 + 0u);
                c.V0 = c.V0 & 32768u;
                report = c.V0 != 0u;
            }
            if (report) {
                // First call gets a fixed address in A0 and the current status word in A1.
                c.A0 = 0x800C0000u;
                c.A0 = c.A0 + 30992u;
                c.A1 = ps.ReadU32(c.A1 + 0u);
                c.S0 = 0u;
                c.RA = 0x800BAE4Cu;
                func_800AFEC8(c, m);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x800C0000u;
                    c.A0 = c.A0 + 31020u;
                    // A1 gets the index before the increment below, so the seven calls receive 0
                    // to 6.
                    c.A1 = c.S0;
                    c.V0 = 0x800F0000u;
                    // Reads a base pointer stored 32 bytes past the start of the handler table.
                    c.V0 = ps.ReadU32(c.V0 - 13912u);
                    // Entries are 16 bytes apart, and only the first word of each is passed, in
                    // A2. Index 3 reads base + 48.
                    c.V1 = c.S0 << 4;
                    c.V1 = c.V1 + c.V0;
                    c.A2 = ps.ReadU32(c.V1 + 0u);
                    c.S0 = c.S0 + 1u;
                    c.RA = 0x800BAE74u;
                    func_800AFEC8(c, m);
                    c.V0 = (uint)((int)c.S0 < 7 ? 1 : 0);
                } while (c.V0 != 0u);
            }
            // Restores RA, S0 to S5 and SP from the frame saved on entry.
            c.RA = ps.ReadU32(c.SP + 40u);
            c.S5 = ps.ReadU32(c.SP + 36u);
            c.S4 = ps.ReadU32(c.SP + 32u);
            c.S3 = ps.ReadU32(c.SP + 28u);
            c.S2 = ps.ReadU32(c.SP + 24u);
            c.S1 = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Sets handler slot A0 to A1 and returns the previous entry in V0. A0 is the slot index
        /// with no range check; slots 0-6 line up with the bits that func_800BAD24 scans. A nonzero
        /// handler sets bit A0+16 of the status word, and a zero handler clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAEA4(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.A2 = c.A0;
            c.V1 = 0x800F0000u;
            c.V1 = c.V1 - 13944u;
            c.V0 = c.A2 << 2;
            c.V1 = c.V0 + c.V1;
            c.A3 = ps.ReadU32(c.V1 + 0u);
            c.A0 = c.A1;
            // Setting the value the slot already holds returns at once and leaves the status word
            // unchanged.
            if (c.A0 == c.A3) {
                c.V0 = c.A3;
                return;
            }
            c.V0 = c.A3;
            // Install path: stores the handler, clears the top byte, and sets bit 23 and bit
            // A0+16. For A0 = 2 it ORs in 0x00840000.
            if (c.A0 != 0u) {
                c.V0 = 16711680u;
                c.A1 = 0x800F0000u;
                c.A1 = ps.ReadU32(c.A1 - 13948u);
                c.V0 = c.V0 | 65535u;
                ps.WriteU32(c.V1 + 0u, c.A0);
                c.A0 = ps.ReadU32(c.A1 + 0u);
                c.V1 = c.A2 + 16u;
                c.A0 = c.A0 & c.V0;
                c.V0 = 1u;
                c.V0 = c.V0 << ((int)c.V1 & 31);
                c.V1 = 8388608u;
                c.V0 = c.V0 | c.V1;
                c.A0 = c.A0 | c.V0;
                ps.WriteU32(c.A1 + 0u, c.A0);
                c.V0 = c.A3;
                return;
            }
            // Removal path: zeroes the slot, clears the top byte and sets bit 23 as in the install
            // path, then clears bit A0+16.
            c.V0 = 16711680u;
            c.A1 = 0x800F0000u;
            c.A1 = ps.ReadU32(c.A1 - 13948u);
            c.V0 = c.V0 | 65535u;
            ps.WriteU32(c.V1 + 0u, 0u);
            c.V1 = ps.ReadU32(c.A1 + 0u);
            c.A0 = c.A2 + 16u;
            c.V1 = c.V1 & c.V0;
            c.V0 = 8388608u;
            c.V1 = c.V1 | c.V0;
            c.V0 = 1u;
            c.V0 = c.V0 << ((int)c.A0 & 31);
            // The NOT of the shifted bit gives a mask with only that bit clear. For A0 = 2 it is
            // 0xFFFBFFFF.
            c.V0 = ~(0u | c.V0);
            c.V1 = c.V1 & c.V0;
            ps.WriteU32(c.A1 + 0u, c.V1);
            c.V0 = c.A3;
        }
        /// <summary>
        /// Zero-fills A1 words starting at address A0. It returns with A0 just past the last word
        /// and V0 equal to 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAF50(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            // A count of zero writes nothing; V0 wraps to 0xFFFFFFFF, the same value the loop
            // leaves.
            if (c.A1 == 0u) {
                c.V0 = c.A1 - 1u;
                return;
            }
            // Counts down from A1-1 until V0 wraps to 0xFFFFFFFF. With A1 = 3 it writes three
            // words, and A0 ends 12 bytes past where it began.
            c.V0 = c.A1 - 1u;
            c.V1 = uint.MaxValue;
            while (true) {
                Interrupts.Poll(c, m);
                ps.WriteU32(c.A0 + 0u, 0u);
                c.V0 = c.V0 - 1u;
                if (c.V0 == c.V1) {
                    break;
                }
                c.A0 = c.A0 + 4u;
            }
            c.A0 = c.A0 + 4u;
        }
        /// <summary>
        /// Transfers control to the fixed address in T2 with a selector in T1. RA is not changed,
        /// so the called routine returns straight to this method's caller, and its V0 is the
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAF80(CpuContext c, IMemory m) {
            c.T2 = 0xA0u;
            c.T1 = 0x72u;
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Same pattern as func_800BAF80, with table address 0xB0 and selector 0x17.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAF98(CpuContext c, IMemory m) {
            c.T2 = 0xB0u;
            c.T1 = 0x17u;
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Same pattern, with table address 0xB0 and selector 0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAFA8(CpuContext c, IMemory m) {
            c.T2 = 0xB0u;
            c.T1 = 0x18u;
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Checks six words in a block found through a pointer returned by the 0xB0/0x56 call. If
        /// all six match a reference block, it overwrites them with a second six-word block, then
        /// calls func_800BAC7C and func_800B5728.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAFB8(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.At = 0x800F0000u;
            // RA is kept in a fixed global word, not on the stack, so this method must finish
            // before it is entered again, or the saved return address is lost.
            ps.WriteU32(c.At + 27840u, c.RA);
            c.RA = 0x800BAFC8u;
            func_800B5858(c, m);
            c.T1 = 0x56u;
            c.T2 = 0xB0u;
            c.RA = 0x800BAFD8u;
            Dispatcher.Call(c, m, c.T2);
            // Takes the word at offset 24 of the returned structure and adds 40 to find the block
            // to check; T7 keeps that start for the copy.
            c.V0 = ps.ReadU32(c.V0 + 24u);
            c.V0 = c.V0 + 40u;
            c.T7 = c.V0;
            c.T2 = 0x800C0000u;
            // The reference block runs from 0x800C0000 - 20380 (the address in func_800BB064's
            // name) up to 0x800C0000 - 20356 (func_800BB07C's), which is six words.
            c.T2 = c.T2 - 20380u;
            c.T1 = 0x800C0000u;
            c.T1 = c.T1 - 20356u;
            bool mismatch = false;
            do {
                Interrupts.Poll(c, m);
                c.V1 = ps.ReadU32(c.T2 + 0u);
                c.T3 = ps.ReadU32(c.V0 + 0u);
                c.T2 = c.T2 + 4u;
                // The first word that differs stops the check, and the block is left untouched.
                if (c.V1 != c.T3) {
                    c.V0 = c.V0 + 4u;
                    mismatch = true;
                    break;
                }
                c.V0 = c.V0 + 4u;
            } while (c.T2 != c.T1);
            if (!mismatch) {
                c.V0 = c.T7;
                c.T2 = 0x800C0000u;
                // The replacement block is the next six words, from func_800BB07C's address to
                // 0x800C0000 - 20332, and it is copied over the block that matched.
                c.T2 = c.T2 - 20356u;
                c.T1 = 0x800C0000u;
                c.T1 = c.T1 - 20332u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = ps.ReadU32(c.T2 + 0u);
                    ps.WriteU32(c.V0 + 0u, c.V1);
                    c.T2 = c.T2 + 4u;
                    if (c.T2 == c.T1) {
                        break;
                    }
                    c.V0 = c.V0 + 4u;
                }
                c.V0 = c.V0 + 4u;
            }
            c.RA = 0x800BB048u;
            // These two calls run whether or not the block was replaced.
            func_800BAC7C(c, m);
            c.RA = 0x800BB050u;
            func_800B5728(c, m);
            c.RA = 0x800F0000u;
            c.RA = ps.ReadU32(c.RA + 27840u);
        }
        /// <summary>
        /// Stores At, V0, V1 and RA into the area at K0, reads EPC and Cause, raises the flag at
        /// 0x800F0000 + 27888 and returns 0. The second store to K0+12 comes after V1 has taken
        /// EPC, so that slot ends up holding EPC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB064(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            ps.WriteU32(c.K0 + 4u, c.At);
            ps.WriteU32(c.K0 + 8u, c.V0);
            ps.WriteU32(c.K0 + 12u, c.V1);
            ps.WriteU32(c.K0 + 124u, c.RA);
            c.V1 = c.EPC;
            ps.WriteU32(c.K0 + 4u, c.At);
            ps.WriteU32(c.K0 + 8u, c.V0);
            c.V0 = c.Cause;
            ps.WriteU32(c.K0 + 12u, c.V1);
            c.V1 = c.EPC;
            ps.WriteU32(c.K0 + 124u, c.RA);
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27888u, c.V0);
            c.V0 = 0u;
        }
        /// <summary>
        /// Stores At, V0, the caller's V1 and RA at K0+4, +8, +12 and +124, loads Cause into V0 and
        /// EPC into V1, raises the flag at 0x800F0000 + 27888 and returns 0. These are the six
        /// words that func_800BAFB8 copies as its replacement block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB07C(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            ps.WriteU32(c.K0 + 4u, c.At);
            ps.WriteU32(c.K0 + 8u, c.V0);
            c.V0 = c.Cause;
            ps.WriteU32(c.K0 + 12u, c.V1);
            c.V1 = c.EPC;
            ps.WriteU32(c.K0 + 124u, c.RA);
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27888u, c.V0);
            c.V0 = 0u;
        }
        /// <summary>
        /// One of eight flag setters. Each one writes 1 to its own word from 0x800F0000 + 27888 to
        /// 27916, 4 bytes apart, and returns 0. func_800BB168 registers their addresses, and
        /// func_800BB3F8 zeroes all eight words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB098(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27888u, c.V0);
            c.V0 = 0u;
        }
        /// <summary>
        /// Flag 2 of 8, at offset 27892, the address registered second by func_800BB168.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB0AC(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27892u, c.V0);
            c.V0 = 0u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB0C0(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27896u, c.V0);
            c.V0 = 0u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB0D4(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27900u, c.V0);
            c.V0 = 0u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB0E8(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27904u, c.V0);
            c.V0 = 0u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB0FC(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27908u, c.V0);
            c.V0 = 0u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB110(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27912u, c.V0);
            c.V0 = 0u;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB124(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.V0 = 1u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27916u, c.V0);
            c.V0 = 0u;
        }
        /// <summary>
        /// Calls func_800C1AE4, func_800C1B50 and func_800C1B88 in that order, saving only RA in a
        /// 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB138(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x800BB148u;
            func_800C1AE4(c, m);
            c.RA = 0x800BB150u;
            func_800C1B50(c, m);
            c.RA = 0x800BB158u;
            func_800C1B88(c, m);
            c.RA = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Registers the eight flag setters through func_800C1B98 and stores each result in order
        /// at 0x800F0000 + 27856 to 27884. It passes each stored value to func_800C1BA8, then
        /// clears the flags with func_800BB3F8. func_800B5728 runs at the end only when
        /// func_800B5858 returned 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB168(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 20u, c.RA);
            ps.WriteU32(c.SP + 16u, c.S0);
            c.RA = 0x800BB178u;
            func_800B5858(c, m);
            c.A0 = 0xF4000000u;
            c.A0 = c.A0 | 1u;
            c.A1 = 4u;
            c.A2 = 4096u;
            c.A3 = 0x800C0000u;
            // A3 equals the address of func_800BB098. The later calls pass func_800BB0AC up to
            // func_800BB124, each 20 bytes further on, so registration k leads to flag k.
            c.A3 = c.A3 - 20328u;
            // Keeps func_800B5858's result in S0 so that the final step can depend on it.
            c.S0 = c.V0;
            c.RA = 0x800BB198u;
            func_800C1B98(c, m);
            c.A0 = 0xF4000000u;
            c.A0 = c.A0 | 1u;
            c.A1 = 32768u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20308u;
            c.At = 0x800F0000u;
            // Each store saves the result of the previous call, made here while the next call's
            // arguments are being set, so slot k holds registration k's result.
            ps.WriteU32(c.At + 27856u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB1BCu;
            func_800C1B98(c, m);
            c.A0 = 0xF4000000u;
            c.A0 = c.A0 | 1u;
            c.A1 = 256u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20288u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27860u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB1E0u;
            func_800C1B98(c, m);
            c.A0 = 0xF4000000u;
            c.A0 = c.A0 | 1u;
            c.A1 = 8192u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20268u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27864u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB204u;
            func_800C1B98(c, m);
            // The second group of four uses a different A0 but repeats the same A1 values (4,
            // 32768, 256, 8192) and A2 of 4096.
            c.A0 = 0xF0000000u;
            c.A0 = c.A0 | 17u;
            c.A1 = 4u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20248u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27868u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB228u;
            func_800C1B98(c, m);
            c.A0 = 0xF0000000u;
            c.A0 = c.A0 | 17u;
            c.A1 = 32768u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20228u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27872u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB24Cu;
            func_800C1B98(c, m);
            c.A0 = 0xF0000000u;
            c.A0 = c.A0 | 17u;
            c.A1 = 256u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20208u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27876u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB270u;
            func_800C1B98(c, m);
            c.A0 = 0xF0000000u;
            c.A0 = c.A0 | 17u;
            c.A1 = 8192u;
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 - 20188u;
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27880u, c.V0);
            c.A2 = 4096u;
            c.RA = 0x800BB294u;
            func_800C1B98(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27856u);
            c.At = 0x800F0000u;
            // Stores the eighth result. It must be stored before the loop below reads slot 27884.
            ps.WriteU32(c.At + 27884u, c.V0);
            c.RA = 0x800BB2A8u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27860u);
            c.RA = 0x800BB2B8u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27864u);
            c.RA = 0x800BB2C8u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27868u);
            c.RA = 0x800BB2D8u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27872u);
            c.RA = 0x800BB2E8u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27876u);
            c.RA = 0x800BB2F8u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27880u);
            c.RA = 0x800BB308u;
            func_800C1BA8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27884u);
            c.RA = 0x800BB318u;
            func_800C1BA8(c, m);
            c.RA = 0x800BB320u;
            // Clears the flags after the eight func_800C1BA8 calls, because func_800BB3F8 first
            // passes each stored value to func_800C1BC8.
            func_800BB3F8(c, m);
            c.V0 = 1u;
            if (c.S0 == c.V0) {
                c.RA = 0x800BB334u;
                func_800B5728(c, m);
            }
            c.RA = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Passes each of the eight stored registration values, in slot order, to func_800C1BB8. It
        /// then calls func_800B5728 only when func_800B5858 returned 1, the same bracket used by
        /// func_800BB168.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB344(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 20u, c.RA);
            ps.WriteU32(c.SP + 16u, c.S0);
            c.RA = 0x800BB354u;
            func_800B5858(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27856u);
            c.S0 = c.V0;
            c.RA = 0x800BB364u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27860u);
            c.RA = 0x800BB374u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27864u);
            c.RA = 0x800BB384u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27868u);
            c.RA = 0x800BB394u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27872u);
            c.RA = 0x800BB3A4u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27876u);
            c.RA = 0x800BB3B4u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27880u);
            c.RA = 0x800BB3C4u;
            func_800C1BB8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27884u);
            c.RA = 0x800BB3D4u;
            func_800C1BB8(c, m);
            c.V0 = 1u;
            if (c.S0 == c.V0) {
                c.RA = 0x800BB3E8u;
                func_800B5728(c, m);
            }
            c.RA = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Passes each stored registration value to func_800C1BC8, then zeroes the eight flag
        /// words. It saves RA in a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB3F8(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27856u);
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.RA);
            c.RA = 0x800BB410u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27860u);
            c.RA = 0x800BB420u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27864u);
            c.RA = 0x800BB430u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27868u);
            c.RA = 0x800BB440u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27872u);
            c.RA = 0x800BB450u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27876u);
            c.RA = 0x800BB460u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27880u);
            c.RA = 0x800BB470u;
            func_800C1BC8(c, m);
            c.A0 = 0x800F0000u;
            c.A0 = ps.ReadU32(c.A0 + 27884u);
            c.RA = 0x800BB480u;
            func_800C1BC8(c, m);
            c.At = 0x800F0000u;
            // Zeroes 27900, then copies it down through 27896, 27892 and 27888, so the four flags
            // of the first group all end at zero.
            ps.WriteU32(c.At + 27900u, 0u);
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 27900u);
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27896u, c.V0);
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 27896u);
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27892u, c.V0);
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 27892u);
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27888u, c.V0);
            c.At = 0x800F0000u;
            // The same chain for the second group: 27916 is zeroed and copied through 27912 and
            // 27908 to 27904.
            ps.WriteU32(c.At + 27916u, 0u);
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 27916u);
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27912u, c.V0);
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 27912u);
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27908u, c.V0);
            c.V0 = 0x800F0000u;
            c.V0 = ps.ReadU32(c.V0 + 27908u);
            c.At = 0x800F0000u;
            ps.WriteU32(c.At + 27904u, c.V0);
            c.RA = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
}
