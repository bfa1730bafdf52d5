/*
 * Runs per-node passes over linked lists of records in emulated memory. Each pass keeps the node
 * being processed in a shared word at 528482304 + 164, and both the called routines and the loop
 * read the node from there. Four passes walk a circular list whose sentinel head is at 0x800EE884,
 * call routines or dispatched handlers chosen by pointer fields of the node and of the descriptor
 * at node+8, and advance through the link at +4. One pass walks a null-terminated list from
 * GP+1348 and unlinks nodes whose signed counter reaches -5; another unlinks entries from a
 * sub-list hanging off the current node. The last method wraps its implementation in a hook pair.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game
{
    /// <summary>
    /// Walks the circular list headed at 0x800EE884 (0x800F0000 minus 0x177C). The head is a
    /// sentinel, so a head whose +4 link points back to itself means the list is empty and the loop
    /// is skipped. For every other node it runs the update calls selected by the node's pointer
    /// fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041314(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Frame of 0x20 bytes: RA, S1 and S0 are stored at SP+24, +20 and +16 and restored from
        // the same slots before returning, because the loop keeps the head and a record address in
        // S0 and S1 across calls.
        c.SP = c.SP - 0x00000020u;
        c.V0 = 2148466688u;
        c.V1 = c.V0 - 0x177Cu;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.V1 + 4u);
        // The first node is both remembered as the pending successor in GP+1352 and installed as
        // the current node in the shared slot.
        a.WriteU32(c.GP + 1352u, c.V0);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        if (c.V0 == c.V1)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            // S1 points to the record at 0x800EEE64, whose word at +12 is compared with 2 to
            // decide whether flagged nodes are skipped.
            c.S1 = c.V0 - 0x119Cu;
            c.S0 = c.V1;
            do
            {
                // Polling on each pass lets pending emulated interrupts be serviced while a long
                // list is walked.
                Interrupts.Poll(c, m);
                c.A0 = 528482304u;
                c.A0 = a.ReadU32(c.A0 + 164u);
                c.V0 = a.ReadU32(c.A0 + 4u);
                // The successor is saved before the node is processed, so the walk continues from
                // it even if the handlers below change this node's +4 link; only a handler that
                // rewrites GP+1352 itself changes where the walk goes.
                a.WriteU32(c.GP + 1352u, c.V0);
                // A node whose byte at +52 has bit 16 set is skipped entirely, jumping to the
                // advance step, but only while the record word at S1+12 equals 2; with the bit
                // clear or any other record value the node is processed normally.
                c.V0 = a.ReadU8(c.A0 + 52u);
                c.V0 = c.V0 & 16u;
                if (c.V0 == 0u)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    c.V1 = a.ReadU32(c.S1 + 12u);
                    if (c.V1 == c.V0)
                    {
                        goto L0;
                    }
                }
                // If the node has a linked object at +128, the low halfwords of the node's words
                // at +36, +40 and +44 are copied into that object's halfwords at +120, +122 and
                // +124; for example a word 0x00012345 at +36 stores 0x2345 at +120.
                c.V1 = a.ReadU32(c.A0 + 128u);
                if (c.V1 != 0u)
                {
                    c.V0 = a.ReadU16(c.A0 + 36u);
                    a.WriteU16(c.V1 + 120u, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.A0 + 128u);
                    c.V0 = a.ReadU16(c.A0 + 40u);
                    a.WriteU16(c.V1 + 122u, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.A0 + 128u);
                    c.V0 = a.ReadU16(c.A0 + 44u);
                    a.WriteU16(c.V1 + 124u, (ushort)c.V0);
                }
                // The current node is re-read from the shared slot before each test, so every test
                // sees whatever the slot holds after the preceding call returns.
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 136u);
                if (c.V0 != 0u)
                {
                    // RA receives the address just past the emulated call site, as a real call
                    // would set it, before the routine runs.
                    c.RA = 2147750892u;
                    func_800468EC(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 128u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147750928u;
                    func_8004528C(c, m);
                    c.RA = 2147750936u;
                    func_80043E4C(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 132u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147750972u;
                    func_80046408(c, m);
                }
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                // The +116 handler is chosen through the descriptor at node+8: a nonzero word at
                // descriptor+144 is an emulated code address run through Dispatcher.Call, and when
                // it is zero the default func_80047124 runs instead.
                c.V0 = a.ReadU32(c.V1 + 116u);
                if (c.V0 != 0u)
                {
                    c.V0 = a.ReadU32(c.V1 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 144u);
                    if (c.V0 != 0u)
                    {
                        c.RA = 2147751032u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    else
                    {
                        c.RA = 2147751048u;
                        func_80047124(c, m);
                    }
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 60u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147751084u;
                    func_80047770(c, m);
                }
L0: ;
                // Advance: the successor saved in GP+1352 becomes the current node, and reaching
                // the head ends the walk.
                c.V0 = a.ReadU32(c.GP + 1352u);
                c.At = 528482304u;
                a.WriteU32(c.At + 164u, c.V0);
            } while (c.V0 != c.S0);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 0x00000020u;
    }

    /// <summary>
    /// Another walk of the same circular list with its own set of per-node calls. Unlike the first
    /// walk, the successor is read from node+4 only after all calls for the node have run. When the
    /// walk ends, func_8006AA94 is called once with A0 = 0, including when the list is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800414D4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x00000018u;
        c.V0 = 2148466688u;
        c.V1 = c.V0 - 0x177Cu;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.V1 + 4u);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V1);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        if (c.V0 == c.V1)
        {
            c.S0 = c.V1;
        }
        else
        {
            c.S0 = c.V1;
            do
            {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 = a.ReadU32(c.V1 + 8u);
                // A nonzero word at descriptor+148 is a handler address. Before it is dispatched,
                // the byte at +164 of the object at node+128 (if any) has bits 0x04 and 0x40
                // cleared by the mask 179 (0xB3).
                c.A0 = a.ReadU32(c.V0 + 148u);
                if (c.A0 != 0u)
                {
                    c.V1 = a.ReadU32(c.V1 + 128u);
                    if (c.V1 != 0u)
                    {
                        c.V0 = a.ReadU8(c.V1 + 164u);
                        c.V0 = c.V0 & 179u;
                        a.WriteU8(c.V1 + 164u, (byte)c.V0);
                    }
                    c.RA = 2147751248u;
                    Dispatcher.Call(c, m, c.A0);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V1 = a.ReadU32(c.V0 + 128u);
                if (c.V1 != 0u)
                {
                    // After the handler, the linked object's byte at +164 is masked with 204
                    // (0xCC), clearing bits 0x01, 0x02, 0x10 and 0x20, and func_800448D8 runs. The
                    // current node is then reloaded so the +136 test reads from it; without a
                    // linked object, V0 still holds the current node read just above.
                    c.V0 = a.ReadU8(c.V1 + 164u);
                    c.V0 = c.V0 & 204u;
                    a.WriteU8(c.V1 + 164u, (byte)c.V0);
                    c.RA = 2147751296u;
                    func_800448D8(c, m);
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                }
                c.V0 = a.ReadU32(c.V0 + 136u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147751332u;
                    func_80046A9C(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 108u);
                // The word at node+108 is published in GP+1392 for every node, zero included. Only
                // when it is nonzero is its own +8 word used, and then as a dispatched handler
                // address if that word is also nonzero.
                a.WriteU32(c.GP + 1392u, c.V0);
                if (c.V0 != 0u)
                {
                    c.A0 = a.ReadU32(c.V0 + 8u);
                    if (c.A0 != 0u)
                    {
                        c.RA = 2147751388u;
                        Dispatcher.Call(c, m, c.A0);
                    }
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 148u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147751424u;
                    func_8004BD04(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 60u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147751460u;
                    func_8004788C(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                // Advance by reading node+4 after the calls, so a link changed by a handler
                // decides the next node; the walk ends on returning to the head.
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.At = 528482304u;
                a.WriteU32(c.At + 164u, c.V0);
            } while (c.V0 != c.S0);
        }
        c.A0 = 0u;
        c.RA = 2147751500u;
        func_8006AA94(c, m);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 0x00000018u;
    }

    /// <summary>
    /// Walks a null-terminated list starting at the word in GP+1348. Nodes with flag 0x10000000 in
    /// their +84 word are range-tested against a reference object. Nodes without the flag have
    /// their signed byte counter at +54 decremented, and a node whose counter reaches exactly -5 is
    /// released through func_80042C28 and unlinked. The successor is read into S1 before any
    /// processing, so unlinking the current node does not break the walk.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004165C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 0x16D0u);
        c.V0 = a.ReadU32(c.GP + 1376u);
        c.SP = c.SP - 0x00000030u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S6);
        a.WriteU32(c.SP + 36u, c.S5);
        a.WriteU32(c.SP + 32u, c.S4);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        // S6 is the threshold read through the pointer stored at 0x800EE930. S5, S4 and S3 are the
        // words at +36, +40 and +44 of the object named in GP+1376, used as the reference for
        // every node.
        c.S6 = a.ReadU32(c.V1);
        c.S5 = a.ReadU32(c.V0 + 36u);
        c.S4 = a.ReadU32(c.V0 + 40u);
        c.S3 = a.ReadU32(c.V0 + 44u);
        c.V0 = a.ReadU32(c.GP + 1348u);
        // S2 holds the constant 1 for the comparisons below.
        c.S2 = 1u;
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V0 = 268435456u;
            c.A3 = a.ReadU32(c.A0 + 84u);
            c.S1 = a.ReadU32(c.A0 + 4u);
            c.V0 = c.A3 & c.V0;
            if (c.V0 == 0u)
            {
                c.S0 = 1u;
            }
            else
            {
                c.S0 = 1u;
                // Range test: each of the three differences from the reference words is squared as
                // a signed 32-bit product keeping the low 32 bits, the squares are summed with
                // wraparound, and the word at descriptor+84 is subtracted. Example: differences 3,
                // 4 and 0 give 25; with 5 at descriptor+84 the value is 20, and a threshold of 16
                // is less than 20, so the node is out of range.
                c.V0 = a.ReadU32(c.A0 + 36u);
                c.V0 = c.V0 - c.S5;
                c.LO = (uint)((long)(int)c.V0 * (int)c.V0);
                c.HI = (uint)(((long)(int)c.V0 * (int)c.V0) >> 32);
                c.V0 = a.ReadU32(c.A0 + 40u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.S4;
                c.LO = (uint)((long)(int)c.V0 * (int)c.V0);
                c.HI = (uint)(((long)(int)c.V0 * (int)c.V0) >> 32);
                c.V0 = a.ReadU32(c.A0 + 44u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.S3;
                c.LO = (uint)((long)(int)c.V0 * (int)c.V0);
                c.HI = (uint)(((long)(int)c.V0 * (int)c.V0) >> 32);
                c.V1 = a.ReadU32(c.A0 + 8u);
                c.V1 = a.ReadU32(c.V1 + 84u);
                c.V0 = c.A2 + c.A1;
                c.T1 = c.LO;
                c.V0 = c.V0 + c.T1;
                c.V0 = c.V0 - c.V1;
                // When out of range, the code clears the flag and calls func_80042BC4. When within
                // range it does so only if GP+1400 equals 1, and otherwise leaves the node
                // unchanged. In both flagged cases S0 is 0, so the counter step is skipped.
                c.V0 = (uint)(((int)c.S6 < (int)c.V0) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.S0 = 0u;
                }
                else
                {
                    c.S0 = 0u;
                    c.V0 = a.ReadU32(c.GP + 1400u);
                    if (c.V0 != c.S2)
                    {
                        goto L0;
                    }
                }
                c.V0 = 4026466304u;
                // 0xEFFF0000 | 0xFFFF builds the mask 0xEFFFFFFF, which clears only the 0x10000000
                // flag tested above.
                c.V0 = c.V0 | 65535u;
                c.V0 = c.A3 & c.V0;
                a.WriteU32(c.A0 + 84u, c.V0);
                c.RA = 2147751760u;
                func_80042BC4(c, m);
            }
L0: ;
            if (c.S0 == c.S2)
            {
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                // The byte is decremented and stored back, then sign-extended by the shift pair. A
                // stored 0xFB reads as -5 and triggers release, as when a counter steps from -4 to
                // -5; any other value leaves the node in the list.
                c.V1 = a.ReadU8(c.V0 + 54u);
                c.V1 = c.V1 - 1u;
                a.WriteU8(c.V0 + 54u, (byte)c.V1);
                c.V1 = c.V1 << 24;
                c.V1 = (uint)((int)c.V1 >> 24);
                c.V0 = 4294967291u;
                if (c.V1 != c.V0)
                {
                    c.V1 = 262144u;
                }
                else
                {
                    c.V1 = 262144u;
                    c.A0 = 528482304u;
                    c.A0 = a.ReadU32(c.A0 + 164u);
                    // If bit 0x40000 of the word at +80 is set, the node's +60 word is recorded in
                    // GP+1388 before the release call.
                    c.V0 = a.ReadU32(c.A0 + 80u);
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u)
                    {
                        c.V0 = a.ReadU32(c.A0 + 60u);
                        a.WriteU32(c.GP + 1388u, c.V0);
                    }
                    c.RA = 2147751868u;
                    func_80042C28(c, m);
                    // Unlink: if the current node is the head in GP+1348, the head becomes the
                    // saved successor. Otherwise the list is walked through +4 links to the
                    // predecessor whose link is the current node, and that link is redirected to
                    // the successor.
                    c.V0 = a.ReadU32(c.GP + 1348u);
                    c.A0 = 528482304u;
                    c.A0 = a.ReadU32(c.A0 + 164u);
                    if (c.V0 != c.A0)
                    {
                        c.V1 = c.V0;
                    }
                    else
                    {
                        c.V1 = c.V0;
                        a.WriteU32(c.GP + 1348u, c.S1);
                        goto L1;
                    }
                    c.V0 = a.ReadU32(c.V1 + 4u);
                    if (c.V0 != c.A0)
                    {
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = a.ReadU32(c.V1 + 4u);
                            c.V0 = a.ReadU32(c.V1 + 4u);
                        } while (c.V0 != c.A0);
                    }
                    a.WriteU32(c.V1 + 4u, c.S1);
                }
L1: ;
            }
            c.At = 528482304u;
            // The successor becomes current, and a null successor ends the walk.
            a.WriteU32(c.At + 164u, c.S1);
        } while (c.S1 != 0u);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S6 = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 0x00000030u;
    }

    /// <summary>
    /// Walks the circular list at 0x800EE884 again. A node with bit 0x01 of its +84 word set goes
    /// straight to the +60 step. Otherwise it calls func_8003CE2C when bit 0x10 or 0x20 is set,
    /// then dispatches the handler at descriptor+156 if that word is nonzero. Every node with a
    /// nonzero +60 word then calls func_80047988, and the successor is read after these calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041844(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 0x00000018u;
        c.V0 = 2148466688u;
        c.V1 = c.V0 - 0x177Cu;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.V1 + 4u);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V1);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        if (c.V0 == c.V1)
        {
            c.S0 = c.V1;
        }
        else
        {
            c.S0 = c.V1;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V1 = a.ReadU32(c.V0 + 84u);
                c.V0 = c.V1 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 & 48u;
                }
                else
                {
                    c.V0 = c.V1 & 48u;
                    if (c.V0 != 0u)
                    {
                        c.RA = 2147752100u;
                        func_8003CE2C(c, m);
                    }
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 156u);
                    if (c.V0 != 0u)
                    {
                        c.RA = 2147752144u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 60u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147752180u;
                    func_80047988(c, m);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.At = 528482304u;
                a.WriteU32(c.At + 164u, c.V0);
            } while (c.V0 != c.S0);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 0x00000018u;
    }

    /// <summary>
    /// Processes the sub-list at the word +56 of the node in the shared slot, so the caller must
    /// install that node first. Entries are linked through their +20 words and the list ends at
    /// null. The current entry is kept in GP+1364 and its successor in S2, which is read before
    /// processing, so removing an entry does not lose the rest of the list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041924(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.SP = c.SP - 0x00000028u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S4);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = a.ReadU32(c.A0 + 8u);
        c.V1 = a.ReadU32(c.A0 + 56u);
        c.V0 = a.ReadU32(c.V0 + 120u);
        a.WriteU32(c.GP + 1364u, c.V1);
        // S3 is a limit byte taken from node+94 when descriptor+120 is nonzero. Otherwise it is
        // byte +34 of the object at node+116, or 0 when that object is absent.
        if (c.V0 != 0u)
        {
            c.V0 = a.ReadU8(c.A0 + 94u);
            c.S3 = c.V0 & 255u;
        }
        else
        {
            c.V1 = a.ReadU32(c.A0 + 116u);
            if (c.V1 == 0u)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.V0 = a.ReadU8(c.V1 + 34u);
            }
            c.S3 = c.V0 & 255u;
        }
        c.V0 = 2148401152u;
        // S4 is the base of a table of 8-byte records at 0x800D8170, indexed by the entry's
        // halfword at +2; for example, index 5 reads the record at base+40.
        c.S4 = c.V0 - 0x7E90u;
        do
        {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.GP + 1364u);
            c.S0 = 1u;
            c.V0 = a.ReadU16(c.V1);
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            // S1 is 1 only when the entry's halfword at +0 equals 3, because the XOR with 3 gives
            // 0 just then and 0 is the only value unsigned-less-than 1.
            c.V0 = c.V0 ^ 3u;
            c.S1 = (uint)((c.V0 < c.S0) ? 1 : 0);
            c.V0 = (uint)((sbyte)a.ReadU8(c.A0 + 54u));
            c.S2 = a.ReadU32(c.V1 + 20u);
            // While the node's signed counter at +54 is negative, entries whose type is not 3 skip
            // to the removal step. Type-3 entries skip only when the counter is below -2, so with
            // a counter of -1 or -2 a type-3 entry still reaches the table test.
            if ((int)c.V0 < 0)
            {
                if (c.S1 != c.S0)
                {
                    c.V0 = (uint)(((int)c.V0 < -2) ? 1 : 0);
                    goto L0;
                }
                c.V0 = (uint)(((int)c.V0 < -2) ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L0;
                }
            }
            c.V0 = a.ReadU16(c.V1 + 2u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V0 + c.S4;
            c.V0 = a.ReadU32(c.V1);
            // The handler (descriptor+164, or func_80047210 when that word is zero) runs for
            // type-3 entries, and for other entries when the record's first word is at least S3;
            // for example, a record value of 7 with S3 = 5 calls it.
            c.V0 = (uint)((c.V0 < c.S3) ? 1 : 0);
            if (c.V0 == 0u || c.S1 == c.S0)
            {
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 164u);
                if (c.V0 != 0u)
                {
                    c.RA = 2147752472u;
                    Dispatcher.Call(c, m, c.V0);
                }
                else
                {
                    c.RA = 2147752488u;
                    func_80047210(c, m);
                }
            }
            else
            {
                // Otherwise an entry is kept only when the record's second word equals 1, and S0 =
                // 0 marks it as kept.
                c.V0 = a.ReadU32(c.V1 + 4u);
                if (c.V0 == c.S0)
                {
                    c.S0 = 0u;
                }
            }
L0: ;
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.V1 = a.ReadU32(c.A1 + 56u);
            // If the node's sub-list head has become null, the loop exits at once and GP+1364 is
            // left unchanged.
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
                break;
            }
            c.V0 = 1u;
            // Entries still marked with S0 = 1 that are not type 3 are unlinked from the list at
            // node+56. Unlinking moves the head to the successor or walks +20 links to the
            // predecessor and redirects its link. The entry is then passed in A0 to func_80043590,
            // including entries whose handler has just run.
            if (c.S0 == c.V0 && c.S1 == 0u)
            {
                c.A0 = a.ReadU32(c.GP + 1364u);
                if (c.A0 != c.V1)
                {
                    goto L2;
                }
                a.WriteU32(c.A1 + 56u, c.S2);
                goto L3;
    L1: ;
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU32(c.V1 + 20u);
    L2: ;
                c.V0 = a.ReadU32(c.V1 + 20u);
                if (c.V0 != c.A0)
                {
                    goto L1;
                }
                a.WriteU32(c.V1 + 20u, c.S2);
L3: ;
                c.A0 = a.ReadU32(c.GP + 1364u);
                c.RA = 2147752624u;
                func_80043590(c, m);
            }
            // Advance to the successor saved in S2; a null successor ends the loop.
            a.WriteU32(c.GP + 1364u, c.S2);
        } while (c.S2 != 0u);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 0x00000028u;
    }

    /// <summary>
    /// Runs func_80041ADC_Impl only when PreHook.Run for EntityRangePatch.Begin returns true, and
    /// then runs EntityRangePatch.End after it. When the hook returns false, neither the
    /// implementation nor End runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80041ADC(CpuContext c, IMemory m)
    {
            if (!PreHook.Run(EntityRangePatch.Begin, c, m))
            {
                return;
            }
            func_80041ADC_Impl(c, m);
            EntityRangePatch.End(c, m);
    }
}
