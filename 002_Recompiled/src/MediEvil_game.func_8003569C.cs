/*
 * Finds where a segment first crosses one of the six faces of an axis-aligned box held in the
 * object at S0, then reports the crossing and may record a follow-up object. The start vector at
 * S1 has its x replaced, the end vector at A1 is differenced against it, and the faces at plus and
 * minus the halfword extents at S0+34, +36 and +38 are tested in a fixed order. The first face
 * crossed in that order fills three word vectors: a hit point, a point 4 units outside the face,
 * and a ±4096 axis vector. The integer exitPath selects the shared tail that finishes those
 * writes, and GP+1220 to GP+1240 act as scratch shared between the face tests. The vectors then
 * pass through func_800A8948 and are copied into halfwords at S5, which a table test, a two-slot
 * search and further lookups complete.
 */
#pragma warning disable CS0649
#pragma warning disable CS0169
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS8604
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Inputs arrive in registers: S0 is the object, S1 the start vector, A1 the end vector, S5 the
    /// output record, and S7, S6, FP, T4 and T5 the bases of the three output vectors. GP is the
    /// scratch base, and the stack words at SP+16 and SP+20 hold a pointer and a counter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003569C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Overwrites start x with the bitwise NOT of extent X. Truncated to 16 bits and read back
        // signed, that is -extentX-1, so extent 100 gives -101, one unit outside the negative x
        // face.
        c.V0 = mem.ReadU16(c.S0 + 34u);
        c.V0 = ~(0u | c.V0);
        mem.WriteU16(c.S1, (ushort)c.V0);
        // Stores the end minus start deltas for x, y and z at GP+1228, +1230 and +1232. A0, T0 and
        // V1 keep them for the positive x face test, and later tests re-read them from GP because
        // the registers get reused.
        c.A0 = mem.ReadU16(c.A1);
        c.V0 = mem.ReadU16(c.S1);
        c.A0 = c.A0 - c.V0;
        mem.WriteU16(c.GP + 1228u, (ushort)c.A0);
        c.V1 = mem.ReadU16(c.A1 + 2u);
        c.V0 = mem.ReadU16(c.S1 + 2u);
        c.T0 = c.V1 - c.V0;
        mem.WriteU16(c.GP + 1230u, (ushort)c.T0);
        c.V1 = mem.ReadU16(c.A1 + 4u);
        c.V0 = mem.ReadU16(c.S1 + 4u);
        c.V1 = c.V1 - c.V0;
        mem.WriteU16(c.GP + 1232u, (ushort)c.V1);
        // Until a face is hit, the hit vector (T5-7512, S7+4, S7+8) and the offset vector
        // (T4-7544, S6+4, S6+8) both hold the sign-extended start point, and the axis vector
        // (T6-7528, FP+4, FP+8) is zero. If no face is crossed, these are the values passed on.
        c.V0 = (uint)(short)mem.ReadU16(c.S1);
        mem.WriteU32(c.T5 - 7512u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2u);
        mem.WriteU32(c.S7 + 4u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4u);
        mem.WriteU32(c.S7 + 8u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S1);
        mem.WriteU32(c.T4 - 7544u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2u);
        mem.WriteU32(c.S6 + 4u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 4u);
        // T6 must be set before the zeroing below, which addresses through it. The hit branches
        // set the same base again before their tails write through it.
        c.T6 = 0x800F0000u;
        mem.WriteU32(c.T6 - 7528u, 0u);
        mem.WriteU32(c.FP + 4u, 0u);
        mem.WriteU32(c.FP + 8u, 0u);
        mem.WriteU32(c.S6 + 8u, c.V0);
        // Copies the three extents to GP+1220, +1222 and +1224 so the later tests can read them by
        // address. The negative-face tests overwrite these slots with their negations.
        c.A2 = mem.ReadU16(c.S0 + 34u);
        mem.WriteU16(c.GP + 1220u, (ushort)c.A2);
        c.V0 = mem.ReadU16(c.S0 + 36u);
        c.A0 = c.A0 << 16;
        mem.WriteU16(c.GP + 1222u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.S0 + 38u);
        // Sign-extends dx from its low 16 bits, so a difference of 0xFFF6 becomes -10 for the
        // signed tests.
        c.A0 = (uint)((int)c.A0 >> 16);
        mem.WriteU16(c.GP + 1224u, (ushort)c.V0);
        // product holds a 64-bit multiply that is split into LO and HI. exitPath stays -1 until a
        // face is hit: 1 means an x face, 0 a y face, 3 a z face, and 2 means none of the first
        // five faces hit. slotFound records whether the slot search below succeeded.
        long product;
        int exitPath = -1;
        bool slotFound = false;
        // Positive x face: tried only when dx is negative, that is when the segment moves toward
        // smaller x.
        if ((int)c.A0 >= 0)
        {
            c.V0 = c.A2 << 16;
        }
        else
        {
            c.V0 = c.A2 << 16;
            c.A2 = (uint)(short)mem.ReadU16(c.S1);
            c.A3 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A3 - c.A2;
            // Skips the face when extent minus start.x is less than dx, because then the end point
            // stays above the plane. With the next test, this requires start.x >= extent >= end.x.
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
            }
            else
            {
                // Also skips the face when the start is already below the plane.
                c.V0 = (uint)((int)c.A2 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1);
                    c.V0 = c.A3 - c.V0;
                    // The crossing parameter is measured from the end point. (plane - end) << 12,
                    // divided by the delta, gives a negative 4.12 fixed-point fraction for
                    // stepping back toward the start.
                    c.V0 = c.V0 << 12;
                    // The divisor cannot be zero here, since the branch requires it negative. The
                    // special case gives the result the MIPS DIV instruction produces for -2^31 /
                    // -1, a case where C# integer division would throw.
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A0 = c.LO;
                    c.V0 = c.T0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Signed 32x32-to-64-bit multiply of t by dy into LO/HI. Only LO is used, and
                    // the shift right by 12 that follows removes the fixed-point scale.
                    product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = mem.ReadU16(c.A1 + 2u);
                    // The hit y is end.y + ((t*dy) >> 12), stored at GP+1238. The arithmetic shift
                    // rounds toward minus infinity, not toward zero.
                    c.V0 = (uint)((int)c.T0 >> 12);
                    c.A0 = c.A0 + c.V0;
                    mem.WriteU16(c.GP + 1238u, (ushort)c.A0);
                    c.A0 = c.A0 << 16;
                    c.T0 = (uint)((int)c.A0 >> 16);
                    // Branchless absolute value: with s = y >> 31 (0 or -1), (y ^ s) - s equals
                    // |y|. Each face test applies this to the two coordinates off its axis.
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.V1 = mem.ReadU16(c.A1 + 4u);
                    c.A2 = c.LO;
                    c.V0 = (uint)((int)c.A2 >> 12);
                    c.A2 = c.V1 + c.V0;
                    c.V0 = c.T0 ^ c.A0;
                    mem.WriteU16(c.GP + 1240u, (ushort)c.A2);
                    c.V1 = mem.ReadU16(c.S0 + 36u);
                    c.V0 = c.V0 - c.A0;
                    // The crossing lies on the face only if |y| does not exceed extent Y. The
                    // extent is read unsigned and compared as a signed int, and the next check
                    // does the same for |z| against extent Z.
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
                        c.A0 = mem.ReadU16(c.S0 + 38u);
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.A0 == 0u)
                        {
                            // Hit: the hit point becomes (extentX, y, z), the offset point
                            // (extentX + 4, end.y, end.z) and the axis vector (4096, 0, 0), where
                            // 4096 is 1.0 in the same 12-bit scale as t. Later writes to T5-7512
                            // and T4-7544 replace the earlier ones.
                            c.V0 = (uint)(short)mem.ReadU16(c.GP + 1236u);
                            mem.WriteU32(c.S7 + 4u, c.T0);
                            mem.WriteU32(c.S7 + 8u, c.A2);
                            mem.WriteU32(c.T5 - 7512u, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1);
                            mem.WriteU32(c.T4 - 7544u, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                            mem.WriteU32(c.S6 + 4u, c.V0);
                            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                            c.V0 = c.A3 + 4u;
                            mem.WriteU32(c.T4 - 7544u, c.V0);
                            c.V0 = 4096u;
                            mem.WriteU32(c.T5 - 7512u, c.A3);
                            mem.WriteU32(c.T6 - 7528u, c.V0);
                            mem.WriteU32(c.FP + 4u, 0u);
                            // exitPath 1 skips the remaining face tests. Its tail zeroes axis z
                            // and writes end.z, held in V1, as offset z.
                            exitPath = 1;
                        }
                    }
                }
            }
        }
        // Positive y face, tried only when dy is negative. The steps match the x face with the
        // axes rotated.
        if (exitPath < 0)
        {
            c.A0 = (uint)(short)mem.ReadU16(c.GP + 1230u);
            c.A2 = 0x800F0000u;
            // A2 is 0x800F0000-9566. The factor multiplied with t for the x coordinate is the
            // signed halfword at A2-2, while z uses dz from GP+1232.
            c.A2 = c.A2 - 9566u;
            if ((int)c.A0 < 0)
            {
                c.A3 = (uint)(short)mem.ReadU16(c.GP + 1222u);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2u);
                c.V0 = c.A3 - c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                // Skips when extentY - start.y is less than dy (the end stays above the plane) or
                // when start.y is already below extentY.
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < (int)c.A3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                        c.V0 = c.A3 - c.V0;
                        // t = ((extentY - end.y) << 12) / dy. It is negative for the same reason
                        // as on the x face.
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 - 2u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1232u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = mem.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        // The hit x is end.x + ((t*factor) >> 12), kept in T0 and GP+1236. The hit
                        // z is end.z + ((t*dz) >> 12), kept in A2 and GP+1240.
                        mem.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = mem.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        mem.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        // |x| is checked against extent X at S0+34, and then |z| against extent Z
                        // at S0+38.
                        c.V1 = mem.ReadU16(c.S0 + 34u);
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
                            c.A0 = mem.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                // T6 is set on both sides because the exitPath 0 tail writes
                                // through it.
                                c.T6 = 0x800F0000u;
                            }
                            else
                            {
                                c.T6 = 0x800F0000u;
                                // Hit point becomes (x, extentY, z) and offset point (end.x,
                                // extentY + 4, end.z). V0 = 4096 becomes axis y in the exitPath 0
                                // tail, which then falls into the exitPath 1 tail.
                                c.V0 = (uint)(short)mem.ReadU16(c.GP + 1238u);
                                mem.WriteU32(c.T5 - 7512u, c.T0);
                                mem.WriteU32(c.S7 + 8u, c.A2);
                                mem.WriteU32(c.S7 + 4u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1);
                                mem.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 + 4u;
                                mem.WriteU32(c.S7 + 4u, c.A3);
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V0 = 4096u;
                                exitPath = 0;
                            }
                        }
                    }
                }
            }
        }
        // Positive z face, tried only when dz is negative. Its x factor is the halfword at A2-4,
        // and its y factor is dy from GP+1230.
        if (exitPath < 0)
        {
            c.A0 = (uint)(short)mem.ReadU16(c.GP + 1232u);
            c.A2 = 0x800F0000u;
            // With A2 at 0x800F0000-9564, A2-4 is the same address the y face read as A2-2, so
            // both faces use the same x factor.
            c.A2 = c.A2 - 9564u;
            if ((int)c.A0 < 0)
            {
                c.T0 = (uint)(short)mem.ReadU16(c.GP + 1224u);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 4u);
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
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                        c.V0 = c.T0 - c.V0;
                        // t = ((extentZ - end.z) << 12) / dz. The hit x goes to GP+1236 and the
                        // hit y to GP+1238.
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 - 4u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1230u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = mem.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.A3 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = mem.ReadU16(c.A1 + 2u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.A3 ^ c.A0;
                        mem.WriteU16(c.GP + 1238u, (ushort)c.A2);
                        // |x| is checked against extent X at S0+34, and then |y| against extent Y
                        // at S0+36.
                        c.V1 = mem.ReadU16(c.S0 + 34u);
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
                            c.A0 = mem.ReadU16(c.S0 + 36u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.T6 = 0x800F0000u;
                            }
                            else
                            {
                                c.T6 = 0x800F0000u;
                                // Hit point becomes (x, y, extentZ) and axis vector (0, 0, 4096).
                                // Through the exitPath 3 tail, offset z becomes extentZ + 4,
                                // carried in V0.
                                c.V0 = (uint)(short)mem.ReadU16(c.GP + 1240u);
                                mem.WriteU32(c.T5 - 7512u, c.A3);
                                mem.WriteU32(c.S7 + 4u, c.A2);
                                mem.WriteU32(c.S7 + 8u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1);
                                mem.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                                c.V0 = 4096u;
                                mem.WriteU32(c.S7 + 8u, c.T0);
                                mem.WriteU32(c.T6 - 7528u, 0u);
                                mem.WriteU32(c.FP + 8u, c.V0);
                                c.V0 = c.T0 + 4u;
                                exitPath = 3;
                            }
                        }
                    }
                }
            }
        }
        if (exitPath < 0)
        {
            // For the negative faces, the extents in GP+1220 to +1224 are replaced by their 16-bit
            // negations, so the remaining tests use the planes at -extent.
            c.V0 = mem.ReadU16(c.S0 + 34u);
            c.V1 = 0u - c.V0;
            mem.WriteU16(c.GP + 1220u, (ushort)c.V1);
            c.V0 = mem.ReadU16(c.S0 + 36u);
            c.V0 = 0u - c.V0;
            mem.WriteU16(c.GP + 1222u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S0 + 38u);
            c.A0 = (uint)(short)mem.ReadU16(c.GP + 1228u);
            c.V0 = 0u - c.V0;
            mem.WriteU16(c.GP + 1224u, (ushort)c.V0);
            // Negative x face, tried only when dx is positive. It is skipped when -extentX -
            // start.x exceeds dx (the end stays below the plane) or when start.x is already above
            // -extentX.
            if ((int)c.A0 <= 0)
            {
                c.V0 = c.V1 << 16;
            }
            else
            {
                c.V0 = c.V1 << 16;
                c.V1 = (uint)(short)mem.ReadU16(c.S1);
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
                        // Example: extent 100 puts the plane at -100, and start.x was forced to
                        // -101. With end.x 50, dx is 151, both skip tests pass, and t = (-150 <<
                        // 12) / 151 = -4068, truncated toward zero.
                        c.V0 = (uint)(short)mem.ReadU16(c.A1);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1230u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1232u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = mem.ReadU16(c.A1 + 2u);
                        // Continuing the example with dy 302: (-4068 * 302) >> 12 is -300 once the
                        // shift rounds down, so the hit y is end.y - 300.
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU16(c.GP + 1238u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = mem.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        mem.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = mem.ReadU16(c.S0 + 36u);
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
                            c.A0 = mem.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.T6 = 0x800F0000u;
                            }
                            else
                            {
                                c.T6 = 0x800F0000u;
                                // Hit point becomes (-extentX, y, z), offset point (-extentX - 4,
                                // end.y, end.z) and axis vector (-4096, 0, 0), with -4096 written
                                // as 0xFFFFF000.
                                c.V0 = (uint)(short)mem.ReadU16(c.GP + 1236u);
                                mem.WriteU32(c.S7 + 4u, c.T0);
                                mem.WriteU32(c.S7 + 8u, c.A2);
                                mem.WriteU32(c.T5 - 7512u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1);
                                mem.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 - 4u;
                                mem.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = 0xFFFFF000u;
                                mem.WriteU32(c.T5 - 7512u, c.A3);
                                mem.WriteU32(c.T6 - 7528u, c.V0);
                                mem.WriteU32(c.FP + 4u, 0u);
                                exitPath = 1;
                            }
                        }
                    }
                }
            }
        }
        // Negative y face, tried only when dy is positive. It uses the same x factor at
        // 0x800F0000-9568 as the positive y face.
        if (exitPath < 0)
        {
            c.A0 = (uint)(short)mem.ReadU16(c.GP + 1230u);
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 - 9566u;
            if ((int)c.A0 > 0)
            {
                c.A3 = (uint)(short)mem.ReadU16(c.GP + 1222u);
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 2u);
                c.V0 = c.A3 - c.V1;
                // Skips when dy is less than -extentY - start.y, or when start.y is already above
                // -extentY.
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
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.A0 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 - 2u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1232u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = mem.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = mem.ReadU16(c.A1 + 4u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.T0 ^ c.A0;
                        mem.WriteU16(c.GP + 1240u, (ushort)c.A2);
                        c.V1 = mem.ReadU16(c.S0 + 34u);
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
                            c.A0 = mem.ReadU16(c.S0 + 38u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.T6 = 0x800F0000u;
                            }
                            else
                            {
                                c.T6 = 0x800F0000u;
                                // Hit point becomes (x, -extentY, z) and offset point (end.x,
                                // -extentY - 4, end.z). V0 = -4096 becomes axis y in the exitPath
                                // 0 tail.
                                c.V0 = (uint)(short)mem.ReadU16(c.GP + 1238u);
                                mem.WriteU32(c.T5 - 7512u, c.T0);
                                mem.WriteU32(c.S7 + 8u, c.A2);
                                mem.WriteU32(c.S7 + 4u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1);
                                mem.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                                c.V0 = c.A3 - 4u;
                                mem.WriteU32(c.S7 + 4u, c.A3);
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V0 = 0xFFFFF000u;
                                exitPath = 0;
                            }
                        }
                    }
                }
            }
            // None of the five faces tested so far was hit, so exitPath 2 goes on to test the
            // negative z face.
            if (exitPath < 0)
            {
                exitPath = 2;
            }
        }
        // Tail for y-face hits: zeroes axis x, stores V0 (4096 or -4096) as axis y, then falls
        // into the x-face tail.
        if (exitPath == 0)
        {
            mem.WriteU32(c.T6 - 7528u, 0u);
            mem.WriteU32(c.FP + 4u, c.V0);
            exitPath = 1;
        }
        // Tail for x- and y-face hits: zeroes axis z and sets offset z to end.z from V1. Every
        // path leaves A0 equal to S0 for the calls below.
        if (exitPath == 1)
        {
            mem.WriteU32(c.FP + 8u, 0u);
            mem.WriteU32(c.S6 + 8u, c.V1);
            c.A0 = c.S0;
        }
        else if (exitPath == 2)
        {
            // Negative z face, tried only when dz is positive. If it also misses, the vectors keep
            // the start point and zero axis written at setup.
            c.V1 = (uint)(short)mem.ReadU16(c.GP + 1232u);
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 - 9564u;
            if ((int)c.V1 <= 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.T0 = (uint)(short)mem.ReadU16(c.GP + 1224u);
                c.A0 = (uint)(short)mem.ReadU16(c.S1 + 4u);
                c.V0 = c.T0 - c.A0;
                // Skips when dz is less than -extentZ - start.z, or when start.z is already above
                // -extentZ.
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
                    c.A0 = c.S0;
                }
                else
                {
                    c.V0 = (uint)((int)c.T0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S0;
                    }
                    else
                    {
                        c.A0 = c.S0;
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                        c.V0 = c.T0 - c.V0;
                        c.V0 = c.V0 << 12;
                        if (c.V1 != 0u)
                        {
                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.A0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 - 4u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1230u);
                        product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = mem.ReadU16(c.A1);
                        c.V0 = (uint)((int)c.V1 >> 12);
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU16(c.GP + 1236u, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.A3 = (uint)((int)c.A0 >> 16);
                        c.A0 = (uint)((int)c.A0 >> 31);
                        c.V1 = mem.ReadU16(c.A1 + 2u);
                        c.A2 = c.LO;
                        c.V0 = (uint)((int)c.A2 >> 12);
                        c.A2 = c.V1 + c.V0;
                        c.V0 = c.A3 ^ c.A0;
                        mem.WriteU16(c.GP + 1238u, (ushort)c.A2);
                        c.V1 = mem.ReadU16(c.S0 + 34u);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0u)
                        {
                            c.A0 = c.S0;
                        }
                        else
                        {
                            c.A0 = c.S0;
                            c.V0 = c.A2 << 16;
                            c.A2 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            c.A0 = mem.ReadU16(c.S0 + 36u);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                            if (c.A0 != 0u)
                            {
                                c.A0 = c.S0;
                            }
                            else
                            {
                                c.A0 = c.S0;
                                // Hit point becomes (x, y, -extentZ) and axis vector (0, 0,
                                // -4096). Through the exitPath 3 tail, offset z becomes -extentZ -
                                // 4.
                                c.V0 = (uint)(short)mem.ReadU16(c.GP + 1240u);
                                mem.WriteU32(c.T5 - 7512u, c.A3);
                                mem.WriteU32(c.S7 + 4u, c.A2);
                                mem.WriteU32(c.S7 + 8u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1);
                                mem.WriteU32(c.T4 - 7544u, c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                                c.T6 = 0x800F0000u;
                                mem.WriteU32(c.S6 + 4u, c.V0);
                                c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                                c.V0 = 0xFFFFF000u;
                                mem.WriteU32(c.S7 + 8u, c.T0);
                                mem.WriteU32(c.T6 - 7528u, 0u);
                                mem.WriteU32(c.FP + 8u, c.V0);
                                c.V0 = c.T0 - 4u;
                                exitPath = 3;
                            }
                        }
                    }
                }
            }
        }
        // Tail for z-face hits: zeroes axis y. Offset z ends up as V0, the plane moved 4 units
        // outward.
        if (exitPath == 3)
        {
            mem.WriteU32(c.FP + 4u, 0u);
            mem.WriteU32(c.S6 + 8u, c.V1);
            mem.WriteU32(c.S6 + 8u, c.V0);
            c.A0 = c.S0;
        }
        // Each vector goes to func_800A8948 with S0 in A0 and the vector's base in both A1 and A2:
        // the hit point first, then the offset point, then the axis vector. T4 and T5 are saved at
        // SP+32 and SP+36 and reloaded afterward, since the callee may overwrite them.
        c.A1 = c.S7;
        c.A2 = c.S7;
        mem.WriteU32(c.SP + 32u, c.T4);
        mem.WriteU32(c.SP + 36u, c.T5);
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
        c.T6 = 0x800F0000u;
        // Copies the axis vector, as it stands after the calls, into halfwords at S5, S5+2 and
        // S5+4.
        c.V0 = mem.ReadU16(c.T6 - 7528u);
        mem.WriteU16(c.S5, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.FP + 4u);
        mem.WriteU16(c.S5 + 2u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.FP + 8u);
        c.V1 = (uint)(short)mem.ReadU16(c.S5 + 2u);
        mem.WriteU16(c.S5 + 4u, (ushort)c.V0);
        c.T4 = mem.ReadU32(c.SP + 32u);
        c.T5 = mem.ReadU32(c.SP + 36u);
        // The table test and slot search run only when axis y is negative. V1 is negated on both
        // paths, so on this path it becomes positive.
        if ((int)c.V1 >= 0)
        {
            c.V1 = 0u - c.V1;
        }
        else
        {
            c.V1 = 0u - c.V1;
            c.V0 = 0x800E0000u;
            c.A0 = c.V0 + 21148u;
            // Clamps V1 to the range -4096 to 4096 and uses V1 + 4096 as an index into signed
            // halfwords at 0x800E0000+21148, which spans 8193 entries. For example, axis y -4096
            // gives V1 4096, index 8192 and byte offset 16384.
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                c.V1 = 0xFFFFF000u;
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
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            // Only a table value below 512 leads on to the slot search.
            c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
            if (c.V0 != 0u)
            {
                // SP+16 holds a pointer. When it is non-zero, the words at pointer+56 and then
                // pointer+52 are checked for zero. A0 counts down from 1, so at most two slots are
                // examined.
                c.T6 = mem.ReadU32(c.SP + 16u);
                if (c.T6 != 0u)
                {
                    c.A0 = 1u;
                    c.A1 = c.T6 + 4u;
                    while (true)
                    {
                        // Interrupts are polled on each pass of the loop.
                        Interrupts.Poll(c, m);
                        c.V1 = c.A1;
                        c.V0 = mem.ReadU32(c.V1 + 52u);
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.A0 - 1u;
                            slotFound = true;
                            break;
                        }
                        c.A0 = c.A0 - 1u;
                        if ((int)c.A0 < 0)
                        {
                            break;
                        }
                        c.A1 = c.V1 - 4u;
                    }
                    if (!slotFound)
                    {
                        c.A1 = c.V1 - 4u;
                    }
                }
            }
        }
        // A free slot receives S0. V0 is returned as 2 when the counter at SP+20 is zero,
        // otherwise 0.
        if (slotFound)
        {
            mem.WriteU32(c.A1 + 52u, c.S0);
            c.T6 = mem.ReadU32(c.SP + 20u);
            c.V0 = (uint)(c.T6 < 1u ? 1 : 0);
            c.V0 = c.V0 << 1;
        }
        else
        {
            // Otherwise S5 receives a record. S5+8 to +12 hold the hit point plus the object
            // position at S0+20, +24 and +28, S5+16 to +20 hold the offset point plus the same
            // position, and S5+24 holds S0. The sums wrap at 16 bits.
            c.V0 = mem.ReadU16(c.T5 - 7512u);
            c.V1 = mem.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5 + 8u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S7 + 4u);
            c.V1 = mem.ReadU16(c.S0 + 24u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5 + 10u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S7 + 8u);
            c.V1 = mem.ReadU16(c.S0 + 28u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5 + 12u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.T4 - 7544u);
            c.V1 = mem.ReadU16(c.S0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5 + 16u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S6 + 4u);
            c.V1 = mem.ReadU16(c.S0 + 24u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5 + 18u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S6 + 8u);
            c.V1 = mem.ReadU16(c.S0 + 28u);
            mem.WriteU32(c.S5 + 24u, c.S0);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S5 + 20u, (ushort)c.V0);
            // Without a pointer at SP+16, the function returns 0 with the record as built.
            c.T6 = mem.ReadU32(c.SP + 16u);
            if (c.T6 == 0u)
            {
                c.S3 = 0x800F0000u;
            }
            else
            {
                c.S3 = 0x800F0000u;
                // Calls func_80034654 with the pointer from SP+16 and the halfwords at
                // 0x800F0000-7416 and -7414. Its result is stored at S4+24, and a zero result ends
                // the function with return value 0.
                c.S2 = c.S3 - 7416u;
                c.A1 = mem.ReadU16(c.S3 - 7416u);
                c.A2 = mem.ReadU16(c.S2 + 2u);
                c.A0 = c.T6;
                mem.WriteU32(c.SP + 32u, c.T4);
                mem.WriteU32(c.SP + 36u, c.T5);
                c.RA = 0x80036008u;
                func_80034654(c, m);
                c.A0 = c.V0;
                c.V0 = 0x800F0000u;
                c.S4 = c.V0 - 7384u;
                mem.WriteU32(c.S4 + 24u, c.A0);
                c.T4 = mem.ReadU32(c.SP + 32u);
                c.T5 = mem.ReadU32(c.SP + 36u);
                if (c.A0 == 0u)
                {
                    c.S0 = c.A0;
                }
                else
                {
                    // Stores the halfwords at S2+24, +26 and +28 minus the new object's position
                    // at GP+1244, S1+2 and S1+4. It then increments the counter at SP+20 and calls
                    // func_800A4588 with the new object in A0 and S1 in A1 and A2.
                    c.S0 = c.A0;
                    c.S1 = 0x800F0000u;
                    c.S1 = c.S1 - 9552u;
                    c.V0 = mem.ReadU16(c.S2 + 24u);
                    c.V1 = mem.ReadU16(c.S0 + 20u);
                    c.A1 = c.S1;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.GP + 1244u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S2 + 26u);
                    c.V1 = mem.ReadU16(c.S0 + 24u);
                    c.A2 = c.S1;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.S1 + 2u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S2 + 28u);
                    c.T6 = mem.ReadU32(c.SP + 20u);
                    c.V1 = mem.ReadU16(c.S0 + 28u);
                    c.T6 = c.T6 + 1u;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU32(c.SP + 20u, c.T6);
                    mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                    mem.WriteU32(c.SP + 32u, c.T4);
                    mem.WriteU32(c.SP + 36u, c.T5);
                    c.RA = 0x80036080u;
                    func_800A4588(c, m);
                    c.T6 = mem.ReadU32(c.SP + 20u);
                    c.T4 = mem.ReadU32(c.SP + 32u);
                    c.T5 = mem.ReadU32(c.SP + 36u);
                    // While the counter is below 2, the function passes S2+16 in A1 to
                    // func_80035564 and returns right after it, skipping the register restore at
                    // the end.
                    c.V0 = (uint)((int)c.T6 < 2 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.S2 + 16u;
                        func_80035564(c, m);
                        return;
                    }
                    c.A1 = c.S2 + 16u;
                    c.A1 = c.S4;
                    // Otherwise it follows the pointer stored at 0x1F800000+164 and passes the
                    // word at its +128, plus 120, to func_800344A0. S4 and the halfwords at
                    // 0x800F0000-7416 and S2+2 go along as the other arguments.
                    c.V0 = 0x1F800000u;
                    c.V0 = mem.ReadU32(c.V0 + 164u);
                    c.A2 = mem.ReadU16(c.S3 - 7416u);
                    c.A0 = mem.ReadU32(c.V0 + 128u);
                    c.A3 = mem.ReadU16(c.S2 + 2u);
                    c.A0 = c.A0 + 120u;
                    c.RA = 0x800360B8u;
                    func_800344A0(c, m);
                    c.V1 = 1u;
                    // A return value of 1 takes record fields S5+16 and S5+20 from halfwords +36
                    // and +44 of the pointer's target. Any other value takes them from +120 and
                    // +124 of the structure at its +128.
                    if (c.V0 == c.V1)
                    {
                        c.V0 = 0x1F800000u;
                        c.V0 = mem.ReadU32(c.V0 + 164u);
                        c.V1 = mem.ReadU16(c.V0 + 36u);
                        mem.WriteU16(c.S5 + 16u, (ushort)c.V1);
                        c.V0 = mem.ReadU16(c.V0 + 44u);
                        mem.WriteU16(c.S5 + 20u, (ushort)c.V0);
                    }
                    else
                    {
                        c.V1 = 0x1F800000u;
                        c.V1 = mem.ReadU32(c.V1 + 164u);
                        c.V0 = mem.ReadU32(c.V1 + 128u);
                        c.V0 = mem.ReadU16(c.V0 + 120u);
                        mem.WriteU16(c.S5 + 16u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.V1 + 128u);
                        c.V0 = mem.ReadU16(c.V0 + 124u);
                        mem.WriteU16(c.S5 + 20u, (ushort)c.V0);
                    }
                    c.A1 = 0x1F800000u;
                    c.A1 = mem.ReadU32(c.A1 + 164u);
                    c.A0 = mem.ReadU32(c.A1 + 128u);
                    // S5+18 gets halfword +158 of that structure when it is signed-less than
                    // halfword +122, and otherwise halfword +40 of the pointer's target.
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 122u);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 158u);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A0 + 158u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = mem.ReadU16(c.A1 + 40u);
                        mem.WriteU16(c.S5 + 18u, (ushort)c.V0);
                    }
                    else
                    {
                        mem.WriteU16(c.S5 + 18u, (ushort)c.V1);
                    }
                }
            }
            // This path returns 0 in V0.
            c.V0 = 0u;
        }
        // Restores RA, FP and S7 to S0 from the frame and pops its 80 bytes. The slot-found path
        // also ends here and keeps its V0.
        c.RA = mem.ReadU32(c.SP + 76u);
        c.FP = mem.ReadU32(c.SP + 72u);
        c.S7 = mem.ReadU32(c.SP + 68u);
        c.S6 = mem.ReadU32(c.SP + 64u);
        c.S5 = mem.ReadU32(c.SP + 60u);
        c.S4 = mem.ReadU32(c.SP + 56u);
        c.S3 = mem.ReadU32(c.SP + 52u);
        c.S2 = mem.ReadU32(c.SP + 48u);
        c.S1 = mem.ReadU32(c.SP + 44u);
        c.S0 = mem.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
    }
}
