/*
 * Works on the record in A0, which holds a flags halfword at 0, an object at 0x8, a target vector
 * pointer at 0x14, an index at 0xC, a scale halfword at 0xE and outputs at 0x10 and 0x12. Unless
 * flag 0x8 is set, flag 0x2 picks a new index among the flagged entries. The index's entry is then
 * resolved through func_8003B394 or func_8003B27C, passed to func_800A4880, and its offset is
 * added into the target vector. Unless flag 0x4 is set, the code then compares the target with the
 * point at record+0x4 and writes results to 0x10 and 0x12. With flag 0x1 set it takes a two-pass
 * table route that also moves the target.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B578(ZalriVel.Runtime.Context.CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // S0–S6 and RA are saved in a 0x50-byte frame and restored together at the end, so S1 can
        // later be reused to hold a quotient.
        c.SP = c.SP - 0x50;

        mem.WriteU32(c.SP + 0x3C, c.S3);

        c.S3 = c.A0;

        mem.WriteU32(c.SP + 0x48, c.S6);
        mem.WriteU32(c.SP + 0x4C, c.RA);
        mem.WriteU32(c.SP + 0x44, c.S5);
        mem.WriteU32(c.SP + 0x40, c.S4);
        mem.WriteU32(c.SP + 0x38, c.S2);
        mem.WriteU32(c.SP + 0x34, c.S1);
        mem.WriteU32(c.SP + 0x30, c.S0);

        // S3 holds the record throughout. S1 is the object at record+0x8, and S2 is the three-word
        // vector at record+0x14 that later steps add into.
        c.V1 = mem.ReadU16(c.S3);
        c.S1 = mem.ReadU32(c.S3 + 0x8);
        c.S2 = mem.ReadU32(c.S3 + 0x14);
        c.V0 = c.V1 & 0x8;

        // Flag 0x8 skips all work and leaves the record untouched.
        if (c.V0 != 0)
        {
            c.S6 = 0;
        }
        else
        {
            c.S6 = 0;
            c.V0 = c.V1 & 2;
            if (c.V0 == 0)
            {
                c.S0 = c.S6;
            }
            else
            {
                c.S0 = c.S6;
                // Entries sit at (object[0x7C])[4] with a 0x60-byte stride, and their count is at
                // +0x30. This pass counts in S0 the entries whose halfword at +0x4E has bit 0x2
                // set.
                c.V0 = mem.ReadU32(c.S1 + 0x7C);
                c.A1 = mem.ReadU16(c.V0 + 0x30);
                c.V1 = mem.ReadU32(c.V0 + 0x4);
                c.V0 = (c.S6 < c.A1) ? 1u : 0u;

                if (c.V0 == 0)
                {
                    c.A0 = c.S6;
                }
                else
                {
                    c.A0 = c.S6;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.V1 + 0x4E);
                        c.V0 = c.V0 & 2;
                        if (c.V0 != 0)
                        {
                            c.S0 = c.S0 + 1;
                        }
                        c.A0 = c.A0 + 1;
                        c.V0 = (c.A0 < c.A1) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 0x60;
                    }
                    c.V1 = c.V1 + 0x60;
                }

                // Only the V0 result of func_800A43B8 is used, as the dividend below.
                c.RA = 0x8003B610;
                func_800A43B8(c, m);

                c.V1 = mem.ReadU32(c.S1 + 0x7C);

                // The remainder of that result divided by the flagged count selects which flagged
                // entry to take. For example, a result of 7 with 3 flagged entries gives 1,
                // meaning the second flagged entry. With no flagged entries the divide is skipped,
                // but then the next walk never stops early.
                if (c.S0 != 0)
                {
                    c.LO = c.V0 / c.S0;
                    c.HI = c.V0 % c.S0;
                }
                c.A1 = c.HI;

                c.V0 = mem.ReadU16(c.V1 + 0x30);
                c.V1 = mem.ReadU32(c.V1 + 0x4);

                // This second walk decrements A1 at each flagged entry and stops at the flagged
                // entry reached when A1 is already 0. For example, with flags on entries 1, 3 and
                // 4 and A1 = 1, it stops at 3. If it never stops, A0 ends at the count, and that
                // is written as the index.
                if (c.V0 == 0)
                {
                    c.A0 = 0;
                }
                else
                {
                    c.A0 = 0;
                    c.A2 = c.V0;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.V1 + 0x4E);
                        c.V0 = c.V0 & 2;

                        if (c.V0 == 0)
                        {
                            c.V0 = c.A1;
                        }
                        else
                        {
                            c.V0 = c.A1;
                            if (c.V0 == 0)
                            {
                                c.A1 = c.A1 - 1;
                                goto L2_T1;
                            }

                            c.A1 = c.A1 - 1;
                        }

                        c.A0 = c.A0 + 1;
                        c.V0 = (c.A0 < c.A2) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 + 0x60;
                    }
                    c.V1 = c.V1 + 0x60;
                }

            L2_T1:
                mem.WriteU16(c.S3 + 0xC, (ushort)c.A0);
            }

            // Object flag 0x4000 at 0x54 selects which lookup to call. Both resolve the entry for
            // the stored index with remapping on (A2 = 1) and return it in V0, which is kept in
            // S0.
            c.V0 = mem.ReadU32(c.S1 + 0x54);
            c.V0 = c.V0 & 0x4000;
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                c.A1 = mem.ReadU16(c.S3 + 0xC);
                c.A2 = 1;
                c.RA = 0x8003B680;
                func_8003B394(c, m);
                c.S0 = c.V0;
                goto L3_T1;
            }

            c.A1 = mem.ReadU16(c.S3 + 0xC);
            c.A2 = 1;
            c.RA = 0x8003B694;
            func_8003B27C(c, m);
            c.S0 = c.V0;

        L3_T1:
            c.A0 = c.S0;
            c.A2 = c.S2;
            c.A1 = mem.ReadU16(c.S3 + 0xC);
            c.V1 = mem.ReadU32(c.S1 + 0x7C);
            // The second argument is the index's 0x60-byte entry plus 0x40. The factor 96 comes
            // from (i × 3) << 5, so index 2 gives offset 192 + 64 = 256.
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.A1 = mem.ReadU32(c.V1 + 0x4);
            c.V0 = c.V0 << 5;
            c.A1 = c.A1 + c.V0;

            c.A1 = c.A1 + 0x40;
            c.RA = 0x8003B6C4;
            func_800A4880(c, m);

            // The entry's words at 0x14, 0x18 and 0x1C are added, in that order, to the target's
            // words at 0, 4 and 8.
            c.V0 = mem.ReadU32(c.S2);
            c.V1 = mem.ReadU32(c.S0 + 0x14);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S2, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 0x4);
            c.V1 = mem.ReadU32(c.S0 + 0x18);
            c.V0 = c.V0 + c.V1;

            mem.WriteU32(c.S2 + 0x4, c.V0);

            c.V0 = mem.ReadU32(c.S2 + 0x8);
            c.V1 = mem.ReadU32(c.S0 + 0x1C);

            c.V0 = c.V0 + c.V1;

            mem.WriteU32(c.S2 + 0x8, c.V0);
        }

        // Flag 0x4 skips the rest and leaves 0x10 and 0x12 unchanged.
        c.V0 = mem.ReadU16(c.S3 + 0x0);
        c.V0 = c.V0 & 0x4;
        if (c.V0 == 0)
        {
            // The difference between the target and the point at record[4] is stored at
            // SP+0x10/0x14/0x18. dx stays in A2 and dz in A1; the flag-0x1 branch then keeps dx in
            // S4 and dz in S5.
            c.A0 = mem.ReadU32(c.S3 + 0x4);
            c.V1 = mem.ReadU32(c.S2);
            c.V0 = mem.ReadU32(c.A0);
            c.A2 = c.V1 - c.V0;

            mem.WriteU32(c.SP + 0x10, c.A2);
            c.V0 = mem.ReadU32(c.S2 + 0x4);
            c.V1 = mem.ReadU32(c.A0 + 0x4);
            c.V0 = c.V0 - c.V1;

            mem.WriteU32(c.SP + 0x14, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 0x8);
            c.V0 = mem.ReadU32(c.A0 + 0x8);

            c.A1 = c.V1 - c.V0;

            mem.WriteU32(c.SP + 0x18, c.A1);

            c.V0 = mem.ReadU16(c.S3 + 0x0);

            c.V0 = c.V0 & 1;
            long product;
            if (c.V0 == 0)
            {
                c.S5 = c.A1;
            }
            else
            {
                c.S5 = c.A1;
                // This builds a second vector o at SP+0x20/0x24/0x28. Each component is the
                // object's word at 0x24, 0x28 or 0x2C minus the sign-extended halfword at 0x78,
                // 0x7A or 0x7C of the record at object+0x80.
                c.V0 = mem.ReadU32(c.S1 + 0x80);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x78);

                c.V0 = mem.ReadU32(c.S1 + 0x24);
                c.V0 = c.V0 - c.V1;

                product = (long)(int)c.S5 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);

                c.A3 = c.LO;
                c.S4 = c.A2;

                // Products kept for later: A3 = dz·ox, A1 = dx², and dz², which moves to A0 after
                // the next multiply.
                product = (long)(int)c.S4 * (long)(int)c.S4;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A1 = c.LO;

                mem.WriteU32(c.SP + 0x20, c.V0);

                product = (long)(int)c.S5 * (long)(int)c.S5;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);

                c.V0 = mem.ReadU32(c.S1 + 0x80);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x7A);

                c.V0 = mem.ReadU32(c.S1 + 0x28);

                c.V0 = c.V0 - c.V1;

                mem.WriteU32(c.SP + 0x24, c.V0);

                c.V0 = mem.ReadU32(c.S1 + 0x80);
                c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x7C);

                c.V0 = mem.ReadU32(c.S1 + 0x2C);
                c.A0 = c.LO;

                c.V0 = c.V0 - c.V1;

                product = (long)(int)c.S4 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);

                mem.WriteU32(c.SP + 0x28, c.V0);

                c.V1 = c.LO;
                // The cross term dz·ox − dx·oz is shifted left by 12 and divided by the scale at
                // record+0xE. The quotient goes into S1, because the object pointer is no longer
                // needed.
                c.V0 = c.A3 - c.V1;

                c.V1 = mem.ReadU16(c.S3 + 0xE);
                c.V0 = c.V0 << 12;

                if (c.V1 != 0)
                {
                    // The only signed quotient that overflows in C# is 0x80000000 / −1, so that
                    // case is set to LO = 0x80000000 and HI = 0. Every signed divide here uses the
                    // same guard, and a zero divisor skips the divide.
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.S1 = c.LO;
                // A0 = dx² + dz² is passed to func_8009B1AC. A zero result in S0 falls through to
                // the three-component path at SP+0x10.
                c.A0 = c.A1 + c.A0;
                c.RA = 0x8003B804;
                func_8009B1AC(c, m);

                c.S0 = c.V0;

                if (c.S0 != 0)
                {
                    // The base value A2 is func_800A8B00(−dx, dz), or 0x400 when dz is 0, in which
                    // case the call is skipped.
                    if (c.S5 == 0)
                    {
                        c.A0 = 0 - c.S4;
                    }
                    else
                    {
                        c.A0 = 0 - c.S4;
                        c.A1 = c.S5;
                        c.RA = 0x8003B820;
                        func_800A8B00(c, m);
                        c.A2 = c.V0;
                        goto L_angle;
                    }

                    c.A2 = 0x400;

                L_angle:
                    if (c.S0 != 0)
                    {
                        if (c.S1 == 0x80000000 && c.S0 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.S1 / (int)c.S0);
                            c.HI = (uint)((int)c.S1 % (int)c.S0);
                        }
                    }
                    // The quotient S1/S0 is clamped to −4096..4096, offset by 4096, and used as a
                    // halfword index into the signed table at 0x800E529C. For example, −5000
                    // clamps to index 0 and 5000 to index 8192.
                    c.V1 = c.LO;
                    c.V0 = 0x800E0000;
                    c.A0 = c.V0 + 0x529C;
                    c.V0 = ((int)c.V1 < -4096) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                        c.V1 = 0xFFFFF000;
                        c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = c.V1 + 0x1000;
                    }
                    else
                    {
                        c.V0 = c.V1 + 0x1000;
                        c.V1 = 0x1000;
                        c.V0 = c.V1 + 0x1000;
                    }
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    c.V1 = c.A2 + c.V0;
                    // The loop makes at most two passes. The first uses A2 plus the table value
                    // and the second uses A2 minus it, with S6 marking the second pass. The sum is
                    // masked to 0..4095 and selects a four-byte entry of two signed halfwords at
                    // 0x800E11E0.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 0x800E0000;
                        c.V0 = c.V0 + 0x11E0;
                        c.V1 = c.V1 & 0xFFF;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.A0 = (uint)(short)mem.ReadU16(c.V1 + 2);
                        c.V0 = mem.ReadU16(c.S3 + 0xE);

                        product = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);

                        // Each halfword is multiplied by the scale and shifted right by 12; the
                        // one at +2 is compared with ox and the one at +0 with oz. If the x gap
                        // and dx are both nonzero, the factor is (dx << 8) / gap. Otherwise, if
                        // the z gap is nonzero, it is (dz << 8) / gap. Otherwise it is (S0 << 8) /
                        // scale.
                        c.A0 = mem.ReadU32(c.SP + 0x20);
                        c.T0 = c.LO;
                        c.V0 = (uint)((int)c.T0 >> 12);

                        c.A0 = c.V0 - c.A0;
                        c.V0 = (uint)(short)mem.ReadU16(c.V1);
                        if (c.A0 != 0 && c.S4 != 0)
                        {
                            c.V0 = c.S4 << 8;
                        }
                        else
                        {
                            c.A1 = mem.ReadU16(c.S3 + 0xE);
                            product = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = mem.ReadU32(c.SP + 0x28);
                            c.T0 = c.LO;
                            c.V0 = (uint)((int)c.T0 >> 12);
                            c.A0 = c.V0 - c.V1;
                            if (c.A0 != 0)
                            {
                                c.V0 = c.S5 << 8;
                            }
                            else
                            {
                                c.V0 = c.S5 << 8;
                                c.V0 = c.S0 << 8;
                                if (c.A1 != 0)
                                {
                                    if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF)
                                    {
                                        c.LO = 0x80000000;
                                        c.HI = 0;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                                    }
                                }
                                c.A0 = c.LO;
                                goto L6_T1;
                            }
                        }

                        if (c.A0 != 0)
                        {
                            if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.A0 = c.LO;

                    L6_T1:
                        if ((int)c.A0 >= 0)
                        {
                            goto L7_T1;
                        }

                        if (c.S6 != 0)
                        {
                            c.V0 = c.S0 << 8;
                            break;
                        }

                        c.V0 = c.S0 << 8;
                        if (c.S0 != 0)
                        {
                            if (c.S1 == 0x80000000 && c.S0 == 0xFFFFFFFF)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.S1 / (int)c.S0);
                                c.HI = (uint)((int)c.S1 % (int)c.S0);
                            }
                        }
                        c.V1 = c.LO;
                        c.V0 = 0x800E0000;
                        c.A0 = c.V0 + 0x529C;
                        c.V0 = ((int)c.V1 < -4096) ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                        }
                        else
                        {
                            c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                            c.V1 = 0xFFFFF000;
                            c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                        }
                        if (c.V0 != 0)
                        {
                            c.V0 = c.V1 + 0x1000;
                        }
                        else
                        {
                            c.V0 = c.V1 + 0x1000;
                            c.V1 = 0x1000;
                            c.V0 = c.V1 + 0x1000;
                        }
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        c.S6 = 1;
                        // On the second pass, S1/S0 is clamped and looked up as before, and the
                        // table value is subtracted from A2 instead of added.
                        c.V1 = c.A2 - c.V0;
                    }

                    c.V1 = mem.ReadU16(c.S3 + 0xE);
                    if (c.V1 != 0)
                    {
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.A0 = c.LO;

                L7_T1:
                    c.V0 = mem.ReadU32(c.SP + 0x20);
                    product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = mem.ReadU32(c.S2);
                    c.T0 = c.LO;
                    c.V1 = (uint)((int)c.T0 >> 8);
                    c.V0 = c.V0 + c.V1;

                    mem.WriteU32(c.S2, c.V0);

                    c.V0 = mem.ReadU32(c.SP + 0x24);
                    product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);

                    c.V0 = mem.ReadU32(c.S2 + 0x4);
                    c.T0 = c.LO;

                    c.V1 = (uint)((int)c.T0 >> 8);

                    c.V0 = c.V0 + c.V1;

                    mem.WriteU32(c.S2 + 0x4, c.V0);

                    c.V0 = mem.ReadU32(c.SP + 0x28);

                    product = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = mem.ReadU32(c.S2 + 0x8);
                    c.T0 = c.LO;
                    c.V1 = (uint)((int)c.T0 >> 8);
                    c.V0 = c.V0 + c.V1;

                    mem.WriteU32(c.S2 + 0x8, c.V0);

                    // S0 is written to 0x10 and the whole part of the factor, A0 >> 8, to 0x12.
                    // For example, 384 gives 1.
                    c.V0 = (uint)((int)c.A0 >> 8);
                    mem.WriteU16(c.S3 + 0x10, (ushort)c.S0);
                    goto L8_T1;
                }
            }

            // The sum of squares of the three differences goes to func_8009B1AC, and the low 16
            // bits of its result are stored at 0x10.
            c.V0 = mem.ReadU32(c.SP + 0x10);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A0 = c.LO;
            c.V0 = mem.ReadU32(c.SP + 0x14);

            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = c.LO;

            c.V0 = mem.ReadU32(c.SP + 0x18);
            product = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);

            c.A0 = c.A0 + c.V1;
            c.A3 = c.LO;
            c.A0 = c.A0 + c.A3;
            c.RA = 0x8003BA1C;
            func_8009B1AC(c, m);

            mem.WriteU16(c.S3 + 0x10, (ushort)c.V0);

            // 0x12 gets that value divided by the scale, rounded to nearest by first adding half
            // the scale. For example, 1000 with scale 64 gives (1000 + 32) / 64 = 16.
            c.V0 = c.V0 & 0xFFFF;
            c.V1 = mem.ReadU16(c.S3 + 0xE);
            c.A0 = mem.ReadU16(c.S3 + 0xE);
            c.V1 = c.V1 >> 1;
            c.V0 = c.V0 + c.V1;
            if (c.A0 != 0)
            {
                if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;

        L8_T1:
            mem.WriteU16(c.S3 + 0x12, (ushort)c.V0);
        }

        // This restores the saved registers on every exit, including the early exit for flag 0x8.
        c.RA = mem.ReadU32(c.SP + 0x4C);
        c.S6 = mem.ReadU32(c.SP + 0x48);
        c.S5 = mem.ReadU32(c.SP + 0x44);
        c.S4 = mem.ReadU32(c.SP + 0x40);
        c.S3 = mem.ReadU32(c.SP + 0x3C);
        c.S2 = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x50;
    }
}
