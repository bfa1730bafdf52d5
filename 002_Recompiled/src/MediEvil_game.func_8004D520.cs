/*
 * Walks a table of 12-byte entries from the last entry to the first, and updates the flag words of
 * the records reached through each entry's linked list of nodes. Before the walk it asks
 * func_8004E270 for a 16-bit code. Depending on that code, a signed status byte and bit 0x400000
 * of a status word, it does one of two things. It can store the code at [GP+1384]+1616 and pass
 * the word at SP+24 to func_80034828 and then func_8006ABE0. Or it can reset the stored code to
 * 0xFFFF and clear that bit. For each node, the record's flags choose between func_8004E340,
 * func_8004DFA0 and func_8004DCCC, and the outcome can move the entry's current-node pointer
 * forward, backward, to its start or to null. Results pass between steps through words at GP+196,
 * GP+200 and GP+1404 to GP+1436 rather than through registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Works on the register file c and memory m. Each call below sets c.RA to a fixed value first,
    /// passes arguments in A0 to A2 and reads the result from V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D520(CpuContext c, IMemory m)
    {
        // m must really be a PSMemory; otherwise this explicit cast throws InvalidCastException.
        var ps = (PSMemory)m;
        // V0 holds the pointer kept at GP+1384. Its halfword at +1618 is cleared on every call,
        // and its halfword at +1616 holds the last code that was accepted, or 0xFFFF after a
        // reset.
        c.V0 = ps.ReadU32(c.GP + 1384);
        ps.WriteU16(c.V0 + 1618, 0);
        c.A0 = 0;
        // Sets up the arguments for func_8004E270: A0 = 0, A1 = the pointer at offset 0xA4 from
        // this fixed base plus 0x24, and A2 = the address of the stack word at SP+24, which is
        // read back later as the input to func_80034828.
        c.A1 = 528482304;
        c.A1 = ps.ReadU32(c.A1 + 0xA4);
        c.A2 = c.SP + 24;
        c.A1 = c.A1 + 0x24;
        c.RA = 2147800816;
        func_8004E270(c, m);
        c.A2 = c.V0;
        // Only the low 16 bits of the result count. The value 0xFFFF sends control to the reset
        // block after this if/else.
        c.A0 = c.A2 & 0xFFFF;
        c.V0 = 65535;
        if (c.A0 == c.V0)
        {
            // This is the upper half of a mask; OR-ing 0xFFFF later turns it into 0xFFBFFFFF,
            // which clears only bit 22 (0x400000) of the status word.
            c.A1 = 4290707456;
        }
        else
        {
            c.A1 = 4290707456;
            c.V1 = 528482304;
            c.V1 = ps.ReadU32(c.V1 + 0xA4);
            // Sign-extends the byte at +0x36 of the same status block. A value below -1 (for
            // example -2 or -128) also takes the reset path, while -1 and every non-negative value
            // go on to the code check.
            c.V0 = unchecked((uint)((sbyte)ps.ReadU8(c.V1 + 0x36)));
            c.V0 = ((int)c.V0 < -1) ? 1u : 0;
            if (c.V0 == 0)
            {
                c.V0 = ps.ReadU32(c.V1 + 84);
                // Bit 0x400000 of the word at +84 acts as a latch. If it is already set and the
                // stored code equals the new one, the hand-off below is skipped and control goes
                // straight to the table walk.
                c.A1 = 4194304;
                c.V0 = c.V0 & c.A1;
                if (c.V0 != 0)
                {
                    c.V0 = ps.ReadU32(c.GP + 1384);
                    c.V0 = ps.ReadU16(c.V0 + 1616);
                    if (c.V0 == c.A0)
                    {
                        // V0 must hold the fixed base at every jump to the walk, because the walk
                        // derives the table header from V0.
                        c.V0 = 2148466688;
                        goto L_8004D83C;
                    }
                    c.V0 = 2148466688;
                }
                // A new code is stored at +1616 and bit 0x400000 is set (A1 still holds that
                // mask). While the bit stays set, the same code on a later call is ignored.
                c.V0 = ps.ReadU32(c.GP + 1384);
                ps.WriteU16(c.V0 + 1616, (ushort)c.A2);
                c.V0 = ps.ReadU32(c.V1 + 84);
                // The word at SP+24 becomes the argument to func_80034828 and is then overwritten
                // with its result. A zero result skips func_8006ABE0.
                c.A0 = ps.ReadU32(c.SP + 24);
                c.V0 = c.V0 | c.A1;
                ps.WriteU32(c.V1 + 84, c.V0);
                c.RA = 2147800944;
                func_80034828(c, m);
                c.A0 = c.V0;
                if (c.A0 == 0)
                {
                    ps.WriteU32(c.SP + 24, c.A0);
                    goto L_8004D798;
                }
                ps.WriteU32(c.SP + 24, c.A0);
                c.V0 = 2148466688;
                // func_8006ABE0 gets the non-zero result in A0 and the word 0x1CC0 below the fixed
                // base in A1.
                c.A1 = ps.ReadU32(c.V0 - 0x1CC0);
                c.RA = 2147800972;
                func_8006ABE0(c, m);
                c.V0 = 2148466688;
                goto L_8004D83C;
            }
        }
        // On reset, the stored code becomes 0xFFFF, so any later non-0xFFFF code counts as new.
        // Bit 22 of the status word is cleared with the mask built above; for example, 0x00400005
        // & 0xFFBFFFFF = 0x00000005.
        c.V1 = ps.ReadU32(c.GP + 1384);
        c.A0 = 528482304;
        c.A0 = ps.ReadU32(c.A0 + 0xA4);
        c.V0 = 65535;
        ps.WriteU16(c.V1 + 1616, (ushort)c.V0);
        c.V0 = ps.ReadU32(c.A0 + 84);
        c.A1 = c.A1 | 0xFFFF;
        c.V0 = c.V0 & c.A1;
        ps.WriteU32(c.A0 + 84, c.V0);
    L_8004D798:
        c.V0 = 2148466688;
    L_8004D83C:
        c.V1 = c.V0 - 0x1610;
        c.V0 = unchecked((uint)(short)ps.ReadU16(c.V1 + 4));
        // S3 is the index of the last entry. A count of zero or a negative count makes S3
        // negative, and the walk is skipped.
        c.S3 = c.V0 - 1;
        if ((int)c.S3 < 0)
        {
            c.S7 = c.V1;
        }
        else
        {
            c.S7 = c.V1;
            // S2 = 1, S4 = 0x10000 and S6 = 0x40000 serve as fixed constants in all the loops
            // below.
            c.S6 = 262144;
            c.S2 = 1;
            c.S4 = 65536;
            // Computes S3*2 + S3 = S3*3, then multiplies by 4 to get S3*12, the byte offset of the
            // last entry. For a count of 5, S3 = 4 and S5 = 48.
            c.V0 = c.S3 << ((int)c.S2 & 31);
            c.V0 = c.V0 + c.S3;
            c.S5 = c.V0 << 2;
            while (true)
            {
                // Each loop in this method calls Interrupts.Poll once at the top of every
                // iteration.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // GP+1436 receives the entry's address and GP+1432 the entry's word at +4, which
                // is the current node of its list. A null word leaves the entry untouched.
                c.V0 = ps.ReadU32(c.S7 + 0xC);
                c.V0 = c.V0 + c.S5;
                c.V1 = ps.ReadU32(c.V0 + 4);
                ps.WriteU32(c.GP + 1436, c.V0);
                ps.WriteU32(c.GP + 1432, c.V1);
                if (c.V1 != 0)
                {
                    // Per-entry state is cleared before the node walk. GP+1416 stops the walk and
                    // nulls the entry's pointer, GP+1412 requests a pointer move, and GP+1408
                    // marks that a record was matched or marked.
                    ps.WriteU32(c.GP + 1416, 0);
                    ps.WriteU32(c.GP + 1412, 0);
                    ps.WriteU32(c.GP + 1408, 0);
                    do
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = ps.ReadU32(c.GP + 1432);
                        // S0 is the node's record (the node's +0xC word), and the record's +4 word
                        // holds the flag bits tested throughout. S1 collects a sub-record for
                        // func_8004E340 and restarts at 0 for each node.
                        c.S0 = ps.ReadU32(c.A0 + 0xC);
                        c.V1 = ps.ReadU32(c.S0 + 4);
                        c.V0 = c.V1 & 1;
                        if (c.V0 == 0)
                        {
                            c.S1 = 0;
                        }
                        else
                        {
                            c.S1 = 0;
                            // With bit 0 set, the record is handled only by func_8004E340(node,
                            // record, 1). If bit 0x40000 is also set, nothing is done for this
                            // node. In both cases the walk moves on to the next node.
                            c.V0 = c.V1 & c.S6;
                            if (c.V0 != 0)
                            {
                                c.A1 = c.S0;
                                goto L_8004DF50;
                            }
                            c.A1 = c.S0;
                            c.A2 = 1;
                            c.RA = 2147801168;
                            func_8004E340(c, m);
                            goto L_8004DF50;
                        }
                        c.V0 = ps.ReadU32(c.S0 + 4);
                        ps.WriteU32(c.GP + 1408, 0);
                        // Bit 2 (value 4) selects a search of the record's sub-records for one
                        // whose +8 word equals the value func_8004DFA0 returns for this node. When
                        // the bit is clear, func_8004DCCC is used instead.
                        c.V0 = c.V0 & 4;
                        if (c.V0 != 0)
                        {
                            c.RA = 2147801204;
                            func_8004DFA0(c, m);
                            // The halfword at +8 is the sub-record count, and each sub-record's
                            // byte at +3 is the step to the next one, starting from the record
                            // itself. A count of 0 skips the search. With a count of 3 the loop
                            // visits at most three sub-records, because A1 is tested before each
                            // decrement.
                            c.A1 = ps.ReadU16(c.S0 + 8);
                            c.A0 = c.S0;
                            c.A2 = c.V0;
                            c.V1 = c.A1;
                            if (c.V1 == 0)
                            {
                                c.A1 = c.A1 - 1;
                                goto L_8004DAE8;
                            }
                            c.A1 = c.A1 - 1;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = ps.ReadU8(c.A0 + 3);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = ps.ReadU32(c.A0 + 4);
                                // Sub-records with bit 0x40000 set are passed over without
                                // comparing their +8 word.
                                c.V0 = c.V0 & c.S6;
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.A1;
                                }
                                else
                                {
                                    c.V0 = c.A1;
                                    c.V0 = ps.ReadU32(c.A0 + 8);
                                    if (c.A2 != c.V0)
                                    {
                                        c.V0 = c.A1;
                                    }
                                    else
                                    {
                                        c.V0 = c.A1;
                                        // The first match ends the search. The match goes to S1,
                                        // GP+200 and GP+1408 are set to 1, and the record's +8
                                        // word is increased by 0x10000 unless the match has bit
                                        // 0x10000 set.
                                        c.S1 = c.A0;
                                        c.V0 = ps.ReadU32(c.S1 + 4);
                                        ps.WriteU32(c.GP + 200, c.S2);
                                        ps.WriteU32(c.GP + 1408, c.S2);
                                        c.V0 = c.V0 & c.S4;
                                        if (c.V0 != 0)
                                        {
                                            goto L_8004DAE8;
                                        }
                                        c.V0 = ps.ReadU32(c.S0 + 8);
                                        // The upper halfword of the record's +8 word is a counter
                                        // compared with the lower halfword, and bit 0x8000 is set
                                        // on the record when they become equal. For example,
                                        // 0x00020003 becomes 0x00030003, the halves match, and the
                                        // flag is set. The shift is arithmetic, so a word with its
                                        // top bit set never matches.
                                        c.V0 = c.V0 + c.S4;
                                        c.V1 = c.V0 & 0xFFFF;
                                        ps.WriteU32(c.S0 + 8, c.V0);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        if (c.V1 != c.V0)
                                        {
                                            goto L_8004DAE8;
                                        }
                                        c.V0 = ps.ReadU32(c.S0 + 4);
                                        c.V0 = c.V0 | 0x8000;
                                        goto L_8004DABC;
                                    }
                                }
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.A1 = c.A1 - 1;
                            }
                            c.A1 = c.A1 - 1;
                            goto L_8004DAE8;
                        }
                        c.RA = 2147801372;
                        // The result of func_8004DCCC is kept at GP+1404. Result 1 with bit 0x10,
                        // or result 0 with bit 0x20, leads to the marking step below; any other
                        // combination skips it.
                        func_8004DCCC(c, m);
                        c.V1 = c.V0;
                        ps.WriteU32(c.GP + 1404, c.V0);
                        if (c.V1 == c.S2)
                        {
                            c.V0 = ps.ReadU32(c.S0 + 4);
                            c.V0 = c.V0 & 0x10;
                            if (c.V0 != 0)
                            {
                                goto L_8004DB44;
                            }
                        }
                        if (c.V1 != 0)
                        {
                            goto L_8004DAE8;
                        }
                        c.V0 = ps.ReadU32(c.S0 + 4);
                        c.V0 = c.V0 & 0x20;
                        if (c.V0 == 0)
                        {
                            goto L_8004DAE8;
                        }
                    L_8004DB44:
                        c.V1 = ps.ReadU32(c.S0 + 4);
                        ps.WriteU32(c.GP + 1408, c.S2);
                        c.V0 = c.V1 & 0x80;
                        if (c.V0 != 0)
                        {
                            c.V0 = c.V1 | 0x8000;
                            goto L_8004DAE8;
                        }
                        c.V0 = c.V1 | 0x8000;
                    L_8004DABC:
                        ps.WriteU32(c.S0 + 4, c.V0);
                    L_8004DAE8:
                        c.V1 = ps.ReadU32(c.S0 + 4);
                        c.V0 = c.V1 & 0x1F00;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.V1 & 0x100;
                        }
                        else
                        {
                            c.V0 = c.V1 & 0x100;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.V1 & 0x200;
                            }
                            else
                            {
                                c.V0 = c.V1 & 0x200;
                                c.V0 = ps.ReadU32(c.GP + 1432);
                                c.V0 = ps.ReadU32(c.V0 + 4);
                                c.V0 = (0u < c.V0) ? 1u : 0;
                                goto L_8004DC28;
                            }
                            if (c.V0 == 0)
                            {
                                c.V0 = c.V1 & 0x1000;
                                goto L_8004DBCC;
                            }
                            c.V0 = c.V1 & 0x1000;
                            c.V0 = ps.ReadU32(c.GP + 1432);
                            c.V0 = ps.ReadU32(c.V0);
                            c.V0 = (0u < c.V0) ? 1u : 0;
                        L_8004DC28:
                            ps.WriteU32(c.GP + 196, c.V0);
                            goto L_8004DBE8;
                        L_8004DBCC:
                            if (c.V0 == 0)
                            {
                                goto L_8004DBE8;
                            }
                            ps.WriteU32(c.GP + 196, c.S2);
                            goto L_8004DBE8;
                        }
                        ps.WriteU32(c.GP + 196, 0);
                    L_8004DBE8:
                        c.V0 = ps.ReadU32(c.GP + 1408);
                        if (c.V0 == c.S2)
                        {
                            // With bit 1 (value 2), the target is the sub-record directly after
                            // the record, found through the record's size byte, and GP+200 = 1. If
                            // the record also has bit 0x80, that sub-record gets bit 0x10000,
                            // which stops a later search match on it from bumping the counter.
                            c.V0 = ps.ReadU32(c.S0 + 4);
                            c.V0 = c.V0 & 2;
                            if (c.V0 != 0)
                            {
                                c.V1 = ps.ReadU8(c.S0 + 3);
                                c.V0 = ps.ReadU32(c.S0 + 4);
                                ps.WriteU32(c.GP + 200, c.S2);
                                c.V0 = c.V0 & 0x80;
                                if (c.V0 == 0)
                                {
                                    c.S1 = c.S0 + c.V1;
                                }
                                else
                                {
                                    c.S1 = c.S0 + c.V1;
                                    c.V0 = ps.ReadU32(c.S1 + 4);
                                    c.V0 = c.V0 | c.S4;
                                    ps.WriteU32(c.S1 + 4, c.V0);
                                }
                            }
                            else
                            {
                                // Without bit 1, a sub-record found by the search is used as it
                                // is. Failing that, the record's +8 word becomes the target with
                                // GP+200 = 0, and a null there sets GP+1412 = 1 without calling
                                // func_8004E340.
                                if (c.S1 != 0)
                                {
                                    goto L_8004DCC4;
                                }
                                c.S1 = ps.ReadU32(c.S0 + 8);
                                ps.WriteU32(c.GP + 200, 0);
                            }
                            if (c.S1 == 0)
                            {
                                goto L_8004DD84;
                            }
                        L_8004DCC4:
                            c.V1 = unchecked((uint)(short)ps.ReadU16(c.S1));
                            c.V0 = 99;
                            if (c.V1 == c.V0)
                            {
                                c.S1 = ps.ReadU32(c.S1 + 0xC);
                                ps.WriteU32(c.GP + 200, 0);
                            }
                            // func_8004E340 receives (current node, target, GP+200) in both
                            // branches. Its result is kept in GP+1412 only when GP+196 is 1;
                            // otherwise GP+1412 is cleared.
                            c.V0 = ps.ReadU32(c.GP + 196);
                            if (c.V0 == c.S2)
                            {
                                c.A0 = ps.ReadU32(c.GP + 1432);
                                c.A2 = ps.ReadU32(c.GP + 200);
                                c.A1 = c.S1;
                                c.RA = 2147801732;
                                func_8004E340(c, m);
                                ps.WriteU32(c.GP + 1412, c.V0);
                                goto L_8004DDD4;
                            }
                            c.A0 = ps.ReadU32(c.GP + 1432);
                            c.A2 = ps.ReadU32(c.GP + 200);
                            c.A1 = c.S1;
                            c.RA = 2147801760;
                            func_8004E340(c, m);
                            ps.WriteU32(c.GP + 1412, 0);
                            goto L_8004DDD4;
                        L_8004DD84:
                            ps.WriteU32(c.GP + 1412, c.S2);
                        L_8004DDD4:
                            c.V0 = ps.ReadU32(c.S0 + 4);
                            c.V1 = 0xA000;
                            c.V0 = c.V0 & 0xA000;
                            if (c.V0 == c.V1)
                            {
                                ps.WriteU32(c.GP + 1416, c.S2);
                                ps.WriteU32(c.GP + 1412, 0);
                            }
                        }
                        // GP+1412 == 1 requests a move of the entry's pointer. First, every node
                        // from the entry's current pointer along the +8 links is checked, and any
                        // whose record has 0x4000 set without 0x8000 cancels the request.
                        c.V0 = ps.ReadU32(c.GP + 1412);
                        if (c.V0 != c.S2)
                        {
                            c.A0 = 16384;
                        }
                        else
                        {
                            c.A0 = 16384;
                            c.V0 = ps.ReadU32(c.GP + 1436);
                            c.V1 = ps.ReadU32(c.V0 + 4);
                            do
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = ps.ReadU32(c.V1 + 0xC);
                                c.V0 = ps.ReadU32(c.V0 + 4);
                                c.V0 = c.V0 & 0xC000;
                                if (c.V0 == c.A0)
                                {
                                    ps.WriteU32(c.GP + 1412, 0);
                                }
                                c.V1 = ps.ReadU32(c.V1 + 8);
                            } while (c.V1 != 0);
                            c.V0 = ps.ReadU32(c.GP + 1412);
                            if (c.V0 == c.S2)
                            {
                                c.V0 = ps.ReadU32(c.GP + 1432);
                                c.S0 = ps.ReadU32(c.V0 + 0xC);
                                c.V1 = ps.ReadU32(c.S0 + 4);
                                c.V0 = c.V1 & 0x1000;
                                // Bit 0x1000 on the current node's record resets the entry's +4
                                // word to the entry's own first word and ends the node walk.
                                // Otherwise the step count is 1, or 2 with bit 0x400, or 3 with
                                // 0x800 when 0x400 is clear.
                                if (c.V0 == 0)
                                {
                                    c.A0 = 1;
                                }
                                else
                                {
                                    c.A0 = 1;
                                    c.V0 = ps.ReadU32(c.GP + 1436);
                                    c.V1 = ps.ReadU32(c.V0);
                                    ps.WriteU32(c.V0 + 4, c.V1);
                                    break;
                                }
                                c.V0 = c.V1 & 0x400;
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.V1 & 0x800;
                                }
                                else
                                {
                                    c.V0 = c.V1 & 0x800;
                                    c.A0 = 2;
                                    goto L_8004DEC8;
                                }
                                if (c.V0 != 0)
                                {
                                    c.A0 = 3;
                                }
                            L_8004DEC8:
                                c.A1 = ps.ReadU32(c.S0 + 4);
                                c.V0 = c.A1 & 0x100;
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.A0;
                                }
                                else
                                {
                                    c.V0 = c.A0;
                                    goto L_8004DF84;
                                L_8004DF4C:
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = ps.ReadU32(c.GP + 1432);
                                    c.V0 = ps.ReadU32(c.V0 + 4);
                                    if (c.V0 == 0)
                                    {
                                        while (true)
                                        {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V0 = ps.ReadU32(c.GP + 1432);
                                            c.V1 = ps.ReadU32(c.V0 + 8);
                                            c.V0 = ps.ReadU32(c.V1 + 4);
                                            if (c.V0 != 0)
                                            {
                                                break;
                                            }
                                            ps.WriteU32(c.GP + 1432, c.V1);
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = ps.ReadU32(c.GP + 1432);
                                        c.V0 = ps.ReadU32(c.V0 + 4);
                                    }
                                    ps.WriteU32(c.GP + 1432, c.V0);
                                    c.V0 = c.A0;
                                L_8004DF84:
                                    if (c.V0 != 0)
                                    {
                                        c.A0 = c.A0 - 1;
                                        goto L_8004DF4C;
                                    }
                                    c.A0 = c.A0 - 1;
                                    goto L_8004DF30;
                                }
                                // Bit 0x200, checked only when 0x100 is clear, moves back through
                                // +0 links the same number of times. With neither bit set the
                                // entry is not moved, and the walk continues with the next node.
                                c.V0 = c.A1 & 0x200;
                                if (c.V0 == 0)
                                {
                                    c.V0 = c.A0;
                                    goto L_8004DF50;
                                }
                                c.V0 = c.A0;
                                if (c.V0 == 0)
                                {
                                    c.A0 = c.A0 - 1;
                                }
                                else
                                {
                                    c.A0 = c.A0 - 1;
                                    while (true)
                                    {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        c.V0 = ps.ReadU32(c.GP + 1432);
                                        c.V1 = c.A0;
                                        c.V0 = ps.ReadU32(c.V0);
                                        ps.WriteU32(c.GP + 1432, c.V0);
                                        if (c.V1 == 0)
                                        {
                                            break;
                                        }
                                        c.A0 = c.A0 - 1;
                                    }
                                    c.A0 = c.A0 - 1;
                                }
                            L_8004DF30:
                                c.V1 = ps.ReadU32(c.GP + 1436);
                                c.V0 = ps.ReadU32(c.GP + 1432);
                                ps.WriteU32(c.V1 + 4, c.V0);
                                break;
                            }
                        }
                    L_8004DF50:
                        c.V0 = ps.ReadU32(c.GP + 1416);
                        if (c.V0 != 0)
                        {
                            goto L_8004DF80;
                        }
                        c.V0 = ps.ReadU32(c.GP + 1432);
                        c.V0 = ps.ReadU32(c.V0 + 8);
                        ps.WriteU32(c.GP + 1432, c.V0);
                    } while (c.V0 != 0);
                    c.V0 = ps.ReadU32(c.GP + 1416);
                L_8004DF80:
                    if (c.V0 == c.S2)
                    {
                        c.V0 = ps.ReadU32(c.GP + 1436);
                        ps.WriteU32(c.V0 + 4, 0);
                    }
                }
                // Entries are handled from the last index down to 0, and S5 drops by 12 to stay in
                // step with S3.
                c.S3 = c.S3 - 1;
                if ((int)c.S3 < 0)
                {
                    break;
                }
                c.S5 = c.S5 - 0xC;
            }
            c.S5 = c.S5 - 0xC;
        }
        // RA and S0 to S7 are reloaded from their slots at SP+32 to SP+64, and the 72-byte frame
        // is released.
        c.RA = ps.ReadU32(c.SP + 64);
        c.S7 = ps.ReadU32(c.SP + 60);
        c.S6 = ps.ReadU32(c.SP + 56);
        c.S5 = ps.ReadU32(c.SP + 52);
        c.S4 = ps.ReadU32(c.SP + 48);
        c.S3 = ps.ReadU32(c.SP + 44);
        c.S2 = ps.ReadU32(c.SP + 40);
        c.S1 = ps.ReadU32(c.SP + 36);
        c.S0 = ps.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }
}
