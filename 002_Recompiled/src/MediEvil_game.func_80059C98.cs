/*
 * Ends a packet-building run. With S4 nonzero it continues at func_80058FD8; otherwise it stores
 * S1 at 528482304+16, then restores RA and S0 to S5 from SP+32..56 and pops the 64-byte frame. S1
 * must be stored before its reload.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80059C98(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        c.At = 528482304u;
        a.WriteU32(c.At + 16u, c.S1);
        c.RA = a.ReadU32(c.SP + 56u);
        c.S5 = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }
}
