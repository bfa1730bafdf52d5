/*
 * Runs one update step on a state record reached through the word at 2147549184+20376 (called P
 * below), using only the registers in CpuContext and memory behind PSMemory. Unless a global flag
 * blocks it, it reports which of eight slots each P entry enables, builds a mask from records
 * whose words lie near G (the word at 2148466688-9712), and on a table match writes 3 to P+16 and
 * stores a node pair. It then sets P+0 and P+4 from two 36-byte node records, adds and decays a
 * shared offset, clamps both, and ends with a fixed chain of calls before restoring saved
 * registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_landmap
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010AE0(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory for the reads and writes here. The untouched m is
            // what gets passed on to Poll, Dispatcher.Call and every called routine.
            var mem = (PSMemory)m;
            c.V1 = 2147549184u;
            // The word at base+20368 is a countdown. It is decremented only while nonzero, so it
            // stops at 0 and never wraps. Example: 10 becomes 9, and after ten calls with no
            // reload it stays at 0.
            c.V0 = mem.ReadU32(c.V1 + 20368u);
            if (c.V0 == 0u)
            {
                // FP is a flag for the rest of the call and is cleared on both branches. It
                // becomes 1 when an entry's value equals the node already stored at P+32768+3236,
                // or when a slot mask matches the table. It then chooses between the saturating
                // counter increment and the reset-and-check path.
                c.FP = 0u;
            }
            else
            {
                c.FP = 0u;
                c.V0 = c.V0 - 1u;
                mem.WriteU32(c.V1 + 20368u, c.V0);
            }
            c.V0 = 2148466688u;
            // H is the signed halfword at 2148466688-9240. When it is nonzero, all the main work
            // is skipped and the countdown is reloaded with 10.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 - 9240u);
            if (c.V0 != 0u)
            {
                // V1 is set to the base on both sides because the countdown reload at the end of
                // this chain writes through it.
                c.V1 = 2147549184u;
            }
            else
            {
                c.V1 = 2147549184u;
                c.V0 = 2147549184u;
                // Each guard in this chain skips the main path when it is nonzero: the words at
                // base+20360, base+20344 and base+20272, then bit value 2048 of the word at
                // 2148466688-4572. Every skip route lands on the second read of H.
                c.V0 = mem.ReadU32(c.V0 + 20360u);
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                }
                else
                {
                    c.V0 = 2148466688u;
                    c.V0 = 2147549184u;
                    c.V0 = mem.ReadU32(c.V0 + 20344u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V0 = 2147549184u;
                        c.V0 = mem.ReadU32(c.V0 + 20272u);
                        if (c.V0 != 0u)
                        {
                            c.V0 = 2148466688u;
                        }
                        else
                        {
                            c.V0 = 2148466688u;
                            c.V0 = 2148466688u;
                            c.V0 = mem.ReadU32(c.V0 - 4572u);
                            // Only the bit with value 2048 is tested here. The other bits of that
                            // word have no effect on this path.
                            c.V0 = c.V0 & 2048u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 2148466688u;
                            }
                            else
                            {
                                c.V0 = 2148466688u;
                                c.V1 = 2147549184u;
                                // V0 becomes P, and P+52 holds the entry count n. Entry i has a
                                // value word at P+56+12i and a slot mask at P+64+12i, of which
                                // only bits 0 to 7 are tested.
                                c.V0 = mem.ReadU32(c.V1 + 20376u);
                                c.S0 = 0u;
                                c.V0 = mem.ReadU32(c.V0 + 52u);
                                // A count of zero or less, compared as signed, skips the first
                                // pass. S0 then stays empty, so the next loop reports every slot
                                // with A1=0.
                                if ((int)c.V0 <= 0)
                                {
                                    c.S1 = 0u;
                                }
                                else
                                {
                                    c.S1 = 0u;
                                    // S3 holds the base so that P is read from memory again on
                                    // each use. S2 is the byte offset 12*i of the current entry.
                                    c.S3 = c.V1;
                                    c.S2 = c.S1;
                                    while (true)
                                    {
                                        // Interrupts.Poll runs at the top of every iteration of
                                        // this loop and of each later loop in the method.
                                        Interrupts.Poll(c, m);
                                        c.S4 = 0u;
                                        c.A0 = c.S2;
                                        // Scans mask bits 0 to 7 and stops at the first set bit,
                                        // so each entry records and reports only its lowest set
                                        // slot. Example: mask 6 records bit 1 (S0 gains 2) and
                                        // calls the routine at 2147554796 with (1, 1). Bit 2 of
                                        // that entry is not reported here.
                                        do
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU32(c.S3 + 20376u);
                                            c.V1 = 1u;
                                            c.V0 = c.V0 + c.A0;
                                            c.V0 = mem.ReadU32(c.V0 + 64u);
                                            c.V1 = c.V1 << ((int)c.S4 & 31);
                                            c.V0 = c.V0 & c.V1;
                                            if (c.V0 != 0u)
                                            {
                                                c.S0 = c.S0 | c.V1;
                                                c.A0 = c.S4;
                                                c.A1 = 1u;
                                                c.RA = 2147552192u;
                                                // The callee receives the slot index in A0 and 1 in
                                                // A1 through c. A slot that is the lowest set bit in
                                                // several entries is reported once per entry.
                                                Dispatcher.Call(c, m, 2147554796u);
                                                break;
                                            }
                                            c.S4 = c.S4 + 1u;
                                            c.V0 = (uint)(c.S4 < 8u ? 1 : 0);
                                        } while (c.V0 != 0u);
                                        c.V0 = mem.ReadU32(c.S3 + 20376u);
                                        c.V0 = mem.ReadU32(c.V0 + 52u);
                                        c.S1 = c.S1 + 1u;
                                        // The count is read from P+52 again after each entry, so
                                        // the loop bound follows whatever P+52 holds after the
                                        // calls. The comparison is signed.
                                        c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 12u;
                                    }
                                    c.S2 = c.S2 + 12u;
                                }
                                // Walks slots 7 down to 0 and calls the same routine with (k, 0)
                                // for each slot k that no entry recorded. S0 is first
                                // sign-extended from its low 16 bits, which leaves bits 0 to 7 as
                                // they were. With the first loop, every slot 0 to 7 gets at least
                                // one call.
                                c.S1 = 7u;
                                c.V0 = c.S0 << 16;
                                c.S0 = (uint)((int)c.V0 >> 16);
                                c.V0 = (uint)((int)c.S0 >> ((int)c.S1 & 31));
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = c.V0 & 1u;
                                    if (c.V0 != 0u)
                                    {
                                        c.A0 = c.S1;
                                    }
                                    else
                                    {
                                        c.A0 = c.S1;
                                        c.A1 = 0u;
                                        c.RA = 2147552280u;
                                        Dispatcher.Call(c, m, 2147554796u);
                                    }
                                    c.S1 = c.S1 - 1u;
                                    // After slot 0, S1 drops to -1 when read as signed, which ends
                                    // the loop.
                                    if ((int)c.S1 < 0)
                                    {
                                        break;
                                    }
                                    c.V0 = (uint)((int)c.S0 >> ((int)c.S1 & 31));
                                }
                                c.V0 = (uint)((int)c.S0 >> ((int)c.S1 & 31));
                                c.V1 = 2147549184u;
                                c.V0 = mem.ReadU32(c.V1 + 20376u);
                                c.V0 = mem.ReadU32(c.V0 + 52u);
                                // The second pass runs over the same entries and is likewise
                                // skipped when the count is zero or negative.
                                if ((int)c.V0 <= 0)
                                {
                                    c.S1 = 0u;
                                }
                                else
                                {
                                    c.S1 = 0u;
                                    // S7=32768 reaches the block at P+32768, where +3228 is a
                                    // counter and +3232 and +3236 are node ids that the blend
                                    // after L8 reads. S5 is T (2148335616-8852), a table of
                                    // 32-byte records.
                                    c.S7 = 32768u;
                                    c.S6 = c.V1;
                                    c.V0 = 2148335616u;
                                    c.S5 = c.V0 - 8852u;
                                    c.S2 = c.S1;
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        // V1 holds the base here on every iteration, because it is
                                        // reset to the base before the loop repeats. This read
                                        // therefore always yields P.
                                        c.V1 = mem.ReadU32(c.V1 + 20376u);
                                        c.A0 = c.V1 + c.S7;
                                        // If the counter at +3228 is nonzero and the node id at
                                        // +3236 equals this entry's value word, FP is set. Either
                                        // way S0 ends as 3, the first index of the record scan.
                                        c.V0 = mem.ReadU32(c.A0 + 3228u);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = c.V1 + c.S2;
                                        }
                                        else
                                        {
                                            c.V0 = c.V1 + c.S2;
                                            c.V1 = mem.ReadU32(c.A0 + 3236u);
                                            c.V0 = mem.ReadU32(c.V0 + 56u);
                                            if (c.V1 != c.V0)
                                            {
                                                c.S0 = 3u;
                                                goto L0;
                                            }
                                            c.S0 = 3u;
                                            c.FP = 1u;
                                        }
                                        c.S0 = 3u;
                                    L0:
                                        c.V0 = 2147549184u;
                                        // A3 points at four words at base+20144 that hold record
                                        // numbers k. Each k selects record T+32k, and that
                                        // record's signed halfword at +28 selects the word at
                                        // +12+4j. P+44 is cleared before the mask is built from
                                        // these records.
                                        c.A3 = c.V0 + 20144u;
                                        c.T1 = 2148466688u;
                                        c.V0 = mem.ReadU32(c.S6 + 20376u);
                                        c.A2 = mem.ReadU32(c.T1 - 9712u);
                                        c.A1 = c.V0;
                                        mem.WriteU32(c.A1 + 44u, 0u);
                                        // The index lives in the upper half of V0 (S0<<16). An
                                        // arithmetic shift right by 14 gives S0*4, the byte offset
                                        // into the four words, and a negative upper half ends the
                                        // loop. Example: S0=3 gives 196608>>14=12.
                                        c.V0 = c.S0 << 16;
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = (uint)((int)c.V0 >> 14);
                                            c.V0 = c.V0 + c.A3;
                                            c.V1 = mem.ReadU32(c.V0);
                                            c.V1 = c.V1 << 5;
                                            c.A0 = c.V1 + c.S5;
                                            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28u);
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.V0 + c.V1;
                                            c.V0 = c.V0 + c.S5;
                                            c.V1 = mem.ReadU32(c.V0 + 12u);
                                            // The scan runs from slot 3 down to slot 0 and looks
                                            // for a selected word equal to G-3. If no record has
                                            // one, P+44 stays 0 and the scan simply ends.
                                            c.V0 = c.A2 - 3u;
                                            if (c.V1 != c.V0)
                                            {
                                                c.V0 = c.S0 - 1u;
                                            }
                                            else
                                            {
                                                c.V0 = c.S0 - 1u;
                                                c.V0 = mem.ReadU32(c.A0);
                                                c.S0 = 3u;
                                                // On the first match, all four records are rescanned
                                                // from slot 3. Each record's first word is OR-ed
                                                // into P+44 when G minus its selected word is below
                                                // 4 as unsigned, that is, the word lies in G-3..G.
                                                mem.WriteU32(c.A1 + 44u, c.V0);
                                                c.V0 = c.S0 << 16;
                                                while (true)
                                                {
                                                    Interrupts.Poll(c, m);
                                                    c.V0 = (uint)((int)c.V0 >> 14);
                                                    c.V0 = c.V0 + c.A3;
                                                    c.V1 = mem.ReadU32(c.V0);
                                                    c.V1 = c.V1 << 5;
                                                    c.A0 = c.V1 + c.S5;
                                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 28u);
                                                    c.V0 = c.V0 << 2;
                                                    c.V0 = c.V0 + c.V1;
                                                    c.V0 = c.V0 + c.S5;
                                                    c.V0 = mem.ReadU32(c.V0 + 12u);
                                                    c.V0 = c.A2 - c.V0;
                                                    // The test is unsigned, so a word above G wraps to a
                                                    // huge difference and is left out. Example: with
                                                    // G=10 and words 7, 9, 12, 5, only the records
                                                    // holding 7 and 9 are OR-ed in.
                                                    c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
                                                    if (c.V0 == 0u)
                                                    {
                                                        c.V0 = c.S0 - 1u;
                                                    }
                                                    else
                                                    {
                                                        c.V0 = c.S0 - 1u;
                                                        c.V1 = mem.ReadU32(c.A1 + 44u);
                                                        c.V0 = mem.ReadU32(c.A0);
                                                        c.V1 = c.V1 | c.V0;
                                                        mem.WriteU32(c.A1 + 44u, c.V1);
                                                        c.V0 = c.S0 - 1u;
                                                    }
                                                    c.S0 = c.V0;
                                                    c.V0 = c.V0 << 16;
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        break;
                                                    }
                                                    c.V0 = c.S0 << 16;
                                                }
                                                c.V0 = c.S0 << 16;
                                                // S4=0 starts the slot loop at L1, whichever way the
                                                // record scan ended.
                                                c.S4 = 0u;
                                                goto L1;
                                            }
                                            c.S0 = c.V0;
                                            c.V0 = c.V0 << 16;
                                            if ((int)c.V0 < 0)
                                            {
                                                break;
                                            }
                                            c.V0 = c.S0 << 16;
                                        }
                                        c.V0 = c.S0 << 16;
                                        c.S4 = 0u;
                                    L1:
                                        c.S3 = c.S2;
                                        c.V0 = 2147549184u;
                                        // S0 walks the eight-word table at base+20112, one word
                                        // per slot. For each slot bit set in this entry's mask,
                                        // P+44 is compared with that slot's table word.
                                        c.S0 = c.V0 + 20112u;
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.A1 = mem.ReadU32(c.S6 + 20376u);
                                            c.V0 = 1u;
                                            c.A2 = c.A1 + c.S3;
                                            c.V1 = mem.ReadU32(c.A2 + 64u);
                                            // Builds the single-bit mask 1<<S4 for the slot under
                                            // test, as in the first pass.
                                            c.V0 = c.V0 << ((int)c.S4 & 31);
                                            c.V1 = c.V1 & c.V0;
                                            if (c.V1 != 0u)
                                            {
                                                c.V1 = mem.ReadU32(c.A1 + 44u);
                                                c.V0 = mem.ReadU32(c.S0);
                                                if (c.V1 != c.V0)
                                                {
                                                    c.A0 = c.A1 + c.S7;
                                                }
                                                else
                                                {
                                                    c.A0 = c.A1 + c.S7;
                                                    // A matching slot sets FP. If the counter at +3228
                                                    // is nonzero and +3236 already equals this entry's
                                                    // value, only the fields at L2 are rewritten.
                                                    c.V0 = mem.ReadU32(c.A0 + 3228u);
                                                    if (c.V0 == 0u)
                                                    {
                                                        c.FP = 1u;
                                                    }
                                                    else
                                                    {
                                                        c.FP = 1u;
                                                        c.V1 = mem.ReadU32(c.A0 + 3236u);
                                                        c.V0 = mem.ReadU32(c.A2 + 56u);
                                                        if (c.V1 == c.V0)
                                                        {
                                                            goto L2;
                                                        }
                                                    }
                                                    // Otherwise the counter is cleared, P+24 is copied
                                                    // into +3232 and the entry's value into +3236. Then
                                                    // the routine at 2147559296 runs, followed by
                                                    // func_80066E28 with A0=107, A1 to A3 zero, and zero
                                                    // stored at SP+16.
                                                    mem.WriteU32(c.A0 + 3228u, 0u);
                                                    c.V0 = mem.ReadU32(c.A1 + 24u);
                                                    mem.WriteU32(c.A0 + 3232u, c.V0);
                                                    c.V0 = mem.ReadU32(c.A2 + 56u);
                                                    mem.WriteU32(c.A0 + 3236u, c.V0);
                                                    c.RA = 2147552768u;
                                                    Dispatcher.Call(c, m, 2147559296u);
                                                    c.A0 = 107u;
                                                    c.A1 = 0u;
                                                    c.A2 = c.A1;
                                                    c.A3 = c.A1;
                                                    mem.WriteU32(c.SP + 16u, 0u);
                                                    c.RA = 2147552792u;
                                                    MediEvil_game.func_80066E28(c, m);
                                                L2:
                                                    c.A0 = mem.ReadU32(c.S6 + 20376u);
                                                    // Writing 3 to P+16 selects the blend branch after
                                                    // L8. P+32 and P+40 restart at 0.
                                                    c.V0 = 3u;
                                                    mem.WriteU32(c.A0 + 16u, c.V0);
                                                    c.V0 = c.A0 + c.S7;
                                                    mem.WriteU32(c.A0 + 40u, 0u);
                                                    mem.WriteU32(c.A0 + 32u, 0u);
                                                    c.V1 = mem.ReadU32(c.V0 + 3240u);
                                                    // P+36 = 60*W/32, with W the word at P+32768+3240.
                                                    // W<<4 minus W is 15W, and shifting left by 2 gives
                                                    // 60W.
                                                    c.V0 = c.V1 << 4;
                                                    c.V0 = c.V0 - c.V1;
                                                    c.V0 = c.V0 << 2;
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        c.V0 = c.V0 + 31u;
                                                    }
                                                    // Adding 31 to a negative value before the
                                                    // arithmetic shift by 5 makes the division truncate
                                                    // toward zero. Example: W=8 gives 480>>5=15, and
                                                    // W=-8 gives (-480+31)>>5=-15.
                                                    c.V0 = (uint)((int)c.V0 >> 5);
                                                    mem.WriteU32(c.A0 + 36u, c.V0);
                                                    c.V0 = 2147549184u;
                                                    // P+44 and P+48 are zeroed, so a later set slot of
                                                    // the same entry matches only a table word equal to
                                                    // 0. The word at base+20320 is also cleared.
                                                    mem.WriteU32(c.A0 + 44u, 0u);
                                                    mem.WriteU32(c.A0 + 48u, 0u);
                                                    mem.WriteU32(c.V0 + 20320u, 0u);
                                                }
                                            }
                                            c.S4 = c.S4 + 1u;
                                            c.V0 = (uint)(c.S4 < 8u ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                break;
                                            }
                                            c.S0 = c.S0 + 4u;
                                        }
                                        c.S0 = c.S0 + 4u;
                                        c.V1 = 2147549184u;
                                        c.V0 = mem.ReadU32(c.V1 + 20376u);
                                        c.V0 = mem.ReadU32(c.V0 + 52u);
                                        c.S1 = c.S1 + 1u;
                                        // As in the first pass, the count at P+52 is read again
                                        // for the signed loop test.
                                        c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + 12u;
                                    }
                                    c.S2 = c.S2 + 12u;
                                }
                                c.V0 = 2147549184u;
                                c.A0 = mem.ReadU32(c.V0 + 20376u);
                                c.V0 = mem.ReadU32(c.A0 + 20u);
                                // P+20 is incremented whatever FP holds. With FP set, control
                                // continues after this if into the saturating counter update. With
                                // FP clear, that counter is zeroed and further checks run.
                                c.V0 = c.V0 + 1u;
                                if (c.FP != 0u)
                                {
                                    mem.WriteU32(c.A0 + 20u, c.V0);
                                }
                                else
                                {
                                    mem.WriteU32(c.A0 + 20u, c.V0);
                                    c.V0 = 32768u;
                                    c.V1 = 2148466688u;
                                    c.V1 = mem.ReadU32(c.V1 - 9244u);
                                    c.V0 = c.A0 + c.V0;
                                    // The counter at P+32768+3228 is zeroed on both branches. The
                                    // word at 2148466688-9244 only decides whether the block below
                                    // may run.
                                    if (c.V1 != 0u)
                                    {
                                        mem.WriteU32(c.V0 + 3228u, 0u);
                                    }
                                    else
                                    {
                                        mem.WriteU32(c.V0 + 3228u, 0u);
                                        c.V0 = 2147549184u;
                                        c.V0 = mem.ReadU32(c.V0 + 20368u);
                                        // This block runs only while the countdown is zero. It
                                        // stores the addresses base+420 and base+432 in the words
                                        // at 2148466688-3120+8 and 2148466688-3120.
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = 2148335616u;
                                            goto L3;
                                        }
                                        c.V0 = 2148335616u;
                                        c.A1 = 2148466688u;
                                        c.V1 = c.A1 - 3120u;
                                        c.V0 = 2147549184u;
                                        c.V0 = c.V0 + 420u;
                                        c.A0 = 2148466688u;
                                        mem.WriteU32(c.V1 + 8u, c.V0);
                                        c.V0 = 2147549184u;
                                        c.V1 = mem.ReadU32(c.A0 - 9260u);
                                        c.V0 = c.V0 + 432u;
                                        mem.WriteU32(c.A1 - 3120u, c.V0);
                                        // The word at 2148466688-9260 is written twice, first
                                        // OR-ed with 4 and then OR-ed with 5. It ends holding its
                                        // old bits plus the values 4 and 1.
                                        c.V0 = c.V1 | 4u;
                                        c.V1 = c.V1 | 5u;
                                        mem.WriteU32(c.A0 - 9260u, c.V0);
                                        mem.WriteU32(c.A0 - 9260u, c.V1);
                                    }
                                    c.V0 = 2148335616u;
                                L3:
                                    c.A0 = c.V0 - 8852u;
                                    c.V1 = 2148466688u;
                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 188u);
                                    c.V1 = mem.ReadU32(c.V1 - 9712u);
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = mem.ReadU32(c.V0 + 172u);
                                    // L4 is reached when record 5's selected word equals G and its
                                    // +30 halfword is zero. Failing that, record 12 is checked the
                                    // same way. Any other outcome goes to L5.
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 190u);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = 2148466688u;
                                            goto L4;
                                        }
                                        c.V0 = 2148466688u;
                                    }
                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 412u);
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = mem.ReadU32(c.V0 + 396u);
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 2147549184u;
                                        goto L5;
                                    }
                                    c.V0 = 2147549184u;
                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 414u);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 2147549184u;
                                        goto L5;
                                    }
                                    c.V0 = 2147549184u;
                                    c.V0 = 2148466688u;
                                L4:
                                    c.V0 = mem.ReadU32(c.V0 - 9356u);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 2147549184u;
                                    }
                                    else
                                    {
                                        c.V0 = 2147549184u;
                                        c.V0 = 2148466688u;
                                        c.V0 = (uint)(short)mem.ReadU16(c.V0 - 9240u);
                                        if (c.V0 != 0u)
                                        {
                                            c.V0 = 2147549184u;
                                        }
                                        else
                                        {
                                            c.V0 = 2147549184u;
                                            c.V0 = 2148466688u;
                                            c.V1 = 2148466688u;
                                            c.V0 = mem.ReadU32(c.V0 - 9412u);
                                            c.V1 = mem.ReadU32(c.V1 - 8940u);
                                            c.V0 = c.V0 + c.V1;
                                            c.V0 = mem.ReadU8(c.V0 + 52u);
                                            c.V0 = c.V0 & 1u;
                                            // If the bit with value 1 is set, func_8005E37C runs
                                            // with 516. Otherwise P+16 becomes 4, P+20 becomes 0,
                                            // func_8004E7B0 runs with (1, 1, 40) and func_80066E28
                                            // with 73, and the word at 2148466688-9260 is cleared.
                                            if (c.V0 != 0u)
                                            {
                                                c.A0 = 516u;
                                                goto L6;
                                            }
                                            c.A0 = 516u;
                                            c.A0 = 1u;
                                            c.A1 = c.A0;
                                            c.A2 = 40u;
                                            c.V0 = 2147549184u;
                                            c.V1 = mem.ReadU32(c.V0 + 20376u);
                                            c.V0 = 4u;
                                            mem.WriteU32(c.V1 + 16u, c.V0);
                                            mem.WriteU32(c.V1 + 20u, 0u);
                                            c.RA = 2147553280u;
                                            MediEvil_game.func_8004E7B0(c, m);
                                            c.A0 = 73u;
                                            c.A1 = 0u;
                                            c.A2 = c.A1;
                                            c.A3 = c.A1;
                                            mem.WriteU32(c.SP + 16u, 0u);
                                            c.RA = 2147553304u;
                                            MediEvil_game.func_80066E28(c, m);
                                            c.V0 = 2148466688u;
                                            mem.WriteU32(c.V0 - 9260u, 0u);
                                            goto L7;
                                        }
                                    }
                                L5:
                                    c.V0 = mem.ReadU32(c.V0 + 20368u);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 2147549184u;
                                        goto L8;
                                    }
                                    c.V0 = 2147549184u;
                                    c.V0 = 2148466688u;
                                    c.V0 = mem.ReadU32(c.V0 - 9244u);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 2147549184u;
                                        goto L8;
                                    }
                                    c.V0 = 2147549184u;
                                    c.V0 = 2148335616u;
                                    c.A0 = c.V0 - 8852u;
                                    c.V1 = 2148466688u;
                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 220u);
                                    c.V1 = mem.ReadU32(c.V1 - 9712u);
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.A0;
                                    c.V0 = mem.ReadU32(c.V0 + 204u);
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 2147549184u;
                                        goto L8;
                                    }
                                    c.V0 = 2147549184u;
                                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 222u);
                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = 2147549184u;
                                        goto L8;
                                    }
                                    c.V0 = 2147549184u;
                                    c.A0 = 502u;
                                L6:
                                    c.A1 = 0u;
                                    c.A2 = c.A1;
                                    c.A3 = 32767u;
                                    c.RA = 2147553432u;
                                    MediEvil_game.func_8005E37C(c, m);
                                    c.V0 = 2147549184u;
                                    goto L8;
                                }
                                // With FP set, the counter at P+32768+3228 is incremented and
                                // capped at 32767 by a signed compare, and the word at
                                // 2148466688-9260 is zeroed. Example: 5 becomes 6, and 32767 stays
                                // 32767.
                                c.A1 = 32767u;
                                c.V0 = 32768u;
                                c.A0 = c.A0 + c.V0;
                                c.V1 = mem.ReadU32(c.A0 + 3228u);
                                c.V0 = 2148466688u;
                                mem.WriteU32(c.V0 - 9260u, 0u);
                                c.V0 = c.A1;
                                c.V1 = c.V1 + 1u;
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u)
                                {
                                    c.A1 = c.V1;
                                }
                                mem.WriteU32(c.A0 + 3228u, c.A1);
                                goto L7;
                            }
                        }
                    }
                }
                // Skip routes from the guard chain land here. H is read again: a nonzero value
                // reloads the countdown with 10, and zero jumps straight to L7.
                c.V0 = (uint)(short)mem.ReadU16(c.V0 - 9240u);
                if (c.V0 == 0u)
                {
                    c.V1 = 2147549184u;
                    goto L7;
                }
                c.V1 = 2147549184u;
            }
            // While H is nonzero, the countdown is held at 10. The sub-actions in the main path
            // that wait for a zero countdown therefore run no sooner than ten calls after H
            // clears.
            c.V0 = 10u;
            mem.WriteU32(c.V1 + 20368u, c.V0);
        L7:
            c.V0 = 2147549184u;
        L8:
            c.A1 = mem.ReadU32(c.V0 + 20376u);
            c.V1 = mem.ReadU32(c.A1 + 16u);
            c.V0 = 3u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2147549184u;
            }
            else
            {
                c.V0 = 2147549184u;
                c.V1 = mem.ReadU32(c.A1 + 32u);
                c.V0 = mem.ReadU32(c.A1 + 36u);
                // Progress r = (P+32 << 11) / P+36, signed, with the quotient in LO and the
                // remainder in HI. The int.MinValue / -1 case gets fixed results instead of
                // letting C# throw. Example: 5 and 10 give r=1024.
                c.V1 = c.V1 << 11;
                if (c.V0 != 0u)
                {
                    if (c.V1 == 2147483648u && c.V0 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                c.A2 = 2147549184u;
                c.A0 = 32768u;
                c.A0 = c.A1 + c.A0;
                c.A2 = c.A2 + 18708u;
                c.A1 = mem.ReadU32(c.A0 + 3236u);
                c.A0 = mem.ReadU32(c.A0 + 3232u);
                c.V0 = 2148401152u;
                c.V0 = c.V0 + 4576u;
                // r-1024, masked to 12 bits, indexes 4-byte entries starting at 2148401152+4576.
                // The signed halfword there plus 4096 is the weight f. Example: r=1024 reads entry
                // 0, r=0 wraps to entry 3072, and r=2048 reads entry 1024.
                c.V1 = c.V1 - 1024u;
                c.V1 = c.V1 & 4095u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                // Node records are 36 bytes long starting at base+18708, since (id*8+id)*4 is
                // id*36. A3 is the node at +3236 and A2 the node at +3232.
                c.V0 = c.A1 << 3;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 2;
                c.A3 = c.V0 + c.A2;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.A2 = c.V0 + c.A2;
                c.A0 = (uint)(short)mem.ReadU16(c.V1);
                c.V0 = mem.ReadU32(c.A3 + 4u);
                c.V1 = mem.ReadU32(c.A2 + 4u);
                c.A0 = c.A0 + 4096u;
                c.V0 = c.V0 - c.V1;
                {
                    // Multiplies f by the difference of the two nodes' words at +4, keeping only
                    // the low 32 bits of the 64-bit product. Adding 8191 to a negative product
                    // before >>13 divides by 8192 toward zero. Example: f=4096 and a difference of
                    // 100 give 50, and f=8192 gives 100.
                    var p = (ulong)((long)(int)c.A0 * (long)(int)c.V0);
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                c.A1 = c.LO;
                if ((int)c.A1 < 0)
                {
                    c.A1 = c.A1 + 8191u;
                }
                c.V0 = mem.ReadU32(c.A3 + 8u);
                c.V1 = mem.ReadU32(c.A2 + 8u);
                c.V0 = c.V0 - c.V1;
                {
                    var p = (ulong)((long)(int)c.A0 * (long)(int)c.V0);
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                }
                // S0 is the +3232 node's unsigned 16-bit value at +4 plus the scaled difference.
                // A1 is built the same way from +8 just below.
                c.V0 = mem.ReadU16(c.A2 + 4u);
                c.S1 = (uint)((int)c.A1 >> 13);
                c.A0 = c.LO;
                if ((int)c.A0 >= 0)
                {
                    c.S0 = c.V0 + c.S1;
                }
                else
                {
                    c.S0 = c.V0 + c.S1;
                    c.A0 = c.A0 + 8191u;
                }
                c.V0 = mem.ReadU16(c.A2 + 8u);
                c.S1 = (uint)((int)c.A0 >> 13);
                c.A1 = c.V0 + c.S1;
                goto L9;
            }
            // When P+16 is not 3, the position comes straight from the 16-bit values at +4 and +8
            // of node P+24.
            c.A0 = mem.ReadU32(c.A1 + 24u);
            c.V0 = c.V0 + 18708u;
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.S0 = mem.ReadU16(c.V1 + 4u);
            c.A1 = mem.ReadU16(c.V1 + 8u);
        L9:
            c.V0 = 2147549184u;
            c.V1 = mem.ReadU32(c.V0 + 20280u);
            c.V0 = c.V0 + 20280u;
            c.A0 = 2147549184u;
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.A0 = mem.ReadU32(c.A0 + 20376u);
            // Adds the offset words at base+20280 and base+20284, each shifted right
            // arithmetically by 12. Each sum is sign-extended from 16 bits, then 256 is subtracted
            // from X and 120 from Y. Example: S0=400 with an offset of 4096 gives 145.
            c.V1 = (uint)((int)c.V1 >> 12);
            c.V1 = c.S0 + c.V1;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 - 256u;
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V0 = c.A1 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 120u;
            mem.WriteU32(c.A0, c.V1);
            mem.WriteU32(c.A0 + 4u, c.V0);
            c.V0 = c.V1;
            // Clamps P+0 to 0..650, so a negative value becomes 0 and 744 becomes 650. The value
            // already stored at P+0 is then overwritten with the clamped result.
            c.A1 = (uint)((int)c.V0 < 651 ? 1 : 0);
            if (c.A1 != 0u)
            {
                if ((int)c.V0 < 0)
                {
                    goto L10;
                }
                if (c.A1 != 0u)
                {
                    c.V0 = 2147549184u;
                    goto L12;
                }
                c.V0 = 2147549184u;
            }
            c.V1 = 650u;
            goto L11;
        L10:
            c.V1 = 0u;
        L11:
            c.V0 = 2147549184u;
        L12:
            c.A1 = mem.ReadU32(c.V0 + 20376u);
            mem.WriteU32(c.A0, c.V1);
            c.V0 = mem.ReadU32(c.A1 + 4u);
            // P+4 is read back and clamped in the same way, to 0..350.
            c.A0 = (uint)((int)c.V0 < 351 ? 1 : 0);
            if (c.A0 != 0u)
            {
                if ((int)c.V0 < 0)
                {
                    c.V1 = 0u;
                    goto L13;
                }
                c.V1 = 0u;
                if (c.A0 != 0u)
                {
                    c.V1 = c.V0;
                    goto L13;
                }
                c.V1 = c.V0;
            }
            c.V1 = 350u;
        L13:
            c.V0 = 2147549184u;
            // While the word at base+20360 is zero and the count at base+20272 is nonzero, the
            // count is decremented. The steps at base+20304 and base+20308 are subtracted from the
            // offset pair.
            c.V0 = mem.ReadU32(c.V0 + 20360u);
            if (c.V0 != 0u)
            {
                mem.WriteU32(c.A1 + 4u, c.V1);
            }
            else
            {
                mem.WriteU32(c.A1 + 4u, c.V1);
                c.V0 = 2147549184u;
                c.A2 = mem.ReadU32(c.V0 + 20272u);
                if (c.A2 == 0u)
                {
                    c.A2 = c.A2 - 1u;
                }
                else
                {
                    c.A2 = c.A2 - 1u;
                    c.A3 = 2147549184u;
                    c.T0 = c.A3 + 20280u;
                    c.V1 = 2147549184u;
                    c.A1 = c.V1 + 20304u;
                    mem.WriteU32(c.V0 + 20272u, c.A2);
                    c.V0 = mem.ReadU32(c.A3 + 20280u);
                    c.A0 = mem.ReadU32(c.V1 + 20304u);
                    c.V1 = mem.ReadU32(c.T0 + 4u);
                    c.A1 = mem.ReadU32(c.A1 + 4u);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = c.V1 - c.A1;
                    mem.WriteU32(c.A3 + 20280u, c.V0);
                    if (c.A2 != 0u)
                    {
                        mem.WriteU32(c.T0 + 4u, c.V1);
                    }
                    else
                    {
                        mem.WriteU32(c.T0 + 4u, c.V1);
                        // When the count reaches 0, the offset pair is zeroed outright, so no
                        // remainder is left. Example: offset 4096 with step 1024 and count 4 goes
                        // 3072, 2048, 1024, then 0.
                        mem.WriteU32(c.A3 + 20280u, 0u);
                        mem.WriteU32(c.T0 + 4u, 0u);
                    }
                }
            }
            c.A1 = 2147549184u;
            // This runs only when the word at base+20344 is exactly 1, and the word at
            // 2148466688-9356 and the count at base+20272 are both zero. The word at base+20344 is
            // then cleared.
            c.V1 = mem.ReadU32(c.A1 + 20344u);
            c.V0 = 1u;
            if (c.V1 != c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 9356u);
                if (c.V0 != 0u)
                {
                    c.V0 = 2147549184u;
                }
                else
                {
                    c.V0 = 2147549184u;
                    c.V0 = mem.ReadU32(c.V0 + 20272u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.V1 = 2148466688u;
                        c.A0 = mem.ReadU32(c.V0 - 9412u);
                        c.V0 = mem.ReadU32(c.V1 - 8940u);
                        mem.WriteU32(c.A1 + 20344u, 0u);
                        c.A0 = c.A0 + c.V0;
                        c.V1 = mem.ReadU8(c.A0 + 52u);
                        // If bit value 16 of the same kind of byte (sum of the two words, plus 52)
                        // is clear, it is set and func_8005E37C runs with 502, 0, 0, 32767. While
                        // the bit stays set, that call is not repeated.
                        c.V0 = c.V1 & 16u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.V1 | 16u;
                        }
                        else
                        {
                            c.V0 = c.V1 | 16u;
                            mem.WriteU8(c.A0 + 52u, (byte)c.V0);
                            c.A0 = 502u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = 32767u;
                            c.RA = 2147554688u;
                            MediEvil_game.func_8005E37C(c, m);
                        }
                    }
                }
            }
            c.RA = 2147554696u;
            // These calls run on every path, in this order. The last one takes A0 from the word at
            // 2148466688-9292.
            MediEvil_game.func_8004E974(c, m);
            c.RA = 2147554704u;
            func_80014460(c, m);
            c.RA = 2147554712u;
            MediEvil_game.func_800610C4(c, m);
            c.RA = 2147554720u;
            MediEvil_game.func_800246C0(c, m);
            c.RA = 2147554728u;
            Dispatcher.Call(c, m, 2147560040u);
            c.V0 = 2148466688u;
            c.A0 = mem.ReadU32(c.V0 - 9292u);
            c.RA = 2147554744u;
            MediEvil_game.func_8009FD78(c, m);
            // V0 is loaded from SP+32. RA, FP and S7 down to S0 come back from SP+40..76, and SP
            // rises by 80, so those stack slots must hold the saved values.
            c.V0 = mem.ReadU32(c.SP + 32u);
            c.RA = mem.ReadU32(c.SP + 76u);
            c.FP = mem.ReadU32(c.SP + 72u);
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
    }
}
