/*
 * Finds a child of the current node that matches the 16-bit key in A0 and the 8-bit tag in A1 (255
 * meaning any tag), using func_80047CF4. Each match is passed to func_80047C84, and this repeats
 * until no match is found.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047CA4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 24u, c.RA);
        c.A0 = c.S0 & 65535u;
        // Each search starts again from the first child, so the loop ends only once func_80047C84
        // leaves no matching child in the list.
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = c.S1 & 255u;
            c.RA = 0x80047CC8u;
            func_80047CF4(c, m);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A0 = c.V0;
            c.RA = 0x80047CD8u;
            func_80047C84(c, m);
            // A0 held the match for func_80047C84, so the key is masked again from S0 before the
            // next search.
            c.A0 = c.S0 & 65535u;
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
