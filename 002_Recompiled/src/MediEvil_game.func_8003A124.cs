/*
 * Finds where the segment between two 3-word points crosses a face of an axis-aligned box and
 * writes the two resulting endpoints, offset by an S4 triple, as halfwords at S5. On entry A3
 * points at the box: signed halfwords x at 0 and 32, y at 2 and 18, z at 4 and 12. T2 and T3 point
 * at the two points, S4 at a record whose halfwords at 20, 24 and 28 are added, and S5 at the
 * output. The direction D = T2 − T3 and two result points P and Q live at fixed globals (base −
 * 6596, base − 6564, base − 6580). The six faces are tried in a fixed order: max x, max y, max z,
 * then min x, min y, min z. The first face whose plane lies between the endpoints and whose
 * crossing falls inside the other two bounds sets P and Q and jumps to L4; if none qualifies, P
 * and Q stay copies of T3.
 */
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        // Function signature for func_8003A124
        [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A124(CpuContext c, IMemory m)
    {
    // All reads and writes go through the concrete PSMemory; the cast throws InvalidCastException
    // if m is some other IMemory implementation.
    PSMemory a = (PSMemory) m;

// T3's x word is overwritten with the box's max x plus one before anything reads it, so D.x and
// every later T3.x use see maxX + 1 (maxX 100 gives 101).
c.V0 = unchecked((uint)(short)a.ReadU16(c.A3+32u));
c.V0=c.V0+1u;
a.WriteU32(c.T3, c.V0);
// D = T2 − T3 is stored word by word at base − 6596; A1, T6 and T4 keep D.x, D.y and D.z in
// registers for the max-x test only.
c.A0=a.ReadU32(c.T2);
c.V0=a.ReadU32(c.T3);
c.V1=2148466688u;
c.A1=c.A0-c.V0;
a.WriteU32(c.V1-6596u, c.A1);
c.A0=a.ReadU32(c.T2+4u);
c.V0=a.ReadU32(c.T3+4u);
c.V1=c.V1-6596u;
c.T6=c.A0-c.V0;
a.WriteU32(c.V1+4u, c.T6);
c.A0=a.ReadU32(c.T2+8u);
c.V0=a.ReadU32(c.T3+8u);
c.T4=c.A0-c.V0;
a.WriteU32(c.V1+8u, c.T4);
// P (base − 6564) and Q (base − 6580) start as copies of T3 and keep those values through L4 if no
// face produces a hit.
c.V0=a.ReadU32(c.T3);
c.T7=2148466688u;
a.WriteU32(c.T7-6564u, c.V0);
c.V0=a.ReadU32(c.T3+4u);
c.T0=c.T7-6564u;
a.WriteU32(c.T0+4u, c.V0);
c.V0=a.ReadU32(c.T3+8u);
a.WriteU32(c.T0+8u, c.V0);
c.V0=a.ReadU32(c.T3);
c.T5=2148466688u;
a.WriteU32(c.T5-6580u, c.V0);
c.V0=a.ReadU32(c.T3+4u);
c.T1=c.T5-6580u;
a.WriteU32(c.T1+4u, c.V0);
c.V0=a.ReadU32(c.T3+8u);
a.WriteU32(c.T1+8u, c.V0);
// The max corner is stored at GP+1300, +1302 and +1304; each face test reads its plane back from
// these halfwords, and the min corner replaces them before the second three tests. V1 keeps max x
// for the test below.
c.V1=a.ReadU16(c.A3+32u);
a.WriteU16((uint)(c.GP+1300u), (ushort)c.V1);
c.V0=a.ReadU16(c.A3+18u);
a.WriteU16((uint)(c.GP+1302u), (ushort)c.V0);
c.V0=a.ReadU16(c.A3+12u);
a.WriteU16((uint)(c.GP+1304u), (ushort)c.V0);
    // Max-x face, tried only when D.x is negative, meaning T2 lies at smaller x than the adjusted
    // T3.
    if ((int)c.A1 >= 0) {
        c.V0 = c.V1 << 16;
    } else {
        // The shift pair sign-extends the 16-bit bound, giving the plane coordinate A2.
        c.V0 = c.V1 << 16;
        c.V1 = a.ReadU32(c.T3);
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.A2 - c.V1;
        // Skips when plane − T3.x < D.x, which without overflow means T2.x > plane. The next test
        // skips when T3.x < plane, so a crossing is computed only for T2.x ≤ plane ≤ T3.x.
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                // t = ((plane − T2.x) << 12) / D.x is a fraction with 12 fractional bits. With D.x
                // < 0 it is zero or negative, so it steps from T2 back toward T3.
                c.V0 = a.ReadU32(c.T2);
                c.V0 = c.A2 - c.V0;
                c.V0 = c.V0 << 12;
                // D.x is strictly negative here, so the zero-divisor branch, which would leave LO
                // unchanged, is not taken. The 0x80000000 / −1 pair is handled by hand because C#
                // integer division throws OverflowException for it.
                if (c.A1 != 0u) {
                    if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                    }
                }
                c.A0 = c.LO;
                // Only the low 32 bits of each product are kept, and the later >> 12 drops the
                // fraction. Example: box [0,100] on all axes, T2 = (50,20,30), T3 = (·,40,30).
                // Then T3.x = 101, D = (−51,−20,0), t = 204800 / −51 = −4015, y = 20 + (80300 >>
                // 12) = 39, z = 30.
                long product1 = (long)(int)c.A0 * (long)(int)c.T6;
                c.LO = (uint)product1;
                c.HI = (uint)(product1 >> 32);
                c.T6 = c.LO;
                long product2 = (long)(int)c.A0 * (long)(int)c.T4;
                c.LO = (uint)product2;
                c.HI = (uint)(product2 >> 32);
                // The crossing y is T2.y's halfword plus the scaled step, stored truncated to 16
                // bits at GP+1310. The shift pair re-sign-extends it, so the bound tests compare
                // the wrapped value.
                c.V1 = a.ReadU16(c.T2 + 4u);
                c.V0 = (uint)((int)c.T6 >> 12);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.GP + 1310u, (ushort)c.V1);
                c.V1 = c.V1 << 16;
                c.A0 = a.ReadU16(c.T2 + 8u);
                c.A1 = c.LO;
                c.V0 = (uint)((int)c.A1 >> 12);
                c.A0 = c.A0 + c.V0;
                a.WriteU16(c.GP + 1312u, (ushort)c.A0);
                // The crossing must satisfy minY ≤ y ≤ maxY (A3+2, A3+18) and minZ ≤ z ≤ maxZ
                // (A3+4, A3+12), both ends inclusive. Any failure falls through to the max-y face.
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 2u);
                c.A1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 18u);
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V1 = c.A0 << 16;
                    } else {
                        c.V1 = c.A0 << 16;
                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 4u);
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 12u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                // Hit on the max-x face. Once the stores below finish, P = (maxX +
                                // 8, y, z) and Q = (maxX + 8, T2.y, T2.z); in the example P =
                                // (108, 39, 30) and Q = (108, 20, 30).
                                c.V0 = 2148466688u;
                                c.V0 = c.V0 - 9486u;
                                c.V0 = (uint)(short)a.ReadU16(c.V0 - 2u);
                                a.WriteU32(c.T0 + 4u, c.A1);
                                a.WriteU32(c.T0 + 8u, c.V1);
                                a.WriteU32(c.T7 - 6564u, c.V0);
                                c.V0 = a.ReadU32(c.T2);
                                a.WriteU32(c.T5 - 6580u, c.V0);
                                c.V0 = a.ReadU32(c.T2 + 4u);
                                a.WriteU32(c.T1 + 4u, c.V0);
                                c.V1 = a.ReadU32(c.T2 + 8u);
                                // Both x words get plane + 8, placing P and Q eight units past the
                                // max-x face.
                                c.V0 = c.A2 + 8u;
                                a.WriteU32(c.T7 - 6564u, c.V0);
                                a.WriteU32(c.T5 - 6580u, c.V0);
                                a.WriteU32(c.T1 + 8u, c.V1);
                                // A hit skips the remaining five faces.
                                goto L4;
                            }
                        }
                    }
                }
            }
        }
    }
    // Max-y face. A1 and T0 are reloaded as the global base because the max-x path used A1 for D.x
    // and the crossing.
    c.A1 = 2148466688u;
    c.T0 = c.A1 - 6596u;
    c.A0 = a.ReadU32(c.T0 + 4u);
    // Same scheme on y: needs D.y < 0 and T2.y ≤ maxY ≤ T3.y, with the plane read back from
    // GP+1302.
    if ((int)c.A0 < 0) {
        c.A2 = (uint)(short)a.ReadU16(c.GP + 1302u);
        c.V1 = a.ReadU32(c.T3 + 4u);
        c.V0 = c.A2 - c.V1;
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.T2 + 4u);
                c.V0 = c.A2 - c.V0;
                c.V0 = c.V0 << 12;
                if (c.A0 != 0u) {
                    if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                // D.x and D.z are re-read from the global D because the registers that held them
                // have been reused. The crossing x goes to GP+1308 and z to GP+1312.
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.A1 - 6596u);
                long product3 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product3;
                c.HI = (uint)(product3 >> 32);
                c.T1 = c.LO;
                c.V0 = a.ReadU32(c.T0 + 8u);
                long product4 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product4;
                c.HI = (uint)(product4 >> 32);
                c.V1 = a.ReadU16(c.T2);
                c.V0 = (uint)((int)c.T1 >> 12);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.GP + 1308u, (ushort)c.V1);
                c.V1 = c.V1 << 16;
                c.A0 = a.ReadU16(c.T2 + 8u);
                c.A1 = c.LO;
                c.V0 = (uint)((int)c.A1 >> 12);
                c.A0 = c.A0 + c.V0;
                a.WriteU16(c.GP + 1312u, (ushort)c.A0);
                // The crossing x must lie in [A3+0, A3+32] and z in [A3+4, A3+12].
                c.V0 = (uint)(short)a.ReadU16(c.A3);
                c.A1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 32u);
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 = c.A0 << 16;
                    } else {
                        c.V1 = c.A0 << 16;
                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 4u);
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 12u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.A0 = 2148466688u;
                            } else {
                                c.A0 = 2148466688u;
                                // Hit: P.x and P.z are stored and Q takes T2.x and T2.y. L1 then
                                // sets P.y = Q.y = maxY + 8 and Q.z = T2.z.
                                c.V0 = (uint)(short)a.ReadU16(c.GP + 1310u);
                                a.WriteU32(c.A0 - 6564u, c.A1);
                                c.A0 = c.A0 - 6564u;
                                a.WriteU32(c.A0 + 8u, c.V1);
                                a.WriteU32(c.A0 + 4u, c.V0);
                                c.V1 = a.ReadU32(c.T2);
                                c.V0 = 2148466688u;
                                a.WriteU32(c.V0 - 6580u, c.V1);
                                c.V1 = a.ReadU32(c.T2 + 4u);
                                c.V0 = c.V0 - 6580u;
                                a.WriteU32(c.V0 + 4u, c.V1);
                                c.A1 = a.ReadU32(c.T2 + 8u);
                                c.V1 = c.A2 + 8u;
                                goto L1;
                            }
                        }
                    }
                }
                // Reached when a computed crossing missed the box. A1 held the crossing x, and the
                // max-z test reads D.x through A1 − 6596, so the base is restored.
                c.A1 = 2148466688u;
                c.T0 = c.A1 - 6596u;
            }
        }
    }
    c.A0 = a.ReadU32(c.T0 + 8u);
    // Max-z face: needs D.z < 0 and T2.z ≤ maxZ ≤ T3.z. Crossing x and y go to GP+1308 and
    // GP+1310.
    if ((int)c.A0 < 0) {
        c.A2 = (uint)(short)a.ReadU16(c.GP + 1304u);
        c.V1 = a.ReadU32(c.T3 + 8u);
        c.V0 = c.A2 - c.V1;
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.T2 + 8u);
                c.V0 = c.A2 - c.V0;
                c.V0 = c.V0 << 12;
                if (c.A0 != 0u) {
                    if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.A1 - 6596u);
                long product5 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product5;
                c.HI = (uint)(product5 >> 32);
                c.T1 = c.LO;
                c.V0 = a.ReadU32(c.T0 + 4u);
                long product6 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product6;
                c.HI = (uint)(product6 >> 32);
                c.V1 = a.ReadU16(c.T2);
                c.V0 = (uint)((int)c.T1 >> 12);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.GP + 1308u, (ushort)c.V1);
                c.V1 = c.V1 << 16;
                c.A0 = a.ReadU16(c.T2 + 4u);
                c.A1 = c.LO;
                c.V0 = (uint)((int)c.A1 >> 12);
                c.A0 = c.A0 + c.V0;
                a.WriteU16(c.GP + 1310u, (ushort)c.A0);
                // The crossing x must lie in [A3+0, A3+32] and y in [A3+2, A3+18].
                c.V0 = (uint)(short)a.ReadU16(c.A3);
                c.A1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 32u);
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V1 = c.A0 << 16;
                    } else {
                        c.V1 = c.A0 << 16;
                        c.V0 = (uint)(short)a.ReadU16(c.A3 + 2u);
                        c.A0 = (uint)((int)c.V1 >> 16);
                        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 18u);
                            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V1 = 2148466688u;
                            } else {
                                c.V1 = 2148466688u;
                                // Hit: P.x and P.y are stored and Q takes T2.x and T2.y. L3 then
                                // sets P.z to maxZ + 8, and its second store to Q.z leaves Q.z at
                                // maxZ + 8 as well.
                                c.V0 = (uint)(short)a.ReadU16(c.GP + 1312u);
                                a.WriteU32(c.V1 - 6564u, c.A1);
                                c.V1 = c.V1 - 6564u;
                                a.WriteU32(c.V1 + 4u, c.A0);
                                a.WriteU32(c.V1 + 8u, c.V0);
                                c.A0 = a.ReadU32(c.T2);
                                c.V0 = 2148466688u;
                                a.WriteU32(c.V0 - 6580u, c.A0);
                                c.A0 = a.ReadU32(c.T2 + 4u);
                                c.V0 = c.V0 - 6580u;
                                a.WriteU32(c.V0 + 4u, c.A0);
                                c.A1 = a.ReadU32(c.T2 + 8u);
                                c.A0 = c.A2 + 8u;
                                goto L3;
                            }
                        }
                    }
                }
            }
        }
    }
    // No max face produced a hit, so the bound halfwords switch to the min corner (A3+0, +2, +4)
    // and the three tests repeat for positive directions.
    c.V1 = a.ReadU16(c.A3);
    a.WriteU16(c.GP + 1300u, (ushort)c.V1);
    c.V0 = a.ReadU16(c.A3 + 2u);
    a.WriteU16(c.GP + 1302u, (ushort)c.V0);
    c.V0 = a.ReadU16(c.A3 + 4u);
    a.WriteU16(c.GP + 1304u, (ushort)c.V0);
    c.V0 = 2148466688u;
    c.A0 = a.ReadU32(c.V0 - 6596u);
    // Min-x face: needs D.x > 0, with D.x re-read from memory since A1 no longer holds it.
    if ((int)c.A0 <= 0) {
        c.A1 = c.V0 - 6596u;
    } else {
        c.A1 = c.V0 - 6596u;
        c.V0 = c.V1 << 16;
        c.V1 = a.ReadU32(c.T3);
        c.T0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.T0 - c.V1;
        // Skips when D.x < minX − T3.x, meaning T2.x < minX, then when minX < T3.x. So the
        // crossing is computed only for T3.x ≤ minX ≤ T2.x.
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.T2);
                c.V0 = c.T0 - c.V0;
                c.V0 = c.V0 << 12;
                // D.x is strictly positive on this path, so the divisor is never zero.
                if (c.A0 != 0u) {
                    if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A0);
                        c.HI = (uint)((int)c.V0 % (int)c.A0);
                    }
                }
                // t is zero or positive here, and the y and z crossings are built exactly as for
                // the max-x face.
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.A1 + 4u);
                long product7 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product7;
                c.HI = (uint)(product7 >> 32);
                c.T1 = c.LO;
                c.V0 = a.ReadU32(c.A1 + 8u);
                long product8 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product8;
                c.HI = (uint)(product8 >> 32);
                c.V1 = a.ReadU16((uint)(c.T2 + 4u));
                c.V0 = (uint)((int)c.T1 >> 12);
                c.V1 = c.V1 + c.V0;
                a.WriteU16((uint)(c.GP + 1310u), (ushort)c.V1);
                c.V1 = c.V1 << 16;
                c.A0 = a.ReadU16((uint)(c.T2 + 8u));
                c.A1 = c.LO;
                c.V0 = (uint)((int)c.A1 >> 12);
                c.A0 = c.A0 + c.V0;
                a.WriteU16((uint)(c.GP + 1312u), (ushort)c.A0);
                c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 2u)));
                c.A2 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                // A miss on y jumps to L0 with A1 already reset to the base that L0 subtracts
                // from. The z misses below reach L0 through the reset just before it.
                if (c.V0 != 0u) {
                    c.A1 = 2148466688u;
                    goto L0;
                }
                c.A1 = 2148466688u;
                c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 18u)));
                c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V1 = c.A0 << 16;
                    goto L0;
                }
                c.V1 = c.A0 << 16;
                c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 4u)));
                c.A1 = (uint)((int)c.V1 >> 16);
                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 12u)));
                    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A0 = 2148466688u;
                    } else {
                        // Hit on the min-x face, mirroring max x. The final P = (minX − 8, y, z)
                        // and Q = (minX − 8, T2.y, T2.z).
                        c.A0 = 2148466688u;
                        c.V0 = 2148466688u;
                        c.V0 = c.V0 - 9486u;
                        c.V1 = unchecked((uint)(short)a.ReadU16((uint)(c.V0 - 2u)));
                        c.V0 = c.A0 - 6564u;
                        a.WriteU32((uint)(c.V0 + 4u), c.A2);
                        a.WriteU32((uint)(c.V0 + 8u), c.A1);
                        a.WriteU32((uint)(c.A0 - 6564u), c.V1);
                        c.V0 = a.ReadU32((uint)(c.T2));
                        c.V1 = 2148466688u;
                        a.WriteU32((uint)(c.V1 - 6580u), c.V0);
                        c.V0 = a.ReadU32((uint)(c.T2 + 4u));
                        c.A1 = c.V1 - 6580u;
                        a.WriteU32((uint)(c.A1 + 4u), c.V0);
                        c.A2 = a.ReadU32((uint)(c.T2 + 8u));
                        // Both x words get plane − 8, eight units past the min-x face.
                        c.V0 = c.T0 - 8u;
                        a.WriteU32((uint)(c.A0 - 6564u), c.V0);
                        a.WriteU32((uint)(c.V1 - 6580u), c.V0);
                        a.WriteU32((uint)(c.A1 + 8u), c.A2);
                        goto L4;
                    }
                }
            }
        }
    }
    c.A1 = 2148466688u;
