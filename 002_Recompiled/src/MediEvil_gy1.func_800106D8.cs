/*
 * Repeats the func_800105DC case that calls func_80049D68 on record+16 and record+36. Only when
 * bit 0 of the output at SP+32 is set does it call func_8003C74C with the record's halfwords at
 * +20, +26 and +32. It then passes 213 or 214, taken from func_800A43B8's low bit, to
 * func_80048548 with 1. It writes SP+16 to SP+36 and pops 48 bytes, relying on func_800105DC's
 * frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_800106D8
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800106D8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.A0 = 1;
        c.A1 = c.SP + 32;
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        c.A2 = c.SP + 36;
        c.A3 = c.V0 + 16;
        c.V0 = c.V0 + 36;
        a.WriteU32(c.SP + 16, c.V0);
        c.RA = 2147550972;
        MediEvil_game.func_80049D68(c, m);
        c.V0 = a.ReadU32(c.SP + 32);
        c.V0 = c.V0 & 1;
        if(c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            // S0 was set before func_80049D68 and survives the call, so it still addresses the
            // base.
            c.A0 = a.ReadU32(c.S0 + 164);
            c.A1 = (uint)(short)a.ReadU16(c.A0 + 20);
            c.A2 = (uint)(short)a.ReadU16(c.A0 + 26);
            c.A3 = (uint)(short)a.ReadU16(c.A0 + 32);
            a.WriteU32(c.SP + 16, c.V0);
            a.WriteU32(c.SP + 20, 0);
            c.RA = 2147551024;
            MediEvil_game.func_8003C74C(c, m);
        }
        c.RA = 2147551032;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 1;
        c.A0 = c.V0 + 213;
        c.A1 = 1;
        c.RA = 2147551212;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }
}
