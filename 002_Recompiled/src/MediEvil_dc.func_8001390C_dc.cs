/*
 * Chooses a value in V0 and calls func_80047210, based on a flag and the mode byte. When the
 * halfword reached through the pointer at base 2148466688 - 9432 is not 1, V0 holds the fixed base
 * 528482304. When that halfword is 1, modes 16, 13, 14 and 15 give 13, 14, 15 and 15, and any
 * other mode skips the call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_dc
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001390C_dc(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        c.V0 = (c.V0 & 0u) + 2148466688u;
        c.V0 = m.ReadU32(c.V0 - 9432u);
        c.SP -= 24u;
        m.WriteU32(c.SP + 16u, c.RA);
        c.V1 = m.ReadU16(c.V0);
        c.V0 = 1u;
        if (c.V1 != c.V0) goto L_8001395C;
        c.V0 = (c.V0 & 0u) + 528482304u;
        c.V0 = m.ReadU32(c.V0 + 164u);
        c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 92u);
        c.V0 = 16u;
        if (c.V1 == c.V0) goto L_80013964;
        c.V0 = 13u;
        if (c.V1 == c.V0) goto L_80013968;
        c.V0 = 14u;
        if (c.V1 == c.V0) goto L_8001396C;
        c.V0 = 15u;
        // For mode 15, V0 already holds 15 from the compare, so the jump goes straight to the
        // call.
        if (c.V1 != c.V0) goto L_80013974;
        goto L_80013970;
    L_8001395C:
        c.V0 = (c.V0 & 0u) + 528482304u;
        goto L_80013970;
    L_80013964:
        c.V0 = 13u;
        goto L_80013970;
    L_80013968:
        c.V0 = 14u;
        goto L_80013970;
    L_8001396C:
        c.V0 = 15u;
    L_80013970:
        c.RA = 2147563876u;
        MediEvil_game.func_80047210(c, m);
    L_80013974:
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP += 24u;
        return;
    }
}
