/*
 * Runs handlers for the object at block+144 using the same mode and field pairing as
 * func_80013594. func_80017118 processes the object's sub-records at +300 and then +64, each time
 * with the word at base 2148466688 - 9292. The optional pointers at +468 and +228 each go to
 * func_80058E2C when non-zero. func_80056A18 gets the word at +488 in mode 15 or the word at +236
 * in mode 11.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_dc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013840_dc(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.SP -= 32u;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = (c.S2 & 0u) + 528482304u;
        c.V0 = m.ReadU32(c.S2 + 164u);
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = (c.S0 & 0u) + 2148466688u;
        m.WriteU32(c.SP + 28u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = m.ReadU32(c.V0 + 144u);
        c.A1 = m.ReadU32(c.S0 - 9292u);
        c.A0 = c.S1 + 300u;
        c.RA = 2147563632u;
        func_80017118(c, m);
        // A1 is reloaded because the first call may have changed it.
        c.A1 = m.ReadU32(c.S0 - 9292u);
        c.A0 = c.S1 + 64u;
        c.RA = 2147563644u;
        func_80017118(c, m);
        c.A0 = m.ReadU32(c.S1 + 468u);
        // A zero in +468 or +228 means nothing to handle, whereas the +488 and +236 words are
        // passed without such a check.
        if (c.A0 == 0u) goto L_800138B4;
        c.RA = 2147563668u;
        MediEvil_game.func_80058E2C(c, m);
    L_800138B4:
        c.V0 = m.ReadU32(c.S2 + 164u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 15u;
        if (c.V1 != c.V0) goto L_800138DC;
        c.A0 = m.ReadU32(c.S1 + 488u);
        c.RA = 2147563704u;
        MediEvil_game.func_80056A18(c, m);
    L_800138DC:
        c.V0 = m.ReadU32(c.S2 + 164u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 11u;
        if (c.V1 != c.V0) goto L_80013914;
        c.A0 = m.ReadU32(c.S1 + 236u);
        c.RA = 2147563740u;
        MediEvil_game.func_80056A18(c, m);
    L_80013914:
        c.A0 = m.ReadU32(c.S1 + 228u);
        if (c.A0 == 0u) goto L_80013958;
        c.RA = 2147563764u;
        MediEvil_game.func_80058E2C(c, m);
    L_80013958:
        c.RA = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP += 32u;
        return;
    }
}
