/*
 * Clips the segment from a start point at T3 to an end point at T2 (three 32-bit words each)
 * against an axis-aligned box of signed halfword bounds at A3, with the low corner at offsets 0,
 * 2, 4 and the high corner at 32, 18, 12. Three global vectors share one base constant: the delta
 * (end minus start), P and Q. The current face plane and the hit coordinates sit in halfword slots
 * beside GP. High faces are tested for each axis whose delta is negative, then low faces for each
 * axis whose delta is positive, in x, y, z order; the first hit that lies inside the other two
 * bounds rewrites P and Q and jumps to the finish. The finish passes P and Q through func_800A65F8
 * with S4, adds halfword offsets from S4, stores both at S5 and releases the stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Entry contract: A3 addresses the box and T3 and T2 the start and end vectors; S4 and S5 are
    /// used at the finish. SP must address a 48-byte frame whose slots 16 to 40 already hold S0 to
    /// S5 and RA, because the tail restores them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A16C(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        var M = (PSMemory) m;

        // The start's z word is overwritten first with the high z bound plus one, so every later
        // delta and copy uses that z; for a bound of 100 the start z becomes 101.
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 12);
        c.V0 = c.V0 + 1;
        M.WriteU32(c.T3 + 8, (uint)c.V0);
        c.A0 = M.ReadU32(c.T2);
        c.V0 = M.ReadU32(c.T3);
        // Offsets from this base name the globals used below: base-6596 is the delta vector, and
        // base-6564 (P) and base-6580 (Q) both begin as copies of the start.
        c.V1 = 2148466688u;
        // A1 keeps delta x for the high x face test further down.
        c.A1 = c.A0 - c.V0;
        M.WriteU32(c.V1 - 6596, (uint)c.A1);
        c.A0 = M.ReadU32(c.T2 + 4);
        c.V0 = M.ReadU32(c.T3 + 4);
        c.V1 = c.V1 - 6596;
        c.T6 = c.A0 - c.V0;
        M.WriteU32(c.V1 + 4, (uint)c.T6);
        c.A0 = M.ReadU32(c.T2 + 8);
        c.V0 = M.ReadU32(c.T3 + 8);
        c.T4 = c.A0 - c.V0;
        M.WriteU32(c.V1 + 8, (uint)c.T4);
        c.V0 = M.ReadU32(c.T3);
        // P and Q keep these start copies unless a face hit rewrites them; with no hit they reach
        // the finish unchanged.
        c.T7 = 2148466688u;
        M.WriteU32(c.T7 - 6564, (uint)c.V0);
        c.V0 = M.ReadU32(c.T3 + 4);
        c.T0 = c.T7 - 6564;
        M.WriteU32(c.T0 + 4, (uint)c.V0);
        c.V0 = M.ReadU32(c.T3 + 8);
        M.WriteU32(c.T0 + 8, (uint)c.V0);
        c.V0 = M.ReadU32(c.T3);
        c.T5 = 2148466688u;
        M.WriteU32(c.T5 - 6580, (uint)c.V0);
        c.V0 = M.ReadU32(c.T3 + 4);
        c.T1 = c.T5 - 6580;
        M.WriteU32(c.T1 + 4, (uint)c.V0);
        c.V0 = M.ReadU32(c.T3 + 8);
        M.WriteU32(c.T1 + 8, (uint)c.V0);
        // The plane slots at GP+1300, +1302 and +1304 first take the high bounds, the faces a
        // segment moving in the negative direction meets first.
        c.V1 = M.ReadU16(c.A3 + 32);
        M.WriteU16(c.GP + 1300, (ushort)c.V1);
        c.V0 = M.ReadU16(c.A3 + 18);
        M.WriteU16(c.GP + 1302, (ushort)c.V0);
        c.V0 = M.ReadU16(c.A3 + 12);
        M.WriteU16(c.GP + 1304, (ushort)c.V0);
        // A zero or positive delta x cannot cross the high x face, so only a negative one runs
        // this test.
        if ((int)c.A1 >= 0)
        {
            c.V0 = c.V1 << 16;
        }
        else
        {
            c.V0 = c.V1 << 16;
            c.V1 = M.ReadU32(c.T3);
            c.A2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A2 - c.V1;
            // Skips when plane minus start is below the delta, meaning the end stops before the
            // plane; with start 100, delta -80 and plane 50, -50 is not below -80, so the test
            // continues.
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            }
            else
            {
                // A start already below the high plane never crosses it while moving down, so that
                // case is skipped as well.
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    // The parameter is measured back from the end point in 12-bit fixed point: t =
                    // ((plane - end x) << 12) / delta x. With end x 20 this gives (30 << 12) / -80
                    // = -1536, meaning -0.375.
                    c.V0 = M.ReadU32(c.T2);
                    c.V0 = c.A2 - c.V0;
                    c.V0 = c.V0 << 12;
                    // The delta is nonzero on this path. The guard and the INT_MIN / -1 case give
                    // the MIPS divide results (quotient INT_MIN, remainder 0), so C# does not
                    // throw OverflowException; a zero divisor would leave LO and HI unchanged.
                    if (c.A1 != 0u)
                    {
                        if (c.V0 == 2147483648 && c.A1 == 4294967295)
                        {
                            c.LO = (uint)2147483648;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A1);
                            c.HI = (uint)((int)c.V0 % (int)c.A1);
                        }
                    }
                    c.A0 = c.LO;
                    // The two products are t times delta y and t times delta z; only the low 32
                    // bits in LO are kept, and the shift right by 12 removes the fixed-point
                    // scale.
                    var s64d = (long)(int)c.A0 * (long)(int)c.T6;
                    c.LO = (uint)s64d;
                    c.HI = (uint)(s64d >> 32);
                    c.T6 = c.LO;
                    var s64e = (long)(int)c.A0 * (long)(int)c.T4;
                    c.LO = (uint)s64e;
                    c.HI = (uint)(s64e >> 32);
                    // Hit y = end y + ((t * delta y) >> 12). With end y 10 and delta y 40 the
                    // product is -61440, which shifts to -15, so y = -5; interpolating 0.625 of
                    // the way from the start y of -30 gives the same value. The sum uses halfword
                    // reads and is stored as 16 bits.
                    c.V1 = M.ReadU16(c.T2 + 4);
                    c.V0 = (uint)((int)c.T6 >> 12);
                    c.V1 = c.V1 + c.V0;
                    M.WriteU16(c.GP + 1310, (ushort)c.V1);
                    // Shifting left and then arithmetically right by 16 sign-extends the stored
                    // halfword, so the bound checks compare the wrapped 16-bit value.
                    c.V1 = c.V1 << 16;
                    c.A0 = M.ReadU16(c.T2 + 8);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    M.WriteU16(c.GP + 1312, (ushort)c.A0);
                    // The hit counts only if y lies within the y bounds (offsets 2 and 18) and z
                    // within the z bounds (offsets 4 and 12), both inclusive; any failure falls
                    // through to the y-axis test.
                    c.V0 = (uint)(short)M.ReadU16(c.A3 + 2);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)M.ReadU16(c.A3 + 18);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 16;
                        }
                        else
                        {
                            c.V1 = c.A0 << 16;
                            c.V0 = (uint)(short)M.ReadU16(c.A3 + 4);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)M.ReadU16(c.A3 + 12);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    // P's x is written twice in this block, and the later write
                                    // leaves the plane plus 8.
                                    c.V0 = 2148466688u;
                                    c.V0 = c.V0 - 9486;
                                    c.V0 = (uint)(short)M.ReadU16((uint)c.V0 - 2);
                                    // On a high x hit P becomes (high x + 8, hit y, hit z) and Q
                                    // becomes the end point with its x replaced by high x + 8; for
                                    // a high x of 50 both x values become 58.
                                    M.WriteU32(c.T0 + 4, (uint)c.A1);
                                    M.WriteU32(c.T0 + 8, (uint)c.V1);
                                    M.WriteU32(c.T7 - 6564, (uint)c.V0);
                                    c.V0 = M.ReadU32(c.T2);
                                    M.WriteU32(c.T5 - 6580, (uint)c.V0);
                                    c.V0 = M.ReadU32(c.T2 + 4);
                                    M.WriteU32(c.T1 + 4, (uint)c.V0);
                                    c.V1 = M.ReadU32(c.T2 + 8);
                                    c.V0 = c.A2 + 8;
                                    M.WriteU32(c.T7 - 6564, (uint)c.V0);
                                    M.WriteU32(c.T5 - 6580, (uint)c.V0);
                                    M.WriteU32(c.T1 + 8, (uint)c.V1);
                                    // The first accepted face ends all clipping, and the remaining
                                    // axes are not tested.
                                    goto L4;
                                }
                            }
                        }
                    }
                }
            }
        }
        // A1 and T0 are reloaded because the x path may have overwritten them. The y axis repeats
        // the same steps with the high y plane, checking the hit x against offsets 0 and 32 and
        // the hit z against 4 and 12.
        c.A1 = 2148466688u;
        c.T0 = c.A1 - 6596;
        c.A0 = M.ReadU32(c.T0 + 4);
        if ((int)c.A0 < 0)
        {
            // The plane is read back from its GP slot and sign-extended.
            c.A2 = (uint)(short)M.ReadU16(c.GP + 1302);
            c.V1 = M.ReadU32(c.T3 + 4);
            c.V0 = c.A2 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    // Same fixed-point parameter as for x, taken from the end point's y: t =
                    // ((plane - end y) << 12) / delta y.
                    c.V0 = M.ReadU32(c.T2 + 4);
                    c.V0 = c.A2 - c.V0;
                    c.V0 = c.V0 << 12;
                    // Same divide guard as on the x axis.
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295)
                        {
                            c.LO = (uint)2147483648;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = M.ReadU32(c.A1 - 6596);
                    var s64f = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)s64f;
                    c.HI = (uint)(s64f >> 32);
                    c.T1 = c.LO;
                    c.V0 = M.ReadU32(c.T0 + 8);
                    var s64g = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)s64g;
                    c.HI = (uint)(s64g >> 32);
                    // The hit x goes to GP+1308 and the hit z to GP+1312, each computed as end
                    // coordinate plus the scaled product, as for x.
                    c.V1 = M.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    M.WriteU16(c.GP + 1308, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    c.A0 = M.ReadU16(c.T2 + 8);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    M.WriteU16(c.GP + 1312, (ushort)c.A0);
                    c.V0 = (uint)(short)M.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)M.ReadU16(c.A3 + 32);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 16;
                        }
                        else
                        {
                            c.V1 = c.A0 << 16;
                            c.V0 = (uint)(short)M.ReadU16(c.A3 + 4);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)M.ReadU16(c.A3 + 12);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.A0 = 2148466688u;
                                }
                                else
                                {
                                    c.A0 = 2148466688u;
                                    // P's y is filled from GP+1310 here and then overwritten with
                                    // the plane plus 8 at L1.
                                    c.V0 = (uint)(short)M.ReadU16(c.GP + 1310);
                                    M.WriteU32(c.A0 - 6564, (uint)c.A1);
                                    c.A0 = c.A0 - 6564;
                                    M.WriteU32(c.A0 + 8, (uint)c.V1);
                                    M.WriteU32(c.A0 + 4, (uint)c.V0);
                                    c.V1 = M.ReadU32(c.T2);
                                    c.V0 = 2148466688u;
                                    M.WriteU32(c.V0 - 6580, (uint)c.V1);
                                    c.V1 = M.ReadU32(c.T2 + 4);
                                    c.V0 = c.V0 - 6580;
                                    M.WriteU32(c.V0 + 4, (uint)c.V1);
                                    c.A1 = M.ReadU32(c.T2 + 8);
                                    // V1 carries high y + 8 and A1 carries end z to L1, which
                                    // finishes P's y and Q's y and z.
                                    c.V1 = c.A2 + 8;
                                    goto L1;
                                }
                            }
                        }
                    }
                    // Reached when the y hit falls outside the x or z bounds; A1 and T0 are
                    // restored because the computation overwrote them.
                    c.A1 = 2148466688u;
                    c.T0 = c.A1 - 6596;
                }
            }
        }
        // Because the start z was set to high z + 1, plane minus start is -1 and the start lies
        // above the plane. Any negative delta z therefore passes both gates, and only the x and y
        // bounds decide the hit.
        c.A0 = M.ReadU32(c.T0 + 8);
        if ((int)c.A0 < 0)
        {
            c.A2 = (uint)(short)M.ReadU16(c.GP + 1304);
            c.V1 = M.ReadU32(c.T3 + 8);
            c.V0 = c.A2 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = M.ReadU32(c.T2 + 8);
                    c.V0 = c.A2 - c.V0;
                    // Same guarded divide: t = ((plane - end z) << 12) / delta z.
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295)
                        {
                            c.LO = (uint)2147483648;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = M.ReadU32(c.A1 - 6596);
                    var s64h = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)s64h;
                    c.HI = (uint)(s64h >> 32);
                    c.T1 = c.LO;
                    c.V0 = M.ReadU32(c.T0 + 4);
                    var s64i = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)s64i;
                    c.HI = (uint)(s64i >> 32);
                    c.V1 = M.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    // The hit x goes to GP+1308 and the hit y to GP+1310 for the bound checks.
                    M.WriteU16(c.GP + 1308, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    c.A0 = M.ReadU16(c.T2 + 4);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    M.WriteU16(c.GP + 1310, (ushort)c.A0);
                    // Accepted only if the hit x lies within offsets 0 to 32 and the hit y within
                    // offsets 2 to 18.
                    c.V0 = (uint)(short)M.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)M.ReadU16(c.A3 + 32);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 16;
                        }
                        else
                        {
                            c.V1 = c.A0 << 16;
                            c.V0 = (uint)(short)M.ReadU16(c.A3 + 2);
                            c.A0 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)M.ReadU16(c.A3 + 18);
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V1 = 2148466688u;
                                }
                                else
                                {
                                    c.V1 = 2148466688u;
                                    // P's z is taken from GP+1312 here, and L3 replaces it with
                                    // the plane plus 8.
                                    c.V0 = (uint)(short)M.ReadU16(c.GP + 1312);
                                    M.WriteU32(c.V1 - 6564, (uint)c.A1);
                                    c.V1 = c.V1 - 6564;
                                    M.WriteU32(c.V1 + 4, (uint)c.A0);
                                    M.WriteU32(c.V1 + 8, (uint)c.V0);
                                    c.A0 = M.ReadU32(c.T2);
                                    c.V0 = 2148466688u;
                                    M.WriteU32(c.V0 - 6580, (uint)c.A0);
                                    c.A0 = M.ReadU32(c.T2 + 4);
                                    c.V0 = c.V0 - 6580;
                                    M.WriteU32(c.V0 + 4, (uint)c.A0);
                                    c.A1 = M.ReadU32(c.T2 + 8);
                                    // A0 carries high z + 8 to L3; Q's x and y were just set from
                                    // the end point.
                                    c.A0 = c.A2 + 8;
                                    goto L3;
                                }
                            }
                        }
                    }
                }
            }
        }
        // No high face was accepted, so the planes switch to the low bounds, the faces a segment
        // moving in the positive direction meets first. The same three tests then run with
        // mirrored comparisons and a shift of -8.
        c.V1 = M.ReadU16(c.A3);
        M.WriteU16(c.GP + 1300, (ushort)c.V1);
        c.V0 = M.ReadU16(c.A3 + 2);
        M.WriteU16(c.GP + 1302, (ushort)c.V0);
        c.V0 = M.ReadU16(c.A3 + 4);
        M.WriteU16(c.GP + 1304, (ushort)c.V0);
        c.V0 = 2148466688u;
        c.A0 = M.ReadU32(c.V0 - 6596);
        // Only a positive delta x can cross the low x face.
        if ((int)c.A0 <= 0)
        {
            c.A1 = c.V0 - 6596;
        }
        else
        {
            c.A1 = c.V0 - 6596;
            c.V0 = c.V1 << 16;
            c.V1 = M.ReadU32(c.T3);
            c.T0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.T0 - c.V1;
            // Skips when the delta is smaller than plane minus start; with start 0, plane 30 and
            // delta 20, 20 < 30, so the end stops short and there is no hit.
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
            }
            else
            {
                // A start already above the low plane never meets it while moving up.
                c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = M.ReadU32(c.T2);
                    c.V0 = c.T0 - c.V0;
                    // t = ((plane - end x) << 12) / delta x; with start 0, end 60 and plane 30
                    // this is (-30 << 12) / 60 = -2048, meaning -0.5.
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 2147483648 && c.A0 == 4294967295)
                        {
                            c.LO = (uint)2147483648;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = M.ReadU32(c.A1 + 4);
                    var s64j = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)s64j;
                    c.HI = (uint)(s64j >> 32);
                    c.T1 = c.LO;
                    c.V0 = M.ReadU32(c.A1 + 8);
                    var s64k = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)s64k;
                    c.HI = (uint)(s64k >> 32);
                    c.V1 = M.ReadU16(c.T2 + 4);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    M.WriteU16(c.GP + 1310, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    c.A0 = M.ReadU16(c.T2 + 8);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    M.WriteU16(c.GP + 1312, (ushort)c.A0);
                    c.V0 = (uint)(short)M.ReadU16(c.A3 + 2);
                    c.A2 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    // Early rejects jump to L0 with A1 restored to the base, so the y test can
                    // rebuild T0.
                    if (c.V0 != 0)
                    {
                        c.A1 = 2148466688u;
                        goto L0;
                    }
                    c.A1 = 2148466688u;
                    c.V0 = (uint)(short)M.ReadU16(c.A3 + 18);
                    c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V1 = c.A0 << 16;
                        goto L0;
                    }
                    c.V1 = c.A0 << 16;
                    c.V0 = (uint)(short)M.ReadU16(c.A3 + 4);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)M.ReadU16(c.A3 + 12);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.A0 = 2148466688u;
                        }
                        else
                        {
                            c.A0 = 2148466688u;
                            // On a low x hit P becomes (low x - 8, hit y, hit z) and Q becomes the
                            // end with x = low x - 8; the halfword first stored in P's x is
                            // replaced.
                            c.V0 = 2148466688u;
                            c.V0 = c.V0 - 9486;
                            c.V1 = (uint)(short)M.ReadU16((uint)c.V0 - 2);
                            c.V0 = c.A0 - 6564;
                            M.WriteU32(c.V0 + 4, (uint)c.A2);
                            M.WriteU32(c.V0 + 8, (uint)c.A1);
                            M.WriteU32(c.A0 - 6564, (uint)c.V1);
                            c.V0 = M.ReadU32(c.T2);
                            c.V1 = 2148466688u;
                            M.WriteU32(c.V1 - 6580, (uint)c.V0);
                            c.V0 = M.ReadU32(c.T2 + 4);
                            c.A1 = c.V1 - 6580;
                            M.WriteU32(c.A1 + 4, (uint)c.V0);
                            c.A2 = M.ReadU32(c.T2 + 8);
                            c.V0 = c.T0 - 8;
                            M.WriteU32(c.A0 - 6564, (uint)c.V0);
                            M.WriteU32(c.V1 - 6580, (uint)c.V0);
                            M.WriteU32(c.A1 + 8, (uint)c.A2);
                            goto L4;
                        }
                    }
                }
            }
        }
        // Restores the base after the z check overwrote A1, then joins L0.
        c.A1 = 2148466688u;
        // L0 starts the positive-y test and collects every reject of the positive-x test.
        L0:
        c.T0 = c.A1 - 6596;
        c.A0 = M.ReadU32(c.T0 + 4);
        if ((int)c.A0 <= 0)
        {
            goto L2;
        }
        c.A2 = (uint)(short)M.ReadU16(c.GP + 1302);
        c.V1 = M.ReadU32(c.T3 + 4);
        c.V0 = c.A2 - c.V1;
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            goto L2;
        }
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L2;
        }
        // t = ((plane - end y) << 12) / delta y, with the same divide guard.
        c.V0 = M.ReadU32(c.T2 + 4);
        c.V0 = c.A2 - c.V0;
        c.V0 = c.V0 << 12;
        if (c.A0 != 0u)
        {
            if (c.V0 == 2147483648 && c.A0 == 4294967295)
            {
                c.LO = (uint)2147483648;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        }
        c.A0 = c.LO;
        c.V0 = M.ReadU32(c.A1 - 6596);
        var s64l = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)s64l;
        c.HI = (uint)(s64l >> 32);
        c.T1 = c.LO;
        c.V0 = M.ReadU32(c.T0 + 8);
        var s64m = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)s64m;
        c.HI = (uint)(s64m >> 32);
        c.V1 = M.ReadU16(c.T2);
        c.V0 = (uint)((int)c.T1 >> 12);
        c.V1 = c.V1 + c.V0;
        M.WriteU16(c.GP + 1308, (ushort)c.V1);
        c.V1 = c.V1 << 16;
        c.A0 = M.ReadU16(c.T2 + 8);
        c.A1 = c.LO;
        c.V0 = (uint)((int)c.A1 >> 12);
        c.A0 = c.A0 + c.V0;
        M.WriteU16(c.GP + 1312, (ushort)c.A0);
        // Accepted only if the hit x lies within offsets 0 to 32 and the hit z within offsets 4 to
        // 12.
        c.V0 = (uint)(short)M.ReadU16(c.A3);
        c.A1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L2;
        }
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 32);
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.A0 << 16;
            goto L2;
        }
        c.V1 = c.A0 << 16;
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 4);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L2;
        }
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 12);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = 2148466688u;
            goto L2;
        }
        c.A0 = 2148466688u;
        // P's y is filled from GP+1310 here, and L1 overwrites it with low y - 8.
        c.V0 = (uint)(short)M.ReadU16(c.GP + 1310);
        M.WriteU32(c.A0 - 6564, (uint)c.A1);
        c.A0 = c.A0 - 6564;
        M.WriteU32(c.A0 + 8, (uint)c.V1);
        M.WriteU32(c.A0 + 4, (uint)c.V0);
        c.V1 = M.ReadU32(c.T2);
        c.V0 = 2148466688u;
        M.WriteU32(c.V0 - 6580, (uint)c.V1);
        c.V1 = M.ReadU32(c.T2 + 4);
        c.V0 = c.V0 - 6580;
        M.WriteU32(c.V0 + 4, (uint)c.V1);
        c.A1 = M.ReadU32(c.T2 + 8);
        // V1 = low y - 8 goes to L1 together with the end z in A1.
        c.V1 = c.A2 - 8;
        // L1 is the shared tail of both y-face hits: A0 addresses P and V0 addresses Q, V1 holds
        // the shifted plane and A1 the end z.
        L1:
        M.WriteU32(c.A0 + 4, (uint)c.V1);
        M.WriteU32(c.V0 + 4, (uint)c.V1);
        M.WriteU32(c.V0 + 8, (uint)c.A1);
        goto L4;
        // L2 is the positive-z test, reached by every reject of the positive-y test.
        L2:
        c.A1 = 2148466688u;
        c.T0 = c.A1 - 6596;
        c.A0 = M.ReadU32(c.T0 + 8);
        if ((int)c.A0 <= 0)
        {
            goto L4;
        }
        // With the start z at high z + 1, the start lies above the low z plane whenever low z is
        // not above high z, and this test then exits.
        c.A2 = (uint)(short)M.ReadU16(c.GP + 1304);
        c.V1 = M.ReadU32(c.T3 + 8);
        c.V0 = c.A2 - c.V1;
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
            goto L4;
        }
        c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L4;
        }
        // t = ((plane - end z) << 12) / delta z, with the same divide guard.
        c.V0 = M.ReadU32(c.T2 + 8);
        c.V0 = c.A2 - c.V0;
        c.V0 = c.V0 << 12;
        if (c.A0 != 0u)
        {
            if (c.V0 == 2147483648 && c.A0 == 4294967295)
            {
                c.LO = (uint)2147483648;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A0);
                c.HI = (uint)((int)c.V0 % (int)c.A0);
            }
        }
        c.A0 = c.LO;
        c.V0 = M.ReadU32(c.A1 - 6596);
        var s64n = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)s64n;
        c.HI = (uint)(s64n >> 32);
        c.T1 = c.LO;
        c.V0 = M.ReadU32(c.T0 + 4);
        var s64o = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)s64o;
        c.HI = (uint)(s64o >> 32);
        c.V1 = M.ReadU16(c.T2);
        c.V0 = (uint)((int)c.T1 >> 12);
        c.V1 = c.V1 + c.V0;
        M.WriteU16(c.GP + 1308, (ushort)c.V1);
        c.V1 = c.V1 << 16;
        c.A0 = M.ReadU16(c.T2 + 4);
        c.A1 = c.LO;
        c.V0 = (uint)((int)c.A1 >> 12);
        c.A0 = c.A0 + c.V0;
        M.WriteU16(c.GP + 1310, (ushort)c.A0);
        c.V0 = (uint)(short)M.ReadU16(c.A3);
        c.A1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L4;
        }
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 32);
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.A0 << 16;
            goto L4;
        }
        c.V1 = c.A0 << 16;
        // Accepted only if the hit x lies within offsets 0 to 32 and the hit y within offsets 2 to
        // 18.
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 2);
        c.A0 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L4;
        }
        c.V0 = (uint)(short)M.ReadU16(c.A3 + 18);
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = 2148466688u;
            goto L4;
        }
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)M.ReadU16(c.GP + 1312);
        M.WriteU32(c.V1 - 6564, (uint)c.A1);
        c.V1 = c.V1 - 6564;
        M.WriteU32(c.V1 + 4, (uint)c.A0);
        M.WriteU32(c.V1 + 8, (uint)c.V0);
        c.A0 = M.ReadU32(c.T2);
        c.V0 = 2148466688u;
        M.WriteU32(c.V0 - 6580, (uint)c.A0);
        c.A0 = M.ReadU32(c.T2 + 4);
        c.V0 = c.V0 - 6580;
        M.WriteU32(c.V0 + 4, (uint)c.A0);
        c.A1 = M.ReadU32(c.T2 + 8);
        // A0 = low z - 8 goes to L3.
        c.A0 = c.A2 - 8;
        // L3 is the shared tail of both z-face hits. Q's z is written first with the end z and
        // then with the shifted plane, so the plane value remains in both P and Q.
        L3:
        M.WriteU32(c.V1 + 8, (uint)c.A0);
        M.WriteU32(c.V0 + 8, (uint)c.A1);
        M.WriteU32(c.V0 + 8, (uint)c.A0);
        // L4 is reached after any hit, or when no face qualifies, in which case P and Q still hold
        // the start copies.
        L4:
        c.A0 = c.S4;
        c.S2 = 2148466688u;
        c.S0 = c.S2 - 6564;
        c.A1 = c.S0;
        c.A2 = c.S0;
        // RA gets the return address a call from this spot would leave. Then func_800A65F8 runs
        // with A0 = S4 and both A1 and A2 set to P; the second call repeats this for Q.
        c.RA = 2147723584u;
        func_800A65F8(c, m);
        c.A0 = c.S4;
        // S0 to S3 hold the vector addresses so they are still available after the calls.
        c.S3 = 2148466688u;
        c.S1 = c.S3 - 6580;
        c.A1 = c.S1;
        c.A2 = c.S1;
        c.RA = 2147723608u;
        func_800A65F8(c, m);
        // Each output halfword is the halfword at a P or Q word plus an S4 halfword at offset 20,
        // 24 or 28, wrapping to 16 bits. P's results go to S5 offsets 0, 2, 4 and Q's to 8, 10,
        // 12; offset 6 is not written.
        c.V0 = M.ReadU16(c.S2 - 6564);
        c.V1 = M.ReadU16(c.S4 + 20);
        c.V0 = c.V0 + c.V1;
        M.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = M.ReadU16(c.S0 + 4);
        c.V1 = M.ReadU16(c.S4 + 24);
        c.V0 = c.V0 + c.V1;
        M.WriteU16(c.S5 + 2, (ushort)c.V0);
        c.V0 = M.ReadU16(c.S0 + 8);
        c.V1 = M.ReadU16(c.S4 + 28);
        c.V0 = c.V0 + c.V1;
        M.WriteU16(c.S5 + 4, (ushort)c.V0);
        c.V0 = M.ReadU16(c.S3 - 6580);
        c.V1 = M.ReadU16(c.S4 + 20);
        c.V0 = c.V0 + c.V1;
        M.WriteU16(c.S5 + 8, (ushort)c.V0);
        c.V0 = M.ReadU16(c.S1 + 4);
        c.V1 = M.ReadU16(c.S4 + 24);
        c.V0 = c.V0 + c.V1;
        M.WriteU16(c.S5 + 10, (ushort)c.V0);
        c.V0 = M.ReadU16(c.S1 + 8);
        c.V1 = M.ReadU16(c.S4 + 28);
        c.V0 = c.V0 + c.V1;
        M.WriteU16(c.S5 + 12, (ushort)c.V0);
        // Restores RA and S0 to S5 from the frame and releases its 48 bytes; S4 and S5 are
        // reloaded only after their last use above.
        c.RA = M.ReadU32(c.SP + 40);
        c.S5 = M.ReadU32(c.SP + 36);
        c.S4 = M.ReadU32(c.SP + 32);
        c.S3 = M.ReadU32(c.SP + 28);
        c.S2 = M.ReadU32(c.SP + 24);
        c.S1 = M.ReadU32(c.SP + 20);
        c.S0 = M.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }
}
