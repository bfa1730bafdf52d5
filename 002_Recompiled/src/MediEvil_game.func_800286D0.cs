/*
 * Advances the outer loop: it steps S7 and moves S3 and S1 by 488 bytes. It then either restarts
 * at func_80028410 or returns.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800286D0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        // Outer iterations continue while the signed S7 stays below 6.
        c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;
        // Once 6 is reached, the registers saved in the 64-byte frame are restored.
        c.RA = mem.ReadU32(c.SP + 56u);
        c.S7 = mem.ReadU32(c.SP + 52u);
        c.S6 = mem.ReadU32(c.SP + 48u);
        c.S5 = mem.ReadU32(c.SP + 44u);
        c.S4 = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
}
