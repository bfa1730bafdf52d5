/*
 * Fills strips of 8-byte points for a record whose byte 0 counts 104-byte entries and whose byte 2
 * gives N, the number of points per strip, and runs those points through the GTE perspective
 * transform. An entry is worked on only when its signed halfword at +30 is positive. func_800563B4
 * transforms only each active entry's two endpoints and fills the points between them by linear
 * interpolation, in 20.12 fixed point, on the transformed values. func_80056644 instead
 * interpolates the raw endpoint coordinates, pulls each inner point's second coordinate off the
 * straight line by a scaled table value, then hands the record to func_80056850. func_80056850
 * loads GTE control registers 0–7 the same way func_800563B4 does, then transforms every point of
 * the record in place, three at a time and then singly.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Takes the record in A0 and rewrites each active entry's point buffer. Both endpoints go
        /// through a single-point transform, and the inner points are interpolated between the
        /// transformed results, so the control registers loaded here must stay unchanged through
        /// the whole loop. The 56-byte frame holds saved S0 and RA, the per-axis steps at 16–24 and
        /// the running accumulators at 32–40.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800563B4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 56u;
            a.WriteU32(c.SP + 48u, c.S0);
            c.S0 = c.A0;
            // The word at GP+1504 points to a structure: its words at +160..+176 and +180..+188
            // are used below. The last three are negated and written at offsets 20, 24 and 28 of
            // the block found through the pointer stored at 528482304+52.
            c.A0 = a.ReadU32(c.GP + 1504u);
            a.WriteU32(c.SP + 52u, c.RA);
            c.V0 = a.ReadU32(c.A0 + 180u);
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 52u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.A1 + 20u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 184u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.A1 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 188u);
            c.A0 = c.A0 + 160u;
            c.V0 = 0u - c.V0;
            a.WriteU32(c.A1 + 28u, c.V0);
            // func_800A65F8 receives the +160 block in A0 and the negated three-word vector as
            // both A1 and A2. The words at +20..+28 are read back after it returns, so whatever it
            // leaves there becomes control registers 5–7.
            c.A1 = c.A1 + 20u;
            c.A2 = c.A1;
            c.RA = 2147836936u;
            func_800A65F8(c, m);
            c.V0 = a.ReadU32(c.GP + 1504u);
            c.V0 = c.V0 + 160u;
            c.T4 = a.ReadU32(c.V0);
            c.T5 = a.ReadU32(c.V0 + 4u);
            // The five words from +160 go to control registers 0–4, which in the PlayStation GTE
            // register layout hold the rotation matrix.
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147836956u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147836960u);
            c.T4 = a.ReadU32(c.V0 + 8u);
            c.T5 = a.ReadU32(c.V0 + 12u);
            c.T6 = a.ReadU32(c.V0 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147836976u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147836980u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147836984u);
            c.T8 = 528482304u;
            c.T8 = a.ReadU32(c.T8 + 52u);
            c.T4 = a.ReadU32(c.T8 + 20u);
            c.T5 = a.ReadU32(c.T8 + 24u);
            // Control registers 5–7 (the translation vector in the same layout) take the three
            // words at +20, +24 and +28 of the pointed-to block.
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147837008u);
            c.T6 = a.ReadU32(c.T8 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147837016u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147837020u);
            c.T7 = 0u;
            // T3 walks the 104-byte entries starting from the pointer at record+32. Record byte 2
            // is N and record byte 0 is the entry count.
            c.T3 = a.ReadU32(c.S0 + 32u);
            c.V0 = a.ReadU8(c.S0 + 2u);
            c.V1 = a.ReadU8(c.S0);
            // With no entries nothing is written. T2 = N−1 is the number of gaps between N points
            // and is the divisor for every step.
            if (c.V1 == 0u) {
                c.T2 = c.V0 - 1u;
            } else {
                c.T2 = c.V0 - 1u;
                // T6 sits 92 bytes into the current entry, so T6−62 reaches the flag at +30 and
                // T6, T6+4 and T6+8 reach the second endpoint.
                c.T6 = c.T3 + 92u;
                // Loops over the entries while T7 is below record byte 0, re-reading that byte on
                // each pass and moving T3 and T6 by 104 together.
                while (true) {
                    // Gives the runtime a chance to service interrupts on every pass of the loop.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.T6 - 62u);
                    // An entry whose signed halfword at +30 is zero or negative is left untouched,
                    // but it is still counted.
                    if ((int)c.V0 <= 0) {
                        c.V0 = c.T3 + 60u;
                    } else {
                        c.V0 = c.T3 + 60u;
                        // A1 is the entry's point buffer (8 bytes per point) and A0 is its last
                        // point at A1 + 8·(N−1); with N=5 that is A1+32.
                        c.A0 = a.ReadU8(c.S0 + 2u);
                        c.A1 = a.ReadU32(c.T3);
                        c.A0 = c.A0 << 3;
                        c.A0 = c.A0 - 8u;
                        c.A0 = c.A1 + c.A0;
                        // The low halfwords at +60 and +64 are packed into one word, +60 low and
                        // +64 high. The word at +68 goes alone. Together they fill the two input
                        // data registers for a single-point transform.
                        c.T5 = a.ReadU16(c.V0 + 4u);
                        c.T4 = a.ReadU16(c.V0);
                        c.T5 = c.T5 << 16;
                        c.T4 = c.T4 | c.T5;
                        ZalriVel.Runtime.Gte.Write(0, c.T4);
                        uint vxy0 = a.ReadU32(c.V0 + 8u);
                        ZalriVel.Runtime.Gte.Write(1, vxy0);
                        // After Rtps, data register 14 is stored over the point's first word and
                        // register 19 over its second word. From here on the buffer holds
                        // transformed values, not model-space ones.
                        ZalriVel.Runtime.Gte.Rtps(12, false);
                        uint xy0 = ZalriVel.Runtime.Gte.Read(14);
                        a.WriteU32(c.A1, xy0);
                        c.V0 = c.A1 + 4u;
                        uint sxy0 = ZalriVel.Runtime.Gte.Read(19);
                        a.WriteU32(c.V0, sxy0);
                        // The second endpoint is read from +92, +96 and +100 and stored into the
                        // last point in the same way.
                        c.T5 = a.ReadU16(c.T6 + 4u);
                        c.T4 = a.ReadU16(c.T6);
                        c.T5 = c.T5 << 16;
                        c.T4 = c.T4 | c.T5;
                        ZalriVel.Runtime.Gte.Write(0, c.T4);
                        uint vxy3 = a.ReadU32(c.T6 + 8u);
                        ZalriVel.Runtime.Gte.Write(1, vxy3);
                        ZalriVel.Runtime.Gte.Rtps(12, false);
                        uint xy3 = ZalriVel.Runtime.Gte.Read(14);
                        a.WriteU32(c.A0, xy3);
                        c.V0 = c.A0 + 4u;
                        uint sxy3 = ZalriVel.Runtime.Gte.Read(19);
                        a.WriteU32(c.V0, sxy3);
                        // Per-axis step: the difference between the two transformed halfwords,
                        // shifted into 12 fractional bits and divided by N−1. For 10 to 30 with
                        // N=5: (20<<12)/4 = 20480, which is 5.0 per point.
                        c.V0 = (uint)(short)a.ReadU16(c.A0);
                        c.V1 = (uint)(short)a.ReadU16(c.A1);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 12;
                        // When N is 1, T2 is 0 and the division is skipped. The inner loop below
                        // then never runs, so the stale LO stored to the frame is never read.
                        if (c.T2 != 0u) {
                            // This branch covers the one signed division that overflows in C#. It
                            // sets LO and HI directly to the values the MIPS divide gives.
                            if (c.V0 == 0x80000000u && c.T2 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.T2);
                                c.HI = (uint)((int)c.V0 % (int)c.T2);
                            }
                        }
                        c.V0 = c.LO;
                        a.WriteU32(c.SP + 16u, c.V0);
                        // The same step is computed for the halfword at +2 and stored at SP+20.
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 2u);
                        c.V1 = (uint)(short)a.ReadU16(c.A1 + 2u);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 12;
                        if (c.T2 != 0u) {
                            if (c.V0 == 0x80000000u && c.T2 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.T2);
                                c.HI = (uint)((int)c.V0 % (int)c.T2);
                            }
                        }
                        c.V0 = c.LO;
                        a.WriteU32(c.SP + 20u, c.V0);
                        // The third axis uses the low halfword of each point's second word, at +4,
                        // and its step goes to SP+24.
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 4u);
                        c.V1 = (uint)(short)a.ReadU16(c.A1 + 4u);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 12;
                        if (c.T2 != 0u) {
                            if (c.V0 == 0x80000000u && c.T2 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.T2);
                                c.HI = (uint)((int)c.V0 % (int)c.T2);
                            }
                        }
                        c.V0 = c.LO;
                        a.WriteU32(c.SP + 24u, c.V0);
                        // The accumulators start at the first point's three halfwords shifted left
                        // 12. Each step then adds a fractional amount, and a right shift of 12
                        // recovers the integer part.
                        c.V0 = (uint)(short)a.ReadU16(c.A1);
                        c.V0 = c.V0 << 12;
                        a.WriteU32(c.SP + 32u, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u);
                        c.V0 = c.V0 << 12;
                        a.WriteU32(c.SP + 36u, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 4u);
                        // T0 counts inner points starting at 1, and the loop runs while T0 < N−1.
                        // So points 1 to N−2 are filled, and both endpoints keep their transformed
                        // values.
                        c.T0 = 1u;
                        c.V0 = c.V0 << 12;
                        a.WriteU32(c.SP + 40u, c.V0);
                        c.V1 = a.ReadU32(c.T3);
                        c.V0 = (uint)(c.T0 < c.T2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.T1 = c.V1 + 8u;
                        } else {
                            // T1 addresses the first halfword of point 1 and A3 its halfword at
                            // offset 4, so A3−2 is the one at offset 2. Both move 8 bytes per
                            // point.
                            c.T1 = c.V1 + 8u;
                            c.A3 = c.V1 + 12u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                // Adds each step to its accumulator in the frame and stores the
                                // arithmetically shifted integer parts. With a start of 10 and a
                                // step of 5.0, points 1–3 get 15, 20 and 25.
                                c.A0 = a.ReadU32(c.SP + 32u);
                                c.V0 = a.ReadU32(c.SP + 16u);
                                c.A1 = a.ReadU32(c.SP + 20u);
                                c.V1 = a.ReadU32(c.SP + 40u);
                                c.A2 = a.ReadU32(c.SP + 24u);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = a.ReadU32(c.SP + 36u);
                                c.V1 = c.V1 + c.A2;
                                a.WriteU32(c.SP + 32u, c.A0);
                                c.A0 = (uint)((int)c.A0 >> 12);
                                a.WriteU32(c.SP + 40u, c.V1);
                                c.V0 = c.V0 + c.A1;
                                a.WriteU32(c.SP + 36u, c.V0);
                                a.WriteU16(c.T1, (ushort)c.A0);
                                c.V0 = a.ReadU32(c.SP + 36u);
                                c.T0 = c.T0 + 1u;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                a.WriteU16(c.A3 - 2u, (ushort)c.V0);
                                c.V0 = a.ReadU32(c.SP + 40u);
                                c.T1 = c.T1 + 8u;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                a.WriteU16(c.A3, (ushort)c.V0);
                                c.V0 = (uint)(c.T0 < c.T2 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.A3 = c.A3 + 8u;
                            }
                            c.A3 = c.A3 + 8u;
                        }
                    }
                    // Moves to the next entry index and the next entry's endpoint fields. T3
                    // advances only when another pass follows.
                    c.T7 = c.T7 + 1u;
                    c.T6 = c.T6 + 104u;
                    c.V0 = a.ReadU8(c.S0);
                    c.V0 = (uint)(c.T7 < c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.T3 = c.T3 + 104u;
                }
                c.T3 = c.T3 + 104u;
            }
            // Restores RA and S0 from the frame and releases its 56 bytes.
            c.RA = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Builds each active entry's points in model space. It copies the two endpoints from the
        /// entry into the first and last points, and interpolates the inner points as func_800563B4
        /// does. It then subtracts a table-driven offset from each inner point's second coordinate,
        /// and finally calls func_80056850 to transform the whole record. S0 is saved because it
        /// holds the product as scratch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056644(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 56u;
            c.T7 = c.A0;
            a.WriteU32(c.SP + 52u, c.RA);
            a.WriteU32(c.SP + 48u, c.S0);
            // T7 keeps the record and T5 walks the 104-byte entries. T3 = N−1 comes from byte 2,
            // and V1 is the entry count from byte 0.
            c.V0 = a.ReadU8(c.T7 + 2u);
            c.T5 = a.ReadU32(c.T7 + 32u);
            c.V1 = a.ReadU8(c.T7);
            c.T3 = c.V0 - 1u;
            // T8 = 2048/(N−1) is the table-index step per point. With N=5 it is 512, so inner
            // points 1–3 use indices 512, 1024 and 1536. When N is 1 the division is skipped, but
            // no inner point then reads T8.
            c.V0 = 2048u;
            if (c.T3 != 0u) {
                if (c.V0 == 0x80000000u && c.T3 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.T3);
                    c.HI = (uint)((int)c.V0 % (int)c.T3);
                }
            }
            c.T8 = c.LO;
            if (c.V1 == 0u) {
                c.T6 = 0u;
            } else {
                c.T6 = 0u;
                c.V0 = 2148401152u;
                // T9 is the base of a table with 4-byte entries; the first halfword of an entry is
                // read as a signed value.
                c.T9 = c.V0 + 4576u;
                // T2 sits 100 bytes into the entry. T2−70 is then the flag at +30, T2−40/−36/−32
                // the first endpoint at +60/+64/+68, and T2−8/−4/T2 the second endpoint at
                // +92/+96/+100.
                c.T2 = c.T5 + 100u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.T2 - 70u);
                    // Only entries whose signed halfword at +30 is positive are filled; the others
                    // keep whatever their buffer already held.
                    if ((int)c.V0 > 0) {
                        // The endpoint halfwords are copied without any transform: the first
                        // endpoint into point 0 at A2, the second into point N−1 at A2 + 8·(N−1).
                        c.A2 = a.ReadU32(c.T5);
                        c.V0 = a.ReadU16(c.T2 - 40u);
                        c.A0 = a.ReadU8(c.T7 + 2u);
                        a.WriteU16(c.A2, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.T2 - 36u);
                        c.A0 = c.A0 << 3;
                        a.WriteU16(c.A2 + 2u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.T2 - 32u);
                        c.A0 = c.A0 - 8u;
                        a.WriteU16(c.A2 + 4u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.T2 - 8u);
                        c.A0 = c.A2 + c.A0;
                        a.WriteU16(c.A0, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.T2 - 4u);
                        c.V1 = (uint)(short)a.ReadU16(c.A0);
                        a.WriteU16(c.A0 + 2u, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.T2);
                        a.WriteU16(c.A0 + 4u, (ushort)c.V0);
                        // Steps are computed as in func_800563B4, but from the raw copied
                        // coordinates. The raw differences are stored at SP+16..24 first and then
                        // overwritten by the quotients.
                        c.V0 = (uint)(short)a.ReadU16(c.A2);
                        c.V1 = c.V1 - c.V0;
                        c.A3 = c.V1 << 12;
                        if (c.T3 != 0u) {
                            if (c.A3 == 0x80000000u && c.T3 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.A3 / (int)c.T3);
                                c.HI = (uint)((int)c.A3 % (int)c.T3);
                            }
                        }
                        c.A3 = c.LO;
                        a.WriteU32(c.SP + 16u, c.V1);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
                        c.V1 = c.V1 - c.V0;
                        c.A1 = c.V1 << 12;
                        if (c.T3 != 0u) {
                            if (c.A1 == 0x80000000u && c.T3 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.A1 / (int)c.T3);
                                c.HI = (uint)((int)c.A1 % (int)c.T3);
                            }
                        }
                        c.A1 = c.LO;
                        a.WriteU32(c.SP + 20u, c.V1);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 4u);
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 4u);
                        c.V1 = c.V1 - c.V0;
                        c.V0 = c.V1 << 12;
                        if (c.T3 != 0u) {
                            if (c.V0 == 0x80000000u && c.T3 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.T3);
                                c.HI = (uint)((int)c.V0 % (int)c.T3);
                            }
                        }
                        c.V0 = c.LO;
                        a.WriteU32(c.SP + 24u, c.V1);
                        a.WriteU32(c.SP + 16u, c.A3);
                        a.WriteU32(c.SP + 20u, c.A1);
                        a.WriteU32(c.SP + 24u, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A2);
                        c.V0 = c.V0 << 12;
                        a.WriteU32(c.SP + 32u, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 2u);
                        // T4 restarts at T8 for every entry, so each strip reads the table through
                        // the same index sequence.
                        c.T4 = c.T8;
                        c.V0 = c.V0 << 12;
                        a.WriteU32(c.SP + 36u, c.V0);
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 4u);
                        c.T0 = 1u;
                        c.V0 = c.V0 << 12;
                        a.WriteU32(c.SP + 40u, c.V0);
                        c.V1 = a.ReadU32(c.T5);
                        c.V0 = (uint)(c.T0 < c.T3 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.T1 = c.V1 + 8u;
                        } else {
                            c.T1 = c.V1 + 8u;
                            c.A3 = c.V1 + 12u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.A0 = a.ReadU32(c.SP + 32u);
                                c.V0 = a.ReadU32(c.SP + 16u);
                                c.A1 = a.ReadU32(c.SP + 20u);
                                c.V1 = a.ReadU32(c.SP + 40u);
                                c.A2 = a.ReadU32(c.SP + 24u);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = a.ReadU32(c.SP + 36u);
                                c.V1 = c.V1 + c.A2;
                                a.WriteU32(c.SP + 32u, c.A0);
                                c.A0 = (uint)((int)c.A0 >> 12);
                                a.WriteU32(c.SP + 40u, c.V1);
                                c.V0 = c.V0 + c.A1;
                                a.WriteU32(c.SP + 36u, c.V0);
                                // The index T4 & 4095 wraps every 4096 entries, and shifting it
                                // left 2 turns it into a byte offset into the 4-byte table.
                                c.V0 = c.T4 & 4095u;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.T9;
                                a.WriteU16(c.T1, (ushort)c.A0);
                                // The signed table halfword is multiplied by the record's signed
                                // halfword at +20, shifted right 12, and subtracted from the
                                // interpolated second coordinate. With a table value of 2048 and
                                // 64 at +20: 2048·64 = 131072, and >>12 gives 32, so that
                                // coordinate ends up 32 below its straight-line value.
                                c.V1 = (uint)(short)a.ReadU16(c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.T7 + 20u);
                                long hmul = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)hmul;
                                c.HI = (uint)(hmul >> 32);
                                c.T0 = c.T0 + 1u;
                                c.V0 = a.ReadU32(c.SP + 36u);
                                c.T4 = c.T4 + c.T8;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                c.S0 = c.LO;
                                c.V1 = (uint)((int)c.S0 >> 12);
                                c.V0 = c.V0 - c.V1;
                                a.WriteU16(c.A3 - 2u, (ushort)c.V0);
                                c.V0 = a.ReadU32(c.SP + 40u);
                                c.T1 = c.T1 + 8u;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                // The third coordinate stays on the straight line, with no table
                                // term.
                                a.WriteU16(c.A3, (ushort)c.V0);
                                c.V0 = (uint)(c.T0 < c.T3 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.A3 = c.A3 + 8u;
                            }
                            c.A3 = c.A3 + 8u;
                        }
                    }
                    c.T6 = c.T6 + 1u;
                    c.T2 = c.T2 + 104u;
                    c.V0 = a.ReadU8(c.T7);
                    c.V0 = (uint)(c.T6 < c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.T5 = c.T5 + 104u;
                }
                c.T5 = c.T5 + 104u;
            }
            // Once all entries are done, the record goes to func_80056850 in A0. That call
            // transforms every point, including the buffers of skipped entries.
            c.A0 = c.T7;
            c.RA = 2147838016u;
            func_80056850(c, m);
            c.RA = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Transforms, in place, the product of record bytes 0 and 2 points, starting at the first
        /// entry's buffer pointer. The entries' point blocks are therefore treated as one
        /// contiguous run. Before that it loads the control registers the same way func_800563B4
        /// does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056850(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            // Same setup as func_800563B4: the negated words +180..+188 of the GP+1504 structure
            // pass through func_800A65F8 into control registers 5–7, and the words at +160..+176
            // go to registers 0–4.
            c.A0 = a.ReadU32(c.GP + 1504u);
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = a.ReadU32(c.A0 + 180u);
            c.A1 = 528482304u;
            c.A1 = a.ReadU32(c.A1 + 52u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.A1 + 20u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 184u);
            c.V0 = 0u - c.V0;
            a.WriteU32(c.A1 + 24u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 188u);
            c.A0 = c.A0 + 160u;
            c.V0 = 0u - c.V0;
            a.WriteU32(c.A1 + 28u, c.V0);
            c.A1 = c.A1 + 20u;
            c.A2 = c.A1;
            c.RA = 2147838116u;
            func_800A65F8(c, m);
            c.V0 = a.ReadU32(c.GP + 1504u);
            c.V0 = c.V0 + 160u;
            c.T4 = a.ReadU32(c.V0);
            c.T5 = a.ReadU32(c.V0 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147838136u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147838140u);
            c.T4 = a.ReadU32(c.V0 + 8u);
            c.T5 = a.ReadU32(c.V0 + 12u);
            c.T6 = a.ReadU32(c.V0 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147838156u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147838160u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147838164u);
            c.T0 = 528482304u;
            c.T0 = a.ReadU32(c.T0 + 52u);
            c.T4 = a.ReadU32(c.T0 + 20u);
            c.T5 = a.ReadU32(c.T0 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147838188u);
            c.T6 = a.ReadU32(c.T0 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147838196u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147838200u);
            c.V1 = a.ReadU8(c.S0);
            c.V0 = a.ReadU8(c.S0 + 2u);
            // Total point count = entries × points per entry. Both come from bytes, so the product
            // is non-negative and at most 65025.
            long hmul = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)hmul;
            c.HI = (uint)(hmul >> 32);
            c.V1 = c.LO;
            c.V0 = 1431633920u;
            c.V0 = c.V0 | 21846u;
            // The high word of the product with this constant, minus the count's sign bit, is the
            // count divided by three; 10 points give 3 triples.
            long hmul2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)hmul2;
            c.HI = (uint)(hmul2 >> 32);
            c.V0 = a.ReadU32(c.S0 + 32u);
            c.V1 = (uint)((int)c.V1 >> 31);
            // A1 starts at the first entry's buffer and advances 24 bytes per triple, then 8 bytes
            // per single point.
            c.A1 = a.ReadU32(c.V0);
            c.A3 = c.HI;
            c.A3 = c.A3 - c.V1;
            // With fewer than three points the triple loop is skipped, and A1 stays at the buffer
            // start for the remainder loop.
            if (c.A3 == 0u) {
                c.A2 = 0u;
            } else {
                c.A2 = 0u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Three consecutive 8-byte points fill data registers 0–5 for Rtpt. Registers
                    // 12–14 then replace the three points' first words and registers 17–19 their
                    // second words, in the same order.
                    c.V0 = c.A1 + 8u;
                    c.V1 = c.A1 + 16u;
                    uint vxy0a = a.ReadU32(c.A1);
                    ZalriVel.Runtime.Gte.Write(0, vxy0a);
                    uint vxy1a = a.ReadU32(c.A1 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, vxy1a);
                    uint vxy0b = a.ReadU32(c.V0);
                    ZalriVel.Runtime.Gte.Write(2, vxy0b);
                    uint vxy1b = a.ReadU32(c.V0 + 4u);
                    ZalriVel.Runtime.Gte.Write(3, vxy1b);
                    uint vxy0c = a.ReadU32(c.V1);
                    ZalriVel.Runtime.Gte.Write(4, vxy0c);
                    uint vxy1c = a.ReadU32(c.V1 + 4u);
                    ZalriVel.Runtime.Gte.Write(5, vxy1c);
                    ZalriVel.Runtime.Gte.Rtpt(12, false);
                    uint xy0a = ZalriVel.Runtime.Gte.Read(12);
                    a.WriteU32(c.A1, xy0a);
                    uint xy1b = ZalriVel.Runtime.Gte.Read(13);
                    a.WriteU32(c.V0, xy1b);
                    uint xy2c = ZalriVel.Runtime.Gte.Read(14);
                    a.WriteU32(c.V1, xy2c);
                    c.A0 = c.A1 + 4u;
                    c.V1 = c.A1 + 12u;
                    c.V0 = c.A1 + 20u;
                    uint sxy0a = ZalriVel.Runtime.Gte.Read(17);
                    a.WriteU32(c.A0, sxy0a);
                    uint sxy0b = ZalriVel.Runtime.Gte.Read(18);
                    a.WriteU32(c.V1, sxy0b);
                    uint sxy0c = ZalriVel.Runtime.Gte.Read(19);
                    a.WriteU32(c.V0, sxy0c);
                    c.A2 = c.A2 + 1u;
                    c.V0 = (uint)(c.A2 < c.A3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = c.A1 + 24u;
                }
                c.A1 = c.A1 + 24u;
            }
            c.V1 = a.ReadU8(c.S0);
            c.V0 = a.ReadU8(c.S0 + 2u);
            long hmul3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)hmul3;
            c.HI = (uint)(hmul3 >> 32);
            c.V1 = c.LO;
            c.V0 = 1431633920u;
            c.V0 = c.V0 | 21846u;
            long hmul4 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)hmul4;
            c.HI = (uint)(hmul4 >> 32);
            // The remainder is count − 3·(count/3), with 3·q built as q<<1 plus q. With 10 points,
            // 10 − 9 = 1 point is left for the single-point loop.
            c.V0 = (uint)((int)c.V1 >> 31);
            c.A3 = c.HI;
            c.A3 = c.A3 - c.V0;
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.A3 = c.V1 - c.V0;
            if (c.A3 == 0u) {
                c.A2 = 0u;
            } else {
                c.A2 = 0u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Each leftover point uses Rtps and stores registers 14 and 19, the same pair
                    // func_800563B4 stores for its endpoints.
                    uint vxy0 = a.ReadU32(c.A1);
                    ZalriVel.Runtime.Gte.Write(0, vxy0);
                    uint vxy1 = a.ReadU32(c.A1 + 4u);
                    ZalriVel.Runtime.Gte.Write(1, vxy1);
                    ZalriVel.Runtime.Gte.Rtps(12, false);
                    uint xy0 = ZalriVel.Runtime.Gte.Read(14);
                    a.WriteU32(c.A1, xy0);
                    c.V0 = c.A1 + 4u;
                    uint sxy0 = ZalriVel.Runtime.Gte.Read(19);
                    a.WriteU32(c.V0, sxy0);
                    c.A2 = c.A2 + 1u;
                    c.V0 = (uint)(c.A2 < c.A3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = c.A1 + 8u;
                }
                c.A1 = c.A1 + 8u;
            }
            // Restores RA and S0 and releases the 24-byte frame.
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
