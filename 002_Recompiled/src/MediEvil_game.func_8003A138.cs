/*
 * Clips the segment from point Q (three signed 32-bit words at T3) to point P (three at T2)
 * against a box of 16-bit signed bounds at A3. The minimums are at offsets 0, 2 and 4 and the
 * maximums at 32, 18 and 12; Q.y is first forced one unit below the y minimum. It builds the
 * difference D = P − Q and two working copies of Q, A and B, in 12-byte vectors below the constant
 * 2148466688. It then tries up to six faces in order (x, y, z maximum when that D component is
 * negative, then x, y, z minimum when it is positive), and the first crossing whose other two
 * coordinates fall inside the box rewrites A and B. A and B then go through func_800A65F8 with S4,
 * are offset by halfwords from S4, and are stored as two halfword triples at S5 before the saved
 * registers are restored.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// The caller must load T2 and T3 with the addresses of P and Q, A3 with the bounds, S4 and
        /// S5 for the final stage, and SP with the 48-byte frame that holds the saved RA and S0–S5.
        /// The word at T3+4 is overwritten, so the caller's Q changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003A138(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory;
            // every read and write below goes through it.
            PSMemory a = (PSMemory)m;
            // Q.y becomes the sign-extended y minimum at A3+2 minus one; a minimum of 0 gives Q.y
            // = −1. This happens before D and the copies are taken, so every later use of Q sees
            // the new value.
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
            c.V0 -= 1;
            a.WriteU32(c.T3 + 4, (uint)c.V0);
            // D = P − Q is stored in the vector at base−6596: x at +0 (also kept in A1), y at +4
            // (kept in T6) and z at +8 (kept in T4). Subtraction wraps in 32 bits, and only the
            // sign of each component decides which face tests can run.
            c.A0 = a.ReadU32(c.T2);
            c.V0 = a.ReadU32(c.T3);
            c.V1 = (uint)(2148466688);
            c.A1 = c.A0 - c.V0;
            a.WriteU32(c.V1 - (uint)(6596), (uint)c.A1);
            c.A0 = a.ReadU32(c.T2 + 4);
            c.V0 = a.ReadU32(c.T3 + 4);
            c.V1 -= 6596;
            c.T6 = c.A0 - c.V0;
            a.WriteU32(c.V1 + 4, (uint)c.T6);
            c.A0 = a.ReadU32(c.T2 + 8);
            c.V0 = a.ReadU32(c.T3 + 8);
            c.T4 = c.A0 - c.V0;
            a.WriteU32(c.V1 + 8, (uint)c.T4);
            // Vector A at base−6564 (addressed through T0) and vector B at base−6580 (through T1)
            // both start as copies of the updated Q. If no face is accepted, they reach the final
            // stage unchanged.
            c.V0 = a.ReadU32(c.T3);
            c.T7 = (uint)(2148466688);
            a.WriteU32(c.T7 - (uint)(6564), (uint)c.V0);
            c.V0 = a.ReadU32(c.T3 + 4);
            c.T0 = c.T7 - 6564;
            a.WriteU32(c.T0 + 4, (uint)c.V0);
            c.V0 = a.ReadU32(c.T3 + 8);
            a.WriteU32(c.T0 + 8, (uint)c.V0);
            c.V0 = a.ReadU32(c.T3);
            c.T5 = (uint)(2148466688);
            a.WriteU32(c.T5 - (uint)(6580), (uint)c.V0);
            c.V0 = a.ReadU32(c.T3 + 4);
            c.T1 = c.T5 - 6580;
            a.WriteU32(c.T1 + 4, (uint)c.V0);
            c.V0 = a.ReadU32(c.T3 + 8);
            a.WriteU32(c.T1 + 8, (uint)c.V0);
            // The maximums are staged as halfwords at GP+1300 (x, from A3+32), GP+1302 (y, from
            // A3+18) and GP+1304 (z, from A3+12); the y and z tests read their plane back from
            // there. V1 keeps the x maximum, which the first test sign-extends directly, so V1
            // must not be reused before that test.
            c.V1 = a.ReadU16(c.A3 + 32);
            a.WriteU16(c.GP + 1300u, (ushort)c.V1);
            c.V0 = a.ReadU16(c.A3 + 18);
            a.WriteU16(c.GP + 1302u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.A3 + 12);
            a.WriteU16(c.GP + 1304u, (ushort)c.V0);
            // This is set once a face is accepted, and each later test is guarded by it, so only
            // the first accepted face decides A and B.
            bool clipped = false;
            // The x-maximum face is tried only when D.x is negative, that is, when P.x is smaller
            // than Q.x. A zero or positive D.x falls through to the y test.
            if ((int)(c.A1) >= 0) {
                c.V0 = c.V1 << 16;
            } else {
                c.V0 = c.V1 << 16;
                c.V1 = a.ReadU32(c.T3);
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = c.A2 - c.V1;
                // A2 − Q.x < D.x means P.x > A2: the segment stops short of the plane, so no
                // crossing is computed. For example, with Q.x = 120, P.x = 110 and plane 100, −20
                // < −10 and the face is skipped.
                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                } else {
                    // Q.x < A2 means Q starts inside the x maximum, so this face is not crossed
                    // and the test ends. Past both checks, P.x ≤ A2 ≤ Q.x holds.
                    c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        // The numerator is (A2 − P.x) scaled by 4096. Differences beyond ±524287
                        // lose high bits in the shift.
                        c.V0 = a.ReadU32(c.T2);
                        c.V0 = c.A2 - c.V0;
                        c.V0 <<= 12;
                        // D.x is non-zero on this path; a zero divisor would leave LO and HI as
                        // they were. The 0x80000000 / −1 pair is special-cased because C# int
                        // division throws OverflowException there, so it yields LO = 0x80000000,
                        // HI = 0 instead.
                        if (c.A1 != 0) {
                            if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                            }
                        }
                        // t = LO is a fraction scaled by 4096, never positive here, giving the
                        // step from P back toward Q that lands on the plane. For example, with Q.x
                        // = 120, P.x = 80 and plane 100: D.x = −40 and t = (20·4096)/−40 = −2048,
                        // which is halfway.
                        c.A0 = c.LO;
                        long mult1 = ((long)(int)(c.A0)) * ((long)(int)(c.T6));
                        c.LO = (uint)(mult1);
                        c.HI = (uint)(mult1 >> 32);
                        c.T6 = c.LO;
                        long mult2 = ((long)(int)(c.A0)) * ((long)(int)(c.T4));
                        c.LO = (uint)(mult2);
                        c.HI = (uint)(mult2 >> 32);
                        // y' = P.y + (t·D.y >> 12) is computed on the low 16 bits of P.y and
                        // stored at GP+1310. For example, with Q.y = −1 and P.y = 39: D.y = 40,
                        // t·D.y = −81920, >> 12 gives −20, so y' = 19, the midpoint. The t·D.z
                        // product stays in LO for z'.
                        c.V1 = a.ReadU16(c.T2 + 4);
                        c.V0 = (uint)((int)c.T6 >> 12);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU16(c.GP + 1310u, (ushort)c.V1);
                        // Shifting left 16 and then arithmetically right 16 sign-extends the
                        // 16-bit sum, so y' and z' are compared as signed halfwords.
                        c.V1 <<= 16;
                        c.A0 = a.ReadU16(c.T2 + 8);
                        c.A1 = c.LO;
                        c.V0 = (uint)((int)c.A1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        a.WriteU16(c.GP + 1312u, (ushort)c.A0);
                        // The crossing is accepted only if y' lies within [A3+2, A3+18] and z'
                        // within [A3+4, A3+12]. Failing either check leaves A and B as copies of Q
                        // and moves on to the y-maximum test.
                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                        c.A1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 18);
                            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V1 = c.A0 << 16;
                            } else {
                                c.V1 = c.A0 << 16;
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 12);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        // When accepted, A ends as (A2 + 8, y', z') and B as (A2 +
                                        // 8, P.y, P.z), both 8 units past the x maximum on Q's
                                        // side. With the example numbers, A = (108, 19, z') and B
                                        // = (108, 39, P.z).
                                        c.V0 = (uint)(2148466688);
                                        c.V0 -= 9486;
                                        c.V0 = (uint)(short)a.ReadU16(c.V0 - 2);
                                        a.WriteU32(c.T0 + 4, (uint)c.A1);
                                        a.WriteU32(c.T0 + 8, (uint)c.V1);
                                        a.WriteU32(c.T7 - 6564, (uint)c.V0);
                                        c.V0 = a.ReadU32(c.T2);
                                        a.WriteU32(c.T5 - 6580, (uint)c.V0);
                                        c.V0 = a.ReadU32(c.T2 + 4);
                                        a.WriteU32(c.T1 + 4, (uint)c.V0);
                                        c.V1 = a.ReadU32(c.T2 + 8);
                                        c.V0 = c.A2 + 8;
                                        a.WriteU32(c.T7 - 6564, (uint)c.V0);
                                        a.WriteU32(c.T5 - 6580, (uint)c.V0);
                                        a.WriteU32(c.T1 + 8, (uint)c.V1);
                                        clipped = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The y-maximum face is reached only if the x face was not accepted and D.y is
            // negative. Its plane is the halfword at GP+1302, and the same two early checks
            // require P.y ≤ plane ≤ Q.y.
            if (!clipped) {
                c.A1 = (uint)(2148466688);
                c.T0 = c.A1 - (uint)(6596);
                c.A0 = a.ReadU32(c.T0 + 4);
                if ((int)(c.A0) < 0) {
                    c.A2 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1302));
                    c.V1 = a.ReadU32(c.T3 + 4);
                    c.V0 = c.A2 - c.V1;
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                        if (c.V0 == 0) {
                            // The numerator is (plane − P.y)·4096, divided by D.y with the same
                            // 0x80000000 / −1 guard.
                            c.V0 = a.ReadU32(c.T2 + 4);
                            c.V0 = c.A2 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            c.A0 = c.LO;
                            // A1 still holds the base constant loaded when this test started, so
                            // this reads D.x. x' = P.x + (t·D.x >> 12) goes to GP+1308, and z' =
                            // P.z + (t·D.z >> 12) goes to GP+1312.
                            c.V0 = a.ReadU32(c.A1 - 6596);
                            long mult3 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult3);
                            c.HI = (uint)(mult3 >> 32);
                            c.T1 = c.LO;
                            c.V0 = a.ReadU32(c.T0 + 8);
                            long mult4 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult4);
                            c.HI = (uint)(mult4 >> 32);
                            c.V1 = a.ReadU16(c.T2);
                            c.V0 = (uint)((int)c.T1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU16(c.GP + 1308u, (ushort)c.V1);
                            c.V1 <<= 16;
                            c.A0 = a.ReadU16(c.T2 + 8);
                            c.A1 = c.LO;
                            c.V0 = (uint)((int)c.A1 >> 12);
                            c.A0 = c.A0 + c.V0;
                            a.WriteU16(c.GP + 1312u, (ushort)c.A0);
                            // For the face to be accepted, x' must lie within [A3+0, A3+32] and z'
                            // within [A3+4, A3+12].
                            c.V0 = (uint)(short)a.ReadU16(c.A3);
                            c.A1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 32);
                                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V1 = c.A0 << 16;
                                } else {
                                    c.V1 = c.A0 << 16;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 12);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.A0 = (uint)(2148466688);
                                        } else {
                                            // When accepted, A ends as (x', plane + 8, z') and B
                                            // as (P.x, plane + 8, P.z). The y written into A is
                                            // finally plane + 8, not the halfword from GP+1310.
                                            c.A0 = (uint)(2148466688);
                                            c.V0 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1310));
                                            a.WriteU32(c.A0 - (uint)(6564), (uint)c.A1);
                                            c.A0 = c.A0 - 6564;
                                            a.WriteU32(c.A0 + 8, (uint)c.V1);
                                            a.WriteU32(c.A0 + 4, (uint)c.V0);
                                            c.V1 = a.ReadU32(c.T2);
                                            c.V0 = (uint)(2148466688);
                                            a.WriteU32(c.V0 - (uint)(6580), (uint)c.V1);
                                            c.V1 = a.ReadU32(c.T2 + 4);
                                            c.V0 -= 6580;
                                            a.WriteU32(c.V0 + 4, (uint)c.V1);
                                            c.A1 = a.ReadU32(c.T2 + 8);
                                            c.V1 = c.A2 + 8;
                                            a.WriteU32(c.A0 + 4, (uint)c.V1);
                                            a.WriteU32(c.V0 + 4, (uint)c.V1);
                                            a.WriteU32(c.V0 + 8, (uint)c.A1);
                                            clipped = true;
                                        }
                                    }
                                }
                            }
                            // The crossing computation overwrote A1 and T0, and the z test
                            // addresses D through both, so a rejected crossing resets them to the
                            // base constant and base−6596.
                            if (!clipped) {
                                c.A1 = (uint)(2148466688);
                                c.T0 = c.A1 - (uint)(6596);
                            }
                        }
                    }
                }
            }
            // The z-maximum face runs only if D.z is negative. Its plane comes from GP+1304 and it
            // requires P.z ≤ plane ≤ Q.z; it computes x' into GP+1308 and y' into GP+1310 from the
            // same t.
            if (!clipped) {
                c.A0 = a.ReadU32(c.T0 + 8);
                if ((int)(c.A0) < 0) {
                    c.A2 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1304));
                    c.V1 = a.ReadU32(c.T3 + 8);
                    c.V0 = c.A2 - c.V1;
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU32(c.T2 + 8);
                            c.V0 = c.A2 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            c.A0 = c.LO;
                            // On every path that reaches here, A1 is the base constant (set when
                            // the y test started or reset after it), so this reads D.x.
                            c.V0 = a.ReadU32(c.A1 - 6596);
                            long mult5 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult5);
                            c.HI = (uint)(mult5 >> 32);
                            c.T1 = c.LO;
                            c.V0 = a.ReadU32(c.T0 + 4);
                            long mult6 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult6);
                            c.HI = (uint)(mult6 >> 32);
                            c.V1 = a.ReadU16(c.T2);
                            c.V0 = (uint)((int)c.T1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU16(c.GP + 1308u, (ushort)c.V1);
                            c.V1 <<= 16;
                            c.A0 = a.ReadU16(c.T2 + 4);
                            c.A1 = c.LO;
                            c.V0 = (uint)((int)c.A1 >> 12);
                            c.A0 = c.A0 + c.V0;
                            a.WriteU16(c.GP + 1310u, (ushort)c.A0);
                            // x' is checked against [A3+0, A3+32] and y' against [A3+2, A3+18].
                            c.V0 = (uint)(short)a.ReadU16(c.A3);
                            c.A1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 32);
                                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V1 = c.A0 << 16;
                                } else {
                                    c.V1 = c.A0 << 16;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                                    c.A0 = (uint)((int)c.V1 >> 16);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 18);
                                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.V1 = (uint)(2148466688);
                                        } else {
                                            // When accepted, A ends as (x', y', plane + 8) and B
                                            // as (P.x, P.y, plane + 8). B.z is written with P.z
                                            // and then with plane + 8, so the later write decides.
                                            c.V1 = (uint)(2148466688);
                                            c.V0 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1312));
                                            a.WriteU32(c.V1 - 6564, (uint)c.A1);
                                            c.V1 -= 6564;
                                            a.WriteU32(c.V1 + 4, (uint)c.A0);
                                            a.WriteU32(c.V1 + 8, (uint)c.V0);
                                            c.A0 = a.ReadU32(c.T2);
                                            c.V0 = (uint)(2148466688);
                                            a.WriteU32(c.V0 - (uint)(6580), (uint)c.A0);
                                            c.A0 = a.ReadU32(c.T2 + 4);
                                            c.V0 -= 6580;
                                            a.WriteU32(c.V0 + 4, (uint)c.A0);
                                            c.A1 = a.ReadU32(c.T2 + 8);
                                            c.A0 = c.A2 + 8;
                                            a.WriteU32(c.V1 + 8, (uint)c.A0);
                                            a.WriteU32(c.V0 + 8, (uint)c.A1);
                                            a.WriteU32(c.V0 + 8, (uint)c.A0);
                                            clipped = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // No maximum face was accepted, so the staging halfwords are replaced with the
            // minimums: x from A3+0, y from A3+2 and z from A3+4. As before, V1 keeps the x
            // minimum for the test that follows.
            if (!clipped) {
                c.V1 = a.ReadU16(c.A3);
                a.WriteU16(c.GP + 1300u, (ushort)c.V1);
                c.V0 = a.ReadU16(c.A3 + 2);
                a.WriteU16(c.GP + 1302u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.A3 + 4);
                a.WriteU16(c.GP + 1304u, (ushort)c.V0);
                c.V0 = (uint)(2148466688);
                c.A0 = a.ReadU32(c.V0 - (uint)(6596));
                // The x-minimum face runs only when D.x is positive. A1 gets the address of D on
                // both branches because the next test derives T0 from it.
                if ((int)(c.A0) <= 0) {
                    c.A1 = c.V0 - 6596;
                } else {
                    c.A1 = c.V0 - 6596;
                    c.V0 = c.V1 << 16;
                    c.V1 = a.ReadU32(c.T3);
                    c.T0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.T0 - c.V1;
                    // D.x < T0 − Q.x means P.x < T0, so the segment ends before the plane, and T0
                    // < Q.x means Q already lies above the minimum. Past both checks, Q.x ≤ T0 ≤
                    // P.x. For example, with minimum 0, Q.x = −20 and P.x = 20: D.x = 40 and t =
                    // (0 − 20)·4096/40 = −2048.
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = a.ReadU32(c.T2);
                            c.V0 = c.T0 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            c.A0 = c.LO;
                            // A1 still addresses D here. y' = P.y + (t·D.y >> 12) goes to GP+1310,
                            // and z' = P.z + (t·D.z >> 12) goes to GP+1312.
                            c.V0 = a.ReadU32(c.A1 + 4);
                            long mult7 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult7);
                            c.HI = (uint)(mult7 >> 32);
                            c.T1 = c.LO;
                            c.V0 = a.ReadU32(c.A1 + 8);
                            long mult8 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult8);
                            c.HI = (uint)(mult8 >> 32);
                            c.V1 = a.ReadU16(c.T2 + 4);
                            c.V0 = (uint)((int)c.T1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU16(c.GP + 1310u, (ushort)c.V1);
                            c.V1 <<= 16;
                            c.A0 = a.ReadU16(c.T2 + 8);
                            c.A1 = c.LO;
                            c.V0 = (uint)((int)c.A1 >> 12);
                            c.A0 = c.A0 + c.V0;
                            a.WriteU16(c.GP + 1312u, (ushort)c.A0);
                            // y' (held in A2) must lie within [A3+2, A3+18], and z' within [A3+4,
                            // A3+12].
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                            c.A2 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                            // A1 is reloaded with the base constant before the range checks,
                            // because the z check reuses A1 for z' and the y-minimum test needs
                            // the base.
                            c.A1 = (uint)(2148466688);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 18);
                                c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V1 = c.A0 << 16;
                                } else {
                                    c.V1 = c.A0 << 16;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                                    c.A1 = (uint)((int)c.V1 >> 16);
                                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 12);
                                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.A0 = (uint)(2148466688);
                                        } else {
                                            // When accepted, A ends as (T0 − 8, y', z') and B as
                                            // (T0 − 8, P.y, P.z), 8 units below the x minimum on
                                            // Q's side. In the example, both x values are −8.
                                            c.A0 = (uint)(2148466688);
                                            c.V0 = (uint)(2148466688);
                                            c.V0 -= 9486;
                                            c.V1 = (uint)(short)a.ReadU16(c.V0 - 2);
                                            c.V0 = c.A0 - 6564;
                                            a.WriteU32(c.V0 + 4, (uint)c.A2);
                                            a.WriteU32(c.V0 + 8, (uint)c.A1);
                                            a.WriteU32(c.A0 - (uint)(6564), (uint)c.V1);
                                            c.V0 = a.ReadU32(c.T2);
                                            c.V1 = (uint)(2148466688);
                                            a.WriteU32(c.V1 - (uint)(6580), (uint)c.V0);
                                            c.V0 = a.ReadU32(c.T2 + 4);
                                            c.A1 = c.V1 - 6580;
                                            a.WriteU32(c.A1 + 4, (uint)c.V0);
                                            c.A2 = a.ReadU32(c.T2 + 8);
                                            c.V0 = c.T0 - 8;
                                            a.WriteU32(c.A0 - (uint)(6564), (uint)c.V0);
                                            a.WriteU32(c.V1 - (uint)(6580), (uint)c.V0);
                                            a.WriteU32(c.A1 + 8, (uint)c.A2);
                                            clipped = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A rejected range check can leave z' in A1, so A1 is reset to the base constant
                // for the next test.
                if (!clipped) {
                    c.A1 = (uint)(2148466688);
                }
            }
            // This is the y-minimum face, with its plane from GP+1302. Since Q.y was set to that
            // minimum minus one, plane − Q.y is 1 and Q.y < plane, so whenever D.y is positive
            // both early checks pass and a crossing is computed.
            if (!clipped) {
                c.T0 = c.A1 - (uint)(6596);
                c.A0 = a.ReadU32(c.T0 + 4);
                if ((int)(c.A0) > 0) {
                    c.A2 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1302));
                    c.V1 = a.ReadU32(c.T3 + 4);
                    c.V0 = c.A2 - c.V1;
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0) {
                            // (plane − P.y)·4096 is zero or negative, and dividing by a positive
                            // D.y gives t ≤ 0. x' goes to GP+1308 and z' to GP+1312.
                            c.V0 = a.ReadU32(c.T2 + 4);
                            c.V0 = c.A2 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = a.ReadU32(c.A1 - 6596);
                            long mult9 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult9);
                            c.HI = (uint)(mult9 >> 32);
                            c.T1 = c.LO;
                            c.V0 = a.ReadU32(c.T0 + 8);
                            long mult10 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult10);
                            c.HI = (uint)(mult10 >> 32);
                            c.V1 = a.ReadU16(c.T2);
                            c.V0 = (uint)((int)c.T1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU16(c.GP + 1308u, (ushort)c.V1);
                            c.V1 <<= 16;
                            c.A0 = a.ReadU16(c.T2 + 8);
                            c.A1 = c.LO;
                            c.V0 = (uint)((int)c.A1 >> 12);
                            c.A0 = c.A0 + c.V0;
                            a.WriteU16(c.GP + 1312u, (ushort)c.A0);
                            // x' must lie within [A3+0, A3+32] and z' within [A3+4, A3+12].
                            c.V0 = (uint)(short)a.ReadU16(c.A3);
                            c.A1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 32);
                                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V1 = c.A0 << 16;
                                } else {
                                    c.V1 = c.A0 << 16;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 4);
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 12);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.A0 = (uint)(2148466688);
                                        } else {
                                            // When accepted, A ends as (x', plane − 8, z') and B
                                            // as (P.x, plane − 8, P.z).
                                            c.A0 = (uint)(2148466688);
                                            c.V0 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1310));
                                            a.WriteU32(c.A0 - (uint)(6564), (uint)c.A1);
                                            c.A0 = c.A0 - 6564;
                                            a.WriteU32(c.A0 + 8, (uint)c.V1);
                                            a.WriteU32(c.A0 + 4, (uint)c.V0);
                                            c.V1 = a.ReadU32(c.T2);
                                            c.V0 = (uint)(2148466688);
                                            a.WriteU32(c.V0 - (uint)(6580), (uint)c.V1);
                                            c.V1 = a.ReadU32(c.T2 + 4);
                                            c.V0 -= 6580;
                                            a.WriteU32(c.V0 + 4, (uint)c.V1);
                                            c.A1 = a.ReadU32(c.T2 + 8);
                                            c.V1 = c.A2 - 8;
                                            a.WriteU32(c.A0 + 4, (uint)c.V1);
                                            a.WriteU32(c.V0 + 4, (uint)c.V1);
                                            a.WriteU32(c.V0 + 8, (uint)c.A1);
                                            clipped = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This is the z-minimum face, the last of the six. It runs only if D.z is positive,
            // with the plane from A3+4 via GP+1304, and requires Q.z ≤ plane ≤ P.z. It checks x'
            // within [A3+0, A3+32] and y' within [A3+2, A3+18], and on success A ends as (x', y',
            // plane − 8) and B as (P.x, P.y, plane − 8).
            if (!clipped) {
                c.A1 = (uint)(2148466688);
                c.T0 = c.A1 - (uint)(6596);
                c.A0 = a.ReadU32(c.T0 + 8);
                if ((int)(c.A0) > 0) {
                    c.A2 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1304));
                    c.V1 = a.ReadU32(c.T3 + 8);
                    c.V0 = c.A2 - c.V1;
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                    } else {
                        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU32(c.T2 + 8);
                            c.V0 = c.A2 - c.V0;
                            c.V0 <<= 12;
                            if (c.A0 != 0) {
                                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = a.ReadU32(c.A1 - 6596);
                            long mult11 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult11);
                            c.HI = (uint)(mult11 >> 32);
                            c.T1 = c.LO;
                            c.V0 = a.ReadU32(c.T0 + 4);
                            long mult12 = ((long)(int)(c.A0)) * ((long)(int)(c.V0));
                            c.LO = (uint)(mult12);
                            c.HI = (uint)(mult12 >> 32);
                            c.V1 = a.ReadU16(c.T2);
                            c.V0 = (uint)((int)c.T1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU16(c.GP + 1308u, (ushort)c.V1);
                            c.V1 <<= 16;
                            c.A0 = a.ReadU16(c.T2 + 4);
                            c.A1 = c.LO;
                            c.V0 = (uint)((int)c.A1 >> 12);
                            c.A0 = c.A0 + c.V0;
                            a.WriteU16(c.GP + 1310u, (ushort)c.A0);
                            c.V0 = (uint)(short)a.ReadU16(c.A3);
                            c.A1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 32);
                                c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V1 = c.A0 << 16;
                                } else {
                                    c.V1 = c.A0 << 16;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 2);
                                    c.A0 = (uint)((int)c.V1 >> 16);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 18);
                                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            c.V1 = (uint)(2148466688);
                                        } else {
                                            c.V1 = (uint)(2148466688);
                                            c.V0 = (uint)(short)a.ReadU16((uint)((int)(c.GP) + 1312));
                                            a.WriteU32(c.V1 - 6564, (uint)c.A1);
                                            c.V1 -= 6564;
                                            a.WriteU32(c.V1 + 4, (uint)c.A0);
                                            a.WriteU32(c.V1 + 8, (uint)c.V0);
                                            c.A0 = a.ReadU32(c.T2);
                                            c.V0 = (uint)(2148466688);
                                            a.WriteU32(c.V0 - (uint)(6580), (uint)c.A0);
                                            c.A0 = a.ReadU32(c.T2 + 4);
                                            c.V0 -= 6580;
                                            a.WriteU32(c.V0 + 4, (uint)c.A0);
                                            c.A1 = a.ReadU32(c.T2 + 8);
                                            c.A0 = c.A2 - 8;
                                            a.WriteU32(c.V1 + 8, (uint)c.A0);
                                            a.WriteU32(c.V0 + 8, (uint)c.A1);
                                            a.WriteU32(c.V0 + 8, (uint)c.A0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A (base−6564) and then B (base−6580) are each passed to func_800A65F8 with S4 in A0
            // and the same vector address in both A1 and A2. S0/S2 and S1/S3 hold the two
            // addresses for the reads after the calls.
            c.A0 = c.S4;
            c.S2 = (uint)(2148466688);
            c.S0 = c.S2 - (uint)(6564);
            c.A1 = c.S0;
            c.A2 = c.S0;
            // RA is loaded with the return address the callee sees; in C# the call itself simply
            // returns here.
            c.RA = 0x8003A940;
            func_800A65F8(c, m);
            c.A0 = c.S4;
            c.S3 = (uint)(2148466688);
            c.S1 = c.S3 - (uint)(6580);
            c.A1 = c.S1;
            c.A2 = c.S1;
            c.RA = 0x8003A958;
            func_800A65F8(c, m);
            // At S5, halfwords 0, 2 and 4 receive the low halves of A.x, A.y and A.z after the
            // call, plus the halfwords at S4+20, S4+24 and S4+28. The sums wrap at 16 bits.
            c.V0 = a.ReadU16(c.S2 - (uint)(6564));
            c.V1 = a.ReadU16(c.S4 + 20);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 4);
            c.V1 = a.ReadU16(c.S4 + 24);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 2, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 8);
            c.V1 = a.ReadU16(c.S4 + 28);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 4, (ushort)c.V0);
            // B is written the same way at S5+8, S5+10 and S5+12, with the same S4 offsets. S5+6
            // is not written.
            c.V0 = a.ReadU16(c.S3 - (uint)(6580));
            c.V1 = a.ReadU16(c.S4 + 20);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 8, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 4);
            c.V1 = a.ReadU16(c.S4 + 24);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 10, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 8);
            c.V1 = a.ReadU16(c.S4 + 28);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S5 + 12, (ushort)c.V0);
            // RA and S0–S5 are reloaded from SP+16 through SP+40, and the 48-byte frame is
            // released, so the caller gets its saved registers back before the return.
            c.RA = a.ReadU32(c.SP + 40);
            c.S5 = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 48u;
            return;
        }
    }
}
