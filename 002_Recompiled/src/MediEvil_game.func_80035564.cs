/*
 * Tests a start point and a movement against an axis-aligned box described by the object at S0 and
 * fills a result record at S5. The box half-extents are at S0+34/+36/+38 and its offsets at
 * +20/+24/+28. A start vector at S1 that lies inside the box is first pushed just outside its
 * nearest face. Then the delta to the end vector at A1 is taken, and the first face the segment
 * crosses, tested in the order +X, +Y, +Z, −X, −Y, −Z, yields a hit point, a second point 4 units
 * further out and a ±4096 normal in the triples at S7, S6 and FP. Those triples pass through
 * func_800A8948, are copied into S5 with the box offsets added, and, while the frame slot at SP+16
 * is non-zero, func_80034654 can supply a new object for another pass, limited by the counter at
 * SP+20. Callers must have SP, S0–S7, FP and these frame slots set, and the exit path restores the
 * saved registers from SP+40..76 and frees 80 bytes.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    #pragma warning restore CS0542

    public static partial class MediEvil_game
    {
[MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035564(CpuContext c, IMemory m)
{
    // All reads and writes go through the PSMemory view of m; the cast throws InvalidCastException
    // if m is a different IMemory implementation.
    PSMemory a = (PSMemory)m;
    // One pass handles one box object; the body only repeats from its end, when a follow-up object
    // was found and the pass counter is still below 2.
    while (true) {
        // The interrupt layer is polled at the top of every pass, so a long chain of passes still
        // gives it a chance to run.
        Interrupts.Poll(c, m);
        c.V0 = a.ReadU16(c.S1);
        c.A2 = a.ReadU16(c.S0 + 34);
        // Absolute value without branches: shifting left 16 and back sign-extends the halfword,
        // >>31 gives a mask of 0 or −1, and (v ^ mask) − mask is |v|. Example: x = −5 gives mask
        // −1, −5 ^ −1 = 4, 4 − (−1) = 5.
        c.V0 = c.V0 << 16;
        c.T1 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.T1 ^ c.V0;
        c.V1 = c.V1 - c.V0;
        // Set when the X bound is smaller than |x|, meaning the start lies outside the box on X;
        // any axis outside skips the push-out and goes straight to L7.
        c.V1 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        uint b;
        if (c.V1 == 0) {
            c.V0 = a.ReadU16(c.S1 + 2);
            c.A3 = a.ReadU16(c.S0 + 36);
            c.V0 = c.V0 << 16;
            c.T2 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.T2 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
            if (c.V1 == 0) {
                c.V0 = a.ReadU16(c.S1 + 4);
                c.T0 = a.ReadU16(c.S0 + 38);
                c.V0 = c.V0 << 16;
                c.T3 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.T3 ^ c.V0;
                c.V1 = c.V1 - c.V0;
                c.V1 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                if (c.V1 != 0) {
                    // Outside on Z only; A0 is reloaded at L7 before this value is read.
                    c.A0 = 2147418112;
                } else {
                    // The running minimum starts at 0x7FFFFFFF; every face distance here is at
                    // most twice a 16-bit bound, so the first one always replaces it and face
                    // index 0 is written to SP+24.
                    c.A0 = 2147418112;
                    c.A0 = c.A0 | 65535;
                    // Distances to the six faces are ex + x, ex − x, ey + y, ey − y, ez + z and ez
                    // − z. Inside the box none is negative, so unsigned compares order them
                    // correctly. Example: ex = 100, x = 90 gives 190 and 10, so index 1 is chosen
                    // unless a Y or Z distance is below 10.
                    c.V1 = c.T1 + c.A2;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = c.V1;
                        a.WriteU32(c.SP + 24, 0);
                    }
                    c.V1 = c.A2 - c.T1;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.T6 = 1;
                    } else {
                        c.T6 = 1;
                        c.A0 = c.V1;
                        a.WriteU32(c.SP + 24, c.T6);
                    }
                    c.V1 = c.T2 + c.A3;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.T6 = 2;
                    } else {
                        c.T6 = 2;
                        c.A0 = c.V1;
                        a.WriteU32(c.SP + 24, c.T6);
                    }
                    c.V1 = c.A3 - c.T2;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.T6 = 3;
                    } else {
                        c.T6 = 3;
                        c.A0 = c.V1;
                        a.WriteU32(c.SP + 24, c.T6);
                    }
                    c.V1 = c.T3 + c.T0;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.T6 = 4;
                    } else {
                        c.T6 = 4;
                        c.A0 = c.V1;
                        a.WriteU32(c.SP + 24, c.T6);
                    }
                    // The last face only needs its index recorded, because no comparison follows
                    // that would use the new minimum.
                    c.V1 = c.T0 - c.T3;
                    c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.T6 = 5;
                    } else {
                        c.T6 = 5;
                        a.WriteU32(c.SP + 24, c.T6);
                    }
                    c.T6 = a.ReadU32(c.SP + 24);
                    // An index of 6 or more skips the jump and leaves S1 unchanged.
                    c.V0 = (uint)(c.T6 < 6 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 2148270080;
                    } else {
                        c.V0 = 2148270080;
                        c.V0 = c.V0 + 22424;
                        // The index is scaled by 4 to select a 32-bit entry in the jump table at
                        // the fixed base.
                        c.V1 = c.T6 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1);
                        b = c.V0;
                        // The table entry is matched against the six handler addresses below. Any
                        // other target is handed to the dispatcher, and this method then returns
                        // at once, skipping the register restore at the end.
                        if (b <= 2147702468) {
                            if (b == 2147702428) {
                                goto L0;
                            }
                            if (b == 2147702448) {
                                goto L1;
                            }
                            if (b == 2147702468) {
                                goto L2;
                            }
                        } else {
                            if (b == 2147702488) {
                                goto L3;
                            }
                            if (b == 2147702508) {
                                goto L4;
                            }
                            if (b == 2147702520) {
                                goto L5;
                            }
                        }
                        Dispatcher.Call(c, m, c.V0);
                        return;
                        // Each handler moves one coordinate of S1 one unit past a face: ~e equals
                        // −e − 1 and e + 1 lies just beyond the positive side. Example: ex = 100
                        // sets x to −101 or 101.
                        L0: ;
                        c.V0 = a.ReadU16(c.S0 + 34);
                        c.V0 = ~(0 | c.V0);
                        a.WriteU16(c.S1, (ushort)c.V0);
                        goto L7;
                        L1: ;
                        c.V0 = a.ReadU16(c.S0 + 34);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S1, (ushort)c.V0);
                        goto L7;
                        L2: ;
                        c.V0 = a.ReadU16(c.S0 + 36);
                        c.V0 = ~(0 | c.V0);
                        a.WriteU16(c.S1 + 2, (ushort)c.V0);
                        goto L7;
                        L3: ;
                        c.V0 = a.ReadU16(c.S0 + 36);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S1 + 2, (ushort)c.V0);
                        goto L7;
                        L4: ;
                        c.V0 = a.ReadU16(c.S0 + 38);
                        c.V0 = ~(0 | c.V0);
                        goto L6;
                        L5: ;
                        c.V0 = a.ReadU16(c.S0 + 38);
                        c.V0 = c.V0 + 1;
                        // Store shared by both Z handlers.
                        L6: ;
                        a.WriteU16(c.S1 + 4, (ushort)c.V0);
                    }
                }
            }
        }
        // Delta from the start S1 to the end A1, per axis, stored as halfwords at
        // GP+1228/1230/1232. T0 keeps the Y delta and V1 the Z delta for the +X test below.
        L7: ;
        c.A0 = a.ReadU16(c.A1);
        c.V0 = a.ReadU16(c.S1);
        c.A0 = c.A0 - c.V0;
        a.WriteU16(c.GP + 1228, (ushort)c.A0);
        c.V1 = a.ReadU16(c.A1 + 2);
        c.V0 = a.ReadU16(c.S1 + 2);
        c.T0 = c.V1 - c.V0;
        a.WriteU16(c.GP + 1230, (ushort)c.T0);
        c.V1 = a.ReadU16(c.A1 + 4);
        c.V0 = a.ReadU16(c.S1 + 4);
        c.V1 = c.V1 - c.V0;
        a.WriteU16(c.GP + 1232, (ushort)c.V1);
        // Both result triples start as the start point and the normal triple (T6−7528, FP+4, FP+8)
        // starts as zero. Without a face hit these defaults are what reaches the transform calls.
        c.V0 = (uint)((short)a.ReadU16(c.S1));
        a.WriteU32(c.T5 - 7512, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.S1 + 2));
        a.WriteU32(c.S7 + 4, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.S1 + 4));
        a.WriteU32(c.S7 + 8, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.S1));
        a.WriteU32(c.T4 - 7544, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.S1 + 2));
        a.WriteU32(c.S6 + 4, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.S1 + 4));
        c.T6 = 2148466688;
        a.WriteU32(c.T6 - 7528, 0);
        a.WriteU32(c.FP + 4, 0);
        a.WriteU32(c.FP + 8, 0);
        a.WriteU32(c.S6 + 8, c.V0);
        // The positive bounds are copied to GP+1220..1224 for the three positive-face tests and
        // are negated there before the three negative ones.
        c.A2 = a.ReadU16(c.S0 + 34);
        a.WriteU16(c.GP + 1220, (ushort)c.A2);
        c.V0 = a.ReadU16(c.S0 + 36);
        // A0 becomes the sign-extended X delta; only a negative X delta can cross the +X face.
        c.A0 = c.A0 << 16;
        a.WriteU16(c.GP + 1222, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 38);
        c.A0 = (uint)((int)c.A0 >> 16);
        a.WriteU16(c.GP + 1224, (ushort)c.V0);
        long e, n;
        if ((int)c.A0 >= 0) {
            c.V0 = c.A2 << 16;
        } else {
            // The +X face is skipped when the end falls short of the plane (ex − x < dx) or when
            // the start is not at or beyond it (x < ex).
            c.V0 = c.A2 << 16;
            c.A2 = (uint)((short)a.ReadU16(c.S1));
            c.A3 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A3 - c.A2;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0) {
                    // Crossing parameter t = ((ex − end.x) << 12) / dx, a 12-bit fraction measured
                    // back from the end point, so it lies in [−4096, 0]. Example: ex = 100, start
                    // x = 150, end x = 50, dx = −100 gives (50 << 12) / −100 = −2048, the
                    // midpoint.
                    c.V0 = (uint)((short)a.ReadU16(c.A1));
                    c.V0 = c.A3 - c.V0;
                    c.V0 = c.V0 << 12;
                    // The divisor is never zero on this path. The 0x80000000 / −1 guard gives the
                    // CPU's result instead of the OverflowException C# would throw.
                    if (c.A0 != 0) {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    // y' = end.y + (t·dy >> 12) and z' likewise with dz. Continuing the example
                    // with end.y = 20 and dy = 40 gives 20 + (−81920 >> 12) = 0. The arithmetic
                    // shift rounds toward negative infinity.
                    c.V0 = c.T0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    e = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    n = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)n;
                    c.HI = (uint)(n >> 32);
                    c.A0 = a.ReadU16(c.A1 + 2);
                    c.V0 = (uint)((int)c.T0 >> 12);
                    c.A0 = c.A0 + c.V0;
                    // The crossing Y and Z are kept at GP+1238 and GP+1240.
                    a.WriteU16(c.GP + 1238, (ushort)c.A0);
                    c.A0 = c.A0 << 16;
                    c.T0 = (uint)((int)c.A0 >> 16);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V1 = a.ReadU16(c.A1 + 4);
                    c.A2 = c.LO;
                    c.V0 = (uint)((int)c.A2 >> 12);
                    c.A2 = c.V1 + c.V0;
                    c.V0 = c.T0 ^ c.A0;
                    a.WriteU16(c.GP + 1240, (ushort)c.A2);
                    c.V1 = a.ReadU16(c.S0 + 36);
                    c.V0 = c.V0 - c.A0;
                    // The hit counts only if |y'| ≤ ey and |z'| ≤ ez; otherwise the +Y face is
                    // tried next.
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0) {
                        c.V0 = c.A2 << 16;
                    } else {
                        c.V0 = c.A2 << 16;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.A2 ^ c.V0;
                        c.A0 = a.ReadU16(c.S0 + 38);
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.A0 == 0) {
                            // Hit on +X: the first triple ends as (ex, y', z') and the second as
                            // (ex + 4, end.y, end.z), with the normal (4096, 0, 0). The values
                            // first written at T5−7512 and T4−7544 are replaced before the jump.
                            c.V0 = (uint)((short)a.ReadU16(c.GP + 1236));
                            a.WriteU32(c.S7 + 4, c.T0);
                            a.WriteU32(c.S7 + 8, c.A2);
                            a.WriteU32(c.T5 - 7512, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1));
                            a.WriteU32(c.T4 - 7544, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
                            a.WriteU32(c.S6 + 4, c.V0);
                            c.V1 = (uint)((short)a.ReadU16(c.A1 + 4));
                            c.V0 = c.A3 + 4;
                            a.WriteU32(c.T4 - 7544, c.V0);
                            c.V0 = 4096;
                            a.WriteU32(c.T5 - 7512, c.A3);
                            a.WriteU32(c.T6 - 7528, c.V0);
                            a.WriteU32(c.FP + 4, 0);
                            // L9 clears the normal's Z and stores end.z into the second triple.
                            goto L9;
                        }
                    }
                }
            }
        }
        // Same scheme for +Y. It needs a negative Y delta, the end reaching ey and the start at or
        // beyond ey, and uses t = ((ey − end.y) << 12) / dy.
        c.A0 = (uint)((short)a.ReadU16(c.GP + 1230));
        c.A2 = 2148466688;
        c.A2 = c.A2 - 9566;
        long p, r;
        if ((int)c.A0 < 0) {
            c.A3 = (uint)((short)a.ReadU16(c.GP + 1222));
            c.V1 = (uint)((short)a.ReadU16(c.S1 + 2));
            c.V0 = c.A3 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
                    c.V0 = c.A3 - c.V0;
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0) {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    // The halfword at A2 − 2, scaled by t, is added to end.x, and GP+1232 scaled
                    // by t is added to end.z. The results go to GP+1236 and GP+1240.
                    c.V0 = (uint)((short)a.ReadU16(c.A2 - 2));
                    p = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.GP + 1232));
                    r = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)r;
                    c.HI = (uint)(r >> 32);
                    c.A0 = a.ReadU16(c.A1);
                    c.V0 = (uint)((int)c.V1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    a.WriteU16(c.GP + 1236, (ushort)c.A0);
                    c.A0 = c.A0 << 16;
                    c.T0 = (uint)((int)c.A0 >> 16);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V1 = a.ReadU16(c.A1 + 4);
                    c.A2 = c.LO;
                    c.V0 = (uint)((int)c.A2 >> 12);
                    c.A2 = c.V1 + c.V0;
                    c.V0 = c.T0 ^ c.A0;
                    a.WriteU16(c.GP + 1240, (ushort)c.A2);
                    // Accepted only if |x'| ≤ ex and |z'| ≤ ez; otherwise the +Z face is tried.
                    c.V1 = a.ReadU16(c.S0 + 34);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0) {
                        c.V0 = c.A2 << 16;
                    } else {
                        c.V0 = c.A2 << 16;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.A2 ^ c.V0;
                        c.A0 = a.ReadU16(c.S0 + 38);
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.A0 != 0) {
                            c.T6 = 2148466688;
                        } else {
                            c.T6 = 2148466688;
                            // Hit on +Y: the first triple becomes (x', ey, z') and the second
                            // (end.x, ey + 4, end.z). L8 then stores the normal (0, 4096, 0).
                            c.V0 = (uint)((short)a.ReadU16(c.GP + 1238));
                            a.WriteU32(c.T5 - 7512, c.T0);
                            a.WriteU32(c.S7 + 8, c.A2);
                            a.WriteU32(c.S7 + 4, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1));
                            a.WriteU32(c.T4 - 7544, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
                            a.WriteU32(c.S6 + 4, c.V0);
                            c.V1 = (uint)((short)a.ReadU16(c.A1 + 4));
                            c.V0 = c.A3 + 4;
                            a.WriteU32(c.S7 + 4, c.A3);
                            a.WriteU32(c.S6 + 4, c.V0);
                            c.V0 = 4096;
                            goto L8;
                        }
                    }
                }
            }
        }
        // +Z face, needing a negative Z delta. The halfwords at A2 − 4 and GP+1230, each scaled by
        // t, are added to end.x and end.y, and the results go to GP+1236 and GP+1238.
        c.A0 = (uint)((short)a.ReadU16(c.GP + 1232));
        c.A2 = 2148466688;
        c.A2 = c.A2 - 9564;
        long v, x;
        if ((int)c.A0 < 0) {
            c.T0 = (uint)((short)a.ReadU16(c.GP + 1224));
            c.V1 = (uint)((short)a.ReadU16(c.S1 + 4));
            c.V0 = c.T0 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1 + 4));
                    c.V0 = c.T0 - c.V0;
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0) {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.A2 - 4));
                    v = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)v;
                    c.HI = (uint)(v >> 32);
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.GP + 1230));
                    x = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)x;
                    c.HI = (uint)(x >> 32);
                    c.A0 = a.ReadU16(c.A1);
                    c.V0 = (uint)((int)c.V1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    a.WriteU16(c.GP + 1236, (ushort)c.A0);
                    c.A0 = c.A0 << 16;
                    c.A3 = (uint)((int)c.A0 >> 16);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V1 = a.ReadU16(c.A1 + 2);
                    c.A2 = c.LO;
                    c.V0 = (uint)((int)c.A2 >> 12);
                    c.A2 = c.V1 + c.V0;
                    c.V0 = c.A3 ^ c.A0;
                    a.WriteU16(c.GP + 1238, (ushort)c.A2);
                    c.V1 = a.ReadU16(c.S0 + 34);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0) {
                        c.V0 = c.A2 << 16;
                    } else {
                        c.V0 = c.A2 << 16;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.A2 ^ c.V0;
                        c.A0 = a.ReadU16(c.S0 + 36);
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.A0 != 0) {
                            c.T6 = 2148466688;
                        } else {
                            c.T6 = 2148466688;
                            // Hit on +Z: the first triple becomes (x', y', ez) and the second
                            // (end.x, end.y, ez + 4), with the normal (0, 0, 4096). L11 writes the
                            // second triple's Z twice, and ez + 4 is what remains.
                            c.V0 = (uint)((short)a.ReadU16(c.GP + 1240));
                            a.WriteU32(c.T5 - 7512, c.A3);
                            a.WriteU32(c.S7 + 4, c.A2);
                            a.WriteU32(c.S7 + 8, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1));
                            a.WriteU32(c.T4 - 7544, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
                            a.WriteU32(c.S6 + 4, c.V0);
                            c.V1 = (uint)((short)a.ReadU16(c.A1 + 4));
                            c.V0 = 4096;
                            a.WriteU32(c.S7 + 8, c.T0);
                            a.WriteU32(c.T6 - 7528, 0);
                            a.WriteU32(c.FP + 8, c.V0);
                            c.V0 = c.T0 + 4;
                            goto L11;
                        }
                    }
                }
            }
        }
        // No positive face was hit, so the bounds are negated for the three negative faces; for
        // example, ex = 100 becomes −100.
        c.V0 = a.ReadU16(c.S0 + 34);
        c.V1 = 0 - c.V0;
        a.WriteU16(c.GP + 1220, (ushort)c.V1);
        c.V0 = a.ReadU16(c.S0 + 36);
        c.V0 = 0 - c.V0;
        a.WriteU16(c.GP + 1222, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 38);
        c.A0 = (uint)((short)a.ReadU16(c.GP + 1228));
        c.V0 = 0 - c.V0;
        a.WriteU16(c.GP + 1224, (ushort)c.V0);
        long y, z;
        // −X face: it needs a positive X delta, the end reaching −ex (dx ≥ −ex − x) and the start
        // at or below −ex; t is computed as before with the negated bound.
        if ((int)c.A0 <= 0) {
            c.V0 = c.V1 << 16;
        } else {
            c.V0 = c.V1 << 16;
            c.V1 = (uint)((short)a.ReadU16(c.S1));
            c.A3 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A3 - c.V1;
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((short)a.ReadU16(c.A1));
                    c.V0 = c.A3 - c.V0;
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0) {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.GP + 1230));
                    y = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)y;
                    c.HI = (uint)(y >> 32);
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.GP + 1232));
                    z = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)z;
                    c.HI = (uint)(z >> 32);
                    c.A0 = a.ReadU16(c.A1 + 2);
                    c.V0 = (uint)((int)c.V1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    a.WriteU16(c.GP + 1238, (ushort)c.A0);
                    c.A0 = c.A0 << 16;
                    c.T0 = (uint)((int)c.A0 >> 16);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V1 = a.ReadU16(c.A1 + 4);
                    c.A2 = c.LO;
                    c.V0 = (uint)((int)c.A2 >> 12);
                    c.A2 = c.V1 + c.V0;
                    c.V0 = c.T0 ^ c.A0;
                    a.WriteU16(c.GP + 1240, (ushort)c.A2);
                    c.V1 = a.ReadU16(c.S0 + 36);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V1 != 0) {
                        c.V0 = c.A2 << 16;
                    } else {
                        c.V0 = c.A2 << 16;
                        c.A2 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.A2 ^ c.V0;
                        c.A0 = a.ReadU16(c.S0 + 38);
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.A0 != 0) {
                            c.T6 = 2148466688;
                        } else {
                            c.T6 = 2148466688;
                            c.V0 = (uint)((short)a.ReadU16(c.GP + 1236));
                            a.WriteU32(c.S7 + 4, c.T0);
                            a.WriteU32(c.S7 + 8, c.A2);
                            a.WriteU32(c.T5 - 7512, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1));
                            a.WriteU32(c.T4 - 7544, c.V0);
                            c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
                            a.WriteU32(c.S6 + 4, c.V0);
                            c.V1 = (uint)((short)a.ReadU16(c.A1 + 4));
                            // Hit on −X: the first triple becomes (−ex, y', z') and the second
                            // (−ex − 4, end.y, end.z), with the normal (−4096, 0, 0).
                            c.V0 = c.A3 - 4;
                            a.WriteU32(c.T4 - 7544, c.V0);
                            c.V0 = 4294963200;
                            a.WriteU32(c.T5 - 7512, c.A3);
                            a.WriteU32(c.T6 - 7528, c.V0);
                            a.WriteU32(c.FP + 4, 0);
                            goto L9;
                        }
                    }
                }
            }
        }
        // −Y face, needing a positive Y delta; every failed check jumps to L10 for the −Z face.
        c.A0 = (uint)((short)a.ReadU16(c.GP + 1230));
        c.A2 = 2148466688;
        c.A2 = c.A2 - 9566;
        if ((int)c.A0 <= 0) {
            goto L10;
        }
        c.A3 = (uint)((short)a.ReadU16(c.GP + 1222));
        c.V1 = (uint)((short)a.ReadU16(c.S1 + 2));
        c.V0 = c.A3 - c.V1;
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
            goto L10;
        }
        c.V0 = (uint)((int)c.A3 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            goto L10;
        }
        c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
        c.V0 = c.A3 - c.V0;
        c.V0 = c.V0 << 12;
        if (c.A0 != 0) {
            if (c.V0 == 2147483648 && c.A0 == 4294967295) {
                c.LO = 2147483648;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        }
        c.A0 = c.LO;
        c.V0 = (uint)((short)a.ReadU16(c.A2 - 2));
        long @as = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)@as;
        c.HI = (uint)(@as >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)((short)a.ReadU16(c.GP + 1232));
        long by = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)by;
        c.HI = (uint)(by >> 32);
        c.A0 = a.ReadU16(c.A1);
        c.V0 = (uint)((int)c.V1 >> 12);
        c.A0 = c.A0 + c.V0;
        a.WriteU16(c.GP + 1236, (ushort)c.A0);
        c.A0 = c.A0 << 16;
        c.T0 = (uint)((int)c.A0 >> 16);
        c.A0 = (uint)((int)c.A0 >> 31);
        c.V1 = a.ReadU16(c.A1 + 4);
        c.A2 = c.LO;
        c.V0 = (uint)((int)c.A2 >> 12);
        c.A2 = c.V1 + c.V0;
        c.V0 = c.T0 ^ c.A0;
        a.WriteU16(c.GP + 1240, (ushort)c.A2);
        c.V1 = a.ReadU16(c.S0 + 34);
        c.V0 = c.V0 - c.A0;
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 != 0) {
            c.V0 = c.A2 << 16;
            goto L10;
        }
        c.V0 = c.A2 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.A2 ^ c.V0;
        c.A0 = a.ReadU16(c.S0 + 38);
        c.V1 = c.V1 - c.V0;
        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.A0 != 0) {
            c.T6 = 2148466688;
            goto L10;
        }
        c.T6 = 2148466688;
        // Hit on −Y: the first triple becomes (x', −ey, z') and the second (end.x, −ey − 4,
        // end.z). L8 and L9 then store the normal (0, −4096, 0).
        c.V0 = (uint)((short)a.ReadU16(c.GP + 1238));
        a.WriteU32(c.T5 - 7512, c.T0);
        a.WriteU32(c.S7 + 8, c.A2);
        a.WriteU32(c.S7 + 4, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.A1));
        a.WriteU32(c.T4 - 7544, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
        a.WriteU32(c.S6 + 4, c.V0);
        c.V1 = (uint)((short)a.ReadU16(c.A1 + 4));
        c.V0 = c.A3 - 4;
        a.WriteU32(c.S7 + 4, c.A3);
        a.WriteU32(c.S6 + 4, c.V0);
        c.V0 = 4294963200;
        // Tail shared by both Y-face hits: the normal's X is zero and its Y comes in V0.
        L8: ;
        a.WriteU32(c.T6 - 7528, 0);
        a.WriteU32(c.FP + 4, c.V0);
        // Tail shared by the X and Y hits: the normal's Z is cleared and the second triple's Z
        // becomes end.z.
        L9: ;
        a.WriteU32(c.FP + 8, 0);
        a.WriteU32(c.S6 + 8, c.V1);
        goto L12;
        // −Z face, needing a positive Z delta. Each failure goes to L12 or L13 and leaves the
        // default triples in place.
        L10: ;
        c.V1 = (uint)((short)a.ReadU16(c.GP + 1232));
        c.A2 = 2148466688;
        c.A2 = c.A2 - 9564;
        if ((int)c.V1 <= 0) {
            // A0 = S0 here already serves as the first argument of the transform calls at L13.
            c.A0 = c.S0;
            goto L13;
        }
        c.A0 = c.S0;
        c.T0 = (uint)((short)a.ReadU16(c.GP + 1224));
        c.A0 = (uint)((short)a.ReadU16(c.S1 + 4));
        c.V0 = c.T0 - c.A0;
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
            goto L12;
        }
        c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0) {
            c.A0 = c.S0;
            goto L13;
        }
        c.A0 = c.S0;
        c.V0 = (uint)((short)a.ReadU16(c.A1 + 4));
        c.V0 = c.T0 - c.V0;
        c.V0 = c.V0 << 12;
        if (c.V1 != 0) {
            if (c.V0 == 2147483648 && c.V1 == 4294967295) {
                c.LO = 2147483648;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.A0 = c.LO;
        c.V0 = (uint)((short)a.ReadU16(c.A2 - 4));
        long @do = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)@do;
        c.HI = (uint)(@do >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)((short)a.ReadU16(c.GP + 1230));
        long dx = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)dx;
        c.HI = (uint)(dx >> 32);
        c.A0 = a.ReadU16(c.A1);
        c.V0 = (uint)((int)c.V1 >> 12);
        c.A0 = c.A0 + c.V0;
        a.WriteU16(c.GP + 1236, (ushort)c.A0);
        c.A0 = c.A0 << 16;
        c.A3 = (uint)((int)c.A0 >> 16);
        c.A0 = (uint)((int)c.A0 >> 31);
        c.V1 = a.ReadU16(c.A1 + 2);
        c.A2 = c.LO;
        c.V0 = (uint)((int)c.A2 >> 12);
        c.A2 = c.V1 + c.V0;
        c.V0 = c.A3 ^ c.A0;
        a.WriteU16(c.GP + 1238, (ushort)c.A2);
        c.V1 = a.ReadU16(c.S0 + 34);
        c.V0 = c.V0 - c.A0;
        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V1 != 0) {
            c.A0 = c.S0;
            goto L13;
        }
        c.A0 = c.S0;
        c.V0 = c.A2 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.V1 = c.A2 ^ c.V0;
        c.A0 = a.ReadU16(c.S0 + 36);
        c.V1 = c.V1 - c.V0;
        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.A0 != 0) {
            c.A0 = c.S0;
            goto L13;
        }
        c.A0 = c.S0;
        // Hit on −Z: the first triple becomes (x', y', −ez) and the second (end.x, end.y, −ez −
        // 4), with the normal (0, 0, −4096).
        c.V0 = (uint)((short)a.ReadU16(c.GP + 1240));
        a.WriteU32(c.T5 - 7512, c.A3);
        a.WriteU32(c.S7 + 4, c.A2);
        a.WriteU32(c.S7 + 8, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.A1));
        a.WriteU32(c.T4 - 7544, c.V0);
        c.V0 = (uint)((short)a.ReadU16(c.A1 + 2));
        c.T6 = 2148466688;
        a.WriteU32(c.S6 + 4, c.V0);
        c.V1 = (uint)((short)a.ReadU16(c.A1 + 4));
        c.V0 = 4294963200;
        a.WriteU32(c.S7 + 8, c.T0);
        a.WriteU32(c.T6 - 7528, 0);
        a.WriteU32(c.FP + 8, c.V0);
        c.V0 = c.T0 - 4;
        // Tail shared by both Z hits: the normal's Y is cleared, and the later store to S6+8
        // leaves the face coordinate pushed 4 further out.
        L11: ;
        a.WriteU32(c.FP + 4, 0);
        a.WriteU32(c.S6 + 8, c.V1);
        a.WriteU32(c.S6 + 8, c.V0);
        L12: ;
        c.A0 = c.S0;
        L13: ;
        c.A1 = c.S7;
        c.A2 = c.S7;
        // T4 and T5 hold bases needed after the calls and are temporaries under the MIPS calling
        // convention, so they are spilled to SP+32/36 around each call.
        a.WriteU32(c.SP + 32, c.T4);
        a.WriteU32(c.SP + 36, c.T5);
        c.RA = 2147704464;
        // Each triple is passed to func_800A8948 together with S0, using the same address as both
        // A1 and A2.
        func_800A8948(c, m);
        c.A0 = c.S0;
        c.A1 = c.S6;
        c.A2 = c.S6;
        c.RA = 2147704480;
        func_800A8948(c, m);
        c.A0 = c.S0;
        c.A1 = c.FP;
        c.A2 = c.FP;
        c.RA = 2147704496;
        func_800A8948(c, m);
        // The three normal components are copied into S5+0..4 as halfwords.
        c.T6 = 2148466688;
        c.V0 = a.ReadU16(c.T6 - 7528);
        a.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = a.ReadU16(c.FP + 4);
        a.WriteU16(c.S5 + 2, (ushort)c.V0);
        c.V0 = a.ReadU16(c.FP + 8);
        c.V1 = (uint)((short)a.ReadU16(c.S5 + 2));
        a.WriteU16(c.S5 + 4, (ushort)c.V0);
        c.T4 = a.ReadU32(c.SP + 32);
        c.T5 = a.ReadU32(c.SP + 36);
        // Only a negative Y normal continues into the table check. Its negation is clamped to
        // [−4096, 4096] and offset by 4096 to index a halfword table. Example: −4096 gives index
        // 8192, byte offset 16384.
        if ((int)c.V1 >= 0) {
            c.V1 = 0 - c.V1;
        } else {
            c.V1 = 0 - c.V1;
            c.V0 = 2148401152;
            c.A0 = c.V0 + 21148;
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                c.V1 = 4294963200;
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            if (c.V0 != 0) {
                c.V0 = c.V1 + 4096;
            } else {
                c.V0 = c.V1 + 4096;
                c.V1 = 4096;
                c.V0 = c.V1 + 4096;
            }
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)((short)a.ReadU16(c.V0));
            // Table values below 512 trigger a search for a free slot in the record at SP+16;
            // without a record nothing more happens here.
            c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
            if (c.V0 != 0) {
                c.T6 = a.ReadU32(c.SP + 16);
                if (c.T6 != 0) {
                    // Two slots are tried: the word at record+56 first, then record+52. A1 starts
                    // at record+4 and steps back by 4, and S0 goes into the first zero slot via
                    // L14.
                    c.A0 = 1;
                    c.A1 = c.T6 + 4;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = c.A1;
                        c.V0 = a.ReadU32(c.V1 + 52);
                        if (c.V0 == 0) {
                            c.A0 = c.A0 - 1;
                            goto L14;
                        }
                        c.A0 = c.A0 - 1;
                        // A0 counts the slots left to try; once both are taken the search falls
                        // through to the copy below.
                        if ((int)c.A0 < 0) {
                            break;
                        }
                        c.A1 = c.V1 - 4;
                    }
                    c.A1 = c.V1 - 4;
                }
            }
        }
        // S5+8..12 receives the first triple plus the offsets at S0+20/24/28, and S5+16..20
        // receives the second triple plus the same offsets. The halfword sums wrap at 16 bits.
        c.V0 = a.ReadU16(c.T5 - 7512);
        c.V1 = a.ReadU16(c.S0 + 20);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S5 + 8, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S7 + 4);
        c.V1 = a.ReadU16(c.S0 + 24);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S5 + 10, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S7 + 8);
        c.V1 = a.ReadU16(c.S0 + 28);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S5 + 12, (ushort)c.V0);
        c.V0 = a.ReadU16(c.T4 - 7544);
        c.V1 = a.ReadU16(c.S0 + 20);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S5 + 16, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S6 + 4);
        c.V1 = a.ReadU16(c.S0 + 24);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S5 + 18, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S6 + 8);
        c.V1 = a.ReadU16(c.S0 + 28);
        // The current box object pointer is recorded at S5+24.
        a.WriteU32(c.S5 + 24, c.S0);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S5 + 20, (ushort)c.V0);
        c.T6 = a.ReadU32(c.SP + 16);
        // Without a record at SP+16 the method returns 0 after this single pass.
        if (c.T6 == 0) {
            c.S3 = 2148466688;
            goto L16;
        }
        c.S3 = 2148466688;
        // func_80034654 receives the record and the halfwords at S3−7416 and S2+2. Its result is
        // saved at S4+24 and, when non-zero, becomes S0 for the next pass.
        c.S2 = c.S3 - 7416;
        c.A1 = a.ReadU16(c.S3 - 7416);
        c.A2 = a.ReadU16(c.S2 + 2);
        c.A0 = c.T6;
        a.WriteU32(c.SP + 32, c.T4);
        a.WriteU32(c.SP + 36, c.T5);
        c.RA = 2147704840;
        func_80034654(c, m);
        c.A0 = c.V0;
        c.V0 = 2148466688;
        c.S4 = c.V0 - 7384;
        a.WriteU32(c.S4 + 24, c.A0);
        c.T4 = a.ReadU32(c.SP + 32);
        c.T5 = a.ReadU32(c.SP + 36);
        if (c.A0 == 0) {
            c.S0 = c.A0;
            goto L16;
        }
        c.S0 = c.A0;
        // The next start vector is (S2+24/26/28) minus the new object's +20/24/28. The X
        // difference is written through GP+1244 and the Y and Z differences to S1+2 and S1+4, then
        // func_800A4588 processes S1 in place.
        c.S1 = 2148466688;
        c.S1 = c.S1 - 9552;
        c.V0 = a.ReadU16(c.S2 + 24);
        c.V1 = a.ReadU16(c.S0 + 20);
        c.A1 = c.S1;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.GP + 1244, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S2 + 26);
        c.V1 = a.ReadU16(c.S0 + 24);
        c.A2 = c.S1;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.S1 + 2, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S2 + 28);
        c.T6 = a.ReadU32(c.SP + 20);
        c.V1 = a.ReadU16(c.S0 + 28);
        // The pass counter at SP+20 grows by one per follow-up pass, and the loop ends once it
        // reaches 2 or more.
        c.T6 = c.T6 + 1;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 20, c.T6);
        a.WriteU16(c.S1 + 4, (ushort)c.V0);
        a.WriteU32(c.SP + 32, c.T4);
        a.WriteU32(c.SP + 36, c.T5);
        c.RA = 2147704960;
        func_800A4588(c, m);
        c.T6 = a.ReadU32(c.SP + 20);
        c.T4 = a.ReadU32(c.SP + 32);
        c.T5 = a.ReadU32(c.SP + 36);
        c.V0 = (uint)((int)c.T6 < 2 ? 1 : 0);
        if (c.V0 == 0) {
            break;
        }
        // The next pass uses S2+16 as its end vector A1.
        c.A1 = c.S2 + 16;
    }
    // After the final pass, func_800344A0 receives S4, the halfwords at S3−7416 and S2+2, and a
    // pointer 120 bytes into the structure found at +128 of the pointer stored at 528482304+164.
    c.A1 = c.S2 + 16;
    c.A1 = c.S4;
    c.V0 = 528482304;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.A2 = a.ReadU16(c.S3 - 7416);
    c.A0 = a.ReadU32(c.V0 + 128);
    c.A3 = a.ReadU16(c.S2 + 2);
    c.A0 = c.A0 + 120;
    c.RA = 2147705016;
    func_800344A0(c, m);
    c.V1 = 1;
    // A result of 1 takes S5+16 and S5+20 from +36 and +44 of that outer pointer. Any other result
    // takes them from +120 and +124 of the structure at +128.
    if (c.V0 == c.V1) {
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = a.ReadU16(c.V0 + 36);
        a.WriteU16(c.S5 + 16, (ushort)c.V1);
        c.V0 = a.ReadU16(c.V0 + 44);
        a.WriteU16(c.S5 + 20, (ushort)c.V0);
    } else {
        c.V1 = 528482304;
        c.V1 = a.ReadU32(c.V1 + 164);
        c.V0 = a.ReadU32(c.V1 + 128);
        c.V0 = a.ReadU16(c.V0 + 120);
        a.WriteU16(c.S5 + 16, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 128);
        c.V0 = a.ReadU16(c.V0 + 124);
        a.WriteU16(c.S5 + 20, (ushort)c.V0);
    }
    c.A1 = 528482304;
    c.A1 = a.ReadU32(c.A1 + 164);
    c.A0 = a.ReadU32(c.A1 + 128);
    // S5+18 gets the halfword at +158 of the inner structure when it is below the one at +122;
    // otherwise L15 uses the halfword at +40 of the outer pointer.
    c.V1 = (uint)((short)a.ReadU16(c.A0 + 122));
    c.V0 = (uint)((short)a.ReadU16(c.A0 + 158));
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    c.V1 = a.ReadU16(c.A0 + 158);
    if (c.V0 == 0) {
        goto L15;
    }
    a.WriteU16(c.S5 + 18, (ushort)c.V1);
    goto L16;
    // Reached from the slot search with A1 on the free slot. S0 is stored there, and the return
    // value is 2 if no follow-up pass has run (SP+20 is 0) and 0 otherwise.
    L14: ;
    a.WriteU32(c.A1 + 52, c.S0);
    c.T6 = a.ReadU32(c.SP + 20);
    c.V0 = (uint)(c.T6 < 1 ? 1 : 0);
    c.V0 = c.V0 << 1;
    goto L17;
    L15: ;
    c.V0 = a.ReadU16(c.A1 + 40);
    a.WriteU16(c.S5 + 18, (ushort)c.V0);
    // Regular exit value 0.
    L16: ;
    c.V0 = 0;
    L17: ;
    // Restores RA, FP and S0–S7 from SP+40..76 and frees the 80-byte frame, so the caller sees its
    // registers unchanged apart from the return value in V0.
    c.RA = a.ReadU32(c.SP + 76);
    c.FP = a.ReadU32(c.SP + 72);
    c.S7 = a.ReadU32(c.SP + 68);
    c.S6 = a.ReadU32(c.SP + 64);
    c.S5 = a.ReadU32(c.SP + 60);
    c.S4 = a.ReadU32(c.SP + 56);
    c.S3 = a.ReadU32(c.SP + 52);
    c.S2 = a.ReadU32(c.SP + 48);
    c.S1 = a.ReadU32(c.SP + 44);
    c.S0 = a.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}
    }
}
