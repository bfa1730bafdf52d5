/*
 * Runs a two-pass update over a linked list of nodes and rewrites stored offsets in a loaded block
 * into absolute addresses. func_800A08EC makes both passes. The first pass adds signed per-node
 * steps to accumulator words and calls func_800A7A3C where flag bit 1 is set. The second pass
 * collects each node's chain through its +44 link and hands those nodes to func_800A0B00, farthest
 * node first. func_800A0B00 sums values along that chain using the chain nodes' +96 data. The flag
 * halfword at +8 carries state between the passes and between calls: bit 2 skips a node for one
 * call, bit 8 marks a node as handled in the current pass, and bits 1 and 0x10 track the
 * func_800A7A3C call.
 */
using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// Uses a 72-byte stack frame. SP+16..20 hold the three halfwords passed to func_800A7A3C.
    /// SP+24..55 hold the pointer array for the second pass. SP+56..71 hold S0, S1, S2 and RA,
    /// which are restored on exit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A08EC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72u;
        a.WriteU32(c.SP + 56u, c.S0);
        // GP+2040 holds a pointer to a holder word whose +0 is the first node. Each node links to
        // the next through its own +0, and an empty list makes the first pass do nothing.
        c.S0 = a.ReadU32(c.GP + 2040u);
        a.WriteU32(c.SP + 68u, c.RA);
        a.WriteU32(c.SP + 64u, c.S2);
        a.WriteU32(c.SP + 60u, c.S1);
        c.S0 = a.ReadU32(c.S0 + 0u);
        if (c.S0 != 0u) {
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = a.ReadU16(c.S0 + 8u);
                // V0 keeps the flags with bit 0x10 cleared and is written back in both branches.
                // Bit 0x10 therefore survives a pass only when the call below sets it again.
                c.V0 = c.V1 & 65519u;
                c.V1 = c.V1 & 2u;
                // Nodes with bit 2 set skip every update in this loop. Bit 2 stays set until the
                // second loop clears it.
                if (c.V1 != 0u) {
                    a.WriteU16(c.S0 + 8u, (ushort)(int)c.V0);
                } else {
                    a.WriteU16(c.S0 + 8u, (ushort)(int)c.V0);
                    // Each of the words at +32, +36 and +40 gains the sign-extended halfword at
                    // +66, +70 or +74. For example, a step of 0xFFFE adds -2, turning 100 into 98.
                    c.A0 = (uint)(int)(short)a.ReadU16(c.S0 + 66u);
                    c.A1 = (uint)(int)(short)a.ReadU16(c.S0 + 70u);
                    c.V1 = a.ReadU32(c.S0 + 36u);
                    c.V0 = a.ReadU32(c.S0 + 32u);
                    c.V1 = c.V1 + c.A1;
                    a.WriteU32(c.S0 + 36u, c.V1);
                    c.V1 = (uint)(int)(short)a.ReadU16(c.S0 + 74u);
                    c.V0 = c.V0 + c.A0;
                    a.WriteU32(c.S0 + 32u, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 40u);
                    c.A0 = a.ReadU32(c.S0 + 80u);
                    c.V0 = c.V0 + c.V1;
                    // applyOffsets ends up true when any of the words at +80, +84 or +88 is
                    // nonzero, tested in that order. When all three are zero, the additions would
                    // change nothing, so they are skipped.
                    bool applyOffsets = true;
                    if (c.A0 != 0u) {
                        a.WriteU32(c.S0 + 40u, c.V0);
                    } else {
                        a.WriteU32(c.S0 + 40u, c.V0);
                        c.V0 = a.ReadU32(c.S0 + 84u);
                        if (c.V0 == 0u) {
                            c.V0 = a.ReadU32(c.S0 + 88u);
                            applyOffsets = c.V0 != 0u;
                        }
                    }
                    // Adds +80, +84 and +88 into +48, +52 and +56, then sets flag bit 1 to record
                    // that those words changed.
                    if (applyOffsets) {
                        c.V0 = a.ReadU32(c.S0 + 48u);
                        c.A0 = a.ReadU32(c.S0 + 80u);
                        c.V1 = a.ReadU32(c.S0 + 52u);
                        c.A1 = a.ReadU32(c.S0 + 84u);
                        c.V0 = c.V0 + c.A0;
                        a.WriteU32(c.S0 + 48u, c.V0);
                        c.V0 = a.ReadU32(c.S0 + 56u);
                        c.A0 = a.ReadU32(c.S0 + 88u);
                        c.V1 = c.V1 + c.A1;
                        a.WriteU32(c.S0 + 52u, c.V1);
                        c.V1 = a.ReadU16(c.S0 + 8u);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.V1 | 1u;
                        a.WriteU32(c.S0 + 56u, c.V0);
                        a.WriteU16(c.S0 + 8u, (ushort)(int)c.V1);
                    }
                    // Bit 1 may also be left over from an earlier pass, so the call below can run
                    // even when nothing was added this time.
                    c.V0 = a.ReadU16(c.S0 + 8u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u) {
                        c.A0 = c.SP + 16u;
                    } else {
                        c.A0 = c.SP + 16u;
                        // Copies the halfwords two bytes into the words at +48, +52 and +56 to
                        // SP+16..20. That packed triple is passed as A0 to func_800A7A3C, with
                        // node+12 as A1.
                        c.V0 = (uint)(int)(short)a.ReadU16(c.S0 + 50u);
                        a.WriteU16(c.SP + 16u, (ushort)(int)c.V0);
                        c.V0 = (uint)(int)(short)a.ReadU16(c.S0 + 54u);
                        a.WriteU16(c.SP + 18u, (ushort)(int)c.V0);
                        c.V0 = (uint)(int)(short)a.ReadU16(c.S0 + 58u);
                        c.A1 = c.S0 + 12u;
                        a.WriteU16(c.SP + 20u, (ushort)(int)c.V0);
                        c.RA = 0x800A09FCu;
                        func_800A7A3C(c, m);
                        c.V0 = a.ReadU16(c.S0 + 8u);
                        // Clears bit 1 and sets bit 0x10 once the call has been made. The next
                        // pass calls again only if bit 1 is set again.
                        c.V0 = c.V0 & 65534u;
                        c.V0 = c.V0 | 16u;
                        a.WriteU16(c.S0 + 8u, (ushort)(int)c.V0);
                    }
                }
                // Clears bit 8 on every node, skipped or not, so the second loop treats each node
                // as not yet handled.
                c.V0 = a.ReadU16(c.S0 + 8u);
                c.V0 = c.V0 & 65527u;
                a.WriteU16(c.S0 + 8u, (ushort)(int)c.V0);
                c.S0 = a.ReadU32(c.S0 + 0u);
            } while (c.S0 != 0u);
        }
        // Starts from the holder itself, so the first read of +0 yields the head, and the same
        // read then steps from node to node.
        c.S0 = a.ReadU32(c.GP + 2040u);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0 + 0u);
            if (c.S0 == 0u) {
                break;
            }
            c.V1 = a.ReadU16(c.S0 + 8u);
            c.V0 = c.V1 & 2u;
            // A node with bit 2 set is skipped here too, and its bit 2 is cleared. On the next
            // call it takes part in both loops.
            if (c.V0 != 0u) {
                c.V0 = c.V1 & 65533u;
                a.WriteU16(c.S0 + 8u, (ushort)(int)c.V0);
            } else {
                c.V0 = c.V1 & 65533u;
                // S1 is the write cursor into the pointer array at SP+24. The space up to the
                // saved S0 at SP+56 holds eight pointers.
                c.S1 = c.SP + 24u;
                if (c.S0 == 0u) {
                    c.V1 = c.S0;
                } else {
                    c.V1 = c.S0;
                    // Follows +44 links from the node, storing each node whose bit 8 is clear. The
                    // walk ends after the node whose +44 is zero, which is also stored if
                    // unmarked. Example: A→B→C with only B marked stores [A, C].
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU16(c.V1 + 8u);
                        c.V0 = c.V0 & 8u;
                        if (c.V0 == 0u) {
                            a.WriteU32(c.S1 + 0u, c.V1);
                            c.S1 = c.S1 + 4u;
                        }
                        c.V1 = a.ReadU32(c.V1 + 44u);
                    } while (c.V1 != 0u);
                }
                c.V1 = 24u + c.SP;
                // V0 is nonzero only when at least one pointer was stored.
                c.V0 = (uint)(int)(c.V1 < c.S1 ? 1 : 0);
                c.S2 = c.V1;
                if (c.V0 != 0u) {
                    c.S1 = c.S1 - 4u;
                    // Walks the array from its last entry back to SP+24, so the node farthest
                    // along the +44 chain is handled first. func_800A0B00 reads the +96 block of
                    // the node a link points to, and that block is written when that node is
                    // handled. Handling the farthest node first means those values are already
                    // updated when the nodes linking to it are processed.
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = a.ReadU32(c.S1 + 0u);
                        c.RA = 0x800A0AB4u;
                        func_800A0B00(c, m);
                        c.V0 = a.ReadU32(c.S1 + 0u);
                        c.V1 = a.ReadU16(c.V0 + 8u);
                        // Setting bit 8 keeps this node from being stored again when it appears in
                        // a later node's chain during this pass.
                        c.V1 = c.V1 | 8u;
                        a.WriteU16(c.V0 + 8u, (ushort)(int)c.V1);
                        // The comparison is made before the cursor moves down, so the loop stops
                        // right after the entry at SP+24 is handled.
                        c.V0 = (uint)(int)(c.S2 < c.S1 ? 1 : 0);
                        c.S1 = c.S1 - 4u;
                    } while (c.V0 != 0u);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 68u);
        c.S2 = a.ReadU32(c.SP + 64u);
        c.S1 = a.ReadU32(c.SP + 60u);
        c.S0 = a.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }
    /// <summary>
    /// A0 is the node. Its words at +12..+24 and halfword at +28 are copied into +96..+108 and
    /// +112. The three sums at +116..+124 are then rebuilt by walking the +44 chain.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A0B00(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 44u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 40u, c.S0);
        c.V0 = a.ReadU32(c.S1 + 12u);
        c.V1 = a.ReadU32(c.S1 + 16u);
        c.A0 = a.ReadU32(c.S1 + 20u);
        c.A1 = a.ReadU32(c.S1 + 24u);
        c.A2 = a.ReadU16(c.S1 + 28u);
        c.A3 = a.ReadU32(c.S1 + 44u);
        c.S0 = c.S1;
        // The sums are zeroed first because every later step adds into them.
        a.WriteU32(c.S1 + 116u, 0u);
        a.WriteU32(c.S1 + 120u, 0u);
        a.WriteU32(c.S1 + 124u, 0u);
        a.WriteU32(c.S1 + 96u, c.V0);
        a.WriteU32(c.S1 + 100u, c.V1);
        a.WriteU32(c.S1 + 104u, c.A0);
        a.WriteU32(c.S1 + 108u, c.A1);
        // With no link the loop is skipped. The tail at the end then adds the node's own +32, +36
        // and +40 words to zero, so the sums equal those words.
        if (c.A3 == 0u) {
            a.WriteU16(c.S1 + 112u, (ushort)(int)c.A2);
        } else {
            a.WriteU16(c.S1 + 112u, (ushort)(int)c.A2);
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Packs the first halfword of the current chain node's +32, +36 and +40 words at
                // SP+32..36.
                c.V0 = a.ReadU16(c.S0 + 32u);
                a.WriteU16(c.SP + 32u, (ushort)(int)c.V0);
                c.V0 = a.ReadU16(c.S0 + 36u);
                a.WriteU16(c.SP + 34u, (ushort)(int)c.V0);
                c.V0 = a.ReadU16(c.S0 + 40u);
                // func_800A4880 receives the linked node's +96 block, the packed halfwords at
                // SP+32, and SP+16 as a third argument. The three words found at SP+16..24
                // afterwards are added into the sums.
                c.A1 = 32u + c.SP;
                a.WriteU16(c.SP + 36u, (ushort)(int)c.V0);
                c.A0 = a.ReadU32(c.S0 + 44u);
                c.A2 = 16u + c.SP;
                c.A0 = c.A0 + 96u;
                c.RA = 0x800A0B88u;
                func_800A4880(c, m);
                c.V0 = a.ReadU32(c.S1 + 116u);
                c.V1 = a.ReadU32(c.SP + 16u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 + 116u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 120u);
                c.V1 = a.ReadU32(c.SP + 20u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 + 120u, c.V0);
                c.V0 = a.ReadU32(c.S1 + 124u);
                c.V1 = a.ReadU32(c.SP + 24u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S1 + 124u, c.V0);
                // func_800A4F4C receives the linked node's +12 block and this node's +96 block.
                c.A0 = a.ReadU32(c.S0 + 44u);
                c.A1 = c.S1 + 96u;
                c.A0 = c.A0 + 12u;
                c.RA = 0x800A0BD4u;
                func_800A4F4C(c, m);
                // S0 moves one link along. The loop stops once the new S0 has no link, so S0 ends
                // on the chain's last node.
                c.S0 = a.ReadU32(c.S0 + 44u);
                c.V0 = a.ReadU32(c.S0 + 44u);
            } while (c.V0 != 0u);
        }
        // The last chain node's +32, +36 and +40 words are added without going through
        // func_800A4880. Example: for node→P where P has no link, the sums are func_800A4880's
        // result for node plus P's three words.
        c.V0 = a.ReadU32(c.S1 + 116u);
        c.V1 = a.ReadU32(c.S0 + 32u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 116u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 120u);
        c.V1 = a.ReadU32(c.S0 + 36u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 120u, c.V0);
        c.V0 = a.ReadU32(c.S1 + 124u);
        c.V1 = a.ReadU32(c.S0 + 40u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 124u, c.V0);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// A0 is a node, A1 points to three words, and A2 is passed on unchanged. The node's +20, +24
    /// and +28 words are subtracted from A1's words. For example, (100,50,0) minus (40,50,10) gives
    /// (60,0,-10), wrapping as unsigned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A0C3C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S1);
        c.V0 = a.ReadU32(c.A1 + 0u);
        c.V1 = a.ReadU32(c.S0 + 20u);
        // A2 is kept in S1 so the final call receives the caller's value even if the first call
        // changes the argument registers.
        c.S1 = c.A2;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 4u);
        c.V1 = a.ReadU32(c.S0 + 24u);
        // func_800A4B9C gets SP+16 as both A0 and A1. func_800B2D84 then gets the node, SP+16 and
        // the saved A2.
        c.A0 = c.SP + 16u;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 8u);
        c.V1 = a.ReadU32(c.S0 + 28u);
        c.A1 = c.A0;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        c.RA = 0x800A0C90u;
        func_800A4B9C(c, m);
        c.A0 = c.S0;
        c.A1 = c.SP + 16u;
        c.A2 = c.S1;
        c.RA = 0x800A0CA0u;
        func_800B2D84(c, m);
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// A0 is the start of a block whose header words hold offsets from that start. Each offset is
    /// turned into an absolute address by adding the start, and the block is then marked so later
    /// calls leave it alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A0CB4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // Bit 0 of +8 is set below together with bit 1. A block with bit 0 already set returns at
        // once, since adding the start a second time would give wrong addresses.
        c.V0 = a.ReadU32(c.A0 + 8u);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) {
            c.S0 = c.A0;
        } else {
            c.S0 = c.A0;
            // The words at +16, +20 and +24 each become start+offset. S1 keeps the absolute
            // address of the table named by +24.
            c.V0 = a.ReadU32(c.S0 + 24u);
            c.S2 = a.ReadU16(c.S0 + 14u);
            c.V1 = a.ReadU32(c.S0 + 20u);
            c.V0 = c.S0 + c.V0;
            c.S1 = c.V0;
            // Count loops use count-1 masked to 16 bits and tested against 0xFFFF. A count of 0
            // runs no passes, while 3 steps through 2, 1, 0 and then 0xFFFF, giving three passes.
            // Every loop below uses the same test.
            c.A0 = c.S2 - 1u;
            c.S2 = c.A0;
            c.V1 = c.S0 + c.V1;
            c.V0 = a.ReadU32(c.S0 + 16u);
            c.A0 = c.A0 & 65535u;
            a.WriteU32(c.S0 + 20u, c.V1);
            a.WriteU32(c.S0 + 24u, c.S1);
            c.V0 = c.S0 + c.V0;
            a.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = 65535u;
            if (c.A0 != c.V0) {
                c.S3 = c.V0;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Each table word is relocated in place, and the new address is passed to
                    // func_800B3430 in A0.
                    c.A0 = a.ReadU32(c.S1 + 0u);
                    c.A0 = c.S0 + c.A0;
                    a.WriteU32(c.S1 + 0u, c.A0);
                    c.RA = 0x800A0D3Cu;
                    func_800B3430(c, m);
                    c.V0 = c.S2 - 1u;
                    c.S2 = c.V0;
                    c.V0 = c.V0 & 65535u;
                    c.S1 = c.S1 + 4u;
                } while (c.V0 != c.S3);
            }
            // The halfword at +12 counts the 20-byte records found at the now-absolute +16
            // address.
            c.S2 = a.ReadU16(c.S0 + 12u);
            c.V1 = a.ReadU32(c.S0 + 8u);
            c.A0 = a.ReadU32(c.S0 + 16u);
            c.V0 = c.S2 - 1u;
            c.S2 = c.V0;
            c.V1 = c.V1 | 3u;
            c.V0 = c.V0 & 65535u;
            a.WriteU32(c.S0 + 8u, c.V1);
            c.V1 = 65535u;
            if (c.V0 != c.V1) {
                c.T4 = c.V1;
                c.T5 = 131072u;
                // T2 sits six bytes into each record. T2-2, T2-1 and T2 are the byte counts at
                // record +4, +5 and +6, and T2+2, T2+6 and T2+10 are the offset words at record
                // +8, +12 and +16.
                c.T2 = c.A0 + 6u;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.T2 + 2u);
                    // A zero offset stays zero, and each list below is walked only when its offset
                    // is nonzero.
                    if (c.V0 != 0u) {
                        c.A3 = a.ReadU8(c.T2 - 2u);
                        c.V1 = c.S0 + c.V0;
                        c.V0 = c.A3 - 1u;
                        c.A3 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T4) {
                            a.WriteU32(c.T2 + 2u, c.V1);
                        } else {
                            a.WriteU32(c.T2 + 2u, c.V1);
                            c.A0 = 65535u;
                            // Items are 24 bytes apart. V1 points at an item's +20 word, so V1-12
                            // through V1 cover its words at +8, +12, +16 and +20. Each nonzero
                            // word is relocated, and zeros are kept.
                            c.V1 = c.V1 + 20u;
                            do {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1 - 12u);
                                if (c.V0 == 0u) {
                                    c.V0 = c.S0 + c.V0;
                                } else {
                                    c.V0 = c.S0 + c.V0;
                                    a.WriteU32(c.V1 - 12u, c.V0);
                                }
                                c.V0 = a.ReadU32(c.V1 - 8u);
                                if (c.V0 == 0u) {
                                    c.V0 = c.S0 + c.V0;
                                } else {
                                    c.V0 = c.S0 + c.V0;
                                    a.WriteU32(c.V1 - 8u, c.V0);
                                }
                                c.V0 = a.ReadU32(c.V1 - 4u);
                                if (c.V0 == 0u) {
                                    c.V0 = c.S0 + c.V0;
                                } else {
                                    c.V0 = c.S0 + c.V0;
                                    a.WriteU32(c.V1 - 4u, c.V0);
                                }
                                c.V0 = a.ReadU32(c.V1 + 0u);
                                if (c.V0 == 0u) {
                                    c.V0 = c.S0 + c.V0;
                                } else {
                                    c.V0 = c.S0 + c.V0;
                                    a.WriteU32(c.V1 + 0u, c.V0);
                                }
                                c.V0 = c.A3 - 1u;
                                c.A3 = c.V0;
                                c.V0 = c.V0 & 65535u;
                                c.V1 = c.V1 + 24u;
                            } while (c.V0 != c.A0);
                        }
                    }
                    c.V0 = a.ReadU32(c.T2 + 6u);
                    if (c.V0 == 0u) {
                        c.V0 = c.S0 + c.V0;
                    } else {
                        c.V0 = c.S0 + c.V0;
                        // The second list holds 8-byte items. Each item's word at +4 is relocated
                        // without a zero test, and its halfword at +0 counts the sub-entries in
                        // the block that word now points to.
                        c.A3 = a.ReadU8(c.T2 - 1u);
                        c.T1 = c.V0;
                        c.V0 = c.A3 - 1u;
                        c.A3 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T4) {
                            a.WriteU32(c.T2 + 6u, c.T1);
                        } else {
                            a.WriteU32(c.T2 + 6u, c.T1);
                            c.T0 = c.T1 + 4u;
                            do {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.T0 + 0u);
                                c.V1 = c.S0 + c.V0;
                                a.WriteU32(c.T0 + 0u, c.V1);
                                c.V0 = a.ReadU32(c.S0 + 8u);
                                c.A2 = a.ReadU16(c.T1 + 0u);
                                // Bit 0x20000 of +8 picks the sub-entry layout, with sub-entries
                                // starting 8 bytes into the block. With the bit clear, sub-entries
                                // are 16 bytes apart with two words relocated. With it set, they
                                // are 20 bytes apart with three words relocated. Zeros are
                                // relocated here too.
                                c.V0 = c.V0 & c.T5;
                                if (c.V0 == 0u) {
                                    c.V0 = c.A2 - 1u;
                                    c.A2 = c.V0;
                                    c.V0 = c.V0 & 65535u;
                                    if (c.V0 != c.T4) {
                                        c.T3 = 65535u;
                                        c.A1 = c.V1 + 8u;
                                        do {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V0 = c.A2 - 1u;
                                            c.A2 = c.V0;
                                            c.V0 = c.V0 & 65535u;
                                            c.V1 = a.ReadU32(c.A1 + 4u);
                                            c.A0 = a.ReadU32(c.A1 + 0u);
                                            c.V1 = c.S0 + c.V1;
                                            c.A0 = c.S0 + c.A0;
                                            a.WriteU32(c.A1 + 4u, c.V1);
                                            a.WriteU32(c.A1 + 0u, c.A0);
                                            c.A1 = c.A1 + 16u;
                                        } while (c.V0 != c.T3);
                                    }
                                } else {
                                    c.V0 = c.A2 - 1u;
                                    c.A2 = c.V0;
                                    c.V0 = c.V0 & 65535u;
                                    if (c.V0 != c.T4) {
                                        c.T3 = 65535u;
                                        c.A1 = c.V1 + 8u;
                                        do {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.A0 = c.A2 - 1u;
                                            c.A2 = c.A0;
                                            c.A0 = c.A0 & 65535u;
                                            c.V0 = a.ReadU32(c.A1 + 4u);
                                            c.V1 = a.ReadU32(c.A1 + 0u);
                                            c.V0 = c.S0 + c.V0;
                                            a.WriteU32(c.A1 + 4u, c.V0);
                                            c.V0 = a.ReadU32(c.A1 + 8u);
                                            c.V1 = c.S0 + c.V1;
                                            a.WriteU32(c.A1 + 0u, c.V1);
                                            c.V0 = c.S0 + c.V0;
                                            a.WriteU32(c.A1 + 8u, c.V0);
                                            c.A1 = c.A1 + 20u;
                                        } while (c.A0 != c.T3);
                                    }
                                }
                                // T0 and T1 step together, one 8-byte item at a time.
                                c.T0 = c.T0 + 8u;
                                c.V0 = c.A3 - 1u;
                                c.A3 = c.V0;
                                c.V0 = c.V0 & 65535u;
                                c.T1 = c.T1 + 8u;
                            } while (c.V0 != c.T4);
                        }
                    }
                    c.V0 = a.ReadU32(c.T2 + 10u);
                    if (c.V0 == 0u) {
                        c.V1 = c.S0 + c.V0;
                    } else {
                        c.V1 = c.S0 + c.V0;
                        // The third list holds 8-byte items. A nonzero word at item+4 is
                        // relocated, and then the word 4 bytes into the block it now points to is
                        // relocated as well.
                        c.A3 = a.ReadU8(c.T2 + 0u);
                        c.V0 = c.A3 - 1u;
                        c.A3 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T4) {
                            a.WriteU32(c.T2 + 10u, c.V1);
                        } else {
                            a.WriteU32(c.T2 + 10u, c.V1);
                            c.A1 = 65535u;
                            c.A0 = c.V1 + 4u;
                            do {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.A0 + 0u);
                                if (c.V0 == 0u) {
                                    c.V1 = c.S0 + c.V0;
                                } else {
                                    c.V1 = c.S0 + c.V0;
                                    a.WriteU32(c.A0 + 0u, c.V1);
                                    c.V0 = a.ReadU32(c.V1 + 4u);
                                    c.V0 = c.S0 + c.V0;
                                    a.WriteU32(c.V1 + 4u, c.V0);
                                }
                                c.V0 = c.A3 - 1u;
                                c.A3 = c.V0;
                                c.V0 = c.V0 & 65535u;
                                c.A0 = c.A0 + 8u;
                            } while (c.V0 != c.A1);
                        }
                    }
                    c.V0 = c.S2 - 1u;
                    c.S2 = c.V0;
                    c.V0 = c.V0 & 65535u;
                    // Moves to the next 20-byte record.
                    c.T2 = c.T2 + 20u;
                } while (c.V0 != c.T4);
            }
            // The first word of the block at the now-absolute +20 address is a bit mask. Bits 1,
            // 2, 4 and 8 say which of its words at +12, +16, +20 and +24 are offsets to relocate.
            c.V1 = a.ReadU32(c.S0 + 20u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.V0 = c.S0 + c.V0;
                a.WriteU32(c.V1 + 12u, c.V0);
            }
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.V1 + 16u);
                c.V0 = c.S0 + c.V0;
                a.WriteU32(c.V1 + 16u, c.V0);
            }
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.V1 + 20u);
                c.V0 = c.S0 + c.V0;
                a.WriteU32(c.V1 + 20u, c.V0);
            }
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 & 8u;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.V1 + 24u);
                c.V0 = c.S0 + c.V0;
                a.WriteU32(c.V1 + 24u, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// When PreHook.Run returns false, the method returns at once and neither call below runs.
    /// Otherwise CullPatch.func_800A105C runs first, followed by InterpGroupPatch.EndMesh.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A105C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        if (!ZalriVel.Runtime.Context.PreHook.Run((System.Action<ZalriVel.Runtime.Context.CpuContext, ZalriVel.Runtime.Memory.IMemory>)InterpGroupPatch.BeginAnimMesh, c, m)) {
            return;
        }
        CullPatch.func_800A105C(c, m);
        InterpGroupPatch.EndMesh(c, m);
    }
}
