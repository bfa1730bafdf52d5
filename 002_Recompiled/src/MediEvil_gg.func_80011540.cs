/*
 * When the current object's signed state byte at 92 is 2, walks the circular list headed at
 * 2148466688 − 6012 and tests every other node against that object. Nodes with bit 4 of word 80
 * set, the flag func_800114D4 manages, or that fail a distance test are skipped. For a kept node,
 * each qualifying 96-byte entry of its offset-124 table is offered to func_800388CC. The first
 * entry that returns 1 triggers a reaction and a func_8003C74C call with a vector built from a
 * table entry, after which the walk moves to the next node.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011540(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A1 = 528482304;
            c.A0 = cm.ReadU32((uint)(c.A1 + 164));
            c.SP = c.SP - 56;
            // Saves RA and S0–S4 in a 56-byte frame. SP+16 and SP+20 hold the stacked arguments
            // for func_8003C74C, and SP+24..29 hold the three-halfword vector passed to it.
            cm.WriteU32((uint)(c.SP + 52), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 48), (uint)c.S4);
            cm.WriteU32((uint)(c.SP + 44), (uint)c.S3);
            cm.WriteU32((uint)(c.SP + 40), (uint)c.S2);
            cm.WriteU32((uint)(c.SP + 36), (uint)c.S1);
            cm.WriteU32((uint)(c.SP + 32), (uint)c.S0);
            c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.A0 + 92));
            c.V0 = 2;
            // Any state other than 2 returns at once without touching the list.
            if (c.V1 != c.V0) {
                c.V1 = 2148401152;
                goto block_9;
            }
            c.V1 = 2148401152;
            c.V0 = cm.ReadU32((uint)(c.A0 + 12));
            c.V0 = cm.ReadU8((uint)(c.V0 + 17));
            c.V1 = c.V1 + 4576;
            // Byte 17 of the offset-12 record times 64 selects a 64-byte entry in the table at
            // 2148401152 + 4576. Its halfwords 0 and 2 become the vector's first and third parts,
            // with 0 in the middle; for example, byte 3 reads offsets 192 and 194.
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + c.V1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 0));
            cm.WriteU16((uint)(c.SP + 26), (ushort)0);
            cm.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 12));
            c.V0 = cm.ReadU8((uint)(c.V0 + 17));
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + c.V1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 2));
            cm.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 124));
            c.V0 = cm.ReadU32((uint)(c.V0 + 4));
            // Clears word 72 of the record reached through offsets 124 and 4 before the walk
            // starts.
            cm.WriteU32((uint)(c.V0 + 72), 0);
            c.V0 = 2148466688;
            c.V0 = c.V0 - 6012;
            c.S1 = cm.ReadU32((uint)(c.V0 + 4));
            // The head's word 4 is the first node. A head that points to itself means an empty
            // list, and nothing is walked.
            if (c.S1 == c.V0) {
                c.S4 = c.A1 + 0;
                goto block_9;
            }
            c.S4 = c.A1 + 0;
            // S3 = 1 is the value compared against the func_800388CC and func_80049150 results and
            // passed as a stacked argument. S4 keeps the fixed base so the current object can be
            // reloaded on each pass.
            c.S3 = 1;
            block_8: ;
            // Interrupts are polled at the top of every node pass and every entry pass.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = cm.ReadU32((uint)(c.S4 + 164));
            // A node equal to the current object, reloaded from word 164 on each pass, is skipped.
            if (c.S1 == c.A0) {
                goto block_37;
            }
            c.V0 = cm.ReadU32((uint)(c.S1 + 80));
            c.V0 = c.V0 & 16;
            if (c.V0 != 0) {
                goto block_37;
            }
            c.V0 = cm.ReadU32((uint)(c.A0 + 36));
            c.V1 = cm.ReadU32((uint)(c.S1 + 36));
            c.V0 = c.V0 - c.V1;
            // The squared differences of words 36, 40 and 44 of the two objects are summed, using
            // the low 32 bits of each product.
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
            c.V0 = c.V0 + c.V1;
            c.V1 = cm.ReadU32((uint)(c.A0 + 8));
            c.A0 = cm.ReadU32((uint)(c.S1 + 8));
            c.V1 = cm.ReadU32((uint)(c.V1 + 84));
            c.A0 = cm.ReadU32((uint)(c.A0 + 84));
            // Word 84 of each object's offset-8 record is subtracted from the sum, and only a
            // result of 0 or below continues. For example, differences (3, 4, 0) give 25, and
            // values of 10 and 15 from the two records bring it to 0, which passes.
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.A0;
            if ((int)c.V0 > 0) {
                goto block_37;
            }
            c.V0 = cm.ReadU32((uint)(c.S1 + 124));
            c.V1 = cm.ReadU16((uint)(c.V0 + 48));
            c.S2 = cm.ReadU32((uint)(c.V0 + 4));
            // A node whose offset-124 record lists zero entries has nothing to test.
            if (c.V1 == 0) {
                c.S0 = 0;
                goto block_37;
            }
            c.S0 = 0;
            block_15: ;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = cm.ReadU16((uint)(c.S2 + 78));
            c.V0 = c.V1 & 1;
            if (c.V0 != 0) {
                c.V0 = c.V1 & 2;
                goto block_35;
            }
            c.V0 = c.V1 & 2;
            if (c.V0 == 0) {
                c.A0 = c.S1 + 0;
                goto block_35;
            }
            c.A0 = c.S1 + 0;
            c.A1 = c.S0 + 0;
            c.A2 = cm.ReadU32((uint)(c.S4 + 164));
            c.A3 = 0;
            c.RA = 2147555012;
            // func_800388CC gets the node, the entry index in S0, the current object and 0. Any
            // result other than 1 moves on to the next entry.
            MediEvil_game.func_800388CC(c, m);
            if (c.V0 != c.S3) {
                goto block_35;
            }
            c.V0 = cm.ReadU8((uint)(c.S1 + 52));
            c.V0 = c.V0 & 32;
            // Bit 5 (32) of the node's byte 52 chooses between the func_80047F60 / func_80047F98
            // pair and func_8004847C with A1 2.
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
            // func_80049150 gets offset 36 of the current object and of the node, and its result
            // picks which part of the vector is negated.
            MediEvil_game.func_80049150(c, m);
            if (c.V0 != c.S3) {
                c.A0 = c.S1 + 0;
                goto block_33;
            }
            c.A0 = c.S1 + 0;
            c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
            c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
            c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
            cm.WriteU32((uint)(c.SP + 20), 0);
            // Result 1 negates the third halfword and passes it first, so the vector (h0, 0, h2)
            // becomes (−h2, 0, h0) in A1–A3.
            c.A1 = 0 - c.A1;
            c.RA = 2147555128;
            MediEvil_game.func_8003C74C(c, m);
            // After a hit, the rest of this node's entries are not examined.
            goto block_37;
            block_33: ;
            c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
            c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
            c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
            cm.WriteU32((uint)(c.SP + 20), 0);
            // Otherwise A1–A3 become (h2, 0, −h0); for example, h0 = 5 and h2 = 7 give (7, 0, −5).
            c.A3 = 0 - c.A3;
            c.RA = 2147555164;
            MediEvil_game.func_8003C74C(c, m);
            goto block_37;
            block_35: ;
            c.V0 = cm.ReadU32((uint)(c.S1 + 124));
            // Advances to the next entry: the index grows by 1 and the entry pointer by 96 bytes,
            // until the index reaches the halfword count at 48, which is re-read each time.
            c.S0 = c.S0 + 1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 48));
            c.V0 = (c.S0 < c.V0 ? 1u : 0u);
            if (c.V0 == 0) {
                c.S2 = c.S2 + 96;
                goto block_37;
            }
            c.S2 = c.S2 + 96;
            goto block_15;
            block_37: ;
            // Word 4 of each node links to the next, and the walk ends when it returns to the
            // head.
            c.S1 = cm.ReadU32((uint)(c.S1 + 4));
            c.V0 = 2148466688;
            c.V0 = c.V0 - 6012;
            if (c.S1 != c.V0) {
                goto block_8;
            }
            block_9: ;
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
