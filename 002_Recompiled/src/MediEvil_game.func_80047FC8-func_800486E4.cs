/*
 * Routines that work on one shared record, called P here: the word at offset 164 from the fixed
 * address 528482304, which each method reads again after every call because a callee may change
 * it. They create or release the handles held in the two-slot record at P+112 and in the node list
 * whose head is at P+116 and whose nodes link through +96. They also flip flag bits in P+84 and in
 * those handles, and store a three-value set at P+36..+44 that is copied, shifted left 16, into
 * the object at P+128. func_800484BC takes an entry from a stack of free entries bounded by the
 * GP+1368 and GP+1372 words and links it into a list; func_800483F8 and func_8004847C build the
 * records it copies. A0-A3 carry arguments and V0 the result, RA is set before each call, and S0,
 * S1 and RA are saved in a stack frame and restored before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80047FC8(CpuContext c, IMemory m) {
        // Chooses a value for A0, then either processes each node of the P+116 list or, when that
        // list is empty, creates the P+112 handles through func_80048184 and processes the second
        // handle.
        var ram = (PSMemory)m;
        c.V1 = 528482304u;
        c.V1 = ram.ReadU32(c.V1 + 164u);
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 20u, c.S1);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.V0 = ram.ReadU32(c.V1 + 84u);
        c.V0 = c.V0 & 16384u;
        // Bit 14 (16384) of the flags word P+84 selects the source: when it is set, A0 is the word
        // at +16 of the object that the first word of P+144 points to, and func_800A8648 is
        // skipped.
        if (c.V0 != 0u) {
            c.V0 = ram.ReadU32(c.V1 + 144u);
            c.V0 = ram.ReadU32(c.V0);
            c.A0 = ram.ReadU32(c.V0 + 16u);
        } else {
            c.V0 = ram.ReadU32(c.V1 + 8u);
            c.A0 = ram.ReadU32(c.V0 + 176u);
            c.V0 = 65535u;
            // A value above 65535 is treated as a table address. For example, if the byte at +6 of
            // the P+12 object is 3, the index becomes 3 << 3 = 24, and the halfword at A0+24
            // replaces A0. Values up to 65535 are passed to func_800A8648 unchanged.
            c.V0 = c.V0 < c.A0 ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = ram.ReadU32(c.V1 + 12u);
                c.V0 = ram.ReadU8(c.V0 + 6u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.A0;
                c.A0 = ram.ReadU16(c.V0 + 0u);
            }
            c.RA = 0x80048050u;
            func_800A8648(c, m);
            c.A0 = c.V0;
        }
        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.V0 = ram.ReadU32(c.V0 + 116u);
        // A non-null P+116 means the node list exists, so the handles are not created again.
        if (c.V0 != 0u) {
            c.RA = 0x80048078u;
            func_80032298(c, m);
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.S0 = ram.ReadU32(c.V0 + 116u);
            if (c.S0 == 0u) {
                c.S1 = 67108864u;
            } else {
                c.S1 = 67108864u;
                // Each pass takes A0 from three levels of pointers (node+8, then +20, then +0).
                // The list ends when a node's next link at +96 is zero.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32(c.S0 + 8u);
                    c.V1 = 528482304u;
                    c.V1 = ram.ReadU32(c.V1 + 164u);
                    c.V0 = ram.ReadU32(c.V0 + 20u);
                    c.V1 = ram.ReadU32(c.V1 + 132u);
                    c.A0 = ram.ReadU32(c.V0 + 0u);
                    // A nonzero P+132 hands the object to func_8003BAF0. Otherwise, two global
                    // words are copied straight into the object at +16 and +20.
                    if (c.V1 != 0u) {
                        c.RA = 0x800480BCu;
                        func_8003BAF0(c, m);
                        c.V0 = 528482304u;
                        c.V0 = ram.ReadU32(c.V0 + 164u);
                        c.V0 = ram.ReadU32(c.V0 + 84u);
                        // S1 holds bit 26 (67108864), so func_8004B54C(5, 0, 15) runs only when
                        // that bit of P+84 is set.
                        c.V0 = c.V0 & c.S1;
                        if (c.V0 == 0u) {
                            c.A0 = 5u;
                        } else {
                            c.A0 = 5u;
                            c.A1 = 0u;
                            c.A2 = 15u;
                            c.RA = 0x800480E8u;
                            func_8004B54C(c, m);
                        }
                    } else {
                        c.V0 = ram.ReadU32(c.GP + 240u);
                        c.V1 = ram.ReadU32(c.GP + 1504u);
                        ram.WriteU32(c.A0 + 16u, c.V0);
                        c.V0 = ram.ReadU32(c.V1 + 364u);
                        ram.WriteU32(c.A0 + 20u, c.V0);
                    }
                    c.S0 = ram.ReadU32(c.S0 + 96u);
                } while (c.S0 != 0u);
            }
        } else {
            // func_80048184 fills both slots of the P+112 record. The second slot, read back
            // below, is the one processed here.
            c.RA = 0x80048128u;
            func_80048184(c, m);
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.V1 = ram.ReadU32(c.V0 + 112u);
            c.V0 = ram.ReadU32(c.V0 + 132u);
            c.A0 = ram.ReadU32(c.V1 + 4u);
            if (c.V0 != 0u) {
                c.RA = 0x80048150u;
                func_8003BAF0(c, m);
            } else {
                c.V0 = ram.ReadU32(c.GP + 240u);
                c.V1 = ram.ReadU32(c.GP + 1504u);
                ram.WriteU32(c.A0 + 16u, c.V0);
                c.V0 = ram.ReadU32(c.V1 + 364u);
                ram.WriteU32(c.A0 + 20u, c.V0);
            }
        }
        // Restores the registers saved in the 32-byte frame and releases it.
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048080(CpuContext c, IMemory m) {
        // Needs V0 to hold P and a 32-byte frame already on the stack with RA, S1 and S0 at +24,
        // +20 and +16, which is the layout func_80047FC8 builds. It runs the same node loop and
        // then unwinds that frame.
        var ram = (PSMemory)m;
        c.S0 = ram.ReadU32(c.V0 + 116u);
        if (c.S0 == 0u) {
            c.S1 = 67108864u;
        } else {
            c.S1 = 67108864u;
            do {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S0 + 8u);
                c.V1 = 528482304u;
                c.V1 = ram.ReadU32(c.V1 + 164u);
                c.V0 = ram.ReadU32(c.V0 + 20u);
                c.V1 = ram.ReadU32(c.V1 + 132u);
                c.A0 = ram.ReadU32(c.V0 + 0u);
                if (c.V1 != 0u) {
                    c.RA = 0x800480BCu;
                    func_8003BAF0(c, m);
                    c.V0 = 528482304u;
                    c.V0 = ram.ReadU32(c.V0 + 164u);
                    c.V0 = ram.ReadU32(c.V0 + 84u);
                    c.V0 = c.V0 & c.S1;
                    if (c.V0 == 0u) {
                        c.A0 = 5u;
                    } else {
                        c.A0 = 5u;
                        c.A1 = 0u;
                        c.A2 = 15u;
                        c.RA = 0x800480E8u;
                        func_8004B54C(c, m);
                    }
                } else {
                    c.V0 = ram.ReadU32(c.GP + 240u);
                    c.V1 = ram.ReadU32(c.GP + 1504u);
                    ram.WriteU32(c.A0 + 16u, c.V0);
                    c.V0 = ram.ReadU32(c.V1 + 364u);
                    ram.WriteU32(c.A0 + 20u, c.V0);
                }
                c.S0 = ram.ReadU32(c.S0 + 96u);
            } while (c.S0 != 0u);
        }
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048184(CpuContext c, IMemory m) {
        // Takes one argument in A0 and keeps it in S1 so it can be used again after the two calls
        // below.
        var ram = (PSMemory)m;
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        c.A2 = 160u;
        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.A3 = 0u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 16u, c.S0);
        // The P+112 record is read before the calls, so the two results go into the record that
        // was current on entry.
        c.S0 = ram.ReadU32(c.V0 + 112u);
        c.A1 = c.V0 + 16u;
        c.RA = 0x800481B4u;
        // Called with the original A0, P+16, 160 and 0. The result is stored in slot +0, then
        // passed to func_8009F530 with the GP+1504 word and 0; that result is stored in slot +4.
        func_800A8DC0(c, m);
        c.A0 = c.V0;
        c.A1 = ram.ReadU32(c.GP + 1504u);
        c.A2 = 0u;
        ram.WriteU32(c.S0 + 0u, c.A0);
        c.RA = 0x800481C8u;
        func_8009F530(c, m);
        c.V1 = 528482304u;
        c.V1 = ram.ReadU32(c.V1 + 164u);
        ram.WriteU32(c.S0 + 4u, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 124u);
        // func_80038610 gets the original argument only when P+124 is nonzero and bit 14 of P+84
        // is clear.
        if (c.V0 != 0u) {
            c.V0 = ram.ReadU32(c.V1 + 84u);
            c.V0 = c.V0 & 16384u;
            if (c.V0 == 0u) {
                c.A0 = c.S1;
                c.RA = 0x80048200u;
                func_80038610(c, m);
            }
        }
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048214(CpuContext c, IMemory m) {
        // Releases the current handles. If the node list exists, it releases the head's +4 handle
        // and every later node. Otherwise it releases slot +0 of the P+112 record.
        var ram = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 24u, c.RA);
        ram.WriteU32(c.SP + 20u, c.S1);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.A0 = ram.ReadU32(c.V0 + 116u);
        if (c.A0 != 0u) {
            c.A0 = ram.ReadU32(c.A0 + 4u);
            // If the head's +4 slot is zero, nothing is released, not even the later nodes.
            if (c.A0 != 0u) {
                c.RA = 0x80048254u;
                func_800A394C(c, m);
                c.V0 = 528482304u;
                c.V0 = ram.ReadU32(c.V0 + 164u);
                c.V1 = ram.ReadU32(c.V0 + 116u);
                // The slot is zeroed after release, so a second call finds it empty and does
                // nothing.
                ram.WriteU32(c.V1 + 4u, 0u);
                c.V0 = ram.ReadU32(c.V0 + 116u);
                c.S1 = ram.ReadU32(c.V0 + 96u);
                if (c.S1 == 0u) {
                    c.S0 = c.S1;
                } else {
                    c.S0 = c.S1;
                    // The head node is not passed to func_800A42B4; only the nodes after it are.
                    // Each node's next link is read before the node is handed to func_800A42B4, so
                    // the walk does not depend on the node's contents after that call.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = ram.ReadU32(c.S0 + 4u);
                        c.RA = 0x80048290u;
                        func_800A394C(c, m);
                        c.S1 = ram.ReadU32(c.S0 + 96u);
                        c.A0 = c.S0;
                        ram.WriteU32(c.A0 + 4u, 0u);
                        c.RA = 0x800482A0u;
                        func_800A42B4(c, m);
                        if (c.S1 == 0u) {
                            break;
                        }
                        c.S0 = c.S1;
                    }
                    c.S0 = c.S1;
                }
            }
        } else {
            // V0 still holds P here; the flags-free path releases slot +0 through func_800A8EB4
            // and then zeroes it.
            c.V0 = ram.ReadU32(c.V0 + 112u);
            c.A0 = ram.ReadU32(c.V0 + 0u);
            if (c.A0 != 0u) {
                c.RA = 0x800482D0u;
                func_800A8EB4(c, m);
                c.V0 = 528482304u;
                c.V0 = ram.ReadU32(c.V0 + 164u);
                c.V0 = ram.ReadU32(c.V0 + 112u);
                ram.WriteU32(c.V0 + 0u, 0u);
            }
        }
        c.RA = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800482FC(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // With A0 == 1, bit 0 of P+84 is cleared, bit 6 of the halfword at +10 of the P+112 slot-0
        // object is cleared (mask 65471), and bit 12 of the halfword at +8 of the list head's +4
        // object is set. Any other A0 does the reverse of all three.
        c.A1 = c.A0;
        c.V0 = 1u;
        if (c.A1 != c.V0) {
            // 4294967294 has every bit set except bit 0, so the AND below clears only bit 0.
            c.A0 = 4294967294u;
            c.V1 = 528482304u;
            c.V1 = ram.ReadU32(c.V1 + 164u);
            c.V0 = ram.ReadU32(c.V1 + 84u);
            c.V0 = c.V0 | 1u;
            ram.WriteU32(c.V1 + 84u, c.V0);
        } else {
            c.A0 = 4294967294u;
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.V1 = ram.ReadU32(c.V0 + 84u);
            c.V1 = c.V1 & c.A0;
            ram.WriteU32(c.V0 + 84u, c.V1);
        }
        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.V0 = ram.ReadU32(c.V0 + 112u);
        // Each handle is changed only if both the holder and the handle are non-null; missing ones
        // are skipped without error.
        if (c.V0 != 0u) {
            c.V1 = ram.ReadU32(c.V0 + 0u);
            if (c.V1 == 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                if (c.A1 == c.V0) {
                    c.V0 = ram.ReadU16(c.V1 + 10u);
                    c.V0 = c.V0 & 65471u;
                } else {
                    c.V0 = ram.ReadU16(c.V1 + 10u);
                    c.V0 = c.V0 | 64u;
                }
                ram.WriteU16(c.V1 + 10u, (ushort)c.V0);
            }
        }
        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.V0 = ram.ReadU32(c.V0 + 116u);
        if (c.V0 != 0u) {
            c.V1 = ram.ReadU32(c.V0 + 4u);
            if (c.V1 == 0u) {
                c.V0 = 1u;
                return;
            }
            c.V0 = 1u;
            if (c.A1 == c.V0) {
                c.V0 = ram.ReadU16(c.V1 + 8u);
                c.V0 = c.V0 | 4096u;
                ram.WriteU16(c.V1 + 8u, (ushort)c.V0);
                return;
            }
            c.V0 = ram.ReadU16(c.V1 + 8u);
            // 61439 has every bit set except bit 12 (4096), so this clears the bit set in the
            // other branch.
            c.V0 = c.V0 & 61439u;
            ram.WriteU16(c.V1 + 8u, (ushort)c.V0);
        }
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800483F8(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 48u;
        // T0 is the target object, and the record is queued onto its list at +56. Nothing is
        // queued if its signed byte at +54 is negative, its halfword at +88 is nonzero, or the
        // word at 2148466688-4496 is nonzero.
        c.T0 = c.A0;
        ram.WriteU32(c.SP + 40u, c.RA);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.T0 + 54u);
        if ((int)c.V0 >= 0) {
            c.V0 = (uint)(short)ram.ReadU16(c.T0 + 88u);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = ram.ReadU32(c.V0 - 4496u);
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.V1 = 528482304u;
                    c.V1 = ram.ReadU32(c.V1 + 164u);
                    // Builds a 20-byte record at SP+16: halfwords 1 and 3, then P, A1, A2, A3, and
                    // the fifth argument. That argument is read from SP+64, which is the caller's
                    // SP+16 once the 48-byte frame is counted.
                    ram.WriteU16(c.SP + 16u, (ushort)c.V0);
                    c.V0 = 3u;
                    ram.WriteU16(c.SP + 18u, (ushort)c.V0);
                    c.V0 = ram.ReadU32(c.SP + 64u);
                    c.A0 = c.SP + 16u;
                    ram.WriteU32(c.SP + 24u, c.A1);
                    c.A1 = c.T0;
                    ram.WriteU16(c.SP + 28u, (ushort)c.A2);
                    ram.WriteU16(c.SP + 30u, (ushort)c.A3);
                    ram.WriteU16(c.SP + 32u, (ushort)c.V0);
                    ram.WriteU32(c.SP + 20u, c.V1);
                    c.RA = 0x8004846Cu;
                    func_800484BC(c, m);
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004847C(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 48u;
        // Builds a shorter record: halfword A1, halfword 3 and P. The later fields are not set
        // here, so func_800484BC copies whatever the stack holds there. A0 is the target object.
        c.A2 = c.A0;
        c.V0 = 3u;
        c.V1 = 528482304u;
        c.V1 = ram.ReadU32(c.V1 + 164u);
        c.A0 = c.SP + 16u;
        ram.WriteU16(c.SP + 16u, (ushort)c.A1);
        c.A1 = c.A2;
        ram.WriteU32(c.SP + 40u, c.RA);
        ram.WriteU16(c.SP + 18u, (ushort)c.V0);
        ram.WriteU32(c.SP + 20u, c.V1);
        c.RA = 0x800484ACu;
        func_800484BC(c, m);
        c.RA = ram.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800484BC(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        // The GP+1372 word is the top of a stack of free entry pointers that grows downward, and
        // GP+1368 is its floor. When the top is not above the floor, no entry is taken and nothing
        // changes.
        c.V1 = ram.ReadU32(c.GP + 1372u);
        c.V0 = ram.ReadU32(c.GP + 1368u);
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = c.V1 - 4u;
            return;
        }
        c.V0 = c.V1 - 4u;
        // The top moves down by 4 before the entry is read, so the slot just below the old top is
        // used. A zero entry still uses up that slot.
        ram.WriteU32(c.GP + 1372u, c.V0);
        c.V1 = ram.ReadU32(c.V1 - 4u);
        if (c.V1 != 0u) {
            // Copies two halfwords and four words from the record at A0 into the entry, 20 bytes
            // in all.
            c.V0 = ram.ReadU16(c.A0 + 0u);
            ram.WriteU16(c.V1 + 0u, (ushort)c.V0);
            c.V0 = ram.ReadU16(c.A0 + 2u);
            ram.WriteU16(c.V1 + 2u, (ushort)c.V0);
            c.V0 = ram.ReadU32(c.A0 + 4u);
            ram.WriteU32(c.V1 + 4u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 8u);
            ram.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 12u);
            ram.WriteU32(c.V1 + 12u, c.V0);
            c.V0 = ram.ReadU32(c.A0 + 16u);
            ram.WriteU32(c.V1 + 20u, 0u);
            ram.WriteU32(c.V1 + 16u, c.V0);
            // Adds the entry to the front of A1's list: the old head at A1+56 becomes the entry's
            // link at +20, and the entry becomes the new head.
            c.V0 = ram.ReadU32(c.A1 + 56u);
            ram.WriteU32(c.V1 + 20u, c.V0);
            ram.WriteU32(c.A1 + 56u, c.V1);
        }
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048548(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 24u, c.S0);
        // Only the low 16 bits of A0 are passed on. The fifth argument, at SP+16, is always 0, and
        // A2 points to the three-value set at P+36.
        c.S0 = c.A0;
        c.V0 = 1u;
        if (c.A1 != c.V0) {
            ram.WriteU32(c.SP + 28u, c.RA);
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.A0 = ram.ReadU32(c.V0 + 64u);
            c.V0 = 4294967295u;
            // P+64 holds a handle, and 4294967295 (all bits set) marks that there is none. An
            // existing handle goes to func_8006820C with 1 before a new one is requested, and the
            // new handle is stored back into P+64.
            if (c.A0 != c.V0) {
                c.A1 = 1u;
                c.RA = 0x800485ACu;
                func_8006820C(c, m);
            }
            c.A0 = c.S0 & 65535u;
            c.A3 = 528482304u;
            c.A3 = ram.ReadU32(c.A3 + 164u);
            c.A1 = 0u;
            ram.WriteU32(c.SP + 16u, 0u);
            c.A2 = c.A3 + 36u;
            c.A3 = c.A3 + 64u;
            c.RA = 0x800485CCu;
            func_80066E28(c, m);
            c.V1 = 528482304u;
            c.V1 = ram.ReadU32(c.V1 + 164u);
            ram.WriteU32(c.V1 + 64u, c.V0);
        } else {
            ram.WriteU32(c.SP + 28u, c.RA);
            c.A0 = c.S0 & 65535u;
            c.A1 = 0u;
            c.A2 = 528482304u;
            c.A2 = ram.ReadU32(c.A2 + 164u);
            c.A3 = c.A1;
            ram.WriteU32(c.SP + 16u, 0u);
            c.A2 = c.A2 + 36u;
            c.RA = 0x80048580u;
            func_80066E28(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 28u);
        c.S0 = ram.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800485EC(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = ram.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        ram.WriteU32(c.SP + 28u, c.RA);
        c.A1 = ram.ReadU32(c.V0 + 128u);
        c.T0 = c.A0;
        // Stores A0, A1 and A2 at P+36, P+40 and P+44 whether or not the P+128 object exists.
        ram.WriteU32(c.V0 + 36u, c.T0);
        ram.WriteU32(c.V0 + 40u, c.S0);
        if (c.A1 == 0u) {
            ram.WriteU32(c.V0 + 44u, c.A2);
        } else {
            ram.WriteU32(c.V0 + 44u, c.A2);
            // Each value is shifted left 16 and stored at +48..+56 of the object, then copied to
            // +32..+40. For example, A0 = 3 gives 196608.
            c.V0 = c.T0 << 16;
            ram.WriteU32(c.A1 + 48u, c.V0);
            c.V0 = c.S0 << 16;
            ram.WriteU32(c.A1 + 52u, c.V0);
            c.V0 = c.A2 << 16;
            ram.WriteU32(c.A1 + 56u, c.V0);
            c.V0 = ram.ReadU32(c.A1 + 48u);
            c.V1 = ram.ReadU32(c.A1 + 52u);
            c.A0 = ram.ReadU32(c.A1 + 56u);
            ram.WriteU32(c.A1 + 32u, c.V0);
            c.V0 = 1u;
            ram.WriteU32(c.A1 + 36u, c.V1);
            // With A3 == 1, the low 16 bits of the values also go to +120..+124, and the words at
            // +72..+80 and +188..+196 and the halfword at +184 are zeroed.
            if (c.A3 != c.V0) {
                ram.WriteU32(c.A1 + 40u, c.A0);
            } else {
                ram.WriteU32(c.A1 + 40u, c.A0);
                ram.WriteU16(c.A1 + 120u, (ushort)c.T0);
                ram.WriteU16(c.A1 + 122u, (ushort)c.S0);
                ram.WriteU16(c.A1 + 124u, (ushort)c.A2);
                ram.WriteU32(c.A1 + 72u, 0u);
                ram.WriteU32(c.A1 + 76u, 0u);
                ram.WriteU32(c.A1 + 80u, 0u);
                ram.WriteU32(c.A1 + 188u, 0u);
                ram.WriteU32(c.A1 + 192u, 0u);
                ram.WriteU32(c.A1 + 196u, 0u);
                ram.WriteU16(c.A1 + 184u, (ushort)0);
            }
        }
        c.V1 = 528482304u;
        c.V1 = ram.ReadU32(c.V1 + 164u);
        c.V0 = ram.ReadU32(c.V1 + 12u);
        c.V0 = ram.ReadU16(c.V0 + 4u);
        // Only when the halfword at +4 of the P+12 object is zero: a byte 2 is placed in a record
        // on the stack and passed with the address P+144's object +144 to func_80033F74. Then, if
        // the object at GP+1384 points back to P at +1328, A1 is stored at its +1676.
        if (c.V0 != 0u) {
            c.V0 = 2u;
        } else {
            c.V0 = 2u;
            ram.WriteU8(c.SP + 16u, (byte)c.V0);
            c.A1 = ram.ReadU32(c.V1 + 144u);
            c.A0 = c.SP + 16u;
            c.A1 = c.A1 + 144u;
            c.RA = 0x800486B4u;
            func_80033F74(c, m);
            c.A0 = ram.ReadU32(c.GP + 1384u);
            c.V0 = 528482304u;
            c.V0 = ram.ReadU32(c.V0 + 164u);
            c.V1 = ram.ReadU32(c.A0 + 1328u);
            if (c.V1 == c.V0) {
                ram.WriteU16(c.A0 + 1676u, (ushort)c.S0);
            }
        }
        c.RA = ram.ReadU32(c.SP + 28u);
        c.S0 = ram.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
     }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800486E4(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        // Passes A0-A2 through to func_800485EC with A3 = 1, so the extra fields are reset too.
        c.A3 = 1u;
        c.RA = 0x800486F4u;
        func_800485EC(c, m);
        c.A0 = 528482304u;
        c.A0 = ram.ReadU32(c.A0 + 164u);
        c.V0 = ram.ReadU32(c.A0 + 136u);
        if (c.V0 == 0u) {
            // 4026466304 OR 65535 gives a mask with every bit set except bit 28. When P+136 is
            // non-null, the word it points to is zeroed and bit 28 of P+80 is cleared.
            c.V1 = 4026466304u;
        } else {
            c.V1 = 4026466304u;
            ram.WriteU32(c.V0 + 0u, 0u);
            c.V0 = ram.ReadU32(c.A0 + 80u);
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 & c.V1;
            ram.WriteU32(c.A0 + 80u, c.V0);
            c.A0 = 528482304u;
            c.A0 = ram.ReadU32(c.A0 + 164u);
        }
        // A0 is P again here, so func_800361B4 gets (P, 0, 0), and only when P+128 is non-null.
        c.V0 = ram.ReadU32(c.A0 + 128u);
        if (c.V0 == 0u) {
            c.A1 = 0u;
        } else {
            c.A1 = 0u;
            c.A2 = c.A1;
            c.RA = 0x80048748u;
            func_800361B4(c, m);
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
     }
}
