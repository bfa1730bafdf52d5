/*
 * Walks five linked lists that hang off the structure in S1, counting down each node's halfword
 * timer. Nodes whose timer runs out are released; live nodes go to type-specific routines.
 * func_800A0008 first reads a flag halfword at V1+8, and func_800A0010 enters with that value
 * already in V0. func_800A0050 only performs the link test, going on to func_800A0060 instead of
 * the walks. All three share register state through CpuContext and memory through PSMemory, so
 * callers must set S0, S1, V1 and SP beforehand. A nonzero link in S0's word 0 hands control to
 * func_8009FFA0 instead of the walks.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Tests bit 8192 of the halfword at V1+8 and does the optional bookkeeping. It then either
    /// passes control to func_8009FFA0 or walks the five lists and pops the frame. Requires S0 to
    /// point at a node whose word 0 is a link and word +8 a pointer, and S1 at the list owner. SP
    /// must point at a frame holding saved S0 (SP+16), S1 (SP+20) and RA (SP+24).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A0008(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU16(c.V1 + 8);
        // Only bit 8192 of the halfword matters: 8193 & 8192 = 8192 takes the branch, while 1 &
        // 8192 = 0 skips it.
        c.V0 = c.V0 & 8192;
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU16(c.V1 + 16);
            // The write truncates to 16 bits, so a count of 0 wraps to 65535 rather than stopping
            // at zero.
            c.V0 = c.V0 - 1;
            a.WriteU16(c.V1 + 16, (ushort)c.V0);
            c.A0 = a.ReadU32(c.S0 + 8);
            c.V0 = 2;
            // Halfword S0+18 is set to 2 whatever the state of the pointed-to block; A0 keeps the
            // word from S0+8 for the call below.
            a.WriteU16(c.S0 + 18, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 16);
            // func_800A23B0 is called only when the halfword at (word S0+8)+16 is zero, and it
            // receives that pointer in A0.
            if (c.V0 == 0)
            {
                c.RA = 2148139088;
                func_800A23B0(c, m);
            }
        }
        // S0 becomes the word at offset 0 of the current node, which is used as a link.
        c.S0 = a.ReadU32(c.S0);
        if (c.S0 != 0)
        {
            // On a nonzero link, control continues in func_8009FFA0 with the current registers.
            // This method then returns without the list walks, the S1+10 increment or the stack
            // restore.
            func_8009FFA0(c, m);
            return;
        }
        // First list, anchored at S1+260. Each iteration loads S0 from the word at S0, so the
        // anchor address acts like a node whose word 0 is the head pointer. A zero word ends the
        // walk.
        c.S0 = a.ReadU32(c.S1 + 260);
        while (true)
        {
            // Poll runs once per iteration, including the last one that finds the zero link.
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = a.ReadU16(c.S0 + 14);
            c.V1 = a.ReadU16(c.S0 + 12);
            // Bit 0 of the flags at +14 is cleared and written back for every node in this list,
            // whether its timer runs out, keeps counting or is zero.
            c.V0 = c.V0 & 65534;
            // A zero timer at +12 means no countdown: the node skips removal and goes straight to
            // the type dispatch.
            if (c.V1 == 0)
            {
                a.WriteU16(c.S0 + 14, (ushort)c.V0);
            }
            else
            {
                a.WriteU16(c.S0 + 14, (ushort)c.V0);
                // A nonzero timer is decremented and stored. The node is removed only when the
                // timer reaches exactly zero: 3 becomes 2 and the node is skipped this pass, while
                // 1 becomes 0 and the node is unlinked and released.
                c.V0 = c.V1 - 1;
                a.WriteU16(c.S0 + 12, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0)
                {
                    continue;
                }
                // Word +0 is the node's next pointer and word +4 the address of the word that
                // points to this node. The next pointer is written into that predecessor word.
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                // A tail node (next pointer 0) has no successor whose back link at +4 needs
                // updating.
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                // Iteration resumes from the predecessor address, so the next read of its word 0
                // yields the removed node's old successor. For example, with head H → N1 → N2,
                // removing N1 sets H's link to N2, N2+4 to H, and S0 to H, so N2 is visited next.
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139224;
                // func_800A42B4 receives the unlinked node in A0, which still holds it after S0
                // moved back.
                func_800A42B4(c, m);
                continue;
            }
            // Type dispatch: word +8 points to a descriptor whose halfword +10 holds flags. Bit
            // 256 is checked first, then bit 64.
            c.A0 = a.ReadU32(c.S0 + 8);
            c.V1 = a.ReadU16(c.A0 + 10);
            c.V0 = c.V1 & 256;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 64;
            }
            else
            {
                c.V0 = c.V1 & 64;
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2148139272;
                // With bit 256 set, func_8009FAD0 gets the node in A0 and the owner S1 in A1.
                func_8009FAD0(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                // After the call the descriptor is reloaded from +8 and its word +24 is read.
                // Nonzero skips further work; zero calls func_800A8E94 with the descriptor pointer
                // in A0.
                if (c.V0 != 0)
                {
                    continue;
                }
                c.RA = 2148139304;
                func_800A8E94(c, m);
                continue;
            }
            // Nodes with bit 64 set and bit 256 clear get no call in this list.
            if (c.V0 == 0)
            {
                // Word +44 of the descriptor points to a block whose word 0 bit 0 selects the
                // handler. Set calls func_800A105C with the node and S1; clear falls through to
                // func_800B41C8.
                c.V1 = a.ReadU32(c.A0 + 44);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.RA = 2148139356;
                    func_800A105C(c, m);
                    continue;
                }
                c.V0 = a.ReadU32(c.V1 + 4);
                // For func_800B41C8, A2 and A3 are the bytes at offsets 0 and 2 of the buffer
                // pointed to by the block's word +4. A0 is the node and A1 is S1.
                c.A2 = a.ReadU8(c.V0);
                c.A3 = a.ReadU8(c.V0 + 2);
                c.A1 = c.S1;
                c.RA = 2148139388;
                func_800B41C8(c, m);
            }
        }
        // Second list, at S1+272, uses the halfword at +108 as its timer. It follows the same
        // decrement, unlink and release rules as the first list but does no flag clearing.
        c.S0 = a.ReadU32(c.S1 + 272);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = a.ReadU16(c.S0 + 108);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1;
            }
            else
            {
                c.V0 = c.V0 - 1;
                a.WriteU16(c.S0 + 108, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139508;
                func_800A42B4(c, m);
                continue;
            }
            // Dispatch follows the first list's pattern, but bit 256 calls func_8009FB80. When
            // descriptor word +24 is zero afterwards, func_800A5298 is called with the descriptor.
            c.V0 = a.ReadU32(c.S0 + 8);
            c.V1 = a.ReadU16(c.V0 + 10);
            c.V0 = c.V1 & 256;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2148139552;
                func_8009FB80(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }
                c.RA = 2148139584;
                func_800A5298(c, m);
                continue;
            }
            c.V0 = c.V1 & 64;
            // Bit 64 clear calls func_800A5774 with A0 = node (set above) and A1 = S1; bit 64 set
            // does nothing.
            if (c.V0 == 0)
            {
                c.A1 = c.S1;
                c.RA = 2148139612;
                func_800A5774(c, m);
            }
        }
        // Third list, at S1+276, with its timer at +142. The sign-extended copy serves only the
        // zero test, which gives the same result as the unsigned value.
        c.S0 = a.ReadU32(c.S1 + 276);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 142);
            c.V1 = a.ReadU16(c.S0 + 142);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                a.WriteU16(c.S0 + 142, (ushort)c.V0);
                // Shifting left by 16 keeps only the low 16 bits for the test: 1 - 1 = 0 removes
                // the node, while 5 - 1 = 4 skips it.
                c.V0 = c.V0 << 16;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139732;
                func_800A42B4(c, m);
                continue;
            }
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2148139752;
            // Nodes in this list have no type dispatch. Any node whose timer was zero goes to
            // func_800A52B8 with the node in A0 and S1 in A1.
            func_800A52B8(c, m);
        }
        // Fourth list, at S1+256, with its timer at +120. It uses the same countdown, shift test
        // and unlink rules as the third list.
        c.S0 = a.ReadU32(c.S1 + 256);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 120);
            c.V1 = a.ReadU16(c.S0 + 120);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                a.WriteU16(c.S0 + 120, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139872;
                func_800A42B4(c, m);
                continue;
            }
            c.A0 = c.S0;
            c.RA = 2148139888;
            // func_800A76C8 receives the node in A0; A1 is not set at this step.
            func_800A76C8(c, m);
        }
        // Fifth list, at S1+268, with its timer at +20.
        c.S0 = a.ReadU32(c.S1 + 268);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = a.ReadU16(c.S0 + 20);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1;
            }
            else
            {
                c.V0 = c.V0 - 1;
                a.WriteU16(c.S0 + 20, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148140008;
                func_800A42B4(c, m);
                continue;
            }
            // V1 keeps the descriptor from word +8 for both branches. Bit 256 runs func_8009FC30
            // with the node and S1, then calls func_800A4AF8 with the descriptor when its word +24
            // is zero.
            c.V1 = a.ReadU32(c.S0 + 8);
            c.V0 = a.ReadU16(c.V1 + 10);
            c.V0 = c.V0 & 256;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2148140052;
                func_8009FC30(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }
                c.RA = 2148140084;
                func_800A4AF8(c, m);
                continue;
            }
            // Without bit 256 there is no bit-64 test. The handler address comes from word +16 of
            // the block at descriptor word +44 and is invoked through Dispatcher.Call with A0 =
            // node and A1 = S1.
            c.V0 = a.ReadU32(c.V1 + 44);
            c.V0 = a.ReadU32(c.V0 + 16);
            c.A1 = c.S1;
            c.RA = 2148140116;
            Dispatcher.Call(c, m, c.V0);
        }
        // After all five walks, the halfword at S1+10 is incremented, wrapping from 65535 to 0.
        c.V0 = a.ReadU16(c.S1 + 10);
        c.V0 = c.V0 + 1;
        a.WriteU16(c.S1 + 10, (ushort)c.V0);
        // Restores RA, S1 and S0 from SP+24, SP+20 and SP+16 and releases the 32-byte frame.
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Follows the same path as func_800A0008 but does not read V1+8. The caller must already have
    /// loaded V0, and bit 8192 of whatever V0 holds decides the bookkeeping step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A0010(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = c.V0 & 8192;
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU16(c.V1 + 16);
            c.V0 = c.V0 - 1;
            a.WriteU16(c.V1 + 16, (ushort)c.V0);
            c.A0 = a.ReadU32(c.S0 + 8);
            c.V0 = 2;
            a.WriteU16(c.S0 + 18, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A0 + 16);
            if (c.V0 == 0)
            {
                c.RA = 2148139088;
                func_800A23B0(c, m);
            }
        }
        // The link test and transfer to func_8009FFA0 behave as in func_800A0008, skipping the
        // walks and the frame restore.
        c.S0 = a.ReadU32(c.S0);
        if (c.S0 != 0)
        {
            func_8009FFA0(c, m);
            return;
        }
        // The five walks below match those of func_800A0008 offset for offset and handler for
        // handler; keeping them identical keeps both entry points behaving alike.
        c.S0 = a.ReadU32(c.S1 + 260);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = a.ReadU16(c.S0 + 14);
            c.V1 = a.ReadU16(c.S0 + 12);
            c.V0 = c.V0 & 65534;
            if (c.V1 == 0)
            {
                a.WriteU16(c.S0 + 14, (ushort)c.V0);
            }
            else
            {
                a.WriteU16(c.S0 + 14, (ushort)c.V0);
                c.V0 = c.V1 - 1;
                a.WriteU16(c.S0 + 12, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139224;
                func_800A42B4(c, m);
                continue;
            }
            c.A0 = a.ReadU32(c.S0 + 8);
            c.V1 = a.ReadU16(c.A0 + 10);
            c.V0 = c.V1 & 256;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 64;
            }
            else
            {
                c.V0 = c.V1 & 64;
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2148139272;
                func_8009FAD0(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }
                c.RA = 2148139304;
                func_800A8E94(c, m);
                continue;
            }
            if (c.V0 == 0)
            {
                c.V1 = a.ReadU32(c.A0 + 44);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 & 1;
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.RA = 2148139356;
                    func_800A105C(c, m);
                    continue;
                }
                c.V0 = a.ReadU32(c.V1 + 4);
                c.A2 = a.ReadU8(c.V0);
                c.A3 = a.ReadU8(c.V0 + 2);
                c.A1 = c.S1;
                c.RA = 2148139388;
                func_800B41C8(c, m);
            }
        }
        c.S0 = a.ReadU32(c.S1 + 272);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = a.ReadU16(c.S0 + 108);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1;
            }
            else
            {
                c.V0 = c.V0 - 1;
                a.WriteU16(c.S0 + 108, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139508;
                func_800A42B4(c, m);
                continue;
            }
            c.V0 = a.ReadU32(c.S0 + 8);
            c.V1 = a.ReadU16(c.V0 + 10);
            c.V0 = c.V1 & 256;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2148139552;
                func_8009FB80(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }
                c.RA = 2148139584;
                func_800A5298(c, m);
                continue;
            }
            c.V0 = c.V1 & 64;
            if (c.V0 == 0)
            {
                c.A1 = c.S1;
                c.RA = 2148139612;
                func_800A5774(c, m);
            }
        }
        c.S0 = a.ReadU32(c.S1 + 276);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 142);
            c.V1 = a.ReadU16(c.S0 + 142);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                a.WriteU16(c.S0 + 142, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139732;
                func_800A42B4(c, m);
                continue;
            }
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 2148139752;
            func_800A52B8(c, m);
        }
        c.S0 = a.ReadU32(c.S1 + 256);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 120);
            c.V1 = a.ReadU16(c.S0 + 120);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                a.WriteU16(c.S0 + 120, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148139872;
                func_800A42B4(c, m);
                continue;
            }
            c.A0 = c.S0;
            c.RA = 2148139888;
            func_800A76C8(c, m);
        }
        c.S0 = a.ReadU32(c.S1 + 268);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }
            c.V0 = a.ReadU16(c.S0 + 20);
            if (c.V0 == 0)
            {
                c.V0 = c.V0 - 1;
            }
            else
            {
                c.V0 = c.V0 - 1;
                a.WriteU16(c.S0 + 20, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0)
                {
                    continue;
                }
                c.V1 = a.ReadU32(c.S0 + 4);
                c.V0 = a.ReadU32(c.S0);
                a.WriteU32(c.V1, c.V0);
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.V0 = a.ReadU32(c.S0 + 4);
                    a.WriteU32(c.V1 + 4, c.V0);
                }
                c.S0 = a.ReadU32(c.A0 + 4);
                c.RA = 2148140008;
                func_800A42B4(c, m);
                continue;
            }
            c.V1 = a.ReadU32(c.S0 + 8);
            c.V0 = a.ReadU16(c.V1 + 10);
            c.V0 = c.V0 & 256;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 2148140052;
                func_8009FC30(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }
                c.RA = 2148140084;
                func_800A4AF8(c, m);
                continue;
            }
            c.V0 = a.ReadU32(c.V1 + 44);
            c.V0 = a.ReadU32(c.V0 + 16);
            c.A1 = c.S1;
            c.RA = 2148140116;
            Dispatcher.Call(c, m, c.V0);
        }
        // Shares the S1+10 counter increment and the 32-byte frame release with func_800A0008.
        c.V0 = a.ReadU16(c.S1 + 10);
        c.V0 = c.V0 + 1;
        a.WriteU16(c.S1 + 10, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Performs only the link test: S0 is replaced by its word 0, then control goes to
    /// func_8009FFA0 when nonzero. No RA is set and no frame handling happens here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A0050(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.S0 = a.ReadU32(c.S0);
        if (c.S0 != 0)
        {
            func_8009FFA0(c, m);
            return;
        }
        // A zero link hands the same register state to func_800A0060.
        func_800A0060(c, m);
    }
}
