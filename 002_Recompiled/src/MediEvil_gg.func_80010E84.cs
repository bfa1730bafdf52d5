/*
 * Resets the current object's timer and offset-140 record, then applies a setup picked by its
 * signed state byte at 92. Halfword 98 becomes 5 for states 8 and 9, or a func_800A43B8 value
 * modulo 450 otherwise. Word 24 of the offset-140 record is cleared, bit 0 of halfword 174 is set,
 * and word 100 of the offset-8 record is copied to word 48. State 13 clears bits 2–3 of byte 52
 * and sets bit 1 of word 80 and bit 15 of word 84, and state 14 reverses those. State 7 feeds a
 * position from the global record's offset-1328 object to func_8003B088, and all other states stop
 * there.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010E84(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 32;
            cm.WriteU32((uint)(c.SP + 24), (uint)c.S0);
            c.S0 = 528482304;
            c.V1 = cm.ReadU32((uint)(c.S0 + 164));
            cm.WriteU32((uint)(c.SP + 28), (uint)c.RA);
            c.V0 = cm.ReadU8((uint)(c.V1 + 92));
            c.V0 = c.V0 - 8;
            // Unsigned test of byte − 8 below 2, so only 8 and 9 take the fixed value; 7, for
            // example, wraps to 4294967295 and fails.
            c.V0 = (c.V0 < 2 ? 1u : 0u);
            if (c.V0 == 0) {
                c.V0 = 5;
            }
            else {
                c.V0 = 5;
                cm.WriteU16((uint)(c.V1 + 98), (ushort)c.V0);
                goto block_3;
            }
            c.RA = 2147552960;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2443313152;
            c.V1 = c.V1 | 46021;
            // Divides by 450 as in func_80010D2C: 900 gives quotient 2 and remainder 0, and 1
            // gives quotient 0 and remainder 1.
            long tmp_times = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)tmp_times;
            c.HI = (uint)(tmp_times >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 8);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 5;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 1;
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = c.V0 - c.V1;
            cm.WriteU16((uint)(c.A0 + 98), (ushort)c.V0);
            c.S0 = 528482304;
            block_3: ;
            c.A1 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = cm.ReadU32((uint)(c.A1 + 140));
            cm.WriteU32((uint)(c.V0 + 24), 0);
            c.V0 = cm.ReadU32((uint)(c.A1 + 124));
            c.V1 = cm.ReadU32((uint)(c.V0 + 4));
            c.V0 = cm.ReadU16((uint)(c.V1 + 174));
            // Sets bit 0 of halfword 174 in the record reached through offsets 124 and 4.
            c.V0 = c.V0 | 1;
            cm.WriteU16((uint)(c.V1 + 174), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A1 + 8));
            c.V1 = cm.ReadU32((uint)(c.A1 + 140));
            c.V0 = cm.ReadU32((uint)(c.V0 + 100));
            cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
            // The state byte is sign-extended here, unlike the unsigned read for the 8/9 test, so
            // values 128–255 count as negative and reach no setup.
            c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.A1 + 92));
            c.V0 = 13;
            if (c.V1 == c.V0) {
                // State 13 skips the nested tests and runs the block that follows the outer
                // branch.
                c.V0 = ((int)c.V1 < 14 ? 1u : 0u);
            }
            else {
                c.V0 = ((int)c.V1 < 14 ? 1u : 0u);
                if (c.V0 == 0) {
                    c.V0 = 7;
                }
                else {
                    c.V0 = 7;
                    if (c.V1 == c.V0) {
                        c.V0 = 2148466688;
                        goto block_10;
                    }
                    c.V0 = 2148466688;
                    goto block_14;
                }
                c.V0 = 14;
                if (c.V1 == c.V0) {
                    // 4294901760 | 32767 (completed in the state-14 block) has every bit set
                    // except bit 15, so it undoes state 13's 32768.
                    c.A2 = 4294901760;
                    goto block_9;
                }
                c.A2 = 4294901760;
                goto block_14;
            }
            c.V0 = cm.ReadU8((uint)(c.A1 + 52));
            c.V0 = c.V0 & 243;
            cm.WriteU8((uint)(c.A1 + 52), (byte)c.V0);
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = cm.ReadU32((uint)(c.A0 + 80));
            c.V0 = c.V0 | 2;
            cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 84));
            c.V1 = cm.ReadU32((uint)(c.A0 + 8));
            // 32768 sets bit 15 of word 84. Word 48 of the offset-140 record then gets 1.5 times
            // word 100 of the offset-8 record, rounded down, replacing the plain copy made above.
            c.V0 = 32768 | c.V0;
            cm.WriteU32((uint)(c.A0 + 84), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.V1 + 100));
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = cm.ReadU32((uint)(c.A0 + 140));
            c.V0 = c.V0 >> 1;
            cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
            goto block_14;
            block_9: ;
            c.V0 = cm.ReadU8((uint)(c.A1 + 52));
            c.A2 = c.A2 | 32767;
            // Setting bits 2 and 3 here, and clearing bit 1 of word 80, is the opposite of what
            // state 13 does.
            c.V0 = c.V0 | 12;
            cm.WriteU8((uint)(c.A1 + 52), (byte)c.V0);
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.A1 = 4294967293;
            c.V0 = cm.ReadU32((uint)(c.A0 + 80));
            c.V1 = cm.ReadU32((uint)(c.A0 + 84));
            c.V0 = c.V0 & c.A1;
            c.V1 = c.V1 & c.A2;
            cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
            cm.WriteU32((uint)(c.A0 + 84), (uint)c.V1);
            goto block_14;
            block_10: ;
            // The global record comes from 2148466688 − 9412. Words 36, 40 and 44 of the object at
            // its offset 1328 go to words 8, 12 and 16 of the offset-140 record.
            c.A0 = cm.ReadU32((uint)(c.V0 - 9412));
            c.V0 = cm.ReadU32((uint)(c.A0 + 1328));
            c.V1 = cm.ReadU32((uint)(c.A1 + 140));
            c.V0 = cm.ReadU32((uint)(c.V0 + 36));
            cm.WriteU32((uint)(c.V1 + 8), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 1328));
            c.V1 = cm.ReadU32((uint)(c.A1 + 140));
            c.V0 = cm.ReadU32((uint)(c.V0 + 40));
            c.A2 = c.SP + 16;
            cm.WriteU32((uint)(c.V1 + 12), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 1328));
            c.V1 = cm.ReadU32((uint)(c.A1 + 140));
            c.V0 = cm.ReadU32((uint)(c.V0 + 44));
            c.A3 = 0;
            cm.WriteU32((uint)(c.V1 + 16), (uint)c.V0);
            c.A0 = cm.ReadU32((uint)(c.A1 + 140));
            c.A1 = c.A1 + 36;
            c.A0 = c.A0 + 8;
            c.RA = 2147553384;
            // func_8003B088 gets the copied triple (offset-140 record + 8), the current object's
            // offset 36, the output slot at SP+16 and 0. The halfword it leaves at SP+18 is stored
            // at offset 78.
            MediEvil_game.func_8003B088(c, m);
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = cm.ReadU32((uint)(c.V0 + 140));
            c.V0 = cm.ReadU16((uint)(c.SP + 18));
            cm.WriteU16((uint)(c.V1 + 78), (ushort)c.V0);
            block_14: ;
            c.RA = cm.ReadU32((uint)(c.SP + 28));
            c.S0 = cm.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 32;
            return;
        }
    }
}
