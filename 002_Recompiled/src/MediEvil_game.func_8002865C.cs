/*
 * Performs the shared record step: it bumps the index byte at S0-1, clears the halfword at S0-5,
 * and sets S0+1 and S0 from the selected 4-byte entry of the S6 table.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002865C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.S0 - 1u);
        mem.WriteU16(c.S0 - 5u, (ushort)0);
        c.V0 = c.V0 + 1u;
        mem.WriteU8(c.S0 - 1u, (byte)c.V0);
        c.RA = 2147649136u;
        func_800A43B8(c, m);
        c.V1 = mem.ReadU8(c.S0 - 1u);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S6;
        c.A0 = mem.ReadU8(c.V1 + 2u);
        c.V1 = c.A0 >> 1;
        c.V0 = c.V0 & c.V1;
        c.V1 = mem.ReadU8(c.S0 - 1u);
        c.A0 = c.A0 + c.V0;
        mem.WriteU8(c.S0 + 1u, (byte)c.A0);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S6;
        c.V0 = mem.ReadU8(c.V1 + 3u);
        mem.WriteU8(c.S0, (byte)c.V0);
        // Finishes in func_800286B0, which calls func_800289A0 and advances the loops.
        func_800286B0(c, m);
    }
}
