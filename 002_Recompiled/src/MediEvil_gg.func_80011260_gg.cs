/*
 * Runs func_80011250 from just after its frame is reserved. The caller must already have moved SP
 * down 48 bytes, saved S0 at SP+40, set S0 to the fixed base 528482304, and loaded V1 with the
 * current object from word 164 of that base, because only RA is saved here. The rest (the timer at
 * offset 98, the state 5 and state 7 setups, and the epilogue that restores both registers and
 * releases the frame) is the same as in func_80011250.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011260_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            cm.WriteU32((uint)(c.SP + 44), (uint)c.RA);
            // V1 must be the current object here, because the state byte at 92 is read through it
            // before any reload.
            c.V0 = cm.ReadU8((uint)(c.V1 + 92));
            c.V0 = c.V0 - 8;
            c.V0 = (c.V0 < 2 ? 1u : 0u);
            if (c.V0 != 0) {
                c.V0 = 5;
            }
            else {
                c.V0 = 5;
                c.RA = 2147553924;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 3054174208;
                c.V1 = c.V1 | 24759;
                // Quotient by 360 through the negative-as-signed multiplier 3054198967, with V0
                // added to the high word before the shift by 8; for example, 1080 gives quotient 3
                // and remainder 0.
                long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)tmp_times;
                c.HI = (uint)(tmp_times >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.A0 = c.T1 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 8);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 3;
                // Reloads the object, since the call to func_800A43B8 overwrote V1 with the
                // multiplier.
                c.V1 = cm.ReadU32((uint)(c.S0 + 164));
                c.V0 = c.V0 - c.A0;
            }
            cm.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
            c.S0 = 528482304;
            c.T0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = cm.ReadU32((uint)(c.T0 + 140));
            cm.WriteU32((uint)(c.V0 + 24), 0);
            c.V0 = cm.ReadU32((uint)(c.T0 + 8));
            c.V1 = cm.ReadU32((uint)(c.T0 + 128));
            c.V0 = cm.ReadU32((uint)(c.V0 + 52));
            cm.WriteU32((uint)(c.V1 + 104), (uint)c.V0);
            // Signed state byte: 5 takes the func_80049D68 path, 7 takes the func_8003B088 path,
            // and anything else gets only the common work.
            c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.T0 + 92));
            c.V0 = 5;
            if (c.V1 == c.V0) {
                c.V0 = 7;
            }
            else {
                c.V0 = 7;
                if (c.V1 == c.V0) {
                    c.A0 = c.T0 + 36;
                    goto block_5;
                }
                c.A0 = c.T0 + 36;
                goto block_10;
            }
            c.A0 = 1;
            c.A1 = c.SP + 32;
            c.A2 = c.SP + 36;
            c.A3 = c.T0 + 16;
            c.V0 = c.T0 + 36;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.V0);
            c.RA = 2147554092;
            MediEvil_game.func_80049D68(c, m);
            // Only bit 0 of the word func_80049D68 wrote at SP+32 is tested.
            c.V0 = cm.ReadU32((uint)(c.SP + 32));
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                c.A0 = cm.ReadU32((uint)(c.S0 + 164));
                c.A1 = (uint)(short)cm.ReadU16((uint)(c.A0 + 20));
                c.A2 = (uint)(short)cm.ReadU16((uint)(c.A0 + 26));
                c.A3 = (uint)(short)cm.ReadU16((uint)(c.A0 + 32));
                cm.WriteU32((uint)(c.SP + 16), (uint)c.V0);
                cm.WriteU32((uint)(c.SP + 20), 0);
                c.RA = 2147554144;
                MediEvil_game.func_8003C74C(c, m);
            }
            c.RA = 2147554152;
            MediEvil_game.func_800A43B8(c, m);
            // A result whose low two bits are 00 picks code 126; any other, such as 6 (binary
            // 110), picks 137.
            c.V0 = c.V0 & 3;
            if (c.V0 != 0) {
                c.A0 = 137;
            }
            else {
                c.A0 = 137;
                c.A0 = 126;
            }
            c.A1 = 1;
            c.RA = 2147554176;
            MediEvil_game.func_80048548(c, m);
            goto block_10;
            block_5: ;
            c.A2 = c.SP + 24;
            c.V0 = 2148466688;
            c.V1 = cm.ReadU32((uint)(c.T0 + 128));
            c.A1 = cm.ReadU32((uint)(c.V0 - 9412));
            c.V0 = 150;
            // 150 replaces the word 104 copied in the common part.
            cm.WriteU32((uint)(c.V1 + 104), (uint)c.V0);
            c.A1 = cm.ReadU32((uint)(c.A1 + 1328));
            c.A3 = 0;
            c.A1 = c.A1 + 36;
            c.RA = 2147554224;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = cm.ReadU32((uint)(c.V0 + 140));
            c.V0 = cm.ReadU16((uint)(c.SP + 26));
            // Stores the halfword at SP+26 of func_8003B088's output at offset 78 of the
            // offset-140 record.
            cm.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
            block_10: ;
            c.RA = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 48;
            return;
        }
    }
}
