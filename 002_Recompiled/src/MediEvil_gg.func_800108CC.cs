/*
 * Decides the next step for the current object from its timer and a point returned by
 * func_80048DB8, ending with func_80046D74(code, 1) unless the point is accepted. A negative
 * halfword at 98 gives code 17 at once, and no point gives code 1. Otherwise the point is copied
 * into the offset-144 record and dotted with the object's halfwords at 20, 26 and 32, using the
 * differences from the object's words 36–44: a negative sum gives code 16, and a short squared
 * distance gives code 17. Any other result writes the point into the offset-128 record and sets
 * flag bits instead. V0 is 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800108CC(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            // The 64-byte frame holds S0–S2 and RA at SP+48..60, the three factors at SP+16..24
            // and the three differences at SP+32..40.
            c.SP = c.SP - 64;
            cm.WriteU32((uint)(c.SP + 56), (uint)c.S2);
            c.S2 = 528482304;
            c.A3 = cm.ReadU32((uint)(c.S2 + 164));
            cm.WriteU32((uint)(c.SP + 60), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 52), (uint)c.S1);
            cm.WriteU32((uint)(c.SP + 48), (uint)c.S0);
            c.S0 = cm.ReadU32((uint)(c.A3 + 144));
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.A3 + 98));
            c.S1 = cm.ReadU32((uint)(c.A3 + 128));
            // Halfword 98 is sign-extended, so values 32768–65535 count as negative and send code
            // 17.
            if ((int)c.V0 >= 0) {
                c.A0 = 0;
            }
            else {
                c.A0 = 0;
                c.A0 = 17;
                goto block_2;
            }
            c.A1 = cm.ReadU32((uint)(c.A3 + 140));
            c.A2 = c.A3 + 16;
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 2147551512;
            MediEvil_game.func_80048DB8(c, m);
            c.V1 = c.V0;
            // A zero result leaves A0 at 1 and falls through to the shared func_80046D74 call.
            if (c.V1 == 0) {
                c.A0 = 1;
            }
            else {
                c.A0 = 1;
                c.A3 = cm.ReadU32((uint)(c.S2 + 164));
                c.V0 = cm.ReadU32((uint)(c.A3 + 140));
                // The pointer from func_80048DB8 is kept as word 0 of the offset-140 record. Its
                // words 36, 40 and 44 are copied to words 4, 8 and 12 of the offset-144 record
                // (S0), and the comparisons below read them back from there.
                cm.WriteU32((uint)(c.V0 + 0), (uint)c.V1);
                c.V0 = cm.ReadU32((uint)(c.A3 + 140));
                c.V0 = cm.ReadU32((uint)(c.V0 + 0));
                c.V0 = cm.ReadU32((uint)(c.V0 + 36));
                cm.WriteU32((uint)(c.S0 + 4), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.A3 + 140));
                c.V0 = cm.ReadU32((uint)(c.V0 + 0));
                c.V0 = cm.ReadU32((uint)(c.V0 + 40));
                cm.WriteU32((uint)(c.S0 + 8), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.A3 + 140));
                c.V0 = cm.ReadU32((uint)(c.V0 + 0));
                c.V0 = cm.ReadU32((uint)(c.V0 + 44));
                cm.WriteU32((uint)(c.S0 + 12), (uint)c.V0);
                c.A0 = (uint)(short)cm.ReadU16((uint)(c.A3 + 20));
                cm.WriteU32((uint)(c.SP + 16), (uint)c.A0);
                c.A1 = (uint)(short)cm.ReadU16((uint)(c.A3 + 26));
                cm.WriteU32((uint)(c.SP + 20), (uint)c.A1);
                c.A2 = (uint)(short)cm.ReadU16((uint)(c.A3 + 32));
                cm.WriteU32((uint)(c.SP + 24), (uint)c.A2);
                c.V0 = cm.ReadU32((uint)(c.S0 + 4));
                c.V1 = cm.ReadU32((uint)(c.A3 + 36));
                c.V0 = c.V0 - c.V1;
                // Each product keeps only its low 32 bits from LO, so the three-term sum wraps on
                // overflow before the sign test.
                long tmp_times = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)tmp_times;
                c.HI = (uint)(tmp_times >> 32);
                cm.WriteU32((uint)(c.SP + 32), (uint)c.V0);
                c.V0 = cm.ReadU32((uint)(c.S0 + 8));
                c.V1 = cm.ReadU32((uint)(c.A3 + 40));
                c.T0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long tmp_times_0 = (long)(int)c.A1 * (long)(int)c.V0;
                c.LO = (uint)tmp_times_0;
                c.HI = (uint)(tmp_times_0 >> 32);
                cm.WriteU32((uint)(c.SP + 36), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A3 + 44));
                c.V0 = cm.ReadU32((uint)(c.S0 + 12));
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long tmp_times_1 = (long)(int)c.A2 * (long)(int)c.V0;
                c.LO = (uint)tmp_times_1;
                c.HI = (uint)(tmp_times_1 >> 32);
                cm.WriteU32((uint)(c.SP + 40), (uint)c.V0);
                // For example, factors (1, 0, 0) and differences (−5, 9, 9) sum to −5, so code 16
                // is sent; a sum of zero counts as non-negative.
                c.V0 = c.T0 + c.A0;
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
                if ((int)c.V0 < 0) {
                    c.A0 = 16;
                }
                else {
                    c.A0 = 16;
                    c.V0 = cm.ReadU32((uint)(c.A3 + 36));
                    c.V1 = cm.ReadU32((uint)(c.S0 + 4));
                    c.V0 = c.V0 - c.V1;
                    // Only the first and third differences are squared; the middle component plays
                    // no part in this distance test.
                    long tmp_times_2 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)tmp_times_2;
                    c.HI = (uint)(tmp_times_2 >> 32);
                    c.V0 = cm.ReadU32((uint)(c.A3 + 44));
                    c.V1 = cm.ReadU32((uint)(c.S0 + 12));
                    c.A0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long tmp_times_3 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)tmp_times_3;
                    c.HI = (uint)(tmp_times_3 >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A0 + c.V1;
                    // The compare is unsigned. Differences (3, 5) give 9 + 25 = 34, below 50, so
                    // code 17 is sent, while (5, 5) give 50 and pass on.
                    c.V0 = (c.V0 < 50 ? 1u : 0u);
                    if (c.V0 != 0) {
                        c.A0 = 17;
                    }
                    else {
                        c.A0 = 17;
                        c.V0 = cm.ReadU16((uint)(c.S0 + 4));
                        // The low halfwords of the point's three words go to halfwords 8, 10 and
                        // 12 of the offset-128 record.
                        cm.WriteU16((uint)(c.S1 + 8), (ushort)c.V0);
                        c.V0 = cm.ReadU16((uint)(c.S0 + 8));
                        cm.WriteU16((uint)(c.S1 + 10), (ushort)c.V0);
                        c.V0 = cm.ReadU32((uint)(c.S1 + 0));
                        c.V1 = cm.ReadU16((uint)(c.S0 + 12));
                        // 1281 sets bits 0, 8 and 10 of that record's word 0, and this path skips
                        // func_80046D74.
                        c.V0 = c.V0 | 1281;
                        cm.WriteU32((uint)(c.S1 + 0), (uint)c.V0);
                        cm.WriteU16((uint)(c.S1 + 12), (ushort)c.V1);
                        goto block_12;
                    }
                }
            }
            // This is the shared exit for codes 1, 16 and 17, each sent with A1 = 1.
            block_2: ;
            c.A1 = 1;
            c.RA = 2147551884;
            MediEvil_game.func_80046D74(c, m);
            block_12: ;
            c.V0 = 0;
            c.RA = cm.ReadU32((uint)(c.SP + 60));
            c.S2 = cm.ReadU32((uint)(c.SP + 56));
            c.S1 = cm.ReadU32((uint)(c.SP + 52));
            c.S0 = cm.ReadU32((uint)(c.SP + 48));
            c.SP = c.SP + 64;
            return;
        }
    }
}
