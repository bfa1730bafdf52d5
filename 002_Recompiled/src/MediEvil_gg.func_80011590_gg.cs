/*
 * Continues func_80011540 after the state-2 check and the first table read. The 56-byte frame with
 * RA and S0–S4 saved must be live. V0 must hold the first vector halfword, V1 the table base
 * 2148401152 + 4576, A0 the current object and A1 the fixed base 528482304. It completes the
 * vector at SP+24..28, clears word 72 of the record reached through offsets 124 and 4, walks the
 * list at 2148466688 − 6012 with the same skip rules, entry tests and func_8003C74C reactions, and
 * pops the frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011590_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            // The middle part of the vector is always 0; only the first and third parts come from
            // the table.
            cm.WriteU16((uint)(c.SP + 26), (ushort)0);
            cm.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 12));
            c.V0 = cm.ReadU8((uint)(c.V0 + 17));
            // Byte 17 of the offset-12 record times 64 selects the same table entry again for its
            // halfword at offset 2.
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + c.V1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 2));
            cm.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 124));
            c.V0 = cm.ReadU32((uint)(c.V0 + 4));
            cm.WriteU32((uint)(c.V0 + 72), 0);
            c.V0 = 2148466688;
            c.V0 = c.V0 - 6012;
            c.S1 = cm.ReadU32((uint)(c.V0 + 4));
            // For an empty list, the head's next pointer is the head itself, so the method goes
            // straight to the epilogue.
            if (c.S1 == c.V0) {
                c.S4 = c.A1 + 0;
                goto block_4;
            }
            // S4 becomes the fixed base taken from A1 and is used to reload the current object on
            // every pass.
            c.S4 = c.A1 + 0;
            c.S3 = 1;
            block_3: ;
            // Interrupts are polled at the start of each node and again for each entry.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = cm.ReadU32((uint)(c.S4 + 164));
            if (c.S1 == c.A0) {
                goto block_32;
            }
            // Bit 4 (16) of word 80 excludes a node; it is the same bit that func_800114D4 sets
            // and clears.
            c.V0 = cm.ReadU32((uint)(c.S1 + 80));
            c.V0 = c.V0 & 16;
            if (c.V0 != 0) {
                goto block_32;
            }
            c.V0 = cm.ReadU32((uint)(c.A0 + 36));
            c.V1 = cm.ReadU32((uint)(c.S1 + 36));
            c.V0 = c.V0 - c.V1;
            long tmp_times = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp_times;
            c.HI = (uint)(tmp_times >> 32);
            c.V0 = cm.ReadU32((uint)(c.A0 + 40));
            c.V1 = cm.ReadU32((uint)(c.S1 + 40));
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long tmp_times_0 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp_times_0;
            c.HI = (uint)(tmp_times_0 >> 32);
            c.V1 = cm.ReadU32((uint)(c.S1 + 44));
            c.V0 = cm.ReadU32((uint)(c.A0 + 44));
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long tmp_times_1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp_times_1;
            c.HI = (uint)(tmp_times_1 >> 32);
            c.V0 = c.A2 + c.A1;
            c.V1 = c.LO;
            // This is the sum of the three squared coordinate differences, each product truncated
            // to its low 32 bits.
            c.V0 = c.V0 + c.V1;
            c.V1 = cm.ReadU32((uint)(c.A0 + 8));
            c.A0 = cm.ReadU32((uint)(c.S1 + 8));
            c.V1 = cm.ReadU32((uint)(c.V1 + 84));
            c.A0 = cm.ReadU32((uint)(c.A0 + 84));
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.A0;
            // After both objects' word 84 from their offset-8 records is subtracted, a positive
            // result means the node is skipped. For example, a sum of 100 minus 30 and 60 leaves
            // 10, so the node is skipped.
            if ((int)c.V0 > 0) {
                goto block_32;
            }
            c.V0 = cm.ReadU32((uint)(c.S1 + 124));
            c.V1 = cm.ReadU16((uint)(c.V0 + 48));
            // S2 walks the node's 96-byte entries starting from word 4 of its offset-124 record,
            // and the entry count is halfword 48 of that record.
            c.S2 = cm.ReadU32((uint)(c.V0 + 4));
            if (c.V1 == 0) {
                c.S0 = 0;
                goto block_32;
            }
            c.S0 = 0;
            block_10: ;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = cm.ReadU16((uint)(c.S2 + 78));
            c.V0 = c.V1 & 1;
            if (c.V0 != 0) {
                c.V0 = c.V1 & 2;
                goto block_30;
            }
            c.V0 = c.V1 & 2;
            // An entry qualifies only when bit 0 is clear and bit 1 is set in its halfword at 78.
            if (c.V0 == 0) {
                c.A0 = c.S1 + 0;
                goto block_30;
            }
            c.A0 = c.S1 + 0;
            c.A1 = c.S0 + 0;
            c.A2 = cm.ReadU32((uint)(c.S4 + 164));
            c.A3 = 0;
            c.RA = 2147555012;
            MediEvil_game.func_800388CC(c, m);
            // S3 is 1, so func_800388CC must return exactly 1 for the reaction to run.
            if (c.V0 != c.S3) {
                goto block_30;
            }
            c.V0 = cm.ReadU8((uint)(c.S1 + 52));
            c.V0 = c.V0 & 32;
            // Bit 5 of the node's byte 52 selects func_80047F60 followed by func_80047F98;
            // otherwise func_8004847C gets the node and 2.
            if (c.V0 != 0) {
                c.A0 = c.S1 + 0;
                c.RA = 2147555048;
                MediEvil_game.func_80047F60(c, m);
                c.RA = 2147555056;
                MediEvil_game.func_80047F98(c, m);
            }
            else {
                c.A0 = c.S1 + 0;
                c.A1 = 2;
                c.RA = 2147555076;
                MediEvil_game.func_8004847C(c, m);
            }
            c.A0 = cm.ReadU32((uint)(c.S4 + 164));
            c.A1 = c.S1 + 36;
            c.A0 = c.A0 + 36;
            c.RA = 2147555092;
            MediEvil_game.func_80049150(c, m);
            // func_80049150 returning 1 gives (−h2, 0, h0), and anything else gives (h2, 0, −h0).
            // For example, h0 = 4 and h2 = 9 give (−9, 0, 4) or (9, 0, −4).
            if (c.V0 != c.S3) {
                c.A0 = c.S1 + 0;
                goto block_28;
            }
            c.A0 = c.S1 + 0;
            c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
            c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
            c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
            cm.WriteU32((uint)(c.SP + 20), 0);
            c.A1 = 0 - c.A1;
            c.RA = 2147555128;
            MediEvil_game.func_8003C74C(c, m);
            goto block_32;
            block_28: ;
            c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
            c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
            c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
            cm.WriteU32((uint)(c.SP + 20), 0);
            c.A3 = 0 - c.A3;
            c.RA = 2147555164;
            MediEvil_game.func_8003C74C(c, m);
            goto block_32;
            block_30: ;
            c.V0 = cm.ReadU32((uint)(c.S1 + 124));
            c.S0 = c.S0 + 1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 48));
            // Unsigned compare of the next index with the count; when they are equal, the node is
            // done.
            c.V0 = (c.S0 < c.V0 ? 1u : 0u);
            if (c.V0 == 0) {
                c.S2 = c.S2 + 96;
                goto block_32;
            }
            c.S2 = c.S2 + 96;
            goto block_10;
            block_32: ;
            c.S1 = cm.ReadU32((uint)(c.S1 + 4));
            c.V0 = 2148466688;
            c.V0 = c.V0 - 6012;
            // The walk stops when the next pointer comes back to the head at 2148466688 − 6012.
            if (c.S1 != c.V0) {
                goto block_3;
            }
            block_4: ;
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S4 = cm.ReadU32((uint)(c.SP + 48));
            c.S3 = cm.ReadU32((uint)(c.SP + 44));
            c.S2 = cm.ReadU32((uint)(c.SP + 40));
            c.S1 = cm.ReadU32((uint)(c.SP + 36));
            c.S0 = cm.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 56;
            return;
        }
    }
}
