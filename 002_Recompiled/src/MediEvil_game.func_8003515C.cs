/*
 * Tests two 3D points against a box centred on an origin and, when the test passes, copies six
 * bytes from the point at A0 and calls func_800354C4. The box is given by the structure at A2: an
 * origin, a rotation matrix and three half-extents. StoreOffset writes a point's offset from that
 * origin to fixed GP slots, and the GTE rotates it into the box's axes. ExceedsLimit compares one
 * rotated component against a half-extent. The A1 point is tested first; if it lies outside, the
 * code steps from the A0 point toward it and accepts the first step that lands inside.
 */
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Gte;
using static ZalriVel.Runtime.Interrupts;
namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Uses a 48-byte stack frame: rotated A1 point at SP+16+8, rotated A0 point at SP+16, moving
    /// probe at SP+32..36, and saved RA at SP+40. A0, A1 and A2 are read as pointers to three
    /// signed halfwords, three signed halfwords and the box record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003515C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 40u, c.RA);
        // The A1 point's offset is written first. GTE vector 0 is then loaded from the fixed word
        // pair that T8 addresses.
        StoreOffset(c, a, c.A1);
        c.T7 = c.A0;
        c.T8 = 2148466688u;
        c.T8 = c.T8 - 9600u;
        Gte.Write(0, a.ReadU32(c.T8));
        Gte.Write(1, a.ReadU32(c.T8 + 4u));
        c.T4 = a.ReadU32(c.A2);
        c.T5 = a.ReadU32(c.A2 + 4u);
        // The five matrix words at A2..A2+16 go into GTE control registers 0–4, the rotation
        // matrix that MvmvaOp uses.
        Gte.WriteControl(0, c.T4, 2147701172u);
        Gte.WriteControl(1, c.T5, 2147701176u);
        c.T4 = a.ReadU32(c.A2 + 8u);
        c.T5 = a.ReadU32(c.A2 + 12u);
        c.T6 = a.ReadU32(c.A2 + 16u);
        Gte.WriteControl(2, c.T4, 2147701192u);
        Gte.WriteControl(3, c.T5, 2147701196u);
        Gte.WriteControl(4, c.T6, 2147701200u);
        Gte.MvmvaOp(12, false, 0, 0, 3);

        // Overwrites the same GP offset slots with the A0 point's offset, which is then loaded as
        // GTE vector 1. The first result is saved only after that load.
        StoreOffset(c, a, c.T7);
        Gte.Write(2, a.ReadU32(c.T8));
        Gte.Write(3, a.ReadU32(c.T8 + 4u));
        c.A1 = c.SP + 24u;
        StoreGteVector(c, a, c.A1);
        // The second product rotates vector 1. StoreGteVector keeps its result at SP+16.
        Gte.MvmvaOp(12, false, 0, 1, 3);
        c.A3 = c.SP + 16u;
        StoreGteVector(c, a, c.A3);

        // A point is inside only if |x| ≤ half-extent at A2+34, |y| ≤ A2+36 and |z| ≤ A2+38. The
        // || stops at the first axis that fails.
        bool outside = ExceedsLimit(c, a, a.ReadU16(c.SP + 24u), c.A2 + 34u)
            || ExceedsLimit(c, a, a.ReadU16(c.SP + 26u), c.A2 + 36u);
        if (!outside)
        {
            outside = ExceedsLimit(c, a, a.ReadU16(c.SP + 28u), c.A2 + 38u);
            c.A0 = c.A3;
        }

        bool withinBounds = !outside;
        if (withinBounds)
        {
            c.A3 = 0u;
        }
        else
        {
            // Per-axis difference, A1 point minus A0 point, stored at GP+1204/1206/1208. For
            // example, 700 − 0 on x gives 700.
            c.V1 = a.ReadU16(c.SP + 24u);
            c.V0 = a.ReadU16(c.SP + 16u);
            c.A0 = a.ReadU16(c.SP + 28u);
            c.T1 = a.ReadU16(c.SP + 20u);
            c.A1 = c.V1 - c.V0;
            c.V1 = a.ReadU16(c.SP + 26u);
            c.V0 = a.ReadU16(c.SP + 18u);
            c.T0 = c.A0 - c.T1;
            a.WriteU16(c.GP + 1204u, (ushort)c.A1);
            a.WriteU16(c.GP + 1208u, (ushort)c.T0);
            c.A3 = c.V1 - c.V0;
            a.WriteU16(c.GP + 1206u, (ushort)c.A3);

            // Finds the smallest half-extent, using unsigned comparisons against an all-ones
            // start.
            c.A0 = a.ReadU16(c.A2 + 34u);
            c.V1 = uint.MaxValue;
            c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
            }
            c.A0 = a.ReadU16(c.A2 + 36u);
            c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
            }
            c.A0 = a.ReadU16(c.A2 + 38u);
            c.V0 = (uint)(c.A0 < c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
            }
            c.V0 = 2148466688u;

            // The step count is the word at the fixed address divided by twice that minimum. When
            // the divisor is zero, the division is skipped and LO keeps whatever it held before.
            c.A0 = a.ReadU32(c.V0 - 7404u);
            c.V1 = c.V1 << 1;
            if (c.V1 != 0u)
            {
                c.LO = c.A0 / c.V1;
                c.HI = c.A0 % c.V1;
            }
            c.A0 = c.LO;
            c.V1 = 65536u;
            // Gives a 16.16 step fraction of 65536/(count+2). For example, word 1000 and minimum
            // 100 give count 5, then fraction 65536/7 = 9362.
            c.V0 = c.A0 + 2u;
            if (c.V0 != 0u)
            {
                c.LO = c.V1 / c.V0;
                c.HI = c.V1 % c.V0;
            }
            c.V1 = c.LO;

            // Each difference is sign-extended from 16 bits and multiplied by the fraction, and
            // the upper half of the product is kept. For example, 9362 × 700 = 6553400, and >> 16
            // gives 99, about one seventh of the span.
            c.V0 = c.A1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long productX = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)productX;
            c.HI = (uint)(productX >> 32);
            c.A1 = c.LO;
            c.V0 = c.A3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long productY = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)productY;
            c.HI = (uint)(productY >> 32);
            c.A3 = c.LO;
            c.V0 = c.T0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            long productZ = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)productZ;
            c.HI = (uint)(productZ >> 32);

            // The probe at SP+32..36 starts as a copy of the A0 point: x and y through one word
            // copy, z through T1.
            a.WriteU16(c.SP + 36u, (ushort)c.T1);
            c.T0 = c.A0;
            c.A1 = c.A1 >> 16;
            a.WriteU16(c.GP + 1212u, (ushort)c.A1);
            c.V0 = a.ReadU32(c.SP + 16u);
            c.A0 = c.A3 >> 16;
            a.WriteU16(c.GP + 1214u, (ushort)c.A0);
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0 = c.T0 + 1u;
            c.V1 = c.LO;
            c.V1 = c.V1 >> 16;
            a.WriteU16(c.GP + 1216u, (ushort)c.V1);

            // count+1 wraps to zero only when count is 0xFFFFFFFF. In that case the walk is
            // skipped and the test fails.
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.T3 = c.A1;
                c.T2 = c.A0;
                c.T1 = c.V1;
                // Advances the probe by the per-axis steps, at most count+1 times, and polls
                // interrupts on each pass. It stops at the first position inside the box.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.SP + 32u);
                    c.V0 = a.ReadU16(c.SP + 34u);
                    c.V1 = a.ReadU16(c.SP + 36u);
                    c.A0 = c.A0 + c.T3;
                    c.A1 = c.V0 + c.T2;
                    c.A3 = c.V1 + c.T1;
                    a.WriteU16(c.SP + 32u, (ushort)c.A0);
                    c.A0 = c.A0 << 16;
                    c.V1 = (uint)((int)c.A0 >> 16);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V1 = c.V1 ^ c.A0;
                    a.WriteU16(c.SP + 34u, (ushort)c.A1);
                    a.WriteU16(c.SP + 36u, (ushort)c.A3);
                    c.V0 = a.ReadU16(c.A2 + 34u);
                    c.V1 = c.V1 - c.A0;
                    // This is the same |x| > half-extent test as ExceedsLimit, done inline on the
                    // new probe x.
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    bool stepOutside = c.V0 != 0u;
                    if (!stepOutside)
                    {
                        stepOutside = ExceedsLimit(c, a, c.A1, c.A2 + 36u);
                    }
                    if (!stepOutside)
                    {
                        stepOutside = ExceedsLimit(c, a, c.A3, c.A2 + 38u);
                    }
                    c.V0 = c.T0;
                    if (!stepOutside)
                    {
                        withinBounds = true;
                        break;
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.T0 = c.T0 - 1u;
                }

                // After a successful walk, A0 and A1 are set to the rotated A0 point and the
                // probe, and A3 to zero.
                if (withinBounds)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.SP + 16u;
                    c.A1 = c.SP + 32u;
                    c.A3 = 0u;
                }
                else
                {
                    c.T0 = c.T0 - 1u;
                    c.V0 = 1u;
                }
            }
        }

        // On success, copies six bytes from the A0 point to the fixed address before the call.
        if (withinBounds)
        {
            c.V0 = a.ReadU32(c.T7);
            c.V1 = 2148466688u;
            a.WriteU32(c.V1 - 7392u, c.V0);
            c.V0 = a.ReadU16(c.T7 + 4u);
            c.V1 = c.V1 - 7392u;
            a.WriteU16(c.V1 + 4u, (ushort)c.V0);
            // RA is set to the value that the call expects as its return address.
            c.RA = 2147701512u;
            func_800354C4(c, m);
        }

        // Restores RA and releases the frame on every path, including when the test fails.
        c.RA = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Subtracts the halfwords at A2+20, +24 and +28 from the three halfwords at source. The
    /// wrapped 16-bit results go to GP+1196/1198/1200.
    /// </summary>
    private static void StoreOffset(CpuContext c, PSMemory a, uint source)
    {
        c.V0 = a.ReadU16(source);
        c.V1 = a.ReadU16(c.A2 + 20u);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.GP + 1196u, (ushort)c.V0);
        c.V0 = a.ReadU16(source + 2u);
        c.V1 = a.ReadU16(c.A2 + 24u);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.GP + 1198u, (ushort)c.V0);
        c.V0 = a.ReadU16(source + 4u);
        c.V1 = a.ReadU16(c.A2 + 28u);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.GP + 1200u, (ushort)c.V0);
    }

    /// <summary>
    /// Reads GTE data registers 9–11, the IR1–IR3 results of the last MvmvaOp, and keeps their low
    /// 16 bits as three consecutive halfwords.
    /// </summary>
    private static void StoreGteVector(CpuContext c, PSMemory a, uint target)
    {
        c.T4 = Gte.Read(9);
        c.T5 = Gte.Read(10);
        c.T6 = Gte.Read(11);
        a.WriteU16(target, (ushort)c.T4);
        a.WriteU16(target + 2u, (ushort)c.T5);
        a.WriteU16(target + 4u, (ushort)c.T6);
    }

    /// <summary>
    /// Sign-extends the low 16 bits of value and takes its absolute value. It returns true when the
    /// unsigned halfword limit is below that magnitude, so equal values count as inside.
    /// </summary>
    private static bool ExceedsLimit(CpuContext c, PSMemory a, uint value, uint limitAddress)
    {
        c.V0 = value;
        c.V1 = a.ReadU16(limitAddress);
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        // Sign mask, 0 or all ones. XOR and then subtract turn a negative value into its
        // magnitude; for example, −5 becomes 5.
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A0 = c.A0 ^ c.V0;
        c.A0 = c.A0 - c.V0;
        c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        return c.V1 != 0u;
    }
}
