/*
 * Steps a state kept in word 24 of the sub-record at record+140, using words +104, +108 and +112
 * of the object at record+8. A negative halfword at record+98, or a func_800A43B8 result divisible
 * by 480, exits through func_80046D74 with 2 or 13. When word 24 is 0 it stores func_8004A184's
 * result there, and a 0 result sends 5 to func_80046D74; when word 24 is nonzero, func_8004A2E0's
 * result replaces it. V0 is 0 on every return.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_8001087C
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001087C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.SP = c.SP - 40;
        // The 40-byte frame holds S0 at SP+24, S1 at SP+28 and RA at SP+32, and SP+16 carries
        // func_8004A2E0's fifth argument.
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = 528482304;
        c.V0 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 98)/*0x00000062:{(gp+62),(gp-798E5)}*/;
        c.S0 = a.ReadU32(c.V0 + 8)/*0x00000008:{(gp+8),(gp-798F5)}*/;
        if((int)c.V1 >= 0)
        {
            c.A0 = 2;
            goto L1_looporcontinue;
        }
        c.A0 = 2;
        L0_looporcontinue: ;
        // This is the common exit for early cases: A0 holds 2, 13 or 5, and func_80046D74 gets A1
        // = 1.
        Interrupts.Poll(c, m);
        c.A1 = 1;
        c.RA = 2147551404;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L3_looporcontinue;
        L1_looporcontinue: ;
        c.RA = 2147551420;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 2290614272;
        c.V1 = c.V1 | 34953;
        {
            // Multiplying by 2290649225, read as signed, keeps HI; adding V0, shifting right 8 and
            // correcting for sign gives q = V0/480. ((q*16 - q)*32) rebuilds 480*q, so equality
            // means V0 mod 480 is 0. For example, 960 matches but 961 does not.
            var tmp = (long)((int)c.V0) * (long)((int)c.V1); c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
        }
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = c.T0 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 8);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 5;
        if(c.V0 == c.V1)
        {
            c.A0 = 13;
            goto L0_looporcontinue;
        }
        c.A0 = 13;
        c.V0 = a.ReadU32(c.S1 + 164);
        c.A0 = a.ReadU32(c.V0 + 140);
        c.V0 = a.ReadU32(c.A0 + 24)/*0x00000018:{(gp+18),(gp-798E9)}*/;
        if(c.V0 != 0)
        {
            c.A3 = c.A0 + 28;
        }
        else
        {
            c.A3 = c.A0 + 28;
            c.A1 = a.ReadU32(c.S0 + 104);
            c.A0 = a.ReadU32(c.A0);
            c.A2 = a.ReadU32(c.S0 + 108);
            c.A0 = c.A0 + 36;
            c.RA = 2147551524;
            MediEvil_game.func_8004A184(c, m);
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.V1 + 140);
            // The result is stored even when it is 0, so a failed func_8004A184 leaves word 24 at
            // 0 and the next call takes this branch again.
            if(c.V0 != 0)
            {
                a.WriteU32(c.V1 + 24, c.V0)/*0x00000018:{(gp+18),(gp-798E9)}*/;
                goto L2_looporcontinue;
            }
            a.WriteU32(c.V1 + 24, c.V0)/*0x00000018:{(gp+18),(gp-798E9)}*/;
            c.A0 = 5;
            goto L0_looporcontinue;
        }
        c.A0 = a.ReadU32(c.A0);
        c.V0 = 1025;
        a.WriteU32(c.SP + 16, c.V0);
        c.A1 = a.ReadU32(c.S0 + 112);
        c.A2 = a.ReadU32(c.S0 + 108);
        c.A0 = c.A0 + 36;
        c.RA = 2147551580;
        MediEvil_game.func_8004A2E0(c, m);
        c.V1 = a.ReadU32(c.S1 + 164);
        c.A0 = c.V0;
        c.V1 = a.ReadU32(c.V1 + 140);
        c.V0 = 0;
        // A zero result from func_8004A2E0 clears word 24, which sends the following call back to
        // func_8004A184.
        if(c.A0 == 0)
        {
            a.WriteU32(c.V1 + 24, c.A0)/*0x00000018:{(gp+18),(gp-798E9)}*/;
            goto L3_looporcontinue;
        }
        a.WriteU32(c.V1 + 24, c.A0)/*0x00000018:{(gp+18),(gp-798E9)}*/;
        L2_looporcontinue: ;
        c.V0 = 0;
        L3_looporcontinue: ;
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
}
