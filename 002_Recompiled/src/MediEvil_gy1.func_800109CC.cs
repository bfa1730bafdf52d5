/*
 * Resets the record at base+164 and fills its sub-record at +140 from the object at record+8. A
 * global word picks 62500 (when it is 2) or 12100 for the word at 2147549184 + 16796 before
 * func_80047FC8 runs. func_80046D74 then gets 2 or 1 from bit 512 of a word reached through
 * record+12. record+98 gets func_800A43B8's result mod 150, and sub-record words 0, 4 and 24 are
 * cleared while words 40 to 68 are rebuilt.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_800109CC
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800109CC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.SP = c.SP - 32;
        // The 32-byte frame holds S0 at SP+16, S1 at SP+20 and RA at SP+24; A0 = 2, set below, is
        // still 2 when func_80047FC8 runs.
        c.V0 = 528482304;
        c.V1 = 2148466688;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = a.ReadU32(c.V1 - 4564);
        c.A0 = 2;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        // S1 keeps the pointer from record+8 across every call, and each source field copied below
        // is read from that object.
        c.S1 = a.ReadU32(c.V0 + 8)/*0x00000008:{(gp+8),(gp-798F5)}*/;
        if(c.V1 != c.A0)
        {
            c.V1 = 2147549184;
        }
        else
        {
            c.V1 = 2147549184;
            c.V0 = 62500;
            goto L0_looporcontinue;
        }
        c.V0 = 12100;
        L0_looporcontinue: ;
        a.WriteU32(c.V1 + 16796, c.V0);
        c.RA = 2147551760;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 12)/*0x0000000C:{(gp+C),(gp-798F5)}*/;
        c.V0 = a.ReadU32(c.V0 + 40)/*0x00000028:{(gp+28),(gp-798D9)}*/;
        c.V0 = c.V0 & 512;
        if(c.V0 == 0)
        {
            c.A0 = 1;
        }
        else
        {
            c.A0 = 1;
            // The A0 = 1 above is overwritten, so a set bit 512 passes 2 and a clear bit passes 1.
            c.A0 = 2;
        }
        c.A1 = 1;
        c.RA = 2147551812;
        MediEvil_game.func_80046D74(c, m);
        c.S0 = 528482304;
        c.RA = 2147551820;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        {
            // This is the same 458129845 multiply and shift as in func_800105DC: V0 becomes V0 mod
            // 150 before the store at record+98. For example, 310 gives 10.
            var tmp = (long)((int)c.V0) * (long)((int)c.V1); c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
        }
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A0 = c.A0 << 1;
        c.A1 = a.ReadU32(c.V1 + 140);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98, (ushort)c.V0)/*0x00000062:{(gp+62),(gp-798E5)}*/;
        // Clearing word 24 makes func_8001087C's next run take its func_8004A184 branch.
        a.WriteU32(c.A1 + 24, 0)/*0x00000018:{(gp+18),(gp-798E9)}*/;
        c.V0 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0, 0)/*0x00000000:{(gp+0),(gp-798F9)}*/;
        c.V0 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0 + 4, 0)/*0x00000004:{(gp+4),(gp-798F5)}*/;
        c.A1 = a.ReadU32(c.V1 + 140);
        c.A0 = a.ReadU8(c.S1 + 91)/*0x0000005B:{(gp+5B),(gp-798F5)}*/;
        // func_80068788 gets the object's byte at +91 and the address 28 bytes into the
        // sub-record.
        c.A1 = c.A1 + 28;
        c.RA = 2147551928;
        MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = 32;
        a.WriteU32(c.V1 + 40, c.V0)/*0x00000028:{(gp+28),(gp-798D9)}*/;
        c.V0 = a.ReadU32(c.A2 + 140);
        c.A1 = 2148401152;
        a.WriteU32(c.V0 + 44, 0)/*0x0000002C:{(gp+2C),(gp-798D5)}*/;
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.S1 + 100)/*0x00000064:{(gp+64),(gp-798E1)}*/;
        c.A1 = c.A1 + 4576;
        a.WriteU32(c.V1 + 48, c.V0)/*0x00000030:{(gp+30),(gp-798D1)}*/;
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = 62500;
        a.WriteU32(c.V1 + 52, c.V0)/*0x00000034:{(gp+34),(gp-798CD)}*/;
        c.V1 = a.ReadU16(c.S1 + 94)/*0x0000005E:{(gp+5E),(gp-798F1)}*/;
        c.V0 = a.ReadU16(c.S1 + 96)/*0x00000060:{(gp+60),(gp-798E9)}*/;
        // Each halfword h becomes the byte offset (h*2) & 16380 into the table at 2148405728, a
        // multiple of 4 up to 16380; for example, h = 5 gives 8. The entry picked by +96 fills the
        // high half of word 56, and the entry picked by +94 the low half.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = a.ReadU32(c.A2 + 140);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 27787264;
        a.WriteU32(c.V1 + 56, c.V0)/*0x00000038:{(gp+38),(gp-798C9)}*/;
        c.V0 = a.ReadU16(c.S1 + 98)/*0x00000062:{(gp+62),(gp-798E5)}*/;
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 60, c.V0)/*0x0000003C:{(gp+3C),(gp-798C5)}*/;
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU8(c.S1 + 90)/*0x0000005A:{(gp+5A),(gp-798ED)}*/;
        a.WriteU32(c.V1 + 64, c.V0)/*0x00000040:{(gp+40),(gp-798C1)}*/;
        c.V0 = a.ReadU32(c.A2 + 140);
        a.WriteU32(c.V0 + 68, 0)/*0x00000044:{(gp+44),(gp-798BD)}*/;
        // A2 still holds the record. func_80046D74(14, 1) runs only if bit 32768 of the record's
        // word at +72 is set and the byte at +48 of the object at record+12 is 1.
        c.V0 = a.ReadU32(c.A2 + 72)/*0x00000048:{(gp+48),(gp-798B9)}*/;
        c.V0 = c.V0 & 32768;
        if(c.V0 != 0)
        {
            c.V0 = a.ReadU32(c.A2 + 12)/*0x0000000C:{(gp+C),(gp-798F5)}*/;
            c.V1 = a.ReadU8(c.V0 + 48)/*0x00000030:{(gp+30),(gp-798D1)}*/;
            c.V0 = 1;
            if(c.V1 != c.V0)
            {
                c.A0 = 14;
            }
            else
            {
                c.A0 = 14;
                c.A1 = c.V0;
                c.RA = 2147552144;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