// Min-y face (L0): needs D.y > 0 and T3.y ≤ minY ≤ T2.y. The crossing x goes to GP+1308 and z to
// GP+1312, then they are checked against the x and z bounds.
L0:
    c.T0 = c.A1 - 6596u;
    c.A0 = a.ReadU32((uint)(c.T0 + 4u));
    // D.y ≤ 0 goes straight to the min-z test, which also keeps the divisor below nonzero.
    if ((int)c.A0 <= 0) {
        goto L2;
    }
    c.A2 = (uint)(short)a.ReadU16((uint)(c.GP + 1302u));
    c.V1 = a.ReadU32((uint)(c.T3 + 4u));
    c.V0 = c.A2 - c.V1;
    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        goto L2;
    }
    c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0u) {
        goto L2;
    }
    // t = ((minY − T2.y) << 12) / D.y, using the same fixed-point steps as the other faces.
    c.V0 = a.ReadU32((uint)(c.T2 + 4u));
    c.V0 = c.A2 - c.V0;
    c.V0 = c.V0 << 12;
    if (c.A0 != 0u) {
        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0;
        } else {
            c.LO = (uint)((int)c.V0 / (int)c.A0);
            c.HI = (uint)((int)c.V0 % (int)c.A0);
        }
    }
    c.A0 = c.LO;
    c.V0 = a.ReadU32((uint)(c.A1 - 6596u));
    long product9 = (long)(int)c.A0 * (long)(int)c.V0;
    c.LO = (uint)product9;
    c.HI = (uint)(product9 >> 32);
    c.T1 = c.LO;
    c.V0 = a.ReadU32((uint)(c.T0 + 8u));
    long product10 = (long)(int)c.A0 * (long)(int)c.V0;
    c.LO = (uint)product10;
    c.HI = (uint)(product10 >> 32);
    c.V1 = a.ReadU16((uint)(c.T2));
    c.V0 = (uint)((int)c.T1 >> 12);
    c.V1 = c.V1 + c.V0;
    a.WriteU16((uint)(c.GP + 1308u), (ushort)c.V1);
    c.V1 = c.V1 << 16;
    c.A0 = a.ReadU16((uint)(c.T2 + 8u));
    c.A1 = c.LO;
    c.V0 = (uint)((int)c.A1 >> 12);
    c.A0 = c.A0 + c.V0;
    a.WriteU16((uint)(c.GP + 1312u), (ushort)c.A0);
    // x must lie in [A3+0, A3+32]; each failing test jumps to L2.
    c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3)));
    c.A1 = (uint)((int)c.V1 >> 16);
    if ((int)c.A1 < (int)c.V0) {
        c.V0 = 1u;
        goto L2;
    }
    c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 32u)));
    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V1 = c.A0 << 16;
        goto L2;
    }
    c.V1 = c.A0 << 16;
    // z must lie in [A3+4, A3+12].
    c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 4u)));
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0u) {
        goto L2;
    }
    c.V0 = unchecked((uint)(short)a.ReadU16((uint)(c.A3 + 12u)));
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0u) {
        c.A0 = 2148466688u;
        goto L2;
    }
    // Hit: P.x and P.z are stored, Q takes T2.x and T2.y, and V1 = minY − 8 is the value L1 writes
    // into P.y and Q.y.
    c.A0 = 2148466688u;
    c.V0 = (uint)(short)a.ReadU16((uint)(c.GP + 1310u));
    a.WriteU32((uint)(c.A0 - 6564u), c.A1);
    c.A0 = c.A0 - 6564u;
    a.WriteU32((uint)(c.A0 + 8u), c.V1);
    a.WriteU32((uint)(c.A0 + 4u), c.V0);
    c.V1 = a.ReadU32((uint)(c.T2));
    c.V0 = 2148466688u;
    a.WriteU32((uint)(c.V0 - 6580u), c.V1);
    c.V1 = a.ReadU32((uint)(c.T2 + 4u));
    c.V0 = c.V0 - 6580u;
    a.WriteU32((uint)(c.V0 + 4u), c.V1);
    c.A1 = a.ReadU32((uint)(c.T2 + 8u));
    c.V1 = c.A2 - 8u;
