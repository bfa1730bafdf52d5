/*
 * Builds per-frame geometry for a set of strip records and links drawing blocks for them.
 * func_80056A18 takes a descriptor pointer in A0, kept in S5, and first runs one of two helpers
 * chosen by flag bit 0x2. It then makes three passes over the descriptor's array of 104-byte
 * records: the first derives a perpendicular for each point from its neighbours, the second
 * offsets each point along that perpendicular by pseudo-random noise and an optional table-driven
 * wave into two vertices per point and layer, and the third joins vertex pairs into 40-byte blocks
 * and splices them into a list slot chosen by depth. Records whose halfword at +30 is not positive
 * are skipped in every pass. func_80056EC0 and func_80056EF4 enter the third pass's body part-way,
 * reusing the registers and stack frame that func_80056A18 set up, and continue through other
 * functions.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Expects A0 to point at the descriptor and returns nothing in registers; everything it
        /// produces is written to memory. The frame is 80 bytes: S0–S7, FP and RA are saved at
        /// +40..+76, the outgoing and incoming segment deltas sit at +24 and +16, and the current
        /// layer's 4-byte colour at +32. Descriptor fields used: bytes +0 record count, +1 layer
        /// count, +2 points per record and +3; words +8, +12 and +32 as pointers; halfwords +4, +6,
        /// +22, +24, +26 and flags at +30.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056A18(CpuContext c, IMemory m) {
            // The memory is used through its concrete PSMemory type; the cast throws if m is any
            // other IMemory implementation.
            PSMemory a = (PSMemory)m;
            // Reserve the frame and save the registers this method overwrites; the restores at the
            // end read back the same offsets, so the two lists must stay in step.
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 60u, c.S5);
            // S5 holds the descriptor for the whole method, which frees A0 for scratch use later.
            c.S5 = c.A0;
            a.WriteU32(c.SP + 76u, c.RA);
            a.WriteU32(c.SP + 72u, c.FP);
            a.WriteU32(c.SP + 68u, c.S7);
            a.WriteU32(c.SP + 64u, c.S6);
            a.WriteU32(c.SP + 56u, c.S4);
            a.WriteU32(c.SP + 52u, c.S3);
            a.WriteU32(c.SP + 48u, c.S2);
            a.WriteU32(c.SP + 44u, c.S1);
            a.WriteU32(c.SP + 40u, c.S0);
            // Flag bit 0x2 at +30 picks which preparatory helper runs; both see the descriptor in
            // A0, since A0 still equals S5 here. FP is then the record counter for the first pass.
            c.V0 = a.ReadU16((uint)(c.S5 + 30u));
            c.V0 &= 2u;
            if (c.V0 != 0u) {
                c.FP = 0u;
                c.RA = 0x80056A64u;
                func_80056644(c, m);
            } else {
                c.A0 = c.S5;
                c.RA = 0x80056A74u;
                func_800563B4(c, m);
                c.FP = 0u;
            }
            // First pass: for each record, writes a perpendicular for every point into the array
            // at record+4, built from the deltas between neighbouring points in the array at
            // record+0; both arrays use 8-byte entries. A zero record count skips straight to the
            // second pass.
            c.V0 = a.ReadU8((uint)(c.S5 + 0u));
            c.S7 = a.ReadU32((uint)(c.S5 + 32u));
            // V0 must hold 0x800F0000 on both paths, because the second pass reads its seed word
            // relative to it.
            if (c.V0 == 0) {
                c.V0 = 0x800F0000u;
            } else {
                c.V0 = 0x800F0000u;
                // S6 runs 4 bytes ahead of S7, so S6+0 reads the record's perpendicular pointer at
                // +4 and S6+26 reads the gate halfword at +30.
                c.S6 = c.S7 + 4u;
                while (true) {
                    // Each loop iteration gives the runtime a chance to service pending
                    // interrupts; without these polls interrupt handling would stall for the
                    // length of the loop.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Only records whose signed halfword at +30 is positive are processed; zero or
                    // negative ones are skipped but still advance the record counter and pointers.
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.S6 + 26u));
                    if ((int)c.V0 > 0) {
                        c.S4 = a.ReadU32((uint)(c.S7 + 0u));
                        c.V0 = a.ReadU8((uint)(c.S5 + 2u));
                        c.S1 = a.ReadU32((uint)(c.S6 + 0u));
                        // A zero point count leaves the record's perpendicular array untouched.
                        if (c.V0 == 0) {
                            c.S2 = 0u;
                        } else {
                            c.S2 = 0u;
                            // S3 and S0 address the second halfword of the current output and
                            // input entries, so S1/S3 and S4/S0 give the first and second
                            // coordinate of each entry.
                            c.S3 = c.S1 + 2u;
                            c.S0 = c.S4 + 2u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                // First point: only the outgoing delta exists. It computes d =
                                // point[1] - point[0] per coordinate, keeps d at SP+24/26 and
                                // writes (-d.second, d.first), the delta turned a quarter turn;
                                // for d = (6, -2) it writes (2, 6).
                                if (c.S2 == 0) {
                                    c.V0 = a.ReadU16((uint)(c.S0 + 6u));
                                    c.V1 = a.ReadU16((uint)(c.S4 + 0u));
                                    c.V0 -= c.V1;
                                    a.WriteU16((uint)(c.SP + 24u), (ushort)c.V0);
                                    c.V0 = a.ReadU16((uint)(c.S0 + 8u));
                                    c.V1 = a.ReadU16((uint)(c.S0 + 0u));
                                    c.V0 -= c.V1;
                                    a.WriteU16((uint)(c.SP + 26u), (ushort)c.V0);
                                    c.V0 = 0u - c.V0;
                                    a.WriteU16((uint)(c.S1 + 0u), (ushort)c.V0);
                                    c.V0 = a.ReadU16((uint)(c.SP + 24u));
                                    a.WriteU16((uint)(c.S3 + 0u), (ushort)c.V0);
                                } else {
                                    // Last point: reuses only the incoming delta saved at
                                    // SP+16/18, turned the same way, since there is no next point.
                                    c.V0 = a.ReadU8((uint)(c.S5 + 2u));
                                    c.V0 -= 1u;
                                    if (c.S2 == c.V0) {
                                        c.V0 = a.ReadU16((uint)(c.SP + 18u));
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16((uint)(c.S1 + 0u), (ushort)c.V0);
                                        c.V0 = a.ReadU16((uint)(c.SP + 16u));
                                        a.WriteU16((uint)(c.S3 + 0u), (ushort)c.V0);
                                    } else {
                                        // Interior points compute the outgoing delta as above,
                                        // then write the average of the turned incoming and
                                        // outgoing deltas. Halving uses arithmetic shifts, so odd
                                        // sums round toward negative infinity: incoming (4, 2) and
                                        // outgoing (6, -2) give (-((2 + -2) >> 1), (4 + 6) >> 1) =
                                        // (0, 5), and a sum of -3 halves to -2.
                                        c.V0 = a.ReadU16((uint)(c.S0 + 6u));
                                        c.V1 = a.ReadU16((uint)(c.S4 + 0u));
                                        c.V0 -= c.V1;
                                        a.WriteU16((uint)(c.SP + 24u), (ushort)c.V0);
                                        c.V1 = a.ReadU16((uint)(c.S0 + 8u));
                                        c.V0 = a.ReadU16((uint)(c.S0 + 0u));
                                        c.V1 -= c.V0;
                                        a.WriteU16((uint)(c.SP + 26u), (ushort)c.V1);
                                        // Shifting left and then arithmetically right by 16
                                        // sign-extends the 16-bit outgoing difference before it is
                                        // added.
                                        c.V1 <<= 16;
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.SP + 18u));
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        c.V0 += c.V1;
                                        c.V0 = (uint)((int)c.V0 >> 1);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16((uint)(c.S1 + 0u), (ushort)c.V0);
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.SP + 16u));
                                        c.V1 = (uint)(short)a.ReadU16((uint)(c.SP + 24u));
                                        c.V0 += c.V1;
                                        c.V0 = (uint)((int)c.V0 >> 1);
                                        a.WriteU16((uint)(c.S3 + 0u), (ushort)c.V0);
                                    }
                                }
                                // The entry just written is passed to func_800A4BCC as both A0 and
                                // A1, so anything that routine writes lands in the same entry
                                // before the next point is handled.
                                c.A0 = c.S1;
                                c.A1 = c.S1;
                                c.RA = 0x80056B94u;
                                func_800A4BCC(c, m);
                                // Advance each array to its next 8-byte entry. The 6 bytes at
                                // SP+24 are then copied to SP+16, so this point's outgoing delta
                                // becomes the next point's incoming delta.
                                c.S2 += 1u;
                                c.S0 += 8u;
                                c.S4 += 8u;
                                c.V0 = a.ReadU32((uint)(c.SP + 24u));
                                c.V1 = a.ReadU16((uint)(c.SP + 28u));
                                c.S3 += 8u;
                                a.WriteU32((uint)(c.SP + 16u), c.V0);
                                a.WriteU16((uint)(c.SP + 20u), (ushort)c.V1);
                                c.V0 = a.ReadU8((uint)(c.S5 + 2u));
                                c.V0 = (uint)((c.S2 < c.V0) ? 1 : 0);
                                if (c.V0 == 0) { break; }
                                c.S1 += 8u;
                            }
                            c.S1 += 8u;
                        }
                    }
                    // Next 104-byte record; the loop ends once FP reaches the record count, which
                    // is re-read from descriptor byte +0 on every iteration.
                    c.FP += 1u;
                    c.S6 += 104u;
                    c.V0 = a.ReadU8((uint)(c.S5 + 0u));
                    c.V0 = (uint)((c.FP < c.V0) ? 1 : 0);
                    if (c.V0 == 0) { break; }
                    c.S7 += 104u;
                }
                c.S7 += 104u;
                c.V0 = 0x800F0000u;
                // S7 is reset to the first record for the second pass.
                c.S7 = a.ReadU32((uint)(c.S5 + 32u));
            }
            // Second pass: for each record and layer, turns every point into two vertices in the
            // array at record+8, using 16 bytes per point and count*16 bytes per layer. S0 is
            // loaded here and serves as the pseudo-random state for the whole pass.
            c.V1 = a.ReadU8((uint)(c.S5 + 0u));
            c.S0 = a.ReadU32((uint)(c.V0 - 4580u));
            if (c.V1 == 0) {
                c.FP = 0u;
            } else {
                c.FP = 0u;
                c.V0 = 0x800E0000u;
                // S2 is the base of a table indexed by 12-bit phases with a 4-byte stride; only
                // the first halfword of each entry is read.
                c.S2 = c.V0 + 4576u;
                // T0 sits at record+26, so T0-22, T0-18, T0-6, T0-2, T0 and T0+4 reach the record
                // fields at +4, +8, +20, +24, +26 and +30.
                c.T0 = c.S7 + 26u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.T0 + 4u));
                    if ((int)c.V0 > 0) {
                        c.V0 = a.ReadU16((uint)(c.S5 + 30u));
                        c.V0 &= 4u;
                        // With flag bit 0x4 set, the word at record+20 is copied over record+24
                        // before each record's layers, so the two 12-bit phases at +24 and +26
                        // restart from the values held at +20 and +22 every time.
                        if (c.V0 != 0) {
                            c.V0 = a.ReadU32((uint)(c.T0 - 6u));
                            a.WriteU32((uint)(c.T0 - 2u), c.V0);
                        }
                        c.V0 = a.ReadU8((uint)(c.S5 + 1u));
                        if (c.V0 == 0) {
                            c.T7 = 0u;
                        } else {
                            c.T7 = 0u;
                            do {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.A0 = a.ReadU8((uint)(c.S5 + 2u));
                                {
                                    // T1 is the word at record+8 plus layer*count*16, the first
                                    // output slot of this layer; for layer 2 with 5 points that is
                                    // 160 bytes in.
                                    long _r = (long)(int)c.T7 * (long)(int)c.A0;
                                    c.LO = (uint)_r;
                                    c.HI = (uint)(_r >> 32);
                                }
                                c.T4 = 0u;
                                c.S4 = a.ReadU32((uint)(c.S7 + 0u));
                                c.S1 = a.ReadU32((uint)(c.T0 - 22u));
                                c.V1 = a.ReadU32((uint)(c.T0 - 18u));
                                c.T8 = c.LO;
                                c.V0 = c.T8 << 4;
                                if (c.A0 == 0) {
                                    c.T1 = c.V1 + c.V0;
                                } else {
                                    c.T1 = c.V1 + c.V0;
                                    // T6 and T3 address the second coordinate of the perpendicular
                                    // and point entries, and T2 the second coordinate of the
                                    // output slot.
                                    c.T6 = c.S1 + 2u;
                                    c.T3 = c.S4 + 2u;
                                    c.T2 = c.T1 + 2u;
                                    while (true) {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        bool edge;
                                        // The first and last points get no noise or wave offset
                                        // (T5 = A1 = 0), so only the half-width applies to them.
                                        // With a point count of 1, the single point takes the
                                        // first-point branch.
                                        if (c.T4 == 0) {
                                            c.V0 = c.A0 - 1u;
                                            edge = true;
                                        } else {
                                            c.V0 = c.A0 - 1u;
                                            edge = c.T4 == c.V0;
                                            c.V0 = 0x41C60000u;
                                        }
                                        if (edge) {
                                            c.T5 = 0u;
                                            c.A1 = 0u;
                                        } else {
                                            // Interior points advance the linear congruential
                                            // state, S0 = S0 * 0x41C64E6D + 12345 with 32-bit
                                            // wrapping, and take its low byte minus 128, a value
                                            // in -128..127. That value is scaled by the signed
                                            // halfword at descriptor+22 and shifted right by 12
                                            // into T5; a low byte of 200 with amplitude 4096 gives
                                            // T5 = 72.
                                            c.V0 |= 20077u;
                                            {
                                                long _r = (long)(int)c.S0 * (long)(int)c.V0;
                                                c.LO = (uint)_r;
                                                c.HI = (uint)(_r >> 32);
                                            }
                                            c.V1 = (uint)(short)a.ReadU16((uint)(c.S5 + 22u));
                                            c.T8 = c.LO;
                                            c.S0 = c.T8 + 12345u;
                                            c.V0 = c.S0 & 255u;
                                            c.V0 -= 128u;
                                            {
                                                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                                                c.LO = (uint)_r;
                                                c.HI = (uint)(_r >> 32);
                                            }
                                            c.V0 = a.ReadU16((uint)(c.S5 + 30u));
                                            c.V0 &= 4u;
                                            c.T8 = c.LO;
                                            // Without flag bit 0x4 there is no wave term, and A1
                                            // stays 0.
                                            if (c.V0 == 0) {
                                                c.T5 = (uint)((int)c.T8 >> 12);
                                                c.A1 = 0u;
                                            } else {
                                                c.T5 = (uint)((int)c.T8 >> 12);
                                                // With flag bit 0x4, A1 is a wave term: the table
                                                // entries for the two 12-bit phases at record+24 and
                                                // +26 are summed, shifted right by 6, scaled by the
                                                // signed halfword at descriptor+24 and shifted right
                                                // by 12.
                                                c.A0 = a.ReadU16((uint)(c.T0 - 2u));
                                                c.V0 = a.ReadU16((uint)(c.T0 + 0u));
                                                c.V1 = c.A0 & 4095u;
                                                {
                                                    long _r = (long)(int)c.V1 << 2;
                                                    c.V1 = (uint)_r;
                                                }
                                                c.V1 += c.S2;
                                                c.V0 &= 4095u;
                                                {
                                                    long _r = (long)(int)c.V0 << 2;
                                                    c.V0 = (uint)_r;
                                                }
                                                c.V0 += c.S2;
                                                c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + 0u));
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 0u));
                                                c.V1 += c.V0;
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + 24u));
                                                c.V1 = (uint)((int)c.V1 >> 6);
                                                {
                                                    long _r = (long)(int)c.V1 * (long)(int)c.V0;
                                                    c.LO = (uint)_r;
                                                    c.HI = (uint)(_r >> 32);
                                                }
                                                c.V0 = a.ReadU16((uint)(c.S5 + 4u));
                                                // Both phases then step by the halfwords at
                                                // descriptor+4 and +6 and wrap with & 4095, once per
                                                // interior point of each layer; a phase of 4090
                                                // stepped by 10 becomes 4.
                                                c.A0 += c.V0;
                                                c.V0 = a.ReadU16((uint)(c.T0 + 0u));
                                                c.A0 &= 4095u;
                                                a.WriteU16((uint)(c.T0 - 2u), (ushort)c.A0);
                                                c.V1 = a.ReadU16((uint)(c.S5 + 6u));
                                                c.V0 += c.V1;
                                                c.V0 &= 4095u;
                                                a.WriteU16((uint)(c.T0 + 0u), (ushort)c.V0);
                                                c.T8 = c.LO;
                                                c.A1 = (uint)((int)c.T8 >> 12);
                                            }
                                        }
                                        // A2 = 4096 minus the point's third halfword, clamped at
                                        // 0, is a 4.12 fixed-point factor that shrinks the whole
                                        // offset as that halfword grows and removes it entirely
                                        // from 4096 up. A3 is the signed halfword at descriptor+26
                                        // shifted right by 7 and is used as a half-width.
                                        c.A0 = 4096u;
                                        c.V1 = (uint)(short)a.ReadU16((uint)(c.T3 + 2u));
                                        c.V0 = a.ReadU16((uint)(c.S5 + 26u));
                                        c.A2 = c.A0 - c.V1;
                                        c.V0 <<= 16;
                                        if ((int)c.A2 >= 0) {
                                            c.A3 = (uint)((int)c.V0 >> 23);
                                        } else {
                                            c.A3 = (uint)((int)c.V0 >> 23);
                                            c.A2 = 0u;
                                        }
                                        // The two vertices lie at offsets (T5 + A1 - A3) and (T5 +
                                        // A1 + A3) along the perpendicular. Each offset is
                                        // multiplied by A2 and shifted right by 12, then
                                        // multiplied by each perpendicular coordinate, shifted
                                        // right by 12 and added to the point. With offset 100, A3
                                        // = 20, A2 = 4096 and a perpendicular of (4096, 0), the
                                        // first coordinates become point+80 and point+120.
                                        c.A0 = c.T5 + c.A1;
                                        c.V0 = c.A0 - c.A3;
                                        {
                                            long _r = (long)(int)c.V0 * (long)(int)c.A2;
                                            c.LO = (uint)_r;
                                            c.HI = (uint)(_r >> 32);
                                        }
                                        c.V1 = c.LO;
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.S1 + 0u));
                                        c.A1 = (uint)((int)c.V1 >> 12);
                                        {
                                            long _r = (long)(int)c.V0 * (long)(int)c.A1;
                                            c.LO = (uint)_r;
                                            c.HI = (uint)(_r >> 32);
                                        }
                                        c.V1 = a.ReadU16((uint)(c.S4 + 0u));
                                        c.T5 = c.LO;
                                        c.V0 = (uint)((int)c.T5 >> 12);
                                        c.V1 += c.V0;
                                        // First vertex: first coordinate at T1+0 and second at T2
                                        // (T1+2), with the point's third halfword copied unchanged
                                        // to T2+2.
                                        a.WriteU16((uint)(c.T1 + 0u), (ushort)c.V1);
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.T6 + 0u));
                                        {
                                            long _r = (long)(int)c.V0 * (long)(int)c.A1;
                                            c.LO = (uint)_r;
                                            c.HI = (uint)(_r >> 32);
                                        }
                                        c.T5 = c.LO;
                                        c.A0 += c.A3;
                                        {
                                            long _r = (long)(int)c.A0 * (long)(int)c.A2;
                                            c.LO = (uint)_r;
                                            c.HI = (uint)(_r >> 32);
                                        }
                                        c.V1 = a.ReadU16((uint)(c.T3 + 0u));
                                        c.V0 = (uint)((int)c.T5 >> 12);
                                        c.V1 += c.V0;
                                        a.WriteU16((uint)(c.T2 + 0u), (ushort)c.V1);
                                        c.V0 = a.ReadU16((uint)(c.T3 + 2u));
                                        a.WriteU16((uint)(c.T2 + 2u), (ushort)c.V0);
                                        c.A0 = c.LO;
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.S1 + 0u));
                                        c.A1 = (uint)((int)c.A0 >> 12);
                                        {
                                            long _r = (long)(int)c.V0 * (long)(int)c.A1;
                                            c.LO = (uint)_r;
                                            c.HI = (uint)(_r >> 32);
                                        }
                                        // Second vertex, 8 bytes further on: first coordinate at
                                        // T1+8 and second at T2+8. The point's second coordinate
                                        // is read through T3 before T3 advances.
                                        c.T1 += 8u;
                                        c.V1 = a.ReadU16((uint)(c.S4 + 0u));
                                        c.A2 = c.LO;
                                        c.V0 = (uint)((int)c.A2 >> 12);
                                        c.V1 += c.V0;
                                        a.WriteU16((uint)(c.T1 + 0u), (ushort)c.V1);
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.T6 + 0u));
                                        {
                                            long _r = (long)(int)c.V0 * (long)(int)c.A1;
                                            c.LO = (uint)_r;
                                            c.HI = (uint)(_r >> 32);
                                        }
                                        // Step every pointer by 8 bytes through the point and
                                        // perpendicular arrays and by 16 through the output: T1
                                        // takes 8 here plus 8 earlier, and T2 takes its second 8
                                        // when the loop continues.
                                        c.T4 += 1u;
                                        c.T2 += 8u;
                                        c.S4 += 8u;
                                        c.S1 += 8u;
                                        c.T1 += 8u;
                                        c.V1 = a.ReadU16((uint)(c.T3 + 0u));
                                        c.T3 += 8u;
                                        c.T6 += 8u;
                                        c.A2 = c.LO;
                                        c.V0 = (uint)((int)c.A2 >> 12);
                                        c.V1 += c.V0;
                                        a.WriteU16((uint)(c.T2 + 0u), (ushort)c.V1);
                                        c.A0 = a.ReadU8((uint)(c.S5 + 2u));
                                        c.V0 = (uint)((c.T4 < c.A0) ? 1 : 0);
                                        if (c.V0 == 0) { break; }
                                        c.T2 += 8u;
                                    }
                                    c.T2 += 8u;
                                }
                                // Next layer; the layer count is re-read from descriptor byte +1
                                // each time.
                                c.V0 = a.ReadU8((uint)(c.S5 + 1u));
                                c.T7 += 1u;
                                c.V0 = (uint)((c.T7 < c.V0) ? 1 : 0);
                            } while (c.V0 != 0);
                        }
                    }
                    // Next record, with the same 104-byte stride and re-read record count as the
                    // first pass.
                    c.FP += 1u;
                    c.T0 += 104u;
                    c.V0 = a.ReadU8((uint)(c.S5 + 0u));
                    c.V0 = (uint)((c.FP < c.V0) ? 1 : 0);
                    if (c.V0 == 0) { break; }
                    c.S7 += 104u;
                }
                c.S7 += 104u;
            }
            // Third pass: for each record and layer, joins consecutive points' vertex pairs into
            // 40-byte blocks and splices each block into a list slot chosen by depth. T4 and T5
            // are two byte values placed in every block; with bytes 32 and 10 at +2 and +4 of the
            // block at word(descriptor+12) and descriptor byte +3 equal to 5, T4 = 10 + 16 - 5 =
            // 21 and T5 = 21 + 16 = 37.
            c.FP = 0u;
            c.V0 = a.ReadU32((uint)(c.S5 + 12u));
            c.S7 = a.ReadU32((uint)(c.S5 + 32u));
            c.A0 = a.ReadU8((uint)(c.S5 + 3u));
            c.V1 = a.ReadU8((uint)(c.V0 + 2u));
            c.V0 = a.ReadU8((uint)(c.V0 + 4u));
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V0 += c.V1;
            c.V0 -= c.A0;
            c.T5 = c.V1 + c.V0;
            c.V1 = a.ReadU8((uint)(c.S5 + 0u));
            if (c.V1 == 0) {
                c.T4 = c.V0;
            } else {
                c.T4 = c.V0;
                // T3 masks the low 24 bits and T6 the top byte, for the list links written below.
                c.T3 = 16711680u;
                c.T3 |= 65535u;
                c.T6 = 4278190080u;
                // T2 sits at record+30, so T2-22 is record+8, the vertex array built by the second
                // pass.
                c.T2 = c.S7 + 30u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
                    if ((int)c.V0 > 0) {
                        // The word at 0x1F800000+4 picks one of the block-array pointers stored in
                        // the record from +12 onward at 4 bytes each; an index of 1 reads
                        // record+16. T0 keeps advancing across layers and is reloaded only per
                        // record.
                        c.V0 = 0x1F800000u;
                        c.V0 = a.ReadU32((uint)(c.V0 + 4u));
                        c.T1 = a.ReadU32((uint)(c.T2 - 22u));
                        c.V1 = a.ReadU8((uint)(c.S5 + 1u));
                        {
                            long _r = (long)(int)c.V0 << 2;
                            c.V0 = (uint)_r;
                        }
                        c.V0 = c.S7 + c.V0;
                        c.T0 = a.ReadU32((uint)(c.V0 + 12u));
                        if (c.V1 == 0) {
                            c.T7 = 0u;
                        } else {
                            c.T7 = 0u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                // The layer's colour comes from the 4-byte entry at
                                // word(descriptor+8) + layer*4. Its first three bytes are each
                                // scaled by the record's gate halfword at +30 and shifted right by
                                // 12, keeping only the low 8 bits of the result, and its fourth
                                // byte is copied unchanged; the colour is assembled at SP+32..35.
                                // A byte of 200 with a gate of 2048 becomes 100.
                                c.V0 = a.ReadU32((uint)(c.S5 + 8u));
                                c.A0 = c.T7 << 2;
                                c.V0 = c.A0 + c.V0;
                                c.V1 = a.ReadU8((uint)(c.V0 + 0u));
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
                                {
                                    long _r = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)_r;
                                    c.HI = (uint)(_r >> 32);
                                }
                                c.T8 = c.LO;
                                c.V0 = (uint)((int)c.T8 >> 12);
                                a.WriteU8((uint)(c.SP + 32u), (byte)c.V0);
                                c.V0 = a.ReadU32((uint)(c.S5 + 8u));
                                c.V0 = c.A0 + c.V0;
                                c.V1 = a.ReadU8((uint)(c.V0 + 1u));
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
                                {
                                    long _r = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)_r;
                                    c.HI = (uint)(_r >> 32);
                                }
                                c.T8 = c.LO;
                                c.V0 = (uint)((int)c.T8 >> 12);
                                a.WriteU8((uint)(c.SP + 33u), (byte)c.V0);
                                c.V0 = a.ReadU32((uint)(c.S5 + 8u));
                                c.V0 = c.A0 + c.V0;
                                c.V1 = a.ReadU8((uint)(c.V0 + 2u));
                                c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
                                {
                                    long _r = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)_r;
                                    c.HI = (uint)(_r >> 32);
                                }
                                c.T8 = c.LO;
                                c.V0 = (uint)((int)c.T8 >> 12);
                                a.WriteU8((uint)(c.SP + 34u), (byte)c.V0);
                                c.V0 = a.ReadU32((uint)(c.S5 + 8u));
                                c.A0 += c.V0;
                                c.V0 = a.ReadU8((uint)(c.A0 + 3u));
                                a.WriteU8((uint)(c.SP + 35u), (byte)c.V0);
                                // A3 counts the remaining segments from count-2 down to 0, so
                                // count-1 segments are built and a count of 1 builds none. A1 is
                                // block+20, and A2 is the vertex array+26, so A2-22 and A2-6 are
                                // the third halfwords of this point and the next.
                                c.V0 = a.ReadU8((uint)(c.S5 + 2u));
                                c.A3 = c.V0 - 2u;
                                c.V0 -= 1u;
                                if (c.V0 != 0) {
                                    c.A1 = c.T0 + 20u;
                                    c.A2 = c.T1 + 26u;
                                    while (true) {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        // Depth is the mean of the two points' third halfwords,
                                        // using an arithmetic shift. The unsigned compares reject
                                        // depths below 3, and also negative means, because those
                                        // read as huge unsigned values that fail the limit held in
                                        // the halfword at 0x1F800000+142. A rejected segment still
                                        // consumes its 40-byte block and its 16 bytes of vertices.
                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 - 22u));
                                        c.V1 = (uint)(short)a.ReadU16((uint)(c.A2 - 6u));
                                        c.V0 += c.V1;
                                        c.A0 = (uint)((int)c.V0 >> 1);
                                        c.V0 = (uint)((c.A0 < 3u) ? 1 : 0);
                                        if (c.V0 == 0) {
                                            c.V0 = 0x1F800000u;
                                            c.V0 = a.ReadU16((uint)(c.V0 + 142u));
                                            c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                                            if (c.V0 == 0) {
                                                c.A0 <<= 2;
                                            } else {
                                                c.A0 <<= 2;
                                                c.V0 = a.ReadU16((uint)(c.T1 + 0u));
                                                a.WriteU16((uint)(c.A1 - 12u), (ushort)c.V0);
                                                c.V0 = a.ReadU16((uint)(c.A2 - 24u));
                                                a.WriteU16((uint)(c.A1 - 10u), (ushort)c.V0);
                                                c.V0 = a.ReadU16((uint)(c.A2 - 10u));
                                                a.WriteU16((uint)(c.A1 - 4u), (ushort)c.V0);
                                                c.V0 = a.ReadU16((uint)(c.A2 - 8u));
                                                a.WriteU16((uint)(c.A1 - 2u), (ushort)c.V0);
                                                c.V0 = a.ReadU16((uint)(c.A2 - 18u));
                                                a.WriteU16((uint)(c.A1 + 4u), (ushort)c.V0);
                                                c.V0 = a.ReadU16((uint)(c.A2 - 16u));
                                                a.WriteU16((uint)(c.A1 + 6u), (ushort)c.V0);
                                                c.V0 = a.ReadU16((uint)(c.A2 - 2u));
                                                a.WriteU16((uint)(c.A1 + 12u), (ushort)c.V0);
                                                c.V0 = a.ReadU32((uint)(c.SP + 32u));
                                                c.V1 = a.ReadU16((uint)(c.A2 + 0u));
                                                a.WriteU8((uint)(c.A1 + 8u), (byte)c.T4);
                                                a.WriteU8((uint)(c.A1 - 8u), (byte)c.T4);
                                                a.WriteU8((uint)(c.A1 + 16u), (byte)c.T5);
                                                a.WriteU8((uint)(c.A1 + 0u), (byte)c.T5);
                                                a.WriteU32((uint)(c.A1 - 16u), c.V0);
                                                c.V0 = 0x1F800000u;
                                                // Linking: the slot is word(0x1F800000+156) +
                                                // depth*4. The block's first word keeps its top byte
                                                // and takes the slot's low 24 bits, then the slot
                                                // keeps its top byte and takes the block address's
                                                // low 24 bits. The order matters: writing the slot
                                                // first would lose its previous link.
                                                c.V0 = a.ReadU32((uint)(c.V0 + 156u));
                                                a.WriteU16((uint)(c.A1 + 14u), (ushort)c.V1);
                                                c.V1 = a.ReadU32((uint)(c.T0 + 0u));
                                                c.A0 += c.V0;
                                                c.V0 = a.ReadU32((uint)(c.A0 + 0u));
                                                c.V1 &= c.T6;
                                                c.V0 &= c.T3;
                                                c.V1 |= c.V0;
                                                a.WriteU32((uint)(c.T0 + 0u), c.V1);
                                                c.V0 = a.ReadU32((uint)(c.A0 + 0u));
                                                c.V1 = c.T0 & c.T3;
                                                c.V0 &= c.T6;
                                                c.V0 |= c.V1;
                                                a.WriteU32((uint)(c.A0 + 0u), c.V0);
                                            }
                                        }
                                        // Move on to the next segment: 16 bytes of vertices and 40
                                        // bytes of block.
                                        c.A2 += 16u;
                                        c.T1 += 16u;
                                        c.A1 += 40u;
                                        c.T0 += 40u;
                                        c.V0 = c.A3;
                                        if (c.V0 == 0) { break; }
                                        c.A3 -= 1u;
                                    }
                                    c.A3 -= 1u;
                                }
                                // After the last segment T1 steps once more past the final point,
                                // so each layer consumes count*16 bytes, matching the layout from
                                // the second pass.
                                c.V0 = a.ReadU8((uint)(c.S5 + 1u));
                                c.T7 += 1u;
                                c.V0 = (uint)((c.T7 < c.V0) ? 1 : 0);
                                if (c.V0 == 0) { break; }
                                c.T1 += 16u;
                            }
                            c.T1 += 16u;
                        }
                    }
                    c.FP += 1u;
                    c.T2 += 104u;
                    c.V0 = a.ReadU8((uint)(c.S5 + 0u));
                    c.V0 = (uint)((c.FP < c.V0) ? 1 : 0);
                    if (c.V0 == 0) { break; }
                    c.S7 += 104u;
                }
                c.S7 += 104u;
            }
            // Restore the saved registers from the same offsets used at entry and release the
            // 80-byte frame.
            c.RA = a.ReadU32((uint)(c.SP + 76u));
            c.FP = a.ReadU32((uint)(c.SP + 72u));
            c.S7 = a.ReadU32((uint)(c.SP + 68u));
            c.S6 = a.ReadU32((uint)(c.SP + 64u));
            c.S5 = a.ReadU32((uint)(c.SP + 60u));
            c.S4 = a.ReadU32((uint)(c.SP + 56u));
            c.S3 = a.ReadU32((uint)(c.SP + 52u));
            c.S2 = a.ReadU32((uint)(c.SP + 48u));
            c.S1 = a.ReadU32((uint)(c.SP + 44u));
            c.S0 = a.ReadU32((uint)(c.SP + 40u));
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Resumes the third pass at the start of one record's body. It expects T2 at record+30, S5
        /// holding the descriptor, S7 the record, and SP the 80-byte frame of func_80056A18,
        /// because it writes the colour to SP+32..35 without a frame of its own. It repeats the
        /// record gate, the pointer loads and the layer-0 colour, then passes control at the first
        /// branch: to func_800570B8 for a skipped record or no layers, to func_800570A4 when there
        /// are no segments, to func_80057088 for a depth below 3, and to func_80056FC8 otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056EC0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            // A record whose gate halfword is not positive goes straight to func_800570B8 without
            // T0 or T1 being loaded.
            if ((int)c.V0 <= 0) { func_800570B8(c, m); return; }
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32((uint)(c.V0 + 4u));
            c.T1 = a.ReadU32((uint)(c.T2 - 22u));
            c.V1 = a.ReadU8((uint)(c.S5 + 1u));
            {
                long _r = (long)(int)c.V0 << 2;
                c.V0 = (uint)_r;
            }
            c.V0 = c.S7 + c.V0;
            c.T0 = a.ReadU32((uint)(c.V0 + 12u));
            // With no layers, T7 is still zeroed before the hand-off.
            if (c.V1 == 0) { c.T7 = 0u; func_800570B8(c, m); return; }
            c.T7 = 0u;
            c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          // Layer 0's colour: the index T7 << 2 is 0 here, and the same scaling by the gate
          // halfword applies.
          c.A0 = c.T7 << 2;
          c.V0 = c.A0 + c.V0;
          c.V1 = a.ReadU8((uint)(c.V0 + 0u));
          c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            {
                long _r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)((int)c.T8 >> 12);
          a.WriteU8((uint)(c.SP + 32u), (byte)c.V0);
          c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.V0 = c.A0 + c.V0;
          c.V1 = a.ReadU8((uint)(c.V0 + 1u));
          c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            {
                long _r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)((int)c.T8 >> 12);
          a.WriteU8((uint)(c.SP + 33u), (byte)c.V0);
          c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.V0 = c.A0 + c.V0;
          c.V1 = a.ReadU8((uint)(c.V0 + 2u));
          c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            {
                long _r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)((int)c.T8 >> 12);
          a.WriteU8((uint)(c.SP + 34u), (byte)c.V0);
          c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.A0 += c.V0;
          c.V0 = a.ReadU8((uint)(c.A0 + 3u));
          a.WriteU8((uint)(c.SP + 35u), (byte)c.V0);
          c.V0 = a.ReadU8((uint)(c.S5 + 2u));
          // A3, A1 and A2 are left as the segment loop expects them, so each continuation picks up
          // with the loop state already in place.
          c.A3 = c.V0 - 2u;
          c.V0 -= 1u;
          if (c.V0 == 0) { func_800570A4(c, m); return; }
          c.A1 = c.T0 + 20u;
          c.A2 = c.T1 + 26u;
          c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 - 22u));
          c.V1 = (uint)(short)a.ReadU16((uint)(c.A2 - 6u));
          c.V0 += c.V1;
          // A depth below 3 in the unsigned sense, which also catches negatives, goes to
          // func_80057088; otherwise V0 is preloaded with the base used for the limit read at
          // +142.
          c.A0 = ((uint)((int)c.V0 >> 1));
          c.V0 = (uint)((c.A0 < 3u) ? 1 : 0);
          if (c.V0 != 0) { func_80057088(c, m); return; }
          c.V0 = 0x1F800000u;
          func_80056FC8(c, m); return;
        }
        /// <summary>
        /// Resumes the third pass at the colour step of a layer. T7 must already hold the layer
        /// index, T0 the next block and T1 the layer's vertices, with S5, T2 and SP set as for
        /// func_80056EC0. From there it follows the same steps and exits as func_80056EC0 does
        /// after its gate and pointer loads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80056EF4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // Colour for layer T7 from word(descriptor+8) + T7*4, with the first three bytes
            // scaled by the gate halfword at T2.
            c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.A0 = c.T7 << 2;
          c.V0 = c.A0 + c.V0;
          c.V1 = a.ReadU8((uint)(c.V0 + 0u));
          c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            {
                long _r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)((int)c.T8 >> 12);
          a.WriteU8((uint)(c.SP + 32u), (byte)c.V0);
          c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.V0 = c.A0 + c.V0;
          c.V1 = a.ReadU8((uint)(c.V0 + 1u));
          c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            {
                long _r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)((int)c.T8 >> 12);
          a.WriteU8((uint)(c.SP + 33u), (byte)c.V0);
          c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.V0 = c.A0 + c.V0;
          c.V1 = a.ReadU8((uint)(c.V0 + 2u));
          c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 0u));
            {
                long _r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)((int)c.T8 >> 12);
          a.WriteU8((uint)(c.SP + 34u), (byte)c.V0);
          c.V0 = a.ReadU32((uint)(c.S5 + 8u));
          c.A0 += c.V0;
          c.V0 = a.ReadU8((uint)(c.A0 + 3u));
          a.WriteU8((uint)(c.SP + 35u), (byte)c.V0);
          c.V0 = a.ReadU8((uint)(c.S5 + 2u));
          // A3 = count-2 remaining segments; a point count of 1 hands off to func_800570A4 before
          // any depth is read.
          c.A3 = c.V0 - 2u;
          c.V0 -= 1u;
          if (c.V0 == 0) { func_800570A4(c, m); return; }
          c.A1 = c.T0 + 20u;
          c.A2 = c.T1 + 26u;
          c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 - 22u));
          c.V1 = (uint)(short)a.ReadU16((uint)(c.A2 - 6u));
          c.V0 += c.V1;
          // Depth of the first segment, the mean of two third halfwords; values below 3 as
          // unsigned go to func_80057088, and the rest go to func_80056FC8 with V0 preloaded.
          c.A0 = ((uint)((int)c.V0 >> 1));
          c.V0 = (uint)((c.A0 < 3u) ? 1 : 0);
          if (c.V0 != 0) { func_80057088(c, m); return; }
          c.V0 = 0x1F800000u;
          func_80056FC8(c, m); return;
        }
    }
}
