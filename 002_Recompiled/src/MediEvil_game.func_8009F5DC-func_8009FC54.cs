/*
 * Keeps three intrusive doubly linked lists hung off a container object, with head slots at
 * +0x108, +0x110 and +0x10C; a list at +0x104 is also searched. Each node holds its next node at
 * +0, the address of the slot that points at it at +4, and an owner pointer at +8. The three
 * insert routines take a node from func_800A403C, push it at the list head and add one to the
 * owner's count at +0x18. func_8009F810 picks a list by the owner's 16-bit kind and finds that
 * owner's node. A node is either removed at once or marked 2 by a leaf that drops the count early,
 * in which case its removal routine skips the decrement; removals call a per-list routine on the
 * owner when the count reaches zero, then pass the node to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Pushes a new 12-byte node onto the list whose head slot is at S2+0x108, links it to the
        /// owner in S3, applies the owner's kind effect to S2 and adds one to the owner count. It
        /// has no prologue of its own. It expects S2 and S3 to be set and a 0x28-byte frame with
        /// S0–S3 and RA saved at SP+0x10..0x20, which it pops on exit. The new node is returned in
        /// V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F5DC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Size 12 with A1 = 0 for func_800A403C; its V0 result is used as the node and must
            // cover offsets 0 to 8.
            c.A0 = 12;
            c.A1 = 0;
            c.RA = 0x8009F5E8u;
            func_800A403C(c, m);
            // A0 is the address of the head slot, not the first node; V1 is the current first
            // node, or 0 when the list is empty.
            c.A0 = mem.ReadU32(c.S2 + 0x108);
            c.V1 = mem.ReadU32(c.A0);
            c.A1 = c.V0;
            // In both branches the new node's next at +0 takes the old first node; only a
            // non-empty list also needs that node's back link at +4 repointed to the new node.
            if (c.V1 != 0) {
                mem.WriteU32(c.A1, c.V1);
                c.V0 = mem.ReadU32(c.A0);
                mem.WriteU32(c.V0 + 4u, c.A1);
            } else {
                mem.WriteU32(c.A1, c.V1);
            }
            // Offset +4 stores the address of the slot that points at this node, here the head
            // slot itself. Because next sits at +0 in every node, unlinking can always write
            // through +4 without special-casing the head.
            mem.WriteU32(c.A0, c.A1);
            mem.WriteU32(c.A1 + 4u, c.A0);
            mem.WriteU32(c.A1 + 8u, c.S3);
            // The owner's descriptor at +0x2C starts with a 16-bit kind that selects the effect on
            // S2. Kind 2 sets bits 0xC0 of the halfword at S2+8, kind 1 adds three bytes, and kind
            // 4 sets bit 0x80 and counts at S2+0x11E. Kind 0, kind 3 and anything above 4 do
            // nothing.
            c.A0 = mem.ReadU32(c.S3 + 0x2C);
            c.V1 = mem.ReadU16(c.A0);
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU16(c.S2 + 8);
                c.V0 = c.V0 | 0xC0;
                mem.WriteU16(c.S2 + 8, (ushort)c.V0);
            } else {
                // Kinds 0 and 1 land here, and only 1 acts; kinds 3 and up take the else branch,
                // where only 4 acts.
                c.V0 = c.V1 < 3u ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = 1;
                    if (c.V1 == c.V0) {
                        // Each byte sum wraps at 256: 250 plus 10 stores 4. func_8009F9B4
                        // subtracts the same three bytes, so 4 minus 10 gives back 250.
                        c.V0 = mem.ReadU8(c.S2 + 0x16C);
                        c.V1 = mem.ReadU8(c.A0 + 4);
                        c.V0 = unchecked(c.V0 + c.V1);
                        mem.WriteU8(c.S2 + 0x16C, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.S2 + 0x16D);
                        c.V1 = mem.ReadU8(c.A0 + 5);
                        c.V0 = unchecked(c.V0 + c.V1);
                        mem.WriteU8(c.S2 + 0x16D, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.S2 + 0x16E);
                        c.V1 = mem.ReadU8(c.A0 + 6);
                        c.V0 = unchecked(c.V0 + c.V1);
                        mem.WriteU8(c.S2 + 0x16E, (byte)c.V0);
                    }
                } else {
                    c.V0 = 4;
                    if (c.V1 == c.V0) {
                        c.V0 = mem.ReadU16(c.S2 + 8);
                        c.V1 = mem.ReadU16(c.S2 + 0x11E);
                        c.V0 = c.V0 | 0x80;
                        // 16-bit counter at S2+0x11E; 0xFFFF plus one wraps to 0.
                        c.V1 = unchecked(c.V1 + 1);
                        mem.WriteU16(c.S2 + 8, (ushort)c.V0);
                        mem.WriteU16(c.S2 + 0x11E, (ushort)c.V1);
                    }
                }
            }
            // The owner count at +0x18 tracks nodes linked to this owner; removal routines
            // decrement it and call a per-list routine when it reaches zero.
            c.V1 = mem.ReadU32(c.S3 + 0x18);
            // The new node becomes the V0 result.
            c.V0 = c.A1;
            c.V1 = unchecked(c.V1 + 1);
            mem.WriteU32(c.S3 + 0x18, c.V1);
            // Epilogue of a frame this method did not push.
            c.RA = mem.ReadU32(c.SP + 0x20);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x28);
        }
        /// <summary>
        /// Same head push as func_8009F5DC, but for a 112-byte node on the list at S2+0x110 and
        /// with no kind effect on S2. It fills fixed bytes and zeroes fields, including the state
        /// halfword at +0x6C that func_8009FB80 sets to 2 and func_8009FBA4 tests. Frame and
        /// register expectations are the same, and the node is returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F6D4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = 112;
            c.A1 = 0;
            c.RA = 0x8009F6E0u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.V1 = 9;
            c.V0 = 0x2C;
            // The fixed values 9 and 0x2C go into two byte pairs 0x28 apart, at +0xF/+0x13 and
            // +0x37/+0x3B.
            mem.WriteU8(c.A0 + 0xF, (byte)c.V1);
            mem.WriteU8(c.A0 + 0x13, (byte)c.V0);
            mem.WriteU8(c.A0 + 0x37, (byte)c.V1);
            mem.WriteU8(c.A0 + 0x3B, (byte)c.V0);
            // The allocation's contents are not relied on; these fields are explicitly started at
            // zero.
            mem.WriteU32(c.A0 + 0x64, 0);
            mem.WriteU32(c.A0 + 0x68, 0);
            mem.WriteU16(c.A0 + 0x6E, 0);
            c.A1 = mem.ReadU32(c.S2 + 0x110);
            c.V0 = mem.ReadU32(c.A1);
            if (c.V0 != 0u) {
                mem.WriteU32(c.A0, c.V0);
                c.V0 = mem.ReadU32(c.A1);
                mem.WriteU32(c.V0 + 4u, c.A0);
            } else {
                mem.WriteU32(c.A0, c.V0);
            }
            // The head slot now points at the node, and the node's +4 records that slot's address
            // for later unlinking.
            mem.WriteU32(c.A1, c.A0);
            mem.WriteU32(c.A0 + 0x4, c.A1);
            mem.WriteU32(c.A0 + 0x8, c.S3);
            // State 0 marks the node as unmarked; func_8009FBA4 decrements the owner count only
            // while this is still 0.
            mem.WriteU16(c.A0 + 0x6C, 0);
            c.V1 = mem.ReadU32(c.S3 + 0x18);
            c.V0 = c.A0;
            c.V1 = unchecked(c.V1 + 1);
            mem.WriteU32(c.S3 + 0x18, c.V1);
            c.RA = mem.ReadU32(c.SP + 0x20);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x28);
        }
        /// <summary>
        /// Pushes a variable-size node onto the list at S2+0x10C, sized from two halfwords of the
        /// owner's descriptor. It then calls a routine taken from that descriptor on the new node,
        /// and only after that adds one to the owner count. Frame and register expectations match
        /// func_8009F5DC, and the node is returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F750(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.S3 + 0x2C);
            c.S0 = mem.ReadU16(c.V0 + 0x18);
            c.V0 = mem.ReadU16(c.V0 + 0x36);
            long mult;
            // Both factors are zero-extended halfwords, so the product is never negative; only its
            // low 32 bits in LO are used below.
            mult = unchecked((int)c.S0 * (long)(int)c.V0);
            c.LO = (uint)mult;
            c.HI = (uint)(mult >> 32);
            c.A1 = 0;
            c.S0 = c.LO;
            // Requested size is 0x18 header bytes plus twice the product. With factors 4 and 8 the
            // product is 32, so 0x18 + 64 = 88 bytes are requested.
            c.A0 = c.S0 << 1;
            c.A0 = unchecked(c.A0 + 0x18);
            c.RA = 0x8009F77Cu;
            func_800A403C(c, m);
            c.S1 = c.V0;
            // +0xC points at the payload just past the header, and +0x10 points product bytes
            // further on, at its second half. With product 32 these are node+24 and node+56.
            c.V0 = unchecked(c.S1 + 0x18);
            c.S0 = unchecked(c.S0 + 0x18);
            c.S0 = unchecked(c.S1 + c.S0);
            mem.WriteU32(c.S1 + 0xC, c.V0);
            mem.WriteU32(c.S1 + 0x10, c.S0);
            // Same head push as the other inserts, using the head slot at S2+0x10C.
            c.A1 = mem.ReadU32(c.S2 + 0x10C);
            c.V0 = mem.ReadU32(c.A1);
            if (c.V0 != 0u) {
                mem.WriteU32(c.S1, c.V0);
                c.V0 = mem.ReadU32(c.A1);
                mem.WriteU32(c.V0 + 4u, c.S1);
            } else {
                mem.WriteU32(c.S1, c.V0);
            }
            mem.WriteU32(c.A1, c.S1);
            mem.WriteU32(c.S1 + 0x8, c.S3);
            c.V0 = c.S3;
            mem.WriteU32(c.S1 + 0x4, c.A1);
            // State halfword at +0x14 starts at 0; func_8009FC30 marks it 2 and func_8009FC54
            // tests it.
            mem.WriteU16(c.S1 + 0x14, 0);
            // The routine's address is the word at +8 of the owner's descriptor. It is called
            // through the dispatcher with A0 = the new node, because the address is only known at
            // run time.
            c.V0 = mem.ReadU32(c.V0 + 0x2C);
            c.V0 = mem.ReadU32(c.V0 + 8);
            c.A0 = c.S1;
            c.RA = 0x8009F7E4u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // The count is raised after the call returns. V0 is set from S1 because the call may
            // have changed V0.
            c.V1 = mem.ReadU32(c.S3 + 0x18);
            c.V0 = c.S1;
            c.V1 = unchecked(c.V1 + 1);
            mem.WriteU32(c.S3 + 0x18, c.V1);
            c.RA = mem.ReadU32(c.SP + 0x20);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x28);
        }
        /// <summary>
        /// Finds the node that belongs to the owner in A0 in one list of the container in A1,
        /// choosing the list by the owner's halfword kind at +8. Kinds of 5 or more return 0 at
        /// once; others index a table of code addresses at 0x800C6CBC. Each known target walks one
        /// list from its head, comparing every node's owner at +8 with the owner. A match returns
        /// 1; an empty list or no match returns 0. The 0x20-byte frame pushed here is also popped
        /// by func_8009F854 through func_8009F9A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F810(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 0x20);
            mem.WriteU32(c.SP + 0x14, c.S1);
            // S1 keeps the owner for comparison during the list walks.
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.V1 = mem.ReadU16(c.S1 + 0x8);
            // Unsigned compare, so only kinds 0 to 4 reach the table.
            c.V0 = c.V1 < 5u ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0x800C0000u;
                c.V0 = unchecked(c.V0 + 0x6CBC);
                // Entry address is 0x800C6CBC + kind*4; for kind 3 that is 0x800C6CBC + 12 =
                // 0x800C6CC8.
                c.V1 = c.V1 << 2;
                c.V1 = unchecked(c.V1 + c.V0);
                c.V0 = mem.ReadU32(c.V1);
                // The loaded word is a code address. The four cases are its known targets, and any
                // other value is called through the dispatcher.
                switch (c.V0) {
                    case 0x8009F854u:
                        // List at container+0x104: a matching node is marked 2 at +0xC and the
                        // owner count drops by one, without unlinking it, as func_8009FAD0 does.
                        c.A1 = mem.ReadU32(c.A1 + 0x104);
                        c.A1 = mem.ReadU32(c.A1);
                        if (c.A1 != 0u) {
                            c.V0 = 0;
                            while (true) {
                                // Interrupts are polled on each step of the walk, before the node
                                // is read.
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.A1 + 8);
                                if (c.V0 == c.S1) {
                                    c.V0 = 2;
                                    mem.WriteU16(c.A1 + 0xC, (ushort)c.V0);
                                    c.V1 = mem.ReadU32(c.S1 + 0x18);
                                    c.V0 = 1;
                                    c.V1 = unchecked(c.V1 - 1);
                                    mem.WriteU32(c.S1 + 0x18, c.V1);
                                    break;
                                }
                                c.V0 = 2;
                                c.A1 = mem.ReadU32(c.A1);
                                if (c.A1 == 0u) {
                                    c.V0 = 0;
                                    break;
                                }
                                c.V0 = 0;
                            }
                        } else {
                            c.V0 = 0;
                        }
                        break;
                    case 0x8009F894u:
                        // List at container+0x108: a match is unlinked and released at once by
                        // func_8009F9B4, with A0 = node and A1 still the container; that routine
                        // decrements the owner count itself.
                        c.A0 = mem.ReadU32(c.A1 + 0x108);
                        c.A0 = mem.ReadU32(c.A0);
                        if (c.A0 != 0u) {
                            c.V0 = 0;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.A0 + 8);
                                if (c.V0 == c.S1) {
                                    c.RA = 0x8009F924u;
                                    func_8009F9B4(c, m);
                                    c.V0 = 1;
                                    break;
                                }
                                c.A0 = mem.ReadU32(c.A0);
                                if (c.A0 == 0u) {
                                    c.V0 = 0;
                                    break;
                                }
                                c.V0 = 0;
                            }
                        } else {
                            c.V0 = 0;
                        }
                        break;
                    case 0x8009F8D4u:
                        // List at container+0x110: func_8009FB80 marks the match and decrements
                        // the owner count, and the count at S1+0x18 is then decremented once more
                        // here.
                        c.A0 = mem.ReadU32(c.A1 + 0x110);
                        c.A0 = mem.ReadU32(c.A0);
                        if (c.A0 != 0u) {
                            c.V0 = 0;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.A0 + 8);
                                if (c.V0 == c.S1) {
                                    c.RA = 0x8009F934u;
                                    func_8009FB80(c, m);
                                    c.V1 = mem.ReadU32(c.S1 + 0x18);
                                    c.V0 = 1;
                                    c.V1 = unchecked(c.V1 - 1);
                                    mem.WriteU32(c.S1 + 0x18, c.V1);
                                    break;
                                }
                                c.A0 = mem.ReadU32(c.A0);
                                if (c.A0 == 0u) {
                                    c.V0 = 0;
                                    break;
                                }
                                c.V0 = 0;
                            }
                        } else {
                            c.V0 = 0;
                        }
                        break;
                    case 0x8009F964u:
                        // List at container+0x10C: the node's owner is loaded into S0, and the
                        // decrement after func_8009FC30 goes through S0. As in the 0x110 case, the
                        // count is decremented inside the call and again here.
                        c.A0 = mem.ReadU32(c.A1 + 0x10C);
                        c.A0 = mem.ReadU32(c.A0);
                        if (c.A0 != 0u) {
                            c.V0 = 0;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.S0 = mem.ReadU32(c.A0 + 8);
                                if (c.S0 == c.S1) {
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.RA = 0x8009F950u;
                                    func_8009FC30(c, m);
                                    c.V1 = mem.ReadU32(c.S0 + 0x18);
                                    c.V0 = 1;
                                    c.V1 = unchecked(c.V1 - 1);
                                    mem.WriteU32(c.S0 + 0x18, c.V1);
                                    break;
                                }
                                c.A0 = mem.ReadU32(c.A0);
                                if (c.A0 == 0u) {
                                    c.V0 = 0;
                                    break;
                                }
                            }
                        } else {
                            c.V0 = 0;
                        }
                        break;
                    // Any other table entry is called through the dispatcher, and the method
                    // returns immediately, skipping the register restore and frame pop below.
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return; // Unhandled jr $v0
                }
            }
            // Shared exit: V0 holds the result, and S0, S1 and RA are restored from the frame.
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Entry at the list-0x104 case of func_8009F810. It expects A1 = container, S1 = owner and
        /// that method's 0x20-byte frame, which it pops. It returns 1 after marking the owner's
        /// node 2 at +0xC and decrementing the owner count, or 0 if the list is empty or holds no
        /// node for the owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F854(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = mem.ReadU32(c.A1 + 0x104);
            c.A1 = mem.ReadU32(c.A1);
            // A zero head means an empty list, so 0 is returned without walking.
            if (c.A1 != 0u) {
                c.V0 = 0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A1 + 8);
                    if (c.V0 == c.S1) {
                        c.V0 = 2;
                        mem.WriteU16(c.A1 + 0xC, (ushort)c.V0);
                        c.V1 = mem.ReadU32(c.S1 + 0x18);
                        c.V0 = 1;
                        c.V1 = unchecked(c.V1 - 1);
                        mem.WriteU32(c.S1 + 0x18, c.V1);
                        break;
                    }
                    c.V0 = 2;
                    // The walk advances through next at +0; a next of 0 ends it with no match.
                    c.A1 = mem.ReadU32(c.A1);
                    if (c.A1 == 0u) {
                        c.V0 = 0;
                        break;
                    }
                    c.V0 = 0;
                }
            } else {
                c.V0 = 0;
            }
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Entry at the list-0x108 case of func_8009F810, with the same frame and registers. A node
        /// owned by S1 is removed through func_8009F9B4 and 1 is returned; otherwise 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F894(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.A1 + 0x108);
            c.A0 = mem.ReadU32(c.A0);
            if (c.A0 != 0u) {
                c.V0 = 0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 8);
                    if (c.V0 == c.S1) {
                        c.RA = 0x8009F924u;
                        // A0 is the matched node and A1 still the container, which func_8009F9B4
                        // needs for the kind effects.
                        func_8009F9B4(c, m);
                        c.V0 = 1;
                        break;
                    }
                    c.A0 = mem.ReadU32(c.A0);
                    if (c.A0 == 0u) {
                        c.V0 = 0;
                        break;
                    }
                    c.V0 = 0;
                }
            } else {
                c.V0 = 0;
            }
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Entry at the list-0x110 case of func_8009F810, with the same frame and registers. The
        /// first node owned by S1 is marked by func_8009FB80, the owner count is decremented again,
        /// and 1 is returned; otherwise 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F8D4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.A1 + 0x110);
            c.A0 = mem.ReadU32(c.A0);
            if (c.A0 != 0u) {
                c.V0 = 0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 8);
                    if (c.V0 == c.S1) {
                        c.RA = 0x8009F934u;
                        func_8009FB80(c, m);
                        c.V1 = mem.ReadU32(c.S1 + 0x18);
                        c.V0 = 1;
                        c.V1 = unchecked(c.V1 - 1);
                        mem.WriteU32(c.S1 + 0x18, c.V1);
                        break;
                    }
                    c.A0 = mem.ReadU32(c.A0);
                    if (c.A0 == 0u) {
                        c.V0 = 0;
                        break;
                    }
                    c.V0 = 0;
                }
            } else {
                c.V0 = 0;
            }
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Tail of the list-0x10C case, with A0 = matched node and S0 = its owner. It marks the
        /// node via func_8009FC30, decrements the owner count once more, returns 1 and pops
        /// func_8009F810's 0x20-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F948(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.RA = 0x8009F950u;
            func_8009FC30(c, m);
            c.V1 = mem.ReadU32(c.S0 + 0x18);
            c.V0 = 1;
            c.V1 = unchecked(c.V1 - 1);
            mem.WriteU32(c.S0 + 0x18, c.V1);
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Entry at the list-0x10C case of func_8009F810, with the same frame and registers. On the
        /// first node whose owner matches S1 it hands over to func_8009F948, which finishes and
        /// pops the frame; otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F964(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.A1 + 0x10C);
            c.A0 = mem.ReadU32(c.A0);
            if (c.A0 != 0u) {
                c.V0 = 0;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S0 = mem.ReadU32(c.A0 + 8);
                    if (c.S0 == c.S1) {
                        // func_8009F948 already restores the frame, so returning right after it
                        // keeps the frame from being popped twice.
                        func_8009F948(c, m);
                        return;
                    }
                    c.A0 = mem.ReadU32(c.A0);
                } while (c.A0 != 0u);
                c.V0 = 0;
            } else {
                c.V0 = 0;
            }
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Bare epilogue of func_8009F810's frame: restores S0, S1 and RA and frees 0x20 bytes,
        /// leaving V0 as the caller set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F9A0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x20);
        }
        /// <summary>
        /// Removes a node of the list at +0x108, passed in A0, and applies the removal side of the
        /// owner's kind effect to the container in A1. It unlinks the node and decrements the owner
        /// count, calling func_800AB7E0 on the owner when the count reaches zero. The node is
        /// handed to func_800A42B4 last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009F9B4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Pushes its own 0x18-byte frame; S0 keeps the node across the calls.
            c.SP = unchecked(c.SP - 0x18);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = mem.ReadU32(c.S0 + 0x8);
            c.A0 = mem.ReadU32(c.S0 + 0x4);
            c.V1 = mem.ReadU32(c.S0);
            // A2 takes the owner's descriptor before the node is released.
            c.A2 = mem.ReadU32(c.V0 + 0x2C);
            // Unlink: the slot at +4, either the predecessor's next or the head slot, takes this
            // node's next, and a following node's +4 takes this node's +4. Removing the only node
            // leaves the head slot at 0.
            mem.WriteU32(c.A0, c.V1);
            c.V1 = mem.ReadU32(c.S0);
            if (c.V1 != 0u) {
                c.V0 = mem.ReadU32(c.S0 + 0x4);
                mem.WriteU32(c.V1 + 4u, c.V0);
            }
            c.V1 = mem.ReadU16(c.A2);
            c.V0 = 2;
            // Kinds 2 and 4 set the same bits as at insert time, 0xC0 and 0x80 at A1+8, and kind 4
            // leaves the counter at A1+0x11E as it is. Kind 1 subtracts the three descriptor
            // bytes, wrapping modulo 256.
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU16(c.A1 + 8);
                c.V0 = c.V0 | 0xC0;
                mem.WriteU16(c.A1 + 8, (ushort)c.V0);
            } else {
                c.V0 = c.V1 < 3u ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = 1;
                    if (c.V1 == c.V0) {
                        c.V0 = mem.ReadU8(c.A1 + 0x16C);
                        c.V1 = mem.ReadU8(c.A2 + 4);
                        c.V0 = unchecked(c.V0 - c.V1);
                        mem.WriteU8(c.A1 + 0x16C, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.A1 + 0x16D);
                        c.V1 = mem.ReadU8(c.A2 + 5);
                        c.V0 = unchecked(c.V0 - c.V1);
                        mem.WriteU8(c.A1 + 0x16D, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.A1 + 0x16E);
                        c.V1 = mem.ReadU8(c.A2 + 6);
                        c.V0 = unchecked(c.V0 - c.V1);
                        mem.WriteU8(c.A1 + 0x16E, (byte)c.V0);
                    }
                } else {
                    c.V0 = 4;
                    if (c.V1 == c.V0) {
                        c.V0 = mem.ReadU16(c.A1 + 8);
                        c.V0 = c.V0 | 0x80;
                        mem.WriteU16(c.A1 + 8, (ushort)c.V0);
                    }
                }
            }
            // The count minus one is stored either way, and only a result of 0 calls func_800AB7E0
            // with A0 = owner. A count already at 0 wraps to 0xFFFFFFFF and makes no call.
            c.V1 = mem.ReadU32(c.S0 + 0x8);
            c.V0 = mem.ReadU32(c.V1 + 0x18);
            c.V0 = unchecked(c.V0 - 1);
            if (c.V0 != 0u) {
                mem.WriteU32(c.V1 + 0x18, c.V0);
            } else {
                mem.WriteU32(c.V1 + 0x18, c.V0);
                c.A0 = mem.ReadU32(c.S0 + 0x8);
                c.RA = 0x8009FAB8u;
                func_800AB7E0(c, m);
            }
            // The node goes to func_800A42B4 only after all of its fields have been read.
            c.A0 = c.S0;
            c.RA = 0x8009FAC0u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x18);
        }
        /// <summary>
        /// Leaf mark step for a node whose state is at +0xC. It decrements the owner's count with
        /// no zero check and sets the state to 2, so func_8009FAF4 skips its own decrement for this
        /// node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009FAD0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0 + 0x8);
            c.V0 = mem.ReadU32(c.V1 + 0x18);
            c.V0 = unchecked(c.V0 - 1);
            mem.WriteU32(c.V1 + 0x18, c.V0);
            c.V0 = 2;
            mem.WriteU16(c.A0 + 0xC, (ushort)c.V0);
        }
        /// <summary>
        /// Unlinks the node in A0 the same way as func_8009F9B4. Only a node whose state at +0xC is
        /// 0 still holds a count on its owner, so only then is the count decremented, with
        /// func_800A8E94 called on the owner when it reaches zero. The node is then handed to
        /// func_800A42B4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009FAF4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 0x18);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V1 = mem.ReadU32(c.S0 + 0x4);
            c.V0 = mem.ReadU32(c.S0);
            mem.WriteU32(c.V1, c.V0);
            c.V1 = mem.ReadU32(c.S0);
            if (c.V1 != 0u) {
                c.V0 = mem.ReadU32(c.S0 + 0x4);
                mem.WriteU32(c.V1 + 4u, c.V0);
            }
            // A nonzero state means func_8009FAD0 or the list-0x104 case already dropped the
            // count, and decrementing here as well would count this node twice.
            c.V0 = mem.ReadU16(c.S0 + 0xC);
            if (c.V0 == 0) {
                c.V1 = mem.ReadU32(c.S0 + 0x8);
                c.V0 = mem.ReadU32(c.V1 + 0x18);
                c.V0 = unchecked(c.V0 - 1);
                if (c.V0 != 0u) {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                } else {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                    c.A0 = mem.ReadU32(c.S0 + 0x8);
                    c.RA = 0x8009FB68u;
                    func_800A8E94(c, m);
                }
            }
            c.A0 = c.S0;
            c.RA = 0x8009FB70u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x18);
        }
        /// <summary>
        /// Mark step for nodes of the list at +0x110: same as func_8009FAD0 but using the state
        /// halfword at +0x6C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009FB80(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0 + 0x8);
            c.V0 = mem.ReadU32(c.V1 + 0x18);
            c.V0 = unchecked(c.V0 - 1);
            mem.WriteU32(c.V1 + 0x18, c.V0);
            c.V0 = 2;
            mem.WriteU16(c.A0 + 0x6C, (ushort)c.V0);
        }
        /// <summary>
        /// Removal for nodes of the list at +0x110, as in func_8009FAF4, but testing the state at
        /// +0x6C and calling func_800A5298 on the owner when its count reaches zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009FBA4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 0x18);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V1 = mem.ReadU32(c.S0 + 0x4);
            c.V0 = mem.ReadU32(c.S0);
            mem.WriteU32(c.V1, c.V0);
            c.V1 = mem.ReadU32(c.S0);
            if (c.V1 != 0u) {
                c.V0 = mem.ReadU32(c.S0 + 0x4);
                mem.WriteU32(c.V1 + 4u, c.V0);
            }
            // func_8009F6D4 stores state 0 here, and func_8009FB80 sets 2.
            c.V0 = mem.ReadU16(c.S0 + 0x6C);
            if (c.V0 == 0) {
                c.V1 = mem.ReadU32(c.S0 + 0x8);
                c.V0 = mem.ReadU32(c.V1 + 0x18);
                c.V0 = unchecked(c.V0 - 1);
                if (c.V0 != 0u) {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                } else {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                    c.A0 = mem.ReadU32(c.S0 + 0x8);
                    c.RA = 0x8009FC18u;
                    func_800A5298(c, m);
                }
            }
            c.A0 = c.S0;
            c.RA = 0x8009FC20u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x18);
        }
        /// <summary>
        /// Mark step for nodes of the list at +0x10C, using the state halfword at +0x14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009FC30(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.A0 + 0x8);
            c.V0 = mem.ReadU32(c.V1 + 0x18);
            c.V0 = unchecked(c.V0 - 1);
            mem.WriteU32(c.V1 + 0x18, c.V0);
            c.V0 = 2;
            mem.WriteU16(c.A0 + 0x14, (ushort)c.V0);
        }
        /// <summary>
        /// Removal for nodes of the list at +0x10C, as in func_8009FAF4, but testing the state at
        /// +0x14 and calling func_800A4AF8 on the owner when its count reaches zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009FC54(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = unchecked(c.SP - 0x18);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V1 = mem.ReadU32(c.S0 + 0x4);
            c.V0 = mem.ReadU32(c.S0);
            mem.WriteU32(c.V1, c.V0);
            c.V1 = mem.ReadU32(c.S0);
            if (c.V1 != 0u) {
                c.V0 = mem.ReadU32(c.S0 + 0x4);
                mem.WriteU32(c.V1 + 4u, c.V0);
            }
            // func_8009F750 starts this state at 0; any nonzero value means the owner count was
            // already decremented.
            c.V0 = mem.ReadU16(c.S0 + 0x14);
            if (c.V0 == 0) {
                c.V1 = mem.ReadU32(c.S0 + 0x8);
                c.V0 = mem.ReadU32(c.V1 + 0x18);
                c.V0 = unchecked(c.V0 - 1);
                if (c.V0 != 0u) {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                } else {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                    c.A0 = mem.ReadU32(c.S0 + 0x8);
                    c.RA = 0x8009FCC8u;
                    func_800A4AF8(c, m);
                }
            }
            // The node is released after unlinking, whatever its state.
            c.A0 = c.S0;
            c.RA = 0x8009FCD0u;
            func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP = unchecked(c.SP + 0x18);
        }
    }
}
