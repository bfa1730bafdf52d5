/*
 * Sets the halfword at offset 98 of the record whose pointer sits at base 528482304 + 164: it
 * becomes 5 when the record's byte at +92 is 8 or 9, and otherwise func_800A43B8's result mod 150.
 * It then clears word 24 of the sub-record at record+140 and uses byte +92 to index a 13-entry
 * jump table. Matched entries run case blocks whose bodies repeat func_800106A0 through
 * func_800107EC; most end in func_80048548 with a code in A0 and 1 in A1. Any other entry goes to
 * Dispatcher.Call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

//
// Filename : func_800105DC
// 
public static partial class MediEvil_gy1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800105DC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Call-clobbered registers
        // T0,T1,T2,T3,T4,T5,T6,T7,T8,T9,V0,V1,A0,A1,A2,A3,LO,HI

        c.SP = c.SP - 48;
        // Pushes a 48-byte frame with S0 at SP+40 and RA at SP+44, which are restored at L8. SP+16
        // and SP+20 carry extra call arguments, and SP+24 to SP+36 receive outputs from called
        // methods.
        a.WriteU32(c.SP + 40, c.S0);
        // S0 holds the base across calls, because called methods save and restore it just as this
        // one does.
        c.S0 = 528482304;
        c.V1 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 44, c.RA);
        c.V0 = a.ReadU8(c.V1 + 92)/*0x0000005C:{(gp+5C),(gp-798F5)}*/;
        // Subtracting 8 and testing unsigned < 2 accepts only 8 and 9; a byte of 7 wraps to
        // 4294967295 and fails.
        c.V0 = c.V0 - 8;
        c.V0 = (c.V0 < 2 ? 1u : 0u);
        if(c.V0 != 0)
        {
            c.V0 = 5;
        }
        else
        {
            c.V0 = 5;
            c.RA = 2147550736;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            {
                // This signed multiply by 458129845 keeps HI, and HI shifted right by 4 and
                // corrected by the sign bit gives q = V0/150. The next lines rebuild 150*q as
                // ((q*5)*16 - q*5)*2, so V0 becomes V0 mod 150 with the sign of V0. For example,
                // 400 gives q = 2 and 100.
                var tmp = (long)((int)c.V0) * (long)((int)c.V1); c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = c.V0 - c.A0;
        }
        // In the first branch V1 still holds the record pointer from the first load, so both
        // branches store into the same record.
        a.WriteU16(c.V1 + 98, (ushort)c.V0)/*0x00000062:{(gp+62),(gp-798E5)}*/;
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V1 + 140);
        // Word 24 of the sub-record is cleared here, and func_8001087C treats a zero there as the
        // state in which it calls func_8004A184.
        a.WriteU32(c.V0 + 24, 0)/*0x00000018:{(gp+18),(gp-798E9)}*/;
        c.V0 = a.ReadU8(c.V1 + 92)/*0x0000005C:{(gp+5C),(gp-798F5)}*/;
        // (byte - 2) is sign-extended from 8 bits, so the unsigned < 13 test passes only for bytes
        // 2 to 14, giving indices 0 to 12. Bytes 0, 1 and 130 upward turn negative (huge
        // unsigned), and bytes 15 to 129 give 13 or more; all of these skip to L8.
        c.V0 = c.V0 - 2;
        c.V0 = c.V0 << 24;
        c.V1 = (uint)((int)c.V0 >> 24);
        c.V0 = (c.V1 < 13 ? 1u : 0u);
        if(c.V0 == 0)
        {
            c.V0 = 2147549184;
        }
        else
        {
            c.V0 = 2147549184;
            c.V0 = c.V0 + 24;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            // The entry is the word at 2147549208 + 4*index; for example, byte 5 gives index 3 and
            // reads offset 12.
            c.V0 = a.ReadU32(c.V1);
            uint switchValue177 = c.V0;
            if(switchValue177 <= 2147550936) { if(switchValue177 == 2147550880) { goto L0_looporcontinue; } if(switchValue177 == 2147550924) { goto L1_looporcontinue; } if(switchValue177 == 2147550936) { goto L2_looporcontinue; } } else if(switchValue177 <= 2147551164) { if(switchValue177 == 2147551048) { goto L3_looporcontinue; } if(switchValue177 == 2147551164) { goto L4_looporcontinue; } } else { if(switchValue177 == 2147551180) { goto L5_looporcontinue; } if(switchValue177 == 2147551212) { goto L8_looporcontinue; } }
            // For an entry matching none of the seven blocks, this method returns right after
            // Dispatcher.Call without restoring RA, S0 or SP.
            Dispatcher.Call(c, m, c.V0);
            return;
            L0_looporcontinue: ;
            c.RA = 2147550888;
            MediEvil_game.func_800A43B8(c, m);
            // Adding the sign bit, shifting arithmetically right 1 and then left 1 rounds V0
            // toward zero to an even number, so V0 minus it is V0 mod 2. For example, 7 gives A0 =
            // 214 and -7 gives A0 = 212.
            c.V1 = c.V0 >> 31;
            c.V1 = c.V0 + c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 213;
            c.A0 = c.V0 & 65535;
            c.A1 = 1;
            goto L7_looporcontinue;
            L1_looporcontinue: ;
            c.A0 = 216;
            c.A1 = 1;
            goto L7_looporcontinue;
            L2_looporcontinue: ;
            c.A0 = 1;
            // func_80049D68 receives 1, output slots SP+32 and SP+36, record+16, and record+36 as
            // a fifth argument stored at SP+16.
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
                c.A0 = a.ReadU32(c.S0 + 164);
                // The sign-extended halfwords at +20, +26 and +32 go in A1 to A3, with 1 and 0 as
                // stack arguments at SP+16 and SP+20.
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
            // Only bit 0 is used here, so this case passes 213 or 214 and never 212.
            c.V0 = c.V0 & 1;
            c.A0 = c.V0 + 213;
            c.A1 = 1;
            goto L7_looporcontinue;
            L3_looporcontinue: ;
            c.S0 = 528482304;
            c.V0 = 2148466688;
            // The pointer at +1328 of the object named by this global word supplies the words at
            // +36, +40 and +44, which are copied to +8, +12 and +16 of the sub-record.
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
            // func_8003B088 gets the copied triple at sub-record+8, record+36, output slot SP+24
            // and 0. The halfword it leaves at SP+26 goes to sub-record+78.
            c.A0 = a.ReadU32(c.A1 + 140);
            c.A1 = c.A1 + 36;
            c.A0 = c.A0 + 8;
            c.RA = 2147551140;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = a.ReadU32(c.S0 + 164);
            c.V1 = a.ReadU32(c.V0 + 140);
            c.V0 = a.ReadU16(c.SP + 26);
            a.WriteU16(c.V1 + 78, (ushort)c.V0)/*0x0000004E:{(gp+4E),(gp-798BB)}*/;
            // This case makes no func_80048548 call.
            goto L8_looporcontinue;
            L4_looporcontinue: ;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A0 = 217;
            goto L6_looporcontinue;
            L5_looporcontinue: ;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A0 = 212;
            L6_looporcontinue: ;
            // The byte at +92 of the object at record+116 is cleared before func_80048548 runs
            // with 217 (from L4) or 212 (from L5).
            c.V0 = a.ReadU32(c.V0 + 116);
            c.A1 = 1;
            a.WriteU8(c.V0 + 92, (byte)0)/*0x0000005C:{(gp+5C),(gp-798CD)}*/;
            L7_looporcontinue: ;
            c.RA = 2147551212;
            MediEvil_game.func_80048548(c, m);
        }
        L8_looporcontinue: ;
        // Restores RA and S0 and pops the 48-byte frame; func_800106A0 through func_800107EC end
        // with these same three lines.
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 48;
    }
}
