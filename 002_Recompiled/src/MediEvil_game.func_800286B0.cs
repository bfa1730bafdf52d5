/*
 * Finishes one inner step: it calls func_800289A0 with S2, moves the 156-byte cursors S0, S5 and
 * S2, and either loops again or advances the 488-byte outer cursors.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800286B0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.A0 = c.S2;
        c.RA = 2147649208u;
        func_800289A0(c, m);
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 156u;
        c.S5 = c.S5 + 156u;
        // An S4 below 3 continues the inner loop; otherwise S7 is stepped and tested against 6.
        c.V0 = (uint)((int)c.S4 < 3 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S2 = c.S2 + 156u;
            func_80028434(c, m);
            return;
        }
        c.S2 = c.S2 + 156u;
        c.S7 = c.S7 + 1u;
        c.S3 = c.S3 + 488u;
        c.V0 = (uint)((int)c.S7 < 6 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S1 = c.S1 + 488u;
            func_80028410(c, m);
            return;
        }
        c.S1 = c.S1 + 488u;
        // When the outer loop is done, the nine saved registers are restored and the 64-byte frame
        // is popped.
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
