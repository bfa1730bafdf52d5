/*
 * Walks an object's linked lists once per call. It ages nodes by 16-bit countdowns, unlinks and
 * releases those whose count reaches zero, and passes the rest to per-kind handlers. Before the
 * later lists it loads GTE control registers and a block at 0x1F800000 from the object. All
 * methods work on the register file in CpuContext: arguments go in A0–A3, and the object pointer
 * stays in S1 across calls. Each list node has its next pointer at +0 and, at +4, the address of
 * the link word that points to the node, so the first node needs no separate case when unlinking.
 * func_8009FD78 wraps the main body in hooks, and func_8009FFA0 repeats one countdown step of the
 * +280 list for a node already held in S0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Unlinks the node in A0 and passes it, still in A0, to func_800A42B4. Writing node.next into
    /// the link word addressed by node+4 bypasses the node. If a successor exists, its +4 is
    /// repointed to that same link word. RA is kept in the 24-byte frame because the nested call
    /// overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009FCE0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V1 = a.ReadU32(c.A0 + 4);
        c.V0 = a.ReadU32(c.A0);
        a.WriteU32(c.V1, c.V0);
        c.V1 = a.ReadU32(c.A0);
        if (c.V1 != 0)
        {
            c.V0 = a.ReadU32(c.A0 + 4);
            a.WriteU32(c.V1 + 4, c.V0);
        }

        c.RA = 0x8009FD1C;
        func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Same unlink-and-release sequence and frame layout as func_8009FCE0. Only the return address
    /// given to func_800A42B4 differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009FD2C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V1 = a.ReadU32(c.A0 + 4);
        c.V0 = a.ReadU32(c.A0);
        a.WriteU32(c.V1, c.V0);
        c.V1 = a.ReadU32(c.A0);
        if (c.V1 != 0)
        {
            c.V0 = a.ReadU32(c.A0 + 4);
            a.WriteU32(c.V1 + 4, c.V0);
        }

        c.RA = 0x8009FD68;
        func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Runs TerrainPatch.PrepareFrame and then InterpGroupPatch.BeginViewport through PreHook.Run,
    /// and returns at once if either gives false. The body therefore runs only when both succeed,
    /// and EndViewport is skipped whenever the body is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009FD78(CpuContext c, IMemory m)
    {
        if (!PreHook.Run(static (cc, memory) => TerrainPatch.PrepareFrame(cc, memory), c, m)) return;
        if (!PreHook.Run(static (cc, memory) => InterpGroupPatch.BeginViewport(cc, memory), c, m)) return;
        func_8009FD78_Impl(c, m);
        InterpGroupPatch.EndViewport(c, m);
    }

    /// <summary>
    /// Takes the object in A0 and keeps it in S1 for the whole walk. S0 and S1 are saved in the
    /// 32-byte frame and restored at the end, because the body uses both across its many calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009FD78_Impl(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        // The word at S1+264 addresses the list's head link word. Each pass reads the next node
        // from the current link, so the first read gives the first node and a zero ends the walk.
        c.A0 = a.ReadU32(c.S1 + 264);
        while (true)
        {
            // Interrupts.Poll runs on every pass of every list walk, before the next link is read.
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.A0);
            if (c.A0 == 0U)
            {
                break;
            }

            c.V1 = a.ReadU32(c.A0 + 8);
            c.V0 = a.ReadU16(c.V1 + 10);
            c.V0 = c.V0 & 0x100U;
            // For descriptors with bit 0x100, the node's +4 link word is saved before
            // func_8009F9B4 and the walk resumes from it. The successor is then still found if the
            // call has unlinked the node.
            if (c.V0 != 0)
            {
                c.S0 = a.ReadU32(c.A0 + 4);
                c.A1 = c.S1;
                c.RA = 0x8009FDCC;
                func_8009F9B4(c, m);
                c.A0 = c.S0;
            }
            else
            {
                // Otherwise the sub-record at descriptor+44 only raises pending bits on the
                // object's +8 flags: 0x200 in its +2 halfword sets 0x40, and 0x100 sets 0x80. One
                // node can set both.
                c.V1 = a.ReadU32(c.V1 + 44);
                c.V0 = a.ReadU16(c.V1 + 2);
                c.V0 = c.V0 & 0x200U;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU16(c.S1 + 8);
                    c.V0 = c.V0 | 0x40U;
                    a.WriteU16(c.S1 + 8, (ushort)(c.V0));
                }

                c.V0 = a.ReadU16(c.V1 + 2);
                c.V0 = c.V0 & 0x100U;
                if (c.V0 != 0)
                {
                    c.V0 = a.ReadU16(c.S1 + 8);
                    c.V0 = c.V0 | 0x80U;
                    a.WriteU16(c.S1 + 8, (ushort)(c.V0));
                }
            }
        }

        // The pending bits are acted on after the walk, so func_800AB8E0 and func_800AB800 each
        // run at most once per call, however many nodes asked for them. Each bit is cleared after
        // its call. A bit already set before this call also triggers its action.
        c.V0 = a.ReadU16(c.S1 + 8);
        c.V0 = c.V0 & 0x40U;
        if (c.V0 != 0)
        {
            c.A0 = c.S1;
            c.RA = 0x8009FE44;
            func_800AB8E0(c, m);
            c.V0 = a.ReadU16(c.S1 + 8);
            c.V0 = c.V0 & 0xFFBFU;
            a.WriteU16(c.S1 + 8, (ushort)(c.V0));
        }

        c.V0 = a.ReadU16(c.S1 + 8);
        c.V0 = c.V0 & 0x80U;
        if (c.V0 != 0)
        {
            c.A0 = c.S1;
            c.RA = 0x8009FE70;
            func_800AB800(c, m);
            c.V0 = a.ReadU16(c.S1 + 8);
            c.V0 = c.V0 & 0xFF7FU;
            a.WriteU16(c.S1 + 8, (ushort)(c.V0));
        }

        // The halfwords at +44 and +46 are moved into the upper 16 bits before going to control
        // registers 24 and 25; for example, 160 becomes 0x00A00000.
        c.T1 = a.ReadU16(c.S1 + 44);
        c.T2 = a.ReadU16(c.S1 + 46);
        c.T4 = (uint)(c.T1 << 16);
        c.T5 = (uint)(c.T2 << 16);
        Gte.WriteControl(24, c.T4);
        Gte.WriteControl(25, c.T5);
        c.T3 = a.ReadU16(c.S1 + 192);
        Gte.WriteControl(26, c.T3);
        // Each colour byte is multiplied by 16 for its register, so 0xFF is written as 0xFF0.
        c.T1 = (uint)a.ReadU8(c.S1 + 288);
        c.T2 = (uint)a.ReadU8(c.S1 + 289);
        c.T3 = (uint)a.ReadU8(c.S1 + 290);
        c.T4 = c.T1 << 4;
        c.T5 = c.T2 << 4;
        c.T6 = c.T3 << 4;
        Gte.WriteControl(21, c.T4);
        Gte.WriteControl(22, c.T5);
        Gte.WriteControl(23, c.T6);
        // func_800B58B8 gets the words at +292 and +296 and the same +192 halfword just written to
        // register 26.
        c.A0 = a.ReadU32(c.S1 + 292);
        c.A1 = a.ReadU32(c.S1 + 296);
        c.A2 = a.ReadU16(c.S1 + 192);
        c.RA = 0x8009FEDC;
        func_800B58B8(c, m);
        // Five consecutive words from +332 fill control registers 16 to 20 in order.
        c.V0 = c.S1 + 332;
        c.T4 = a.ReadU32(c.V0);
        c.T5 = a.ReadU32(c.V0 + 4);
        Gte.WriteControl(16, c.T4);
        Gte.WriteControl(17, c.T5);
        c.T4 = a.ReadU32(c.V0 + 8);
        c.T5 = a.ReadU32(c.V0 + 12);
        c.T6 = a.ReadU32(c.V0 + 16);
        Gte.WriteControl(18, c.T4);
        Gte.WriteControl(19, c.T5);
        Gte.WriteControl(20, c.T6);
        // The three bytes at +364..+366 get the same ×16 scaling for registers 13 to 15.
        c.T1 = (uint)a.ReadU8(c.S1 + 364);
        c.T2 = (uint)a.ReadU8(c.S1 + 365);
        c.T3 = (uint)a.ReadU8(c.S1 + 366);
        c.T4 = c.T1 << 4;
        c.T5 = c.T2 << 4;
        c.T6 = c.T3 << 4;
        Gte.WriteControl(13, c.T4);
        Gte.WriteControl(14, c.T5);
        Gte.WriteControl(15, c.T6);
        // S0 is read through the +280 head link before the block below is filled, so that walk can
        // start on the first node directly.
        c.S0 = a.ReadU32(c.S1 + 280);
        c.V0 = a.ReadU16(c.S1 + 108);
        c.V1 = a.ReadU16(c.S1 + 104);
        c.A0 = a.ReadU32(c.S1 + 292);
        c.A1 = a.ReadU32(c.S1 + 296);
        c.A2 = a.ReadU32(c.S1 + 120);
        c.A3 = a.ReadU16(c.S1 + 16);
        c.T0 = a.ReadU16(c.S1 + 18);
        c.S0 = a.ReadU32(c.S0);
        // Stores the object pointer, a zero word at +56 and copies of object fields at fixed
        // offsets from 0x1F800000. All of these are written before any list handler below is
        // called.
        c.At = 0x1F800000U;
        a.WriteU32(c.At + 136, c.S1);
        c.At = 0x1F800000U;
        a.WriteU32(c.At + 56, 0);
        c.At = 0x1F800000U;
        a.WriteU16(c.At + 140, (ushort)(c.V0));
        c.At = 0x1F800000U;
        a.WriteU16(c.At + 142, (ushort)(c.V1));
        c.At = 0x1F800000U;
        a.WriteU32(c.At + 144, c.A0);
        c.At = 0x1F800000U;
        a.WriteU32(c.At + 148, c.A1);
        c.At = 0x1F800000U;
        a.WriteU32(c.At + 156, c.A2);
        c.At = 0x1F800000U;
        a.WriteU16(c.At + 152, (ushort)(c.A3));
        c.At = 0x1F800000U;
        a.WriteU16(c.At + 154, (ushort)(c.T0));
        // Unlike the other walks, this one is a do-while loop. It begins on the first node and
        // advances at the bottom by reading the current +0 word.
        if (c.S0 != 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.S0 + 18);
                // A zero countdown at +18 means the node has no running lifetime. If its
                // descriptor has bit 0x2000, the shared count at descriptor+16 is decremented and
                // the node restarts at 2, so it is released two calls later (2 → 1, then 1 → 0).
                // func_800A23B0 receives the descriptor when that shared count reaches zero.
                if (c.V0 == 0)
                {
                    c.V0 = c.V0 - 1U;
                    c.V1 = a.ReadU32(c.S0 + 8);
                    c.V0 = a.ReadU16(c.V1 + 8);
                    c.V0 = c.V0 & 0x2000U;
                    if (c.V0 != 0)
                    {
                        c.V0 = a.ReadU16(c.V1 + 16);
                        c.V0 = c.V0 - 1U;
                        a.WriteU16(c.V1 + 16, (ushort)(c.V0));
                        c.A0 = a.ReadU32(c.S0 + 8);
                        c.V0 = 2U;
                        a.WriteU16(c.S0 + 18, (ushort)(c.V0));
                        c.V0 = a.ReadU16(c.A0 + 16);
                        if (c.V0 == 0)
                        {
                            c.RA = 0x800A0050;
                            func_800A23B0(c, m);
                        }
                    }
                }
                else
                {
                    // A nonzero countdown is decremented: 3 becomes 2 and the node stays, while 1
                    // becomes 0 and the node is unlinked as in func_8009FCE0 and released. S0 is
                    // set to the node's former +4 link word, so the read at the bottom of the loop
                    // gives the successor.
                    c.V0 = c.V0 - 1U;
                    a.WriteU16(c.S0 + 18, (ushort)(c.V0));
                    c.V0 = c.V0 & 0xFFFFU;
                    if (c.V0 == 0)
                    {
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
                        c.RA = 0x8009FFF8;
                        func_800A42B4(c, m);
                    }
                }

                c.S0 = a.ReadU32(c.S0);
            }
            while (c.S0 != 0);
        }

        // The remaining walks share one pattern. A nonzero lifetime halfword is decremented and
        // the node is skipped this call, or unlinked and released when it hits zero. Only nodes
        // whose lifetime is already zero reach a handler. Here the lifetime is at +12.
        c.S0 = a.ReadU32(c.S1 + 260);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.S0 = a.ReadU32(c.S0);
            if (c.S0 == 0)
            {
                break;
            }

            // Bit 0 of the +14 halfword is cleared on every node visited, whatever its lifetime.
            c.V0 = a.ReadU16(c.S0 + 14);
            c.V1 = a.ReadU16(c.S0 + 12);
            c.V0 = c.V0 & 0xFFFEU;
            if (c.V1 == 0)
            {
                a.WriteU16(c.S0 + 14, (ushort)(c.V0));
            }
            else
            {
                a.WriteU16(c.S0 + 14, (ushort)(c.V0));
                c.V0 = c.V1 - 1U;
                a.WriteU16(c.S0 + 12, (ushort)(c.V0));
                c.V0 = c.V0 & 0xFFFFU;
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
                c.RA = 0x800A00D8;
                func_800A42B4(c, m);
                continue;
            }

            // For live nodes, the descriptor at +8 chooses the handler. With 0x100, func_8009FAD0
            // runs, and the descriptor then goes to func_800A8E94 if its +24 word is zero after
            // that call. Without 0x100 or 0x40, bit 0 of the first word of the +44 sub-record
            // selects func_800A105C or func_800B41C8. With only 0x40 set, nothing is called.
            c.A0 = a.ReadU32(c.S0 + 8);
            c.V1 = a.ReadU16(c.A0 + 10);
            c.V0 = c.V1 & 0x100U;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0x40U;
            }
            else
            {
                c.V0 = c.V1 & 0x40U;
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 0x800A0108;
                func_8009FAD0(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }

                c.RA = 0x800A0128;
                func_800A8E94(c, m);
                continue;
            }

            if (c.V0 == 0)
            {
                c.V1 = a.ReadU32(c.A0 + 44);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 & 0x1U;
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                }
                else
                {
                    c.A0 = c.S0;
                    c.A1 = c.S1;
                    c.RA = 0x800A015C;
                    func_800A105C(c, m);
                    continue;
                }

                // func_800B41C8 gets the node and the object, plus bytes 0 and 2 of the table that
                // the sub-record's +4 word points to.
                c.V0 = a.ReadU32(c.V1 + 4);
                c.A2 = a.ReadU8(c.V0);
                c.A3 = a.ReadU8(c.V0 + 2);
                c.A1 = c.S1;
                c.RA = 0x800A017C;
                func_800B41C8(c, m);
            }
        }

        // In the +272 list the lifetime is at +108. Live nodes with 0x100 use func_8009FB80
        // followed by func_800A5298, or func_800A5774 when neither 0x100 nor 0x40 is set.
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
                c.V0 = c.V0 - 1U;
            }
            else
            {
                c.V0 = c.V0 - 1U;
                a.WriteU16(c.S0 + 108, (ushort)(c.V0));
                c.V0 = c.V0 & 0xFFFFU;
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
                c.RA = 0x800A01F4;
                func_800A42B4(c, m);
                continue;
            }

            c.V0 = a.ReadU32(c.S0 + 8);
            c.V1 = a.ReadU16(c.V0 + 10);
            c.V0 = c.V1 & 0x100U;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 0x800A0220;
                func_8009FB80(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }

                c.RA = 0x800A0240;
                func_800A5298(c, m);
                continue;
            }

            c.V0 = c.V1 & 0x40U;
            if (c.V0 == 0)
            {
                c.A1 = c.S1;
                c.RA = 0x800A025C;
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

            // The +142 lifetime is tested as a signed halfword, and after decrement by shifting it
            // left 16. Both tests amount to checking the 16-bit value for zero.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 142);
            c.V1 = a.ReadU16(c.S0 + 142);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 1U;
            }
            else
            {
                c.V0 = c.V1 - 1U;
                a.WriteU16(c.S0 + 142, (ushort)(c.V0));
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
                c.RA = 0x800A02D4;
                func_800A42B4(c, m);
                continue;
            }

            // Every live node in the +276 list goes to func_800A52B8 with the node and the object.
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x800A02E8;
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

            // The +256 list keeps its lifetime at +120. Live nodes go to func_800A76C8 with only
            // the node in A0.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 120);
            c.V1 = a.ReadU16(c.S0 + 120);
            if (c.V0 == 0)
            {
                c.V0 = c.V1 - 1U;
            }
            else
            {
                c.V0 = c.V1 - 1U;
                a.WriteU16(c.S0 + 120, (ushort)(c.V0));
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
                c.RA = 0x800A0360;
                func_800A42B4(c, m);
                continue;
            }

            c.A0 = c.S0;
            c.RA = 0x800A0370;
            func_800A76C8(c, m);
        }

        // The +268 list keeps its lifetime at +20. It uses the same 0x100 pair pattern, with
        // func_8009FC30 and func_800A4AF8.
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
                c.V0 = c.V0 - 1U;
            }
            else
            {
                c.V0 = c.V0 - 1U;
                a.WriteU16(c.S0 + 20, (ushort)(c.V0));
                c.V0 = c.V0 & 0xFFFFU;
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
                c.RA = 0x800A03E8;
                func_800A42B4(c, m);
                continue;
            }

            c.V1 = a.ReadU32(c.S0 + 8);
            c.V0 = a.ReadU16(c.V1 + 10);
            c.V0 = c.V0 & 0x100U;
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.RA = 0x800A0414;
                func_8009FC30(c, m);
                c.A0 = a.ReadU32(c.S0 + 8);
                c.V0 = a.ReadU32(c.A0 + 24);
                if (c.V0 != 0)
                {
                    continue;
                }

                c.RA = 0x800A0434;
                func_800A4AF8(c, m);
                continue;
            }

            // Without 0x100, the handler is indirect. The address at +16 of the descriptor's +44
            // sub-record is called through Dispatcher.Call with the node and the object.
            c.V0 = a.ReadU32(c.V1 + 44);
            c.V0 = a.ReadU32(c.V0 + 16);
            c.A1 = c.S1;
            c.RA = 0x800A0454;
            Dispatcher.Call(c, m, c.V0);
        }

        // The halfword at +10 counts completed walks and wraps to 0 after 0xFFFF, since it is
        // stored as 16 bits.
        c.V0 = a.ReadU16(c.S1 + 10);
        c.V0 = c.V0 + 1U;
        a.WriteU16(c.S1 + 10, (ushort)(c.V0));
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Performs the +18 countdown step of the +280 walk for a node already in S0. It then continues
    /// in func_800A0050, or in func_800A0008 with the descriptor in V1 when the countdown was zero.
    /// It sets up no frame of its own, so it relies on the caller's stack and S0. When the count
    /// reaches zero, the node is unlinked and released, and S0 becomes its former +4 link word
    /// before control passes on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009FFA0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU16(c.S0 + 18);
        if (c.V0 == 0)
        {
            c.V0 = c.V0 - 1U;
        }
        else
        {
            c.V0 = c.V0 - 1U;
            a.WriteU16(c.S0 + 18, (ushort)(c.V0));
            c.V0 = c.V0 & 0xFFFFU;
            if (c.V0 != 0)
            {
                func_800A0050(c, m);
                return;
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
            c.RA = 0x8009FFF8;
            func_800A42B4(c, m);
            func_800A0050(c, m);
            return;
        }

        c.V1 = a.ReadU32(c.S0 + 8);
        func_800A0008(c, m);
    }
}
