/*
 * Reads a 16-bit value from func_8004E270 and records it in the halfword at offset 1616 of the
 * block addressed by the word at GP+1384, setting or clearing bit 4194304 in a record's word at
 * +84 to match. It then walks a table of 12-byte entries from last to first. For each entry it
 * steps through a chain of nodes starting at the entry's word at +4, choosing calls to
 * func_8004DCCC, func_8004DFA0 and func_8004E340 by flag bits in each node's record. GP-relative
 * words at 1432, 1436, 1408, 1412, 1416, 196 and 200 carry state between these steps, and the walk
 * may repoint or zero the entry's word at +4.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this large body into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004D588(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.A0 = 1u;
            // RA is loaded before each call, as a MIPS jump-and-link would load it; control still
            // comes back here through the ordinary C# call.
            c.RA = 2147800464u;
            func_80046138(c, m);
            c.A0 = 0u;
            // A1 becomes the word at fixed address +164 plus 36. The same record pointer is read
            // again below at +54 and +84. A2 passes the address of the stack slot SP+24, which is
            // read back before func_80034828 is called.
            c.A1 = 528482304u;
            c.A1 = p.ReadU32(c.A1 + 164);
            c.A2 = c.SP + 24u;
            c.A1 = c.A1 + 36u;
            c.RA = 2147800816u;
            func_8004E270(c, m);
            // The full result stays in A2 for the later store, while only its low 16 bits in A0
            // are compared. When those bits equal 65535, control goes to the clearing path.
            c.A2 = c.V0;
            c.A0 = c.A2 & 65535u;
            c.V0 = 65535u;
            // Two cases reach the clearing path: the low 16 bits are 65535, or the signed byte at
            // +54 of the record is below -1. In both cases A1 holds 4290707456, which the clearing
            // path ORs with 65535 to get 4290772991, a mask with every bit set except 4194304.
            if (c.A0 == c.V0)
            {
                c.A1 = 4290707456u;
            }
            else
            {
                c.A1 = 4290707456u;
                c.V1 = 528482304u;
                c.V1 = p.ReadU32(c.V1 + 164);
                // The byte is sign-extended, so stored values 128 to 255 read as -128 to -1, and
                // only -128 to -2 count as below -1.
                c.V0 = (uint)((sbyte)p.ReadU8(c.V1 + 54));
                c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = p.ReadU32(c.V1 + 84);
                    c.A1 = 4194304u;
                    c.V0 = c.V0 & c.A1;
                    // If bit 4194304 is already set and the halfword at 1616 already equals the
                    // new low 16 bits, the stores and calls are skipped and control goes straight
                    // to the table walk.
                    if (c.V0 != 0u)
                    {
                        c.V0 = p.ReadU32(c.GP + 1384);
                        c.V0 = p.ReadU16(c.V0 + 1616);
                        if (c.V0 == c.A0)
                        {
                            c.V0 = 2148466688u;
                            goto L1;
                        }
                        c.V0 = 2148466688u;
                    }
                    // The value is stored truncated to 16 bits, and bit 4194304 is set from A1,
                    // which still holds 4194304 on this path. A later call that gets the same
                    // value therefore takes the skip above.
                    c.V0 = p.ReadU32(c.GP + 1384);
                    p.WriteU16(c.V0 + 1616, (ushort)c.A2);
                    c.V0 = p.ReadU32(c.V1 + 84);
                    // A0 is the word in the slot whose address func_8004E270 received in A2.
                    // func_80034828's result is written back into that slot on both outcomes.
                    c.A0 = p.ReadU32(c.SP + 24);
                    c.V0 = c.V0 | c.A1;
                    p.WriteU32(c.V1 + 84, c.V0);
                    c.RA = 2147800944u;
                    func_80034828(c, m);
                    c.A0 = c.V0;
                    // A zero result goes straight to the walk. A nonzero result is passed to
                    // func_8006ABE0, with A1 set to the word at the fixed base minus 7360.
                    if (c.A0 == 0u)
                    {
                        p.WriteU32(c.SP + 24, c.A0);
                        goto L0;
                    }
                    p.WriteU32(c.SP + 24, c.A0);
                    c.V0 = 2148466688u;
                    c.A1 = p.ReadU32(c.V0 - 7360);
                    c.RA = 2147800972u;
                    func_8006ABE0(c, m);

                    c.V0 = 2148466688u;
                    goto L1;
                }
            }
            // The clearing path sets the halfword at 1616 to 65535 and clears bit 4194304 of the
            // record's word at +84, using the mask built from A1. Both pointers are reloaded
            // because V1 and A0 were overwritten on the way here.
            c.V1 = p.ReadU32(c.GP + 1384);
            c.A0 = 528482304u;
            c.A0 = p.ReadU32(c.A0 + 164);
            c.V0 = 65535u;
            p.WriteU16(c.V1 + 1616, (ushort)c.V0);
            c.V0 = p.ReadU32(c.A0 + 84);
            c.A1 = c.A1 | 65535u;
            c.V0 = c.V0 & c.A1;
            p.WriteU32(c.A0 + 84, c.V0);
        L0:
            c.V0 = 2148466688u;
        L1:
            c.V1 = c.V0 - 5648u;
            c.V0 = (uint)((short)(p.ReadU16(c.V1 + 4)));
            // S3 is the index of the last entry, so a count of zero or less skips the whole walk.
            // S5 = S3*12, computed as ((S3<<1)+S3)<<2. For example, count 4 gives S3 3, then 6+3 =
            // 9, then 36, which is the offset of the fourth 12-byte entry.
            c.S3 = c.V0 - 1u;
            if ((int)c.S3 < (int)0u)
            {
                c.S7 = c.V1;
            }
            else
            {
                c.S7 = c.V1;
                // S6 (262144), S2 (1) and S4 (65536) stay constant for the whole walk. S2 is the
                // value that every GP flag below is set to and compared against.
                c.S6 = 262144u;
                c.S2 = 1u;
                c.S4 = 65536u;
                c.V0 = c.S3 << (int)(c.S2 & 31);
                c.V0 = c.V0 + c.S3;
                c.S5 = c.V0 << 2;
            L2:
                Interrupts.Poll(c, m);
                // GP+1436 receives the entry address and GP+1432 the entry's node word at +4,
                // which serves as the current node. A zero node means the entry has nothing to
                // walk.
                c.V0 = p.ReadU32(c.S7 + 12);
                c.V0 = c.V0 + c.S5;
                c.V1 = p.ReadU32(c.V0 + 4);
                p.WriteU32(c.GP + 1436, c.V0);
                p.WriteU32(c.GP + 1432, c.V1);
                if (c.V1 != 0u)
                {
                    // The flags at 1408 (matched or marked), 1412 (move requested) and 1416 (stop)
                    // are reset once per entry, not once per node.
                    p.WriteU32(c.GP + 1416, 0u);
                    p.WriteU32(c.GP + 1412, 0u);
                    p.WriteU32(c.GP + 1408, 0u);
                    do
                    {
                        Interrupts.Poll(c, m);
                        // S0 is the record at node+12 and V1 is its flag word at +4. A0 keeps the
                        // node pointer as the first argument for the calls below.
                        c.A0 = p.ReadU32(c.GP + 1432);
                        c.S0 = p.ReadU32(c.A0 + 12);
                        c.V1 = p.ReadU32(c.S0 + 4);
                        // With bit 1 set, the record is either passed over (when bit 262144 is
                        // also set) or handed to func_8004E340 as (node, record, 1). In both cases
                        // the walk then moves straight to the next node. S1 is cleared on every
                        // node so that no stale target carries over.
                        c.V0 = c.V1 & 1u;
                        if (c.V0 == 0u)
                        {
                            c.S1 = 0u;
                        }
                        else
                        {
                            c.S1 = 0u;
                            c.V0 = c.V1 & c.S6;
                            if (c.V0 != 0u)
                            {
                                c.A1 = c.S0;
                                goto L3;
                            }
                            c.A1 = c.S0;
                            c.A2 = 1u;
                            c.RA = 2147801168u;
                            func_8004E340(c, m);

                            goto L3;
                        }
                        c.V0 = p.ReadU32(c.S0 + 4);
                        // On the bit-1-clear path, 1408 is cleared. It is set again only by a
                        // match in the sub-record scan or by the marking step, and it gates the
                        // target block after L10.
                        p.WriteU32(c.GP + 1408, 0u);
                        c.V0 = c.V0 & 4u;
                        // With bit 4 set, func_8004DFA0's result in A2 is compared with the word
                        // at +8 of each sub-record packed after S0. The low 16 bits at S0+8 give
                        // how many sub-records to scan, and each step advances A0 by the byte at
                        // +3 of the record it is on. A count of 0 scans none, and a count of 2
                        // scans two: A1 goes 1, then 0, then the loop breaks.
                        if (c.V0 != 0u)
                        {
                            c.RA = 2147801204u;
                            func_8004DFA0(c, m);
                            c.A1 = p.ReadU16(c.S0 + 8);
                            c.A0 = c.S0;
                            c.A2 = c.V0;
                            c.V1 = c.A1;
                            if (c.V1 == 0u)
                            {
                                c.A1 = c.A1 - 1u;
                                goto L5;
                            }
                            c.A1 = c.A1 - 1u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = p.ReadU8(c.A0 + 3);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = p.ReadU32(c.A0 + 4);
                                c.V0 = c.V0 & c.S6;
                                // Sub-records with bit 262144 set are never matched.
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.A1;
                                }
                                else
                                {
                                    c.V0 = c.A1;
                                    c.V0 = p.ReadU32(c.A0 + 8);
                                    if (c.A2 != c.V0)
                                    {
                                        c.V0 = c.A1;
                                    }
                                    else
                                    {
                                        c.V0 = c.A1;
                                        // On a match, S1 remembers the sub-record, and 200 and
                                        // 1408 are set to 1. If the sub-record has bit 65536, the
                                        // scan ends there. Otherwise 65536 is added to the word at
                                        // S0+8, raising its upper 16 bits by one, and bit 32768 is
                                        // set in S0's flags once the upper half equals the lower
                                        // half. For example, low 3 and upper 2 become upper 3, and
                                        // the bit is set.
                                        c.S1 = c.A0;
                                        c.V0 = p.ReadU32(c.S1 + 4);
                                        p.WriteU32(c.GP + 200, c.S2);
                                        p.WriteU32(c.GP + 1408, c.S2);
                                        c.V0 = c.V0 & c.S4;
                                        if (c.V0 != 0u)
                                        {
                                            goto L5;
                                        }
                                        c.V0 = p.ReadU32(c.S0 + 8);
                                        c.V0 = c.V0 + c.S4;
                                        c.V1 = c.V0 & 65535u;
                                        p.WriteU32(c.S0 + 8, c.V0);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        if (c.V1 != c.V0)
                                        {
                                            goto L5;
                                        }
                                        c.V0 = p.ReadU32(c.S0 + 4);
                                        c.V0 = c.V0 | 32768u;
                                        goto L6;
                                    }
                                }
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.A1 = c.A1 - 1u;
                            }

                            c.A1 = c.A1 - 1u;
                            goto L5;
                        }
                        // Without bit 4, func_8004DCCC(node) is called and its result saved at
                        // GP+1404. Only a result of 1 with flag bit 16, or a result of 0 with flag
                        // bit 32, reaches the marking step; every other case goes to L5.
                        c.RA = 2147801372u;
                        func_8004DCCC(c, m);
                        c.V1 = c.V0;
                        p.WriteU32(c.GP + 1404, c.V0);
                        if (c.V1 == c.S2)
                        {
                            c.V0 = p.ReadU32(c.S0 + 4);
                            c.V0 = c.V0 & 16u;
                            if (c.V0 != 0u)
                            {
                                goto L7;
                            }
                        }
                        if (c.V1 != 0u)
                        {
                            goto L5;
                        }
                        c.V0 = p.ReadU32(c.S0 + 4);
                        c.V0 = c.V0 & 32u;
                        if (c.V0 == 0u)
                        {
                            goto L5;
                        }
                    L7:
                        c.V1 = p.ReadU32(c.S0 + 4);
                        p.WriteU32(c.GP + 1408, c.S2);
                        c.V0 = c.V1 & 128u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.V1 | 32768u;
                            goto L5;
                        }

                        c.V0 = c.V1 | 32768u;
                    L6:
                        p.WriteU32(c.S0 + 4, c.V0);
                    L5:
                        c.V1 = p.ReadU32(c.S0 + 4);
                        c.V0 = c.V1 & 7936u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.V1 & 256u;
                        }
                        else
                        {
                            c.V0 = c.V1 & 256u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.V1 & 512u;
                            }
                            else
                            {
                                c.V0 = c.V1 & 512u;
                                c.V0 = p.ReadU32(c.GP + 1432);
                                c.V0 = p.ReadU32(c.V0 + 4);
                                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                                goto L8;
                            }
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.V1 & 4096u;
                                goto L9;
                            }

                            c.V0 = c.V1 & 4096u;
                            c.V0 = p.ReadU32(c.GP + 1432);
                            c.V0 = p.ReadU32(c.V0);
                            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                        L8:
                            p.WriteU32(c.GP + 196, c.V0);
                            goto L10;
                        L9:
                            if (c.V0 == 0u)
                            {
                                goto L10;
                            }
                            p.WriteU32(c.GP + 196, c.S2);
                            goto L10;
                        }

                        p.WriteU32(c.GP + 196, 0u);
                    L10:
                        c.V0 = p.ReadU32(c.GP + 1408);
                        if (c.V0 == c.S2)
                        {
                            // With bit 2, the target is the record right after S0 (S0 plus its
                            // byte at +3), and 200 is set to 1. If bit 128 is also set, that next
                            // record gets bit 65536, so a later match on it ends the scan without
                            // counting.
                            c.V0 = p.ReadU32(c.S0 + 4);
                            c.V0 = c.V0 & 2u;
                            if (c.V0 != 0u)
                            {
                                c.V1 = p.ReadU8(c.S0 + 3);
                                c.V0 = p.ReadU32(c.S0 + 4);
                                p.WriteU32(c.GP + 200, c.S2);
                                c.V0 = c.V0 & 128u;
                                if (c.V0 == 0u)
                                {
                                    c.S1 = c.S0 + c.V1;
                                }
                                else
                                {
                                    c.S1 = c.S0 + c.V1;
                                    c.V0 = p.ReadU32(c.S1 + 4);
                                    c.V0 = c.V0 | c.S4;
                                    p.WriteU32(c.S1 + 4, c.V0);
                                }
                            }
                            else
                            {
                                // Without bit 2, a sub-record matched by the scan stays the
                                // target. Otherwise the word at S0+8 becomes the target with 200
                                // set to 0, and if that word is zero, 1412 is set to 1 instead of
                                // making a call.
                                if (c.S1 != 0u)
                                {
                                    goto L11;
                                }

                                c.S1 = p.ReadU32(c.S0 + 8);
                                p.WriteU32(c.GP + 200, 0u);
                            }
                            if (c.S1 == 0u)
                            {
                                goto L12;
                            }
                        L11:
                            c.V1 = (uint)((short)(p.ReadU16(c.S1)));
                            c.V0 = 99u;
                            if (c.V1 == c.V0)
                            {
                                c.S1 = p.ReadU32(c.S1 + 12);
                                p.WriteU32(c.GP + 200, 0u);
                            }

                            // func_8004E340 is called as (node, target, 200) either way. Its
                            // result is kept in 1412 only when 196 is 1; otherwise 1412 is set to
                            // 0.
                            c.V0 = p.ReadU32(c.GP + 196);
                            if (c.V0 == c.S2)
                            {
                                c.A0 = p.ReadU32(c.GP + 1432);
                                c.A2 = p.ReadU32(c.GP + 200);
                                c.A1 = c.S1;
                                c.RA = 2147801732u;
                                func_8004E340(c, m);

                                p.WriteU32(c.GP + 1412, c.V0);
                                goto L13;
                            }

                            c.A0 = p.ReadU32(c.GP + 1432);
                            c.A2 = p.ReadU32(c.GP + 200);
                            c.A1 = c.S1;
                            c.RA = 2147801760u;
                            func_8004E340(c, m);

                            p.WriteU32(c.GP + 1412, 0u);
                            goto L13;

                        L12:
                            p.WriteU32(c.GP + 1412, c.S2);
                        L13:
                            c.V0 = p.ReadU32(c.S0 + 4);
                            c.V1 = 40960u;
                            c.V0 = c.V0 & 40960u;
                            if (c.V0 == c.V1)
                            {
                                p.WriteU32(c.GP + 1416, c.S2);
                                p.WriteU32(c.GP + 1412, 0u);
                            }
                        }

                        // A value of 1 in 1412 asks to move the entry's node pointer. First, every
                        // node reached from the entry's +4 along the +8 links is checked, and any
                        // whose record flags masked with 49152 equal 16384 (16384 set, 32768
                        // clear) vetoes the move.
                        c.V0 = p.ReadU32(c.GP + 1412);
                        if (c.V0 != c.S2)
                        {
                            c.A0 = 16384u;
                        }
                        else
                        {
                            c.A0 = 16384u;
                            c.V0 = p.ReadU32(c.GP + 1436);
                            c.V1 = p.ReadU32(c.V0 + 4);
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = p.ReadU32(c.V1 + 12);
                                c.V0 = p.ReadU32(c.V0 + 4);
                                c.V0 = c.V0 & 49152u;
                                if (c.V0 == c.A0)
                                {
                                    p.WriteU32(c.GP + 1412, 0u);
                                }
                                c.V1 = p.ReadU32(c.V1 + 8);
                            }
                            while (c.V1 != 0u);

                            c.V0 = p.ReadU32(c.GP + 1412);
                            if (c.V0 == c.S2)
                            {
                                // The move is chosen from the current node's record. With bit
                                // 4096, the entry's +4 is set to the entry's +0 and the walk
                                // stops. Otherwise the step count A0 is 1, or 2 with bit 1024, or
                                // 3 with bit 2048; 1024 takes precedence when both are set.
                                c.V0 = p.ReadU32(c.GP + 1432);
                                c.S0 = p.ReadU32(c.V0 + 12);
                                c.V1 = p.ReadU32(c.S0 + 4);
                                c.V0 = c.V1 & 4096u;
                                if (c.V0 == 0u)
                                {
                                    c.A0 = 1u;
                                }
                                else
                                {
                                    c.A0 = 1u;
                                    c.V0 = p.ReadU32(c.GP + 1436);
                                    c.V1 = p.ReadU32(c.V0);
                                    p.WriteU32(c.V0 + 4, c.V1);
                                    break;
                                }
                                c.V0 = c.V1 & 1024u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V1 & 2048u;
                                }
                                else
                                {
                                    c.V0 = c.V1 & 2048u;
                                    c.A0 = 2u;
                                    goto L14;
                                }
                                if (c.V0 != 0u)
                                {
                                    c.A0 = 3u;
                                }

                            L14:
                                c.A1 = p.ReadU32(c.S0 + 4);
                                // With bit 256, the current node moves A0 times. If its +4 is
                                // nonzero, it moves there. Otherwise it follows +8 links until a
                                // node's +8 successor has a nonzero +4, and moves to that +4. With
                                // A0 = 2 there are exactly two moves, after which A0 wraps below
                                // zero and is not used again.
                                c.V0 = c.A1 & 256u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.A0;
                                }
                                else
                                {
                                    c.V0 = c.A0;
                                    goto L16;
                                L15:
                                    Interrupts.Poll(c, m);
                                    c.V0 = p.ReadU32(c.GP + 1432);
                                    c.V0 = p.ReadU32(c.V0 + 4);
                                    if (c.V0 == 0u)
                                    {
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = p.ReadU32(c.GP + 1432);
                                            c.V1 = p.ReadU32(c.V0 + 8);
                                            c.V0 = p.ReadU32(c.V1 + 4);
                                            if (c.V0 != 0u)
                                            {
                                                break;
                                            }

                                            p.WriteU32(c.GP + 1432, c.V1);
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = p.ReadU32(c.GP + 1432);
                                        c.V0 = p.ReadU32(c.V0 + 4);
                                    }

                                    p.WriteU32(c.GP + 1432, c.V0);
                                    c.V0 = c.A0;
                                L16:
                                    if (c.V0 != 0u)
                                    {
                                        c.A0 = c.A0 - 1u;
                                        goto L15;
                                    }

                                    c.A0 = c.A0 - 1u;
                                    goto L17;
                                }

                                // With bit 512, the current node moves A0 times along each node's
                                // +0 word. With neither 256 nor 512 set, nothing moves, and the
                                // walk continues to the next node as usual.
                                c.V0 = c.A1 & 512u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.A0;
                                    goto L3;
                                }
                                c.V0 = c.A0;
                                if (c.V0 == 0u)
                                {
                                    c.A0 = c.A0 - 1u;
                                }
                                else
                                {
                                    c.A0 = c.A0 - 1u;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = p.ReadU32(c.GP + 1432);
                                        c.V1 = c.A0;
                                        c.V0 = p.ReadU32(c.V0);
                                        p.WriteU32(c.GP + 1432, c.V0);
                                        if (c.V1 == 0u)
                                        {
                                            break;
                                        }
                                        c.A0 = c.A0 - 1u;
                                    }

                                    c.A0 = c.A0 - 1u;
                                }
                            L17:
                                c.V1 = p.ReadU32(c.GP + 1436);
                                c.V0 = p.ReadU32(c.GP + 1432);
                                p.WriteU32(c.V1 + 4, c.V0);
                                break;
                            }
                        }

                    L3:
                        c.V0 = p.ReadU32(c.GP + 1416);
                        if (c.V0 != 0u)
                        {
                            goto L18;
                        }

                        c.V0 = p.ReadU32(c.GP + 1432);
                        c.V0 = p.ReadU32(c.V0 + 8);
                        p.WriteU32(c.GP + 1432, c.V0);
                    }
                    while (c.V0 != 0u);

                    c.V0 = p.ReadU32(c.GP + 1416);
                // This point is reached at the end of the chain, from a break, or from the stop
                // jump. Only a value of 1 in 1416 zeroes the entry's +4.
                L18:
                    if (c.V0 == c.S2)
                    {
                        c.V0 = p.ReadU32(c.GP + 1436);
                        p.WriteU32(c.V0 + 4, 0u);
                    }
                }

                // The walk moves to the next lower entry, with S5 stepping back 12 bytes, and
                // finishes after entry 0.
                c.S3 = c.S3 - 1u;
                if ((int)c.S3 < (int)0u)
                {
                    goto L19;
                }

                c.S5 = c.S5 - 12u;
                goto L2;

            L19:
                c.S5 = c.S5 - 12u;
            }

            // RA and S0 to S7 are reloaded from SP+32 through SP+64, and 72 bytes of stack are
            // released.
            c.RA = p.ReadU32(c.SP + 64);
            c.S7 = p.ReadU32(c.SP + 60);
            c.S6 = p.ReadU32(c.SP + 56);
            c.S5 = p.ReadU32(c.SP + 52);
            c.S4 = p.ReadU32(c.SP + 48);
            c.S3 = p.ReadU32(c.SP + 44);
            c.S2 = p.ReadU32(c.SP + 40);
            c.S1 = p.ReadU32(c.SP + 36);
            c.S0 = p.ReadU32(c.SP + 32);
            c.SP = c.SP + 72;
        }
    }
}
