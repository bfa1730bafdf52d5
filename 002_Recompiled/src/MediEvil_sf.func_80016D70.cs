/*
 * Acts on the object at offset 164 of the block only when its +144 record has a nonzero word at
 * +12. A structure comes from func_8003B27C, func_800A4880 fills a three-word vector at SP+16, and
 * that vector plus the structure's words at +20..+28 goes to func_800485EC, between func_80047F60
 * and func_80047F98.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
public static partial class MediEvil_sf {
    /// <param name="c">CPU context. Code can modify this.</param>
    /// <param name="m">Memory.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D70(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.S1 = a.ReadU32(c.A0 + 144u);
        c.V0 = a.ReadU32(c.S1 + 12u);
        if (c.V0 == 0u) {
            c.A1 = 2u;
        } else {
            c.A1 = 2u;
            c.A2 = 0u;
            c.RA = 2147577256u;
            // A0 still holds the object pointer, and the call also gets A1 = 2 and A2 = 0.
            MediEvil_game.func_8003B27C(c, m);
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 15668u;
            c.A2 = c.SP + 16u;
            c.RA = 2147577280u;
            MediEvil_game.func_800A4880(c, m);
            c.A0 = a.ReadU32(c.S1 + 12u);
            c.RA = 2147577292u;
            MediEvil_game.func_80047F60(c, m);
            c.A3 = 1u;
            c.V0 = a.ReadU32(c.SP + 16u);
            c.A0 = a.ReadU32(c.S0 + 20u);
            c.V1 = a.ReadU32(c.SP + 20u);
            c.A1 = a.ReadU32(c.S0 + 24u);
            c.A2 = a.ReadU32(c.S0 + 28u);
            // The vectors are added component-wise (10 + 100 gives 110), and A3 = 1 is passed as
            // well.
            c.A0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.SP + 24u);
            c.A1 = c.V1 + c.A1;
            c.A2 = c.V0 + c.A2;
            c.RA = 2147577336u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147577344u;
            MediEvil_game.func_80047F98(c, m);
        }
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }
}
