/*
 * Two entry points run one identical routine that takes a node from a pool, fills it from a
 * descriptor whose fields span offsets 0 to 31, and links it into a circular doubly linked list
 * whose sentinel sits at 2148466688 - 3080; the only difference between them is the descriptor
 * address in S2. Free nodes are popped from a word stack whose top pointer lives at GP + 1612;
 * when that stack is empty, the list is scanned for the node with the smallest rank at offset 50,
 * and its handle is passed to func_8006820C before the pop. The caller-set registers S3 (flags),
 * S5, S6 and S7 shape the node, while the globals at GP + 1632 (handle counter) and GP + 1648
 * (list count) go up by one on each insert. V0 returns the new node's handle, or 0xFFFFFFFF when
 * flag bit 8192 is set and a node for the same descriptor is already listed. Both exits reload
 * S0–S7 and RA from SP + 16..48 and pop 56 bytes, so the caller's frame must already hold those
 * values.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Creates one list node for the descriptor at base + 1764. The inputs come in registers: S3
    /// holds flag bits, S5 is an optional pointer to three words, S6 is an optional override value,
    /// and S7 is an optional value stored at node + 20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066EC8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688u;
        // S2 stays the descriptor pointer for the whole call; it is also stored at node + 16,
        // which is the field the duplicate check compares.
        c.S2 = c.V0 + 1764u;
        // S0 is used only later, to copy the halfword at S0 + 8 into node + 84.
        c.S0 = a.ReadU32(c.GP + 508u);
        c.V0 = c.S3 & 8192u;
        // Bit 8192 of S3 requests a uniqueness check: walk the list from the sentinel's first link
        // and give up if any node already points at this descriptor.
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
            c.S1 = a.ReadU32(c.V0 - 3080u);
            c.V0 = c.V0 - 3080u;
            // An empty list has the sentinel linked to itself, so the walk is skipped.
            if (c.S1 != c.V0)
            {
                c.V1 = c.V0;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S1 + 16u);
                    if (c.V0 == c.S2)
                    {
                        // Duplicate found: return 0xFFFFFFFF in V0 without touching the pool, the
                        // free stack or either counter.
                        c.V0 = uint.MaxValue;
                        c.RA = a.ReadU32(c.SP + 48u);
                        c.S7 = a.ReadU32(c.SP + 44u);
                        c.S6 = a.ReadU32(c.SP + 40u);
                        c.S5 = a.ReadU32(c.SP + 36u);
                        c.S4 = a.ReadU32(c.SP + 32u);
                        c.S3 = a.ReadU32(c.SP + 28u);
                        c.S2 = a.ReadU32(c.SP + 24u);
                        c.S1 = a.ReadU32(c.SP + 20u);
                        c.S0 = a.ReadU32(c.SP + 16u);
                        c.SP = c.SP + 56u;
                        return;
                    }
                    c.S1 = a.ReadU32(c.S1);
                } while (c.S1 != c.V1);
            }
        }
        // S4 is the base value later written to node + 86. The caller's S6 is used only when it is
        // nonzero and S3 bit 32 is clear; otherwise the descriptor byte at +9 is used.
        c.V0 = c.S3 & 32u;
        if (c.S6 != 0u && c.V0 == 0u)
        {
            c.S4 = c.S6;
        }
        else
        {
            c.S4 = a.ReadU8(c.S2 + 9u);
        }
        // GP + 1612 is the top of a stack of free node pointers whose bottom is base + 1572. The
        // unsigned compare treats the stack as empty when the top is not above the bottom.
        c.V1 = a.ReadU32(c.GP + 1612u);
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 1572u;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            // Empty stack: scan for the node with the smallest halfword at +50. The bound starts
            // at 65534, so nodes holding 65534 or 65535 are never chosen, and the strict compare
            // keeps the earliest node on ties. For example, values 13, 5, 5 pick the second node.
            c.A1 = 0u;
            c.V0 = 2148466688u;
            c.S1 = a.ReadU32(c.V0 - 3080u);
            c.V0 = c.V0 - 3080u;
            c.A0 = 65534u;
            if (c.S1 != c.V0)
            {
                c.A2 = c.V0;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU16(c.S1 + 50u);
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.V1;
                        c.A1 = c.S1;
                    }
                    c.S1 = a.ReadU32(c.S1);
                } while (c.S1 != c.A2);
            }
            // No candidate found: after the walk S1 is back at the sentinel, so this takes the
            // sentinel's first link, the list's first node.
            if (c.A1 == 0u)
            {
                c.A1 = a.ReadU32(c.S1);
            }
            // The victim's handle from +8 goes to func_8006820C in A0, with A1 = 0. The stack top
            // is reloaded afterwards, so the pop below sees whatever that call left there.
            c.A0 = a.ReadU32(c.A1 + 8u);
            c.A1 = 0u;
            c.RA = 2147905588u;
            func_8006820C(c, m);
            c.V1 = a.ReadU32(c.GP + 1612u);
        }
        // Pop: move the top down one word and take the node pointer stored at the new top.
        c.V0 = c.V1 - 4u;
        a.WriteU32(c.GP + 1612u, c.V0);
        c.S1 = a.ReadU32(c.V1 - 4u);
        // This turns the node address into a slot index. The shifts, adds and negation multiply
        // the offset from base - 2972 by 1749801491, the inverse of 27 modulo 2^32, and the
        // arithmetic shift by 2 completes an exact division by 108. For example, offset 216 = 8 ×
        // 27 gives 8, then 2.
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 2972u;
        c.V1 = c.S1 - c.V1;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = c.V0 << 9;
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 18;
        c.V1 = c.V1 + c.V0;
        c.V1 = 0u - c.V1;
        c.V1 = (uint) ((int) c.V1 >> 2);
        // The handle is index << 24 OR'd with the running counter at GP + 1632, which is then
        // incremented. For example, index 2 with counter 5 gives 0x02000005.
        c.A0 = a.ReadU32(c.GP + 1632u);
        c.V1 = c.V1 << 24;
        // Clear +12 and record the descriptor at +16, so later duplicate checks can find this
        // node.
        a.WriteU32(c.S1 + 12u, 0u);
        a.WriteU32(c.S1 + 16u, c.S2);
        c.V1 = c.V1 | c.A0;
        c.A0 = c.A0 + 1u;
        a.WriteU32(c.S1 + 8u, c.V1);
        a.WriteU32(c.GP + 1632u, c.A0);
        // The descriptor byte at +7 is split in two: its low three bits, doubled, go to +82, and
        // its upper five bits go to +80. For example, byte 43 gives 6 and 5.
        c.V0 = a.ReadU8(c.S2 + 7u);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 15u;
        a.WriteU16(c.S1 + 82u, (ushort) c.V0);
        c.V0 = a.ReadU8(c.S2 + 7u);
        // S7 is stored unchanged at +20 and decides how +24 is filled.
        a.WriteU32(c.S1 + 20u, c.S7);
        c.V0 = c.V0 >> 3;
        a.WriteU16(c.S1 + 80u, (ushort) c.V0);
        // With S7 set, +24 holds the S5 pointer itself. With S7 and S5 both zero, +24 is null.
        // Otherwise the three words at S5 are copied into +28..+36 and +24 points at that inline
        // copy, so the node no longer reads S5's storage. Both non-null cases also set flag bits
        // 192 in S3.
        if (c.S7 != 0u)
        {
            a.WriteU32(c.S1 + 24u, c.S5);
            c.S3 = c.S3 | 192u;
        }
        else if (c.S5 == 0u)
        {
            a.WriteU32(c.S1 + 24u, 0u);
        }
        else
        {
            c.V0 = a.ReadU32(c.S5);
            a.WriteU32(c.S1 + 28u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 4u);
            c.S3 = c.S3 | 192u;
            a.WriteU32(c.S1 + 32u, c.V0);
            c.V1 = a.ReadU32(c.S5 + 8u);
            c.V0 = c.S1 + 28u;
            a.WriteU32(c.S1 + 24u, c.V0);
            a.WriteU32(c.S1 + 36u, c.V1);
        }
        // The node flags at +44 are the descriptor's first word OR'd with the caller's S3,
        // including any 192 bits just added.
        c.V0 = a.ReadU32(c.S2);
        c.V0 = c.V0 | c.S3;
        a.WriteU32(c.S1 + 44u, c.V0);
        c.V1 = a.ReadU8(c.S2 + 4u);
        // The halfword at +50 is the rank the eviction scan reads. Flag bits 4 or 8, or a nonzero
        // signed byte at descriptor +28, fix it at 65535 so the scan never picks the node.
        // Otherwise it is the byte at +6 times 4 plus 1; for example, 3 gives 13.
        c.V0 = c.V0 & 12u;
        a.WriteU16(c.S1 + 48u, (ushort) c.V1);
        if (c.V0 == 0u)
        {
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 28u);
        }
        if (c.V0 != 0u)
        {
            c.V0 = 65535u;
        }
        else
        {
            c.V0 = a.ReadU8(c.S2 + 6u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 1u;
        }
        a.WriteU16(c.S1 + 50u, (ushort) c.V0);
        // A nonzero signed step count at descriptor +20 sets up a ramp. The start is signed byte
        // +18 shifted left 16, the per-step increment is (byte +19 minus byte +18) << 16 divided
        // by the count, and the count is copied to +68. For example, bytes 10 and 30 over 4 steps
        // give start 655360 and increment 327680.
        c.V0 = (uint) (short) a.ReadU16(c.S2 + 20u);
        if (c.V0 != 0u)
        {
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 18u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 60u, c.V0);
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 19u);
            c.V1 = (uint) (sbyte) a.ReadU8(c.S2 + 18u);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint) (short) a.ReadU16(c.S2 + 20u);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0u)
            {
                // This reproduces CPU signed division: the one overflowing case, 0x80000000 / -1,
                // yields 0x80000000 where C# would throw. The divisor is already known to be
                // nonzero here.
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint) ((int) c.V0 / (int) c.V1);
                    c.HI = (uint) ((int) c.V0 % (int) c.V1);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.S1 + 64u, c.V0);
            c.V0 = a.ReadU16(c.S2 + 20u);
            a.WriteU16(c.S1 + 68u, (ushort) c.V0);
        }
        else
        {
            // No steps: only the count is cleared, and +60 and +64 keep their previous contents.
            a.WriteU16(c.S1 + 68u, (ushort) 0);
        }
        // +100 gets descriptor byte +26, the same byte used later as the default for +96 and +98.
        c.V0 = a.ReadU8(c.S2 + 26u);
        a.WriteU16(c.S1 + 100u, (ushort) c.V0);
        // A second ramp uses the same arithmetic on bytes +22 and +23 over the count at +24,
        // writing +72, +76 and +70.
        c.V0 = (uint) (short) a.ReadU16(c.S2 + 24u);
        if (c.V0 != 0u)
        {
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 22u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 72u, c.V0);
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 23u);
            c.V1 = (uint) (sbyte) a.ReadU8(c.S2 + 22u);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint) (short) a.ReadU16(c.S2 + 24u);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint) ((int) c.V0 / (int) c.V1);
                    c.HI = (uint) ((int) c.V0 % (int) c.V1);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.S1 + 76u, c.V0);
            c.V0 = a.ReadU16(c.S2 + 24u);
            a.WriteU16(c.S1 + 70u, (ushort) c.V0);
        }
        else
        {
            a.WriteU16(c.S1 + 70u, (ushort) 0);
        }
        // Flag bit 1024 fills +52 and +56 from two calls to func_800A43B8, storing the low 16 bits
        // of each V0 result; V0 holds the 32768 flag bit going into the first call. Without bit
        // 1024, +52 is 8192 when bit 32768 is set, else 0, and +56 is 0.
        c.V1 = a.ReadU32(c.S1 + 44u);
        c.V0 = c.V1 & 1024u;
        if (c.V0 != 0u)
        {
            c.V0 = c.V1 & 32768u;
            c.RA = 2147906092u;
            func_800A43B8(c, m);
            a.WriteU16(c.S1 + 52u, (ushort) c.V0);
            c.RA = 2147906100u;
            func_800A43B8(c, m);
            a.WriteU16(c.S1 + 56u, (ushort) c.V0);
        }
        else
        {
            c.V0 = c.V1 & 32768u;
            if (c.V0 != 0u)
            {
                c.V0 = 8192u;
                a.WriteU16(c.S1 + 52u, (ushort) c.V0);
            }
            else
            {
                c.V0 = 8192u;
                a.WriteU16(c.S1 + 52u, (ushort) 0);
            }
            a.WriteU16(c.S1 + 56u, (ushort) 0);
        }
        // Copy the halfword at offset 8 of the object whose address was read from GP + 508 at
        // entry.
        c.V0 = a.ReadU16(c.S0 + 8u);
        a.WriteU16(c.S1 + 84u, (ushort) c.V0);
        // A nonzero halfword n at descriptor +10 spreads S4. The result r of func_800A43B8 is
        // masked with n - 1; its bits from 7 up are added to S4 - (n >> 8), and its low 7 bits go
        // to +88. For example, n = 512 and r & 511 = 300 give S4 - 2 + 2 at +86 and 44 at +88.
        c.S0 = a.ReadU16(c.S2 + 10u);
        if (c.S0 != 0u)
        {
            c.S0 = c.S0 >> 8;
            c.RA = 2147906168u;
            func_800A43B8(c, m);
            c.V1 = a.ReadU16(c.S2 + 10u);
            c.S0 = c.S4 - c.S0;
            c.V1 = c.V1 - 1u;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 & 65535u;
            c.V1 = c.V1 >> 7;
            c.S0 = c.S0 + c.V1;
            c.V0 = c.V0 & 127u;
            a.WriteU16(c.S1 + 86u, (ushort) c.S0);
            a.WriteU16(c.S1 + 88u, (ushort) c.V0);
        }
        else
        {
            a.WriteU16(c.S1 + 86u, (ushort) c.S4);
            a.WriteU16(c.S1 + 88u, (ushort) 0);
        }
        // +90 starts at 64 on a new node. +96 and +98 both come from S6 when S3 bit 32 is set, and
        // otherwise from descriptor byte +26.
        c.V0 = 64u;
        a.WriteU16(c.S1 + 90u, (ushort) c.V0);
        c.V0 = c.S3 & 32u;
        if (c.V0 != 0u)
        {
            a.WriteU16(c.S1 + 96u, (ushort) c.S6);
            a.WriteU16(c.S1 + 98u, (ushort) c.S6);
        }
        else
        {
            c.V0 = a.ReadU8(c.S2 + 26u);
            a.WriteU16(c.S1 + 96u, (ushort) c.V0);
            c.V0 = a.ReadU8(c.S2 + 26u);
            a.WriteU16(c.S1 + 98u, (ushort) c.V0);
        }
        // Insert at the front of the circular list. The old first node's back link (+4) points to
        // the new node, which is the sentinel's own +4 when the list is empty. The node links back
        // to the sentinel and forward to the old first node, the sentinel's first link becomes the
        // node, and the count at GP + 1648 goes up by one.
        c.A0 = 2148466688u;
        c.V0 = a.ReadU32(c.A0 - 3080u);
        a.WriteU32(c.V0 + 4u, c.S1);
        c.A1 = a.ReadU32(c.A0 - 3080u);
        c.V0 = a.ReadU32(c.GP + 1648u);
        c.V1 = c.A0 - 3080u;
        a.WriteU32(c.S1 + 4u, c.V1);
        c.V0 = c.V0 + 1u;
        a.WriteU32(c.GP + 1648u, c.V0);
        a.WriteU32(c.S1 + 0u, c.A1);
        a.WriteU32(c.A0 - 3080u, c.S1);
        // A positive signed byte at descriptor +28 sets flag 0x10000, stores the halfword at +30
        // in +102 and the byte in +104. When that halfword is zero, func_80067FB0 runs immediately
        // with the node in A0. A zero or negative byte skips all of this.
        c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 28u);
        if ((int) c.V0 > 0)
        {
            c.V0 = a.ReadU16(c.S2 + 30u);
            c.A0 = 65536u;
            a.WriteU16(c.S1 + 102u, (ushort) c.V0);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.V1 = a.ReadU8(c.S2 + 28u);
            c.V0 = c.V0 | c.A0;
            c.V1 = c.V1 << 24;
            c.V1 = (uint) ((int) c.V1 >> 24);
            a.WriteU32(c.S1 + 44u, c.V0);
            a.WriteU16(c.S1 + 104u, (ushort) c.V1);
            c.V0 = a.ReadU16(c.S2 + 30u);
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
                c.RA = 2147906412u;
                func_80067FB0(c, m);
            }
        }
        // The follow-up call runs only when the word at base - 4572 has bit 32 set, the word at
        // base - 4532 has bit 1 clear, and descriptor byte +27 is nonzero.
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4572u);
        c.V0 = c.V0 & 32u;
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4532u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU8(c.S2 + 27u);
                bool hasEffect = c.V0 != 0u;
                c.V0 = c.V0 & 128u;
                if (hasEffect)
                {
                    bool skipEffect = false;
                    // When byte +27 has bit 128 and S5 is non-null, the call is made only if S5
                    // equals the address 36 bytes past the word at offset 1328 of the object
                    // pointed to by GP + 1384. With S5 null, bit 128 does not block the call.
                    if (c.V0 != 0u && c.S5 != 0u)
                    {
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V0 = a.ReadU32(c.V0 + 1328u);
                        c.V0 = c.V0 + 36u;
                        skipEffect = c.S5 != c.V0;
                    }
                    if (!skipEffect)
                    {
                        // func_80023058 receives byte +27 in A0 and S5 in A1.
                        c.A0 = a.ReadU8(c.S2 + 27u);
                        c.A1 = c.S5;
                        c.RA = 2147906528u;
                        func_80023058(c, m);
                    }
                }
            }
        }
        // Success: the handle written at +8 is returned in V0, and the frame is unwound exactly as
        // on the duplicate path.
        c.V0 = a.ReadU32(c.S1 + 8u);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S7 = a.ReadU32(c.SP + 44u);
        c.S6 = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// This is the same routine as func_80066EC8, step for step, but bound to the descriptor at
    /// base + 1732, 32 bytes below the one used there; since descriptor fields run from +0 to +31,
    /// the two descriptors sit back to back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80066ED4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688u;
        // S2 is the only input that differs, so the duplicate check below matches only nodes whose
        // +16 holds this descriptor.
        c.S2 = c.V0 + 1732u;
        c.S0 = a.ReadU32(c.GP + 508u);
        // Uniqueness check under S3 bit 8192; on a match it returns 0xFFFFFFFF in V0 without
        // allocating.
        c.V0 = c.S3 & 8192u;
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
            c.S1 = a.ReadU32(c.V0 - 3080u);
            c.V0 = c.V0 - 3080u;
            if (c.S1 != c.V0)
            {
                c.V1 = c.V0;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S1 + 16u);
                    if (c.V0 == c.S2)
                    {
                        c.V0 = uint.MaxValue;
                        c.RA = a.ReadU32(c.SP + 48u);
                        c.S7 = a.ReadU32(c.SP + 44u);
                        c.S6 = a.ReadU32(c.SP + 40u);
                        c.S5 = a.ReadU32(c.SP + 36u);
                        c.S4 = a.ReadU32(c.SP + 32u);
                        c.S3 = a.ReadU32(c.SP + 28u);
                        c.S2 = a.ReadU32(c.SP + 24u);
                        c.S1 = a.ReadU32(c.SP + 20u);
                        c.S0 = a.ReadU32(c.SP + 16u);
                        c.SP = c.SP + 56u;
                        return;
                    }
                    c.S1 = a.ReadU32(c.S1);
                } while (c.S1 != c.V1);
            }
        }
        // S4 is taken from S6 only when S6 is nonzero and S3 bit 32 is clear; otherwise it comes
        // from descriptor byte +9.
        c.V0 = c.S3 & 32u;
        if (c.S6 != 0u && c.V0 == 0u)
        {
            c.S4 = c.S6;
        }
        else
        {
            c.S4 = a.ReadU8(c.S2 + 9u);
        }
        c.V1 = a.ReadU32(c.GP + 1612u);
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 1572u;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        // Empty free stack: evict the earliest node with the lowest rank below 65534 through
        // func_8006820C, then reload the stack top.
        if (c.V0 == 0u)
        {
            c.A1 = 0u;
            c.V0 = 2148466688u;
            c.S1 = a.ReadU32(c.V0 - 3080u);
            c.V0 = c.V0 - 3080u;
            c.A0 = 65534u;
            if (c.S1 != c.V0)
            {
                c.A2 = c.V0;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU16(c.S1 + 50u);
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.V1;
                        c.A1 = c.S1;
                    }
                    c.S1 = a.ReadU32(c.S1);
                } while (c.S1 != c.A2);
            }
            if (c.A1 == 0u)
            {
                c.A1 = a.ReadU32(c.S1);
            }
            c.A0 = a.ReadU32(c.A1 + 8u);
            c.A1 = 0u;
            c.RA = 2147905588u;
            func_8006820C(c, m);
            c.V1 = a.ReadU32(c.GP + 1612u);
        }
        // Pop a node and derive its slot index by exact division by 108, then build the handle as
        // index << 24 OR'd with the counter at GP + 1632.
        c.V0 = c.V1 - 4u;
        a.WriteU32(c.GP + 1612u, c.V0);
        c.S1 = a.ReadU32(c.V1 - 4u);
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 2972u;
        c.V1 = c.S1 - c.V1;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V1 = c.V0 << 9;
        c.V1 = c.V1 - c.V0;
        c.V0 = c.V1 << 18;
        c.V1 = c.V1 + c.V0;
        c.V1 = 0u - c.V1;
        c.V1 = (uint) ((int) c.V1 >> 2);
        c.A0 = a.ReadU32(c.GP + 1632u);
        c.V1 = c.V1 << 24;
        a.WriteU32(c.S1 + 12u, 0u);
        a.WriteU32(c.S1 + 16u, c.S2);
        c.V1 = c.V1 | c.A0;
        c.A0 = c.A0 + 1u;
        a.WriteU32(c.S1 + 8u, c.V1);
        a.WriteU32(c.GP + 1632u, c.A0);
        // Descriptor byte +7 splits into doubled low three bits at +82 and upper five bits at +80.
        c.V0 = a.ReadU8(c.S2 + 7u);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 15u;
        a.WriteU16(c.S1 + 82u, (ushort) c.V0);
        c.V0 = a.ReadU8(c.S2 + 7u);
        a.WriteU32(c.S1 + 20u, c.S7);
        c.V0 = c.V0 >> 3;
        a.WriteU16(c.S1 + 80u, (ushort) c.V0);
        // +24 is set up from S7 and S5 as in func_80066EC8; the non-null cases add flag bits 192
        // to S3 before the flags are stored.
        if (c.S7 != 0u)
        {
            a.WriteU32(c.S1 + 24u, c.S5);
            c.S3 = c.S3 | 192u;
        }
        else if (c.S5 == 0u)
        {
            a.WriteU32(c.S1 + 24u, 0u);
        }
        else
        {
            c.V0 = a.ReadU32(c.S5);
            a.WriteU32(c.S1 + 28u, c.V0);
            c.V0 = a.ReadU32(c.S5 + 4u);
            c.S3 = c.S3 | 192u;
            a.WriteU32(c.S1 + 32u, c.V0);
            c.V1 = a.ReadU32(c.S5 + 8u);
            c.V0 = c.S1 + 28u;
            a.WriteU32(c.S1 + 24u, c.V0);
            a.WriteU32(c.S1 + 36u, c.V1);
        }
        c.V0 = a.ReadU32(c.S2 + 0u);
        c.V0 = c.V0 | c.S3;
        a.WriteU32(c.S1 + 44u, c.V0);
        c.V1 = a.ReadU8(c.S2 + 4u);
        c.V0 = c.V0 & 12u;
        a.WriteU16(c.S1 + 48u, (ushort) c.V1);
        // Rank at +50: 65535 when flag bits 4 or 8 or a nonzero signed byte +28 is present,
        // otherwise byte +6 times 4 plus 1.
        if (c.V0 == 0u)
        {
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 28u);
        }
        if (c.V0 != 0u)
        {
            c.V0 = 65535u;
        }
        else
        {
            c.V0 = a.ReadU8(c.S2 + 6u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 1u;
        }
        a.WriteU16(c.S1 + 50u, (ushort) c.V0);
        // Two ramps, from bytes +18/+19 over count +20 and from bytes +22/+23 over count +24; a
        // zero count clears only the count halfword.
        c.V0 = (uint) (short) a.ReadU16(c.S2 + 20u);
        if (c.V0 != 0u)
        {
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 18u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 60u, c.V0);
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 19u);
            c.V1 = (uint) (sbyte) a.ReadU8(c.S2 + 18u);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint) (short) a.ReadU16(c.S2 + 20u);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint) ((int) c.V0 / (int) c.V1);
                    c.HI = (uint) ((int) c.V0 % (int) c.V1);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.S1 + 64u, c.V0);
            c.V0 = a.ReadU16(c.S2 + 20u);
            a.WriteU16(c.S1 + 68u, (ushort) c.V0);
        }
        else
        {
            a.WriteU16(c.S1 + 68u, (ushort) 0);
        }
        c.V0 = a.ReadU8(c.S2 + 26u);
        a.WriteU16(c.S1 + 100u, (ushort) c.V0);
        c.V0 = (uint) (short) a.ReadU16(c.S2 + 24u);
        if (c.V0 != 0u)
        {
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 22u);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S1 + 72u, c.V0);
            c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 23u);
            c.V1 = (uint) (sbyte) a.ReadU8(c.S2 + 22u);
            c.V0 = c.V0 - c.V1;
            c.V1 = (uint) (short) a.ReadU16(c.S2 + 24u);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint) ((int) c.V0 / (int) c.V1);
                    c.HI = (uint) ((int) c.V0 % (int) c.V1);
                }
            }
            c.V0 = c.LO;
            a.WriteU32(c.S1 + 76u, c.V0);
            c.V0 = a.ReadU16(c.S2 + 24u);
            a.WriteU16(c.S1 + 70u, (ushort) c.V0);
        }
        else
        {
            a.WriteU16(c.S1 + 70u, (ushort) 0);
        }
        // Flag bit 1024 chooses between the two func_800A43B8 results and the fixed 8192 or 0 at
        // +52 with 0 at +56.
        c.V1 = a.ReadU32(c.S1 + 44u);
        c.V0 = c.V1 & 1024u;
        if (c.V0 != 0u)
        {
            c.V0 = c.V1 & 32768u;
            c.RA = 2147906092u;
            func_800A43B8(c, m);
            a.WriteU16(c.S1 + 52u, (ushort) c.V0);
            c.RA = 2147906100u;
            func_800A43B8(c, m);
            a.WriteU16(c.S1 + 56u, (ushort) c.V0);
        }
        else
        {
            c.V0 = c.V1 & 32768u;
            if (c.V0 != 0u)
            {
                c.V0 = 8192u;
                a.WriteU16(c.S1 + 52u, (ushort) c.V0);
            }
            else
            {
                c.V0 = 8192u;
                a.WriteU16(c.S1 + 52u, (ushort) 0);
            }
            a.WriteU16(c.S1 + 56u, (ushort) 0);
        }
        c.V0 = a.ReadU16(c.S0 + 8u);
        a.WriteU16(c.S1 + 84u, (ushort) c.V0);
        // A zero halfword at descriptor +10 leaves +86 at S4 and +88 at 0; otherwise the masked
        // func_800A43B8 result spreads it.
        c.S0 = a.ReadU16(c.S2 + 10u);
        if (c.S0 != 0u)
        {
            c.S0 = c.S0 >> 8;
            c.RA = 2147906168u;
            func_800A43B8(c, m);
            c.V1 = a.ReadU16(c.S2 + 10u);
            c.S0 = c.S4 - c.S0;
            c.V1 = c.V1 - 1u;
            c.V0 = c.V0 & c.V1;
            c.V1 = c.V0 & 65535u;
            c.V1 = c.V1 >> 7;
            c.S0 = c.S0 + c.V1;
            c.V0 = c.V0 & 127u;
            a.WriteU16(c.S1 + 86u, (ushort) c.S0);
            a.WriteU16(c.S1 + 88u, (ushort) c.V0);
        }
        else
        {
            a.WriteU16(c.S1 + 86u, (ushort) c.S4);
            a.WriteU16(c.S1 + 88u, (ushort) 0);
        }
        c.V0 = 64u;
        a.WriteU16(c.S1 + 90u, (ushort) c.V0);
        c.V0 = c.S3 & 32u;
        if (c.V0 != 0u)
        {
            a.WriteU16(c.S1 + 96u, (ushort) c.S6);
            a.WriteU16(c.S1 + 98u, (ushort) c.S6);
        }
        else
        {
            c.V0 = a.ReadU8(c.S2 + 26u);
            a.WriteU16(c.S1 + 96u, (ushort) c.V0);
            c.V0 = a.ReadU8(c.S2 + 26u);
            a.WriteU16(c.S1 + 98u, (ushort) c.V0);
        }
        // Front insertion into the circular list, plus a one-step increment of the count at GP +
        // 1648.
        c.A0 = 2148466688u;
        c.V0 = a.ReadU32(c.A0 - 3080u);
        a.WriteU32(c.V0 + 4u, c.S1);
        c.A1 = a.ReadU32(c.A0 - 3080u);
        c.V0 = a.ReadU32(c.GP + 1648u);
        c.V1 = c.A0 - 3080u;
        a.WriteU32(c.S1 + 4u, c.V1);
        c.V0 = c.V0 + 1u;
        a.WriteU32(c.GP + 1648u, c.V0);
        a.WriteU32(c.S1 + 0u, c.A1);
        a.WriteU32(c.A0 - 3080u, c.S1);
        // The positive byte at +28 sets flag 0x10000 and fills +102 and +104, calling
        // func_80067FB0 when the halfword at +30 is zero.
        c.V0 = (uint) (sbyte) a.ReadU8(c.S2 + 28u);
        if ((int) c.V0 > 0)
        {
            c.V0 = a.ReadU16(c.S2 + 30u);
            c.A0 = 65536u;
            a.WriteU16(c.S1 + 102u, (ushort) c.V0);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.V1 = a.ReadU8(c.S2 + 28u);
            c.V0 = c.V0 | c.A0;
            c.V1 = c.V1 << 24;
            c.V1 = (uint) ((int) c.V1 >> 24);
            a.WriteU32(c.S1 + 44u, c.V0);
            a.WriteU16(c.S1 + 104u, (ushort) c.V1);
            c.V0 = a.ReadU16(c.S2 + 30u);
            if (c.V0 == 0u)
            {
                c.A0 = c.S1;
                c.RA = 2147906412u;
                func_80067FB0(c, m);
            }
        }
        // The same global-bit and S5-address gate as in func_80066EC8 decides whether
        // func_80023058 runs.
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4572u);
        c.V0 = c.V0 & 32u;
        if (c.V0 != 0u)
        {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4532u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU8(c.S2 + 27u);
                bool hasEffect = c.V0 != 0u;
                c.V0 = c.V0 & 128u;
                if (hasEffect)
                {
                    bool skipEffect = false;
                    if (c.V0 != 0u && c.S5 != 0u)
                    {
                        c.V0 = a.ReadU32(c.GP + 1384u);
                        c.V0 = a.ReadU32(c.V0 + 1328u);
                        c.V0 = c.V0 + 36u;
                        skipEffect = c.S5 != c.V0;
                    }
                    if (!skipEffect)
                    {
                        c.A0 = a.ReadU8(c.S2 + 27u);
                        c.A1 = c.S5;
                        c.RA = 2147906528u;
                        func_80023058(c, m);
                    }
                }
            }
        }
        // The handle returns in V0, and the 56-byte frame is popped.
        c.V0 = a.ReadU32(c.S1 + 8u);
        c.RA = a.ReadU32(c.SP + 48u);
        c.S7 = a.ReadU32(c.SP + 44u);
        c.S6 = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 56u;
    }
}
