/*
 * Copies the words at +36, +40 and +44 of the object reached through the pointer at +1328 (from
 * the global at 2148466688 - 9412) into +8, +12 and +16 of the sub-record at record+140. It passes
 * that triple, record+36, output slot SP+24 and 0 to func_8003B088, and stores the halfword left
 * at SP+26 into sub-record+78. It pops func_800105DC's 48-byte frame and makes no func_80048548
 * call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_80010748
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010748(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.S0 = 528482304;
        c.V0 = 2148466688;
        c.A0 = a.ReadU32(c.V0 - 9412);
        c.A1 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.A0 + 1328);
        c.V1 = a.ReadU32(c.A1 + 140);
        c.V0 = a.ReadU32(c.V0 + 36)/*0x00000024:{(gp+24),(gp-798DD)}*/;
        a.WriteU32(c.V1 + 8, c.V0);
        c.V0 = a.ReadU32(c.A0 + 1328);
        c.V1 = a.ReadU32(c.A1 + 140);
        c.V0 = a.ReadU32(c.V0 + 40)/*0x00000028:{(gp+28),(gp-798D9)}*/;
        c.A2 = c.SP + 24;
        a.WriteU32(c.V1 + 12, c.V0);
        c.V0 = a.ReadU32(c.A0 + 1328);
        c.V1 = a.ReadU32(c.A1 + 140);
        c.V0 = a.ReadU32(c.V0 + 44)/*0x0000002C:{(gp+2C),(gp-798D5)}*/;
        c.A3 = 0;
        a.WriteU32(c.V1 + 16, c.V0);
        c.A0 = a.ReadU32(c.A1 + 140);
        c.A1 = c.A1 + 36;
        c.A0 = c.A0 + 8;
        c.RA = 2147551140;
        MediEvil_game.func_8003B088(c, m);
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.V0 + 140);
        c.V0 = a.ReadU16(c.SP + 26);
        a.WriteU16(c.V1 + 78, (ushort)c.V0)/*0x0000004E:{(gp+4E),(gp-798BB)}*/;
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }
}
