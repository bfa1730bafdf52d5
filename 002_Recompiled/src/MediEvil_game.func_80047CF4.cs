/*
 * Searches the current node's child list for the first child whose record at +12 has a 16-bit key
 * at +4 equal to A0 and a tag byte at +6 equal to A1. A tag of 255 matches any tag. Returns that
 * child in V0, or 0 if none matches.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047CF4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = a.ReadU32(c.V0 + 60u);
        // An empty list returns 0 without reading any record.
        if (c.V1 == 0u)
        {
            c.A0 = c.A0 & 65535u;
        }
        else
        {
            c.A0 = c.A0 & 65535u;
            c.A1 = c.A1 & 255u;
            c.A3 = 255u;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A2 = a.ReadU32(c.V1 + 12u);
                c.V0 = a.ReadU16(c.A2 + 4u);
                if (c.A0 == c.V0)
                {
                    // With A0 = 7 and A1 = 255, the first child whose key is 7 is returned; with
                    // A1 = 2, the tag must also be 2.
                    if (c.A1 == c.A3)
                    {
                        c.V0 = c.V1;
                        return;
                    }
                    c.V0 = a.ReadU8(c.A2 + 6u);
                    if (c.A1 == c.V0)
                    {
                        c.V0 = c.V1;
                        return;
                    }
                }
                c.V1 = a.ReadU32(c.V1 + 4u);
            } while (c.V1 != 0u);
        }
        c.V0 = 0u;
    }
}
