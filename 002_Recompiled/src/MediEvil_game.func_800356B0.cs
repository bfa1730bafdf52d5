/*
 * Clips the move from the point at S1 to the point at A1 against an axis-aligned box whose
 * half-extents are the halfwords at S0+34, S0+36 and S0+38. It tries six faces in a fixed order:
 * +x, +y and +z for falling deltas, then −x, −y and −z for rising ones. It takes the first
 * crossing whose other two coordinates lie inside the box. Results go into three word triples: a
 * contact point (T5−7512, S7+4, S7+8), a point 4 units outside the face (T4−7544, S6+4, S6+8) and
 * a face direction of ±4096 (T6−7528, FP+4, FP+8). Each triple then passes through func_800A8948
 * and is packed into the record at S5, after which the frame values at SP+16 and SP+20 decide
 * between parking S0 in a free slot, chaining to another object, or returning 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Works only on registers in c and memory in m. S0 is the box object, S1 three halfwords
        /// for the start point (its first one is overwritten), A1 three halfwords for the end
        /// point, and S5 the output record. S6, S7, FP, T4 and T5 address the output triples, and
        /// GP+1220..1244 are halfword scratch slots. The frame at SP must already hold the saved
        /// registers at SP+40..76, a pointer at SP+16 and a counter at SP+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800356B0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // m must really be a PSMemory, since the cast throws InvalidCastException otherwise.
            PSMemory ms = (PSMemory)m;
            // The first halfword of S1 is replaced by the S0+34 extent plus one before any delta
            // is taken, so the x delta below is measured from that value; an extent of 100 gives a
            // start x of 101.
            c.V0 = ms.ReadU16(c.S0 + 34u);
            c.V0 = c.V0 + 1u;
            ms.WriteU16(c.S1, (ushort)c.V0);
            // End minus start per axis is stored as halfwords at GP+1228 (x), GP+1230 (y) and
            // GP+1232 (z). Those stores wrap to 16 bits, while A0, T0 and V1 keep the 32-bit
            // differences and are truncated again by the shift pairs further down.
            c.A0 = ms.ReadU16(c.A1);
            c.V0 = ms.ReadU16(c.S1);
            c.A0 = c.A0 - c.V0;
            ms.WriteU16(c.GP + 1228u, (ushort)c.A0);
            c.V1 = ms.ReadU16(c.A1 + 2u);
            c.V0 = ms.ReadU16(c.S1 + 2u);
            c.T0 = c.V1 - c.V0;
            ms.WriteU16(c.GP + 1230u, (ushort)c.T0);
            c.V1 = ms.ReadU16(c.A1 + 4u);
            c.V0 = ms.ReadU16(c.S1 + 4u);
            c.V1 = c.V1 - c.V0;
            ms.WriteU16(c.GP + 1232u, (ushort)c.V1);
            // The contact and pushed-out triples both start as the sign-extended start point,
            // which is what they still hold if none of the six faces is hit.
            c.V0 = (uint)(short)ms.ReadU16(c.S1);
            ms.WriteU32(c.T5 - 7512u, c.V0);
            c.V0 = (uint)(short)ms.ReadU16(c.S1 + 2u);
            ms.WriteU32(c.S7 + 4u, c.V0);
            c.V0 = (uint)(short)ms.ReadU16(c.S1 + 4u);
            ms.WriteU32(c.S7 + 8u, c.V0);
            c.V0 = (uint)(short)ms.ReadU16(c.S1);
            ms.WriteU32(c.T4 - 7544u, c.V0);
            c.V0 = (uint)(short)ms.ReadU16(c.S1 + 2u);
            ms.WriteU32(c.S6 + 4u, c.V0);
            c.V0 = (uint)(short)ms.ReadU16(c.S1 + 4u);
            // The direction triple is cleared; every hit path later writes 4096 or −4096 into
            // exactly one of its three components and zero into the other two.
            c.T6 = 2148466688u;
            ms.WriteU32(c.T6 - 7528u, 0u);
            ms.WriteU32(c.FP + 4u, 0u);
            ms.WriteU32(c.FP + 8u, 0u);
            ms.WriteU32(c.S6 + 8u, c.V0);
            // The positive extents are copied to GP+1220, GP+1222 and GP+1224 as plane positions
            // for the first three faces; the second group of faces overwrites them with the
            // negated extents.
            c.A2 = ms.ReadU16(c.S0 + 34u);
            ms.WriteU16(c.GP + 1220u, (ushort)c.A2);
            c.V0 = ms.ReadU16(c.S0 + 36u);
            // Shifting left then arithmetically right by 16 sign-extends the x delta, so a
            // difference that wrapped to 16 bits reads back as a negative number.
            c.A0 = c.A0 << 16;
            ms.WriteU16(c.GP + 1222u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.S0 + 38u);
            c.A0 = (uint)((int)c.A0 >> 16);
            ms.WriteU16(c.GP + 1224u, (ushort)c.V0);
            // +x face: only a falling x delta can cross the plane at +extent from outside, so a
            // zero or positive delta goes straight on to the y test.
            if ((int)c.A0 >= 0)
            {
                c.V0 = c.A2 << 16;
            }
            else
            {
                // The candidate is rejected when (plane − start) is below the delta, meaning the
                // plane lies beyond the whole move. With plane 100, start 101 and delta −21 this
                // gives −1, which is not below −21, so the test continues.
                c.V0 = c.A2 << 16;
                c.A2 = (uint)(short)ms.ReadU16(c.S1);
                c.A3 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A3 - c.A2;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                }
                else
                {
                    // The start must also be at or above the plane; a start already below it
                    // cannot cross it on a falling move.
                    c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        // t = ((plane − end.x) << 12) / delta.x is a ratio scaled by 4096 and
                        // measured from the end point A1. With plane 100, end 80 and delta −21 it
                        // gives 81920 / −21 = −3900, truncated toward zero.
                        c.V0 = (uint)(short)ms.ReadU16(c.A1);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        // The divisor cannot be zero here because this branch needs a strictly
                        // negative delta. The INT_MIN / −1 pair is handled apart because C#
                        // integer division throws on it; LO becomes 2147483648 and HI zero
                        // instead.
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }

                        c.A0 = c.LO;
                        // Each other coordinate is end + (t × delta) >> 12, using a 64-bit product
                        // split into HI and LO. Continuing the example with delta.y 42 and end.y
                        // 42: −3900 × 42 = −163800, and >> 12 floors to −40, so the crossing y is
                        // 2.
                        c.V0 = c.T0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long tmp = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp;
                        c.HI = (uint)(tmp >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.V1 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        long tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp1;
                        c.HI = (uint)(tmp1 >> 32);
                        c.A0 = ms.ReadU16(c.A1 + 2u);
                        c.V0 = (uint)((int)c.T0 >> 12);
                        c.A0 = c.A0 + c.V0;
                        // The crossing y and z are kept as halfwords at GP+1238 and GP+1240 and
                        // then re-read sign-extended through the shift pair.
                        ms.WriteU16(c.GP + 1238u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = ms.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        // |y| is formed as (y XOR s) − s with s = y >> 31; for −5, s is −1, −5 XOR
                        // −1 is 4, and 4 − (−1) is 5. The crossing counts only if |y| ≤ the S0+36
                        // extent and |z| ≤ the S0+38 extent. Those extents are read zero-extended,
                        // so they range over 0..65535.
                        c.V0 = c.T0 ^ c.A0;
                        ms.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = ms.ReadU16(c.S0 + 36u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = c.A2 << 16;
                        }
                        else
                        {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = ms.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 == 0u)
                            {
                                // Hit on +x. Several slots are written twice here, and only the
                                // last write counts. The contact ends as (plane, y, z), the
                                // pushed-out point as (plane + 4, end.y, end.z) with its z stored
                                // at L_800356B0_1, and the direction as (4096, 0, 0).
                                c.V0 = (uint)(short)ms.ReadU16(c.GP + 1236u);
                                ms.WriteU32(c.S7 + 4u, c.T0);
                                ms.WriteU32(c.S7 + 8u, c.A2);
                                ms.WriteU32(c.T5 - 7512u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1);
                                ms.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                                ms.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 + 4u;
                                ms.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = 4096u;
                                ms.WriteU32(c.T5 - 7512u, c.A3);
                                ms.WriteU32(c.T6 - 7528u, c.V0);
                                ms.WriteU32(c.FP + 4u, 0u);
                                // Jumping past L_800356B0_0 keeps the 4096 just stored in the
                                // first direction component.
                                goto L_800356B0_1;
                            }
                        }
                    }
                }
            }

            // +y face: same scheme on the y axis, with the plane at the +S0+36 extent; the
            // crossing x and z must fit within the S0+34 and S0+38 extents.
            c.A0 = (uint)(short)ms.ReadU16(c.GP + 1230u);
            c.A2 = 2148466688u;
            c.A2 = c.A2 - 9566u;
            if ((int)c.A0 < 0)
            {
                c.A3 = (uint)(short)ms.ReadU16(c.GP + 1222u);
                c.V1 = (uint)(short)ms.ReadU16(c.S1 + 2u);
                c.V0 = c.A3 - c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }

                        c.A0 = c.LO;
                        // Here the x multiplier is read from the fixed halfword at A2 − 2 and the
                        // z multiplier from GP+1232. The crossing x and z go to GP+1236 and
                        // GP+1240.
                        c.V0 = (uint)(short)ms.ReadU16(c.A2 - 2u);
                        long tmp = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp;
                        c.HI = (uint)(tmp >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)ms.ReadU16(c.GP + 1232u);
                        long tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp1;
                        c.HI = (uint)(tmp1 >> 32);
                        c.A0 = ms.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        ms.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = ms.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        ms.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = ms.ReadU16(c.S0 + 34u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = c.A2 << 16;
                        }
                        else
                        {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = ms.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.T6 = 2148466688u;
                            }
                            else
                            {
                                c.T6 = 2148466688u;
                                // Hit on +y: the contact becomes (x, plane, z) once the GP+1238
                                // value is overwritten by the plane, the pushed-out point (end.x,
                                // plane + 4, end.z), and the direction (0, 4096, 0) through
                                // L_800356B0_0 and _1.
                                c.V0 = (uint)(short)ms.ReadU16(c.GP + 1238u);
                                ms.WriteU32(c.T5 - 7512u, c.T0);
                                ms.WriteU32(c.S7 + 8u, c.A2);
                                ms.WriteU32(c.S7 + 4u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1);
                                ms.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                                ms.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 + 4u;
                                ms.WriteU32(c.S7 + 4u, c.A3);
                                ms.WriteU32(c.S6 + 4u, c.V0);
                                c.V0 = 4096u;
                                goto L_800356B0_0;
                            }
                        }
                    }
                }
            }

            // +z face: the plane is at the +S0+38 extent, and the crossing x and y are checked
            // against the S0+34 and S0+36 extents.
            c.A0 = (uint)(short)ms.ReadU16(c.GP + 1232u);
            c.A2 = 2148466688u;
            c.A2 = c.A2 - 9564u;
            if ((int)c.A0 < 0)
            {
                c.T0 = (uint)(short)ms.ReadU16(c.GP + 1224u);
                c.V1 = (uint)(short)ms.ReadU16(c.S1 + 4u);
                c.V0 = c.T0 - c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                        c.V0 = c.T0 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }

                        c.A0 = c.LO;
                        // The x multiplier again comes from a fixed halfword, here A2 − 4; y uses
                        // the delta at GP+1230, and the crossing x and y go to GP+1236 and
                        // GP+1238.
                        c.V0 = (uint)(short)ms.ReadU16(c.A2 - 4u);
                        long tmp = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp;
                        c.HI = (uint)(tmp >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)ms.ReadU16(c.GP + 1230u);
                        long tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp1;
                        c.HI = (uint)(tmp1 >> 32);
                        c.A0 = ms.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        ms.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.A3 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = ms.ReadU16(c.A1 + 2u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.A3 ^ c.A0;
                        ms.WriteU16(c.GP + 1238u, (ushort)c.A2);
                        c.V1 = ms.ReadU16(c.S0 + 34u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = c.A2 << 16;
                        }
                        else
                        {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = ms.ReadU16(c.S0 + 36u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.T6 = 2148466688u;
                            }
                            else
                            {
                                c.T6 = 2148466688u;
                                // Hit on +z: the contact becomes (x, y, plane) after the plane
                                // replaces the GP+1240 value, the pushed-out point (end.x, end.y,
                                // plane + 4) via L_800356B0_3, and the direction (0, 0, 4096).
                                c.V0 = (uint)(short)ms.ReadU16(c.GP + 1240u);
                                ms.WriteU32(c.T5 - 7512u, c.A3);
                                ms.WriteU32(c.S7 + 4u, c.A2);
                                ms.WriteU32(c.S7 + 8u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1);
                                ms.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                                ms.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                                c.V0 = 4096u;
                                ms.WriteU32(c.S7 + 8u, c.T0);
                                ms.WriteU32(c.T6 - 7528u, 0u);
                                ms.WriteU32(c.FP + 8u, c.V0);
                                c.V0 = c.T0 + 4u;
                                goto L_800356B0_3;
                            }
                        }
                    }
                }
            }

            // No positive face was accepted, so the plane positions become the negated extents; an
            // extent of 100 stores −100, which is 65436 as a halfword. The next three faces need
            // rising deltas.
            c.V0 = ms.ReadU16(c.S0 + 34u);
            c.V1 = 0u - c.V0;
            ms.WriteU16(c.GP + 1220u, (ushort)c.V1);
            c.V0 = ms.ReadU16(c.S0 + 36u);
            c.V0 = 0u - c.V0;
            ms.WriteU16(c.GP + 1222u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.S0 + 38u);
            c.A0 = (uint)(short)ms.ReadU16(c.GP + 1228u);
            c.V0 = 0u - c.V0;
            ms.WriteU16(c.GP + 1224u, (ushort)c.V0);
            // −x face: skipped unless delta.x > 0, and rejected when the delta is below (plane −
            // start), i.e. the plane lies beyond the move, or when the start is already above the
            // plane.
            if ((int)c.A0 <= 0)
            {
                c.V0 = c.V1 << 16;
            }
            else
            {
                c.V0 = c.V1 << 16;
                c.V1 = (uint)(short)ms.ReadU16(c.S1);
                c.A3 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A3 - c.V1;
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)ms.ReadU16(c.A1);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }

                        c.A0 = c.LO;
                        c.V0 = (uint)(short)ms.ReadU16(c.GP + 1230u);
                        long tmp = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp;
                        c.HI = (uint)(tmp >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)ms.ReadU16(c.GP + 1232u);
                        long tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp1;
                        c.HI = (uint)(tmp1 >> 32);
                        c.A0 = ms.ReadU16(c.A1 + 2u);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        ms.WriteU16(c.GP + 1238u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = ms.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        ms.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = ms.ReadU16(c.S0 + 36u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.V0 = c.A2 << 16;
                        }
                        else
                        {
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = ms.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.T6 = 2148466688u;
                            }
                            else
                            {
                                c.T6 = 2148466688u;
                                // Hit on −x: the contact becomes (plane, y, z), the pushed-out
                                // point (plane − 4, end.y, end.z), and the direction (−4096, 0,
                                // 0); 4294963200 is −4096 as an unsigned word.
                                c.V0 = (uint)(short)ms.ReadU16(c.GP + 1236u);
                                ms.WriteU32(c.S7 + 4u, c.T0);
                                ms.WriteU32(c.S7 + 8u, c.A2);
                                ms.WriteU32(c.T5 - 7512u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1);
                                ms.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                                ms.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 - 4u;
                                ms.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = 4294963200u;
                                ms.WriteU32(c.T5 - 7512u, c.A3);
                                ms.WriteU32(c.T6 - 7528u, c.V0);
                                ms.WriteU32(c.FP + 4u, 0u);
                                goto L_800356B0_1;
                            }
                        }
                    }
                }
            }

            // −y face: every miss from here, including a zero or negative delta.y, jumps to
            // L_800356B0_2 to try the −z face.
            c.A0 = (uint)(short)ms.ReadU16(c.GP + 1230u);
            c.A2 = 2148466688u;
            c.A2 = c.A2 - 9566u;
            if ((int)c.A0 > 0)
            {
                c.A3 = (uint)(short)ms.ReadU16(c.GP + 1222u);
                c.V1 = (uint)(short)ms.ReadU16(c.S1 + 2u);
                c.V0 = c.A3 - c.V1;
                c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                    goto L_800356B0_2;
                }

                c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto L_800356B0_2;
                }

                c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                c.V0 = c.A3 - c.V0;
                c.V0 = c.V0 << 12;
                if (c.A0 != 0u)
                {
                    if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }

                c.A0 = c.LO;
                c.V0 = (uint)(short)ms.ReadU16(c.A2 - 2u);
                long tmp = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)tmp;
                c.HI = (uint)(tmp >> 32);
                c.V1 = c.LO;
                c.V0 = (uint)(short)ms.ReadU16(c.GP + 1232u);
                long tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)tmp1;
                c.HI = (uint)(tmp1 >> 32);
                c.A0 = ms.ReadU16(c.A1);
                c.V0 = (uint)((int)c.V1 >> 12);
                c.A0 = c.A0 + c.V0;
                ms.WriteU16(c.GP + 1236u, (ushort)c.A0);
                c.A0 = c.A0 << 16;
                c.T0 = (uint)((int)c.A0 >> 16);
                c.A0 = (uint)((int)c.A0 >> 31);
                c.V1 = ms.ReadU16(c.A1 + 4u);
                c.A2 = c.LO;
                c.V0 = (uint)((int)c.A2 >> 12);
                c.A2 = c.V1 + c.V0;
                c.V0 = c.T0 ^ c.A0;
                ms.WriteU16(c.GP + 1240u, (ushort)c.A2);
                c.V1 = ms.ReadU16(c.S0 + 34u);
                c.V0 = c.V0 - c.A0;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 != 0u)
                {
                    c.V0 = c.A2 << 16;
                    goto L_800356B0_2;
                }

                c.V0 = c.A2 << 16;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.A2 ^ c.V0;
                c.A0 = ms.ReadU16(c.S0 + 38u);
                c.V1 = c.V1 - c.V0;
                c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.A0 != 0u)
                {
                    c.T6 = 2148466688u;
                    goto L_800356B0_2;
                }

                c.T6 = 2148466688u;
                // Hit on −y: the contact becomes (x, plane, z) and the pushed-out point (end.x,
                // plane − 4, end.z); V0 = −4096 falls into L_800356B0_0, giving the direction (0,
                // −4096, 0).
                c.V0 = (uint)(short)ms.ReadU16(c.GP + 1238u);
                ms.WriteU32(c.T5 - 7512u, c.T0);
                ms.WriteU32(c.S7 + 8u, c.A2);
                ms.WriteU32(c.S7 + 4u, c.V0);
                c.V0 = (uint)(short)ms.ReadU16(c.A1);
                ms.WriteU32(c.T4 - 7544u, c.V0);
                c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                ms.WriteU32(c.S6 + 4u, c.V0);
                c.V1 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                c.V0 = c.A3 - 4u;
                ms.WriteU32(c.S7 + 4u, c.A3);
                ms.WriteU32(c.S6 + 4u, c.V0);
                c.V0 = 4294963200u;
            }
            else
            {
                goto L_800356B0_2;
            }

        // Shared tails: _0 zeroes the first direction component and sets the second from V0, then
        // _1 zeroes the third and stores V1, the end z, as the pushed-out z.
        L_800356B0_0:
            ms.WriteU32(c.T6 - 7528u, 0u);
            ms.WriteU32(c.FP + 4u, c.V0);
        L_800356B0_1:
            ms.WriteU32(c.FP + 8u, 0u);
            ms.WriteU32(c.S6 + 8u, c.V1);
            goto L_800356B0_4;
        // −z face, the last candidate, with the plane at the negated S0+38 extent. On any miss
        // control reaches L_800356B0_4 or _5 with A0 = S0, and since failed candidates only write
        // GP scratch, the triples still hold the start point and a zero direction.
        L_800356B0_2:
            c.V1 = (uint)(short)ms.ReadU16(c.GP + 1232u);
            c.A2 = 2148466688u;
            c.A2 = c.A2 - 9564u;
            if ((int)c.V1 > 0)
            {
                c.A0 = c.S0;
                c.T0 = (uint)(short)ms.ReadU16(c.GP + 1224u);
                c.A0 = (uint)(short)ms.ReadU16(c.S1 + 4u);
                c.V0 = c.T0 - c.A0;
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
                    goto L_800356B0_4;
                }
                else
                {
                    c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S0;
                        goto L_800356B0_5;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        c.V0 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                        c.V0 = c.T0 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.V1 != 0u)
                        {
                            if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }

                        c.A0 = c.LO;
                        c.V0 = (uint)(short)ms.ReadU16(c.A2 - 4u);
                        long tmp = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp;
                        c.HI = (uint)(tmp >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)ms.ReadU16(c.GP + 1230u);
                        long tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)tmp1;
                        c.HI = (uint)(tmp1 >> 32);
                        c.A0 = ms.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        ms.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.A3 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = ms.ReadU16(c.A1 + 2u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.A3 ^ c.A0;
                        ms.WriteU16(c.GP + 1238u, (ushort)c.A2);
                        c.V1 = ms.ReadU16(c.S0 + 34u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.A0 = c.S0;
                            goto L_800356B0_5;
                        }

                        c.A0 = c.S0;
                        c.V0 = c.A2 << 16;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.A2 ^ c.V0;
                        c.A0 = ms.ReadU16(c.S0 + 36u);
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.A0 != 0u)
                        {
                            c.A0 = c.S0;
                            goto L_800356B0_5;
                        }

                        c.A0 = c.S0;
                        // Hit on −z: the contact becomes (x, y, plane), the pushed-out point
                        // (end.x, end.y, plane − 4) through L_800356B0_3, and the direction (0, 0,
                        // −4096).
                        c.V0 = (uint)(short)ms.ReadU16(c.GP + 1240u);
                        ms.WriteU32(c.T5 - 7512u, c.A3);
                        ms.WriteU32(c.S7 + 4u, c.A2);
                        ms.WriteU32(c.S7 + 8u, c.V0);
                        c.V0 = (uint)(short)ms.ReadU16(c.A1);
                        ms.WriteU32(c.T4 - 7544u, c.V0);
                        c.V0 = (uint)(short)ms.ReadU16(c.A1 + 2u);
                        c.T6 = 2148466688u;
                        ms.WriteU32(c.S6 + 4u, c.V0);
                        c.V1 = (uint)(short)ms.ReadU16(c.A1 + 4u);
                        c.V0 = 4294963200u;
                        ms.WriteU32(c.S7 + 8u, c.T0);
                        ms.WriteU32(c.T6 - 7528u, 0u);
                        ms.WriteU32(c.FP + 8u, c.V0);
                        c.V0 = c.T0 - 4u;
                        goto L_800356B0_3;
                    }
                }
            }

            c.A0 = c.S0;
            goto L_800356B0_5;
        // Only the second store to S6+8, the plane ± 4 held in V0, survives; the end z in V1 is
        // overwritten by it.
        L_800356B0_3:
            ms.WriteU32(c.FP + 4u, 0u);
            ms.WriteU32(c.S6 + 8u, c.V1);
            ms.WriteU32(c.S6 + 8u, c.V0);
        L_800356B0_4:
            c.A0 = c.S0;
        L_800356B0_5:
            c.A1 = c.S7;
            c.A2 = c.S7;
            ms.WriteU32(c.SP + 32u, c.T4);
            ms.WriteU32(c.SP + 36u, c.T5);
            c.RA = 0x80035E90u;
            func_800A8948(c, ms);
            c.A0 = c.S0;
            c.A1 = c.S6;
            c.A2 = c.S6;
            c.RA = 0x80035EA0u;
            func_800A8948(c, ms);
            c.A0 = c.S0;
            c.A1 = c.FP;
            c.A2 = c.FP;
            c.RA = 0x80035EB0u;
            func_800A8948(c, ms);
            c.T6 = 2148466688u;
            // The transformed direction is copied into S5+0, S5+2 and S5+4 as halfwords; the
            // second component, read back sign-extended, decides whether the slot search below
            // runs.
            c.V0 = ms.ReadU16(c.T6 - 7528u);
            ms.WriteU16(c.S5, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.FP + 4u);
            ms.WriteU16(c.S5 + 2u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.FP + 8u);
            c.V1 = (uint)(short)ms.ReadU16(c.S5 + 2u);
            ms.WriteU16(c.S5 + 4u, (ushort)c.V0);
            c.T4 = ms.ReadU32(c.SP + 32u);
            c.T5 = ms.ReadU32(c.SP + 36u);
            // Only a negative second component goes on: its negation is clamped to [−4096, 4096]
            // and used, plus 4096, as an index into a halfword table at 2148401152 + 21148. For
            // example −300 becomes 300, index 4396, byte offset 8792.
            if ((int)c.V1 >= 0)
            {
                c.V1 = 0u - c.V1;
            }
            else
            {
                c.V1 = 0u - c.V1;
                c.V0 = 2148401152u;
                c.A0 = c.V0 + 21148u;
                c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                    c.V1 = 4294963200u;
                    c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                }

                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 + 4096u;
                }
                else
                {
                    c.V0 = c.V1 + 4096u;
                    c.V1 = 4096u;
                    c.V0 = c.V1 + 4096u;
                }

                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)(short)ms.ReadU16(c.V0);
                // A table entry below 512 together with a non-null pointer at SP+16 starts a
                // search of two word slots, first at pointer+56 and then at pointer+52, for one
                // holding zero.
                c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.T6 = ms.ReadU32(c.SP + 16u);
                    if (c.T6 != 0u)
                    {
                        c.A0 = 1u;
                        c.A1 = c.T6 + 4u;
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, ms);
                            c.V1 = c.A1;
                            c.V0 = ms.ReadU32(c.V1 + 52u);
                            if (c.V0 == 0u)
                            {
                                c.A0 = c.A0 - 1u;
                                goto L_800356B0_6;
                            }

                            // When both slots are non-zero the loop ends and control falls through
                            // to build the packed record, as on the other paths.
                            c.A0 = c.A0 - 1u;
                            if ((int)c.A0 < 0)
                            {
                                break;
                            }

                            c.A1 = c.V1 - 4u;
                        }

                        c.A1 = c.V1 - 4u;
                    }
                }
            }

            // The contact triple plus the S0 offsets at +20, +24 and +28 goes to S5+8..12, and the
            // pushed-out triple plus the same offsets goes to S5+16..20, each sum wrapping at 16
            // bits. The word at S5+24 receives S0 itself.
            c.V0 = ms.ReadU16(c.T5 - 7512u);
            c.V1 = ms.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            ms.WriteU16(c.S5 + 8u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.S7 + 4u);
            c.V1 = ms.ReadU16(c.S0 + 24u);
            c.V0 = c.V0 + c.V1;
            ms.WriteU16(c.S5 + 10u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.S7 + 8u);
            c.V1 = ms.ReadU16(c.S0 + 28u);
            c.V0 = c.V0 + c.V1;
            ms.WriteU16(c.S5 + 12u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.T4 - 7544u);
            c.V1 = ms.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            ms.WriteU16(c.S5 + 16u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.S6 + 4u);
            c.V1 = ms.ReadU16(c.S0 + 24u);
            c.V0 = c.V0 + c.V1;
            ms.WriteU16(c.S5 + 18u, (ushort)c.V0);
            c.V0 = ms.ReadU16(c.S6 + 8u);
            c.V1 = ms.ReadU16(c.S0 + 28u);
            ms.WriteU32(c.S5 + 24u, c.S0);
            c.V0 = c.V0 + c.V1;
            ms.WriteU16(c.S5 + 20u, (ushort)c.V0);
            // With a non-null pointer at SP+16, func_80034654 is asked for another object using
            // the halfwords at the fixed address in S2 and at S2+2. The result is stored at S4+24,
            // and a zero result leads to a return value of 0.
            c.T6 = ms.ReadU32(c.SP + 16u);
            if (c.T6 != 0u)
            {
                c.S3 = 2148466688u;
                c.S2 = c.S3 - 7416u;
                c.A1 = ms.ReadU16(c.S3 - 7416u);
                c.A2 = ms.ReadU16(c.S2 + 2u);
                c.A0 = c.T6;
                ms.WriteU32(c.SP + 32u, c.T4);
                ms.WriteU32(c.SP + 36u, c.T5);
                c.RA = 0x80036008u;
                func_80034654(c, ms);
                c.A0 = c.V0;
                c.V0 = 2148466688u;
                c.S4 = c.V0 - 7384u;
                ms.WriteU32(c.S4 + 24u, c.A0);
                c.T4 = ms.ReadU32(c.SP + 32u);
                c.T5 = ms.ReadU32(c.SP + 36u);
                if (c.A0 != 0u)
                {
                    // For a found object, the halfwords at S2+24, S2+26 and S2+28 minus the
                    // object's +20, +24 and +28 halfwords are written to GP+1244, S1+2 and S1+4.
                    // The counter at SP+20 is then incremented, and func_800A4588 is called with
                    // S1 as both source and destination.
                    c.S0 = c.A0;
                    c.S1 = 2148466688u;
                    c.S1 = c.S1 - 9552u;
                    c.V0 = ms.ReadU16(c.S2 + 24u);
                    c.V1 = ms.ReadU16(c.S0 + 20u);
                    c.A1 = c.S1;
                    c.V0 = c.V0 - c.V1;
                    ms.WriteU16(c.GP + 1244u, (ushort)c.V0);
                    c.V0 = ms.ReadU16(c.S2 + 26u);
                    c.V1 = ms.ReadU16(c.S0 + 24u);
                    c.A2 = c.S1;
                    c.V0 = c.V0 - c.V1;
                    ms.WriteU16(c.S1 + 2u, (ushort)c.V0);
                    c.V0 = ms.ReadU16(c.S2 + 28u);
                    c.T6 = ms.ReadU32(c.SP + 20u);
                    c.V1 = ms.ReadU16(c.S0 + 28u);
                    c.T6 = c.T6 + 1u;
                    c.V0 = c.V0 - c.V1;
                    ms.WriteU32(c.SP + 20u, c.T6);
                    ms.WriteU16(c.S1 + 4u, (ushort)c.V0);
                    ms.WriteU32(c.SP + 32u, c.T4);
                    ms.WriteU32(c.SP + 36u, c.T5);
                    c.RA = 0x80036080u;
                    func_800A4588(c, ms);
                    c.T6 = ms.ReadU32(c.SP + 20u);
                    c.T4 = ms.ReadU32(c.SP + 32u);
                    c.T5 = ms.ReadU32(c.SP + 36u);
                    // While the counter is still below 2, control passes to func_80035564 with S0
                    // now naming the found object, S1 the freshly written halfwords and A1 =
                    // S2+16. This call then returns without the register restore at the end.
                    c.V0 = (uint)((int)c.T6 < 2 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.S2 + 16u;
                        func_80035564(c, ms);
                        return;
                    }
                    else
                    {
                        // At a counter of 2 or more, func_800344A0 is called, and a return of 1
                        // selects the source of the pushed-out x and z in S5+16 and S5+20. On 1
                        // they come from offsets 36 and 44 of the object whose address is the word
                        // at 528482304 + 164; otherwise from offsets 120 and 124 of the object
                        // that object's +128 word points to.
                        c.A1 = c.S2 + 16u;
                        c.A1 = c.S4;
                        c.V0 = 528482304u;
                        c.V0 = ms.ReadU32(c.V0 + 164u);
                        c.A2 = ms.ReadU16(c.S3 - 7416u);
                        c.A0 = ms.ReadU32(c.V0 + 128u);
                        c.A3 = ms.ReadU16(c.S2 + 2u);
                        c.A0 = c.A0 + 120u;
                        c.RA = 0x800360B8u;
                        func_800344A0(c, ms);
                        c.V1 = 1u;
                        if (c.V0 == c.V1)
                        {
                            c.V0 = 528482304u;
                            c.V0 = ms.ReadU32(c.V0 + 164u);
                            c.V1 = ms.ReadU16(c.V0 + 36u);
                            ms.WriteU16(c.S5 + 16u, (ushort)c.V1);
                            c.V0 = ms.ReadU16(c.V0 + 44u);
                            ms.WriteU16(c.S5 + 20u, (ushort)c.V0);
                        }
                        else
                        {
                            c.V1 = 528482304u;
                            c.V1 = ms.ReadU32(c.V1 + 164u);
                            c.V0 = ms.ReadU32(c.V1 + 128u);
                            c.V0 = ms.ReadU16(c.V0 + 120u);
                            ms.WriteU16(c.S5 + 16u, (ushort)c.V0);
                            c.V0 = ms.ReadU32(c.V1 + 128u);
                            c.V0 = ms.ReadU16(c.V0 + 124u);
                            ms.WriteU16(c.S5 + 20u, (ushort)c.V0);
                        }

                        // The pushed-out y at S5+18 becomes the +158 halfword of the second object
                        // when that is below its +122 halfword, compared signed; otherwise it
                        // takes the +40 halfword of the first object.
                        c.A1 = 528482304u;
                        c.A1 = ms.ReadU32(c.A1 + 164u);
                        c.A0 = ms.ReadU32(c.A1 + 128u);
                        c.V1 = (uint)(short)ms.ReadU16(c.A0 + 122u);
                        c.V0 = (uint)(short)ms.ReadU16(c.A0 + 158u);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = ms.ReadU16(c.A0 + 158u);
                        if (c.V0 != 0u)
                        {
                            ms.WriteU16(c.S5 + 18u, (ushort)c.V1);
                        }
                        else
                        {
                            c.V0 = ms.ReadU16(c.A1 + 40u);
                            ms.WriteU16(c.S5 + 18u, (ushort)c.V0);
                        }
                    }
                }
            }

            goto L_800356B0_8;
        L_800356B0_6:
            ms.WriteU32(c.A1 + 52u, c.S0);
            c.T6 = ms.ReadU32(c.SP + 20u);
            c.V0 = (uint)(c.T6 < 1u ? 1 : 0);
            c.V0 = c.V0 << 1;
            goto L_800356B0_9;
        L_800356B0_8:
            c.V0 = 0u;
        L_800356B0_9:
            c.RA = ms.ReadU32(c.SP + 76u);
            c.FP = ms.ReadU32(c.SP + 72u);
            c.S7 = ms.ReadU32(c.SP + 68u);
            c.S6 = ms.ReadU32(c.SP + 64u);
            c.S5 = ms.ReadU32(c.SP + 60u);
            c.S4 = ms.ReadU32(c.SP + 56u);
            c.S3 = ms.ReadU32(c.SP + 52u);
            c.S2 = ms.ReadU32(c.SP + 48u);
            c.S1 = ms.ReadU32(c.SP + 44u);
            c.S0 = ms.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }
    }
}