// L1 is shared with the max-y hit. A0 addresses P, V0 addresses Q, V1 holds the face y ± 8, and A1
// holds T2.z for Q.z.
L1:
    a.WriteU32((uint)(c.A0 + 4u), c.V1);
    a.WriteU32((uint)(c.V0 + 4u), c.V1);
    a.WriteU32((uint)(c.V0 + 8u), c.A1);
    goto L4;
// Min-z face (L2): needs D.z > 0 and T3.z ≤ minZ ≤ T2.z. Crossing x goes to GP+1308 and y to
// GP+1310, checked against the x and y bounds. Any miss ends at L4 with P and Q still equal to T3.
L2:
    c.A1 = 2148466688u;
    c.T0 = c.A1 - 6596u;
    c.A0 = a.ReadU32(c.T0 + 8u);
    if ((int)c.A0 <= 0) {
        goto L4;
    }
    c.A2 = (uint)(short)a.ReadU16(c.GP + 1304u);
    c.V1 = a.ReadU32(c.T3 + 8u);
    c.V0 = c.A2 - c.V1;
    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        goto L4;
    }
    c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
    if (c.V0 != 0u) {
        goto L4;
    }
    c.V0 = a.ReadU32(c.T2 + 8u);
    c.V0 = c.A2 - c.V0;
    c.V0 = c.V0 << 12;
    if (c.A0 != 0u) {
        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
            c.LO = 0x80000000;
            c.HI = 0;
        } else {
            c.LO = (uint)((int)c.V0 / (int)c.A0);
            c.HI = (uint)((int)c.V0 % (int)c.A0);
        }
    }
    c.A0 = c.LO;
    c.V0 = a.ReadU32(c.A1 - 6596u);
    long product11 = (long)(int)c.A0 * (long)(int)c.V0;
    c.LO = (uint)product11;
    c.HI = (uint)(product11 >> 32);
    c.T1 = c.LO;
    c.V0 = a.ReadU32(c.T0 + 4u);
    long product12 = (long)(int)c.A0 * (long)(int)c.V0;
    c.LO = (uint)product12;
    c.HI = (uint)(product12 >> 32);
    c.V1 = a.ReadU16(c.T2);
    c.V0 = (uint)((int)c.T1 >> 12);
    c.V1 = c.V1 + c.V0;
    a.WriteU16(c.GP + 1308u, (ushort)c.V1);
    c.V1 = c.V1 << 16;
    c.A0 = a.ReadU16(c.T2 + 4u);
    c.A1 = c.LO;
    c.V0 = (uint)((int)c.A1 >> 12);
    c.A0 = c.A0 + c.V0;
    a.WriteU16(c.GP + 1310u, (ushort)c.A0);
    c.V0 = (uint)(short)a.ReadU16(c.A3);
    c.A1 = (uint)((int)c.V1 >> 16);
    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0u) {
        goto L4;
    }
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 32u);
    c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V1 = c.A0 << 16;
        goto L4;
    }
    c.V1 = c.A0 << 16;
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 2u);
    c.A0 = (uint)((int)c.V1 >> 16);
    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
    if (c.V0 != 0u) {
        goto L4;
    }
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 18u);
    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
    if (c.V0 != 0u) {
        c.V1 = 2148466688u;
        goto L4;
    }
    // Hit: P.x and P.y are stored, Q takes T2.x and T2.y, and A0 = minZ − 8 for L3.
    c.V1 = 2148466688u;
    c.V0 = (uint)(short)a.ReadU16(c.GP + 1312u);
    a.WriteU32(c.V1 - 6564u, c.A1);
    c.V1 = c.V1 - 6564u;
    a.WriteU32(c.V1 + 4u, c.A0);
    a.WriteU32(c.V1 + 8u, c.V0);
    c.A0 = a.ReadU32(c.T2);
    c.V0 = 2148466688u;
    a.WriteU32(c.V0 - 6580u, c.A0);
    c.A0 = a.ReadU32(c.T2 + 4u);
    c.V0 = c.V0 - 6580u;
    a.WriteU32(c.V0 + 4u, c.A0);
    c.A1 = a.ReadU32(c.T2 + 8u);
    c.A0 = c.A2 - 8u;
    // L3 is shared with the max-z hit. V1 addresses P and V0 addresses Q; the last store leaves
    // Q.z at the face z ± 8.
    L3:
    a.WriteU32(c.V1 + 8u, c.A0);
    a.WriteU32(c.V0 + 8u, c.A1);
    a.WriteU32(c.V0 + 8u, c.A0);
    // L4, reached by every path. func_800A65F8 is called with S4 in A0 and P's address in both A1
    // and A2, then again the same way for Q. RA is loaded with a fixed return address before each
    // call, as a MIPS jal would.
    L4:
    c.A0 = c.S4;
    // The P and Q addresses are kept in S0–S3 and read again after the calls.
    c.S2 = 2148466688u;
    c.S0 = c.S2 - 6564u;
    c.A1 = c.S0;
    c.A2 = c.S0;
    c.RA = 2147723584u;
    func_800A65F8(c, m);
    c.A0 = c.S4;
    c.S3 = 2148466688u;
    c.S1 = c.S3 - 6580u;
    c.A1 = c.S1;
    c.A2 = c.S1;
    c.RA = 2147723608u;
    func_800A65F8(c, m);
    // Output at S5: halfwords 0, 2 and 4 are P's x, y and z plus S4's halfwords at 20, 24 and 28.
    // Halfwords 8, 10 and 12 are Q's plus the same three, and each sum wraps to 16 bits; P.x = 108
    // with 1000 at S4+20 gives 1108.
    c.V0 = a.ReadU16(c.S2 - 6564u);
    c.V1 = a.ReadU16(c.S4 + 20u);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S5, (ushort)c.V0);
    c.V0 = a.ReadU16(c.S0 + 4u);
    c.V1 = a.ReadU16(c.S4 + 24u);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S5 + 2u, (ushort)c.V0);
    c.V0 = a.ReadU16(c.S0 + 8u);
    c.V1 = a.ReadU16(c.S4 + 28u);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S5 + 4u, (ushort)c.V0);
    c.V0 = a.ReadU16(c.S3 - 6580u);
    c.V1 = a.ReadU16(c.S4 + 20u);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S5 + 8u, (ushort)c.V0);
    c.V0 = a.ReadU16(c.S1 + 4u);
    c.V1 = a.ReadU16(c.S4 + 24u);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S5 + 10u, (ushort)c.V0);
    c.V0 = a.ReadU16(c.S1 + 8u);
    c.V1 = a.ReadU16(c.S4 + 28u);
    c.V0 = c.V0 + c.V1;
    a.WriteU16(c.S5 + 12u, (ushort)c.V0);
    // Restores RA and S0–S5 from a 48-byte frame and pops it. No frame is pushed in this body, so
    // SP must already point at that frame when it is entered.
    c.RA = a.ReadU32(c.SP + 40u);
    c.S5 = a.ReadU32(c.SP + 36u);
    c.S4 = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 48u;
    return;
}
    }
}
