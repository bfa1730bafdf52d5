/*
 * Two routines apply and then tear down state for an object whose pointer lives at GP+1604, driven
 * by a pending record pointer at GP+1592. func_800644D4 copies scaled coordinates into the object,
 * applies the record's flag bits at offset 4 through helper calls, runs an optional callback from
 * the record, and finally clears GP+1592 so the record is used once. func_800646B4 reverses the
 * same flag bits (0x10, 0x20, 0x80) on the object's own record at offset 36, releases six slot
 * entries, then clears GP+1604 and decrements a counter at GP+1600.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800644D4(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Expects S0 to point at the destination, V0 to hold its first word and V1 at a source
            // record. Each copied word is shifted left 16, so 3 becomes 0x30000.
            memory.WriteU32(c.S0, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 << 16;
            memory.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = memory.ReadU32(c.V1 + 8u);
            // A0 is the pending record. Its words at +28, +32 and +36 go, scaled the same way, to
            // offsets 144, 148 and 152 of the object at GP+1604.
            c.A0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = c.V0 << 16;
            memory.WriteU32(c.S0 + 8u, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 28u);
            c.V1 = memory.ReadU32(c.GP + 1604u);
            c.V0 = c.V0 << 16;
            memory.WriteU32(c.V1 + 144u, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 32u);
            c.S0 = c.V1 + 144u;
            c.V0 = c.V0 << 16;
            memory.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = memory.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 << 16;
            memory.WriteU32(c.S0 + 8u, c.V0);
            // S0 is callee-saved, so object+452 survives the call. A zero result clears the word
            // at object+492.
            c.S0 = c.V1 + 452u;
            c.A0 = c.S0;
            c.RA = 0x80064534;
            func_80065424(c, m);
            if(c.V0 == 0u) {
                memory.WriteU32(c.S0 + 40u, 0u);
            }
            // The record is reloaded from GP+1592 after each call because V and A registers are
            // not preserved across calls. A first word of 0x1F is not stored into the structure at
            // GP+1136.
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V1 = memory.ReadU32(c.V0);
            c.V0 = 0x00000001f;
            if(c.V1 != c.V0) {
                c.V0 = memory.ReadU32(c.GP + 1136u);
                memory.WriteU32(c.V0 + 220u, c.V1);
            }
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 0x020;
            if(c.V0 != 0u) {
                c.A0 = 1u;
                c.RA = 0x80064588;
                func_8006CED0(c, m);
            }
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 0x010;
            // Sets the 0x10 bit at offset 80 of the object reached through word 1328 of the
            // structure at GP+1384. func_800646B4 clears the same bit.
            if(c.V0 != 0u) {
                c.A0 = 1u;
                c.RA = 0x800645ac;
                func_8006CE0C(c, m);
                c.V0 = memory.ReadU32(c.GP + 1384u);
                c.V1 = memory.ReadU32(c.V0 + 1328u);
                c.V0 = memory.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 16u;
                memory.WriteU32(c.V1 + 80u, c.V0);
            }
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = memory.ReadU32(c.V0 + 40u);
            // GP+1596 is zeroed before the optional callback. The callback address comes from
            // record+40 and is dispatched only when nonzero.
            memory.WriteU32(c.GP + 1596u, 0u);
            if(c.V0 != 0u) {
                c.RA = 0x800645ec;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 0x040;
            if(c.V0 == 0u) {
                c.A0 = 5u;
            } else {
                c.A0 = 5u;
                c.A1 = 0u;
                c.RA = 0x80064610;
                func_8006CF74(c, m);
            }
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 0x080;
            if(c.V0 == 0u) {
                c.A0 = 6u;
            } else {
                // With bit 0x80 set, func_8006CF74 runs three times, with first arguments 6, 7 and
                // 5 and a second argument of 0.
                c.A0 = 6u;
                c.A1 = 0u;
                c.RA = 0x80064634;
                func_8006CF74(c, m);
                c.A0 = 7u;
                c.A1 = 0u;
                c.RA = 0x80064640;
                func_8006CF74(c, m);
                c.A0 = 5u;
                c.A1 = 0u;
                c.RA = 0x8006464c;
                func_8006CF74(c, m);
            }
            c.V0 = memory.ReadU32(c.GP + 1592u);
            c.V0 = memory.ReadU32(c.V0 + 4u);
            c.V0 = c.V0 & 0x100;
            if(c.V0 != 0u) {
                c.V0 = memory.ReadU32(c.GP + 1384u);
                c.A0 = memory.ReadU32(c.V0 + 1328u);
                c.RA = 0x8006467c;
                func_80047F60(c, m);
                c.V0 = memory.ReadU32(c.GP + 1384u);
                // The three halfwords are sign-extended, so 0xFFFE is passed as 0xFFFFFFFE (-2).
                // They are used between func_80047F60 and func_80047F98.
                c.A0 = (uint)((int)((short)memory.ReadU16(c.V0 + 1754u)));
                c.A1 = (uint)((int)((short)memory.ReadU16(c.V0 + 1756u)));
                c.A2 = (uint)((int)((short)memory.ReadU16(c.V0 + 1758u)));
                c.A3 = 1u;
                c.RA = 0x80064698;
                func_800485EC(c, m);
                c.RA = 0x800646a0;
                func_80047F98(c, m);
            }
            // Restores RA and S0 from the 24-byte frame the caller's entry set up. Clearing
            // GP+1592 marks the record as consumed.
            c.RA = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            memory.WriteU32(c.GP + 1592u, 0u);
            c.SP = c.SP + 24u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800646B4(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // When GP+1604 is zero, only the register save and restore run.
            c.V1 = memory.ReadU32(c.GP + 1604u);
            c.SP = c.SP - 40u;
            memory.WriteU32(c.SP + 32u, c.RA);
            memory.WriteU32(c.SP + 28u, c.S3);
            memory.WriteU32(c.SP + 24u, c.S2);
            memory.WriteU32(c.SP + 20u, c.S1);
            if(c.V1 == 0u) {
                memory.WriteU32(c.SP + 16u, c.S0);
            } else {
                memory.WriteU32(c.SP + 16u, c.S0);
                // S2 holds the object's record (object+36) across all later calls, because S0 to
                // S3 are callee-saved.
                c.S2 = memory.ReadU32(c.V1 + 36u);
                c.V0 = memory.ReadU32(c.S2 + 48u);
                if(c.V0 != 0u) {
                    c.RA = 0x800646f4;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = memory.ReadU32(c.S2 + 4u);
                c.V0 = c.V0 & 0x010;
                if(c.V0 != 0u) {
                    c.A0 = 0u;
                    c.RA = 0x80064710;
                    // Undoes bit 0x10 by calling with argument 0 and masking out 0x10 at offset
                    // 80.
                    func_8006CE0C(c, m);
                    c.V0 = memory.ReadU32(c.GP + 1384u);
                    c.A0 = memory.ReadU32(c.V0 + 1328u);
                    c.V0 = memory.ReadU32(c.A0 + 80u);
                    c.V1 = 0x0ffffffef;
                    c.V0 = c.V0 & c.V1;
                    memory.WriteU32(c.A0 + 80u, c.V0);
                }
                // Bit 0x2 is read through GP+1604 again rather than through S2.
                c.V0 = memory.ReadU32(c.GP + 1604u);
                c.V0 = memory.ReadU32(c.V0 + 36u);
                c.V0 = memory.ReadU32(c.V0 + 4u);
                c.V0 = c.V0 & 0x002;
                if(c.V0 != 0u) {
                    c.RA = 0x8006475c;
                    func_8002D1F8(c, m);
                }
                c.V0 = memory.ReadU32(c.S2 + 4u);
                c.V0 = c.V0 & 0x020;
                if(c.V0 != 0u) {
                    c.A0 = 0u;
                    c.RA = 0x80064778;
                    // Argument 0 here pairs with the 1 that func_800644D4 passes for the same bit.
                    func_8006CED0(c, m);
                }
                c.V0 = memory.ReadU32(c.S2 + 4u);
                c.V0 = c.V0 & 0x080;
                if(c.V0 == 0u) {
                    c.A0 = 8u;
                } else {
                    c.A0 = 8u;
                    c.A1 = 0u;
                    c.RA = 0x80064794;
                    func_8006CF74(c, m);
                }
                c.V0 = memory.ReadU32(c.GP + 1604u);
                // S1 counts slots 5 down to 0. S3 is the mask that clears bits 0x40 and 0x80.
                c.S1 = 5u;
                c.A0 = memory.ReadU32(c.V0 + 40u);
                c.S3 = 0x0ffffff3f;
                c.RA = 0x800647a8;
                func_8002D0F4(c, m);
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU32(c.GP + 1604u);
                    // S0 is the byte offset of the slot, so S1=5 reads object+516.
                    c.S0 = c.S1 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = memory.ReadU32(c.V0 + 496u);
                    c.At = 0x1f800000u;
                    // Every slot value is written to 0x1F8000A4 before the zero test, including
                    // zeros.
                    memory.WriteU32(c.At + 164u, c.V0);
                    if(c.V0 != 0u) {
                        c.RA = 0x800647d0;
                        func_800653EC(c, m);
                        c.V0 = memory.ReadU32(c.GP + 1604u);
                        c.V0 = c.V0 + c.S0;
                        c.V1 = memory.ReadU32(c.V0 + 496u);
                        c.V0 = memory.ReadU32(c.V1 + 76u);
                        c.V0 = c.V0 & c.S3;
                        memory.WriteU32(c.V1 + 76u, c.V0);
                    }
                    // After slot 0, S1 wraps to 0xFFFFFFFF, which is -1 as signed, so the loop
                    // makes six passes.
                    c.S1 = c.S1 - 1u;
                } while((int)(c.S1) >= 0);
                c.V0 = memory.ReadU32(c.S2 + 4u);
                c.V0 = c.V0 & 0x001;
                // func_80047EE8 runs only when bit 0x1 is clear.
                if(c.V0 == 0u) {
                    c.RA = 0x8006481c;
                    func_80047EE8(c, m);
                }
                c.A0 = memory.ReadU32(c.GP + 1604u);
                c.RA = 0x80064828;
                func_800A42B4(c, m);
                c.V1 = memory.ReadU32(c.S2);
                c.V0 = 0x00000001f;
                // Unless the record's first word is 0x1F, bits 0x84 are ORed into word 20 of the
                // structure at GP+1136.
                if(c.V1 != c.V0) {
                    c.V1 = memory.ReadU32(c.GP + 1136u);
                    c.V0 = memory.ReadU32(c.V1 + 20u);
                    c.V0 = c.V0 | 0x084;
                    memory.WriteU32(c.V1 + 20u, c.V0);
                }
                c.V0 = memory.ReadU32(c.GP + 1888u);
                c.V1 = memory.ReadU32(c.GP + 1600u);
                c.A0 = 0xfffffffeu;
                // Clears the object pointer and bit 0 of GP+1888, and decrements the counter at
                // GP+1600.
                memory.WriteU32(c.GP + 1604u, 0u);
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 - 1u;
                memory.WriteU32(c.GP + 1888u, c.V0);
                memory.WriteU32(c.GP + 1600u, c.V1);
                // Only a counter that reaches exactly 0 clears bit 0 at 0x800EEE24 (0x800EEE1C +
                // 8). For example, 1 becomes 0 and clears it, while 0 wraps to 0xFFFFFFFF and
                // skips it.
                if(c.V1 != 0u) {
                    c.V1 = 0x800f0000u;
                } else {
                    c.V1 = 0x800f0000u;
                    c.V1 = c.V1 - 4580u;
                    c.V0 = memory.ReadU32(c.V1 + 8u);
                    c.V0 = c.V0 & c.A0;
                    memory.WriteU32(c.V1 + 8u, c.V0);
                }
            }
            // Restores the four saved registers and RA, and pops the 40-byte frame.
            c.RA = memory.ReadU32(c.SP + 32u);
            c.S3 = memory.ReadU32(c.SP + 28u);
            c.S2 = memory.ReadU32(c.SP + 24u);
            c.S1 = memory.ReadU32(c.SP + 20u);
            c.S0 = memory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
    }
}
