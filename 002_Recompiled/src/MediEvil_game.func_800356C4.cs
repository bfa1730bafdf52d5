/*
 * Clips the segment between the two 16-bit points at S1 and A1 against a box centred on zero whose
 * half-extents are the unsigned halfwords at S0+0x22, +0x24 and +0x26. It tries the faces at
 * +extent on x, y and z, then the faces at -extent, and stops at the first crossing whose hit
 * point lies inside the other two extents. On a hit it fills three word triplets, based at S7, S6
 * and FP: the hit point, a point 4 further out on the crossed axis, and ±0x1000 on that axis.
 * Otherwise they hold S1, S1 and zeros. Each triplet then goes through func_800A8948. The FP
 * result's y value chooses between parking S0 in a free slot of a two-word list and writing an
 * output record at S5, which may continue into func_80034654, func_800A4588 and func_800344A0. The
 * method closes by reloading saved registers from a 0x50-byte frame that must already exist on
 * entry.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// All inputs arrive in CpuContext registers and memory. S0 is the object (extents at
        /// +0x22..+0x26, position at +0x14, +0x18, +0x1C), S1 and A1 are the two points, S5 is the
        /// output record, and S6, S7 and FP are the triplets. T4 - 0x1D78 and T5 - 0x1D58 hold the
        /// first words of two triplets, GP addresses halfword scratch slots, and SP+0x10 and
        /// SP+0x14 are frame words read as inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800356C4(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            PSMemory memory = (PSMemory)m;
            // S1's y halfword is replaced by the bitwise complement of the y extent, which is
            // -extent - 1 in 16 bits. For example, extent 100 gives 0xFF9B, read back as -101.
            // This happens before the deltas, so dy already uses the new value.
            c.V0 = memory.ReadU16(c.S0 + 0x24);
            c.V0 = ~(0U | c.V0);
            memory.WriteU16(c.S1 + 2, (ushort)c.V0);
            // Deltas A1 - S1 per axis are truncated to 16 bits and stored at GP+1228, 1230 and
            // 1232, where later blocks reread them sign-extended. Meanwhile dx, dy and dz also
            // stay in A0, T0 and V1.
            c.A0 = memory.ReadU16(c.A1);
            c.V0 = memory.ReadU16(c.S1);
            c.A0 = c.A0 - c.V0;
            memory.WriteU16(c.GP + 1228, (ushort)c.A0);
            c.V1 = memory.ReadU16(c.A1 + 2);
            c.V0 = memory.ReadU16(c.S1 + 2);
            c.T0 = c.V1 - c.V0;
            memory.WriteU16(c.GP + 1230, (ushort)c.T0);
            c.V1 = memory.ReadU16(c.A1 + 4);
            c.V0 = memory.ReadU16(c.S1 + 4);
            c.V1 = c.V1 - c.V0;
            memory.WriteU16(c.GP + 1232, (ushort)c.V1);
            // These are the defaults kept when no face is crossed: the S7 and S6 triplets both
            // take S1's coordinates sign-extended to 32 bits, and the FP triplet is zeroed. Their
            // x words are at T5 - 0x1D58, T4 - 0x1D78 and 0x800F0000 - 0x1D68, and every hit
            // branch writes through the same addresses.
            c.V0 = (uint)((short)memory.ReadU16(c.S1));
            memory.WriteU32(c.T5 - 0x1D58, c.V0);
            c.V0 = (uint)((short)memory.ReadU16(c.S1 + 2));
            memory.WriteU32(c.S7 + 4, c.V0);
            c.V0 = (uint)((short)memory.ReadU16(c.S1 + 4));
            memory.WriteU32(c.S7 + 8, c.V0);
            c.V0 = (uint)((short)memory.ReadU16(c.S1));
            memory.WriteU32(c.T4 - 0x1D78, c.V0);
            c.V0 = (uint)((short)memory.ReadU16(c.S1 + 2));
            memory.WriteU32(c.S6 + 4, c.V0);
            c.V0 = (uint)((short)memory.ReadU16(c.S1 + 4));
            // The first hit branch relies on this T6 value; the later blocks reload T6 before
            // writing through it.
            c.T6 = 0x800F0000;
            memory.WriteU32(c.T6 - 0x1D68, 0);
            memory.WriteU32(c.FP + 4, 0);
            memory.WriteU32(c.FP + 8, 0);
            memory.WriteU32(c.S6 + 8, c.V0);
            // Working copies of the three extents go to GP+1220..1224. The + faces use them as
            // they are, and the fourth block replaces them with their negations.
            c.A2 = memory.ReadU16(c.S0 + 0x22);
            memory.WriteU16(c.GP + 1220, (ushort)c.A2);
            c.V0 = memory.ReadU16(c.S0 + 0x24);
            // Sign-extending dx from its low 16 bits matters when the raw difference crosses the
            // halfword range. For example, A1.x = 0xFFFF and S1.x = 0 give 65535 raw but -1 here,
            // which is what the sign test and the division must see.
            c.A0 = c.A0 << 16;
            memory.WriteU16(c.GP + 1222, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.S0 + 0x26);
            c.A0 = (uint)(((int)c.A0) >> 16);
            memory.WriteU16(c.GP + 1224, (ushort)c.V0);

            // -1: keep clipping, 0..3: finishing block to run, 4: clipping done
            int clipPath = -1;

            c.V0 = c.A2 << 16;
            // The face x = +extent is tried only when A1 lies on the lower-x side of S1 (dx < 0).
            if (((int)c.A0) < 0)
            {
                c.A2 = (uint)((short)memory.ReadU16(c.S1));
                c.A3 = (uint)(((int)c.V0) >> 16);
                c.V0 = c.A3 - c.A2;
                // The face must lie between the points: extent - S1.x >= dx means A1.x <= extent,
                // and S1.x must be >= extent. Only the path where both hold goes on; otherwise the
                // next face is tried.
                c.V0 = (((int)c.V0) < ((int)c.A0)) ? 1U : 0U;
                if (c.V0 != 0)
                {
                    c.V0 = (((int)c.A2) < ((int)c.A3)) ? 1U : 0U;
                }
                else
                {
                    c.V0 = (((int)c.A2) < ((int)c.A3)) ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        // The parameter is t = ((extent - A1.x) << 12) / dx, a fraction with 12
                        // fractional bits measured from A1 in the direction of A1 - S1, so it is
                        // zero or negative here. Example: S1.x = 100, A1.x = 0 and extent = 50
                        // give dx = -100 and t = 204800 / -100 = -2048, that is -0.5.
                        c.V0 = (uint)((short)memory.ReadU16(c.A1));
                        c.V0 = c.A3 - c.V0;
                        c.V0 = c.V0 << 12;
                        // dx is already known to be negative, so the zero-divisor guard never
                        // skips here. The int.MinValue / -1 pair is split off because C# integer
                        // division throws on it; that pair yields LO = 0x80000000 and HI = 0.
                        if (c.A0 != 0)
                        {
                            if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else
                            {
                                c.LO = (uint)(((int)c.V0) / ((int)c.A0));
                                c.HI = (uint)(((int)c.V0) % ((int)c.A0));
                            }
                        }
                        c.A0 = c.LO;
                        // dy and dz are sign-extended from 16 bits and each multiplied by t as a
                        // 64-bit product split into LO and HI. Only the LO halves are used
                        // afterwards.
                        c.V0 = c.T0 << 16;
                        c.V0 = (uint)(((int)c.V0) >> 16);
                        long mult64 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                        c.LO = (uint)mult64;
                        c.HI = (uint)(mult64 >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.V1 << 16;
                        c.V0 = (uint)(((int)c.V0) >> 16);
                        long mult64_2 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                        c.LO = (uint)mult64_2;
                        c.HI = (uint)(mult64_2 >> 32);
                        // The hit y is A1.y + (t * dy >> 12), saved at GP+1238; the arithmetic
                        // shift rounds toward negative infinity. Continuing the example with A1.y
                        // = 0 and S1.y = 40 (dy = -40): t * dy = 81920, and shifting by 12 gives
                        // 20, the midpoint. The hit z follows the same way with dz and goes to
                        // GP+1240.
                        c.A0 = memory.ReadU16(c.A1 + 2);
                        c.V0 = (uint)(((int)c.T0) >> 12);
                        c.A0 = c.A0 + c.V0;
                        memory.WriteU16(c.GP + 1238, (ushort)c.A0);
                        c.A0 = c.A0 << 16;
                        c.T0 = (uint)(((int)c.A0) >> 16);
                        c.A0 = (uint)(((int)c.A0) >> 31);
                        c.V1 = memory.ReadU16(c.A1 + 4);
                        c.A2 = c.LO;
                        c.V0 = (uint)(((int)c.A2) >> 12);
                        c.A2 = c.V1 + c.V0;
                        // The XOR with the sign mask in A0, then subtracting it, gives |hit y|.
                        // The hit counts only if that is not above the y extent at S0+0x24, read
                        // unsigned.
                        c.V0 = c.T0 ^ c.A0;
                        memory.WriteU16(c.GP + 1240, (ushort)c.A2);
                        c.V1 = memory.ReadU16(c.S0 + 0x24);
                        c.V0 = c.V0 - c.A0;
                        c.V1 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                        c.V0 = c.A2 << 16;
                        if (c.V1 == 0)
                        {
                            c.A2 = (uint)(((int)c.V0) >> 16);
                            c.V0 = (uint)(((int)c.V0) >> 31);
                            c.V1 = c.A2 ^ c.V0;
                            // |hit z| must also fit the z extent at S0+0x26. On a miss, the later
                            // faces are tried, but GP+1238 and GP+1240 keep the values just
                            // written.
                            c.A0 = memory.ReadU16(c.S0 + 0x26);
                            c.V1 = c.V1 - c.V0;
                            c.A0 = (((int)c.A0) < ((int)c.V1)) ? 1U : 0U;
                            if (c.A0 == 0)
                            {
                                // On a hit, S7 becomes (extent, hit y, hit z); the x values from
                                // GP+1236 and A1.x are overwritten at 138 and 140. S6 gets A1.x,
                                // then extent + 4, plus A1.y, and its z comes from V1 in the
                                // clipPath 1 block. FP becomes (0x1000, 0, 0), with 0x1000 being 1
                                // << 12 in the scale of t.
                                c.V0 = (uint)((short)memory.ReadU16(c.GP + 1236));
                                memory.WriteU32(c.S7 + 4, c.T0);
                                memory.WriteU32(c.S7 + 8, c.A2);
                                memory.WriteU32(c.T5 - 0x1D58, c.V0);
                                c.V0 = (uint)((short)memory.ReadU16(c.A1));
                                memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                                memory.WriteU32(c.S6 + 4, c.V0);
                                c.V1 = (uint)((short)memory.ReadU16(c.A1 + 4));
                                c.V0 = c.A3 + 4;
                                memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                c.V0 = 0x1000;
                                memory.WriteU32(c.T5 - 0x1D58, c.A3);
                                memory.WriteU32(c.T6 - 0x1D68, c.V0);
                                memory.WriteU32(c.FP + 4, 0);
                                clipPath = 1;
                            }
                        }
                    }
                }
            }

            // The face y = +extent is tried only when dy < 0, with the same steps as the x face on
            // rotated axes. t comes from the y difference, and the hit x and z go to GP+1236 and
            // GP+1240 and are checked against the x and z extents.
            if (clipPath < 0)
            {
                c.A0 = (uint)((short)memory.ReadU16(c.GP + 1230));
                // A2 - 2 below reads the signed halfword at 0x800F0000 - 0x2560 as the first
                // multiplicand instead of a GP slot. The z-face blocks reach the same address as
                // A2 - 4.
                c.A2 = 0x800F0000;
                c.A2 = c.A2 - 0x255E;
                if (((int)c.A0) < 0)
                {
                    c.A3 = (uint)((short)memory.ReadU16(c.GP + 1222));
                    c.V1 = (uint)((short)memory.ReadU16(c.S1 + 2));
                    c.V0 = c.A3 - c.V1;
                    c.V0 = (((int)c.V0) < ((int)c.A0)) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V0 = (((int)c.V1) < ((int)c.A3)) ? 1U : 0U;
                    }
                    else
                    {
                        c.V0 = (((int)c.V1) < ((int)c.A3)) ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                            c.V0 = c.A3 - c.V0;
                            c.V0 = c.V0 << 12;
                            if (c.A0 != 0)
                            {
                                if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else
                                {
                                    c.LO = (uint)(((int)c.V0) / ((int)c.A0));
                                    c.HI = (uint)(((int)c.V0) % ((int)c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.A2 - 2));
                            long mult64_3 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_3;
                            c.HI = (uint)(mult64_3 >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.GP + 1232));
                            long mult64_4 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_4;
                            c.HI = (uint)(mult64_4 >> 32);
                            c.A0 = memory.ReadU16(c.A1);
                            c.V0 = (uint)(((int)c.V1) >> 12);
                            c.A0 = c.A0 + c.V0;
                            memory.WriteU16(c.GP + 1236, (ushort)c.A0);
                            c.A0 = c.A0 << 16;
                            c.T0 = (uint)(((int)c.A0) >> 16);
                            c.A0 = (uint)(((int)c.A0) >> 31);
                            c.V1 = memory.ReadU16(c.A1 + 4);
                            c.A2 = c.LO;
                            c.V0 = (uint)(((int)c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.T0 ^ c.A0;
                            memory.WriteU16(c.GP + 1240, (ushort)c.A2);
                            c.V1 = memory.ReadU16(c.S0 + 0x22);
                            c.V0 = c.V0 - c.A0;
                            c.V1 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                            c.V0 = c.A2 << 16;
                            if (c.V1 == 0)
                            {
                                c.A2 = (uint)(((int)c.V0) >> 16);
                                c.V0 = (uint)(((int)c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = memory.ReadU16(c.S0 + 0x26);
                                c.V1 = c.V1 - c.V0;
                                c.A0 = (((int)c.A0) < ((int)c.V1)) ? 1U : 0U;
                                // T6 is reloaded before the test because the clipPath 0 block
                                // writes FP's x through T6 - 0x1D68.
                                c.T6 = 0x800F0000;
                                if (c.A0 == 0)
                                {
                                    // On a hit, S7 becomes (hit x, extent, hit z), with the
                                    // GP+1238 value replaced at 233. S6 gets A1.x, extent + 4 and
                                    // later A1.z from V1. V0 = 0x1000 becomes FP's y in the
                                    // clipPath 0 block.
                                    c.V0 = (uint)((short)memory.ReadU16(c.GP + 1238));
                                    memory.WriteU32(c.T5 - 0x1D58, c.T0);
                                    memory.WriteU32(c.S7 + 8, c.A2);
                                    memory.WriteU32(c.S7 + 4, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1));
                                    memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)memory.ReadU16(c.A1 + 4));
                                    c.V0 = c.A3 + 4;
                                    memory.WriteU32(c.S7 + 4, c.A3);
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V0 = 0x1000;
                                    clipPath = 0;
                                }
                            }
                        }
                    }
                }
            }

            // The face z = +extent is tried only when dz < 0. T0 holds the extent, A3 the hit x
            // (GP+1236) and A2 the hit y (GP+1238), and both hit values must fit the x and y
            // extents.
            if (clipPath < 0)
            {
                c.A0 = (uint)((short)memory.ReadU16(c.GP + 1232));
                c.A2 = 0x800F0000;
                c.A2 = c.A2 - 0x255C;
                if (((int)c.A0) < 0)
                {
                    c.T0 = (uint)((short)memory.ReadU16(c.GP + 1224));
                    c.V1 = (uint)((short)memory.ReadU16(c.S1 + 4));
                    c.V0 = c.T0 - c.V1;
                    c.V0 = (((int)c.V0) < ((int)c.A0)) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V0 = (((int)c.V1) < ((int)c.T0)) ? 1U : 0U;
                    }
                    else
                    {
                        c.V0 = (((int)c.V1) < ((int)c.T0)) ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)memory.ReadU16(c.A1 + 4));
                            c.V0 = c.T0 - c.V0;
                            c.V0 = c.V0 << 12;
                            if (c.A0 != 0)
                            {
                                if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else
                                {
                                    c.LO = (uint)(((int)c.V0) / ((int)c.A0));
                                    c.HI = (uint)(((int)c.V0) % ((int)c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.A2 - 4));
                            long mult64_5 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_5;
                            c.HI = (uint)(mult64_5 >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.GP + 1230));
                            long mult64_6 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_6;
                            c.HI = (uint)(mult64_6 >> 32);
                            c.A0 = memory.ReadU16(c.A1);
                            c.V0 = (uint)(((int)c.V1) >> 12);
                            c.A0 = c.A0 + c.V0;
                            memory.WriteU16(c.GP + 1236, (ushort)c.A0);
                            c.A0 = c.A0 << 16;
                            c.A3 = (uint)(((int)c.A0) >> 16);
                            c.A0 = (uint)(((int)c.A0) >> 31);
                            c.V1 = memory.ReadU16(c.A1 + 2);
                            c.A2 = c.LO;
                            c.V0 = (uint)(((int)c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.A3 ^ c.A0;
                            memory.WriteU16(c.GP + 1238, (ushort)c.A2);
                            c.V1 = memory.ReadU16(c.S0 + 0x22);
                            c.V0 = c.V0 - c.A0;
                            c.V1 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                            c.V0 = c.A2 << 16;
                            if (c.V1 == 0)
                            {
                                c.A2 = (uint)(((int)c.V0) >> 16);
                                c.V0 = (uint)(((int)c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = memory.ReadU16(c.S0 + 0x24);
                                c.V1 = c.V1 - c.V0;
                                c.A0 = (((int)c.A0) < ((int)c.V1)) ? 1U : 0U;
                                c.T6 = 0x800F0000;
                                if (c.A0 == 0)
                                {
                                    // On a hit, S7 becomes (hit x, hit y, extent), with the
                                    // GP+1240 value replaced at 327, and FP becomes (0, 0,
                                    // 0x1000). V0 = extent + 4 is what the clipPath 3 block
                                    // finally leaves in S6's z.
                                    c.V0 = (uint)((short)memory.ReadU16(c.GP + 1240));
                                    memory.WriteU32(c.T5 - 0x1D58, c.A3);
                                    memory.WriteU32(c.S7 + 4, c.A2);
                                    memory.WriteU32(c.S7 + 8, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1));
                                    memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)memory.ReadU16(c.A1 + 4));
                                    c.V0 = 0x1000;
                                    memory.WriteU32(c.S7 + 8, c.T0);
                                    memory.WriteU32(c.T6 - 0x1D68, 0);
                                    memory.WriteU32(c.FP + 8, c.V0);
                                    c.V0 = c.T0 + 4;
                                    clipPath = 3;
                                }
                            }
                        }
                    }
                }
            }

            // No + face was crossed. The extent copies are replaced by their 16-bit negations
            // (extent 100 becomes 0xFF9C, read as -100), and the opposite faces are tried, this
            // time needing a positive delta on the axis.
            if (clipPath < 0)
            {
                c.V0 = memory.ReadU16(c.S0 + 0x22);
                c.V1 = 0U - c.V0;
                memory.WriteU16(c.GP + 1220, (ushort)c.V1);
                c.V0 = memory.ReadU16(c.S0 + 0x24);
                c.V0 = 0U - c.V0;
                memory.WriteU16(c.GP + 1222, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S0 + 0x26);
                c.A0 = (uint)((short)memory.ReadU16(c.GP + 1228));
                c.V0 = 0U - c.V0;
                memory.WriteU16(c.GP + 1224, (ushort)c.V0);
                c.V0 = c.V1 << 16;
                if (((int)c.A0) > 0)
                {
                    c.V1 = (uint)((short)memory.ReadU16(c.S1));
                    c.A3 = (uint)(((int)c.V0) >> 16);
                    c.V0 = c.A3 - c.V1;
                    // This is the mirrored test: S1.x <= -extent <= A1.x, that is, dx is not below
                    // -extent - S1.x and -extent is not below S1.x.
                    c.V0 = (((int)c.A0) < ((int)c.V0)) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V0 = (((int)c.A3) < ((int)c.V1)) ? 1U : 0U;
                    }
                    else
                    {
                        c.V0 = (((int)c.A3) < ((int)c.V1)) ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)memory.ReadU16(c.A1));
                            c.V0 = c.A3 - c.V0;
                            c.V0 = c.V0 << 12;
                            if (c.A0 != 0)
                            {
                                if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else
                                {
                                    c.LO = (uint)(((int)c.V0) / ((int)c.A0));
                                    c.HI = (uint)(((int)c.V0) % ((int)c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.GP + 1230));
                            long mult64_7 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_7;
                            c.HI = (uint)(mult64_7 >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.GP + 1232));
                            long mult64_8 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_8;
                            c.HI = (uint)(mult64_8 >> 32);
                            c.A0 = memory.ReadU16(c.A1 + 2);
                            c.V0 = (uint)(((int)c.V1) >> 12);
                            c.A0 = c.A0 + c.V0;
                            memory.WriteU16(c.GP + 1238, (ushort)c.A0);
                            c.A0 = c.A0 << 16;
                            c.T0 = (uint)(((int)c.A0) >> 16);
                            c.A0 = (uint)(((int)c.A0) >> 31);
                            c.V1 = memory.ReadU16(c.A1 + 4);
                            c.A2 = c.LO;
                            c.V0 = (uint)(((int)c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.T0 ^ c.A0;
                            memory.WriteU16(c.GP + 1240, (ushort)c.A2);
                            c.V1 = memory.ReadU16(c.S0 + 0x24);
                            c.V0 = c.V0 - c.A0;
                            c.V1 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                            c.V0 = c.A2 << 16;
                            if (c.V1 == 0)
                            {
                                c.A2 = (uint)(((int)c.V0) >> 16);
                                c.V0 = (uint)(((int)c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = memory.ReadU16(c.S0 + 0x26);
                                c.V1 = c.V1 - c.V0;
                                c.A0 = (((int)c.A0) < ((int)c.V1)) ? 1U : 0U;
                                c.T6 = 0x800F0000;
                                if (c.A0 == 0)
                                {
                                    // A hit on x = -extent fills the triplets as for the +x face,
                                    // but S6's x is -extent - 4 and FP is (-0x1000, 0, 0);
                                    // 0xFFFFF000 is -0x1000 as a 32-bit value.
                                    c.V0 = (uint)((short)memory.ReadU16(c.GP + 1236));
                                    memory.WriteU32(c.S7 + 4, c.T0);
                                    memory.WriteU32(c.S7 + 8, c.A2);
                                    memory.WriteU32(c.T5 - 0x1D58, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1));
                                    memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)memory.ReadU16(c.A1 + 4));
                                    c.V0 = c.A3 - 4;
                                    memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                    c.V0 = 0xFFFFF000;
                                    memory.WriteU32(c.T5 - 0x1D58, c.A3);
                                    memory.WriteU32(c.T6 - 0x1D68, c.V0);
                                    memory.WriteU32(c.FP + 4, 0);
                                    clipPath = 1;
                                }
                            }
                        }
                    }
                }
            }

            if (clipPath < 0)
            {
                // Setting 2 first means a miss on this face still leads to the -z face below,
                // while a hit replaces it with 0.
                clipPath = 2;
                c.A0 = (uint)((short)memory.ReadU16(c.GP + 1230));
                c.A2 = 0x800F0000;
                c.A2 = c.A2 - 0x255E;
                if (((int)c.A0) > 0)
                {
                    c.A3 = (uint)((short)memory.ReadU16(c.GP + 1222));
                    c.V1 = (uint)((short)memory.ReadU16(c.S1 + 2));
                    c.V0 = c.A3 - c.V1;
                    c.V0 = (((int)c.A0) < ((int)c.V0)) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V0 = (((int)c.A3) < ((int)c.V1)) ? 1U : 0U;
                    }
                    else
                    {
                        c.V0 = (((int)c.A3) < ((int)c.V1)) ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                            c.V0 = c.A3 - c.V0;
                            c.V0 = c.V0 << 12;
                            if (c.A0 != 0)
                            {
                                if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else
                                {
                                    c.LO = (uint)(((int)c.V0) / ((int)c.A0));
                                    c.HI = (uint)(((int)c.V0) % ((int)c.A0));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.A2 - 2));
                            long mult64_9 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_9;
                            c.HI = (uint)(mult64_9 >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.GP + 1232));
                            long mult64_10 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_10;
                            c.HI = (uint)(mult64_10 >> 32);
                            c.A0 = memory.ReadU16(c.A1);
                            c.V0 = (uint)(((int)c.V1) >> 12);
                            c.A0 = c.A0 + c.V0;
                            memory.WriteU16(c.GP + 1236, (ushort)c.A0);
                            c.A0 = c.A0 << 16;
                            c.T0 = (uint)(((int)c.A0) >> 16);
                            c.A0 = (uint)(((int)c.A0) >> 31);
                            c.V1 = memory.ReadU16(c.A1 + 4);
                            c.A2 = c.LO;
                            c.V0 = (uint)(((int)c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.T0 ^ c.A0;
                            memory.WriteU16(c.GP + 1240, (ushort)c.A2);
                            c.V1 = memory.ReadU16(c.S0 + 0x22);
                            c.V0 = c.V0 - c.A0;
                            c.V1 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                            c.V0 = c.A2 << 16;
                            if (c.V1 == 0)
                            {
                                c.A2 = (uint)(((int)c.V0) >> 16);
                                c.V0 = (uint)(((int)c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = memory.ReadU16(c.S0 + 0x26);
                                c.V1 = c.V1 - c.V0;
                                c.A0 = (((int)c.A0) < ((int)c.V1)) ? 1U : 0U;
                                c.T6 = 0x800F0000;
                                if (c.A0 == 0)
                                {
                                    // On a hit, S7 becomes (hit x, -extent, hit z), S6's y becomes
                                    // -extent - 4, and V0 = -0x1000 is stored as FP's y by the
                                    // clipPath 0 block.
                                    c.V0 = (uint)((short)memory.ReadU16(c.GP + 1238));
                                    memory.WriteU32(c.T5 - 0x1D58, c.T0);
                                    memory.WriteU32(c.S7 + 8, c.A2);
                                    memory.WriteU32(c.S7 + 4, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1));
                                    memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)memory.ReadU16(c.A1 + 4));
                                    c.V0 = c.A3 - 4;
                                    memory.WriteU32(c.S7 + 4, c.A3);
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V0 = 0xFFFFF000;
                                    clipPath = 0;
                                }
                            }
                        }
                    }
                }
            }

            // Shared tail for the y faces: FP's x is zeroed and V0, holding ±0x1000, becomes FP's
            // y, then control falls into the clipPath 1 tail.
            if (clipPath == 0)
            {
                memory.WriteU32(c.T6 - 0x1D68, 0);
                memory.WriteU32(c.FP + 4, c.V0);
                clipPath = 1;
            }

            // Shared tail for the x and y faces: FP's z becomes 0 and S6's z takes A1.z, held in
            // V1.
            if (clipPath == 1)
            {
                memory.WriteU32(c.FP + 8, 0);
                memory.WriteU32(c.S6 + 8, c.V1);
                clipPath = 4;
            }

            // The face z = -extent is reached only after the -y face missed. Defaulting to 4 means
            // a miss here leaves the triplets as S1, S1 and zeros, since only hits write them.
            if (clipPath == 2)
            {
                clipPath = 4;
                c.V1 = (uint)((short)memory.ReadU16(c.GP + 1232));
                c.A2 = 0x800F0000;
                c.A2 = c.A2 - 0x255C;
                if (((int)c.V1) > 0)
                {
                    c.T0 = (uint)((short)memory.ReadU16(c.GP + 1224));
                    c.A0 = (uint)((short)memory.ReadU16(c.S1 + 4));
                    c.V0 = c.T0 - c.A0;
                    c.V0 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                    if (c.V0 != 0)
                    {
                        c.V0 = (((int)c.T0) < ((int)c.A0)) ? 1U : 0U;
                    }
                    else
                    {
                        c.V0 = (((int)c.T0) < ((int)c.A0)) ? 1U : 0U;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((short)memory.ReadU16(c.A1 + 4));
                            c.V0 = c.T0 - c.V0;
                            c.V0 = c.V0 << 12;
                            // Here the divisor is dz in V1, which the test above already requires
                            // to be positive.
                            if (c.V1 != 0)
                            {
                                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else
                                {
                                    c.LO = (uint)(((int)c.V0) / ((int)c.V1));
                                    c.HI = (uint)(((int)c.V0) % ((int)c.V1));
                                }
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.A2 - 4));
                            long mult64_11 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_11;
                            c.HI = (uint)(mult64_11 >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)((short)memory.ReadU16(c.GP + 1230));
                            long mult64_12 = ((long)((int)c.A0)) * ((long)((int)c.V0));
                            c.LO = (uint)mult64_12;
                            c.HI = (uint)(mult64_12 >> 32);
                            c.A0 = memory.ReadU16(c.A1);
                            c.V0 = (uint)(((int)c.V1) >> 12);
                            c.A0 = c.A0 + c.V0;
                            memory.WriteU16(c.GP + 1236, (ushort)c.A0);
                            c.A0 = c.A0 << 16;
                            c.A3 = (uint)(((int)c.A0) >> 16);
                            c.A0 = (uint)(((int)c.A0) >> 31);
                            c.V1 = memory.ReadU16(c.A1 + 2);
                            c.A2 = c.LO;
                            c.V0 = (uint)(((int)c.A2) >> 12);
                            c.A2 = c.V1 + c.V0;
                            c.V0 = c.A3 ^ c.A0;
                            memory.WriteU16(c.GP + 1238, (ushort)c.A2);
                            c.V1 = memory.ReadU16(c.S0 + 0x22);
                            c.V0 = c.V0 - c.A0;
                            c.V1 = (((int)c.V1) < ((int)c.V0)) ? 1U : 0U;
                            if (c.V1 == 0)
                            {
                                c.V0 = c.A2 << 16;
                                c.A2 = (uint)(((int)c.V0) >> 16);
                                c.V0 = (uint)(((int)c.V0) >> 31);
                                c.V1 = c.A2 ^ c.V0;
                                c.A0 = memory.ReadU16(c.S0 + 0x24);
                                c.V1 = c.V1 - c.V0;
                                c.A0 = (((int)c.A0) < ((int)c.V1)) ? 1U : 0U;
                                if (c.A0 == 0)
                                {
                                    // On a hit, S7 becomes (hit x, hit y, -extent) and FP becomes
                                    // (0, 0, -0x1000). V0 = -extent - 4 is what the clipPath 3
                                    // block leaves in S6's z.
                                    c.V0 = (uint)((short)memory.ReadU16(c.GP + 1240));
                                    memory.WriteU32(c.T5 - 0x1D58, c.A3);
                                    memory.WriteU32(c.S7 + 4, c.A2);
                                    memory.WriteU32(c.S7 + 8, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1));
                                    memory.WriteU32(c.T4 - 0x1D78, c.V0);
                                    c.V0 = (uint)((short)memory.ReadU16(c.A1 + 2));
                                    c.T6 = 0x800F0000;
                                    memory.WriteU32(c.S6 + 4, c.V0);
                                    c.V1 = (uint)((short)memory.ReadU16(c.A1 + 4));
                                    c.V0 = 0xFFFFF000;
                                    memory.WriteU32(c.S7 + 8, c.T0);
                                    memory.WriteU32(c.T6 - 0x1D68, 0);
                                    memory.WriteU32(c.FP + 8, c.V0);
                                    c.V0 = c.T0 - 4;
                                    clipPath = 3;
                                }
                            }
                        }
                    }
                }
            }

            // Shared tail for the z faces: FP's y becomes 0. The second write to S6+8 replaces the
            // first, so S6's z ends as the face value moved 4 further out, taken from V0.
            if (clipPath == 3)
            {
                memory.WriteU32(c.FP + 4, 0);
                memory.WriteU32(c.S6 + 8, c.V1);
                memory.WriteU32(c.S6 + 8, c.V0);
            }

            // Each triplet goes to func_800A8948 with the S0 object: S7 first, then S6, then FP.
            // A1 and A2 are the same address each time, so the triplet is both source and
            // destination. T4 and T5 are kept at SP+0x20 and SP+0x24 across the calls and reloaded
            // afterwards because later code addresses through them.
            c.A0 = c.S0;
            c.A1 = c.S7;
            c.A2 = c.S7;
            memory.WriteU32(c.SP + 0x20, c.T4);
            memory.WriteU32(c.SP + 0x24, c.T5);
            c.RA = 0x80035E90;
            func_800A8948(c, m);
            c.A0 = c.S0;
            c.A1 = c.S6;
            c.A2 = c.S6;
            c.RA = 0x80035EA0;
            func_800A8948(c, m);
            c.A0 = c.S0;
            c.A1 = c.FP;
            c.A2 = c.FP;
            c.RA = 0x80035EB0;
            func_800A8948(c, m);
            c.T6 = 0x800F0000;
            // The low halfwords of FP's triplet, as left by the calls, are copied to S5+0, +2 and
            // +4. Its y, sign-extended in V1, picks the path below.
            c.V0 = memory.ReadU16(c.T6 - 0x1D68);
            memory.WriteU16(c.S5, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.FP + 4);
            memory.WriteU16(c.S5 + 2, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.FP + 8);
            c.V1 = (uint)((short)memory.ReadU16(c.S5 + 2));
            memory.WriteU16(c.S5 + 4, (ushort)c.V0);
            c.T4 = memory.ReadU32(c.SP + 0x20);
            c.T5 = memory.ReadU32(c.SP + 0x24);

            bool slotFound = false;
            // A y of zero or more skips the slot search and goes straight to the output record;
            // only a negative y, turned into its magnitude, is looked up.
            if (((int)c.V1) >= 0)
            {
                c.V1 = 0U - c.V1;
            }
            else
            {
                c.V1 = 0U - c.V1;
                c.V0 = 0x800E0000;
                c.A0 = c.V0 + 0x529C;
                // The magnitude is clamped to -0x1000..0x1000 and offset by 0x1000, giving a
                // halfword index 0..0x2000 into the table at 0x800E529C. Example: y = -0x800 gives
                // magnitude 0x800, index 0x1800 and byte offset 0x3000. Magnitudes above 0x1000
                // read index 0x2000.
                c.V0 = (((int)c.V1) < -0x1000) ? 1U : 0U;
                if (c.V0 == 0)
                {
                    c.V0 = (((int)c.V1) < 0x1001) ? 1U : 0U;
                }
                else
                {
                    c.V0 = (((int)c.V1) < 0x1001) ? 1U : 0U;
                    c.V1 = 0xFFFFF000;
                    c.V0 = (((int)c.V1) < 0x1001) ? 1U : 0U;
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
                c.V0 = (uint)((short)memory.ReadU16(c.V0));
                // A signed entry below 0x200 starts the slot search, but only if the frame word at
                // SP+0x10 is non-zero; otherwise the output record is written.
                c.V0 = (((int)c.V0) < 0x200) ? 1U : 0U;
                if (c.V0 != 0)
                {
                    c.T6 = memory.ReadU32(c.SP + 0x10);
                    if (c.T6 != 0)
                    {
                        // A0 counts the remaining tries: the word at T6 + 0x38 is checked, then T6
                        // + 0x34. The first zero word is the free slot and stays addressed as A1 +
                        // 0x34; if both are non-zero, the record path runs. Interrupts are polled
                        // once per pass.
                        c.A0 = 1;
                        c.A1 = c.T6 + 4;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = c.A1;
                            c.V0 = memory.ReadU32(c.V1 + 0x34);
                            if (c.V0 == 0)
                            {
                                c.A0 = c.A0 - 1;
                                slotFound = true;
                                break;
                            }
                            c.A0 = c.A0 - 1;
                            if (((int)c.A0) < 0)
                            {
                                c.A1 = c.V1 - 4;
                                break;
                            }
                            c.A1 = c.V1 - 4;
                        }
                    }
                }
            }

            if (slotFound)
            {
                // S0 is stored in the free slot, and V0 becomes 2 when the frame word at SP+0x14
                // is zero, otherwise 0. The record fields from S5+8 onward are not written on this
                // path.
                memory.WriteU32(c.A1 + 0x34, c.S0);
                c.T6 = memory.ReadU32(c.SP + 0x14);
                c.V0 = (c.T6 < 1U) ? 1U : 0U;
                c.V0 = c.V0 << 1;
            }
            else
            {
                // The record holds the transformed S7 triplet at S5+8..12 and the transformed S6
                // triplet at S5+16..20, each component plus the matching halfword of S0's position
                // at +0x14, +0x18 and +0x1C, wrapping at 16 bits. The S0 pointer goes to S5+24.
                c.V0 = memory.ReadU16(c.T5 - 0x1D58);
                c.V1 = memory.ReadU16(c.S0 + 0x14);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S5 + 8, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S7 + 4);
                c.V1 = memory.ReadU16(c.S0 + 0x18);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S5 + 10, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S7 + 8);
                c.V1 = memory.ReadU16(c.S0 + 0x1C);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S5 + 12, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.T4 - 0x1D78);
                c.V1 = memory.ReadU16(c.S0 + 0x14);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S5 + 16, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S6 + 4);
                c.V1 = memory.ReadU16(c.S0 + 0x18);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S5 + 18, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S6 + 8);
                c.V1 = memory.ReadU16(c.S0 + 0x1C);
                memory.WriteU32(c.S5 + 24, c.S0);
                c.V0 = c.V0 + c.V1;
                memory.WriteU16(c.S5 + 20, (ushort)c.V0);
                // When the frame word at SP+0x10 is non-zero, func_80034654 is called with it and
                // the two halfwords at 0x800F0000 - 0x1CF8. Its V0 is stored at 0x800F0000 -
                // 0x1CD8 + 0x18 and becomes the new S0.
                c.T6 = memory.ReadU32(c.SP + 0x10);
                c.S3 = 0x800F0000;
                if (c.T6 != 0)
                {
                    c.S2 = c.S3 - 0x1CF8;
                    c.A1 = memory.ReadU16(c.S3 - 0x1CF8);
                    c.A2 = memory.ReadU16(c.S2 + 2);
                    c.A0 = c.T6;
                    memory.WriteU32(c.SP + 0x20, c.T4);
                    memory.WriteU32(c.SP + 0x24, c.T5);
                    c.RA = 0x80036008;
                    func_80034654(c, m);
                    c.A0 = c.V0;
                    c.V0 = 0x800F0000;
                    c.S4 = c.V0 - 0x1CD8;
                    memory.WriteU32(c.S4 + 0x18, c.A0);
                    c.T4 = memory.ReadU32(c.SP + 0x20);
                    c.T5 = memory.ReadU32(c.SP + 0x24);
                    c.S0 = c.A0;
                    // A zero result skips the rest and leaves 0 in V0.
                    if (c.A0 != 0)
                    {
                        // The halfwords at S2+0x18..0x1C minus the new S0's position go to
                        // GP+1244, S1+2 and S1+4, where S1 is 0x800F0000 - 0x2550. That same
                        // address is passed as both A1 and A2 to func_800A4588, and the counter at
                        // SP+0x14 is incremented before the call.
                        c.S1 = 0x800F0000;
                        c.S1 = c.S1 - 0x2550;
                        c.V0 = memory.ReadU16(c.S2 + 0x18);
                        c.V1 = memory.ReadU16(c.S0 + 0x14);
                        c.A1 = c.S1;
                        c.V0 = c.V0 - c.V1;
                        memory.WriteU16(c.GP + 1244, (ushort)c.V0);
                        c.V0 = memory.ReadU16(c.S2 + 0x1A);
                        c.V1 = memory.ReadU16(c.S0 + 0x18);
                        c.A2 = c.S1;
                        c.V0 = c.V0 - c.V1;
                        memory.WriteU16(c.S1 + 2, (ushort)c.V0);
                        c.V0 = memory.ReadU16(c.S2 + 0x1C);
                        c.T6 = memory.ReadU32(c.SP + 0x14);
                        c.V1 = memory.ReadU16(c.S0 + 0x1C);
                        c.T6 = c.T6 + 1;
                        c.V0 = c.V0 - c.V1;
                        memory.WriteU32(c.SP + 0x14, c.T6);
                        memory.WriteU16(c.S1 + 4, (ushort)c.V0);
                        memory.WriteU32(c.SP + 0x20, c.T4);
                        memory.WriteU32(c.SP + 0x24, c.T5);
                        c.RA = 0x80036080;
                        func_800A4588(c, m);
                        c.T6 = memory.ReadU32(c.SP + 0x14);
                        c.T4 = memory.ReadU32(c.SP + 0x20);
                        c.T5 = memory.ReadU32(c.SP + 0x24);
                        // While the incremented counter is below 2, control passes to
                        // func_80035564 with A1 = S2 + 0x10. This method then returns at once,
                        // without the register reload at its end.
                        c.V0 = (((int)c.T6) < 2) ? 1U : 0U;
                        c.A1 = c.S2 + 0x10;
                        if (c.V0 != 0)
                        {
                            func_80035564(c, m);
                            return;
                        }
                        // Otherwise func_800344A0 is called with A1 = S4, the two halfwords at S2
                        // and S2+2, and A0 set 0x78 into the object whose address sits at offset
                        // 0x80 of the structure pointed to by the word at 0x1F8000A4.
                        c.A1 = c.S4;
                        c.V0 = 0x1F800000;
                        c.V0 = memory.ReadU32(c.V0 + 0xA4);
                        c.A2 = memory.ReadU16(c.S3 - 0x1CF8);
                        c.A0 = memory.ReadU32(c.V0 + 0x80);
                        c.A3 = memory.ReadU16(c.S2 + 2);
                        c.A0 = c.A0 + 0x78;
                        c.RA = 0x800360B8;
                        func_800344A0(c, m);
                        c.V1 = 1;
                        // A result of exactly 1 takes S5+16 and S5+20 from that structure's
                        // offsets 0x24 and 0x2C; any other result takes them from offsets 0x78 and
                        // 0x7C of the inner object.
                        if (c.V0 == c.V1)
                        {
                            c.V0 = 0x1F800000;
                            c.V0 = memory.ReadU32(c.V0 + 0xA4);
                            c.V1 = memory.ReadU16(c.V0 + 0x24);
                            memory.WriteU16(c.S5 + 16, (ushort)c.V1);
                            c.V0 = memory.ReadU16(c.V0 + 0x2C);
                            memory.WriteU16(c.S5 + 20, (ushort)c.V0);
                        }
                        else
                        {
                            c.V1 = 0x1F800000;
                            c.V1 = memory.ReadU32(c.V1 + 0xA4);
                            c.V0 = memory.ReadU32(c.V1 + 0x80);
                            c.V0 = memory.ReadU16(c.V0 + 0x78);
                            memory.WriteU16(c.S5 + 16, (ushort)c.V0);
                            c.V0 = memory.ReadU32(c.V1 + 0x80);
                            c.V0 = memory.ReadU16(c.V0 + 0x7C);
                            memory.WriteU16(c.S5 + 20, (ushort)c.V0);
                        }
                        // S5+18 takes the inner object's halfword at 0x9E when it is less, as
                        // signed, than the one at 0x7A; otherwise it takes offset 0x28 of the
                        // outer structure.
                        c.A1 = 0x1F800000;
                        c.A1 = memory.ReadU32(c.A1 + 0xA4);
                        c.A0 = memory.ReadU32(c.A1 + 0x80);
                        c.V1 = (uint)((short)memory.ReadU16(c.A0 + 0x7A));
                        c.V0 = (uint)((short)memory.ReadU16(c.A0 + 0x9E));
                        c.V0 = (((int)c.V0) < ((int)c.V1)) ? 1U : 0U;
                        c.V1 = memory.ReadU16(c.A0 + 0x9E);
                        if (c.V0 == 0)
                        {
                            c.V0 = memory.ReadU16(c.A1 + 0x28);
                            memory.WriteU16(c.S5 + 18, (ushort)c.V0);
                        }
                        else
                        {
                            memory.WriteU16(c.S5 + 18, (ushort)c.V1);
                        }
                    }
                }
                // Every path here that writes the output record, and does not hand off to
                // func_80035564, leaves 0 in V0.
                c.V0 = 0;
            }

            // RA, FP and S0..S7 are reloaded from the frame and its 0x50 bytes released. Since the
            // method never reserves this frame, SP must point at a frame that already holds the
            // saved values when the method is entered.
            c.RA = memory.ReadU32(c.SP + 0x4C);
            c.FP = memory.ReadU32(c.SP + 0x48);
            c.S7 = memory.ReadU32(c.SP + 0x44);
            c.S6 = memory.ReadU32(c.SP + 0x40);
            c.S5 = memory.ReadU32(c.SP + 0x3C);
            c.S4 = memory.ReadU32(c.SP + 0x38);
            c.S3 = memory.ReadU32(c.SP + 0x34);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            c.S1 = memory.ReadU32(c.SP + 0x2C);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x50;
            return;
        }
    }
}
