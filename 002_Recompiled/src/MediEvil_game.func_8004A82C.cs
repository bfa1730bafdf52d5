/*
 * Decides how a four-word cursor (passed in A2) moves past a point, and writes 0 or 1 to the
 * address in A3. The cursor's word 0 indexes a table of 20-byte records and word 1 indexes a table
 * of 12-byte records. Word 2 is a position in the 20-byte record's index list, and word 3 picks an
 * 8-byte element of the 12-byte record. Each candidate element is scored by func_8003B218, and
 * lower signed 16-bit scores are better. On the first or last element, linked records are scanned
 * and the cursor may jump to the best one. Otherwise the scores of the next and previous elements
 * are compared.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Arguments: A0 supplies a value whose low half, sign-extended, goes to every
        /// func_8003B218 call. A1 is a second cursor with the same layout, read only in the middle
        /// case. A2 is the cursor that may be rewritten. A3 is the result address, and every exit
        /// path writes either 0 or 1 to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004A82C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Reserves a 104-byte frame. S0–S7, FP and RA are stored in its top words and reloaded
            // at L10 before SP is released, so the caller gets them back unchanged.
            c.SP = c.SP - 104;
            c.T2 = c.A1;
            a.WriteU32(c.SP + 80, c.S4);
            c.S4 = c.A2;
            a.WriteU32(c.SP + 84, c.S5);
            c.S5 = c.A0;
            a.WriteU32(c.SP + 92, c.S7);
            // 2048 seeds both S3 (best linked score so far) and FP (previous-element score). A
            // score replaces S3 only when its signed 16-bit value is at or below S3, so no linked
            // candidate scoring above 2048 can win.
            c.S7 = 2048;
            a.WriteU32(c.SP + 96, c.FP);
            c.FP = c.S7;
            a.WriteU32(c.SP + 88, c.S6);
            c.S6 = 0;
            a.WriteU32(c.SP + 76, c.S3);
            c.S3 = c.S7;
            c.V0 = 2148466688;
            // A2 addresses a global block whose word at +24 leads to both tables. The table at +96
            // holds 12-byte records and the one at +88 holds 20-byte records, and each table's
            // base address is the word at its +12.
            c.A2 = c.V0 - 4508;
            a.WriteU32(c.SP + 100, c.RA);
            a.WriteU32(c.SP + 72, c.S2);
            a.WriteU32(c.SP + 68, c.S1);
            a.WriteU32(c.SP + 64, c.S0);
            // A3 is parked in the caller's fourth-argument home slot (SP+104+12) so it survives
            // the calls; each exit reloads it into T3 before writing the result.
            a.WriteU32(c.SP + 116, c.A3);
            // S1 becomes the 12-byte record for cursor word 1 (index*3, then *4), and S2 the
            // 20-byte record for word 0 (index*5, then *4); for example, word 0 = 3 gives byte
            // offset 60.
            c.V1 = a.ReadU32(c.S4 + 4);
            c.A1 = a.ReadU32(c.A2 + 24);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 96);
            c.A0 = a.ReadU32(c.S4);
            c.V1 = a.ReadU32(c.V1 + 12);
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.A1 + 88);
            c.V0 = c.V0 << 2;
            c.V1 = a.ReadU32(c.V1 + 12);
            c.A0 = a.ReadU32(c.S4 + 12);
            // Only words 3 and 2 both zero (first element at list position 0) enter the start
            // scan; a nonzero word 3 or word 2 falls through to the end test further down.
            if (c.A0 != 0u)
            {
                c.S2 = c.V1 + c.V0;
            }
            else
            {
                c.S2 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.S4 + 8);
                if (c.V0 == 0u)
                {
                    // The byte at S2+0 counts the linked entries; with a count of 0 nothing is
                    // scored, S3 stays 2048 and S6 stays 0.
                    c.V0 = a.ReadU8(c.S2);
                    if (c.V0 == 0u)
                    {
                        c.S0 = 0;
                    }
                    else
                    {
                        // S7 is reused here as the global block pointer; this branch always leaves
                        // through L2, L3 or L9, so the middle case never sees this value.
                        c.S0 = 0;
                        c.S7 = c.A2;
                        do
                        {
                            // Each pass scores linked entry i (S0). S2+4 points to a descriptor:
                            // its word 0 is the address of a byte list of 20-byte-record indexes,
                            // and the byte at descriptor+4 holds one flag bit per i.
                            Interrupts.Poll(c, m);
                            c.A1 = a.ReadU32(c.S2 + 4);
                            c.V0 = a.ReadU32(c.A1);
                            c.V0 = c.V0 + c.S0;
                            c.V0 = a.ReadU8(c.V0);
                            c.A2 = a.ReadU32(c.S7 + 24);
                            c.V1 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.A2 + 88);
                            c.V1 = c.V1 << 2;
                            c.A0 = a.ReadU32(c.V0 + 12);
                            c.V0 = a.ReadU8(c.A1 + 4);
                            // Flag bit i picks which end of the linked record is scored. When
                            // clear, the score uses the first index in the record's list and
                            // element 1 of that 12-byte record. When set, it uses the index at
                            // list count (record+2) minus 1 and element count*8-16, the
                            // second-to-last; a count byte of 5 gives offset 24, element 3.
                            c.V0 = (uint)((int)c.V0 >> ((int)c.S0 & 31));
                            c.V0 = c.V0 & 1u;
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 + c.V1;
                            }
                            else
                            {
                                c.A0 = c.A0 + c.V1;
                                c.V1 = a.ReadU32(c.A0 + 12);
                                c.V0 = a.ReadU8(c.A0 + 2);
                                c.V1 = a.ReadU32(c.V1);
                                c.V0 = c.V0 + c.V1;
                                c.V1 = a.ReadU8(c.V0 - 1);
                                c.A0 = a.ReadU32(c.A2 + 96);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = a.ReadU32(c.A0 + 12);
                                c.V0 = c.V0 << 2;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = a.ReadU8(c.V1);
                                c.V1 = a.ReadU32(c.V1 + 8);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 - 16;
                                c.A3 = c.V1 + c.V0;
                                goto L0;
                            }
                            c.V0 = a.ReadU32(c.A0 + 12);
                            c.V0 = a.ReadU32(c.V0);
                            c.V1 = a.ReadU8(c.V0);
                            c.A0 = a.ReadU32(c.A2 + 96);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V1 = a.ReadU32(c.A0 + 12);
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32(c.V1 + 8);
                            c.A3 = c.V0 + 8;
                            L0:;
                            // Call setup shared by every scoring site: A0 is the sign-extended low
                            // half of S5, A1 is the word at 528482304+164 plus 36, and A2 = SP+48,
                            // where the element's first three signed 16-bit values are stored
                            // widened to words.
                            c.A0 = c.S5 << 16;
                            c.V0 = (uint)(short)a.ReadU16(c.A3);
                            c.A1 = 528482304;
                            c.A1 = a.ReadU32(c.A1 + 164);
                            c.A0 = (uint)((int)c.A0 >> 16);
                            a.WriteU32(c.SP + 48, c.V0);
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                            c.A2 = c.SP + 48;
                            a.WriteU32(c.SP + 52, c.V0);
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                            c.A1 = c.A1 + 36;
                            a.WriteU32(c.SP + 56, c.V0);
                            c.RA = 2147789288;
                            func_8003B218(c, m);
                            c.A0 = c.V0;
                            c.V1 = c.A0 << 16;
                            c.V0 = c.S3 << 16;
                            // Keeps the lowest score in S3 and its entry number in S6; ties also
                            // replace, so among equal scores the last entry scanned wins.
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                c.S3 = c.A0;
                                c.S6 = c.S0;
                            }
                            c.V0 = a.ReadU8(c.S2);
                            c.S0 = c.S0 + 1;
                            c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                        }
                        while (c.V0 != 0u);
                    }
                    // The baseline for the start scan is element 1 of the cursor's current 12-byte
                    // record (S1), scored the same way.
                    c.A0 = c.S5 << 16;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.V0 = a.ReadU32(c.S1 + 8);
                    c.A1 = 528482304;
                    c.A1 = a.ReadU32(c.A1 + 164);
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 8);
                    c.A3 = c.V0 + 8;
                    a.WriteU32(c.SP + 48, c.V1);
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                    c.A2 = c.SP + 48;
                    a.WriteU32(c.SP + 52, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                    c.A1 = c.A1 + 36;
                    a.WriteU32(c.SP + 56, c.V0);
                    c.RA = 2147789400;
                    func_8003B218(c, m);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.S3 << 16;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    // When the baseline is at or below the best linked score, 1 is written and the
                    // cursor is left unchanged. Otherwise the cursor moves to linked entry S6.
                    if (c.V1 != 0u)
                    {
                        c.A0 = c.S6 << 16;
                    }
                    else
                    {
                        c.A0 = c.S6 << 16;
                        c.T3 = a.ReadU32(c.SP + 116);
                        c.V0 = 1;
                        goto L9;
                    }
                    c.V0 = a.ReadU32(c.S2 + 4);
                    c.V0 = a.ReadU32(c.V0);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.V0 = c.V0 + c.A0;
                    c.A1 = a.ReadU8(c.V0);
                    c.V0 = 2148466688;
                    c.A2 = c.V0 - 4508;
                    // Cursor word 0 takes the winner's 20-byte-record index; words 1–3 are set at
                    // L2 or L3.
                    a.WriteU32(c.S4, c.A1);
                    c.V1 = a.ReadU32(c.S2 + 4);
                    c.V0 = a.ReadU32(c.A2 + 24);
                    c.T3 = a.ReadU32(c.SP + 116);
                    c.V1 = a.ReadU8(c.V1 + 4);
                    c.V0 = a.ReadU32(c.V0 + 88);
                    // The value written is the winner's flag bit inverted. A clear bit writes 1
                    // and goes to L2 (start of that record); a set bit writes 0 and goes to L3
                    // (its end).
                    c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
                    c.V1 = c.V1 ^ 1;
                    c.V1 = c.V1 & 1u;
                    c.A0 = a.ReadU32(c.V0 + 12);
                    c.V0 = c.A1 << 2;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = 1;
                    if (c.V1 == c.V0)
                    {
                        a.WriteU32(c.T3, c.V1);
                        goto L2;
                    }
                    a.WriteU32(c.T3, c.V1);
                    goto L3;
                }
            }
            // End test: word 3 equals the element count at S1+0 minus 1, and word 2 equals the
            // list count at S2+2 minus 1. If either differs, the cursor has elements on both sides
            // and control goes to L4.
            c.V0 = a.ReadU8(c.S1);
            c.V1 = a.ReadU32(c.S4 + 12);
            c.V0 = c.V0 - 1;
            if (c.V1 != c.V0)
            {
                goto L4;
            }
            c.V0 = a.ReadU8(c.S2 + 2);
            c.V1 = a.ReadU32(c.S4 + 8);
            c.V0 = c.V0 - 1;
            if (c.V1 != c.V0)
            {
                goto L4;
            }
            // Mirrors the start scan, but takes the count from the byte at S2+1 and the descriptor
            // from the pointer at S2+8.
            c.V0 = a.ReadU8(c.S2 + 1);
            if (c.V0 == 0u)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.V0 = 2148466688;
                c.S7 = c.V0 - 4508;
                do
                {
                    Interrupts.Poll(c, m);
                    c.A1 = a.ReadU32(c.S2 + 8);
                    c.V0 = a.ReadU32(c.A1);
                    c.V0 = c.V0 + c.S0;
                    c.V0 = a.ReadU8(c.V0);
                    c.A2 = a.ReadU32(c.S7 + 24);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.A2 + 88);
                    c.V1 = c.V1 << 2;
                    c.A0 = a.ReadU32(c.V0 + 12);
                    c.V0 = a.ReadU8(c.A1 + 4);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.S0 & 31));
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.A0 + c.V1;
                    }
                    else
                    {
                        c.A0 = c.A0 + c.V1;
                        c.V1 = a.ReadU32(c.A0 + 12);
                        c.V0 = a.ReadU8(c.A0 + 2);
                        c.V1 = a.ReadU32(c.V1);
                        c.V0 = c.V0 + c.V1;
                        c.V1 = a.ReadU8(c.V0 - 1);
                        c.A0 = a.ReadU32(c.A2 + 96);
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = a.ReadU32(c.A0 + 12);
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU8(c.V1);
                        c.V1 = a.ReadU32(c.V1 + 8);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.V0 - 16;
                        c.A3 = c.V1 + c.V0;
                        goto L1;
                    }
                    c.V0 = a.ReadU32(c.A0 + 12);
                    c.V0 = a.ReadU32(c.V0);
                    c.V1 = a.ReadU8(c.V0);
                    c.A0 = a.ReadU32(c.A2 + 96);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU32(c.A0 + 12);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1 + 8);
                    c.A3 = c.V0 + 8;
                    L1:;
                    c.A0 = c.S5 << 16;
                    c.V0 = (uint)(short)a.ReadU16(c.A3);
                    c.A1 = 528482304;
                    c.A1 = a.ReadU32(c.A1 + 164);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    a.WriteU32(c.SP + 48, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                    c.A2 = c.SP + 48;
                    a.WriteU32(c.SP + 52, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                    c.A1 = c.A1 + 36;
                    a.WriteU32(c.SP + 56, c.V0);
                    c.RA = 2147789856;
                    func_8003B218(c, m);
                    c.A0 = c.V0;
                    c.V1 = c.A0 << 16;
                    c.V0 = c.S3 << 16;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.S3 = c.A0;
                        c.S6 = c.S0;
                    }
                    c.V0 = a.ReadU8(c.S2 + 1);
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                }
                while (c.V0 != 0u);
            }
            // The baseline is again element 1 of the current 12-byte record.
            c.A0 = c.S5 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 164);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 8);
            c.A3 = c.V0 + 8;
            a.WriteU32(c.SP + 48, c.V1);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.A2 = c.SP + 48;
            a.WriteU32(c.SP + 52, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
            c.A1 = c.A1 + 36;
            a.WriteU32(c.SP + 56, c.V0);
            c.RA = 2147789968;
            func_8003B218(c, m);
            c.V0 = c.V0 << 16;
            c.V1 = c.S3 << 16;
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            // If the cursor stays put, this case writes 0, where the start case writes 1; the
            // cursor words are not touched.
            if (c.V1 != 0u)
            {
                c.A0 = c.S6 << 16;
            }
            else
            {
                c.A0 = c.S6 << 16;
                c.T3 = a.ReadU32(c.SP + 116);
                a.WriteU32(c.T3, 0);
                goto L10;
            }
            c.V0 = a.ReadU32(c.S2 + 8);
            c.V0 = a.ReadU32(c.V0);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.V0 = c.V0 + c.A0;
            c.A1 = a.ReadU8(c.V0);
            c.V0 = 2148466688;
            c.A2 = c.V0 - 4508;
            // Winner handling matches the start case: word 0 gets the index, the inverted flag bit
            // is written, and L2 or L3 fills in the rest.
            a.WriteU32(c.S4, c.A1);
            c.V1 = a.ReadU32(c.S2 + 8);
            c.V0 = a.ReadU32(c.A2 + 24);
            c.T3 = a.ReadU32(c.SP + 116);
            c.V1 = a.ReadU8(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 88);
            c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
            c.V1 = c.V1 ^ 1;
            c.V1 = c.V1 & 1u;
            c.A0 = a.ReadU32(c.V0 + 12);
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                a.WriteU32(c.T3, c.V1);
                goto L3;
            }
            a.WriteU32(c.T3, c.V1);
            // L2 places the cursor at the start of the record in A0: list position 0, element 0,
            // and word 1 set to the first index in its list.
            L2:;
            c.V0 = a.ReadU32(c.A0 + 12);
            c.V0 = a.ReadU32(c.V0);
            c.V0 = a.ReadU8(c.V0);
            a.WriteU32(c.S4 + 8, 0);
            a.WriteU32(c.S4 + 12, 0);
            a.WriteU32(c.S4 + 4, c.V0);
            goto L10;
            // L3 places the cursor at the end: word 2 = list count (A0+2) minus 1, word 1 = the
            // index at that position, and word 3 = that 12-byte record's element count minus 1.
            L3:;
            c.V1 = a.ReadU8(c.A0 + 2);
            c.V1 = c.V1 - 1;
            a.WriteU32(c.S4 + 8, c.V1);
            c.V0 = a.ReadU32(c.A0 + 12);
            c.V0 = a.ReadU32(c.V0);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.V0);
            a.WriteU32(c.S4 + 4, c.V1);
            c.A0 = a.ReadU32(c.A2 + 24);
            c.V0 = c.V1 << 1;
            c.A0 = a.ReadU32(c.A0 + 96);
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A0 + 12);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 - 1;
            a.WriteU32(c.S4 + 12, c.V0);
            goto L10;
            // Middle case: the cursor is copied to SP+16..28 (next-element cursor) and to
            // SP+32..44 (previous-element cursor). The caller's cursor in S4 is only read on this
            // path.
            L4:;
            c.V0 = a.ReadU32(c.S4);
            a.WriteU32(c.SP + 32, c.V0);
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = 2148466688;
            c.A1 = a.ReadU32(c.S4 + 4);
            // The word at global -4484 is the same address as the -4508+24 word used above, so T1
            // reaches the same tables.
            c.T1 = a.ReadU32(c.V0 - 4484);
            a.WriteU32(c.SP + 36, c.A1);
            a.WriteU32(c.SP + 20, c.A1);
            c.T0 = a.ReadU32(c.S4 + 8);
            a.WriteU32(c.SP + 40, c.T0);
            a.WriteU32(c.SP + 24, c.T0);
            c.A3 = a.ReadU32(c.S4 + 12);
            a.WriteU32(c.SP + 44, c.A3);
            a.WriteU32(c.SP + 28, c.A3);
            // S0 ends up addressing the element picked by the A1 cursor (record from its word 1,
            // element from its word 3); neighbours matching it in all three 16-bit values are not
            // scored.
            c.A0 = a.ReadU32(c.T2 + 4);
            c.V1 = a.ReadU32(c.T1 + 96);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.A2 = a.ReadU32(c.V1 + 12);
            c.V1 = a.ReadU32(c.T2 + 12);
            c.S1 = c.A2 + c.V0;
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.A0 = a.ReadU32(c.S1 + 8);
            c.S1 = c.A2 + c.V0;
            c.V1 = c.V1 << 3;
            c.V0 = a.ReadU8(c.S1);
            c.V0 = c.V0 - 1;
            // On the record's last element, the next element is element 0 of the record at list
            // position+1. Otherwise it is element+1. The end case has already exited, so
            // position+1 stays within the list.
            if (c.A3 != c.V0)
            {
                c.S0 = c.A0 + c.V1;
            }
            else
            {
                c.S0 = c.A0 + c.V1;
                c.V1 = c.T0 + 1;
                a.WriteU32(c.SP + 24, c.V1);
                c.V0 = a.ReadU32(c.S2 + 12);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU8(c.V0);
                a.WriteU32(c.SP + 20, c.V1);
                c.V0 = a.ReadU32(c.T1 + 96);
                c.A0 = a.ReadU32(c.V0 + 12);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                a.WriteU32(c.SP + 28, 0);
                c.S1 = c.A0 + c.V0;
                goto L5;
            }
            c.V0 = c.A3 + 1;
            a.WriteU32(c.SP + 28, c.V0);
            L5:;
            c.V0 = a.ReadU32(c.SP + 28);
            c.V1 = a.ReadU32(c.S1 + 8);
            c.V0 = c.V0 << 3;
            c.A0 = c.V1 + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = (uint)(short)a.ReadU16(c.S0);
            // A next element equal to S0's element skips the call, leaving S7 at its initial 2048;
            // otherwise S7 takes that element's score.
            if (c.V1 == c.V0)
            {
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 2);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 2);
                if (c.V1 == c.V0)
                {
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 4);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 4);
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 2148466688;
                        goto L6;
                    }
                    c.V1 = 2148466688;
                }
            }
            c.A0 = c.S5 << 16;
            c.V0 = a.ReadU32(c.SP + 28);
            c.V1 = a.ReadU32(c.S1 + 8);
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 164);
            c.V0 = c.V0 << 3;
            c.A3 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A3);
            c.A0 = (uint)((int)c.A0 >> 16);
            a.WriteU32(c.SP + 48, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.A2 = c.SP + 48;
            a.WriteU32(c.SP + 52, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
            c.A1 = c.A1 + 36;
            a.WriteU32(c.SP + 56, c.V0);
            c.RA = 2147790604;
            func_8003B218(c, m);
            c.S7 = c.V0;
            c.V1 = 2148466688;
            L6:;
            // The previous element is element-1 when nonzero. At element 0, it is the last element
            // of the record at list position-1. Position 0 with element 0 is the start case, which
            // already exited, so position-1 stays in range.
            c.A0 = a.ReadU32(c.SP + 36);
            c.A1 = a.ReadU32(c.V1 - 4484);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.A1 + 96);
            c.V0 = c.V0 << 2;
            c.V1 = a.ReadU32(c.V1 + 12);
            c.A0 = a.ReadU32(c.SP + 44);
            if (c.A0 != 0u)
            {
                c.S1 = c.V1 + c.V0;
            }
            else
            {
                c.S1 = c.V1 + c.V0;
                c.V1 = a.ReadU32(c.SP + 40);
                c.V1 = c.V1 - 1;
                a.WriteU32(c.SP + 40, c.V1);
                c.V0 = a.ReadU32(c.S2 + 12);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU8(c.V0);
                c.V0 = c.V1 << 1;
                a.WriteU32(c.SP + 36, c.V1);
                c.A0 = a.ReadU32(c.A1 + 96);
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.A0 + 12);
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
                c.V0 = a.ReadU8(c.S1);
                c.V0 = c.V0 - 1;
                goto L7;
            }
            c.V0 = c.A0 - 1;
            L7:;
            a.WriteU32(c.SP + 44, c.V0);
            c.V0 = a.ReadU32(c.SP + 44);
            c.V1 = a.ReadU32(c.S1 + 8);
            c.V0 = c.V0 << 3;
            c.A0 = c.V1 + c.V0;
            c.V1 = (uint)(short)a.ReadU16(c.A0);
            c.V0 = (uint)(short)a.ReadU16(c.S0);
            // A previous element equal to S0's element skips the call, leaving FP at its initial
            // 2048.
            if (c.V1 == c.V0)
            {
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 2);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 2);
                if (c.V1 == c.V0)
                {
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 4);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 4);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.S7 << 16;
                        goto L8;
                    }
                    c.V0 = c.S7 << 16;
                }
            }
            c.A0 = c.S5 << 16;
            c.V0 = a.ReadU32(c.SP + 44);
            c.V1 = a.ReadU32(c.S1 + 8);
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 164);
            c.V0 = c.V0 << 3;
            c.A3 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.A3);
            c.A0 = (uint)((int)c.A0 >> 16);
            a.WriteU32(c.SP + 48, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.A2 = c.SP + 48;
            a.WriteU32(c.SP + 52, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
            c.A1 = c.A1 + 36;
            a.WriteU32(c.SP + 56, c.V0);
            c.RA = 2147790892;
            func_8003B218(c, m);
            c.FP = c.V0;
            c.V0 = c.S7 << 16;
            L8:;
            // The result is 1 only when the next element scores strictly below the previous one.
            // For example, next 100 and previous 300 give 1, while equal scores give 0; a skipped
            // neighbour counts as 2048.
            c.V1 = c.FP << 16;
            c.T3 = a.ReadU32(c.SP + 116);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            L9:;
            a.WriteU32(c.T3, c.V0);
            L10:;
            // Reloads the saved registers and RA and releases the frame, discarding the two local
            // cursors and the SP+48 coordinate words.
            c.RA = a.ReadU32(c.SP + 100);
            c.FP = a.ReadU32(c.SP + 96);
            c.S7 = a.ReadU32(c.SP + 92);
            c.S6 = a.ReadU32(c.SP + 88);
            c.S5 = a.ReadU32(c.SP + 84);
            c.S4 = a.ReadU32(c.SP + 80);
            c.S3 = a.ReadU32(c.SP + 76);
            c.S2 = a.ReadU32(c.SP + 72);
            c.S1 = a.ReadU32(c.SP + 68);
            c.S0 = a.ReadU32(c.SP + 64);
            c.SP = c.SP + 104;
        }
    }
}
