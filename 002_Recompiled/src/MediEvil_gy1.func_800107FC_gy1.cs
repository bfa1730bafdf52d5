/*
 * When the signed byte at record+92 is 5, this calls func_80049D68 with 1, output slots SP+24 and
 * SP+28, record+16, and record+36 as a fifth argument at SP+16. If bit 0 of the SP+24 output is
 * set, it ORs 1025 into the word at the pointer held at record+128. For any other byte it touches
 * only its own 40-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_800107FC
// GY1-SPECIFIC
//
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800107FC_gy1(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, c.S0);
        c.S0 = 528482304;
        c.A3 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 36, c.RA);
        c.V1 = (uint)(sbyte)a.ReadU8(c.A3 + 92)/*0x0000005C:{(gp+5C),(gp-798F5)}*/;
        c.V0 = 5;
        if(c.V1 != c.V0)
        {
            c.V0 = c.A3 + 36;
        }
        else
        {
            c.V0 = c.A3 + 36;
            c.A0 = 1;
            c.A1 = c.SP + 24;
            c.A2 = c.SP + 28;
            c.A3 = c.A3 + 16;
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147551288;
            MediEvil_game.func_80049D68(c, m);
            c.V0 = a.ReadU32(c.SP + 24);
            c.V0 = c.V0 & 1;
            if(c.V0 != 0)
            {
                // The record pointer is reloaded through S0 because A3 was overwritten with
                // record+16 and is not kept across the call.
                c.V0 = a.ReadU32(c.S0 + 164);
                c.V1 = a.ReadU32(c.V0 + 128);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 | 1025;
                a.WriteU32(c.V1, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }
}
