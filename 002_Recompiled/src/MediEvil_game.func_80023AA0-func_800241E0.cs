/*
 * Runs two per-call state checks and keeps a table of 32-byte entries built from 24-byte records.
 * func_80023AA0 watches a flag word and two counters, calls func_8005E37C, func_80062400 and
 * func_80075E30 when counts or table comparisons reach their limits, and uses func_80023CB0 as a
 * yes/no test. func_80023D4C builds the entry table, whose base and count live at GP+1112 and
 * GP+1116. func_80023E38 steps each entry's timer and distance checks against the point at
 * GP+1640, and func_80023E0C passes the table to func_800A42B4 and clears the base. func_800241C8
 * and func_800241E0 need a stored table; func_80023E38 and func_80023E0C skip their work when the
 * base is zero. Arguments arrive in A0 to A3 and results leave in V0, with RA and changed S
 * registers saved in a frame below SP.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Returns 0 in V0 when the word at base-4492 is zero, and otherwise 1 only when the second
    /// table check below fires. While that word stays zero, the counter at GP+1092 rises once per
    /// call. From the fifth call onward, each call issues func_8005E37C(354, 0, 0, 32767). That
    /// branch never resets the counter, so calls six, seven and later repeat it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023AA0(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V1 = ram.ReadU32(c.V0 - 4492u);
        // The 24-byte frame holds RA and S0 because the calls below overwrite RA and S0 serves as
        // a base pointer; both are reloaded before returning.
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 20u, c.RA);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (c.V1 == 0u) {
            uint count = ram.ReadU32(c.GP + 1092u) + 1u;
            ram.WriteU32(c.GP + 1092u, count);
            c.V0 = 0u;
            if (count >= 5u) {
                c.A0 = 354u;
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 32767u;
                c.RA = 2147629844u;
                func_8005E37C(c, m);
            }
            c.V0 = 0u;
        } else {
            c.V0 = ram.ReadU32(c.GP + 1092u);
            // When the word turns nonzero after a run of zero readings, func_80062400(354) runs
            // once and the counter is cleared, so the next run starts again from zero.
            if (c.V0 != 0u) {
                c.A0 = 354u;
                c.RA = 2147629784u;
                func_80062400(c, m);
                ram.WriteU32(c.GP + 1092u, 0u);
            }

            c.V0 = 2148466688u;
            // S0 points at a block whose word at +12 feeds the idle test and whose word at +20,
            // the same address as base-4488, is the idle counter.
            c.S0 = c.V0 - 4508u;
            // Idle means the word at S0+12 is zero and the upper 16 bits of the word at base+6440
            // are all clear; anything else resets the idle counter.
            bool idle = ram.ReadU32(c.S0 + 12u) == 0u && (ram.ReadU32(c.V0 + 6440u) & 4294901760u) == 0u;
            if (!idle) {
                ram.WriteU32(c.V0 - 4488u, 0u);
            } else {
                // The counter advances only while bits 0 and 7 (mask 129) of the flag word at
                // base-4572 are both clear, but the limit test still runs while counting is
                // paused.
                if ((ram.ReadU32(c.V0 - 4572u) & 129u) == 0u) {
                    c.V0 = ram.ReadU32(c.S0 + 20u) + 1u;
                    ram.WriteU32(c.S0 + 20u, c.V0);
                }
                // At 151 counted idle calls, func_80075E30 is called with 2, 0, 1, 4 and 5 in that
                // order and the counter restarts at zero; counts of 150 then 151 trigger on the
                // second of those calls.
                if (ram.ReadU32(c.S0 + 20u) >= 151u) {
                    c.A0 = 2u;
                    c.RA = 2147629964u;
                    func_80075E30(c, m);
                    c.A0 = 0u;
                    c.RA = 2147629972u;
                    func_80075E30(c, m);
                    c.A0 = 1u;
                    c.RA = 2147629980u;
                    func_80075E30(c, m);
                    c.A0 = 4u;
                    c.RA = 2147629988u;
                    func_80075E30(c, m);
                    c.A0 = 5u;
                    c.RA = 2147629996u;
                    func_80075E30(c, m);
                    ram.WriteU32(c.S0 + 20u, 0u);
                }
            }

            // In the first table check, the signed halfword at A0+444 indexes a word array at
            // A0+428, scaled by 4, and that element is compared with the word at GP+1084; index 2
            // reads A0+436.
            c.V0 = 2148335616u;
            c.A0 = c.V0 - 8852u;
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 444u);
            c.V1 = ram.ReadU32(c.GP + 1084u);
            c.V0 = ram.ReadU32((c.V0 << 2) + c.A0 + 428u);
            // The halfword at A0+446 acts as a latch. It is set to 65535 before acting, so this
            // block fires at most once until something else writes it back to zero.
            if (c.V1 == c.V0 && ram.ReadU16(c.A0 + 446u) == 0) {
                c.V0 = uint.MaxValue;
                ram.WriteU16(c.A0 + 446u, (ushort)c.V0);
                c.RA = 2147630076u;
                // Only a result of exactly 1 from func_80023CB0 leads to the func_8005E37C call.
                func_80023CB0(c, m);
                c.V1 = 1u;
                if (c.V0 == c.V1) {
                    c.A0 = 2148401152u - 23720u;
                    c.A1 = 2u;
                    c.A2 = 0u;
                    c.A3 = 32767u;
                    c.RA = 2147630112u;
                    func_8005E37C(c, m);
                }
            }

            // A0 is rebuilt because the branch above may have replaced it with a call argument.
            c.V0 = 2148335616u;
            c.A0 = c.V0 - 8852u;
            // The second table check has the same shape as the first, with the index at A0+412,
            // the array at A0+396 and the latch at A0+414.
            c.V0 = (uint)(short)ram.ReadU16(c.A0 + 412u);
            c.V1 = ram.ReadU32(c.GP + 1084u);
            c.V0 = ram.ReadU32((c.V0 << 2) + c.A0 + 396u);
            bool triggered = false;
            if (c.V1 == c.V0 && ram.ReadU16(c.A0 + 414u) == 0) {
                // This check also needs bits 1, 2, 3 and 7 (mask 142) of the flag word clear. If
                // any is set, the latch stays zero and the check is retried on later calls.
                c.V0 = ram.ReadU32(2148466688u - 4572u) & 142u;
                if (c.V0 == 0u) {
                    c.V0 = uint.MaxValue;
                    ram.WriteU16(c.A0 + 414u, (ushort)c.V0);
                    c.A0 = 4u;
                    c.RA = 2147630204u;
                    func_80075E30(c, m);
                    c.A0 = 2u;
                    c.RA = 2147630212u;
                    func_80075E30(c, m);
                    c.A0 = 0u;
                    c.RA = 2147630220u;
                    func_80075E30(c, m);
                    c.A0 = 5u;
                    c.RA = 2147630228u;
                    func_80075E30(c, m);
                    triggered = true;
                }
            }
            // V0 reports only whether this second block fired; the first block's outcome does not
            // change the result.
            c.V0 = triggered ? 1u : 0u;
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns 1 in V0 only in one case. None of the mask-415 bits of the flag word at base-4572
    /// may be set. The object O at +1328 of the pointer at GP+1384 leads, through O+128, to words
    /// at +72 and +80 that must both be zero. Bit 20 (1048576) of the word at O+80 must be clear.
    /// Every other path returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023CB0(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V1 = ram.ReadU32(c.V0 - 4572u);
        c.SP = c.SP - 32u;
        c.V0 = c.V1 & 415u;
        ram.WriteU32(c.SP + 24u, c.RA);
        if (c.V0 == 0u) {
            c.V0 = ram.ReadU32(c.GP + 1384u);
            c.A0 = ram.ReadU32(c.V0 + 1328u);
            c.V1 = ram.ReadU32(c.A0 + 128u);
            c.V0 = ram.ReadU32(c.V1 + 72u);
            c.V1 = ram.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | c.V1;
            if (c.V0 == 0u) {
                c.V0 = ram.ReadU32(c.A0 + 80u);
                c.V1 = 1048576u;
                c.V0 = (c.V0 & c.V1) == 0u ? 1u : 0u;
            } else {
                c.V0 = 0u;
            }
        } else {
            // With some mask-415 bits set, func_80066E28(111, 0, 0, 0) runs only if every set bit
            // is 8, 128 or 256. Flags of 8 trigger the call, while flags of 9 or 1 return 0
            // without it.
            c.V0 = c.V1 & 23u;
            if (c.V0 == 0u) {
                // A zero is stored at SP+16 before func_80066E28, as at every call to it in this
                // document.
                ram.WriteU32(c.SP + 16u, 0u);
                c.A0 = 111u;
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 0u;
                c.RA = 2147630392u;
                func_80066E28(c, m);
            }
            c.V0 = 0u;
        }
        c.RA = ram.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Builds the entry table from A1 consecutive 24-byte records at A0, after first clearing the
    /// base at GP+1112; a null A0 leaves the base zero and the count unchanged. Otherwise the count
    /// goes to GP+1116 and func_800A403C is called with count*32 and 0, and its V0 becomes the
    /// base. For a count of 0 it is still called with 0, but the copy loop is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023D4C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 32u;
        ram.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        ram.WriteU32(c.SP + 20u, c.S1);
        ram.WriteU32(c.SP + 28u, c.RA);
        ram.WriteU32(c.SP + 16u, c.S0);
        ram.WriteU32(c.GP + 1112u, 0u);
        c.S1 = c.A1;
        if (c.S2 != 0u) {
            c.S0 = c.S1;
            c.A0 = c.S1 << 5;
            ram.WriteU32(c.GP + 1116u, c.S1);
            c.A1 = 0u;
            c.RA = 2147630468u;
            func_800A403C(c, m);
            c.A0 = c.S2;
            c.A3 = c.V0;
            ram.WriteU32(c.GP + 1112u, c.A3);
            c.S1 = c.S1 - 1u;
            // S1 was decremented ahead of time and the loop tests the value taken before each
            // decrement, so it runs exactly count times; for count 3, V1 takes 2, 1 and 0.
            if (c.S0 != 0u) {
                c.T0 = uint.MaxValue;
                // A2 sits 8 past the record and A1 sits 16 past the entry, so every field is
                // reached with small offsets; each pass moves the record by 24 and the entry by
                // 32.
                c.A2 = c.A0 + 8u;
                c.A1 = c.A3 + 16u;
                do {
                    Interrupts.Poll(c, m);
                    // The entry gets the record pointer at +0 and flags from record+2 at +4.
                    // Sign-extended coordinates from record+4, +6 and +8 go to +8, +12 and +16.
                    // The timer from record+20 goes to +24 and the index at +26 is cleared. The
                    // handle at +28 is set to all ones, the value func_80023E38 tests for.
                    ram.WriteU32(c.A3, c.A0);
                    c.V0 = ram.ReadU16(c.A2 - 6u);
                    ram.WriteU16(c.A1 - 12u, (ushort)c.V0);
                    c.V0 = ram.ReadU16(c.A2 + 12u);
                    ram.WriteU16(c.A1 + 10u, 0);
                    ram.WriteU32(c.A1 + 12u, c.T0);
                    ram.WriteU16(c.A1 + 8u, (ushort)c.V0);
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 - 4u);
                    ram.WriteU32(c.A1 - 8u, c.V0);
                    c.V0 = (uint)(short)ram.ReadU16(c.A2 - 2u);
                    ram.WriteU32(c.A1 - 4u, c.V0);
                    c.V0 = (uint)(short)ram.ReadU16(c.A2);
                    ram.WriteU32(c.A1, c.V0);
                    c.V1 = c.S1;
                    c.S1 = c.S1 - 1u;
                    c.A0 = c.A0 + 24u;
                    c.A2 = c.A2 + 24u;
                    c.A3 = c.A3 + 32u;
                    c.A1 = c.A1 + 32u;
                } while (c.V1 != 0u);
            }
        }
        c.RA = ram.ReadU32(c.SP + 28u);
        c.S2 = ram.ReadU32(c.SP + 24u);
        c.S1 = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Passes a nonzero table base to func_800A42B4 and then zeroes GP+1112, so a repeat call finds
    /// zero and does nothing; the count at GP+1116 is left as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023E0C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A0 = ram.ReadU32(c.GP + 1112u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        if (c.A0 != 0u) {
            c.RA = 2147630628u;
            func_800A42B4(c, m);
            ram.WriteU32(c.GP + 1112u, 0u);
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Steps every table entry once. An entry with flag bit 0 counts down its timer at +24 and acts
    /// when it reaches zero. An entry without bit 0, with bit 5 set and bit 3 clear, is re-armed
    /// once the point at GP+1640 leaves its range. Range compares the squared distance from the
    /// point's three words to the entry's +8/+12/+16 coordinates with the word at record+12. No
    /// entry is touched when the base is zero or the count is zero or negative as a signed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023E38(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 72u;
        ram.WriteU32(c.SP + 48u, c.S2);
        c.S2 = ram.ReadU32(c.GP + 1112u);
        ram.WriteU32(c.SP + 56u, c.S4);
        c.S4 = ram.ReadU32(c.GP + 1640u);
        ram.WriteU32(c.SP + 52u, c.S3);
        c.S3 = 0u;
        ram.WriteU32(c.SP + 64u, c.RA);
        ram.WriteU32(c.SP + 60u, c.S5);
        ram.WriteU32(c.SP + 44u, c.S1);
        ram.WriteU32(c.SP + 40u, c.S0);
        if (c.S2 != 0u) {
            c.S5 = ram.ReadU32(c.GP + 1116u);
            c.S1 = c.S2 + 4u;
            while ((int)c.S5 > 0) {
                Interrupts.Poll(c, m);
                c.V1 = ram.ReadU16(c.S1);
                if ((c.V1 & 1u) != 0u) {
                    // The timer is decremented as a 16-bit value, so a timer already at 0 wraps to
                    // 65535 instead of firing.
                    c.V0 = (ram.ReadU16(c.S1 + 20u) - 1u) & 65535u;
                    ram.WriteU16(c.S1 + 20u, (ushort)c.V0);
                    if (c.V0 == 0u) {
                        c.S0 = 0u;
                        // Bit 3 entries fire without a range test; unless bit 7 is set, they also
                        // clear bit 0 and pass the handle slot at entry+28 in A3, and this
                        // function never sets their bit 0 again.
                        if ((c.V1 & 8u) != 0u) {
                            c.S3 = 0u;
                            if ((c.V1 & 128u) == 0u) {
                                c.S3 = c.S2 + 28u;
                                ram.WriteU16(c.S1, (ushort)(c.V1 & 65534u));
                            }
                            c.A1 = 0u;
                            // A new func_80066E28 call is made only if the handle is still all
                            // ones or bit 5 is clear. Its A0 is the byte at record+16 offset by
                            // the index at entry+26, and its V0 becomes the new handle.
                            if (ram.ReadU32(c.S1 + 24u) == uint.MaxValue || (ram.ReadU16(c.S1) & 32u) == 0u) {
                                c.V0 = ram.ReadU32(c.S2);
                                c.A0 = ram.ReadU8(c.V0 + ram.ReadU16(c.S1 + 22u) + 16u);
                                c.A2 = c.A1;
                                c.A3 = c.S3;
                                ram.WriteU32(c.SP + 16u, 0u);
                                c.RA = 2147630860u;
                                func_80066E28(c, m);
                                ram.WriteU32(c.S1 + 24u, c.V0);
                            }
                        } else {
                            // Squared distance per axis: with dx 3, dy 4 and dz 0 the sum is 25,
                            // so a threshold of 26 is in range and 25 is not. The products keep
                            // only their low 32 bits and the sum is compared unsigned.
                            c.V0 = ram.ReadU32(c.S4) - ram.ReadU32(c.S1 + 4u);
                            ram.WriteU32(c.SP + 24u, c.V0);
                            c.A1 = c.V0 * c.V0;
                            c.V0 = ram.ReadU32(c.S4 + 4u) - ram.ReadU32(c.S1 + 8u);
                            ram.WriteU32(c.SP + 28u, c.V0);
                            c.A0 = c.V0 * c.V0;
                            c.V0 = ram.ReadU32(c.S4 + 8u) - ram.ReadU32(c.S1 + 12u);
                            ram.WriteU32(c.SP + 32u, c.V0);
                            long squareZ = (long)(int)c.V0 * (int)c.V0;
                            c.LO = (uint)squareZ;
                            c.HI = (uint)(squareZ >> 32);
                            c.T1 = c.LO;
                            c.V1 = ram.ReadU32(ram.ReadU32(c.S2) + 12u);
                            c.V0 = c.A1 + c.A0 + c.T1;
                            if (c.V0 < c.V1) {
                                // In range, S0 becomes the address of the entry's coordinates.
                                // Only bit 5 entries clear bit 0 and pass the handle slot, so
                                // other entries stay armed and can fire again after each reload.
                                c.S0 = c.S2 + 8u;
                                c.V1 = ram.ReadU16(c.S1);
                                if ((c.V1 & 32u) != 0u) {
                                    c.S3 = c.S2 + 28u;
                                    ram.WriteU16(c.S1, (ushort)(c.V1 & 65534u));
                                } else {
                                    c.S3 = 0u;
                                }
                            }
                        }

                        // Bit 4 calls func_8006820C(handle, 1) on every firing, before any new
                        // handle is taken.
                        if ((ram.ReadU16(c.S1) & 16u) != 0u) {
                            c.A0 = ram.ReadU32(c.S1 + 24u);
                            c.A1 = 1u;
                            c.RA = 2147631056u;
                            func_8006820C(c, m);
                        }
                        // Only the in-range path leaves S0 nonzero, so this second func_80066E28
                        // call never follows a bit 3 firing.
                        if (c.S0 != 0u && (ram.ReadU32(c.S1 + 24u) == uint.MaxValue || (ram.ReadU16(c.S1) & 32u) == 0u)) {
                            c.A1 = 0u;
                            c.V0 = ram.ReadU32(c.S2);
                            c.A0 = ram.ReadU8(c.V0 + ram.ReadU16(c.S1 + 22u) + 16u);
                            c.A2 = c.S0;
                            c.A3 = c.S3;
                            ram.WriteU32(c.SP + 16u, 0u);
                            c.RA = 2147631136u;
                            func_80066E28(c, m);
                            ram.WriteU32(c.S1 + 24u, c.V0);
                        }

                        c.V1 = ram.ReadU16(c.S1);
                        // Bit 1 takes priority: it sets the index to the signed remainder of
                        // func_800A43B8's result divided by 4. Otherwise bit 2 steps the index 0,
                        // 1, 2, 3, 0, and with neither bit the index is kept.
                        if ((c.V1 & 2u) != 0u) {
                            c.V0 = c.V1 & 4u;
                            c.RA = 2147631168u;
                            func_800A43B8(c, m);
                            c.V1 = c.V0;
                            c.V0 = (uint)((int)c.V1 % 4);
                            ram.WriteU16(c.S1 + 22u, (ushort)c.V0);
                        } else if ((c.V1 & 4u) != 0u) {
                            c.A0 = ram.ReadU16(c.S1 + 22u);
                            c.V1 = c.A0 + 1u;
                            c.V0 = (uint)((int)c.V1 % 4);
                            ram.WriteU16(c.S1 + 22u, (ushort)c.V0);
                        }

                        // The timer reloads to the record's minimum at +20, plus, when the maximum
                        // at +22 differs, the remainder of func_800A43B8's result divided by max
                        // minus min. For min 30, max 90 and a result of 125 the timer becomes 30 +
                        // 125 % 60 = 35.
                        c.V0 = ram.ReadU32(c.S2);
                        c.V0 = ram.ReadU16(c.V0 + 20u);
                        ram.WriteU16(c.S1 + 20u, (ushort)c.V0);
                        c.V0 = ram.ReadU32(c.S2);
                        c.V1 = ram.ReadU16(c.V0 + 22u);
                        c.V0 = ram.ReadU16(c.V0 + 20u);
                        c.S0 = c.V1 - c.V0;
                        if (c.S0 != 0u) {
                            c.RA = 2147631296u;
                            func_800A43B8(c, m);
                            // In C#, int.MinValue divided by -1 throws, so that one pair gets a
                            // fixed quotient and a zero remainder instead.
                            if (c.V0 == 2147483648u && c.S0 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.S0);
                                c.HI = (uint)((int)c.V0 % (int)c.S0);
                            }
                            c.V1 = c.HI;
                            c.V0 = ram.ReadU16(c.S1 + 20u) + c.V1;
                            ram.WriteU16(c.S1 + 20u, (ushort)c.V0);
                        }
                    }
                } else if ((c.V1 & 32u) != 0u && (c.V1 & 8u) == 0u) {
                    c.V0 = ram.ReadU32(c.S4) - ram.ReadU32(c.S1 + 4u);
                    ram.WriteU32(c.SP + 24u, c.V0);
                    c.A1 = c.V0 * c.V0;
                    c.V0 = ram.ReadU32(c.S4 + 4u) - ram.ReadU32(c.S1 + 8u);
                    ram.WriteU32(c.SP + 28u, c.V0);
                    c.A0 = c.V0 * c.V0;
                    c.V0 = ram.ReadU32(c.S4 + 8u) - ram.ReadU32(c.S1 + 12u);
                    ram.WriteU32(c.SP + 32u, c.V0);
                    long squareZ = (long)(int)c.V0 * (int)c.V0;
                    c.LO = (uint)squareZ;
                    c.HI = (uint)(squareZ >> 32);
                    c.T1 = c.LO;
                    c.V1 = ram.ReadU32(ram.ReadU32(c.S2) + 12u);
                    c.V0 = c.A1 + c.A0 + c.T1;
                    c.V1 = c.V1 < c.V0 ? 1u : 0u;
                    if (c.V1 != 0u) {
                        c.A0 = ram.ReadU32(c.S1 + 24u);
                        c.A1 = 1u;
                        c.RA = 2147631468u;
                        func_80068458(c, m);
                        if (c.V0 == 0u || ram.ReadU32(c.V0 + 12u) == 0u) {
                            c.V0 = ram.ReadU16(c.S1) | 1u;
                            ram.WriteU16(c.S1, (ushort)c.V0);
                        }
                    }
                }
                // S1 and S2 move together by one 32-byte entry, keeping S1 four bytes past the
                // entry base.
                c.S5 = c.S5 - 1u;
                c.S1 = c.S1 + 32u;
                c.S2 = c.S2 + 32u;
            }
        }
        c.RA = ram.ReadU32(c.SP + 64u);
        c.S5 = ram.ReadU32(c.SP + 60u);
        c.S4 = ram.ReadU32(c.SP + 56u);
        c.S3 = ram.ReadU32(c.SP + 52u);
        c.S2 = ram.ReadU32(c.SP + 48u);
        c.S1 = ram.ReadU32(c.SP + 44u);
        c.S0 = ram.ReadU32(c.SP + 40u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Returns in V0 the flags halfword of entry A0, read at table + A0*32 + 4. A0 is not checked
    /// against the count, so callers must pass an index below it, and only after func_80023D4C has
    /// stored a table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800241C8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.GP + 1112u);
        c.A0 = (c.A0 << 5) + c.V0;
        c.V0 = ram.ReadU16(c.A0 + 4u);
    }

    /// <summary>
    /// Stores the low 16 bits of A1 as the flags of entry A0, addressed as in func_800241C8; an A0
    /// of 1 and an A1 of 5 write 5 at table+36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800241E0(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.GP + 1112u);
        c.A0 = (c.A0 << 5) + c.V0;
        ram.WriteU16(c.A0 + 4u, (ushort)c.A1);
    }
}
