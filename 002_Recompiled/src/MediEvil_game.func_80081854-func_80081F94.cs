/*
 * Picks an entry from a list held by a global structure and writes a target point from it into the
 * record passed in A0 and into the structure at that record's +60 word. The list is reached
 * through the word at 0x1F800000+164 and then its +144 word; that structure holds an entry count
 * at +468 and entry pointers from +1276 in steps of 4. func_80081854 walks this list and asks
 * func_80081DE8 whether each entry passes a range and flag test and a check by func_80049420 on a
 * point built from the entry. When no entry passes, func_80081854 either averages the points of
 * flagged entries or uses a saved point instead. An entry's point is the words at +36, +40 and +44
 * of the object at entry+12, with the +40 term reduced by a signed halfword at +88 of the object
 * at that object's +8. func_80081ED0 builds the same kind of point for one object and fills a
 * table with it, and func_80081F94 chooses by a command code whether to copy fields of the same
 * global structure or to build a vector for func_8004B820.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Takes a record in A0 (kept in S6) and the structure at its +60 word (S4). It clears the
    /// record's flag halfword and settles a target value in S5: the +12 word of a chosen entry, or
    /// zero. It writes a point to record +20/22/24 or S4+76..84, steps the scalar at S4+108 by
    /// 0x333, and derives two clamped halfwords at S4+30 and S4+32 from a squared distance. It then
    /// calls func_800574F0 on S4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081854(CpuContext c, IMemory m)
    {
        // The memory interface must be a PSMemory; the cast throws if it is not.
        var mem = (PSMemory)m;

        // S2 becomes the list container: the word at 0x1F800000+164 points to a structure whose
        // +144 word is the container.
        c.V0 = 0x1F800000u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        // Opens an 80-byte frame; RA and S0-S7 are saved at SP+40..72 and restored from the same
        // slots before the frame closes.
        c.SP = c.SP - 80u;
        mem.WriteU32(c.SP + 64u, c.S6);
        c.S6 = c.A0;

        mem.WriteU32(c.SP + 52u, c.S3);
        c.S3 = 0u;

        mem.WriteU32(c.SP + 72u, c.RA);
        mem.WriteU32(c.SP + 68u, c.S7);
        mem.WriteU32(c.SP + 60u, c.S5);
        mem.WriteU32(c.SP + 56u, c.S4);
        mem.WriteU32(c.SP + 48u, c.S2);
        mem.WriteU32(c.SP + 44u, c.S1);
        mem.WriteU32(c.SP + 40u, c.S0);

        c.S2 = mem.ReadU32(c.V0 + 144u);
        c.V0 = mem.ReadU32(c.S6 + 8u);

        // Clears the whole flag halfword; bit 0 is set again below only when a point is written to
        // +20/22/24.
        mem.WriteU16(c.S6, (ushort)0);
        c.V0 = mem.ReadU32(c.V0);

        // S4 is the structure written later at +30, +32, +76..100 and +108.
        c.S4 = mem.ReadU32(c.S6 + 60u);
        // Bit 2 of the word that record +8 points to chooses the path: clear goes to the averaging
        // block, set goes to the list search. S3 and S5 start at zero, so without a match no
        // target is set.
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u)
        {
            c.S5 = c.S3;
        }
        else
        {
            c.S5 = c.S3;
            // A nonzero word at record +16 is a kept target; the search looks for the entry whose
            // +12 word equals the record's current +12 word.
            c.V0 = mem.ReadU32(c.S6 + 16u);
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.S2 + 468u);
                c.V0 = (c.S5 < c.V0) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.S1 = c.S3;
                }
                else
                {
                    c.S1 = c.S3;
                    c.A1 = c.S2;

                    while (true)
                    {
                        // Interrupts.Poll runs at the top of each loop pass, so interrupts are
                        // polled during long scans.
                        Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU32(c.A1 + 1276u);

                        c.V0 = mem.ReadU32(c.S6 + 12u);
                        c.V1 = mem.ReadU32(c.A0 + 12u);

                        // The search stops at the first match, with S1 holding its index. S5 takes
                        // the entry's +12 word only if func_80081DE8 accepts the entry.
                        if (c.V1 == c.V0)
                        {
                            c.S3 = c.A0;
                            c.A0 = c.S2;
                            c.A1 = c.S3;

                            // RA is loaded with the return address before each call; callees such
                            // as func_80081DE8 save it in their own frame and restore it.
                            c.RA = 0x800818FCu;
                            func_80081DE8(c, m);
                            if (c.V0 == 0u)
                            {
                                goto L_800818FC;
                            }

                            c.S5 = mem.ReadU32(c.S3 + 12u);
                            goto L_800818FC;
                        }

                        // Without a match, S1 ends equal to the count and S5 stays zero.
                        c.V0 = mem.ReadU32(c.S2 + 468u);
                        c.S1 = c.S1 + 1u;
                        c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        c.A1 = c.A1 + 4u;
                    }

                    c.A1 = c.A1 + 4u;
                }

                L_800818FC:
                if (c.S5 == 0u)
                {
                    c.V0 = 0x800F0000u;
                }
                else
                {
                    c.V0 = 0x800F0000u;
                    // If bit 0x1000000 of the word at 0x800F0000+6440 is set and the matched entry
                    // was accepted, the scan moves on to the next accepted entry after it,
                    // wrapping round the list.
                    c.V0 = mem.ReadU32(c.V0 + 6440u);
                    c.V1 = 0x1000000u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.S2 + 468u);
                        // S0 = (S1 + 1) mod count: with 5 entries and the match at index 4, the
                        // next index is 0. The guard keeps the division from running on a zero
                        // count.
                        c.S0 = c.S1 + 1u;

                        if (c.V0 != 0u)
                        {
                            c.LO = unchecked(c.S0 / c.V0);
                            c.HI = unchecked(c.S0 % c.V0);
                        }
                        c.S0 = c.HI;
                        // The loop ends when it comes back to the matched index S1, so each other
                        // entry is tried at most once.
                        if (c.S0 != c.S1)
                        {
                            c.V0 = c.S0 << 2;
                            while (true)
                            {
                                Interrupts.Poll(c, m);

                                c.V0 = c.S2 + c.V0;
                                c.S3 = mem.ReadU32(c.V0 + 1276u);

                                c.A0 = c.S2;
                                c.A1 = c.S3;

                                c.RA = 0x80081970u;
                                func_80081DE8(c, m);
                                // An accepted entry jumps to L_80081A90, which stores its +12 word
                                // as the new kept target at record +16.
                                if (c.V0 != 0u)
                                {
                                    c.S0 = c.S0 + 1u;
                                    goto L_80081A90;
                                }

                                c.S0 = c.S0 + 1u;
                                c.V0 = mem.ReadU32(c.S2 + 468u);

                                if (c.V0 != 0u)
                                {
                                    c.LO = unchecked(c.S0 / c.V0);
                                    c.HI = unchecked(c.S0 % c.V0);
                                }

                                c.S0 = c.HI;
                                if (c.S0 == c.S1)
                                {
                                    break;
                                }

                                c.V0 = c.S0 << 2;
                            }
                        }

                        c.V0 = c.S0 << 2;
                    }
                }

                // Stores the result of the search as the kept target; this is zero when nothing
                // was accepted.
                mem.WriteU32(c.S6 + 16u, c.S5);
            }

            // Every search outcome arrives here. The list is scanned again from index 0, and S5
            // becomes the +12 word of the first entry func_80081DE8 accepts; if none is accepted,
            // S5 keeps its earlier value.
            L_80081904:
            Interrupts.Poll(c, m);

            c.V0 = mem.ReadU32(c.S2 + 468u);
            if (c.V0 == 0u)
            {
                c.S1 = 0u;
                goto L_80081ADC;
            }

            c.S1 = 0u;
            c.S7 = 1u;
            // S0 walks the pointer array at container +1276 in steps of 4, in step with the index
            // S1.
            c.S0 = c.S2;

            while (true)
            {
                Interrupts.Poll(c, m);
                c.S3 = mem.ReadU32(c.S0 + 1276u);

                c.A0 = c.S2;
                c.A1 = c.S3;
                c.RA = 0x800819C0u;
                func_80081DE8(c, m);
                if (c.V0 != 0u)
                {
                    break;
                }

                c.V0 = mem.ReadU32(c.S2 + 468u);

                c.S1 = c.S1 + 1u;
                c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    goto L_80081AD0;
                }

                c.S0 = c.S0 + 4u;
            }

            // A record +68 value of 1 is set further down when there is no target. When an entry
            // is accepted again, func_80066E28 is called with 0x56, zeros and the address of the
            // saved point at record +48, and +68 is cleared so the call is not repeated.
            c.V0 = mem.ReadU32(c.S6 + 68u);
            c.S5 = mem.ReadU32(c.S3 + 12u);

            if (c.V0 != c.S7)
            {
                c.A0 = 0x56u;
                goto L_80081ADC;
            }

            c.A0 = 0x56u;
            c.A1 = 0u;
            c.A2 = c.S6 + 48u;

            c.A3 = c.A1;
            // The fifth argument of func_80066E28 goes in the stack slot at SP+16; A1 and A3 are
            // zero.
            mem.WriteU32(c.SP + 16u, 0u);

            c.RA = 0x800819ECu;
            func_80066E28(c, m);

            mem.WriteU32(c.S6 + 68u, 0u);
            goto L_80081ADC;

            // Reached when the rescan accepts no entry.
            L_80081AD0:
            c.S0 = c.S0 + 4u;
            goto L_80081ADC;

            // Keeps the rotated target at record +16, then rescans from index 0.
            L_80081A90:
            c.S5 = mem.ReadU32(c.S3 + 12u);
            mem.WriteU32(c.S6 + 16u, c.S5);
            goto L_80081904;
        }

        // Averaging path, taken when bit 2 is clear. SP+24, +28 and +32 sum the three point words
        // of each entry whose halfword at +4 has the mask bit set.
        mem.WriteU32(c.SP + 24u, 0u);
        mem.WriteU32(c.SP + 28u, 0u);
        mem.WriteU32(c.SP + 32u, 0u);

        // The mask is 4, or 2 when the halfword at container +474 is nonzero. With mask 2 the loop
        // stops at the first matching entry, so the average is that single point.
        c.V0 = mem.ReadU16(c.S2 + 474u);
        if (c.V0 == 0u)
        {
            c.A2 = 4u;
        }
        else
        {
            c.A2 = 4u;
            c.A2 = 2u;
        }

        // S5 is still zero here, so the loop runs only when the count is positive.
        c.S1 = 0u;
        c.V0 = mem.ReadU32(c.S2 + 468u);
        c.V0 = (c.S5 < c.V0) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.S0 = c.S1;
        }
        else
        {
            c.S0 = c.S1;
            c.A3 = 2u;
            c.A1 = c.S2;

            while (true)
            {
                Interrupts.Poll(c, m);
                c.S3 = mem.ReadU32(c.A1 + 1276u);

                c.V0 = mem.ReadU16(c.S3 + 4u);
                c.V0 = c.V0 & c.A2;
                if (c.V0 != 0u)
                {
                    // Point of an entry: the words at +36, +40 and +44 of the object at entry+12.
                    // The +40 term is reduced by the signed halfword at +88 of the object that
                    // object's +8 word points to.
                    c.V1 = mem.ReadU32(c.S3 + 12u);
                    c.V0 = mem.ReadU32(c.SP + 24u);

                    c.V1 = mem.ReadU32(c.V1 + 36u);
                    c.V0 = c.V0 + c.V1;

                    mem.WriteU32(c.SP + 24u, c.V0);
                    c.V1 = mem.ReadU32(c.S3 + 12u);

                    c.V0 = mem.ReadU32(c.V1 + 8u);

                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 88u);

                    c.V0 = mem.ReadU32(c.V1 + 40u);
                    c.V1 = mem.ReadU32(c.SP + 28u);
                    c.V0 = c.V0 - c.A0;

                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 28u, c.V1);

                    c.V1 = mem.ReadU32(c.S3 + 12u);
                    c.V0 = mem.ReadU32(c.SP + 32u);

                    c.V1 = mem.ReadU32(c.V1 + 44u);
                    c.S0 = c.S0 + 1u;

                    c.V0 = c.V0 + c.V1;
                    if (c.A2 == c.A3)
                    {
                        mem.WriteU32(c.SP + 32u, c.V0);
                        goto L_80081C04;
                    }

                    mem.WriteU32(c.SP + 32u, c.V0);
                }

                c.V0 = mem.ReadU32(c.S2 + 468u);

                c.S1 = c.S1 + 1u;
                c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }

                c.A1 = c.A1 + 4u;
            }

            c.A1 = c.A1 + 4u;
        }

        // Each sum is divided by the match count as signed 32-bit values, truncating toward zero:
        // sums 400, -3 and 10 over 2 give 200, -1 and 5. The count is positive here, so the zero
        // and 0x80000000 / -1 guards do not apply.
        L_80081C04:
        if ((int)c.S0 > 0)
        {
            c.V0 = mem.ReadU32(c.SP + 24u);
            if (c.S0 != 0u)
            {
                if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)(((int)c.V0) / ((int)c.S0));
                    c.HI = (uint)(((int)c.V0) % ((int)c.S0));
                }
            }

            c.V0 = c.LO;

            // Only the low 16 bits of each average are stored, at record +20, +22 and +24. Bit 0
            // of the flag halfword marks that a point is present.
            mem.WriteU16(c.S6 + 20u, (ushort)c.V0);

            c.V0 = mem.ReadU32(c.SP + 28u);

            if (c.S0 != 0u)
            {
                if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)(((int)c.V0) / ((int)c.S0));
                    c.HI = (uint)(((int)c.V0) % ((int)c.S0));
                }
            }

            c.V0 = c.LO;

            mem.WriteU16(c.S6 + 22u, (ushort)c.V0);

            c.V1 = mem.ReadU32(c.SP + 32u);

            if (c.S0 != 0u)
            {
                if (c.V1 == 0x80000000u && c.S0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)(((int)c.V1) / ((int)c.S0));
                    c.HI = (uint)(((int)c.V1) % ((int)c.S0));
                }
            }

            c.V1 = c.LO;

            c.V0 = mem.ReadU16(c.S6);
            c.V0 = c.V0 | 1u;

            mem.WriteU16(c.S6, (ushort)c.V0);

            mem.WriteU16(c.S6 + 24u, (ushort)c.V1);
        }

        // L_80081ADC settles record +12 from S5 and the kept target at +16. When +16 is set and
        // differs from S5, bit 2 of the halfword at +4 of the last examined entry (S3) decides:
        // set keeps S5, clear takes the kept target.
        L_80081ADC:
        c.V1 = mem.ReadU32(c.S6 + 16u);
        if (c.V1 != 0u)
        {
            if (c.V1 != c.S5)
            {
                c.V0 = mem.ReadU16(c.S3 + 4u);
                c.V0 = c.V0 & 2u;
                if (c.V0 != 0u)
                {
                    c.A0 = c.S5;
                }
                else
                {
                    c.A0 = c.S5;
                    c.A0 = c.V1;
                }

                mem.WriteU32(c.S6 + 12u, c.A0);
                c.S5 = c.A0;
                goto L_80081B70;
            }
        }

        // The same value is stored in both branches. With a nonzero S5, bit 32 of that entry's +4
        // halfword also copies it into the kept target at +16.
        if (c.S5 == 0u)
        {
            mem.WriteU32(c.S6 + 12u, c.S5);
        }
        else
        {
            mem.WriteU32(c.S6 + 12u, c.S5);
            c.V0 = mem.ReadU16(c.S3 + 4u);
            c.V0 = c.V0 & 32u;
            if (c.V0 == 0u)
            {
                goto L_80081B70;
            }

            mem.WriteU32(c.S6 + 16u, c.S5);
            goto L_80081B70;
        }

        // With no target, the saved point at record +48..56 goes to S4+76..84. The scalar at
        // S4+108 steps down by 0x333 while it is above 0x3000: 0x3400 becomes 0x30CD, then 0x2D9A,
        // and then stays put.
        c.V0 = mem.ReadU32(c.S6 + 48u);
        c.A0 = mem.ReadU32(c.S4 + 108u);

        mem.WriteU32(c.S4 + 76u, c.V0);

        c.V0 = mem.ReadU32(c.S6 + 52u);

        mem.WriteU32(c.S4 + 80u, c.V0);

        c.V0 = mem.ReadU32(c.S6 + 56u);

        mem.WriteU32(c.S4 + 84u, c.V0);

        c.V0 = ((int)c.A0 < 0x3001) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.V1 = (uint)(short)mem.ReadU16(c.S4 + 12u);

            // The signed halfwords at S4+12, +14 and +16 are each multiplied by the new scalar,
            // and the low 32 bits of the products go to S4+92, +96 and +100.
            c.V0 = c.A0 - 0x333u;

            long r4 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)r4;
            c.HI = (uint)(r4 >> 32);

            c.A1 = c.LO;

            c.V1 = (uint)(short)mem.ReadU16(c.S4 + 14u);

            long r5 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)r5;
            c.HI = (uint)(r5 >> 32);

            c.A0 = c.LO;

            c.V1 = (uint)(short)mem.ReadU16(c.S4 + 16u);

            long r6 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)r6;
            c.HI = (uint)(r6 >> 32);

            mem.WriteU32(c.S4 + 108u, c.V0);

            mem.WriteU32(c.S4 + 92u, c.A1);

            mem.WriteU32(c.S4 + 96u, c.A0);

            c.V1 = c.LO;

            mem.WriteU32(c.S4 + 100u, c.V1);

            c.V0 = 1u;
        }

        // Record +68 is set to 1 in both cases, which arms the func_80066E28 call made when a
        // target is accepted again.
        mem.WriteU32(c.S6 + 68u, c.V0);

        // With a target, its point goes to record +20/22/24 as 16-bit values and bit 0 of the
        // flags is set. The same values, sign-extended, go to S4+76..84, and the +22 term uses the
        // same +40 minus +88 rule.
        L_80081B70:
        if (c.S5 != 0u)
        {
            c.V0 = mem.ReadU16(c.S5 + 36u);
            c.A0 = c.S5 + 36u;

            mem.WriteU16(c.S6 + 20u, (ushort)c.V0);

            c.V1 = mem.ReadU32(c.S5 + 8u);

            c.V0 = mem.ReadU16(c.A0 + 4u);

            c.V1 = mem.ReadU16(c.V1 + 88u);
            c.V0 = c.V0 - c.V1;

            mem.WriteU16(c.S6 + 22u, (ushort)c.V0);

            c.A0 = mem.ReadU16(c.A0 + 8u);

            c.V0 = mem.ReadU16(c.S6);
            c.V1 = (uint)(short)mem.ReadU16(c.S6 + 20u);

            c.V0 = c.V0 | 1u;

            mem.WriteU16(c.S6, (ushort)c.V0);

            mem.WriteU16(c.S6 + 24u, (ushort)c.A0);

            mem.WriteU32(c.S4 + 76u, c.V1);

            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 22u);
            c.A0 = mem.ReadU32(c.S4 + 108u);

            mem.WriteU32(c.S4 + 80u, c.V0);

            c.V0 = (uint)(short)mem.ReadU16(c.S6 + 24u);

            mem.WriteU32(c.S4 + 84u, c.V0);

            // The scalar at S4+108 rises by 0x333 only while it is below 0x6000, so 0x5E00 becomes
            // 0x6133 and then holds. The products at S4+92..100 are rebuilt as on the way down.
            c.V0 = ((int)c.A0 < 0x6000) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = c.A0 + 0x333u;
            }
            else
            {
                c.V0 = c.A0 + 0x333u;

                c.V1 = (uint)(short)mem.ReadU16(c.S4 + 12u);

                long r4 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)r4;
                c.HI = (uint)(r4 >> 32);

                c.A1 = c.LO;

                c.V1 = (uint)(short)mem.ReadU16(c.S4 + 14u);

                long r5 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)r5;
                c.HI = (uint)(r5 >> 32);

                c.A0 = c.LO;

                c.V1 = (uint)(short)mem.ReadU16(c.S4 + 16u);

                long r6 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)r6;
                c.HI = (uint)(r6 >> 32);

                mem.WriteU32(c.S4 + 108u, c.V0);

                mem.WriteU32(c.S4 + 92u, c.A1);

                mem.WriteU32(c.S4 + 96u, c.A0);

                c.V1 = c.LO;

                mem.WriteU32(c.S4 + 100u, c.V1);
            }
        }

        // The differences between S4+76..84 and S4+56..64 are kept at SP+24..32. Their squares
        // (low 32 bits each, summed with wraparound) are passed to func_8009B1AC in A0.
        c.V0 = mem.ReadU32(c.S4 + 76u);
        c.V1 = mem.ReadU32(c.S4 + 56u);
        c.V0 = c.V0 - c.V1;

        long calc_0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)calc_0;
        c.HI = (uint)(calc_0 >> 32);

        mem.WriteU32(c.SP + 24u, c.V0);
        c.V0 = mem.ReadU32(c.S4 + 80u);

        c.V1 = mem.ReadU32(c.S4 + 60u);
        c.A1 = c.LO;

        c.V0 = c.V0 - c.V1;

        long calc_1 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)calc_1;
        c.HI = (uint)(calc_1 >> 32);

        mem.WriteU32(c.SP + 28u, c.V0);
        c.V1 = mem.ReadU32(c.S4 + 64u);

        c.V0 = mem.ReadU32(c.S4 + 84u);
        c.A0 = c.LO;

        c.V0 = c.V0 - c.V1;

        long calc_2 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)calc_2;
        c.HI = (uint)(calc_2 >> 32);

        mem.WriteU32(c.SP + 32u, c.V0);
        c.A0 = c.A1 + c.A0;

        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;

        c.RA = 0x80081D28u;
        func_8009B1AC(c, m);

        // The result shifted right by 3 goes to S4+32 and is then clamped. Below 10 it becomes 5
        // when record +12 is zero and 10 otherwise; above 0x60 it becomes 0x60. A result of 200
        // gives 25, kept; 40 gives 5, raised; 0x1000 gives 0x200, cut to 0x60.
        c.A0 = c.V0;
        c.V0 = c.A0 >> 3;

        c.V1 = c.V0 & 0xFFFFu;
        mem.WriteU16(c.S4 + 32u, (ushort)c.V0);

        c.V0 = (c.V1 < 10u) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = (c.V1 < 0x61u) ? 1u : 0u;
        }
        else
        {
            c.V0 = (c.V1 < 0x61u) ? 1u : 0u;
            c.V0 = mem.ReadU32(c.S6 + 12u);
            if (c.V0 == 0u)
            {
                c.V1 = 5u;
            }
            else
            {
                c.V1 = 5u;
                c.V1 = 0xAu;
            }

            mem.WriteU16(c.S4 + 32u, (ushort)c.V1);

            goto L_80081D00;
        }

        if (c.V0 != 0u)
        {
            c.V1 = c.A0 & 0xFFFFu;
            goto L_80081D74;
        }

        c.V1 = c.A0 & 0xFFFFu;

        c.V0 = 0x60u;
        mem.WriteU16(c.S4 + 32u, (ushort)c.V0);

        L_80081D00:
        c.V1 = c.A0 & 0xFFFFu;

        // S4+30 takes the low 16 bits of the unshifted result, clamped to 0x80..0x400; both label
        // paths compute the same V1. A result of 200 stays 200, 40 becomes 0x80, and 0x1000
        // becomes 0x400.
        L_80081D74:
        c.V0 = (c.V1 < 0x80u) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            mem.WriteU16(c.S4 + 30u, (ushort)c.A0);
        }
        else
        {
            mem.WriteU16(c.S4 + 30u, (ushort)c.A0);
            c.V0 = 0x80u;
            goto L_80081DB4;
        }

        c.V0 = (c.V1 < 0x401u) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = 0x400u;
            goto L_80081DC8;
        }

        c.V0 = 0x400u;
        L_80081DB4: ;
        mem.WriteU16(c.S4 + 30u, (ushort)c.V0);

        L_80081DC8:
        c.A0 = c.S4;
        c.RA = 0x80081DA0u;
        // Called only after both halfwords are set. Then, if the halfword at record +6 is nonzero,
        // func_800821F4 gets the record's +64 word and that halfword.
        func_800574F0(c, m);

        c.V0 = mem.ReadU16(c.S6 + 6u);
        if (c.V0 != 0u)
        {
            c.A0 = mem.ReadU32(c.S6 + 64u);
            c.A1 = c.V0;

            c.RA = 0x80081DBCu;
            func_800821F4(c, m);
        }

        // Restores the saved registers from their entry slots and releases the frame.
        c.RA = mem.ReadU32(c.SP + 72u);
        c.S7 = mem.ReadU32(c.SP + 68u);
        c.S6 = mem.ReadU32(c.SP + 64u);
        c.S5 = mem.ReadU32(c.SP + 60u);
        c.S4 = mem.ReadU32(c.SP + 56u);
        c.S3 = mem.ReadU32(c.SP + 52u);
        c.S2 = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);

        c.SP = c.SP + 80u;
    }

    /// <summary>
    /// Tests one list entry (A1) against the container (A0) and returns 1 in V0 when it is
    /// accepted, 0 otherwise. Bit 8 of the entry's +4 halfword rejects at once; next, the absolute
    /// value of the signed halfword at +10 must be below 0x200 or above the halfword at +8. The
    /// entry's point is then built at SP+16..24. The entry is accepted without further test when
    /// the object reached through the +12 word of its +12 object has 0x3F at +4. Otherwise it is
    /// accepted only if func_80049420 returns zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081DE8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.SP = c.SP - 40u;

        c.A2 = c.A0;

        mem.WriteU32(c.SP + 32u, c.RA);

        c.V0 = mem.ReadU16(c.A1 + 10u);

        c.V1 = mem.ReadU16(c.A1 + 4u);

        c.V0 = c.V0 << 16;

        // Absolute value without a branch: V0 is the sign (0 or all ones), and xor followed by
        // subtract negates negatives. -512 (0xFE00) gives 511, then 511 + 1 = 512.
        c.A0 = (uint)(((int)c.V0) >> 16);

        c.V0 = (uint)(((int)c.V0) >> 31);

        c.A0 = c.A0 ^ c.V0;

        c.V1 = c.V1 & 8u;
        if (c.V1 != 0u)
        {
            c.A0 = c.A0 - c.V0;
            c.V0 = 0u;
            goto L_80081EB8;
        }
        else
        {
            c.A0 = c.A0 - c.V0;
            // Values below 0x200 go straight to the point test. 512 or more passes only if it
            // exceeds the halfword at +8, so a limit of 600 rejects 512 and accepts 700.
            c.V0 = (c.A0 < 0x200u) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU16(c.A1 + 8u);
                c.V0 = (c.V0 < c.A0) ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 0u;
                    goto L_80081EB8;
                }

                c.V0 = 0u;
            }

            // The point is built in the words SP+16, +20 and +24 so that its address can be passed
            // on.
            c.V1 = mem.ReadU32(c.A1 + 12u);

            c.V0 = mem.ReadU32(c.V1 + 36u);

            mem.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 12u);

            c.V0 = mem.ReadU32(c.V0 + 8u);

            c.V1 = c.V1 + 36u;

            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 88u);

            c.V0 = mem.ReadU32(c.V1 + 4u);

            c.V0 = c.V0 - c.A0;

            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 8u);

            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 12u);

            c.V0 = mem.ReadU32(c.V0 + 12u);

            c.V1 = mem.ReadU16(c.V0 + 4u);

            c.V0 = 0x3Fu;
            if (c.V1 == c.V0)
            {
                c.A0 = c.A2 + 300u;

                goto L_80081EAC;
            }

            c.A0 = c.A2 + 300u;

            // func_80049420 gets the container +300 address, the point's address, 0 and 4; a
            // nonzero result rejects the entry.
            c.A1 = c.SP + 16u;

            c.A2 = 0u;
            c.A3 = 4u;

            c.RA = 0x80081EACu;
            func_80049420(c, m);

            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                goto L_80081EB8;
            }

            c.V0 = 0u;
        }

        L_80081EAC:
        c.V0 = 1u;

        // Restores RA and releases the 40-byte frame; V0 holds the 0 or 1 result.
        L_80081EB8:
        c.RA = mem.ReadU32(c.SP + 32u);

        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Builds the point of the object at +0x530 of the structure the GP+0x568 word points to. The
    /// block at offset 0x3C of the area (object +0x90 word plus 0x150) receives it at +0x38..0x40
    /// and copies it into a table of 8-byte slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081ED0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.V0 = mem.ReadU32((uint)((int)c.GP + 0x568));

        c.A0 = mem.ReadU32((uint)(c.V0 + 0x530));

        c.V0 = mem.ReadU32((uint)(c.A0 + 0x90));

        c.V0 = c.V0 + 0x150u;

        c.A2 = mem.ReadU32((uint)(c.V0 + 0x3Cu));

        // The words at +0xC and +0x10 of that area are cleared.
        mem.WriteU32((uint)(c.V0 + 0xC), 0u);
        mem.WriteU32((uint)(c.V0 + 0x10), 0u);

        c.V0 = mem.ReadU32((uint)(c.A0 + 0x24));

        mem.WriteU32((uint)(c.A2 + 0x38), c.V0);

        // Same point rule as the list entries: +0x24; +0x28 minus the signed halfword at +0x58 of
        // the +8 object; and +0x2C.
        c.V0 = mem.ReadU32((uint)(c.A0 + 0x8));
        c.V1 = (uint)(short)mem.ReadU16((uint)(c.V0 + 0x58));

        c.V0 = mem.ReadU32((uint)(c.A0 + 0x28));

        c.SP = c.SP - 8u;

        c.V0 = c.V0 - c.V1;

        mem.WriteU32((uint)(c.A2 + 0x3Cu), c.V0);

        c.V0 = mem.ReadU32((uint)(c.A0 + 0x2C));

        c.V1 = mem.ReadU16((uint)(c.A2 + 0x38));

        mem.WriteU32((uint)(c.A2 + 0x40), c.V0);

        // The low halfwords of the three words are packed at SP+0, +2 and +4 of an 8-byte frame,
        // so the first two go out as one word.
        mem.WriteU16((uint)(c.SP + 0x0), (ushort)c.V1);

        c.V0 = mem.ReadU16((uint)(c.A2 + 0x3Cu));

        mem.WriteU16((uint)(c.SP + 0x2), (ushort)c.V0);

        c.V0 = mem.ReadU16((uint)(c.A2 + 0x40));

        mem.WriteU16((uint)(c.SP + 0x4), (ushort)c.V0);

        // The block's first byte plus one is the highest slot index, and slots are written from
        // there down to 0. A byte of 3 fills 5 slots, at offsets 32, 24, 16, 8 and 0 of the table
        // whose address is at +0x70.
        c.V0 = mem.ReadU8((uint)c.A2);

        c.A1 = c.V0 + 0x1u;

        // A1 is a byte plus one, so it is never negative and the loop always runs.
        if ((int)c.A1 >= 0)
        {
            while (true)
            {
                Interrupts.Poll(c, m);

                c.A0 = c.A1 << 3;

                c.A1 = c.A1 - 0x1u;

                c.V0 = mem.ReadU32((uint)(c.A2 + 0x70));

                c.V1 = mem.ReadU32((uint)(c.SP + 0x0));

                c.V0 = c.A0 + c.V0;

                mem.WriteU32((uint)(c.V0 + 0x0), c.V1);

                c.V0 = mem.ReadU32((uint)(c.A2 + 0x70));

                c.V1 = mem.ReadU16((uint)(c.SP + 0x4));

                c.A0 = c.A0 + c.V0;

                // The exit test comes before the halfword store, so the last slot's +4 halfword is
                // written after the loop.
                if ((int)c.A1 < 0)
                {
                    break;
                }

                mem.WriteU16((uint)(c.A0 + 0x4), (ushort)c.V1);
            }

            mem.WriteU16((uint)(c.A0 + 0x4), (ushort)c.V1);
        }

        c.SP = c.SP + 0x8u;
    }

    /// <summary>
    /// Handles a record in A0 by the code in its halfword at +2. Codes 0 and 10-12 copy a block of
    /// fields, and codes 1-9 and above 13 do nothing. Code 13 looks up the halfword at +4 (0-8) in
    /// a 9-word table at 0x800C6754; a table word selects that copy, a vector build for
    /// func_8004B820, or a dispatched handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80081F94(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        c.SP = c.SP - 72u;
        mem.WriteU32(c.SP + 60u, c.S1);
        c.S1 = c.A0;

        mem.WriteU32(c.SP + 64u, c.RA);

        mem.WriteU32(c.SP + 56u, c.S0);

        c.V1 = mem.ReadU16(c.S1 + 2u);

        c.V0 = (c.V1 < 0xDu) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = (c.V1 < 0xAu) ? 1u : 0u;
        }
        else
        {
            c.V0 = (c.V1 < 0xAu) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                goto L_80081FD0;
            }

            if (c.V1 != 0u)
            {
                goto L_80082100;
            }

            goto L_80081FD0;
        }

        c.V0 = 13u;

        if (c.V1 != c.V0)
        {
            goto L_80082100;
        }

        c.V1 = mem.ReadU16(c.S1 + 4u);

        c.V0 = (c.V1 < 9u) ? 1u : 0u;
        if (c.V0 == 0u)
        {
            c.V0 = 0x800C0000u;
            goto L_80082100;
        }

        c.V0 = 0x800C0000u;

        // Each table word is an address. Two known addresses become jumps to the labels here; any
        // other is run through Dispatcher.Call, after which this method returns at once.
        c.V0 = c.V0 + 0x6754u;

        c.V1 = c.V1 << 2;

        c.V1 = c.V1 + c.V0;

        c.V0 = mem.ReadU32(c.V1);
        uint target = c.V0;

        switch (target)
        {
            case 0x80082010u: goto L_80081FD0;
            case 0x800820BCu: goto L_800820BC;
            default: Dispatcher.Call(c, m, target); return;
        }

        // Copies from the container func_80081854 searches to the structure at GP+0x79C: words at
        // +76..88 go to +28..40, the halfword at +92 to +44, and the words at +96..104 to +48..56.
        L_80081FD0:
        c.V1 = 0x1F800000u;

        c.V1 = mem.ReadU32(c.V1 + 164u);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.A0 = mem.ReadU32((uint)((int)c.GP + 0x79C));

        c.V0 = mem.ReadU32(c.V0 + 76u);

        mem.WriteU32(c.A0 + 28u, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU32(c.V0 + 80u);

        mem.WriteU32(c.A0 + 32u, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU32(c.V0 + 84u);

        mem.WriteU32(c.A0 + 36u, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU32(c.V0 + 88u);

        mem.WriteU32(c.A0 + 40u, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU16(c.V0 + 92u);

        mem.WriteU16(c.A0 + 44u, (ushort)c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU32(c.V0 + 96u);

        mem.WriteU32(c.A0 + 48u, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU32(c.V0 + 100u);

        mem.WriteU32(c.A0 + 52u, c.V0);

        c.V0 = mem.ReadU32(c.V1 + 144u);

        c.V0 = mem.ReadU32(c.V0 + 104u);

        mem.WriteU32(c.A0 + 56u, c.V0);

        goto L_80082100;

        // Picks one of two address pairs by whether the halfword at record +4 is 3; in each pair
        // S0 is 8 bytes past A0.
        L_800820BC:

        c.V1 = mem.ReadU16(c.S1 + 4u);

        c.V0 = 3u;
        if (c.V1 == c.V0)
        {
            c.A0 = 0x800F0000u;

            c.A0 = c.A0 - 9924u;

            c.S0 = 0x800F0000u;

            c.S0 = c.S0 - 9916u;
        }
        else
        {
            c.A0 = 0x800F0000u;

            c.A0 = c.A0 - 9940u;

            c.S0 = 0x800F0000u;

            c.S0 = c.S0 - 9932u;
        }

        // func_800A7A3C gets A0 and the buffer at SP+24. Afterwards the three signed halfwords at
        // S0 are widened into the words at SP+44, +48 and +52, 20 bytes into that buffer.
        c.A1 = c.SP + 24u;

        c.RA = 0x800820FCu;
        func_800A7A3C(c, m);

        c.V0 = (uint)(short)mem.ReadU16(c.S0);

        c.A2 = 0x1F800000u;

        c.A2 = mem.ReadU32(c.A2 + 164u);

        mem.WriteU32(c.SP + 44u, c.V0);

        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 2u);

        mem.WriteU32(c.SP + 48u, c.V0);

        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 4u);
        c.A0 = c.S1 + 28u;

        mem.WriteU32(c.SP + 52u, c.V0);

        // func_8004B820 gets record +28 and the buffer. A2 holds the pointer read from
        // 0x1F800000+164, A3 the +96 word of that structure's +116 object, and the stack slot
        // SP+16 holds 8.
        c.V1 = mem.ReadU32(c.A2 + 116u);

        c.V0 = 8u;

        mem.WriteU32(c.SP + 16u, c.V0);

        c.A3 = mem.ReadU32(c.V1 + 96u);
        c.A1 = c.SP + 24u;

        c.RA = 0x8008213Cu;
        func_8004B820(c, m);

        // Shared exit: restores RA, S1 and S0 and releases the 72-byte frame.
        L_80082100:
        c.RA = mem.ReadU32(c.SP + 64u);
        c.S1 = mem.ReadU32(c.SP + 60u);
        c.S0 = mem.ReadU32(c.SP + 56u);

        c.SP = c.SP + 72u;
    }
}
