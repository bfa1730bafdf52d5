/*
 * Finds where the segment from the start word triple at T3 to the end word triple at T2 crosses a
 * face of the range given by the signed halfwords at A3: low corner at +0/+2/+4, high corner at
 * +32/+18/+12. The start's y word is first forced to one above the high y. The high x, y and z
 * faces are tried, then the low x, y and z faces, each only when the start is at or outside that
 * face and the end at or inside it; the first crossing whose other two coordinates lie in range
 * wins. The crossing point and the end, each moved onto a plane 8 units outside that face, go into
 * the triples at 2148466688 - 6564 and - 6580, which hold start copies when nothing hits. Both
 * triples are passed with S4 to func_800A65F8, then offset by S4's halfwords and packed into S5.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A14C(CpuContext c, IMemory m)
    {
        // Plain cast, so any IMemory that is not a PSMemory throws InvalidCastException before any
        // register or memory changes.
        PSMemory memory = (PSMemory)m;
        // The start's y word becomes the sign-extended high y plus one; for a high y of 60 it
        // becomes 61. This write lands in the caller's triple, and dy below is computed from the
        // new value.
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 18);
        c.V0 = c.V0 + 1;
        memory.WriteU32(c.T3 + 4, c.V0);
        // Deltas are end minus start per axis, kept in the triple at 2148466688 - 6596. A1 keeps
        // dx for the first test, T6 and T4 keep dy and dz.
        c.A0 = memory.ReadU32(c.T2);
        c.V0 = memory.ReadU32(c.T3);
        c.V1 = 2148466688u;
        c.A1 = c.A0 - c.V0;
        memory.WriteU32(c.V1 - 6596, c.A1);
        c.A0 = memory.ReadU32(c.T2 + 4);
        c.V0 = memory.ReadU32(c.T3 + 4);
        c.V1 = c.V1 - 6596;
        c.T6 = c.A0 - c.V0;
        memory.WriteU32(c.V1 + 4, c.T6);
        c.A0 = memory.ReadU32(c.T2 + 8);
        c.V0 = memory.ReadU32(c.T3 + 8);
        c.T4 = c.A0 - c.V0;
        memory.WriteU32(c.V1 + 8, c.T4);
        // Both output triples start as copies of the (modified) start triple; these copies are
        // what reach func_800A65F8 when no face is hit.
        c.V0 = memory.ReadU32(c.T3);
        c.T7 = 2148466688u;
        memory.WriteU32(c.T7 - 6564, c.V0);
        c.V0 = memory.ReadU32(c.T3 + 4);
        c.T0 = c.T7 - 6564;
        memory.WriteU32(c.T0 + 4, c.V0);
        c.V0 = memory.ReadU32(c.T3 + 8);
        memory.WriteU32(c.T0 + 8, c.V0);
        c.V0 = memory.ReadU32(c.T3);
        c.T5 = 2148466688u;
        memory.WriteU32(c.T5 - 6580, c.V0);
        c.V0 = memory.ReadU32(c.T3 + 4);
        c.T1 = c.T5 - 6580;
        memory.WriteU32(c.T1 + 4, c.V0);
        c.V0 = memory.ReadU32(c.T3 + 8);
        memory.WriteU32(c.T1 + 8, c.V0);
        // The high bounds go to the GP scratch slots in x, y, z order (+32, +18, +12); V1 keeps
        // the high x for the test below. The low-side pass later reuses the same three slots.
        c.V1 = memory.ReadU16(c.A3 + 32);
        memory.WriteU16(c.GP + 1300, (ushort)c.V1);
        c.V0 = memory.ReadU16(c.A3 + 18);
        memory.WriteU16(c.GP + 1302, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A3 + 12);
        memory.WriteU16(c.GP + 1304, (ushort)c.V0);
        // Only a negative dx can carry the segment inward across the high x plane, so zero or
        // positive dx skips straight to the y test.
        if ((int)c.A1 >= 0)
        {
            c.V0 = c.V1 << 16;
        }
        else
        {
            // Since dx = end.x - start.x, (highX - start.x) < dx means end.x > highX; with the
            // start.x < highX check this leaves only end.x <= highX <= start.x.
            c.V0 = c.V1 << 16;
            c.V1 = memory.ReadU32(c.T3);
            c.A2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A2 - c.V1;
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    // Numerator is (highX - end.x) in 12-bit fixed point. With end.x 100, highX
                    // 150 and dx -100 the quotient is 204800 / -100 = -2048, i.e. half the segment
                    // back from the end.
                    c.V0 = memory.ReadU32(c.T2);
                    c.V0 = c.A2 - c.V0;
                    c.V0 = c.V0 << 12;
                    // MIPS div emulation: a zero divisor leaves LO/HI unchanged, and int.MinValue
                    // / -1 yields int.MinValue with a zero remainder instead of trapping. Here the
                    // divisor is a negative dx, so the zero guard never skips.
                    if (c.A1 != 0)
                    {
                        if (c.V0 == 2147483648u && c.A1 == 4294967295L)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A1);
                            c.HI = (uint)((int)c.V0 % (int)c.A1);
                        }
                    }
                    // The 64-bit product is split into LO/HI as the MIPS mult does; only LO is
                    // used, so the fraction times delta must fit 32 bits.
                    c.A0 = c.LO;
                    long t0_6 = (long)(int)c.A0 * (long)(int)c.T6;
                    c.LO = (uint)t0_6;
                    c.HI = (uint)(t0_6 >> 32);
                    c.T6 = c.LO;
                    long t0_8 = (long)(int)c.A0 * (long)(int)c.T4;
                    c.LO = (uint)t0_8;
                    c.HI = (uint)(t0_8 >> 32);
                    // Crossing y = end.y + (t * dy >> 12), built from the end's low halfword and
                    // truncated to 16 bits when stored. With t -2048, end.y 41 and dy -20 this is
                    // 41 + 10 = 51.
                    c.V1 = memory.ReadU16(c.T2 + 4);
                    c.V0 = (uint)((int)c.T6 >> 12);
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU16(c.GP + 1310, (ushort)c.V1);
                    // The <<16 here and >>16 below sign-extend the 16-bit crossing y for the
                    // signed range tests.
                    c.V1 = c.V1 << 16;
                    // Crossing z = end.z + (t * dz >> 12); with end.z 50 and dz 20 it is 50 - 10 =
                    // 40.
                    c.A0 = memory.ReadU16(c.T2 + 8);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    memory.WriteU16(c.GP + 1312, (ushort)c.A0);
                    // Range tests are inclusive: the crossing is rejected only when y < low y
                    // (+2), y > high y (+18), z < low z (+4) or z > high z (+12).
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 2);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 18);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 16;
                        }
                        else
                        {
                            c.V1 = c.A0 << 16;
                            c.V0 = (uint)(short)memory.ReadU16(c.A3 + 4);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)memory.ReadU16(c.A3 + 12);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 2148466688u;
                                    c.V0 = c.V0 - 9486;
                                    c.V0 = (uint)(short)memory.ReadU16(c.V0 - 2);
                                    // On a hit the first triple becomes (highX + 8, crossing y,
                                    // crossing z) and the second (highX + 8, end.y, end.z). The x
                                    // words are set last, at the two writes of A2 + 8.
                                    memory.WriteU32(c.T0 + 4, c.A1);
                                    memory.WriteU32(c.T0 + 8, c.V1);
                                    memory.WriteU32(c.T7 - 6564, c.V0);
                                    c.V0 = memory.ReadU32(c.T2);
                                    memory.WriteU32(c.T5 - 6580, c.V0);
                                    c.V0 = memory.ReadU32(c.T2 + 4);
                                    memory.WriteU32(c.T1 + 4, c.V0);
                                    c.V1 = memory.ReadU32(c.T2 + 8);
                                    c.V0 = c.A2 + 8;
                                    memory.WriteU32(c.T7 - 6564, c.V0);
                                    memory.WriteU32(c.T5 - 6580, c.V0);
                                    memory.WriteU32(c.T1 + 8, c.V1);
                                    // A hit ends the search; the remaining five faces are not
                                    // tested.
                                    goto L4;
                                }
                            }
                        }
                    }
                }
            }
        }
        // A1 and T0 are re-derived because the x branch reuses A1 for the crossing values; later
        // steps read the delta triple through them.
        c.A1 = 2148466688u;
        c.T0 = c.A1 - 6596;
        c.A0 = memory.ReadU32(c.T0 + 4);
        // High y face, negative dy only. The start's y was set to high y + 1 on entry, so the
        // start-side checks here pass whenever dy is negative and the end check decides.
        if ((int)c.A0 < 0)
        {
            c.A2 = (uint)(short)memory.ReadU16(c.GP + 1302);
            c.V1 = memory.ReadU32(c.T3 + 4);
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
                    // Fraction t = ((highY - end.y) << 12) / dy, a value between -4096 and 0 when
                    // the end is at or below the face.
                    c.V0 = memory.ReadU32(c.T2 + 4);
                    c.V0 = c.A2 - c.V0;
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 2147483648u && c.A0 == 4294967295L)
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
                    // dx is reloaded from memory because A1 no longer holds it; the product goes
                    // to T1.
                    c.A0 = c.LO;
                    c.V0 = memory.ReadU32(c.A1 - 6596);
                    long t0_40 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t0_40;
                    c.HI = (uint)(t0_40 >> 32);
                    c.T1 = c.LO;
                    c.V0 = memory.ReadU32(c.T0 + 8);
                    long t0_42 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t0_42;
                    c.HI = (uint)(t0_42 >> 32);
                    // Crossing x goes to GP+1308 and crossing z to GP+1312, each 16-bit end
                    // coordinate plus the scaled delta.
                    c.V1 = memory.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU16(c.GP + 1308, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    c.A0 = memory.ReadU16(c.T2 + 8);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    memory.WriteU16(c.GP + 1312, (ushort)c.A0);
                    // Crossing x must lie in [+0, +32] and crossing z in [+4, +12], both
                    // inclusive, for the face to count.
                    c.V0 = (uint)(short)memory.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 32);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 16;
                        }
                        else
                        {
                            c.V1 = c.A0 << 16;
                            c.V0 = (uint)(short)memory.ReadU16(c.A3 + 4);
                            c.V1 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)memory.ReadU16(c.A3 + 12);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.A0 = 2148466688u;
                                }
                                else
                                {
                                    // First triple gets (crossing x, _, crossing z) and second
                                    // gets (end.x, end.y, _). The y words and second z are filled
                                    // at L1 with V1 = highY + 8 and A1 = end.z.
                                    c.A0 = 2148466688u;
                                    c.V0 = (uint)(short)memory.ReadU16(c.GP + 1310);
                                    memory.WriteU32(c.A0 - 6564, c.A1);
                                    c.A0 = c.A0 - 6564;
                                    memory.WriteU32(c.A0 + 8, c.V1);
                                    memory.WriteU32(c.A0 + 4, c.V0);
                                    c.V1 = memory.ReadU32(c.T2);
                                    c.V0 = 2148466688u;
                                    memory.WriteU32(c.V0 - 6580, c.V1);
                                    c.V1 = memory.ReadU32(c.T2 + 4);
                                    c.V0 = c.V0 - 6580;
                                    memory.WriteU32(c.V0 + 4, c.V1);
                                    c.A1 = memory.ReadU32(c.T2 + 8);
                                    c.V1 = c.A2 + 8;
                                    goto L1;
                                }
                            }
                        }
                    }
                    // Restores the delta-triple base in A1/T0 after the y branch reused them, so
                    // the z test reads the right words.
                    c.A1 = 2148466688u;
                    c.T0 = c.A1 - 6596;
                }
            }
        }
        // High z face, negative dz only; the same start and end checks as x and y, against the
        // high z (+12) held at GP+1304.
        c.A0 = memory.ReadU32(c.T0 + 8);
        if ((int)c.A0 < 0)
        {
            c.A2 = (uint)(short)memory.ReadU16(c.GP + 1304);
            c.V1 = memory.ReadU32(c.T3 + 8);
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
                    // Fraction from (highZ - end.z) << 12 over dz; T1 takes t * dx and LO is left
                    // holding t * dy.
                    c.V0 = memory.ReadU32(c.T2 + 8);
                    c.V0 = c.A2 - c.V0;
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 2147483648u && c.A0 == 4294967295L)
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
                    c.V0 = memory.ReadU32(c.A1 - 6596);
                    long t0_75 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t0_75;
                    c.HI = (uint)(t0_75 >> 32);
                    c.T1 = c.LO;
                    c.V0 = memory.ReadU32(c.T0 + 4);
                    long t0_77 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t0_77;
                    c.HI = (uint)(t0_77 >> 32);
                    // Crossing x goes to GP+1308 and crossing y to GP+1310, each truncated to 16
                    // bits before the range tests.
                    c.V1 = memory.ReadU16(c.T2);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU16(c.GP + 1308, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    c.A0 = memory.ReadU16(c.T2 + 4);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    memory.WriteU16(c.GP + 1310, (ushort)c.A0);
                    // Crossing x must lie in [+0, +32] and crossing y in [+2, +18], both
                    // inclusive.
                    c.V0 = (uint)(short)memory.ReadU16(c.A3);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 32);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.A0 << 16;
                        }
                        else
                        {
                            c.V1 = c.A0 << 16;
                            c.V0 = (uint)(short)memory.ReadU16(c.A3 + 2);
                            c.A0 = (uint)((int)c.V1 >> 16);
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(short)memory.ReadU16(c.A3 + 18);
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.V1 = 2148466688u;
                                }
                                else
                                {
                                    // First triple gets (crossing x, crossing y, _) and second
                                    // gets (end.x, end.y, _); L3 writes highZ + 8 into both z
                                    // words.
                                    c.V1 = 2148466688u;
                                    c.V0 = (uint)(short)memory.ReadU16(c.GP + 1312);
                                    memory.WriteU32(c.V1 - 6564, c.A1);
                                    c.V1 = c.V1 - 6564;
                                    memory.WriteU32(c.V1 + 4, c.A0);
                                    memory.WriteU32(c.V1 + 8, c.V0);
                                    c.A0 = memory.ReadU32(c.T2);
                                    c.V0 = 2148466688u;
                                    memory.WriteU32(c.V0 - 6580, c.A0);
                                    c.A0 = memory.ReadU32(c.T2 + 4);
                                    c.V0 = c.V0 - 6580;
                                    memory.WriteU32(c.V0 + 4, c.A0);
                                    c.A1 = memory.ReadU32(c.T2 + 8);
                                    c.A0 = c.A2 + 8;
                                    goto L3;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Switches the scratch bounds to the low corner (+0, +2, +4); V1 keeps low x for the next
        // test.
        c.V1 = memory.ReadU16(c.A3);
        memory.WriteU16(c.GP + 1300, (ushort)c.V1);
        c.V0 = memory.ReadU16(c.A3 + 2);
        memory.WriteU16(c.GP + 1302, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A3 + 4);
        memory.WriteU16(c.GP + 1304, (ushort)c.V0);
        c.V0 = 2148466688u;
        c.A0 = memory.ReadU32(c.V0 - 6596);
        // Low x face: only a positive dx moves the segment inward across it.
        if ((int)c.A0 <= 0)
        {
            c.A1 = c.V0 - 6596;
        }
        else
        {
            c.A1 = c.V0 - 6596;
            // dx < lowX - start.x means end.x < lowX; with the lowX < start.x check this leaves
            // only start.x <= lowX <= end.x.
            c.V0 = c.V1 << 16;
            c.V1 = memory.ReadU32(c.T3);
            c.T0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.T0 - c.V1;
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    // Fraction t = ((lowX - end.x) << 12) / dx, again between -4096 and 0. dx is
                    // positive, so the divide guard never skips.
                    c.V0 = memory.ReadU32(c.T2);
                    c.V0 = c.T0 - c.V0;
                    c.V0 = c.V0 << 12;
                    if (c.A0 != 0)
                    {
                        if (c.V0 == 2147483648u && c.A0 == 4294967295L)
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
                    c.V0 = memory.ReadU32(c.A1 + 4);
                    long t0_146 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t0_146;
                    c.HI = (uint)(t0_146 >> 32);
                    c.T1 = c.LO;
                    c.V0 = memory.ReadU32(c.A1 + 8);
                    long t0_148 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)t0_148;
                    c.HI = (uint)(t0_148 >> 32);
                    // Crossing y and z are stored to GP+1310 and GP+1312 and truncated to 16 bits
                    // as in the high x case.
                    c.V1 = memory.ReadU16(c.T2 + 4);
                    c.V0 = (uint)((int)c.T1 >> 12);
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU16(c.GP + 1310, (ushort)c.V1);
                    c.V1 = c.V1 << 16;
                    c.A0 = memory.ReadU16(c.T2 + 8);
                    c.A1 = c.LO;
                    c.V0 = (uint)((int)c.A1 >> 12);
                    c.A0 = c.A0 + c.V0;
                    memory.WriteU16(c.GP + 1312, (ushort)c.A0);
                    // A miss on either range jumps to L0 with A1 set to the delta base, so the low
                    // y test starts from a known state.
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 2);
                    c.A2 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A1 = 2148466688u;
                        goto L0;
                    }
                    c.A1 = 2148466688u;
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 18);
                    c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.V1 = c.A0 << 16;
                        goto L0;
                    }
                    c.V1 = c.A0 << 16;
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 4);
                    c.A1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 12);
                        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.A0 = 2148466688u;
                        }
                        else
                        {
                            // On a hit the first triple becomes (lowX - 8, crossing y, crossing z)
                            // and the second (lowX - 8, end.y, end.z). The x words are finished by
                            // the two writes of T0 - 8.
                            c.A0 = 2148466688u;
                            c.V0 = 2148466688u;
                            c.V0 = c.V0 - 9486;
                            c.V1 = (uint)(short)memory.ReadU16(c.V0 - 2);
                            c.V0 = c.A0 - 6564;
                            memory.WriteU32(c.V0 + 4, c.A2);
                            memory.WriteU32(c.V0 + 8, c.A1);
                            memory.WriteU32(c.A0 - 6564, c.V1);
                            c.V0 = memory.ReadU32(c.T2);
                            c.V1 = 2148466688u;
                            memory.WriteU32(c.V1 - 6580, c.V0);
                            c.V0 = memory.ReadU32(c.T2 + 4);
                            c.A1 = c.V1 - 6580;
                            memory.WriteU32(c.A1 + 4, c.V0);
                            c.A2 = memory.ReadU32(c.T2 + 8);
                            c.V0 = c.T0 - 8;
                            memory.WriteU32(c.A0 - 6564, c.V0);
                            memory.WriteU32(c.V1 - 6580, c.V0);
                            memory.WriteU32(c.A1 + 8, c.A2);
                            goto L4;
                        }
                    }
                }
            }
        }
        // Falls into L0 with the delta base in A1; the branches that jump to L0 set the same
        // value.
        c.A1 = 2148466688u;
    L0:         c.T0 = c.A1 - 6596;
        c.A0 = memory.ReadU32(c.T0 + 4);
        // Low y face, positive dy only; zero or negative dy moves on to the low z test at L2.
        if ((int)c.A0 <= 0)
        {
            goto L2;
        }
        // The face is crossed only when start.y <= lowY <= end.y.
        c.A2 = (uint)(short)memory.ReadU16(c.GP + 1302);
        c.V1 = memory.ReadU32(c.T3 + 4);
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
        // Fraction t = ((lowY - end.y) << 12) / dy; T1 takes t * dx and LO is left with t * dz.
        c.V0 = memory.ReadU32(c.T2 + 4);
        c.V0 = c.A2 - c.V0;
        c.V0 = c.V0 << 12;
        if (c.A0 != 0)
        {
            if (c.V0 == 2147483648u && c.A0 == 4294967295L)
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
        c.V0 = memory.ReadU32(c.A1 - 6596);
        long t0_232 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t0_232;
        c.HI = (uint)(t0_232 >> 32);
        c.T1 = c.LO;
        c.V0 = memory.ReadU32(c.T0 + 8);
        long t0_234 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t0_234;
        c.HI = (uint)(t0_234 >> 32);
        // Crossing x goes to GP+1308 and crossing z to GP+1312.
        c.V1 = memory.ReadU16(c.T2);
        c.V0 = (uint)((int)c.T1 >> 12);
        c.V1 = c.V1 + c.V0;
        memory.WriteU16(c.GP + 1308, (ushort)c.V1);
        c.V1 = c.V1 << 16;
        c.A0 = memory.ReadU16(c.T2 + 8);
        c.A1 = c.LO;
        c.V0 = (uint)((int)c.A1 >> 12);
        c.A0 = c.A0 + c.V0;
        memory.WriteU16(c.GP + 1312, (ushort)c.A0);
        // Crossing x must lie in [+0, +32] and crossing z in [+4, +12]; any miss goes to L2.
        c.V0 = (uint)(short)memory.ReadU16(c.A3);
        c.A1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L2;
        }
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 32);
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.A0 << 16;
            goto L2;
        }
        c.V1 = c.A0 << 16;
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 4);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L2;
        }
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 12);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.A0 = 2148466688u;
            goto L2;
        }
        // First triple gets (crossing x, _, crossing z) and second (end.x, end.y, _); V1 = lowY -
        // 8 and A1 = end.z are then written at L1.
        c.A0 = 2148466688u;
        c.V0 = (uint)(short)memory.ReadU16(c.GP + 1310);
        memory.WriteU32(c.A0 - 6564, c.A1);
        c.A0 = c.A0 - 6564;
        memory.WriteU32(c.A0 + 8, c.V1);
        memory.WriteU32(c.A0 + 4, c.V0);
        c.V1 = memory.ReadU32(c.T2);
        c.V0 = 2148466688u;
        memory.WriteU32(c.V0 - 6580, c.V1);
        c.V1 = memory.ReadU32(c.T2 + 4);
        c.V0 = c.V0 - 6580;
        memory.WriteU32(c.V0 + 4, c.V1);
        c.A1 = memory.ReadU32(c.T2 + 8);
        c.V1 = c.A2 - 8;
    // Shared tail of both y faces: V1 (face y ± 8) goes into both y words and A1 (end.z) into the
    // second triple's z word. A0 and V0 must point at the first and second triples.
    L1:         memory.WriteU32(c.A0 + 4, c.V1);
        memory.WriteU32(c.V0 + 4, c.V1);
        memory.WriteU32(c.V0 + 8, c.A1);
        goto L4;
    // Low z face, reached after the low y test misses or is skipped; only a positive dz is tested.
    L2:         c.A1 = 2148466688u;
        c.T0 = c.A1 - 6596;
        c.A0 = memory.ReadU32(c.T0 + 8);
        if ((int)c.A0 <= 0)
        {
            goto L4;
        }
        // The face is crossed only when start.z <= lowZ <= end.z.
        c.A2 = (uint)(short)memory.ReadU16(c.GP + 1304);
        c.V1 = memory.ReadU32(c.T3 + 8);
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
        // Fraction t = ((lowZ - end.z) << 12) / dz; T1 takes t * dx and LO is left with t * dy.
        c.V0 = memory.ReadU32(c.T2 + 8);
        c.V0 = c.A2 - c.V0;
        c.V0 = c.V0 << 12;
        if (c.A0 != 0)
        {
            if (c.V0 == 2147483648u && c.A0 == 4294967295L)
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
        c.V0 = memory.ReadU32(c.A1 - 6596);
        long t0_318 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t0_318;
        c.HI = (uint)(t0_318 >> 32);
        c.T1 = c.LO;
        c.V0 = memory.ReadU32(c.T0 + 4);
        long t0_320 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)t0_320;
        c.HI = (uint)(t0_320 >> 32);
        // Crossing x goes to GP+1308 and crossing y to GP+1310.
        c.V1 = memory.ReadU16(c.T2);
        c.V0 = (uint)((int)c.T1 >> 12);
        c.V1 = c.V1 + c.V0;
        memory.WriteU16(c.GP + 1308, (ushort)c.V1);
        c.V1 = c.V1 << 16;
        c.A0 = memory.ReadU16(c.T2 + 4);
        c.A1 = c.LO;
        c.V0 = (uint)((int)c.A1 >> 12);
        c.A0 = c.A0 + c.V0;
        memory.WriteU16(c.GP + 1310, (ushort)c.A0);
        // Crossing x must lie in [+0, +32] and crossing y in [+2, +18]; any miss goes to L4 with
        // the outputs still holding start copies.
        c.V0 = (uint)(short)memory.ReadU16(c.A3);
        c.A1 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L4;
        }
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 32);
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = c.A0 << 16;
            goto L4;
        }
        c.V1 = c.A0 << 16;
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 2);
        c.A0 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0)
        {
            goto L4;
        }
        c.V0 = (uint)(short)memory.ReadU16(c.A3 + 18);
        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = 2148466688u;
            goto L4;
        }
        // First triple gets (crossing x, crossing y, _) and second (end.x, end.y, _); A0 = lowZ -
        // 8 and A1 = end.z go to L3.
        c.V1 = 2148466688u;
        c.V0 = (uint)(short)memory.ReadU16(c.GP + 1312);
        memory.WriteU32(c.V1 - 6564, c.A1);
        c.V1 = c.V1 - 6564;
        memory.WriteU32(c.V1 + 4, c.A0);
        memory.WriteU32(c.V1 + 8, c.V0);
        c.A0 = memory.ReadU32(c.T2);
        c.V0 = 2148466688u;
        memory.WriteU32(c.V0 - 6580, c.A0);
        c.A0 = memory.ReadU32(c.T2 + 4);
        c.V0 = c.V0 - 6580;
        memory.WriteU32(c.V0 + 4, c.A0);
        c.A1 = memory.ReadU32(c.T2 + 8);
        c.A0 = c.A2 - 8;
    // Shared tail of both z faces: both z words end as A0 (face z ± 8). The second triple's z is
    // written with end.z and then replaced.
    L3:         memory.WriteU32(c.V1 + 8, c.A0);
        memory.WriteU32(c.V0 + 8, c.A1);
        memory.WriteU32(c.V0 + 8, c.A0);
    // All paths meet here. S4 goes in A0, and each output triple's address is passed as both A1
    // and A2; S0/S1 keep those addresses after the calls.
    L4:         c.A0 = c.S4;
        c.S2 = 2148466688u;
        c.S0 = c.S2 - 6564;
        c.A1 = c.S0;
        c.A2 = c.S0;
        // RA is loaded with the MIPS return address for each call; the real RA is reloaded from
        // the stack at the end.
        c.RA = 2147723584u;
        func_800A65F8(c, m);
        c.A0 = c.S4;
        c.S3 = 2148466688u;
        c.S1 = c.S3 - 6580;
        c.A1 = c.S1;
        c.A2 = c.S1;
        c.RA = 2147723608u;
        func_800A65F8(c, m);
        // S5+0/+2/+4 get the first halfword of each word of the first triple plus S4's halfwords
        // at +20/+24/+28, with 16-bit wraparound.
        c.V0 = memory.ReadU16(c.S2 - 6564);
        c.V1 = memory.ReadU16(c.S4 + 20);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.S0 + 4);
        c.V1 = memory.ReadU16(c.S4 + 24);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.S5 + 2, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.S0 + 8);
        c.V1 = memory.ReadU16(c.S4 + 28);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.S5 + 4, (ushort)c.V0);
        // S5+8/+10/+12 get the same sums for the second triple; S5+6 is not written.
        c.V0 = memory.ReadU16(c.S3 - 6580);
        c.V1 = memory.ReadU16(c.S4 + 20);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.S5 + 8, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.S1 + 4);
        c.V1 = memory.ReadU16(c.S4 + 24);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.S5 + 10, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.S1 + 8);
        c.V1 = memory.ReadU16(c.S4 + 28);
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.S5 + 12, (ushort)c.V0);
        // Reloads RA and S0–S5 from the 48-byte stack frame at SP+16..+40 and releases the frame.
        c.RA = memory.ReadU32((uint)(c.SP + 40));
        c.S5 = memory.ReadU32((uint)(c.SP + 36));
        c.S4 = memory.ReadU32((uint)(c.SP + 32));
        c.S3 = memory.ReadU32((uint)(c.SP + 28));
        c.S2 = memory.ReadU32((uint)(c.SP + 24));
        c.S1 = memory.ReadU32((uint)(c.SP + 20));
        c.S0 = memory.ReadU32((uint)(c.SP + 16));
        c.SP = c.SP + 48;
    }
}
