/*
 * Appends node A0 to the end of the child list of node A1 and marks it. The list starts at A1 + 60
 * and is chained through +4, with +0 holding the previous node. The new node becomes the tail with
 * next 0, and its own +60 is set to A1. Bit 262144 is set in its flags at +80, and bit 524288 is
 * set too unless bit 0 of its byte at +51 was set.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047BD0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        c.V0 = a.ReadU8(c.S0 + 51u);
        // Bit 0 of +51 is sampled before func_800429A0 runs, so the choice at the end uses the
        // value on entry.
        c.S2 = c.V0 & 1u;
        c.RA = 0x80047BF8u;
        func_800429A0(c, m);
        c.V1 = a.ReadU32(c.S1 + 60u);
        if (c.V1 != 0u)
        {
            c.V0 = a.ReadU32(c.V1 + 4u);
            if (c.V0 != 0u)
            {
                // Stops on the tail, the node whose +4 is zero; with children X then Y, V1 ends on
                // Y.
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.V1 + 4u);
                    c.V0 = a.ReadU32(c.V1 + 4u);
                } while (c.V0 != 0u);
            }
        }
        if (c.V1 != 0u)
        {
            a.WriteU32(c.S0 + 60u, c.S1);
            a.WriteU32(c.V1 + 4u, c.S0);
        }
        else
        {
            a.WriteU32(c.S0 + 60u, c.S1);
            // With no children, the parent's +60 itself now points at the new node, and the node's
            // +0 becomes 0.
            a.WriteU32(c.S1 + 60u, c.S0);
        }
        a.WriteU32(c.S0, c.V1);
        c.V1 = a.ReadU32(c.S0 + 80u);
        c.V0 = 262144u;
        a.WriteU32(c.S0 + 4u, 0u);
        c.V1 = c.V1 | c.V0;
        if (c.S2 != 0u)
        {
            a.WriteU32(c.S0 + 80u, c.V1);
        }
        else
        {
            a.WriteU32(c.S0 + 80u, c.V1);
            c.V0 = 524288u;
            c.V0 = c.V1 | c.V0;
            a.WriteU32(c.S0 + 80u, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
