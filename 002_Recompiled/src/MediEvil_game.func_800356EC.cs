/*
 * Clips the segment from the point at S1 to the point at A1 against a box centred on the object at
 * S0, whose half-extents are the halfwords at S0+34/36/38. It tries six faces in turn: the far x,
 * y and z faces, then the near ones after the extents are negated. The first face the segment
 * crosses inside its bounds fixes three records: a hit point (T5−7512, S7+4, S7+8), a point pushed
 * 4 units past the face (T4−7544, S6+4, S6+8), and a ±4096 normal (T6−7528, FP+4, FP+8). Each
 * record is then run through func_800A8948 with S0 and copied into the output block at S5. When
 * the word at SP+16 is set, the method either stores S0 in a free slot there or looks up a second
 * object and hands off to further helpers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Reads S0, S1, A1, S5, S6, S7, FP, T4, T5, GP and SP as the caller left them, and expects
        /// saved registers at SP+40..76, which the epilogue pops. V0 is 0 on most exits, 2 when a
        /// slot is filled while the counter at SP+20 is zero, and whatever func_80035564 leaves on
        /// the hand-off path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800356EC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // The third component of the start point at S1+4 is overwritten with the bitwise
            // complement of the z extent, giving −extent−1, and every later use of S1+4, including
            // dz, sees that value.
            c.V0 = a.ReadU16(c.S0 + 38u);
            c.V0 = ~(0u | c.V0);
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            // Stores the deltas end minus start at GP+1228 (x), GP+1230 (y) and GP+1232 (z). These
            // are truncated to 16 bits, so a difference beyond ±32767 wraps.
            c.A0 = a.ReadU16(c.A1);
            c.V0 = a.ReadU16(c.S1);
            c.A0 = c.A0 - c.V0;
            a.WriteU16(c.GP + 1228u, (ushort)c.A0);
            c.V1 = a.ReadU16(c.A1 + 2u);
            c.V0 = a.ReadU16(c.S1 + 2u);
            c.T0 = c.V1 - c.V0;
            a.WriteU16(c.GP + 1230u, (ushort)c.T0);
            c.V1 = a.ReadU16(c.A1 + 4u);
            c.V0 = a.ReadU16(c.S1 + 4u);
            c.V1 = c.V1 - c.V0;
            a.WriteU16(c.GP + 1232u, (ushort)c.V1);
            // Before any face test, both the first and second records are set to the sign-extended
            // start point. If no face is hit, they keep these values when transformed.
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            a.WriteU32(c.T5 - 7512u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 2u);
            a.WriteU32(c.S7 + 4u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 4u);
            a.WriteU32(c.S7 + 8u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            a.WriteU32(c.T4 - 7544u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 2u);
            a.WriteU32(c.S6 + 4u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 4u);
            c.T6 = 0x800F0000u;
            // The third record starts as zero and only becomes a unit-length normal of 4096 or
            // −4096 on one axis when a face test passes.
            a.WriteU32(c.T6 - 7528u, 0u);
            a.WriteU32(c.FP + 4u, 0u);
            a.WriteU32(c.FP + 8u, 0u);
            a.WriteU32(c.S6 + 8u, c.V0);
            c.A2 = a.ReadU16(c.S0 + 34u);
            a.WriteU16(c.GP + 1220u, (ushort)c.A2);
            c.V0 = a.ReadU16(c.S0 + 36u);
            c.A0 = c.A0 << 16;
            a.WriteU16(c.GP + 1222u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 38u);
            // Shifting left by 16 and arithmetically back sign-extends the 16-bit dx, so 0xFFCE
            // becomes −50.
            c.A0 = (uint)((int)c.A0 >> 16);
            a.WriteU16(c.GP + 1224u, (ushort)c.V0);
            // This is the far x face, tested only when dx is negative. It is hit only when end.x ≤
            // extent ≤ start.x. With extent 100, start.x 150 and end.x 50 (dx −100), both checks
            // below fall through.
            if ((int)c.A0 >= 0) {
                c.V0 = c.A2 << 16;
            } else {
                c.V0 = c.A2 << 16;
                c.A2 = (uint)(short)a.ReadU16(c.S1);
                c.A3 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A3 - c.A2;
                // A 1 here means extent − start.x < dx, which works out to extent < end.x: the
                // segment stops before reaching the plane, so the face is skipped.
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 != 0u) {
                    // A 1 here means the start is already on the inner side of the plane (start.x
                    // < extent), so there is no crossing.
                    c.V0 = ((int)c.A2 < (int)c.A3) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.A2 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        // t = ((extent − end.x) << 12) / dx in 1/4096 units, measured back from
                        // the end point. With the numbers above, t = (50·4096)/−100 = −2048, which
                        // is minus one half.
                        c.V0 = (uint)(short)a.ReadU16(c.A1);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u) {
                            // dx is known to be negative here, so the zero guard never fires. The
                            // 0x80000000 / −1 case sets LO to 0x80000000 instead of faulting, and
                            // HI gets the remainder.
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                            else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                        }
                        c.A0 = c.LO;
                        c.V0 = c.T0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.T0 = c.LO;
                        c.V0 = c.V1 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        // hit.y = end.y + (t·dy >> 12) goes to GP+1238. With end.y 40 and dy 40,
                        // t·dy = −81920, which shifts to −20, giving hit.y 20: the midpoint, as
                        // expected for a plane halfway along x.
                        c.A0 = a.ReadU16(c.A1 + 2u);
                        c.V0 = (uint)((int)c.T0 >> 12);
                        c.A0 = c.A0 + c.V0;
                        a.WriteU16(c.GP + 1238u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        // The sign mask s = x >> 31 feeds |x| = (x ^ s) − s. For x = −5, s = −1, x
                        // ^ s = 4, and 4 − (−1) = 5.
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = a.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        // hit.z = end.z + (t·dz >> 12) is computed from LO, which still holds the
                        // second product, and stored at GP+1240.
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        a.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = a.ReadU16(c.S0 + 36u);
                        c.V0 = c.V0 - c.A0;
                        // The face is rejected when |hit.y| exceeds the unsigned y extent at
                        // S0+36. Equality counts as inside.
                        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V1 != 0u) {
                            c.V0 = c.A2 << 16;
                        } else {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = a.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            // A 0 here means |hit.z| is within the z extent at S0+38, so the face
                            // passes and the records are written.
                            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                            if (c.A0 == 0u) {
                                // Some stores below are replaced later in the same block. The
                                // final hit point is (extent, hit.y, hit.z).
                                c.V0 = (uint)(short)a.ReadU16(c.GP + 1236u);
                                a.WriteU32(c.S7 + 4u, c.T0);
                                a.WriteU32(c.S7 + 8u, c.A2);
                                a.WriteU32(c.T5 - 7512u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1);
                                a.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                                a.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
                                // The second record becomes (extent+4, end.y, end.z): the end
                                // point pushed 4 units outward past the face along x. The x value
                                // replaces the end.x stored just before it.
                                c.V0 = c.A3 + 4u;
                                a.WriteU32(c.T4 - 7544u, c.V0);
                                // The normal becomes (4096, 0, 0). Its z is zeroed at L_80035E18,
                                // where S6+8 also receives end.z from V1.
                                c.V0 = 4096u;
                                a.WriteU32(c.T5 - 7512u, c.A3);
                                a.WriteU32(c.T6 - 7528u, c.V0);
                                a.WriteU32(c.FP + 4u, 0u);
                                goto L_80035E18;
                            }
                        }
                    }
                }
            }
            // This is the far y face, taken when dy is negative. It uses the same tests with y as
            // the crossing axis and x and z as the checked axes.
            c.A0 = (uint)(short)a.ReadU16(c.GP + 1230u);
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 - 9566u;
            if ((int)c.A0 < 0) {
                c.A3 = (uint)(short)a.ReadU16(c.GP + 1222u);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 2u);
                c.V0 = c.A3 - c.V1;
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = ((int)c.V1 < (int)c.A3) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u) {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                            else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                        }
                        c.A0 = c.LO;
                        // The multiplier for the x offset is read from 0x800F0000−9568, while the
                        // z offset uses dz from GP+1232.
                        c.V0 = (uint)(short)a.ReadU16(c.A2 - 2u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)a.ReadU16(c.GP + 1232u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.A0 = a.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        // hit.x = end.x + (t·mult >> 12) goes to GP+1236. Its absolute value is
                        // then checked against the x extent at S0+34, and |hit.z| against S0+38.
                        a.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = a.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        a.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = a.ReadU16(c.S0 + 34u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V1 != 0u) {
                            c.V0 = c.A2 << 16;
                        } else {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = a.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                            if (c.A0 != 0u) {
                                c.T6 = 0x800F0000u;
                            } else {
                                c.T6 = 0x800F0000u;
                                // On a hit, the point becomes (hit.x, extent, hit.z) and the
                                // second record becomes (end.x, extent+4, end.z). At L_80035DF8,
                                // the normal is set to (0, 4096, 0) from V0.
                                c.V0 = (uint)(short)a.ReadU16(c.GP + 1238u);
                                a.WriteU32(c.T5 - 7512u, c.T0);
                                a.WriteU32(c.S7 + 8u, c.A2);
                                a.WriteU32(c.S7 + 4u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1);
                                a.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                                a.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 + 4u;
                                a.WriteU32(c.S7 + 4u, c.A3);
                                a.WriteU32(c.S6 + 4u, c.V0);
                                c.V0 = 4096u;
                                goto L_80035DF8;
                            }
                        }
                    }
                }
            }
            // This is the far z face, taken when dz is negative. The multiplier for x comes from
            // 0x800F0000−9568 and the one for y from dy at GP+1230.
            c.A0 = (uint)(short)a.ReadU16(c.GP + 1232u);
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 - 9564u;
            if ((int)c.A0 < 0) {
                c.T0 = (uint)(short)a.ReadU16(c.GP + 1224u);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 4u);
                c.V0 = c.T0 - c.V1;
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < (int)c.T0) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 4u);
                        c.V0 = c.T0 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u) {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                            else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)a.ReadU16(c.A2 - 4u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)a.ReadU16(c.GP + 1230u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.A0 = a.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        a.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.A3 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = a.ReadU16(c.A1 + 2u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.A3 ^ c.A0;
                        a.WriteU16(c.GP + 1238u, (ushort)c.A2);
                        // |hit.x| is checked against S0+34 and |hit.y| against S0+36 before the z
                        // face is accepted.
                        c.V1 = a.ReadU16(c.S0 + 34u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V1 != 0u) {
                            c.V0 = c.A2 << 16;
                        } else {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = a.ReadU16(c.S0 + 36u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                            if (c.A0 != 0u) {
                                c.T6 = 0x800F0000u;
                            } else {
                                c.T6 = 0x800F0000u;
                                // On a hit, the point becomes (hit.x, hit.y, extent). V0 carries
                                // the z value for the second record, extent+4, which reaches S6+8
                                // at L_80035E14.
                                c.V0 = (uint)(short)a.ReadU16(c.GP + 1240u);
                                a.WriteU32(c.T5 - 7512u, c.A3);
                                a.WriteU32(c.S7 + 4u, c.A2);
                                a.WriteU32(c.S7 + 8u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1);
                                a.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                                a.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
                                c.V0 = 4096u;
                                a.WriteU32(c.S7 + 8u, c.T0);
                                a.WriteU32(c.T6 - 7528u, 0u);
                                // Sets the normal to (0, 0, 4096). The x part was zeroed just
                                // above, and the y part is zeroed at L_80035E14.
                                a.WriteU32(c.FP + 8u, c.V0);
                                c.V0 = c.T0 + 4u;
                                goto L_80035E14;
                            }
                        }
                    }
                }
            }
            // Turns the extents into the near-face planes −extent for the three positive-delta
            // tests that follow. The values are negated in 32 bits and truncated to 16.
            c.V0 = a.ReadU16(c.S0 + 34u);
            c.V1 = 0u - c.V0;
            a.WriteU16(c.GP + 1220u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.S0 + 36u);
            c.V0 = 0u - c.V0;
            a.WriteU16(c.GP + 1222u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 38u);
            c.A0 = (uint)(short)a.ReadU16(c.GP + 1228u);
            c.V0 = 0u - c.V0;
            a.WriteU16(c.GP + 1224u, (ushort)c.V0);
            // This is the near x face, taken only when dx is positive. A crossing needs start.x ≤
            // −extent ≤ end.x, which mirrors the far-face checks with the comparisons swapped.
            if ((int)c.A0 <= 0) {
                c.V0 = c.V1 << 16;
            } else {
                c.V0 = c.V1 << 16;
                c.V1 = (uint)(short)a.ReadU16(c.S1);
                c.A3 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A3 - c.V1;
                // A 1 means dx < plane − start.x, which works out to end.x < plane: the segment
                // stops short of the face.
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = ((int)c.A3 < (int)c.V1) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.A3 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)a.ReadU16(c.A1);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u) {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                            else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)a.ReadU16(c.GP + 1230u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)a.ReadU16(c.GP + 1232u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
                        c.A0 = a.ReadU16(c.A1 + 2u);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        a.WriteU16(c.GP + 1238u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = a.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        a.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = a.ReadU16(c.S0 + 36u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                        if (c.V1 != 0u) {
                            c.V0 = c.A2 << 16;
                        } else {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = a.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                            if (c.A0 != 0u) {
                                c.T6 = 0x800F0000u;
                            } else {
                                c.T6 = 0x800F0000u;
                                c.V0 = (uint)(short)a.ReadU16(c.GP + 1236u);
                                a.WriteU32(c.S7 + 4u, c.T0);
                                a.WriteU32(c.S7 + 8u, c.A2);
                                a.WriteU32(c.T5 - 7512u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1);
                                a.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                                a.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
                                // On the near faces, the second record sits 4 units outside along
                                // the negative axis (plane − 4), and the normal is −4096
                                // (0xFFFFF000).
                                c.V0 = c.A3 - 4u;
                                a.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = 4294963200u;
                                a.WriteU32(c.T5 - 7512u, c.A3);
                                a.WriteU32(c.T6 - 7528u, c.V0);
                                a.WriteU32(c.FP + 4u, 0u);
                                goto L_80035E18;
                            }
                        }
                    }
                }
            }
            // This is the near y face, taken when dy is positive. Every failure jumps to
            // L_80035E24 to try the near z face.
            c.A0 = (uint)(short)a.ReadU16(c.GP + 1230u);
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 - 9566u;
            // Zero or negative dy cannot cross this face.
            if ((int)c.A0 <= 0) goto L_80035E24;
            c.A3 = (uint)(short)a.ReadU16(c.GP + 1222u);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 2u);
            c.V0 = c.A3 - c.V1;
            c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = ((int)c.A3 < (int)c.V1) ? 1u : 0u;
                goto L_80035E24;
            }
            c.V0 = ((int)c.A3 < (int)c.V1) ? 1u : 0u;
            if (c.V0 != 0u) {
                goto L_80035E24;
            }
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
            c.V0 = c.A3 - c.V0;
            c.V0 = c.V0 << 12;
            if (c.A0 != 0u) {
                if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
            }
            c.A0 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A2 - 2u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
            c.V1 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1232u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
            c.A0 = a.ReadU16(c.A1);
            c.V0 = (uint)((int)c.V1 >> 12);
            c.A0 = c.A0 + c.V0;
            a.WriteU16(c.GP + 1236u, (ushort)c.A0);
            c.A0 = c.A0 << 16;
            c.T0 = (uint)((int)c.A0 >> 16);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V1 = a.ReadU16(c.A1 + 4u);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.A2 >> 12);
            c.A2 = c.V1 + c.V0;
            c.V0 = c.T0 ^ c.A0;
            a.WriteU16(c.GP + 1240u, (ushort)c.A2);
            c.V1 = a.ReadU16(c.S0 + 34u);
            c.V0 = c.V0 - c.A0;
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (c.V1 != 0u) {
                c.V0 = c.A2 << 16;
                goto L_80035E24;
            }
            c.V0 = c.A2 << 16;
            c.A2 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.A2 ^ c.V0;
            c.A0 = a.ReadU16(c.S0 + 38u);
            c.V1 = c.V1 - c.V0;
            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
            if (c.A0 != 0u) {
                c.T6 = 0x800F0000u;
                goto L_80035E24;
            }
            c.T6 = 0x800F0000u;
            // On a hit, the point becomes (hit.x, plane, hit.z) and the second record becomes
            // (end.x, plane−4, end.z). V0 = −4096 becomes the normal's y at L_80035DF8.
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1238u);
            a.WriteU32(c.T5 - 7512u, c.T0);
            a.WriteU32(c.S7 + 8u, c.A2);
            a.WriteU32(c.S7 + 4u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A1);
            a.WriteU32(c.T4 - 7544u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
            a.WriteU32(c.S6 + 4u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
            c.V0 = c.A3 - 4u;
            a.WriteU32(c.S7 + 4u, c.A3);
            a.WriteU32(c.S6 + 4u, c.V0);
            c.V0 = 4294963200u;
            // Shared tail for the y-face hits: the normal is (0, V0, 0) and the second record's z
            // is end.z from V1.
            L_80035DF8:
            a.WriteU32(c.T6 - 7528u, 0u);
            a.WriteU32(c.FP + 4u, c.V0);
            // Shared tail for the x-face hits, also reached from the y faces. It zeroes the
            // normal's z and stores end.z as the second record's z.
            L_80035E18:
            a.WriteU32(c.FP + 8u, 0u);
            a.WriteU32(c.S6 + 8u, c.V1);
            goto L_80035F98;
            // This is the near z face, the last candidate. Any failure leaves the records at their
            // start-point and zero defaults and goes straight to the transforms with A0 = S0.
            L_80035E24:
            c.V1 = (uint)(short)a.ReadU16(c.GP + 1232u);
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 - 9564u;
            if ((int)c.V1 <= 0) {
                c.A0 = c.S0;
                goto L_80035F9C;
            }
            c.A0 = c.S0;
            c.T0 = (uint)(short)a.ReadU16(c.GP + 1224u);
            c.A0 = (uint)(short)a.ReadU16(c.S1 + 4u);
            c.V0 = c.T0 - c.A0;
            c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            // Both this jump and the ones to L_80035F9C end with A0 = S0, so a miss costs nothing
            // beyond skipping the record updates.
            if (c.V0 != 0u) {
                c.V0 = ((int)c.T0 < (int)c.A0) ? 1u : 0u;
                goto L_80035F98;
            }
            c.V0 = ((int)c.T0 < (int)c.A0) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.A0 = c.S0;
                goto L_80035F9C;
            }
            c.A0 = c.S0;
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 4u);
            c.V0 = c.T0 - c.V0;
            c.V0 = c.V0 << 12;
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
            }
            c.A0 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.A2 - 4u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
            c.V1 = c.LO;
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1230u);
            { long _p = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); }
            c.A0 = a.ReadU16(c.A1);
            c.V0 = (uint)((int)c.V1 >> 12);
            c.A0 = c.A0 + c.V0;
            a.WriteU16(c.GP + 1236u, (ushort)c.A0);
            c.A0 = c.A0 << 16;
            c.A3 = (uint)((int)c.A0 >> 16);
            c.A0 = (uint)((int)c.A0 >> 31);
            c.V1 = a.ReadU16(c.A1 + 2u);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.A2 >> 12);
            c.A2 = c.V1 + c.V0;
            c.V0 = c.A3 ^ c.A0;
            a.WriteU16(c.GP + 1238u, (ushort)c.A2);
            c.V1 = a.ReadU16(c.S0 + 34u);
            c.V0 = c.V0 - c.A0;
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (c.V1 != 0u) {
                c.A0 = c.S0;
                goto L_80035F9C;
            }
            c.A0 = c.S0;
            c.V0 = c.A2 << 16;
            c.A2 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.A2 ^ c.V0;
            c.A0 = a.ReadU16(c.S0 + 36u);
            c.V1 = c.V1 - c.V0;
            c.A0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
            if (c.A0 != 0u) {
                c.A0 = c.S0;
                goto L_80035F9C;
            }
            c.A0 = c.S0;
            // On a hit, the point becomes (hit.x, hit.y, plane) and the normal's z becomes −4096.
            // V0 = plane − 4 is the second record's z.
            c.V0 = (uint)(short)a.ReadU16(c.GP + 1240u);
            a.WriteU32(c.T5 - 7512u, c.A3);
            a.WriteU32(c.S7 + 4u, c.A2);
            a.WriteU32(c.S7 + 8u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A1);
            a.WriteU32(c.T4 - 7544u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
            c.T6 = 0x800F0000u;
            a.WriteU32(c.S6 + 4u, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
            c.V0 = 4294963200u;
            a.WriteU32(c.S7 + 8u, c.T0);
            a.WriteU32(c.T6 - 7528u, 0u);
            a.WriteU32(c.FP + 8u, c.V0);
            c.V0 = c.T0 - 4u;
            // Shared tail for the z-face hits. S6+8 ends up holding V0, the plane value offset by
            // 4, because the second store replaces end.z.
            L_80035E14:
            a.WriteU32(c.FP + 4u, 0u);
            a.WriteU32(c.S6 + 8u, c.V1);
            a.WriteU32(c.S6 + 8u, c.V0);
            L_80035F98:
            c.A0 = c.S0;
            L_80035F9C:
            c.A1 = c.S7;
            c.A2 = c.S7;
            a.WriteU32(c.SP + 32u, c.T4);
            a.WriteU32(c.SP + 36u, c.T5);
            c.RA = 0x80035E90u;
            func_800A8948(c, m);
            c.A0 = c.S0;
            c.A1 = c.S6;
            c.A2 = c.S6;
            c.RA = 0x80035EA0u;
            func_800A8948(c, m);
            c.A0 = c.S0;
            c.A1 = c.FP;
            c.A2 = c.FP;
            c.RA = 0x80035EB0u;
            func_800A8948(c, m);
            // The transformed normal is copied into S5+0..4, and its second component is read back
            // sign-extended for the test below.
            c.T6 = 0x800F0000u;
            c.V0 = a.ReadU16(c.T6 - 7528u);
            a.WriteU16(c.S5, (ushort)c.V0);
            c.V0 = a.ReadU16(c.FP + 4u);
            a.WriteU16(c.S5 + 2u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.FP + 8u);
            c.V1 = (uint)(short)a.ReadU16(c.S5 + 2u);
            a.WriteU16(c.S5 + 4u, (ushort)c.V0);
            c.T4 = a.ReadU32(c.SP + 32u);
            c.T5 = a.ReadU32(c.SP + 36u);
            // The lookup and the slot search below run only when that component is negative. When
            // it is zero or positive, control goes straight to building the output points.
            if ((int)c.V1 >= 0) {
                c.V1 = 0u - c.V1;
            } else {
                c.V1 = 0u - c.V1;
                c.V0 = 0x800E0000u;
                // After negation the value is positive, so only the upper clamp to 4096 can apply.
                // Negating −1 gives index 4097 and negating −32768 gives index 8192 into a signed
                // halfword table at 0x800E0000+21148.
                c.A0 = c.V0 + 21148u;
                c.V0 = ((int)c.V1 < -4096) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                    c.V1 = 4294963200u;
                    c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                }
                if (c.V0 != 0u) {
                    c.V0 = c.V1 + 4096u;
                } else {
                    c.V0 = c.V1 + 4096u;
                    c.V1 = 4096u;
                    c.V0 = c.V1 + 4096u;
                }
                // Doubling the index turns it into a byte offset, since each table entry is two
                // bytes.
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                // The slot search runs only when the table value is below 512 and the word at
                // SP+16 is non-zero.
                c.V0 = ((int)c.V0 < 512) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.T6 = a.ReadU32(c.SP + 16u);
                    if (c.T6 != 0u) {
                        c.A0 = 1u;
                        c.A1 = c.T6 + 4u;
                        // Checks two words, first at SP16+56 and then at SP16+52, for zero. The
                        // first empty one receives S0 at L_80035C38. If both are occupied, A0
                        // drops below zero and execution continues with A1 = SP16−4.
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V1 = c.A1;
                            c.V0 = a.ReadU32(c.V1 + 52u);
                            if (c.V0 == 0u) {
                                c.A0 = c.A0 - 1u;
                                goto L_80035C38;
                            }
                            c.A0 = c.A0 - 1u;
                            if ((int)c.A0 < 0) break;
                            c.A1 = c.V1 - 4u;
                        }
                        c.A1 = c.V1 - 4u;
                    }
                }
            }
            // Adds the object position halfwords at S0+20/24/28 to the transformed hit point,
            // storing the result at S5+8..12, and to the offset point, storing it at S5+16..20.
            // Sums wrap to 16 bits.
            c.V0 = a.ReadU16(c.T5 - 7512u);
            c.V1 = a.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S7 + 4u);
            c.V1 = a.ReadU16(c.S0 + 24u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 10u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S7 + 8u);
            c.V1 = a.ReadU16(c.S0 + 28u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 12u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.T4 - 7544u);
            c.V1 = a.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 16u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S6 + 4u);
            c.V1 = a.ReadU16(c.S0 + 24u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 18u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S6 + 8u);
            c.V1 = a.ReadU16(c.S0 + 28u);
            // Stores the object pointer with the output block so that later readers of S5 can find
            // the object.
            a.WriteU32(c.S5 + 24u, c.S0);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 20u, (ushort)c.V0);
            c.T6 = a.ReadU32(c.SP + 16u);
            // With no word at SP+16, the method returns 0 once the output block is filled.
            if (c.T6 == 0u) {
                c.S3 = 0x800F0000u;
                goto L_80035E98;
            }
            c.S3 = 0x800F0000u;
            // Passes the SP+16 word and the two halfwords at 0x800F0000−7416 to func_80034654. Its
            // result is kept at 0x800F0000−7384+24 and becomes the new S0.
            c.S2 = c.S3 - 7416u;
            c.A1 = a.ReadU16(c.S3 - 7416u);
            c.A2 = a.ReadU16(c.S2 + 2u);
            c.A0 = c.T6;
            a.WriteU32(c.SP + 32u, c.T4);
            a.WriteU32(c.SP + 36u, c.T5);
            c.RA = 0x80036008u;
            func_80034654(c, m);
            c.A0 = c.V0;
            c.V0 = 0x800F0000u;
            c.S4 = c.V0 - 7384u;
            a.WriteU32(c.S4 + 24u, c.A0);
            c.T4 = a.ReadU32(c.SP + 32u);
            c.T5 = a.ReadU32(c.SP + 36u);
            // A zero result ends the method with V0 = 0.
            if (c.A0 == 0u) {
                c.S0 = c.A0;
                goto L_80035E98;
            }
            c.S0 = c.A0;
            c.S1 = 0x800F0000u;
            c.S1 = c.S1 - 9552u;
            // Builds a vector from the point at S2+24..28 minus the new object's position at
            // +20/24/28. The x part goes to GP+1244, and y and z go to S1+2 and S1+4, where S1 is
            // 0x800F0000−9552.
            c.V0 = a.ReadU16(c.S2 + 24u);
            c.V1 = a.ReadU16(c.S0 + 20u);
            c.A1 = c.S1;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.GP + 1244u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 26u);
            c.V1 = a.ReadU16(c.S0 + 24u);
            c.A2 = c.S1;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S1 + 2u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 28u);
            c.T6 = a.ReadU32(c.SP + 20u);
            c.V1 = a.ReadU16(c.S0 + 28u);
            // Increments the counter at SP+20 before the call. The branch below compares it with
            // 2, and L_80035C38 reads it again.
            c.T6 = c.T6 + 1u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 20u, c.T6);
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            a.WriteU32(c.SP + 32u, c.T4);
            a.WriteU32(c.SP + 36u, c.T5);
            c.RA = 0x80036080u;
            // func_800A4588 receives the new object in A0 and the buffer at S1 as both its source
            // and destination, the same pattern as the three transforms above.
            func_800A4588(c, m);
            c.T6 = a.ReadU32(c.SP + 20u);
            c.T4 = a.ReadU32(c.SP + 32u);
            c.T5 = a.ReadU32(c.SP + 36u);
            c.V0 = ((int)c.T6 < 2) ? 1u : 0u;
            // With the counter below 2, control passes to func_80035564 with A1 = S2+16 and
            // returns without running the register restore at the end of this method.
            if (c.V0 != 0u) {
                c.A1 = c.S2 + 16u;
                func_80035564(c, m);
                return;
            }
            c.A1 = c.S2 + 16u;
            c.A1 = c.S4;
            // The word at 0x1F800000+164 points to a structure whose word at +128 points to a
            // second one. The inner pointer plus 120 becomes A0 for func_800344A0, with S4, the
            // halfword at S2 and the halfword at S2+2 as the other arguments.
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A2 = a.ReadU16(c.S3 - 7416u);
            c.A0 = a.ReadU32(c.V0 + 128u);
            c.A3 = a.ReadU16(c.S2 + 2u);
            c.A0 = c.A0 + 120u;
            c.RA = 0x800360B8u;
            func_800344A0(c, m);
            c.V1 = 1u;
            // When func_800344A0 returns 1, the offset point's x and z in S5 come from halfwords
            // +36 and +44 of the outer structure. Otherwise they come from +120 and +124 of the
            // inner one.
            if (c.V0 == c.V1) {
                c.V0 = 0x1F800000u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V1 = a.ReadU16(c.V0 + 36u);
                a.WriteU16(c.S5 + 16u, (ushort)c.V1);
                c.V0 = a.ReadU16(c.V0 + 44u);
                a.WriteU16(c.S5 + 20u, (ushort)c.V0);
            } else {
                c.V1 = 0x1F800000u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU16(c.V0 + 120u);
                a.WriteU16(c.S5 + 16u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.V1 + 128u);
                c.V0 = a.ReadU16(c.V0 + 124u);
                a.WriteU16(c.S5 + 20u, (ushort)c.V0);
            }
            c.A1 = 0x1F800000u;
            c.A1 = a.ReadU32(c.A1 + 164u);
            c.A0 = a.ReadU32(c.A1 + 128u);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 122u);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 158u);
            // The y at S5+18 takes the inner structure's halfword at +158 when it is below the one
            // at +122 (compared signed). Otherwise it takes the outer structure's halfword at +40.
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            c.V1 = a.ReadU16(c.A0 + 158u);
            if (c.V0 == 0u) goto L_80035E88;
            a.WriteU16(c.S5 + 18u, (ushort)c.V1);
            goto L_80035E98;
            L_80035C38:
            a.WriteU32(c.A1 + 52u, c.S0);
            c.T6 = a.ReadU32(c.SP + 20u);
            // Returns 2 when the counter at SP+20 is zero, otherwise 0. The unsigned compare below
            // 1 is true only for zero.
            c.V0 = (c.T6 < 1u) ? 1u : 0u;
            c.V0 = c.V0 << 1;
            goto L_80035E9C;
            L_80035E88:
            c.V0 = a.ReadU16(c.A1 + 40u);
            a.WriteU16(c.S5 + 18u, (ushort)c.V0);
            L_80035E98:
            c.V0 = 0u;
            L_80035E9C:
            c.RA = a.ReadU32(c.SP + 76u);
            c.FP = a.ReadU32(c.SP + 72u);
            c.S7 = a.ReadU32(c.SP + 68u);
            c.S6 = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }
    }
}
