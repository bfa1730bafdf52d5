/*
 * Interpolates a position along chained paths of 3D points and sets up related global state,
 * working on emulated CPU registers in c and memory in m. func_800136F0 takes a mover record whose
 * address is in A0 and eases its speed toward a target. It then advances its distance along the
 * current segment, moves to a neighbouring segment, slot or path when the distance leaves the
 * segment, and writes the interpolated point. func_80013CB4 places such a record at the start of a
 * slot, and func_80013D04_tl repeats its final stores for callers whose registers are already
 * loaded. The other methods use the object pointed to by the word at 0x800F0000 - 0x23E4: one runs
 * a dispatched handler loop, one fills fields +644 to +664, and one makes eight calls over a list
 * at +448 unless flag 16 is set.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_tl
{
    /// <summary>
    /// Advances the mover record at A0 by one step. In the record, +0 and +4 are the point indices
    /// i and j of the current segment. +8 points to a segment list whose byte 0 is its point count
    /// and whose word +8 points to 8-byte points holding int16 x, y, z. +16 and +20 pick the path
    /// and the slot within it. +24 is the speed, +28 the target speed, +32 the distance along the
    /// segment, and +36, +40, +44 receive x, y, z.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136F0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // The 48-byte frame saves S0, S1 and RA at +32 to +40, because S0 and S1 are reused and
        // the calls below overwrite RA. SP+16, +20 and +24 hold the segment deltas.
        c.SP -= 48;
        mem.WriteU32(c.SP + 32, (uint)(c.S0));
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 40, (uint)(c.RA));
        mem.WriteU32(c.SP + 36, (uint)(c.S1));

        // Speed moves one step toward the target per call and never passes it: speed 3 with target
        // 5 gives 4, and speed 5 with target 2 gives 4. When the two are equal, the decremented
        // value is never stored, so the speed stays the same.
        c.V1 = mem.ReadU32(c.S0 + 24);
        c.A0 = mem.ReadU32(c.S0 + 28);
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.V1 - 1;
            } else {
                // Decrease by one, but not below the target.
                c.V1 = c.V1 - 1;
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V1 = c.A0;
                }
                mem.WriteU32(c.S0 + 24, (uint)(c.V1));
            }
        } else {
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            // Increase by one, clamped to the target.
            c.V1 = c.V1 + 1;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = c.A0;
            }
            mem.WriteU32(c.S0 + 24, (uint)(c.V1));
        }

        // Distance grows by the new speed. S1 and, below, A1 become the addresses of points i and
        // j; each point takes 8 bytes, so index 3 starts at byte 24.
        c.A1 = mem.ReadU32(c.S0 + 8);
        c.A0 = mem.ReadU32(c.S0 + 32);
        c.V0 = mem.ReadU32(c.S0 + 24);
        c.V1 = mem.ReadU32(c.S0);
        c.A0 = c.A0 + c.V0;
        c.A1 = mem.ReadU32(c.A1 + 8);
        c.V0 = mem.ReadU32(c.S0 + 4);
        c.V1 = c.V1 << 3;
        mem.WriteU32(c.S0 + 32, (uint)(c.A0));
        c.S1 = c.A1 + c.V1;
        c.V0 = c.V0 << 3;

        bool clamped = false;
        // A non-negative distance stays on this segment or moves forward; a negative one takes the
        // backward branch further down.
        if ((int)c.A0 >= 0) {
            // The delta j minus i for each axis is kept at SP+16, +20 and +24 for the final
            // interpolation. The sum of the three squares goes to func_8009B1AC in A0, and its V0
            // result is used as the segment length. Products keep only the low 32 bits, as in LO.
            c.A1 = c.A1 + c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0);
            c.V0 = c.V0 - c.V1;
            long mult_hi_lo_1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mult_hi_lo_1;
            c.HI = (uint)(mult_hi_lo_1 >> 32); // mult
            mem.WriteU32(c.SP + 16, (uint)(c.V0));
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long mult_hi_lo_2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mult_hi_lo_2;
            c.HI = (uint)(mult_hi_lo_2 >> 32); // mult
            mem.WriteU32(c.SP + 20, (uint)(c.V0));
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            long mult_hi_lo_3 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)mult_hi_lo_3;
            c.HI = (uint)(mult_hi_lo_3 >> 32); // mult
            mem.WriteU32(c.SP + 24, (uint)(c.V0));
            c.A0 = c.A2 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 0x80013A14;
            MediEvil_game.func_8009B1AC(c, m);
            c.A0 = mem.ReadU32(c.S0 + 32);
            c.A2 = c.V0;
            // The mover stays on the segment while distance < length; at or past the length it
            // leaves.
            c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0) {
                // If j is not yet the last point (count - 1), both indices advance by one and the
                // leftover distance carries over: length 50 and distance 62 give distance 12 on
                // the next segment.
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V0 = mem.ReadU8(c.V0);
                c.V1 = mem.ReadU32(c.S0 + 4);
                c.V0 = c.V0 - 1;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 != 0) {
                    c.V0 = c.A0 - c.A2;
                    mem.WriteU32(c.S0 + 32, (uint)(c.V0));
                    c.V0 = mem.ReadU32(c.S0);
                    c.V1 = mem.ReadU32(c.S0 + 4);
                    c.V0 = c.V0 + 1;
                    c.V1 = c.V1 + 1;
                    mem.WriteU32(c.S0, (uint)(c.V0));
                    mem.WriteU32(c.S0 + 4, (uint)(c.V1));
                } else {
                    // Past the last point, the mover takes the next slot of its path. The path
                    // table is reached from the global word, then +88, then +12, and has 20-byte
                    // entries. Entry byte +2 is the slot count, and word +12 points to the slot
                    // bytes.
                    c.V0 = c.A0 - c.A2;
                    c.V0 = 0x800F0000;
                    c.T0 = c.V0 - 0x119C;
                    c.V0 = mem.ReadU32(c.T0 + 24);
                    c.V1 = mem.ReadU32(c.S0 + 16);
                    c.A3 = mem.ReadU32(c.S0 + 20);
                    c.V0 = mem.ReadU32(c.V0 + 88);
                    c.A1 = c.A3 + 1;
                    c.A0 = mem.ReadU32(c.V0 + 12);
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    mem.WriteU32(c.S0 + 20, (uint)(c.A1));
                    c.V1 = c.A0 + c.V0;
                    c.V0 = mem.ReadU8(c.V1 + 2);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    // Out of slots. A zero at entry byte +1 means there is no following path. The
                    // slot is restored, speed and target become 0, and the distance is set to the
                    // length, so the position lands on point j.
                    if (c.V0 == 0) {
                        c.V0 = mem.ReadU8(c.V1 + 1);
                        if (c.V0 == 0) {
                            mem.WriteU32(c.S0 + 20, (uint)(c.A3));
                            mem.WriteU32(c.S0 + 24, (uint)(0));
                            mem.WriteU32(c.S0 + 28, (uint)(0));
                            mem.WriteU32(c.S0 + 32, (uint)(c.A2));
                            clamped = true;
                        } else {
                            // Otherwise the word at entry +8 points to the next path number, and
                            // the mover enters that path at slot 0. Its segment list is 12 times
                            // the first slot byte, added to the list table reached from the global
                            // word, then +96, then +12.
                            c.V0 = mem.ReadU32(c.V1 + 8);
                            c.A1 = mem.ReadU32(c.T0 + 24);
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = mem.ReadU32(c.A1 + 88);
                            c.A0 = mem.ReadU8(c.V0);
                            c.V1 = mem.ReadU32(c.V1 + 12);
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = mem.ReadU32(c.V1 + 12);
                            c.V1 = mem.ReadU32(c.A1 + 96);
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = mem.ReadU32(c.V1 + 12);
                            c.A1 = mem.ReadU8(c.V0);
                            mem.WriteU32(c.S0 + 16, (uint)(c.A0));
                            mem.WriteU32(c.S0 + 20, (uint)(0));
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU32(c.S0 + 8, (uint)(c.V1));
                        }
                    } else {
                        // The slot is still in range, so its byte selects the segment list at 12
                        // bytes per list: byte 5 gives offset 60.
                        c.V0 = mem.ReadU32(c.V1 + 12);
                        c.V0 = mem.ReadU32(c.V0);
                        c.V0 = c.V0 + c.A1;
                        c.A0 = mem.ReadU8(c.V0);
                        c.V0 = mem.ReadU32(c.T0 + 24);
                        c.V1 = c.A0 << 1;
                        c.V0 = mem.ReadU32(c.V0 + 96);
                        c.V1 = c.V1 + c.A0;
                        c.V0 = mem.ReadU32(c.V0 + 12);
                        c.V1 = c.V1 << 2;
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.S0 + 8, (uint)(c.V0));
                    }
                    // Every switch that is not clamped restarts at points 0 and 1 and carries the
                    // overshoot past the old length.
                    if (!clamped) {
                        c.V0 = mem.ReadU32(c.S0 + 32);
                        c.V1 = 1;
                        mem.WriteU32(c.S0, (uint)(0));
                        mem.WriteU32(c.S0 + 4, (uint)(c.V1));
                        c.V0 = c.V0 - c.A2;
                        mem.WriteU32(c.S0 + 32, (uint)(c.V0));
                    }
                }
                // The indices or the list changed, so the deltas and length are recomputed for the
                // new segment. Only one segment change happens per call, even when the leftover
                // distance exceeds the new length.
                if (!clamped) {
                    c.V1 = mem.ReadU32(c.S0);
                    c.V0 = mem.ReadU32(c.S0 + 8);
                    c.V1 = c.V1 << 3;
                    c.A0 = mem.ReadU32(c.V0 + 8);
                    c.V0 = mem.ReadU32(c.S0 + 4);
                    c.S1 = c.A0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.A1 = c.A0 + c.V0;
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0);
                    c.V0 = c.V0 - c.V1;
                    long mult_hi_lo_4 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mult_hi_lo_4;
                    c.HI = (uint)(mult_hi_lo_4 >> 32); // mult
                    mem.WriteU32(c.SP + 16, (uint)(c.V0));
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2);
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long mult_hi_lo_5 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mult_hi_lo_5;
                    c.HI = (uint)(mult_hi_lo_5 >> 32); // mult
                    mem.WriteU32(c.SP + 20, (uint)(c.V0));
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4);
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
                    c.A0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long mult_hi_lo_6 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mult_hi_lo_6;
                    c.HI = (uint)(mult_hi_lo_6 >> 32); // mult
                    mem.WriteU32(c.SP + 24, (uint)(c.V0));
                    c.A0 = c.A2 + c.A0;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 0x80013C00;
                    MediEvil_game.func_8009B1AC(c, m);
                    c.A2 = c.V0;
                }
            }
        } else {
            // Backward branch. When i is above 0, both indices step back by one, and the negative
            // distance is corrected once the new length is known.
            c.A1 = c.A1 + c.V0;
            c.V1 = mem.ReadU32(c.S0);
            if ((int)c.V1 > 0) {
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.S0 + 4);
                c.V1 = c.V1 - 1;
                mem.WriteU32(c.S0, (uint)(c.V1));
                c.V0 = c.V0 - 1;
                mem.WriteU32(c.S0 + 4, (uint)(c.V0));
            } else {
                // At point 0 the mover steps to the previous slot of its path, and the decremented
                // slot is stored at +20.
                c.V0 = 0x800F0000;
                c.A3 = c.V0 - 0x119C;
                c.V0 = mem.ReadU32(c.A3 + 24);
                c.V1 = mem.ReadU32(c.V0 + 88);
                c.V0 = mem.ReadU32(c.S0 + 20);
                c.A0 = mem.ReadU32(c.S0 + 16);
                c.A2 = c.V0 - 1;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = mem.ReadU32(c.V1 + 12);
                c.V0 = c.V0 << 2;
                mem.WriteU32(c.S0 + 20, (uint)(c.A2));
                // A previous slot exists, so its segment list is loaded and the mover is placed on
                // its last segment, i = count - 2 and j = count - 1. A list with count 5 gives i 3
                // and j 4.
                if ((int)c.A2 >= 0) {
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1 + 12);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 = c.V0 + c.A2;
                    c.A0 = mem.ReadU8(c.V0);
                    c.V0 = mem.ReadU32(c.A3 + 24);
                    c.V1 = c.A0 << 1;
                    c.V0 = mem.ReadU32(c.V0 + 96);
                    c.V1 = c.V1 + c.A0;
                    c.V0 = mem.ReadU32(c.V0 + 12);
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0 + 8, (uint)(c.V0));
                    c.V0 = mem.ReadU8(c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 8);
                    c.V0 = c.V0 - 2;
                    mem.WriteU32(c.S0, (uint)(c.V0));
                    c.V0 = mem.ReadU8(c.V1);
                    c.V0 = c.V0 - 1;
                    mem.WriteU32(c.S0 + 4, (uint)(c.V0));
                } else {
                    // Before slot 0, a nonzero entry byte +0 marks a preceding path, found through
                    // the word at entry +4. The mover enters that path at slot 0 on points 0 and
                    // 1, as func_80013CB4 does.
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU8(c.V1);
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.V1 + 4);
                        c.A1 = mem.ReadU32(c.A3 + 24);

                        c.V0 = mem.ReadU32(c.V0);
                        c.V1 = mem.ReadU32(c.A1 + 88);
                        c.A0 = mem.ReadU8(c.V0);
                        c.V1 = mem.ReadU32(c.V1 + 12);
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU32(c.V1 + 12);
                        c.V1 = mem.ReadU32(c.A1 + 96);
                        c.V0 = mem.ReadU32(c.V0);
                        c.V1 = mem.ReadU32(c.V1 + 12);
                        c.A1 = mem.ReadU8(c.V0);
                        c.V0 = 1;
                        mem.WriteU32(c.S0 + 16, (uint)(c.A0));
                        mem.WriteU32(c.S0 + 20, (uint)(0));
                        mem.WriteU32(c.S0, (uint)(0));
                        mem.WriteU32(c.S0 + 4, (uint)(c.V0));

                        c.V0 = c.A1 << ((int)c.V0 & 31);
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 2;
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU32(c.S0 + 8, (uint)(c.V1));
                    } else {
                        // With no preceding path, the distance, speed and target become 0 and the
                        // slot is put back, so the mover rests at point i. The length is still
                        // computed for the division below.
                        mem.WriteU32(c.S0 + 32, (uint)(0));
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0);
                        c.V0 = c.V0 - c.V1;


                        long mult_hi_lo_7 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)mult_hi_lo_7;
                        c.HI = (uint)(mult_hi_lo_7 >> 32); // mult
                        mem.WriteU32(c.SP + 16, (uint)(c.V0));
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2);
                        c.A2 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long mult_hi_lo_8 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)mult_hi_lo_8;
                        c.HI = (uint)(mult_hi_lo_8 >> 32); // mult
                        mem.WriteU32(c.SP + 20, (uint)(c.V0));
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
                        c.A0 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long mult_hi_lo_9 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)mult_hi_lo_9;
                        c.HI = (uint)(mult_hi_lo_9 >> 32); // mult
                        mem.WriteU32(c.SP + 24, (uint)(c.V0));
                        c.A0 = c.A2 + c.A0;
                        c.V1 = c.LO;
                        c.A0 = c.A0 + c.V1;
                        c.RA = 0x8001389C;
                        MediEvil_game.func_8009B1AC(c, m);
                        c.V1 = mem.ReadU32(c.S0 + 20);
                        c.A2 = c.V0;
                        mem.WriteU32(c.S0 + 24, (uint)(0));
                        mem.WriteU32(c.S0 + 28, (uint)(0));
                        c.V1 = c.V1 + 1;
                        mem.WriteU32(c.S0 + 20, (uint)(c.V1));
                        clamped = true;
                    }
                }
            }

            // Stepping back leaves a negative distance; adding the new segment length measures it
            // from the new point i, so length 40 and distance -6 give 34.
            if (!clamped) {
                c.V1 = mem.ReadU32(c.S0);
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V1 = c.V1 << 3;
                c.A0 = mem.ReadU32(c.V0 + 8);
                c.V0 = mem.ReadU32(c.S0 + 4);
                c.S1 = c.A0 + c.V1;
                c.V0 = c.V0 << 3;
                c.A1 = c.A0 + c.V0;
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0);
                c.V0 = c.V0 - c.V1;
                long mult_hi_lo_10 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_hi_lo_10;
                c.HI = (uint)(mult_hi_lo_10 >> 32); // mult
                mem.WriteU32(c.SP + 16, (uint)(c.V0));
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long mult_hi_lo_11 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_hi_lo_11;
                c.HI = (uint)(mult_hi_lo_11 >> 32); // mult
                mem.WriteU32(c.SP + 20, (uint)(c.V0));
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4);
                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long mult_hi_lo_12 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_hi_lo_12;
                c.HI = (uint)(mult_hi_lo_12 >> 32); // mult
                mem.WriteU32(c.SP + 24, (uint)(c.V0));
                c.A0 = c.A2 + c.A0;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 0x800139A0;
                MediEvil_game.func_8009B1AC(c, m);
                c.V1 = mem.ReadU32(c.S0 + 32);
                c.A2 = c.V0;
                c.V1 = c.V1 + c.A2;
                mem.WriteU32(c.S0 + 32, (uint)(c.V1));
            }
        }

        // Each axis is point i plus delta * distance / length, using truncating signed division.
        // For point i (0,0,0), point j (30,40,0), distance 25 and a length of 50 from
        // func_8009B1AC, the result is x 15, y 20, z 0.
        c.V1 = mem.ReadU32(c.SP + 16);
        c.V0 = mem.ReadU32(c.S0 + 32);

        long mult_hi_lo_dx = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult_hi_lo_dx;
        c.HI = (uint)(mult_hi_lo_dx >> 32); // mult

        c.V1 = c.LO;

        // A zero length skips the division, so LO keeps the product and the offset is delta *
        // distance. The MinValue / -1 case gives 0x80000000 instead of throwing OverflowException
        // in C#.
        if (c.A2 != 0) {
            if (c.V1 == unchecked((uint)(int)int.MinValue) && c.A2 == unchecked((uint)-1))
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = unchecked((uint)((int)c.V1 / (int)c.A2));
                c.HI = unchecked((uint)((int)c.V1 % (int)c.A2));
            }
        }

        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S1);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S0 + 36, (uint)(c.V0));
        c.V1 = mem.ReadU32(c.SP + 20);
        c.V0 = mem.ReadU32(c.S0 + 32);

        long mult_hi_lo_dy = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult_hi_lo_dy;
        c.HI = (uint)(mult_hi_lo_dy >> 32); // mult

        c.V1 = c.LO;

        if (c.A2 != 0)
        {
            if (c.V1 == unchecked((uint)(int)int.MinValue) && c.A2 == unchecked((uint)-1))
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else 
            {
                c.LO = unchecked((uint)((int)c.V1 / (int)c.A2));
                c.HI = unchecked((uint)((int)c.V1 % (int)c.A2));
            }
        }

        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S0 + 40, (uint)(c.V0));
        // z follows the same rule; the three results go to +36, +40 and +44 in order.
        c.V1 = mem.ReadU32(c.SP + 24);
        c.V0 = mem.ReadU32(c.S0 + 32);

        long mult_hi_lo_dz = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)mult_hi_lo_dz;
        c.HI = (uint)(mult_hi_lo_dz >> 32); // mult

        c.V1 = c.LO;

        if (c.A2 != 0)
        {
            if (c.V1 == unchecked((uint)(int)int.MinValue) && c.A2 == unchecked((uint)-1))
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = unchecked((uint)((int)c.V1 / (int)c.A2));
                c.HI = unchecked((uint)((int)c.V1 % (int)c.A2));
            }
        }
        c.V1 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S0 + 44, (uint)(c.V0));
        // The saved registers are restored and the frame released, reversing the prologue.
        c.RA = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Places the mover record at A0 at the start of slot A2 of path A1. Indices become 0 and 1;
    /// speed, word +12 and distance are zeroed; +16 and +20 get A1 and A2; and +8 gets the list
    /// chosen by the slot byte. The target at +28 is not written. 0x800F0000 - 0x1184 is the same
    /// word that func_800136F0 reaches as 0x800F0000 - 0x119C + 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013CB4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.A3 = mem.ReadU32(c.V0 - 0x1184);
        // The path entry is at table + 20 * A1, computed as A1 << 2, plus A1, then << 2; A1 = 3
        // gives 60.
        c.V1 = c.A1 << 2;
        c.V0 = mem.ReadU32(c.A3 + 88);
        c.V1 = c.V1 + c.A1;
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V1 = mem.ReadU32(c.A3 + 96);
        c.V0 = mem.ReadU32(c.V0);
        c.V1 = mem.ReadU32(c.V1 + 12);
        c.V0 = c.V0 + c.A2;
        c.A3 = mem.ReadU8(c.V0);
        c.V0 = 1;

        mem.WriteU32(c.A0, (uint)(0));
        mem.WriteU32(c.A0 + 4, (uint)(c.V0));
        mem.WriteU32(c.A0 + 12, (uint)(0));
        mem.WriteU32(c.A0 + 24, (uint)(0));
        mem.WriteU32(c.A0 + 32, (uint)(0));
        mem.WriteU32(c.A0 + 16, (uint)(c.A1));
        mem.WriteU32(c.A0 + 20, (uint)(c.A2));
        // V0 is 1 here, so the shift doubles A3; adding A3 and shifting left by 2 gives 12 * A3,
        // so slot byte 4 selects offset 48.
        c.V0 = c.A3 << ((int)c.V0 & 31);
        c.V0 = c.V0 + c.A3;

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.A0 + 8, (uint)(c.V1));
    }

    /// <summary>
    /// Performs only the final stores of func_80013CB4, using registers the caller must already
    /// have set. A0 is the record, A1 and A2 the path and slot, A3 the slot byte, V1 the list table
    /// base and V0 the shift count. With V0 = 1 it writes V1 + 12 * A3 to +8, plus +16 and +20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D04_tl(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        mem.WriteU32(c.A0 + 16, (uint)(c.A1));
        mem.WriteU32(c.A0 + 20, (uint)(c.A2));
        c.V0 = c.A3 << ((int)c.V0 & 31);
        c.V0 = c.V0 + c.A3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.A0 + 8, (uint)(c.V1));
    }

    /// <summary>
    /// Calls handlers from a table of 4-byte addresses at 0x80020000 - 0x779C until one returns 0
    /// in V0. The index is the word reached through +376 of the object at 0x800F0000 - 0x23E4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D24(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        c.V0 = 0x80020000;
        mem.WriteU32(c.SP + 20, (uint)(c.S1));
        c.S1 = c.V0 - 0x779C;
        mem.WriteU32(c.SP + 16, (uint)(c.S0));
        c.S0 = 0x800F0000;
        mem.WriteU32(c.SP + 24, (uint)(c.RA));

        // The index is read again on every pass, so a handler can select the next handler by
        // changing it.
        do
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S0 - 0x23E4);
            c.V0 = mem.ReadU32(c.V0 + 376);
            c.V0 = mem.ReadU32(c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S1;
            c.V0 = mem.ReadU32(c.V0);
            // RA holds the return address the dispatched code expects; control comes back here
            // when Dispatcher.Call returns.
            c.RA = 0x80013D70;
            Dispatcher.Call(c, m, c.V0);
        }
        while (c.V0 != 0);

        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Takes a scale in A0, a value in A1 and a range in A2. It fills fields +644 to +664 of the
    /// object at 0x800F0000 - 0x23E4 and sets bit 8 of that object's word +4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D8C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP -= 40;
        mem.WriteU32(c.SP + 24, (uint)(c.S2));
        c.S2 = c.A0;
        mem.WriteU32(c.SP + 28, (uint)(c.S3));
        c.S3 = c.A1;
        mem.WriteU32(c.SP + 16, (uint)(c.S0));
        c.S0 = c.A2;
        mem.WriteU32(c.SP + 32, (uint)(c.RA));
        mem.WriteU32(c.SP + 20, (uint)(c.S1));
        
        c.RA = 0x80013DB4;
        MediEvil_game.func_800A43B8(c, m);
        // The func_800A43B8 result is reduced to 0..511, shifted to -256..255 and wrapped into
        // 0..4095, selecting a 4-byte entry of two int16 values in the table at 0x800E0000 + 4576.
        // A result of 300 gives 44, at offset 176; a result of 10 gives -246, which wraps to 3850.
        c.V0 = c.V0 & 511;
        c.V0 = c.V0 - 256;
        c.V1 = 0x800E0000;
        c.V1 = c.V1  + 4576;
        c.V0 = c.V0 & 4095;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        // Each entry half is multiplied by the scale and shifted right by 8 with sign. The second
        // half goes to +648 and the first to +644; an entry value of 256 with scale 10 gives 10.
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 2);
        long mult_hi_lo_0x80013DC4 = (long)(int)c.V1 * (long)(int)c.S2;
        c.LO = (uint)mult_hi_lo_0x80013DC4;
        c.HI = (uint)(mult_hi_lo_0x80013DC4 >> 32);

        c.S1 = 0x800F0000;
        c.V1 = mem.ReadU32(c.S1 - 0x23E4);
        c.T0 = c.LO;
        c.A0 = (uint)((int)c.T0 >> 8);
        mem.WriteU32(c.V1 + 648, (uint)(c.A0));
        c.V0 = (uint)(short)mem.ReadU16(c.V0);
        long mult_hi_lo_0x80013DF0 = (long)(int)c.V0 * (long)(int)c.S2;
        c.LO = (uint)mult_hi_lo_0x80013DF0;
        c.HI = (uint)(mult_hi_lo_0x80013DF0 >> 32);
        c.V0 = mem.ReadU32(c.V1 + 4);
        // A1 is written to both +652 and +656, and A2 to +660.
        mem.WriteU32(c.V1 + 652, (uint)(c.S3));
        mem.WriteU32(c.V1 + 656, (uint)(c.S3));
        mem.WriteU32(c.V1 + 660, (uint)(c.S0));
        c.V0 = c.V0 | 8;
        mem.WriteU32(c.V1 + 4, (uint)(c.V0));
        c.T0 = c.LO;
        c.V0 = (uint)((int)c.T0 >> 8);
        mem.WriteU32(c.V1 + 644, (uint)(c.V0));
        c.RA = 0x80013E24;
        MediEvil_game.func_800A43B8(c, m);
        // A2 >> 3 is the divisor, and +664 gets A2 plus the remainder of the second func_800A43B8
        // result: A2 64 with result 21 gives 64 + 5 = 69. A negative result gives a negative
        // remainder. When A2 >> 3 is 0, no division runs and HI still holds the high word of the
        // last multiply.
        c.V1 = (uint)((int)c.S0 >> 3);
        if (c.V1 != 0)
        {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else
            {
                c.LO = unchecked((uint)((int)c.V0 / (int)c.V1));
                c.HI = unchecked((uint)((int)c.V0 % (int)c.V1));
            }
        }

        c.V1 = c.HI;
        c.V0 = mem.ReadU32(c.S1 - 0x23E4);
        c.S0 = c.S0 + c.V1;
        mem.WriteU32(c.V0 + 664, (uint)(c.S0));
        c.RA = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// When flag 16 in word +4 of the object at 0x800F0000 - 0x23E4 is clear, calls 0x8001236C once
    /// and then 0x80010808 eight times. Each call gets in A0 the word at +448, +452, and so on up
    /// to +476 of that object, in order. When the flag is set, the method only returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013E58(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.SP -= 32;
        mem.WriteU32(c.SP + 20, (uint)(c.S1));
        c.S1 = 0x800F0000;
        c.V0 = mem.ReadU32(c.S1 - 0x23E4);
        mem.WriteU32(c.SP + 24, (uint)(c.RA));
        mem.WriteU32(c.SP + 16, (uint)(c.S0));
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = c.V0 & 16;
        if (c.V0 == 0)
        {
            c.S0 = 0;
            c.RA = 0x80013E8C;
            Dispatcher.Call(c, m, 0x8001236C);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S1 - 0x23E4);
                // A0 uses the index before the increment, so the passes cover entries 0 through 7.
                // The count is kept in S0 across the dispatched call.
                c.V1 = c.S0 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = mem.ReadU32(c.V0 + 448);
                c.S0 = c.S0 + 1;
                c.RA = 0x80013EA4;
                Dispatcher.Call(c, m, 0x80010808);
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
            }
            while (c.V0 != 0);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
