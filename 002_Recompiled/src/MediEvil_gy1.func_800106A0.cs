/*
 * Runs func_800105DC's first jump-table case on its own: the signed parity of func_800A43B8's
 * result picks 213, 214 or 212 for func_80048548, which is called with 1.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_800106A0
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800106A0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.RA = 2147550888;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.V0 >> 31;
        c.V1 = c.V0 + c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
        c.V1 = c.V1 << 1;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 + 213;
        c.A0 = c.V0 & 65535;
        c.A1 = 1;
        c.RA = 2147551212;
        MediEvil_game.func_80048548(c, m);
        // This pops the 48 bytes func_800105DC pushed, so SP must still be as that method left it.
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }
}
