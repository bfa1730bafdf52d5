/*
 * Keeps a most-recently-used cache of 16 records, each 60 bytes, at 0x800F113C, ordered by a
 * 16-pointer list at 0x800F113C + 0x3C0. It also computes per-point difference vectors and blended
 * values for polylines of signed 16-bit points, driven by the control block at 0x800F153C.
 * func_80074BDC must run first to number the records and clear their keys. func_800749D8 then
 * looks up the record for the block's key and index pair through func_80074AB8; on a miss it fills
 * the record and has func_80074E14 write one 16-byte vector slot per point in the range.
 * func_80074FCC blends the chosen record's first two slots by the block's fixed-point weight,
 * averages the result into a running state and returns a thresholded dot product, while
 * func_80074C14 bisects a polyline to find the index pair around a position and func_8007519C
 * measures the difference between two block points.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Selects the cache record for the control block at 0x800F153C and stores its index at
        /// block+56. The lookup uses the word at block+8 as key plus the two words at block+0 and
        /// block+4; func_80074AB8 returns 1 in V0 on a hit and writes the record index to SP+16
        /// either way. On a miss the record's delta and vector slots are rebuilt before the index
        /// is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800749D8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 40-byte frame: S0, S1 and RA are saved at +24, +28 and +32, and SP+16 receives the
            // index from the lookup.
            c.SP -= 40;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = 0x800F0000;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.S1 + 0x153C;
            // A1 points at block+0, so the lookup compares block+0 and block+4 with record+12 and
            // record+16.
            c.A1 = c.S0;
            mem.WriteU32(c.SP + 32, c.RA);
            c.A0 = mem.ReadU32(c.S0 + 8);
            c.A2 = c.SP + 16;
            c.RA = (uint)0x80074A00;
            func_80074AB8(c, m);
            // A hit means the record already holds data for this exact triple, so only the index
            // is recorded.
            if (c.V0 != 0)
            {
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.SP + 16);
                mem.WriteU32(c.S0 + 56, c.V0);
            }
            else
            {
                c.V0 = 0x800F0000;
                c.V0 = c.V0 + 0x113C;
                c.T0 = mem.ReadU32(c.SP + 16);
                c.A3 = mem.ReadU32(c.S0 + 20);
                c.A1 = mem.ReadU32(c.S1 + 0x153C);
                c.V1 = mem.ReadU32(c.S0 + 4);
                // (index << 4) - index is index*15, and shifting by 2 gives index*60, the record
                // stride; index 3 gives 0x800F113C + 180.
                c.A0 = c.T0 << 4;
                c.A0 = c.A0 - c.T0;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 + c.V0;
                // block+0 and block+4 are used as indices into the 8-byte-per-point array found at
                // +8 of the object that block+20 points to; index 5 lands at array+40.
                c.A1 = c.A1 << 3;
                c.A2 = mem.ReadU32(c.A3 + 8);
                c.V1 = c.V1 << 3;
                mem.WriteU32(c.A0 + 8, c.A3);
                c.A1 = c.A2 + c.A1;
                c.A2 = c.A2 + c.V1;
                c.V0 = mem.ReadU16(c.A2);
                c.V1 = mem.ReadU16(c.A1);
                c.V0 = c.V0 - c.V1;
                // record+20, +22 and +24 receive the per-axis difference point[block+4] minus
                // point[block+0], truncated to 16 bits on store.
                mem.WriteU16(c.A0 + 20, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A2 + 0x2);
                c.V1 = mem.ReadU16(c.A1 + 0x2);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.A0 + 22, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.A2 + 4);
                c.V1 = mem.ReadU16(c.A1 + 4);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.A0 + 24, (ushort)c.V0);
                // A0 still holds the record address from above, which is the only input
                // func_80074E14 reads.
                mem.WriteU32(c.S0 + 56, c.T0);
                c.RA = (uint)0x80074A88;
                func_80074E14(c, m);
            }

            // Restores the callee-saved registers and RA saved at entry and releases the frame.
            c.RA = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Does nothing and returns at once; no registers or memory change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80074AB0(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Looks up the key in A0 and the two words at A1 among the 16 cached records, in list
        /// order. V0 returns 1 on a hit and 0 on a miss; in both cases the record's index is
        /// written to the word at A2 and the record ends up in list slot 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80074AB8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.T0 = 0;
            c.V0 = 0x800F0000;
            c.A3 = c.V0 + 0x113C;
            c.T2 = c.A3;
            // A3 walks the list slots and T0 counts them, so the first match in recency order
            // wins.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T1 = mem.ReadU32(c.A3 + 0x3C0);
                c.V0 = mem.ReadU32(c.T1 + 4);
                // A record matches only when its key at +4 equals A0 and its words at +12 and +16
                // equal the two words at A1.
                if (c.V0 == c.A0)
                {
                    c.V1 = mem.ReadU32(c.T1 + 12);
                    c.V0 = mem.ReadU32(c.A1);
                    if (c.V1 == c.V0)
                    {
                        c.V1 = mem.ReadU32(c.T1 + 16);
                        c.V0 = mem.ReadU32(c.A1 + 4);
                        if (c.V1 == c.V0)
                        {
                            // Moves the hit to the front by shifting slots 0..T0-1 down one place.
                            // Example T0 = 3: slot 3 takes slot 2, slot 2 takes slot 1, then slot
                            // 1 takes slot 0. With T0 = 0 nothing shifts.
                            c.A3 = c.T0;
                            if (c.A3 != 0)
                            {
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V1 = c.A3 << 2;
                                    c.V0 = c.A3 - 1;
                                    c.A3 = c.V0;
                                    c.V0 = c.A3 << 2;
                                    c.V0 = c.V0 + c.T2;
                                    c.V0 = mem.ReadU32(c.V0 + 0x3C0);
                                    c.V1 = c.V1 + c.T2;
                                    if (c.A3 == 0)
                                    {
                                        break;
                                    }
                                    mem.WriteU32(c.V1 + 0x3C0, c.V0);
                                }

                                // This last copy sits outside the loop because the loop breaks
                                // after loading slot 0 but before writing it into slot 1.
                                mem.WriteU32(c.V1 + 0x3C0, c.V0);
                            }

                            mem.WriteU32(c.T2 + 0x3C0, c.T1);
                            // Word 0 of each record holds its own index, set by func_80074BDC, and
                            // that is what the caller receives.
                            c.V1 = mem.ReadU32(c.T1);
                            c.V0 = 1;
                            mem.WriteU32(c.A2, c.V1);

                            return;
                        }
                    }
                }

                // After all 16 slots miss, the search ends and falls through to replacement.
                c.T0 = c.T0 + 1;
                c.V0 = c.T0 < 0x10 ? 1U : 0U;
                if (c.V0 == 0)
                {
                    break;
                }

                c.A3 = c.A3 + 4;
            }

            c.A3 = c.A3 + 4;
            c.V0 = 0x800F0000;
            c.V0 = c.V0 + 0x113C;
            // On a miss the least recently used record, slot 15 at list+0x3C, is taken for reuse.
            c.T1 = mem.ReadU32(c.V0 + 0x3FC);
            // Same shift as the hit path but over all 15 slots, so every other record moves back
            // one place before the reused one goes into slot 0.
            c.A3 = 0xf;
            c.T0 = c.V0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = c.A3 << 2;
                c.V0 = c.A3 - 1;
                c.A3 = c.V0;
                c.V0 = c.A3 << 2;
                c.V0 = c.V0 + c.T0;
                c.V0 = mem.ReadU32(c.V0 + 0x3C0);
                c.V1 = c.V1 + c.T0;
                if (c.A3 == 0)
                {
                    break;
                }

                mem.WriteU32(c.V1 + 0x3C0, c.V0);
            }

            mem.WriteU32(c.V1 + 0x3C0, c.V0);
            c.V1 = 0x800F0000;
            c.V1 = c.V1 + 0x113C;
            mem.WriteU32(c.V1 + 0x3C0, c.T1);
            // The reused record takes the new key and the two words from A1, so the same triple
            // hits next time; its other fields are left for the caller to fill.
            mem.WriteU32(c.T1 + 4, c.A0);
            c.A0 = mem.ReadU32(c.V1 + 0x3C0);
            c.V0 = mem.ReadU32(c.A1);
            mem.WriteU32(c.A0 + 12, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 0x3C0);
            c.V0 = mem.ReadU32(c.A1 + 4);
            mem.WriteU32(c.A0 + 16, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x3C0);
            c.V1 = mem.ReadU32(c.V0);
            // V0 = 0 reports the miss, telling func_800749D8 to rebuild the record.
            c.V0 = 0;
            mem.WriteU32(c.A2, c.V1);
        }

        /// <summary>
        /// Prepares the cache: for each of the 16 records, list slot i points at record i
        /// (0x800F113C + i*60), the key word at +4 is cleared and word 0 is set to i. func_80074AB8
        /// relies on a full list and on word 0 holding the index, so this must run before any
        /// lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80074BDC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = 0;
            c.V0 = 0x800F0000;
            c.V1 = c.V0 + 0x113C;
            c.A1 = c.V1;
            while (true)
            {
                Interrupts.Poll(c, m);
                mem.WriteU32(c.A1 + 0x3C0, c.V1);
                mem.WriteU32(c.V1 + 0x4, 0);
                mem.WriteU32(c.V1, c.A0);
                // 0x3C is the 60-byte record stride; A1 advances through the list by 4 bytes in
                // step.
                c.V1 = c.V1 + 0x3C;
                c.A0 = c.A0 + 1;
                c.V0 = c.A0 < 0x10 ? 1U : 0U;
                if (c.V0 == 0)
                {
                    break;
                }

                c.A1 = c.A1 + 4;
            }

            c.A1 = c.A1 + 4;
        }

        /// <summary>
        /// For the position at A1 (three 32-bit words), finds two neighbouring point indices of the
        /// polyline at A0, whose first byte is the point count and whose word at +8 points to
        /// 8-byte points of three signed 16-bit coordinates. It writes the index pair to the two
        /// words at A2 and their squared distances to the two words at A3, nearer point first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80074C14(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 48;
            c.T3 = c.A1;
            c.T6 = c.A2;
            c.T7 = c.A3;
            c.V0 = mem.ReadU8(c.A0);
            c.T4 = mem.ReadU32(c.A0 + 8);
            // T1 is the high index (count - 1) and T2 the low index; counts of 1 or 2 need no
            // search.
            c.T1 = c.V0 - 1;
            c.V0 = c.T1 < 2 ? 1U : 0U;
            if (c.V0 != 0)
            {
                c.T2 = 0U;
            }
            else
            {
                c.T2 = 0U;
                c.A0 = c.T1 << 3;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each step halves the chord from pts[lo] to pts[hi] with arithmetic shifts,
                    // adds it to pts[lo] for the chord midpoint at SP+16..24, and stores position
                    // minus midpoint at SP+32..40.
                    c.A0 = c.A0 + c.T4;
                    c.V1 = c.T2 << 3;
                    c.V1 = c.V1 + c.T4;
                    c.T0 = (uint)(short)mem.ReadU16(c.A0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V1);
                    c.T0 = c.T0 - c.V0;
                    c.T0 = (uint)((int)c.T0 >> 1);
                    mem.WriteU32(c.SP, c.T0);
                    c.A3 = (uint)(short)mem.ReadU16(c.A0 + 2);
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 2);
                    c.A3 = c.A3 - c.V0;
                    c.A3 = (uint)((int)c.A3 >> 1);
                    mem.WriteU32(c.SP + 4, c.A3);
                    c.A2 = (uint)(short)mem.ReadU16(c.A0 + 4);
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
                    c.A2 = c.A2 - c.V0;
                    c.A2 = (uint)((int)c.A2 >> 1);
                    mem.WriteU32(c.SP + 8, c.A2);
                    c.A0 = (uint)(short)mem.ReadU16(c.V1);
                    c.A0 = c.A0 + c.T0;
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 2);
                    c.A1 = c.A1 + c.A3;
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 4);
                    c.V1 = c.V1 + c.A2;
                    mem.WriteU32(c.SP + 24, c.V1);
                    c.V0 = mem.ReadU32(c.T3);
                    c.V0 = c.V0 - c.A0;
                    long p1 = ((long)(int)c.T0) * ((long)(int)c.V0);
                    c.LO = (uint)p1;
                    c.HI = (uint)(p1 >> 32);
                    mem.WriteU32(c.SP + 32, c.V0);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.T0 = c.LO;
                    c.V0 = c.V0 - c.A1;
                    long p2 = ((long)(int)c.A3) * ((long)(int)c.V0);
                    c.LO = (uint)p2;
                    c.HI = (uint)(p2 >> 32);
                    mem.WriteU32(c.SP + 36, c.V0);
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    c.A0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long p3 = ((long)(int)c.A2) * ((long)(int)c.V0);
                    c.LO = (uint)p3;
                    c.HI = (uint)(p3 >> 32);
                    mem.WriteU32(c.SP + 40, c.V0);
                    // The sum is the dot product of half-chord and offset, from the low 32 bits of
                    // each product. Positive means the position lies past the midpoint toward
                    // pts[hi], so lo moves up to the middle index; otherwise hi moves down.
                    c.V0 = c.T0 + c.A0;
                    c.V1 = c.LO;
                    c.V0 = c.V0 + c.V1;
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = c.T2 + c.T1;
                        c.T1 = c.V0 >> 1;
                    }
                    else
                    {
                        c.V0 = c.T2 + c.T1;
                        c.T2 = c.V0 >> 1;
                    }

                    // Stops once hi - lo is below 2. Example count 9: lo 0, hi 8; a positive dot
                    // gives lo 4; a non-positive one next gives hi 6; then either lo or hi becomes
                    // 5, leaving a pair one apart.
                    c.V0 = c.T1 - c.T2;
                    c.V0 = c.V0 < 2 ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        break;
                    }

                    c.A0 = c.T1 << 3;
                }

                c.A0 = c.T1 << 3;
            }

            // Squared distances from the position to pts[lo] (summed into V1) and to pts[hi]
            // (summed into A0), each square keeping only its low 32 bits.
            c.V1 = c.T2 << 3;
            c.V1 = c.V1 + c.T4;
            c.V0 = (uint)(short)mem.ReadU16(c.V1);
            c.A2 = mem.ReadU32(c.T3);
            c.V0 = c.A2 - c.V0;
            long p4 = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)p4;
            c.HI = (uint)(p4 >> 32);
            c.A1 = mem.ReadU32(c.T3 + 4);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 2);
            c.T5 = c.LO;
            c.V0 = c.A1 - c.V0;
            long p5 = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)p5;
            c.HI = (uint)(p5 >> 32);
            c.A0 = mem.ReadU32(c.T3 + 8);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
            c.T0 = c.LO;
            c.V0 = c.A0 - c.V0;
            long p6 = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)p6;
            c.HI = (uint)(p6 >> 32);
            c.V1 = c.T1 << 3;
            c.V1 = c.V1 + c.T4;
            c.V0 = (uint)(short)mem.ReadU16(c.V1);
            c.A3 = c.LO;
            c.A2 = c.A2 - c.V0;
            long p7 = ((long)(int)c.A2) * ((long)(int)c.A2);
            c.LO = (uint)p7;
            c.HI = (uint)(p7 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 2);
            c.A2 = c.LO;
            c.A1 = c.A1 - c.V0;
            long p8 = ((long)(int)c.A1) * ((long)(int)c.A1);
            c.LO = (uint)p8;
            c.HI = (uint)(p8 >> 32);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
            c.A1 = c.LO;
            c.A0 = c.A0 - c.V0;
            long p9 = ((long)(int)c.A0) * ((long)(int)c.A0);
            c.LO = (uint)p9;
            c.HI = (uint)(p9 >> 32);
            c.V0 = c.T5 + c.T0;
            c.V1 = c.V0 + c.A3;
            c.V0 = c.A2 + c.A1;
            c.T3 = c.LO;
            c.A0 = c.V0 + c.T3;
            // Signed compare: only when hi is strictly nearer are the pair and distances written
            // hi first; a tie keeps lo first.
            c.V0 = (int)c.A0 < (int)c.V1 ? 1U : 0U;
            if (c.V0 == 0)
            {
                mem.WriteU32(c.T6, c.T2);
                mem.WriteU32(c.T6 + 4, c.T1);
                mem.WriteU32(c.T7, c.V1);
                mem.WriteU32(c.T7 + 4, c.A0);
            }
            else
            {
                mem.WriteU32(c.T6, c.T1);
                mem.WriteU32(c.T6 + 4, c.T2);
                mem.WriteU32(c.T7, c.A0);
                mem.WriteU32(c.T7 + 4, c.V1);
            }

            // The frame served only as scratch for the midpoint and offset; no registers were
            // saved and nothing is called.
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// For the record at A0, walks point indices from the low half of record+12 up to record+16
        /// inclusive. For each index it builds a difference vector at SP+16..24 and calls
        /// func_800A4B9C with A0 pointing at that vector and A1 at the next 16-byte slot of the
        /// record, starting at +28. Points come from the array at +8 of the object whose pointer is
        /// at record+4; that object's first byte is the point count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80074E14(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56;
            mem.WriteU32(c.SP + 40, c.S2);
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 32, c.S0);
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 36, c.S1);
            c.S1 = mem.ReadU16(c.S2 + 12);
            c.V0 = mem.ReadU32(c.S2 + 16);
            c.S3 = mem.ReadU32(c.S2 + 4);
            c.S0 = 0;
            // Unsigned compare: the loop ends once the index passes record+16, which is re-read
            // after every call, and a start above the end runs zero times.
            while (true)
            {
                c.A0 = c.S1 & 0xffff;
                c.V0 = c.V0 < c.A0 ? 1U : 0U;
                if (c.V0 != 0)
                {
                    c.V1 = c.A0 << 3;
                    break;
                }

                c.V1 = c.A0 << 3;
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.S3 + 8);
                // Index 0 is checked first and uses the forward difference pts[1] - pts[0].
                if (c.A0 != 0)
                {
                    c.T1 = c.T0 + c.V1;
                    c.V0 = mem.ReadU8(c.S3);
                    c.V0 = c.V0 - 1;
                    // Interior points sum (pts[i] - pts[i-1]) and (pts[i+1] - pts[i]), which
                    // equals pts[i+1] - pts[i-1]. Example x values 10, 14, 20 give 4 + 6 = 10.
                    if (c.A0 != c.V0)
                    {
                        c.V0 = c.V1 - 8;
                        c.A3 = c.T0 + c.V0;
                        c.A0 = (uint)(short)mem.ReadU16(c.T1);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3);
                        c.A0 = c.A0 - c.V0;
                        mem.WriteU32(c.SP + 16, c.A0);
                        c.A1 = (uint)(short)mem.ReadU16(c.T1 + 2);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 2);
                        c.V1 = c.V1 + 8;
                        c.A1 = c.A1 - c.V0;
                        mem.WriteU32(c.SP + 20, c.A1);
                        c.A2 = (uint)(short)mem.ReadU16(c.T1 + 4);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4);
                        c.A3 = c.T0 + c.V1;
                        c.A2 = c.A2 - c.V0;
                        mem.WriteU32(c.SP + 24, c.A2);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3);
                        c.V1 = (uint)(short)mem.ReadU16(c.T1);
                        c.V0 = c.V0 - c.V1;
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU32(c.SP + 16, c.A0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 2);
                        c.V1 = (uint)(short)mem.ReadU16(c.T1 + 2);
                        c.A0 = c.SP + 16;
                        c.V0 = c.V0 - c.V1;
                        c.A1 = c.A1 + c.V0;
                        mem.WriteU32(c.SP + 20, c.A1);
                        c.A1 = c.S0 & 0xffff;
                        c.A1 = c.A1 << 4;
                        c.A1 = c.A1 + 28;
                        c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4);
                        c.V1 = (uint)(short)mem.ReadU16(c.T1 + 4);
                        c.A1 = c.S2 + c.A1;
                        c.V0 = c.V0 - c.V1;
                        c.A2 = c.A2 + c.V0;
                        mem.WriteU32(c.SP + 24, c.A2);
                    }
                    else
                    {
                        // The last point, index count - 1, uses the backward difference pts[i] -
                        // pts[i-1].
                        c.V0 = c.V1 - 8;
                        c.A3 = c.T0 + c.V0;
                        c.A0 = c.SP + 16;
                        c.A1 = c.S0 & 0xffff;
                        c.V0 = (uint)(short)mem.ReadU16(c.T1);
                        c.V1 = (uint)(short)mem.ReadU16(c.A3);
                        c.A1 = c.A1 << 4;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU32(c.SP + 16, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.T1 + 2);
                        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                        c.A1 = c.A1 + 28;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU32(c.SP + 20, c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.T1 + 4);
                        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 4);
                        c.A1 = c.S2 + c.A1;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU32(c.SP + 24, c.V0);
                    }
                }
                else
                {
                    c.T1 = c.T0 + c.V1;
                    c.A3 = c.T0 + 8;
                    c.A0 = c.SP + 16;
                    c.A1 = c.S0 & 0xffff;
                    c.V0 = (uint)(short)mem.ReadU16(c.T0 + 8);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1);
                    c.A1 = c.A1 << 4;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 16, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 2);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1 + 2);
                    c.A1 = c.A1 + 28;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 20, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3 + 4);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1 + 4);
                    c.A1 = c.S2 + c.A1;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 24, c.V0);
                }

                // S1 is the point index and S0 the slot counter; the slot address is record + 28 +
                // S0*16.
                c.S1 = c.S1 + 1;
                c.RA = 0x80074F98;
                func_800A4B9C(c, m);
                c.S0 = c.S0 + 1;
                c.V0 = mem.ReadU32(c.S2 + 16);
            }

            c.RA = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Blends the two 16-byte vector slots of the record selected at block+56 by the weight at
        /// block+36, averages the result into a running state, and returns in V0 the dot product of
        /// that state with the three words at A0. Results whose magnitude is below 0x5000 come back
        /// as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80074FCC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 56;
            mem.WriteU32(c.SP + 48, c.S0);
            c.S0 = c.A0;
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 0x153C;
            mem.WriteU32(c.SP + 52, c.RA);
            // V1 = 0x800F1158 + index*60 is the selected record's first slot at +28; the second
            // slot is at V1+16.
            c.V0 = mem.ReadU32(c.A0 + 56);
            c.A1 = mem.ReadU32(c.A0 + 36);
            c.A0 = 0x10000;
            c.V1 = c.V0 << 4;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 0x800F0000;
            c.V0 = c.V0 + 0x1158;
            c.V1 = c.V1 + c.V0;
            // 0x10000 - t and t are each shifted right by 8 and the slot words by 4 before
            // multiplying, and the sum is then shifted right by 4 as unsigned, 16 bits in total to
            // match the 0x10000 scale. Example t = 0x8000 with slot x values 4096 and 0: (256*128
            // + 0) >> 4 = 2048, the midpoint.
            c.A0 = c.A0 - c.A1;
            c.V0 = mem.ReadU32(c.V1);
            c.A0 = (uint)((int)c.A0 >> 8);
            c.V0 = (uint)((int)c.V0 >> 4);
            long p1 = ((long)(int)c.V0) * ((long)(int)c.A0);
            c.LO = (uint)p1;
            c.HI = (uint)(p1 >> 32);
            c.V0 = mem.ReadU32(c.V1 + 16);
            c.A2 = c.LO;
            c.A1 = (uint)((int)c.A1 >> 8);
            c.V0 = (uint)((int)c.V0 >> 4);
            long p2 = ((long)(int)c.V0) * ((long)(int)c.A1);
            c.LO = (uint)p2;
            c.HI = (uint)(p2 >> 32);
            c.A3 = c.LO;
            c.V0 = c.A2 + c.A3;
            c.V0 = c.V0 >> 4;
            mem.WriteU32(c.SP + 32, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 4);
            c.V0 = (uint)((int)c.V0 >> 4);
            long p3 = ((long)(int)c.V0) * ((long)(int)c.A0);
            c.LO = (uint)p3;
            c.HI = (uint)(p3 >> 32);
            c.A2 = c.V1 + 16;
            c.V0 = mem.ReadU32(c.A2 + 4);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 4);
            long p4 = ((long)(int)c.V0) * ((long)(int)c.A1);
            c.LO = (uint)p4;
            c.HI = (uint)(p4 >> 32);
            c.T1 = c.LO;
            c.V0 = c.A3 + c.T1;
            c.V0 = c.V0 >> 4;
            mem.WriteU32(c.SP + 36, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 8);
            c.V0 = (uint)((int)c.V0 >> 4);
            long p5 = ((long)(int)c.V0) * ((long)(int)c.A0);
            c.LO = (uint)p5;
            c.HI = (uint)(p5 >> 32);
            c.V0 = mem.ReadU32(c.A2 + 8);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 4);
            long p6 = ((long)(int)c.V0) * ((long)(int)c.A1);
            c.LO = (uint)p6;
            c.HI = (uint)(p6 >> 32);
            c.A0 = c.SP + 32;
            c.A1 = c.A0;
            c.A2 = c.LO;
            c.V0 = c.V1 + c.A2;
            c.V0 = c.V0 >> 4;
            mem.WriteU32(c.SP + 40, c.V0);
            // The blended vector at SP+32..40 is passed as both A0 and A1 to func_800A4B9C.
            c.RA = 0x800750B8;
            func_800A4B9C(c, m);
            // 0x800E0000 - 0x28C4 holds three words of running state plus a flag word at +12,
            // where 0xFFFFFFFF marks the state as unset.
            c.A3 = 0x800E0000;
            c.A2 = c.A3 - 0x28C4;
            c.V1 = mem.ReadU32(c.A2 + 12);
            c.V0 = 0xffffffff;
            // The first use seeds the state with the current vector and clears the flag, so the
            // averaging below then returns the vector unchanged.
            if (c.V1 == c.V0)
            {
                c.V0 = mem.ReadU32(c.SP + 32);
                c.V1 = mem.ReadU32(c.SP + 36);
                c.A0 = mem.ReadU32(c.SP + 40);
                mem.WriteU32(c.A2 + 12, 0);
                mem.WriteU32(c.A3 - 0x28C4, c.V0);
                mem.WriteU32(c.A2 + 4, c.V1);
                mem.WriteU32(c.A2 + 8, c.A0);
            }

            // Each component becomes (vector + state) >> 1 with an arithmetic shift, written both
            // to SP+16..24 and back into the state. Example state 100 with vector 200 gives 150.
            c.A1 = mem.ReadU32(c.SP + 32);
            c.V0 = mem.ReadU32(c.A3 - 0x28C4);
            c.A0 = mem.ReadU32(c.SP + 36);
            c.V1 = mem.ReadU32(c.SP + 40);
            c.A1 = c.A1 + c.V0;
            c.V0 = mem.ReadU32(c.A2 + 4);
            c.A1 = (uint)((int)c.A1 >> 1);
            mem.WriteU32(c.SP + 16, c.A1);
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU32(c.A2 + 8);
            c.A0 = (uint)((int)c.A0 >> 1);
            mem.WriteU32(c.SP + 20, c.A0);
            mem.WriteU32(c.A3 - 0x28C4, c.A1);
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((int)c.V1 >> 1);
            mem.WriteU32(c.SP + 24, c.V1);
            mem.WriteU32(c.A2 + 4, c.A0);
            mem.WriteU32(c.A2 + 8, c.V1);
            // Dot product of the averaged vector with the three words at the caller's A0, saved in
            // S0, keeping the low 32 bits of each product.
            c.V0 = mem.ReadU32(c.S0);
            long p7 = ((long)(int)c.A1) * ((long)(int)c.V0);
            c.LO = (uint)p7;
            c.HI = (uint)(p7 >> 32);
            c.A1 = c.LO;
            c.V0 = mem.ReadU32(c.S0 + 4);
            long p8 = ((long)(int)c.A0) * ((long)(int)c.V0);
            c.LO = (uint)p8;
            c.HI = (uint)(p8 >> 32);
            c.A0 = c.LO;
            c.V0 = mem.ReadU32(c.S0 + 8);
            long p9 = ((long)(int)c.V1) * ((long)(int)c.V0);
            c.LO = (uint)p9;
            c.HI = (uint)(p9 >> 32);
            c.V0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.V0 + c.V1;
            // Absolute value by sign mask: xor with the mask, then subtract it; -5 gives mask -1,
            // then 4, then 5.
            c.V1 = (uint)((int)c.A0 >> 31);
            c.V0 = c.A0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            // A magnitude below 0x5000 returns 0; otherwise the dot product shifted left by 4 is
            // returned in V0.
            c.V0 = (int)c.V0 < 0x5000 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.A0 = c.A0 << 4;
            }
            else
            {
                c.A0 = c.A0 << 4;
                c.A0 = 0;
            }

            c.RA = mem.ReadU32(c.SP + 52);
            c.S0 = mem.ReadU32(c.SP + 48);
            c.V0 = c.A0;
            c.SP = c.SP + 56;
        }

        /// <summary>
        /// Takes the per-axis 16-bit difference between the points pointed to by block+16 and
        /// block+12, stores it at block+88, +90 and +92, and passes the sum of the squared
        /// differences in A0 to func_8009B1AC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007519C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 0x800F0000;
            c.A0 = c.A0 + 0x153C;
            mem.WriteU32(c.SP + 16, c.RA);
            c.A1 = mem.ReadU32(c.A0 + 16);
            c.A2 = mem.ReadU32(c.A0 + 12);
            c.V1 = mem.ReadU16(c.A1);
            c.V0 = mem.ReadU16(c.A2);
            c.V1 = c.V1 - c.V0;
            // Shifting left, then arithmetic right by 16, sign-extends the difference so negatives
            // square correctly; 0xFFFE becomes -2, whose square is 4.
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long p1 = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)p1;
            c.HI = (uint)(p1 >> 32);
            mem.WriteU16(c.A0 + 88, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.A1 + 0x2);
            c.V0 = mem.ReadU16(c.A2 + 0x2);
            c.V1 = c.V1 - c.V0;
            c.T0 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long p2 = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)p2;
            c.HI = (uint)(p2 >> 32);
            mem.WriteU16(c.A0 + 90, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.A1 + 0x4);
            c.V0 = mem.ReadU16(c.A2 + 0x4);
            c.V1 = c.V1 - c.V0;
            c.A3 = c.LO;
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long p3 = ((long)(int)c.V0) * ((long)(int)c.V0);
            c.LO = (uint)p3;
            c.HI = (uint)(p3 >> 32);
            mem.WriteU16(c.A0 + 92, (ushort)c.V1);
            c.A0 = c.T0 + c.A3;
            c.A1 = c.LO;
            c.A0 = c.A0 + c.A1;
            c.RA = 0x8007522C;
            func_8009B1AC(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
