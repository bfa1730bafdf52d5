/*
 * Walks a linked list of nodes reached through the pointer stored at 0x800F0000 - 0x2274 (its word
 * at offset 20 is the first node), rewriting the 12-byte entries each node holds, and ends with a
 * separate routine that sets fields in a block at 0x800F0000 - 0x16d4. Each node keeps its next
 * pointer at offset 0, a signed entry count at offset 8 and its entries from offset 12. The first
 * pass copies values from the record each entry points to. The second pass runs only for nodes
 * whose flag halfword has bit 15 set; it looks up a value in a table with 128-byte steps and
 * derives a packed 16-bit word and an offset from it. Each pass exists both as one looping method
 * and as a chain of _sv pieces that carry all state in the register fields of c and hand off
 * through Dispatcher.Call with resume addresses, so each piece relies on the registers set by the
 * piece before it.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_sv {
    /// <summary>
    /// Loads the pointer stored at 0x800F0000 - 0x2274, takes the word at offset 20 of its target
    /// as the first node in A3, and continues with func_800100DC, which reads from A3 at once, so
    /// A3 must be a nonzero node here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800100C8_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x2274);
        c.A3 = mem.ReadU32(c.V0 + 20);
        func_800100DC(c, m);
    }

    /// <summary>
    /// Processes the node in A3 and every node after it until a next pointer of zero; A3 must be
    /// nonzero on entry because the do-while reads it before testing. A count that is zero or
    /// negative skips the node; otherwise A1 walks the entry pointers from node+12 and A0 the
    /// matching data slots from node+16, both in 12-byte steps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800100D8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        do {
            Interrupts.Poll(c, m);
            c.A2 = mem.ReadU32(c.A3 + 8);
            if ((int)c.A2 <= 0) {
                c.A1 = c.A3 + 12;
            } else {
                c.A1 = c.A3 + 12;
                c.A0 = c.A3 + 16;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Copies the halfwords at offsets 2 and 6 of the pointed-to record into slot+4
                    // and slot+6, then stores at the slot the doubled sum of bits 4-8 of the
                    // record's halfwords at 0 and 4. Example: halfwords 0x0150 and 0x0030 give
                    // fields 21 and 3, so 48 is written.
                    c.V0 = mem.ReadU32(c.A1);
                    c.V0 = mem.ReadU16(c.V0 + 2);
                    mem.WriteU16(c.A0 + 4, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.A1);
                    c.V0 = mem.ReadU16(c.V0 + 6);
                    c.A2 -= 1;
                    mem.WriteU16(c.A0 + 6, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.A1);
                    c.A1 += 12;
                    c.V1 = mem.ReadU16(c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 4);
                    c.V1 >>= 4;
                    c.V1 &= 0x1F;
                    c.V0 >>= 4;
                    c.V0 &= 0x1F;
                    c.V1 += c.V0;
                    c.V1 <<= 1;
                    mem.WriteU32(c.A0, c.V1);
                    if ((int)c.A2 <= 0) {
                        break;
                    }
                    c.A0 += 12;
                }

                c.A0 += 12;
            }
            // Follows the next pointer at offset 0; a zero value ends the walk.
            c.A3 = mem.ReadU32(c.A3);
        } while (c.A3 != 0);
    }

    /// <summary>
    /// Handles the first entry of the node in A3. With no entries it goes to func_8001014C to move
    /// on. Otherwise it sets A1 and A0 as func_800100D8 does, loads the first record's halfword at
    /// offset 2 into V0 (the value func_80010100_sv stores first) and resumes at 0x80010100 through
    /// Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800100DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A2 = mem.ReadU32(c.A3 + 8);
        if ((int)c.A2 <= 0) {
            c.A1 = c.A3 + 12;
            func_8001014C(c, m);
            return;
        }
        
        c.A1 = c.A3 + 12;
        c.A0 = c.A3 + 16;
        c.V0 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU16(c.V0 + 2);
        Dispatcher.Call(c, m, 0x80010100u);
    }

    /// <summary>
    /// Loop head for a following entry: with A1 on the next entry pointer, reads that record's
    /// halfword at offset 2 into V0 and resumes at 0x80010100, so this piece and func_80010100_sv
    /// together handle one entry per round trip.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800100F0_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU16(c.V0 + 2);
        Dispatcher.Call(c, m, 0x80010100u);
    }

    /// <summary>
    /// Finishes one entry with the same copy and sum as func_800100D8, taking the offset-2 halfword
    /// already in V0 and the remaining count in A2. While entries remain it moves A0 to the next
    /// slot and resumes at 0x800100F0; after the last one it follows the node's next pointer and
    /// hands any further node to func_800100D8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010100_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        mem.WriteU16(c.A0 + 4, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU16(c.V0 + 6);
        c.A2 -= 1;
        mem.WriteU16(c.A0 + 6, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1);
        c.A1 += 12;
        c.V1 = mem.ReadU16(c.V0);
        c.V0 = mem.ReadU16(c.V0 + 4);
        c.V1 >>= 4;
        c.V1 &= 0x1F;
        c.V0 >>= 4;
        c.V0 &= 0x1F;
        c.V1 += c.V0;
        c.V1 <<= 1;
        mem.WriteU32(c.A0, c.V1);
        if ((int)c.A2 > 0) {
            c.A0 += 12;
            Dispatcher.Call(c, m, 0x800100F0u);
            return;
        }
        
        c.A0 += 12;
        c.A3 = mem.ReadU32(c.A3);
        if (c.A3 != 0) {
            func_800100D8(c, m);
            return;
        }
    }

    /// <summary>
    /// Used when a node has no entries: steps A3 to the next node and lets func_800100D8 walk the
    /// rest, returning if the next pointer is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001014C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A3 = mem.ReadU32(c.A3);
        if (c.A3 == 0) {
            return;
        }
        
        func_800100D8(c, m);
    }

    /// <summary>
    /// Second pass over the same list. T7 holds the base 0x800E11E0 of a table of 16-bit values and
    /// T2 the current node. For a node with bit 15 set in its flag halfword, T5 walks the entry
    /// pointers from node+12 and T0 points at offset 8 of the same 12-byte entry, so T0-4 and T0+2
    /// address its offsets 4 and 10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010164(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V1 = 0x800E0000;
        c.V0 = mem.ReadU32(c.V0 - 0x2274);
        c.T7 = c.V1 + 0x11e0;
        c.T2 = mem.ReadU32(c.V0 + 20);
        do {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.T2 + 4);
            c.V0 = mem.ReadU16(c.V0);
            c.V0 &= 0x8000;
            if (c.V0 != 0) {
                c.T3 = mem.ReadU32(c.T2 + 8);
                if ((int)c.T3 <= 0) {
                    c.T5 = c.T2 + 12;
                } else {
                    c.T5 = c.T2 + 12;
                    c.T0 = c.T2 + 20;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = 0x800F0000;
                        // The table index is the sum of the word at 0x800F0000 - 0x11e4 and the
                        // entry's word at offset 4, kept to its low 7 bits and scaled by 128
                        // bytes; a sum of 130 reads the halfword at T7 + 256.
                        c.V0 = mem.ReadU32(c.V0 - 0x11e4);
                        c.V1 = mem.ReadU32(c.T0 - 4);
                        c.T4 = mem.ReadU32(c.T5);
                        c.A0 = mem.ReadU16(c.T0 + 2);
                        c.V0 += c.V1;
                        c.V0 <<= 7;
                        c.V0 &= 0x3F80;
                        c.V0 += c.T7;
                        c.V0 = mem.ReadU16(c.V0);
                        c.T1 = c.T4 + 6;
                        // Shifting left 16 and then arithmetic right 20 treats the table halfword
                        // as signed and divides it by 16, rounding down. T6 keeps this value and
                        // A1 gets its absolute value through the xor-and-subtract with the sign
                        // mask. Example: 0x0100 gives 16, and 0xFFE0 gives -2, so A1 = 2.
                        c.V0 <<= 16;
                        c.V0 = (uint)((int)c.V0 >> 20);
                        c.T6 = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.V0 ^= c.V1;
                        // A zero halfword at entry offset 10 leaves the packed word at the target
                        // untouched; the offset below is still written.
                        if (c.A0 == 0) {
                            c.A1 = c.V0 - c.V1;
                        } else {
                            c.A1 = c.V0 - c.V1;
                            // Three channels add A1 to fields of that halfword: bits 3-7 halved
                            // into A2, bits 11-15 shifted right 9 into A3, and bits 8-10 shifted
                            // right 3, ORed with bits 0-1 shifted left 3 and then halved, into A0.
                            // A sum not below 0x100 becomes 0xFF; for example halfword 0x00F8 with
                            // A1 = 250 gives 374, clamped.
                            c.V0 = c.A0 & 0xF8;
                            c.V0 >>= 1;
                            c.V0 = c.A1 + c.V0;
                            c.A2 = c.V0;
                            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = c.A0 & 0xF800;
                            } else {
                                c.V0 = c.A0 & 0xF800;
                                c.A2 = 0xFF;
                            }
                            c.V0 >>= 9;
                            c.V0 = c.A1 + c.V0;
                            c.A3 = c.V0;
                            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = c.A0 & 0x700;
                            } else {
                                c.V0 = c.A0 & 0x700;
                                c.A3 = 0xFF;
                            }
                            c.V0 >>= 3;
                            c.V1 = c.A0 & 0x3;
                            c.V1 <<= 3;
                            c.V0 |= c.V1;
                            c.V0 = (uint)((int)c.V0 >> 1);
                            c.V0 = c.A1 + c.V0;
                            c.A0 = c.V0;
                            c.V0 <<= 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V1 = c.A2 & 0xF8;
                            } else {
                                c.V1 = c.A2 & 0xF8;
                                c.A0 = 0xFF;
                            }
                            // Packs the results: bits 3-7 of A2 stay in place, bits 5-7 of A0 move
                            // to bits 8-10 and its bits 3-4 to bits 0-1, bits 3-7 of A3 move to
                            // bits 11-15, and bit 2 stays clear. The result goes to offset 6 of
                            // the record the entry points to.
                            c.V0 = c.A0 & 0xE0;
                            c.V0 <<= 3;
                            c.V1 |= c.V0;
                            c.V0 = c.A0 & 0x18;
                            c.V0 >>= 3;
                            c.V1 |= c.V0;
                            c.V0 = c.A3 & 0xF8;
                            c.V0 <<= 8;
                            c.V1 |= c.V0;
                            mem.WriteU16(c.T4 + 6, (ushort)c.V1);
                        }
                        // On every path, the record's halfword at offset 2 (T1 - 4) receives the
                        // entry's halfword at offset 8 plus 40 plus the low 16 bits of T6 as
                        // signed, divided by 8 and rounded down; T6 = 16 adds 42 and T6 = -1 adds
                        // 39.
                        c.T3 -= 1;
                        c.V1 = mem.ReadU16(c.T0);
                        c.T0 += 12;
                        c.T5 += 12;
                        c.V0 = c.T6 << 16;
                        c.V0 = (uint)((int)c.V0 >> 19);
                        c.V0 += 40;
                        c.V1 += c.V0;
                        // The store happens before looping back or right after the break, so the
                        // last entry is written the same way as the others.
                        if ((int)c.T3 <= 0) {
                            break;
                        }
                        mem.WriteU16(c.T1 - 4, (ushort)c.V1);
                    }
                    mem.WriteU16(c.T1 - 4, (ushort)c.V1);
                }
            }
            // Moves to the next node; zero ends the pass.
            c.T2 = mem.ReadU32(c.T2);
        } while (c.T2 != 0);
    }

    /// <summary>
    /// Re-entry point for the second pass: loads the flag pointer at node+4 of the node in T2 into
    /// V0 and passes control to func_80010184 with every other register unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010178(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.T2 + 4);
        MediEvil_la.func_80010184(c, m);
    }

    /// <summary>
    /// Does the same per-node work as one outer iteration of func_80010164, starting with V0
    /// already holding the flag pointer and relying on T2 and T7 from the caller. It then follows
    /// the next pointer and continues through func_80010178 when there is another node.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010180_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.V0);
        c.V0 &= 0x8000;
        if (c.V0 != 0) {
            c.T3 = mem.ReadU32(c.T2 + 8);
            if ((int)c.T3 <= 0) {
                c.T5 = c.T2 + 12;
            } else {
                c.T5 = c.T2 + 12;
                c.T0 = c.T2 + 20;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x800F0000;
                    c.V0 = mem.ReadU32(c.V0 - 0x11e4);
                    c.V1 = mem.ReadU32(c.T0 - 4);
                    c.T4 = mem.ReadU32(c.T5);
                    c.A0 = mem.ReadU16(c.T0 + 2);
                    c.V0 += c.V1;
                    c.V0 <<= 7;
                    c.V0 &= 0x3F80;
                    c.V0 += c.T7;
                    c.V0 = mem.ReadU16(c.V0);
                    c.T1 = c.T4 + 6;
                    c.V0 <<= 16;
                    c.V0 = (uint)((int)c.V0 >> 20);
                    c.T6 = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.V0 ^= c.V1;
                    if (c.A0 == 0) {
                        c.A1 = c.V0 - c.V1;
                    } else {
                        c.A1 = c.V0 - c.V1;
                        c.V0 = c.A0 & 0xF8;
                        c.V0 >>= 1;
                        c.V0 = c.A1 + c.V0;
                        c.A2 = c.V0;
                        c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = c.A0 & 0xF800;
                        } else {
                            c.V0 = c.A0 & 0xF800;
                            c.A2 = 0xFF;
                        }
                        c.V0 >>= 9;
                        c.V0 = c.A1 + c.V0;
                        c.A3 = c.V0;
                        c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = c.A0 & 0x700;
                        } else {
                            c.V0 = c.A0 & 0x700;
                            c.A3 = 0xFF;
                        }
                        c.V0 >>= 3;
                        c.V1 = c.A0 & 0x3;
                        c.V1 <<= 3;
                        c.V0 |= c.V1;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.V0 = c.A1 + c.V0;
                        c.A0 = c.V0;
                        c.V0 <<= 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V1 = c.A2 & 0xF8;
                        } else {
                            c.V1 = c.A2 & 0xF8;
                            c.A0 = 0xFF;
                        }
                        c.V0 = c.A0 & 0xE0;
                        c.V0 <<= 3;
                        c.V1 |= c.V0;
                        c.V0 = c.A0 & 0x18;
                        c.V0 >>= 3;
                        c.V1 |= c.V0;
                        c.V0 = c.A3 & 0xF8;
                        c.V0 <<= 8;
                        c.V1 |= c.V0;
                        mem.WriteU16(c.T4 + 6, (ushort)c.V1);
                    }
                    c.T3 -= 1;
                    c.V1 = mem.ReadU16(c.T0);
                    c.T0 += 12;
                    c.T5 += 12;
                    c.V0 = c.T6 << 16;
                    c.V0 = (uint)((int)c.V0 >> 19);
                    c.V0 += 40;
                    c.V1 += c.V0;
                    if ((int)c.T3 <= 0) {
                        break;
                    }
                    mem.WriteU16(c.T1 - 4, (ushort)c.V1);
                }
                mem.WriteU16(c.T1 - 4, (ushort)c.V1);
            }
        }
        c.T2 = mem.ReadU32(c.T2);
        if (c.T2 != 0) {
            func_80010178(c, m);
            return;
        }
    }

    /// <summary>
    /// First half of one entry in the second pass: builds the table address, loads the record
    /// pointer into T4, the offset-10 halfword into A0 and the table halfword into V0, then resumes
    /// at 0x800101D8. T0, T5, T3, T2 and T7 must already describe the current node and entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101AC_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
         
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 0x11e4);
        c.V1 = mem.ReadU32(c.T0 - 4);
        c.T4 = mem.ReadU32(c.T5);
        c.A0 = mem.ReadU16(c.T0 + 2);
        c.V0 += c.V1;
        c.V0 <<= 7;
        c.V0 &= 0x3F80;
        c.V0 += c.T7;
        c.V0 = mem.ReadU16(c.V0);
        c.T1 = c.T4 + 6;
        Dispatcher.Call(c, m, 0x800101D8u);
    }

    /// <summary>
    /// Second half of one entry: derives T6 and the packed word from V0 and A0 as func_80010164
    /// does and writes the offset value. While T3 stays positive it resumes at 0x800101AC; after
    /// the last entry it moves T2 to the next node and continues through func_80010178.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 <<= 16;
        c.V0 = (uint)((int)c.V0 >> 20);
        c.T6 = c.V0;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.V0 ^= c.V1;
        if (c.A0 == 0) {
            c.A1 = c.V0 - c.V1;
        } else {
            c.A1 = c.V0 - c.V1;
            c.V0 = c.A0 & 0xF8;
            c.V0 >>= 1;
            c.V0 = c.A1 + c.V0;
            c.A2 = c.V0;
            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.A0 & 0xF800;
            } else {
                c.V0 = c.A0 & 0xF800;
                c.A2 = 0xFF;
            }
            c.V0 >>= 9;
            c.V0 = c.A1 + c.V0;
            c.A3 = c.V0;
            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.A0 & 0x700;
            } else {
                c.V0 = c.A0 & 0x700;
                c.A3 = 0xFF;
            }
            c.V0 >>= 3;
            c.V1 = c.A0 & 0x3;
            c.V1 <<= 3;
            c.V0 |= c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.A1 + c.V0;
            c.A0 = c.V0;
            c.V0 <<= 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = c.A2 & 0xF8;
            } else {
                c.V1 = c.A2 & 0xF8;
                c.A0 = 0xFF;
            }
            c.V0 = c.A0 & 0xE0;
            c.V0 <<= 3;
            c.V1 |= c.V0;
            c.V0 = c.A0 & 0x18;
            c.V0 >>= 3;
            c.V1 |= c.V0;
            c.V0 = c.A3 & 0xF8;
            c.V0 <<= 8;
            c.V1 |= c.V0;
            mem.WriteU16(c.T4 + 6, (ushort)c.V1);
        }
        c.T3 -= 1;
        c.V1 = mem.ReadU16(c.T0);
        c.T0 += 12;
        c.T5 += 12;
        c.V0 = c.T6 << 16;
        c.V0 = (uint)((int)c.V0 >> 19);
        c.V0 += 40;
        c.V1 += c.V0;
        if ((int)c.T3 > 0) {
            mem.WriteU16(c.T1 - 4, (ushort)c.V1);
            Dispatcher.Call(c, m, 0x800101ACu);
            return;
        }
        
        mem.WriteU16(c.T1 - 4, (ushort)c.V1);
        c.T2 = mem.ReadU32(c.T2);
        if (c.T2 != 0) {
            func_80010178(c, m);
            return;
        }
    }

    /// <summary>
    /// Builds a 32-byte stack frame holding S0, S1 and RA at offsets 16, 20 and 24 and restores
    /// them at the end. S0 is the base 0x800F0000 - 0x16d4 and S1 the pointer read from S0+76 once
    /// at entry, so later S1 stores go to that record even if the calls change S0+76. RA gets the
    /// address after each call before that call is made.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800102CC_sv(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        
        c.SP -= 32;
        c.A0 = 0x80020000;
        c.A0 -= 0x6918;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x800F0000;
        c.S0 -= 0x16d4;
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = mem.ReadU32(c.S0 + 76);
        c.V0 = 1;
        // Sets the byte at S0+13 to 1 before any of the calls run.
        mem.WriteU8(c.S0 + 13, (byte)c.V0);
        c.RA = 0x800102FC;
        // Calls func_80094F98 with A0 = 0x80020000 - 0x6918, then func_8004E730 with 45665, 0xC000
        // and 0.
        MediEvil_game.func_80094F98(c, m);
        c.A0 = 45665;
        c.A1 = 0xC000;
        c.A2 = 0;
        c.RA = 0x8001030C;
        MediEvil_game.func_8004E730(c, m);
         
        c.A0 = 1;
        c.RA = 0x80010314;
        Dispatcher.Call(c, m, 0x80016698u);
        // After the Dispatcher call with A0 = 1, clears the byte at S0+38 and the word at S1+4,
        // sets S1+12 to 0xFFFFFFFF, then calls func_800713CC with A0 = 45522.
        c.A0 = 45522;
        c.V0 = unchecked((uint)-1);
        mem.WriteU8(c.S0 + 38, (byte)0);
        mem.WriteU32(c.S1 + 4, (uint)0);
        mem.WriteU32(c.S1 + 12, c.V0);
        c.RA = 0x8001032C;
        MediEvil_game.func_800713CC(c, m);
        // A nonzero result calls func_8005BBE0 with 45521 and uses its V0 as a pointer whose word
        // at offset 40 gets bit 0x400 set, then calls func_8004E730 with 45902, 0xC000 and 0.
        // S1+16 ends as 1 on this branch and 0 on the other, recording which one ran.
        if (c.V0 != 0) {
            c.A0 = 45521;
            c.RA = 0x8001033C;
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = 45902;
            c.A1 = 0xC000;
            c.V1 = mem.ReadU32(c.V0 + 40);
            c.A2 = 0;
            c.V1 |= 0x400;
            mem.WriteU32(c.V0 + 40, c.V1);
            c.RA = 0x80010358;
            MediEvil_game.func_8004E730(c, m);
             
            c.V0 = 1;
            mem.WriteU32(c.S1 + 16, c.V0);
        } else {
            mem.WriteU32(c.S1 + 16, 0);
        }
        // Restores the saved registers and releases the frame.
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 32;
    }
}
