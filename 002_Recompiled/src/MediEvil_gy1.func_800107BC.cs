/*
 * Clears the byte at +92 of the object at record+116, calls func_80048548 with 217 and 1, and pops
 * func_800105DC's 48-byte frame; func_800107CC differs only in passing 212.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_800107BC
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800107BC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.A0 = 217;
        c.V0 = a.ReadU32(c.V0 + 116);
        c.A1 = 1;
        // The clear comes before the call, so func_80048548 already sees this byte as 0.
        a.WriteU8(c.V0 + 92, (byte)0)/*0x0000005C:{(gp+5C),(gp-798CD)}*/;
        c.RA = 2147551212;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }
}
