/*
 * Calls func_80048548 with 222 and 0 only when the halfword at the pointer stored at 2148466688 -
 * 9432 equals 1. It then always calls func_80047210, inside a 24-byte frame that saves only RA.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_8001098C
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001098C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 9432);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V1 = a.ReadU16(c.V0);
        c.V0 = 1;
        if(c.V1 != c.V0)
        {
            // A0 is set to 222 on both paths, so when func_80048548 is skipped, func_80047210 also
            // starts with A0 = 222.
            c.A0 = 222;
        }
        else
        {
            c.A0 = 222;
            c.A1 = 0;
            c.RA = 2147551668;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = 2147551676;
        MediEvil_game.func_80047210(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
