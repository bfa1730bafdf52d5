/*
 * Walks a table of regions, each holding a linked list of nodes that point to flagged records, and
 * evaluates or fires those records, moving each region's current node as the flags direct.
 * func_8004D598 first refreshes a cached halfword at +0x650 of the block pointed to by GP+0x568,
 * then loops over the regions from last to first; for each node it runs either a match scan
 * through func_8004DFA0 or a condition test through func_8004DCCC, and passes the chosen record to
 * func_8004E340. func_8004DCCC picks a test from the record's signed type halfword through a
 * 23-entry address table and returns its answer in V0. State is shared through GP-relative words:
 * GP+0x59c holds the current region entry and GP+0x598 the current node, and func_8004DCCC reads
 * GP+0x59c for its countdown case. func_8004DD20 and func_8004DD48 repeat two of its cases as
 * separate entry points that expect its frame to be set up already.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D598(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = 0x00000002u;
            c.RA = 0x8004d5a0u;
            func_80046138(c, m);
            // func_8004E270 gets A0 = 0, A1 = the word at 0x1f8000a4 plus 0x24, and A2 = the
            // address of the stack word at SP+0x18, which is read back at L_store.
            c.A0 = 0x00000000u;
            c.A1 = 0x1f800000u;
            c.A1 = a.ReadU32(c.A1 + 0x000000a4);
            c.A2 = c.SP + 0x00000018u;
            c.A1 = c.A1 + 0x00000024u;
            c.RA = 0x8004d6f0u;
            func_8004E270(c, m);
            // Only the low 16 bits of the result decide the path, and 0xffff sends control to
            // L_reset. A1 is loaded with 0xffbf0000 here because L_reset widens it into the mask
            // 0xffbfffff.
            c.A2 = c.V0;
            c.A0 = c.A2 & 0x0000ffff;
            c.V0 = 0x0000ffffu;
            c.A1 = 0xffbf0000u;
            if (c.A0 == c.V0) goto L_reset;
            // Also resets when the signed byte at +0x36 of the 0x1f8000a4 block is below -1, e.g.
            // 0xFE (-2) resets but 0xFF (-1) does not.
            c.V1 = 0x1f800000u;
            c.V1 = a.ReadU32(c.V1 + 0x000000a4);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 0x00000036);
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 != 0u) goto L_reset;
            // Bit 0x00400000 of word +0x54 marks the halfword at +0x650 as current: when the bit
            // is set and the stored value equals the new one, the update is skipped, so
            // func_80034828 runs only on a change or after a reset.
            c.V0 = a.ReadU32(c.V1 + 0x00000054);
            c.A1 = 0x00400000u;
            c.V0 = c.V0 & c.A1;
            if (c.V0 == 0u) goto L_store;
            c.V0 = a.ReadU32(c.GP + 0x00000568);
            c.V0 = a.ReadU16(c.V0 + 0x00000650);
            if (c.V0 == c.A0) goto L_base;
        // Caches the new 16-bit value and sets bit 0x00400000, then passes the stack word at
        // SP+0x18 to func_80034828; its result replaces that word and, if nonzero, goes to
        // func_8006ABE0 with A1 taken from the word at 0x800ee340.
        L_store:
            c.V0 = a.ReadU32(c.GP + 0x00000568);
            a.WriteU16(c.V0 + 0x00000650, (ushort)c.A2);
            c.V0 = a.ReadU32(c.V1 + 0x00000054);
            c.A0 = a.ReadU32(c.SP + 0x00000018);
            c.V0 = c.V0 | c.A1;
            a.WriteU32(c.V1 + 0x00000054, c.V0);
            c.RA = 0x8004d770u;
            func_80034828(c, m);
            c.A0 = c.V0;
            a.WriteU32(c.SP + 0x00000018, c.A0);
            if (c.A0 == 0u) goto L_base;
            c.V0 = 0x800f0000u;
            c.A1 = a.ReadU32(c.V0 - 0x00001cc0);
            c.RA = 0x8004d78cu;
            func_8006ABE0(c, m);
            goto L_base;
        // Stores 0xffff as the cached value and clears only bit 0x00400000 of word +0x54, so the
        // next accepted value is stored whatever the cached one was.
        L_reset:
            c.V1 = a.ReadU32(c.GP + 0x00000568);
            c.A0 = 0x1f800000u;
            c.A0 = a.ReadU32(c.A0 + 0x000000a4);
            c.V0 = 0x0000ffffu;
            a.WriteU16(c.V1 + 0x00000650, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x00000054);
            c.A1 = c.A1 | 0x0000ffff;
            c.V0 = c.V0 & c.A1;
            a.WriteU32(c.A0 + 0x00000054, c.V0);
        // The region table header sits at 0x800ee9f0: its signed halfword at +4 is the region
        // count and its word at +0xc points to an array of 12-byte region entries. A count of zero
        // or less goes straight to L_done.
        L_base:
            c.V0 = 0x800f0000u;
            c.V1 = c.V0 - 0x00001610;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x00000004);
            c.S3 = c.V0 - 1u;
            c.S7 = c.V1;
            if ((int)c.S3 < 0) goto L_done;
            // These registers hold constants for the whole loop: 0x40000 is the flag of records
            // that the bit-1 call and the scan skip, S2 is the value 1 written for every true
            // result, and 0x10000 is both a record flag and the step for the upper half of a
            // counter word.
            c.S6 = 0x00040000u;
            c.S2 = 0x00000001u;
            c.S4 = 0x00010000u;
            // S5 = S3 * 3 * 4, the byte offset of the last region entry; e.g. a count of 3 gives
            // S3 = 2 and S5 = 24, and S5 drops by 12 per region until S3 goes below 0.
            c.V0 = c.S3 << ((int)c.S2 & 31);
            c.V0 = c.V0 + c.S3;
            c.S5 = c.V0 << 2;
        // Region entry word +4 is its current node, +0 the node it resets to, and +8 a counter
        // used by func_8004DCCC. The entry address goes to GP+0x59c and the current node to
        // GP+0x598, and a null current node skips the region. The result words at GP+0x580, 0x584
        // and 0x588 are cleared once per region, not per node.
        L_region:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S7 + 0x0000000c);
            c.V0 = c.V0 + c.S5;
            c.V1 = a.ReadU32(c.V0 + 0x00000004);
            a.WriteU32(c.GP + 0x0000059c, c.V0);
            a.WriteU32(c.GP + 0x00000598, c.V1);
            if (c.V1 == 0u) goto L_nextRegion;
            a.WriteU32(c.GP + 0x00000588, 0x00000000u);
            a.WriteU32(c.GP + 0x00000584, 0x00000000u);
            a.WriteU32(c.GP + 0x00000580, 0x00000000u);
        // Nodes follow their +8 link in list order and also have +4 and +0 links used for moving;
        // node word +0xc points to the record whose flags at +4 drive every step below. S1 starts
        // at 0 and later holds the target record, if any.
        L_entry:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.GP + 0x00000598);
            c.S0 = a.ReadU32(c.A0 + 0x0000000c);
            c.V1 = a.ReadU32(c.S0 + 0x00000004);
            // Records with bit 1 are passed straight to func_8004E340 with A2 = 1, unless bit
            // 0x40000 is set, and are never tested or moved.
            c.V0 = c.V1 & 1u;
            c.S1 = 0u;
            if (c.V0 == 0u) goto L_test;
            c.V0 = c.V1 & c.S6;
            c.A1 = c.S0;
            if (c.V0 != 0u) goto L_advance;
            c.A2 = 1u;
            c.RA = 0x8004d850u;
            func_8004E340(c, m);
            goto L_advance;
        // Bit 4 selects a match scan: func_8004DFA0 produces a key, and the halfword at +8 gives
        // how many following records to scan. Without bit 4 the condition goes through
        // func_8004DCCC instead.
        L_test:
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            a.WriteU32(c.GP + 0x00000580, 0x00000000u);
            c.V0 = c.V0 & 4;
            if (c.V0 == 0u) goto L_evaluate;
            c.RA = 0x8004d874u;
            func_8004DFA0(c, m);
            c.A1 = a.ReadU16(c.S0 + 0x00000008);
            c.A0 = c.S0;
            c.A2 = c.V0;
            c.V1 = c.A1;
            c.A1 = c.A1 - 1u;
            if (c.V1 == 0u) goto L_flags;
        // Records are packed back to back, and the byte at +3 of each is the step to the next. The
        // loop tests the count before decrementing, so it visits exactly count records; e.g. 2
        // visits two. A record whose word +8 equals the key becomes the target, sets GP+0xc8 and
        // GP+0x580 to 1 and ends the scan.
        L_scan:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.A0 + 0x00000003);
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.A0 + 0x00000004);
            c.V0 = c.V0 & c.S6;
            if (c.V0 != 0u) goto L_scanNext;
            c.V0 = a.ReadU32(c.A0 + 0x00000008);
            if (c.A2 != c.V0) goto L_scanNext;
            c.S1 = c.A0;
            c.V0 = a.ReadU32(c.S1 + 0x00000004);
            a.WriteU32(c.GP + 0x000000c8, c.S2);
            a.WriteU32(c.GP + 0x00000580, c.S2);
            // Unless the matched record already has flag 0x10000, the upper half of the scanning
            // record's word +8 counts matches against its low half: e.g. 0x00010002 becomes
            // 0x00020002, both halves are 2, so flag 0x8000 is set.
            c.V0 = c.V0 & c.S4;
            if (c.V0 != 0u) goto L_flags;
            c.V0 = a.ReadU32(c.S0 + 0x00000008);
            c.V0 = c.V0 + c.S4;
            c.V1 = c.V0 & 0x0000ffff;
            a.WriteU32(c.S0 + 0x00000008, c.V0);
            c.V0 = (uint)((int)c.V0 >> 16);
            if (c.V1 != c.V0) goto L_flags;
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.V0 | 0x00008000;
            goto L_setFlags;
        L_scanNext:
            c.V0 = c.A1;
            c.A1 = c.A1 - 1u;
            if (c.V0 != 0u) goto L_scan;
            goto L_flags;
        // The result is also kept at GP+0x57c. A result of 1 fires only with flag 0x10 and a
        // result of 0 only with flag 0x20; any other result never fires.
        L_evaluate:
            c.RA = 0x8004d91cu;
            func_8004DCCC(c, m);
            c.V1 = c.V0;
            a.WriteU32(c.GP + 0x0000057c, c.V0);
            if (c.V1 != c.S2) goto L_false;
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.V0 & 0x00000010;
            if (c.V0 != 0u) goto L_fire;
        L_false:
            if (c.V1 != 0u) goto L_flags;
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.V0 & 0x00000020;
            if (c.V0 == 0u) goto L_flags;
        // Firing sets GP+0x580 to 1 and, unless flag 0x80 is set, marks flag 0x8000 on the record.
        L_fire:
            c.V1 = a.ReadU32(c.S0 + 0x00000004);
            a.WriteU32(c.GP + 0x00000580, c.S2);
            c.V0 = c.V1 & 0x00000080;
            if (c.V0 != 0u) goto L_flags;
            c.V0 = c.V1 | 0x00008000;
        L_setFlags:
            a.WriteU32(c.S0 + 0x00000004, c.V0);
        // Bits 0x1f00 set GP+0xc4, which decides whether func_8004E340's result is kept: no mode
        // bits give 0, 0x100 gives 1 when the node's +4 link is non-null, 0x200 the same for its
        // +0 link, and 0x1000 gives 1. With only 0x400 or 0x800 set, the word keeps its earlier
        // value.
        L_flags:
            c.V1 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.V1 & 0x00001f00;
            if (c.V0 != 0u) goto L_mode;
            a.WriteU32(c.GP + 0x000000c4, 0u);
            goto L_apply;
        L_mode:
            c.V0 = c.V1 & 0x00000100;
            if (c.V0 == 0u) goto L_modePrev;
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V0 = a.ReadU32(c.V0 + 0x00000004);
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
            goto L_modeStore;
        L_modePrev:
            c.V0 = c.V1 & 0x00000200;
            if (c.V0 == 0u) goto L_modeAlways;
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V0 = a.ReadU32(c.V0 + 0x00000000);
            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
        L_modeStore:
            a.WriteU32(c.GP + 0x000000c4, c.V0);
            goto L_apply;
        L_modeAlways:
            c.V0 = c.V1 & 0x00001000;
            if (c.V0 == 0u) goto L_apply;
            a.WriteU32(c.GP + 0x000000c4, c.S2);
        // Nothing is applied unless the record was matched or fired. With flag 2 the target is the
        // record right after this one, found through its +3 step byte, and GP+0xc8 is 1; flag 0x80
        // then also marks that target with 0x10000.
        L_apply:
            c.V0 = a.ReadU32(c.GP + 0x00000580);
            if (c.V0 != c.S2) goto L_result;
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.V0 & 0x00000002;
            if (c.V0 == 0u) goto L_target;
            c.V1 = a.ReadU8(c.S0 + 0x00000003);
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            a.WriteU32(c.GP + 0x000000c8, c.S2);
            c.V0 = c.V0 & 0x00000080;
            c.S1 = c.S0 + c.V1;
            if (c.V0 == 0u) goto L_haveTarget;
            c.V0 = a.ReadU32(c.S1 + 0x00000004);
            c.V0 = c.V0 | c.S4;
            a.WriteU32(c.S1 + 0x00000004, c.V0);
            goto L_haveTarget;
        // A target found by the scan is kept; otherwise the record's word +8 supplies it and
        // GP+0xc8 is cleared. A null target sets GP+0x584 to 1 without any call.
        L_target:
            if (c.S1 != 0u) goto L_run;
            c.S1 = a.ReadU32(c.S0 + 0x00000008);
            a.WriteU32(c.GP + 0x000000c8, 0u);
        L_haveTarget:
            if (c.S1 == 0u) goto L_noTarget;
        // A target whose signed halfword at +0 is 0x63 is replaced by the pointer in its word
        // +0xc, and GP+0xc8 is cleared.
        L_run:
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x00000000);
            c.V0 = 0x00000063u;
            if (c.V1 != c.V0) goto L_call;
            c.S1 = a.ReadU32(c.S1 + 0x0000000c);
            a.WriteU32(c.GP + 0x000000c8, 0u);
        // Both branches call func_8004E340 with the node, the target and GP+0xc8; only when
        // GP+0xc4 is 1 does its result become GP+0x584, otherwise 0x584 is set to 0.
        L_call:
            c.V0 = a.ReadU32(c.GP + 0x000000c4);
            if (c.V0 != c.S2) goto L_callOnce;
            c.A0 = a.ReadU32(c.GP + 0x00000598);
            c.A2 = a.ReadU32(c.GP + 0x000000c8);
            c.A1 = c.S1;
            c.RA = 0x8004da84u;
            func_8004E340(c, m);
            a.WriteU32(c.GP + 0x00000584, c.V0);
            goto L_checkEnd;
        L_callOnce:
            c.A0 = a.ReadU32(c.GP + 0x00000598);
            c.A2 = a.ReadU32(c.GP + 0x000000c8);
            c.A1 = c.S1;
            c.RA = 0x8004daa0u;
            func_8004E340(c, m);
            a.WriteU32(c.GP + 0x00000584, 0u);
            goto L_checkEnd;
        L_noTarget:
            a.WriteU32(c.GP + 0x00000584, c.S2);
        // When both 0x8000 and 0x2000 are set, GP+0x588 ends the region: no move happens and
        // L_regionCheck clears the current node.
        L_checkEnd:
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
            c.V1 = 0x0000a000u;
            c.V0 = c.V0 & 0x0000a000;
            if (c.V0 != c.V1) goto L_result;
            a.WriteU32(c.GP + 0x00000588, c.S2);
            a.WriteU32(c.GP + 0x00000584, 0u);
        // A GP+0x584 of 1 asks to move the current node. Any node on the region's list, walked by
        // +8 from the entry's +4, can veto it: a record with 0x4000 set and 0x8000 clear resets
        // 0x584 to 0, so flags 0x4000 veto and 0xC000 do not.
        L_result:
            c.V0 = a.ReadU32(c.GP + 0x00000584);
            c.A0 = 0x00004000u;
            if (c.V0 != c.S2) goto L_advance;
            c.V0 = a.ReadU32(c.GP + 0x0000059c);
            c.V1 = a.ReadU32(c.V0 + 0x00000004);
        L_blockers:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1 + 0x0000000c);
            c.V0 = a.ReadU32(c.V0 + 0x00000004);
            c.V0 = c.V0 & 0x0000c000;
            if (c.V0 != c.A0) goto L_blockersNext;
            a.WriteU32(c.GP + 0x00000584, 0u);
        L_blockersNext:
            c.V1 = a.ReadU32(c.V1 + 0x00000008);
            if (c.V1 != 0u) goto L_blockers;
            c.V0 = a.ReadU32(c.GP + 0x00000584);
            if (c.V0 != c.S2) goto L_advance;
            // Flag 0x1000 on the current record resets the region to its entry's +0 node.
            // Otherwise the step count is 1, or 2 with 0x400, or 3 with 0x800, and 0x400 wins if
            // both are set.
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.S0 = a.ReadU32(c.V0 + 0x0000000c);
            c.V1 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.V1 & 0x00001000;
            c.A0 = 0x00000001u;
            if (c.V0 == 0u) goto L_step;
            c.V0 = a.ReadU32(c.GP + 0x0000059c);
            c.V1 = a.ReadU32(c.V0 + 0x00000000);
            a.WriteU32(c.V0 + 0x00000004, c.V1);
            goto L_regionDone;
        L_step:
            c.V0 = c.V1 & 0x00000400;
            if (c.V0 == 0u) goto L_stepThree;
            c.A0 = 0x00000002u;
            goto L_move;
        L_stepThree:
            c.V0 = c.V1 & 0x00000800;
            if (c.V0 == 0u) goto L_move;
            c.A0 = 0x00000003u;
        // 0x100 moves forward and 0x200 backward; with neither, the list just advances along +8 as
        // if no move had been asked.
        L_move:
            c.A1 = a.ReadU32(c.S0 + 0x00000004);
            c.V0 = c.A1 & 0x00000100;
            if (c.V0 == 0u) goto L_moveBack;
            c.V0 = c.A0;
            goto L_forwardCount;
        // Each forward step takes the +4 link; when it is null, L_skip walks along +8 until a node
        // with a non-null +4 and lands on that link. The count check before the decrement gives
        // exactly n steps, e.g. 3 with flag 0x800.
        L_forward:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V0 = a.ReadU32(c.V0 + 0x00000004);
            if (c.V0 != 0u) goto L_forwardLink;
        L_skip:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V1 = a.ReadU32(c.V0 + 0x00000008);
            c.V0 = a.ReadU32(c.V1 + 0x00000004);
            if (c.V0 != 0u) goto L_forwardStore;
            a.WriteU32(c.GP + 0x00000598, c.V1);
            goto L_skip;
        L_forwardLink:
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V0 = a.ReadU32(c.V0 + 0x00000004);
        L_forwardStore:
            a.WriteU32(c.GP + 0x00000598, c.V0);
            c.V0 = c.A0;
        L_forwardCount:
            c.A0 = c.A0 - 1u;
            if (c.V0 != 0u) goto L_forward;
            goto L_stepDone;
        L_moveBack:
            c.V0 = c.A1 & 0x00000200;
            if (c.V0 == 0u) goto L_advance;
            c.V0 = c.A0;
            c.A0 = c.A0 - 1u;
            if (c.V0 == 0u) goto L_stepDone;
        // Backward steps follow the +0 link, n times, with no skipping.
        L_back:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V1 = c.A0;
            c.V0 = a.ReadU32(c.V0 + 0x00000000);
            a.WriteU32(c.GP + 0x00000598, c.V0);
            c.A0 = c.A0 - 1u;
            if (c.V1 != 0u) goto L_back;
        // The node reached becomes the region's current node, and the region ends for this pass.
        L_stepDone:
            c.V1 = a.ReadU32(c.GP + 0x0000059c);
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            a.WriteU32(c.V1 + 0x00000004, c.V0);
            goto L_regionDone;
        // If GP+0x588 is set the list stops; otherwise the next node along +8 is processed, and a
        // null link ends the region.
        L_advance:
            c.V0 = a.ReadU32(c.GP + 0x00000588);
            if (c.V0 != 0u) goto L_regionCheck;
            c.V0 = a.ReadU32(c.GP + 0x00000598);
            c.V0 = a.ReadU32(c.V0 + 0x00000008);
            a.WriteU32(c.GP + 0x00000598, c.V0);
            if (c.V0 != 0u) goto L_entry;
        L_regionDone:
            c.V0 = a.ReadU32(c.GP + 0x00000588);
        // Only a GP+0x588 equal to 1 clears the region's current node, so the region is skipped on
        // later passes until its +4 is set again.
        L_regionCheck:
            if (c.V0 != c.S2) goto L_nextRegion;
            c.V0 = a.ReadU32(c.GP + 0x0000059c);
            a.WriteU32(c.V0 + 0x00000004, 0u);
        L_nextRegion:
            c.S3 = c.S3 - 1u;
            c.S5 = c.S5 - 12u;
            if ((int)c.S3 >= 0) goto L_region;
        // Reloads RA and S0 to S7 from the stack and releases 0x48 bytes.
        L_done:
            c.RA = a.ReadU32(c.SP + 0x00000040);
            c.S7 = a.ReadU32(c.SP + 0x0000003c);
            c.S6 = a.ReadU32(c.SP + 0x00000038);
            c.S5 = a.ReadU32(c.SP + 0x00000034);
            c.S4 = a.ReadU32(c.SP + 0x00000030);
            c.S3 = a.ReadU32(c.SP + 0x0000002c);
            c.S2 = a.ReadU32(c.SP + 0x00000028);
            c.S1 = a.ReadU32(c.SP + 0x00000024);
            c.S0 = a.ReadU32(c.SP + 0x00000020);
            c.SP = c.SP + 0x00000048;
        }
        
        /// <summary>
        /// Evaluates one node's condition: A0 is the node, its word +0xc the record, and the
        /// record's signed halfword at +0 selects the test. The answer returns in V0, and a type of
        /// 23 or more, including any negative type read as unsigned, gives 0. S1, S0 and S2 are
        /// saved in a 0x30-byte frame because they hold the node, the record and the result across
        /// the calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004DCCC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x00000030;
            a.WriteU32(c.SP + 0x00000024, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + 0x0000002c, c.RA);
            a.WriteU32(c.SP + 0x00000028, c.S2);
            a.WriteU32(c.SP + 0x00000020, c.S0);
            c.S0 = a.ReadU32(c.S1 + 0x0000000c);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x00000000);
            c.V0 = (uint)(c.V1 < 0x00000017u ? 1 : 0);
            c.S2 = 0u;
            if (c.V0 == 0u) goto L_8004DF84;
            // The table at 0x800c5938 holds one code address per type; each known address maps to
            // a case label, and any other address is handed to Dispatcher.Call and the method
            // returns at once.
            c.V0 = 0x800c0000u;
            c.V0 = c.V0 + 0x00005938;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 0x00000000);
            switch (c.V0) {
                case 0x8004dd20u: goto L_8004DD20;
                case 0x8004dd48u: goto L_8004DD48;
                case 0x8004dd78u: goto L_8004DD78;
                case 0x8004dd9cu: goto L_8004DD9C;
                case 0x8004ddd0u: goto L_8004DDD0;
                case 0x8004de20u: goto L_8004DE20;
                case 0x8004de60u: goto L_8004DE60;
                case 0x8004de94u: goto L_8004DE94;
                case 0x8004deb0u: goto L_8004DEB0;
                case 0x8004def8u: goto L_8004DEF8;
                case 0x8004df40u: goto L_8004DF40;
                case 0x8004df64u: goto L_8004DF64;
                case 0x8004df80u: goto L_8004DF80;
                case 0x8004df84u: goto L_8004DF84;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        // True when the byte at +8 of the entry at 0x800ee92c plus the record's word +0xc equals
        // 1.
        L_8004DD20:
            c.V0 = 0x800f0000u;
            c.V1 = a.ReadU32(c.S0 + 0x0000000c);
            c.V0 = c.V0 - 0x000016d4;
            c.V1 = c.V1 + c.V0;
            c.V1 = a.ReadU8(c.V1 + 0x00000008);
            c.V0 = 0x00000001u;
            if (c.V1 != c.V0) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // Word +0xc indexes 4-byte slots from +0x80 of the GP+0x568 block; true when that slot's
        // signed halfword is at least word +0x10, e.g. 5 against 3 is true and 2 against 3 is
        // false.
        L_8004DD48:
            c.V0 = a.ReadU32(c.S0 + 0x0000000c);
            c.V1 = a.ReadU32(c.GP + 0x00000568);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x00000080);
            c.V1 = a.ReadU32(c.S0 + 0x00000010);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // True when the halfword at +0x64e of the GP+0x568 block equals word +0xc.
        L_8004DD78:
            c.V0 = a.ReadU32(c.GP + 0x00000568);
            c.V1 = a.ReadU16(c.V0 + 0x0000064e);
            c.V0 = a.ReadU32(c.S0 + 0x0000000c);
            if (c.V1 != c.V0) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // func_8004E1F0 looks up word +0xc with the node as A2; the result is cached in node word
        // +0x10, and a null result is false. Word +0x10 is squared into LO as a signed 64-bit
        // product, e.g. 100 gives 10000, and the shared tail passes it with the result plus 0x10
        // to func_8005C278.
        L_8004DD9C:
            c.A1 = 0u;
            c.A0 = a.ReadU32(c.S0 + 0x0000000c);
            c.A2 = c.S1;
            c.RA = 0x8004ddacu;
            func_8004E1F0(c, m);
            a.WriteU32(c.S1 + 0x00000010, c.V0);
            if (c.V0 == 0u) goto L_8004DF84;
            c.A2 = a.ReadU32(c.S0 + 0x00000010);
            long e = (long)(int)c.A2 * (long)(int)c.A2;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = 0x1f800000u;
            c.A0 = a.ReadU32(c.A0 + 0x000000a4);
            c.A1 = c.V0 + 0x00000010;
            goto L_8004DE08;
        // Uses the same tail, but the signed halfwords at +0xc, +0xe and +0x10 are widened into a
        // stack buffer at SP+0x10 that is passed instead, and the halfword at +0x12 is squared.
        L_8004DDD0:
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0x0000000c);
            a.WriteU32(c.SP + 0x00000010, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0x0000000e);
            a.WriteU32(c.SP + 0x00000014, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0x00000010);
            a.WriteU32(c.SP + 0x00000018, c.V0);
            c.A2 = (uint)(short)a.ReadU16(c.S0 + 0x00000012);
            long n = (long)(int)c.A2 * (long)(int)c.A2;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.A0 = 0x1f800000u;
            c.A0 = a.ReadU32(c.A0 + 0x000000a4);
            c.A1 = c.SP + 0x00000010;
        // func_8005C278 gets the 0x1f8000a4 block plus 0x24, the pointer in A1 and the squared
        // value in A2, and its V0 is returned as it is.
        L_8004DE08:
            c.A2 = c.LO;
            c.A0 = c.A0 + 0x00000024;
            c.RA = 0x8004de18u;
            func_8005C278(c, m);
            c.S2 = c.V0;
            goto L_8004DF84;
        // After the same lookup, func_8004E270 is called with A0 = 1, the looked-up object plus
        // 0x24 and A2 = 0; true when the low 16 bits of its result equal word +0x10.
        L_8004DE20:
            c.A1 = 0u;
            c.A0 = a.ReadU32(c.S0 + 0x0000000c);
            c.A2 = c.S1;
            c.RA = 0x8004de30u;
            func_8004E1F0(c, m);
            a.WriteU32(c.S1 + 0x00000010, c.V0);
            if (c.V0 == 0u) goto L_8004DF84;
            c.A0 = 0x00000001u;
            c.A1 = c.V0 + 0x00000024;
            c.A2 = 0u;
            c.RA = 0x8004de48u;
            func_8004E270(c, m);
            c.V1 = a.ReadU32(c.S0 + 0x00000010);
            c.V0 = c.V0 & 0x0000ffff;
            if (c.V0 != c.V1) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // True when the signed byte at +0x5c of the looked-up object equals word +0x10; the byte
        // is sign-extended, so 0xFF matches 0xFFFFFFFF but not 0x000000FF.
        L_8004DE60:
            c.A1 = 0u;
            c.A0 = a.ReadU32(c.S0 + 0x0000000c);
            c.A2 = c.S1;
            c.RA = 0x8004de70u;
            func_8004E1F0(c, m);
            a.WriteU32(c.S1 + 0x00000010, c.V0);
            if (c.V0 == 0u) goto L_8004DF84;
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x0000005c);
            c.V0 = a.ReadU32(c.S0 + 0x00000010);
            if (c.V1 != c.V0) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // Calls the address in word +0xc with word +0x10 as A0; any nonzero V0 counts as true.
        L_8004DE94:
            c.A0 = a.ReadU32(c.S0 + 0x00000010);
            c.V0 = a.ReadU32(c.S0 + 0x0000000c);
            c.RA = 0x8004dea8u;
            Dispatcher.Call(c, m, c.V0);
            c.S2 = (uint)(0u < c.V0 ? 1 : 0);
            goto L_8004DF84;
        // Node word +0x10 caches func_8005BBE0's result for word +0xc, so the lookup runs only
        // while the cache is null; true when bit 0x20 of the object's word +0x2c is set.
        L_8004DEB0:
            c.V0 = a.ReadU32(c.S1 + 0x00000010);
            if (c.V0 != 0u) goto L_8004DEDC;
            c.A0 = a.ReadU32(c.S0 + 0x0000000c);
            c.RA = 0x8004deccu;
            func_8005BBE0(c, m);
            a.WriteU32(c.S1 + 0x00000010, c.V0);
            if (c.V0 == 0u) goto L_8004DF84;
            c.V0 = a.ReadU32(c.S1 + 0x00000010);
        L_8004DEDC:
            c.V0 = a.ReadU32(c.V0 + 0x0000002c);
            c.V0 = c.V0 & 0x00000020;
            if (c.V0 == 0u) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // Same cached lookup, testing bit 0x8000 instead.
        L_8004DEF8:
            c.V0 = a.ReadU32(c.S1 + 0x00000010);
            if (c.V0 != 0u) goto L_8004DF24;
            c.A0 = a.ReadU32(c.S0 + 0x0000000c);
            c.RA = 0x8004df14u;
            func_8005BBE0(c, m);
            a.WriteU32(c.S1 + 0x00000010, c.V0);
            if (c.V0 == 0u) goto L_8004DF84;
            c.V0 = a.ReadU32(c.S1 + 0x00000010);
        L_8004DF24:
            c.V0 = a.ReadU32(c.V0 + 0x0000002c);
            c.V0 = c.V0 & 0x00008000;
            if (c.V0 == 0u) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // True when the halfword that func_8004D598 caches at +0x650 of the GP+0x568 block equals
        // word +0xc.
        L_8004DF40:
            c.V0 = a.ReadU32(c.GP + 0x00000568);
            c.V1 = a.ReadU16(c.V0 + 0x00000650);
            c.V0 = a.ReadU32(c.S0 + 0x0000000c);
            if (c.V1 != c.V0) goto L_8004DF84;
            c.S2 = 0x00000001u;
            goto L_8004DF84;
        // Decrements word +8 of the current region entry at GP+0x59c on each evaluation and is
        // true only on the call that brings it to 0, e.g. 3 gives false, false, true; a counter
        // already at 0 wraps to 0xffffffff.
        L_8004DF64:
            c.V1 = a.ReadU32(c.GP + 0x0000059c);
            c.V0 = a.ReadU32(c.V1 + 0x00000008);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.V1 + 0x00000008, c.V0);
            if (c.V0 != 0u) goto L_8004DF84;
        // Unconditionally true.
        L_8004DF80:
            c.S2 = 0x00000001u;
        // Every case ends here: S2 becomes V0, then the saved registers and the frame are
        // restored.
        L_8004DF84:
            c.V0 = c.S2;
            c.RA = a.ReadU32(c.SP + 0x0000002c);
            c.S2 = a.ReadU32(c.SP + 0x00000028);
            c.S1 = a.ReadU32(c.SP + 0x00000024);
            c.S0 = a.ReadU32(c.SP + 0x00000020);
            c.SP = c.SP + 0x00000030;
        }
        
        /// <summary>
        /// Repeats the L_8004DD20 test as its own entry point: it expects S0 to hold the record and
        /// S2 the default result, with func_8004DCCC's 0x30-byte frame already on the stack, and
        /// returns 1 or the incoming S2 in V0 before unwinding that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004DD20(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800f0000u;
            c.V1 = a.ReadU32(c.S0 + 0x0000000c);
            c.V0 = c.V0 - 0x000016d4;
            c.V1 = c.V1 + c.V0;
            c.V1 = a.ReadU8(c.V1 + 0x00000008);
            c.V0 = 0x00000001u;
            if (c.V1 == c.V0) goto L_8004DD64;
            c.V0 = c.S2;
            goto L_8004DD68;
        L_8004DD64:
            c.S2 = 0x00000001u;
            c.V0 = c.S2;
        L_8004DD68:
            c.RA = a.ReadU32(c.SP + 0x0000002c);
            c.S2 = a.ReadU32(c.SP + 0x00000028);
            c.S1 = a.ReadU32(c.SP + 0x00000024);
            c.S0 = a.ReadU32(c.SP + 0x00000020);
            c.SP = c.SP + 0x00000030;
        }
        
        /// <summary>
        /// Repeats the L_8004DD48 threshold test the same way: V0 is 1 when the slot value is at
        /// least word +0x10, otherwise the incoming S2, and then the 0x30-byte frame is unwound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004DD48(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S0 + 0x0000000c);
            c.V1 = a.ReadU32(c.GP + 0x00000568);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x00000080);
            c.V1 = a.ReadU32(c.S0 + 0x00000010);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) goto L_8004DD8C;
            c.S2 = 0x00000001u;
            c.V0 = c.S2;
            goto L_8004DD90;
        L_8004DD8C:
            c.V0 = c.S2;
        L_8004DD90:
            c.RA = a.ReadU32(c.SP + 0x0000002c);
            c.S2 = a.ReadU32(c.SP + 0x00000028);
            c.S1 = a.ReadU32(c.SP + 0x00000024);
            c.S0 = a.ReadU32(c.SP + 0x00000020);
            c.SP = c.SP + 0x00000030;
        }
    }
}
