/*
 * For the object reached through A0, walks an array of 40-byte source records in step with a
 * matching array of 40-byte output elements. For each record that passes its checks, it runs the
 * Gte projection on the record's point and derives a depth from the result. It then sizes a
 * rectangle inversely to that depth and fills in the output element's corners and three bytes.
 * Finally it splices the element into a depth-indexed linked table. Before the loop, func_800A4E3C
 * and func_800A4880 run, and eight words from the block at [528482304 + 52] are loaded into Gte
 * control slots 0–7. func_80012870 builds its own 80-byte frame and both size products, while
 * func_800128D0_sv starts after the first product and relies on its caller for that setup. Both
 * end with the same restore.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_sv {
    /// <summary>
    /// A0 leads through [A0+8] to a halfword of flags at +10 and, via +44, to a descriptor. In that
    /// descriptor, +44 is the scale, +24 the element count, +32 the source array and +60 a word
    /// that must be nonzero for anything to be built. A1, kept in S6, supplies the base at +160
    /// given to both helpers and the pointer at +124 used for the offset vector.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012870(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The pointer to the size-byte pair is fetched from the fixed address 2148466688 minus
        // 8812; its word at +976 is the byte pair's base.
        c.V0 = unchecked(2148466688u);
        c.V0 = mem.ReadU32(unchecked(c.V0 - 8812u));
        // 80-byte frame: SP+16..20 hold the offset and transform vector, SP+24/26 the projected
        // point, SP+32 the depth, and SP+40..76 the ten saved registers restored before SP is
        // released.
        c.SP = unchecked(c.SP - 80u);
        mem.WriteU32(unchecked(c.SP + 64u), c.S6);
        // S6 keeps the second argument for the whole call, because A1 is reused for the scale
        // factor just below.
        c.S6 = c.A1;
        mem.WriteU32(unchecked(c.SP + 76u), c.RA);
        mem.WriteU32(unchecked(c.SP + 72u), c.FP);
        mem.WriteU32(unchecked(c.SP + 68u), c.S7);
        mem.WriteU32(unchecked(c.SP + 60u), c.S5);
        mem.WriteU32(unchecked(c.SP + 56u), c.S4);
        mem.WriteU32(unchecked(c.SP + 52u), c.S3);
        mem.WriteU32(unchecked(c.SP + 48u), c.S2);
        mem.WriteU32(unchecked(c.SP + 44u), c.S1);
        mem.WriteU32(unchecked(c.SP + 40u), c.S0);
        // A3 = [A0+8] and A2 = [A3+44]; A1 then becomes the signed scale at [A2+44] that both
        // multiplies use.
        c.A3 = mem.ReadU32(unchecked(c.A0 + 8u));
        c.V1 = mem.ReadU32(unchecked(c.V0 + 976u));
        c.A2 = mem.ReadU32(unchecked(c.A3 + 44u));
        c.V0 = mem.ReadU8(unchecked(c.V1 + 2u));
        c.A1 = mem.ReadU32(unchecked(c.A2 + 44u));
        // Half-width numerator: FP is the low 32 bits of the signed product (byte +2, plus 2) ×
        // scale; e.g. byte 6 and scale 2048 give 16384.
        c.V0 = unchecked(c.V0 + 2u);
        {
            var t = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        c.FP = c.LO;
        // Half-height numerator: byte +3 × scale with no +2 bias, picked up from LO into S7
        // further down; e.g. byte 8 and scale 2048 give 16384.
        c.V1 = mem.ReadU8(unchecked(c.V1 + 3u));
        {
            var t = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        c.S5 = mem.ReadU32(unchecked(c.A2 + 32u));
        c.V0 = unchecked(528482304u);
        // The word at 528482304+4, times 4, indexes the pointer list starting at A0+12, which
        // chooses the output array S4 walks.
        c.V0 = mem.ReadU32(unchecked(c.V0 + 4u));
        // S3 is the element count; S5 is the start of the source records.
        c.S3 = mem.ReadU16(unchecked(c.A2 + 24u));
        c.V0 = unchecked(c.V0 << 2);
        c.A0 = unchecked(c.A0 + c.V0);
        c.V0 = mem.ReadU16(unchecked(c.A3 + 10u));
        c.S4 = mem.ReadU32(unchecked(c.A0 + 12u));
        // There are three guards, and each one goes straight to the restore: bit 64 of the
        // halfword at [A3+10], bit 4 of the halfword at [A2+2], and a zero word at [A2+60].
        c.V0 = unchecked(c.V0 & 64u);
        c.V1 = mem.ReadU32(unchecked(c.A2 + 60u));
        c.S7 = c.LO;
        if (c.V0 == 0) {
            c.V0 = mem.ReadU16(unchecked(c.A2 + 2u));
            c.V0 = unchecked(c.V0 & 4u);
            if (c.V0 == 0) {
                if (c.V1 == 0) {
                    // On this path only S2 is set, and no element is touched.
                    c.S2 = unchecked(c.S6 + 160u);
                } else {
                    c.S2 = unchecked(c.S6 + 160u);
                    // The word at [A3+12] is parked at 528482304+56, and then func_800A4E3C runs
                    // with A0 = S6+160, A1 = that word and A2 = [528482304+52]. The pointer is
                    // read back from +56 after the call instead of being kept in a register.
                    c.A0 = c.S2;
                    c.S1 = unchecked(528482304u);
                    c.A1 = mem.ReadU32(unchecked(c.A3 + 12u));
                    c.A2 = mem.ReadU32(unchecked(c.S1 + 52u));
                    c.S0 = unchecked(528482304u);
                    mem.WriteU32(unchecked(c.S0 + 56u), c.A1);
                    c.RA = unchecked(2147559744u);
                    MediEvil_game.func_800A4E3C(c, m);
                    c.A2 = mem.ReadU32(unchecked(c.S0 + 56u));
                    // Builds a signed 16-bit vector at SP+16..20 from halfwords +20, +24 and +28
                    // of the record at [528482304+56]. Each one has the matching halfword +116,
                    // +120 or +124 of the record at [S6+124] subtracted, and that pointer is
                    // reloaded for each term.
                    c.V1 = mem.ReadU32(unchecked(c.S6 + 124u));
                    c.V0 = mem.ReadU16(unchecked(c.A2 + 20u));
                    c.V1 = mem.ReadU16(unchecked(c.V1 + 116u));
                    c.A0 = c.S2;
                    c.V0 = unchecked(c.V0 - c.V1);
                    mem.WriteU16(unchecked(c.SP + 16u), (ushort)c.V0);
                    c.V1 = mem.ReadU32(unchecked(c.S6 + 124u));
                    c.V0 = mem.ReadU16(unchecked(c.A2 + 24u));
                    c.V1 = mem.ReadU16(unchecked(c.V1 + 120u));
                    c.A1 = unchecked(c.SP + 16u);
                    c.V0 = unchecked(c.V0 - c.V1);
                    mem.WriteU16(unchecked(c.SP + 18u), (ushort)c.V0);
                    c.V1 = mem.ReadU32(unchecked(c.S6 + 124u));
                    c.V0 = mem.ReadU16(unchecked(c.A2 + 28u));
                    // func_800A4880 gets A0 = S6+160, A1 = SP+16 (the difference vector) and A2 =
                    // [528482304+52]+20.
                    c.A2 = mem.ReadU32(unchecked(c.S1 + 52u));
                    c.V1 = mem.ReadU16(unchecked(c.V1 + 124u));
                    c.A2 = unchecked(c.A2 + 20u);
                    c.V0 = unchecked(c.V0 - c.V1);
                    mem.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
                    c.RA = unchecked(2147559828u);
                    MediEvil_game.func_800A4880(c, m);
                    // Copies the eight consecutive words at [528482304+52] into Gte control slots
                    // 0–7. Bytes +20 onward of that block are the ones handed to func_800A4880, so
                    // this copy has to follow that call.
                    c.S1 = unchecked(c.S1 + 52u);
                    c.T7 = mem.ReadU32(c.S1);
                    c.T4 = mem.ReadU32(c.T7);
                    c.T5 = mem.ReadU32(unchecked(c.T7 + 4u));
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, unchecked(2147559848u));
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, unchecked(2147559852u));
                    c.T4 = mem.ReadU32(unchecked(c.T7 + 8u));
                    c.T5 = mem.ReadU32(unchecked(c.T7 + 12u));
                    c.T6 = mem.ReadU32(unchecked(c.T7 + 16u));
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, unchecked(2147559868u));
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, unchecked(2147559872u));
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, unchecked(2147559876u));
                    c.T4 = mem.ReadU32(unchecked(c.T7 + 20u));
                    c.T5 = mem.ReadU32(unchecked(c.T7 + 24u));
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, unchecked(2147559888u));
                    c.T6 = mem.ReadU32(unchecked(c.T7 + 28u));
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, unchecked(2147559896u));
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, unchecked(2147559900u));
                    // Loop count: with n = [A2+24], S3 starts at n−1 and is tested before each
                    // decrement, so the body runs exactly n times; e.g. n = 3 runs with S3 = 2, 1,
                    // 0. n = 0 skips the loop.
                    c.V0 = c.S3;
                    if (c.V0 == 0) {
                        c.S3 = unchecked(c.S3 - 1u);
                    } else {
                        c.S3 = unchecked(c.S3 - 1u);
                        // T2 masks the low 24 bits and T3 the top byte; together they splice the
                        // list links below.
                        c.T2 = unchecked(16711680u);
                        c.T2 = unchecked(c.T2 | 65535u);
                        c.T3 = unchecked(4278190080u);
                        // A2 points 26 bytes into the current output element and T0 points 32
                        // bytes into the current source record; together with S4 and S5, all four
                        // step by 40 per element.
                        c.A2 = unchecked(c.S4 + 26u);
                        c.T0 = unchecked(c.S5 + 32u);
                        while (true) {
                            // Interrupts.Poll is called once per element, including elements that
                            // are then skipped.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // A zero word at source +32 skips the element: its output is left as
                            // it was and it is not linked.
                            c.V0 = mem.ReadU32(c.T0);
                            if (c.V0 != 0) {
                                // Source halfwords +2, +6 and +10 are sign-extended into SP+16,
                                // +18 and +20. The words at SP+16 and SP+20 then go to Gte data
                                // slots 0 and 1 ahead of the Rtps call.
                                c.V0 = (uint)(short)mem.ReadU16(unchecked(c.S5 + 2u));
                                mem.WriteU16(unchecked(c.SP + 16u), (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(unchecked(c.T0 - 26u));
                                mem.WriteU16(unchecked(c.SP + 18u), (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(unchecked(c.T0 - 22u));
                                mem.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
                                c.V0 = unchecked(c.SP + 16u);
                                {
                                    var w = mem.ReadU32(c.V0);
                                    ZalriVel.Runtime.Gte.Write(0, w);
                                }
                                {
                                    var w = mem.ReadU32(unchecked(c.V0 + 4u));
                                    ZalriVel.Runtime.Gte.Write(1, w);
                                }
                                ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                                // After the transform, slot 19 is written to SP+32 and read back
                                // as the raw depth.
                                c.V0 = unchecked(c.SP + 32u);
                                {
                                    var v = ZalriVel.Runtime.Gte.Read(19);
                                    mem.WriteU32(c.V0, v);
                                }
                                // Depth = (slot 19 − 1) arithmetically shifted right by the
                                // halfword at 528482304+140; e.g. 1025 with shift 2 gives 256,
                                // while 0 gives −1.
                                c.V1 = unchecked(528482304u);
                                c.V0 = mem.ReadU32(unchecked(c.SP + 32u));
                                c.V1 = mem.ReadU16(unchecked(c.V1 + 140u));
                                c.V0 = unchecked(c.V0 - 1u);
                                c.V1 = (uint)((int)c.V0 >> (int)c.V1);
                                mem.WriteU32(unchecked(c.SP + 32u), c.V0);
                                // Non-positive depths are dropped. This also means the divisions
                                // below never see 0 or −1, so their guards never fire.
                                if ((int)c.V1 <= 0) {
                                    mem.WriteU32(unchecked(c.SP + 32u), c.V1);
                                } else {
                                    mem.WriteU32(unchecked(c.SP + 32u), c.V1);
                                    // Depths at or above the halfword limit at 528482304+142 are
                                    // dropped as well.
                                    c.V0 = unchecked(528482304u);
                                    c.V0 = mem.ReadU16(unchecked(c.V0 + 142u));
                                    c.V0 = c.V1 < c.V0 ? 1u : 0u;
                                    if (c.V0 != 0) {
                                        // Half-width A3 = FP / depth, signed; with FP 16384 and
                                        // depth 256 it is 64.
                                        if (c.V1 != 0) {
                                            if (c.FP == 2147483648u && c.V1 == uint.MaxValue) { c.LO = unchecked(2147483648u); c.HI = 0u; }
                                            else { c.LO = (uint)((int)c.FP / (int)c.V1); c.HI = (uint)((int)c.FP % (int)c.V1); }
                                        }
                                        c.A3 = c.LO;
                                        // Only a half-width whose sign-extended low 16 bits are
                                        // below 96 goes on; the same FP at depth 128 gives 128,
                                        // and the element is skipped.
                                        c.V0 = unchecked(c.A3 << 16);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = (int)c.V0 < 96 ? 1u : 0u;
                                        if (c.V0 == 0) {
                                            c.V0 = unchecked(c.SP + 24u);
                                        } else {
                                            c.V0 = unchecked(c.SP + 24u);
                                            if (c.V1 != 0) {
                                                if (c.S7 == 2147483648u && c.V1 == uint.MaxValue) { c.LO = unchecked(2147483648u); c.HI = 0u; }
                                                else { c.LO = (uint)((int)c.S7 / (int)c.V1); c.HI = (uint)((int)c.S7 % (int)c.V1); }
                                            }
                                            // Half-height T1 = S7 / depth, which has no limit of
                                            // its own.
                                            c.T1 = c.LO;
                                            {
                                                // The 32-bit value from slot 14 lands at SP+24: its
                                                // low halfword is the centre's first coordinate and
                                                // its high halfword the second.
                                                // NativeProjection.Store is given the same address
                                                // and value.
                                                var v = ZalriVel.Runtime.Gte.Read(14);
                                                var a = c.V0;
                                                mem.WriteU32(a, v);
                                                ZalriVel.Runtime.Hle.NativeProjection.Store(14, a, v, false);
                                            }
                                            // Bias: (70 − halfword at source +32) × 4. It is
                                            // forced to 0 when bit 13 of the difference is set,
                                            // which shows as the sign of the <<18 copy, and is
                                            // then sign-extended and reduced by 16.
                                            c.V1 = mem.ReadU16(c.T0);
                                            c.V0 = unchecked(70u - c.V1);
                                            c.A1 = unchecked(c.V0 << 2);
                                            c.V0 = unchecked(c.V0 << 18);
                                            if ((int)c.V0 >= 0) {
                                                // A0 is the loop counter's low four bits, so it
                                                // cycles through 15..0 as elements go by.
                                                c.A0 = unchecked(c.S3 & 15u);
                                            } else {
                                                c.A0 = unchecked(c.S3 & 15u);
                                                c.A1 = 0u;
                                            }
                                            // Bytes at element +4, +5 and +6 get A0/2, 3·A0/2 and
                                            // 4·A0, each minus the bias and clamped at 0. E.g.
                                            // halfword 66 gives bias 0, so A0 = 10 yields 5, 15,
                                            // 40; halfword 70 gives bias −16, so the same A0
                                            // yields 21, 31, 56.
                                            c.V1 = c.A0 >> 1;
                                            c.V0 = unchecked(c.A1 << 16);
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            c.A1 = unchecked(c.V0 - 16u);
                                            c.V1 = unchecked(c.V1 - c.A1);
                                            if ((int)c.V1 >= 0) {
                                                c.V0 = unchecked(c.A0 << 1);
                                            } else {
                                                c.V0 = unchecked(c.A0 << 1);
                                                c.V1 = 0u;
                                            }
                                            c.V0 = unchecked(c.V0 + c.A0);
                                            c.V0 = c.V0 >> 1;
                                            c.V0 = unchecked(c.V0 - c.A1);
                                            if ((int)c.V0 >= 0) {
                                                mem.WriteU8(unchecked(c.A2 - 22u), (byte)c.V1);
                                            } else {
                                                mem.WriteU8(unchecked(c.A2 - 22u), (byte)c.V1);
                                                c.V0 = 0u;
                                            }
                                            mem.WriteU8(unchecked(c.A2 - 21u), (byte)c.V0);
                                            c.V0 = unchecked(c.A0 << 2);
                                            c.V0 = unchecked(c.V0 - c.A1);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = 0u;
                                            }
                                            mem.WriteU8(unchecked(c.A2 - 20u), (byte)c.V0);
                                            // Corners are written as four halfword pairs at
                                            // element +8/+10, +16/+18, +24/+26 and +32/+34. Using
                                            // the centre ± half-width and ± half-height, they hold
                                            // (−,−), (+,−), (−,+) and (+,+) in that order.
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 24u));
                                            c.V0 = unchecked(c.V0 - c.A3);
                                            mem.WriteU16(unchecked(c.A2 - 18u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 - 2u), (ushort)c.V0);
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 24u));
                                            c.V0 = unchecked(c.V0 + c.A3);
                                            mem.WriteU16(unchecked(c.A2 - 10u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 + 6u), (ushort)c.V0);
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 26u));
                                            c.V0 = unchecked(c.V0 - c.T1);
                                            mem.WriteU16(unchecked(c.A2 - 16u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 - 8u), (ushort)c.V0);
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 26u));
                                            c.V0 = unchecked(c.V0 + c.T1);
                                            mem.WriteU16(unchecked(c.A2 + 8u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 + 0u), (ushort)c.V0);
                                            // Splices the element into the table at
                                            // [528482304+156], one word per depth. The element's
                                            // low 24 bits take the slot's old low 24 bits, then
                                            // the slot's low 24 bits take the element's address,
                                            // and both top bytes are kept. Later elements at the
                                            // same depth therefore come first in the chain.
                                            c.V0 = unchecked(528482304u);
                                            c.A0 = mem.ReadU32(unchecked(c.SP + 32u));
                                            c.V0 = mem.ReadU32(unchecked(c.V0 + 156u));
                                            c.V1 = mem.ReadU32(c.S4);
                                            c.A0 = unchecked(c.A0 << 2);
                                            c.A0 = unchecked(c.A0 + c.V0);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = unchecked(c.V1 & c.T3);
                                            c.V0 = unchecked(c.V0 & c.T2);
                                            c.V1 = unchecked(c.V1 | c.V0);
                                            mem.WriteU32(c.S4, c.V1);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = unchecked(c.S4 & c.T2);
                                            c.V0 = unchecked(c.V0 & c.T3);
                                            c.V0 = unchecked(c.V0 | c.V1);
                                            mem.WriteU32(c.A0, c.V0);
                                        }
                                    }
                                }
                            }
                            // Source, output and both inner cursors advance one 40-byte record,
                            // whether or not the element was built.
                            c.T0 = unchecked(c.T0 + 40u);
                            c.S5 = unchecked(c.S5 + 40u);
                            c.A2 = unchecked(c.A2 + 40u);
                            c.S4 = unchecked(c.S4 + 40u);
                            c.V0 = c.S3;
                            if (c.V0 == 0) break;
                            c.S3 = unchecked(c.S3 - 1u);
                        }
                        // After the loop, S3 is decremented once more; the restore right after
                        // overwrites it.
                        c.S3 = unchecked(c.S3 - 1u);
                    }
                }
            }
        }
        // Restores RA, FP and S0–S7 from the frame and releases its 80 bytes on every path, early
        // exits included.
        c.RA = mem.ReadU32(unchecked(c.SP + 76u));
        c.FP = mem.ReadU32(unchecked(c.SP + 72u));
        c.S7 = mem.ReadU32(unchecked(c.SP + 68u));
        c.S6 = mem.ReadU32(unchecked(c.SP + 64u));
        c.S5 = mem.ReadU32(unchecked(c.SP + 60u));
        c.S4 = mem.ReadU32(unchecked(c.SP + 56u));
        c.S3 = mem.ReadU32(unchecked(c.SP + 52u));
        c.S2 = mem.ReadU32(unchecked(c.SP + 48u));
        c.S1 = mem.ReadU32(unchecked(c.SP + 44u));
        c.S0 = mem.ReadU32(unchecked(c.SP + 40u));
        c.SP = unchecked(c.SP + 80u);
    }
    /// <summary>
    /// Joins the same routine after the first product: it computes only S7 = V1 × A1 and goes on
    /// from there. Its caller must already have reserved the 80-byte frame and saved RA, FP and
    /// S0–S7 at SP+40..76. The caller must also have set FP to the half-width numerator, V1 to the
    /// height byte, A1 to the scale, S6 to the second argument and A0, A2, A3 as func_80012870
    /// does, because the restore at the end pops that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_sv(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        {
            var t = (long)(int)c.V1 * (long)(int)c.A1;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        // From here it chooses S5, S3 and S4 exactly as func_80012870 does.
        c.S5 = mem.ReadU32(unchecked(c.A2 + 32u));
        c.V0 = unchecked(528482304u);
        c.V0 = mem.ReadU32(unchecked(c.V0 + 4u));
        c.S3 = mem.ReadU16(unchecked(c.A2 + 24u));
        c.V0 = unchecked(c.V0 << 2);
        c.A0 = unchecked(c.A0 + c.V0);
        c.V0 = mem.ReadU16(unchecked(c.A3 + 10u));
        c.S4 = mem.ReadU32(unchecked(c.A0 + 12u));
        c.V0 = unchecked(c.V0 & 64u);
        c.V1 = mem.ReadU32(unchecked(c.A2 + 60u));
        c.S7 = c.LO;
        // The same three guards; taking any of them still releases the frame the caller built.
        if (c.V0 == 0) {
            c.V0 = mem.ReadU16(unchecked(c.A2 + 2u));
            c.V0 = unchecked(c.V0 & 4u);
            if (c.V0 == 0) {
                if (c.V1 == 0) {
                    c.S2 = unchecked(c.S6 + 160u);
                } else {
                    c.S2 = unchecked(c.S6 + 160u);
                    c.A0 = c.S2;
                    // The same helper sequence runs, with 528482304+56 as the slot that carries
                    // [A3+12] across func_800A4E3C.
                    c.S1 = unchecked(528482304u);
                    c.A1 = mem.ReadU32(unchecked(c.A3 + 12u));
                    c.A2 = mem.ReadU32(unchecked(c.S1 + 52u));
                    c.S0 = unchecked(528482304u);
                    mem.WriteU32(unchecked(c.S0 + 56u), c.A1);
                    c.RA = unchecked(2147559744u);
                    MediEvil_game.func_800A4E3C(c, m);
                    c.A2 = mem.ReadU32(unchecked(c.S0 + 56u));
                    c.V1 = mem.ReadU32(unchecked(c.S6 + 124u));
                    c.V0 = mem.ReadU16(unchecked(c.A2 + 20u));
                    c.V1 = mem.ReadU16(unchecked(c.V1 + 116u));
                    c.A0 = c.S2;
                    c.V0 = unchecked(c.V0 - c.V1);
                    mem.WriteU16(unchecked(c.SP + 16u), (ushort)c.V0);
                    c.V1 = mem.ReadU32(unchecked(c.S6 + 124u));
                    c.V0 = mem.ReadU16(unchecked(c.A2 + 24u));
                    c.V1 = mem.ReadU16(unchecked(c.V1 + 120u));
                    c.A1 = unchecked(c.SP + 16u);
                    c.V0 = unchecked(c.V0 - c.V1);
                    mem.WriteU16(unchecked(c.SP + 18u), (ushort)c.V0);
                    c.V1 = mem.ReadU32(unchecked(c.S6 + 124u));
                    c.V0 = mem.ReadU16(unchecked(c.A2 + 28u));
                    c.A2 = mem.ReadU32(unchecked(c.S1 + 52u));
                    c.V1 = mem.ReadU16(unchecked(c.V1 + 124u));
                    c.A2 = unchecked(c.A2 + 20u);
                    c.V0 = unchecked(c.V0 - c.V1);
                    mem.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
                    c.RA = unchecked(2147559828u);
                    MediEvil_game.func_800A4880(c, m);
                    c.S1 = unchecked(c.S1 + 52u);
                    // As before, Gte control slots 0–7 are loaded from [528482304+52] only after
                    // both helpers have run.
                    c.T7 = mem.ReadU32(c.S1);
                    c.T4 = mem.ReadU32(c.T7);
                    c.T5 = mem.ReadU32(unchecked(c.T7 + 4u));
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, unchecked(2147559848u));
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, unchecked(2147559852u));
                    c.T4 = mem.ReadU32(unchecked(c.T7 + 8u));
                    c.T5 = mem.ReadU32(unchecked(c.T7 + 12u));
                    c.T6 = mem.ReadU32(unchecked(c.T7 + 16u));
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, unchecked(2147559868u));
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, unchecked(2147559872u));
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, unchecked(2147559876u));
                    c.T4 = mem.ReadU32(unchecked(c.T7 + 20u));
                    c.T5 = mem.ReadU32(unchecked(c.T7 + 24u));
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, unchecked(2147559888u));
                    c.T6 = mem.ReadU32(unchecked(c.T7 + 28u));
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, unchecked(2147559896u));
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, unchecked(2147559900u));
                    // Runs the element loop exactly [A2+24] times, skipping it for a count of 0.
                    c.V0 = c.S3;
                    if (c.V0 == 0) {
                        c.S3 = unchecked(c.S3 - 1u);
                    } else {
                        c.S3 = unchecked(c.S3 - 1u);
                        c.T2 = unchecked(16711680u);
                        c.T2 = unchecked(c.T2 | 65535u);
                        c.T3 = unchecked(4278190080u);
                        c.A2 = unchecked(c.S4 + 26u);
                        c.T0 = unchecked(c.S5 + 32u);
                        while (true) {
                            // Polls once per element before the source word at +32 is checked.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.T0);
                            if (c.V0 != 0) {
                                c.V0 = (uint)(short)mem.ReadU16(unchecked(c.S5 + 2u));
                                mem.WriteU16(unchecked(c.SP + 16u), (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(unchecked(c.T0 - 26u));
                                mem.WriteU16(unchecked(c.SP + 18u), (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(unchecked(c.T0 - 22u));
                                mem.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
                                c.V0 = unchecked(c.SP + 16u);
                                {
                                    var w = mem.ReadU32(c.V0);
                                    ZalriVel.Runtime.Gte.Write(0, w);
                                }
                                {
                                    var w = mem.ReadU32(unchecked(c.V0 + 4u));
                                    ZalriVel.Runtime.Gte.Write(1, w);
                                }
                                // Here the transform goes through Gte.Rtps rather than
                                // NativeProjection.Rtps; the inputs at slots 0 and 1 and the later
                                // read of slot 19 are unchanged.
                                ZalriVel.Runtime.Gte.Rtps(12, false);
                                c.V0 = unchecked(c.SP + 32u);
                                {
                                    var v = ZalriVel.Runtime.Gte.Read(19);
                                    mem.WriteU32(c.V0, v);
                                }
                                c.V1 = unchecked(528482304u);
                                c.V0 = mem.ReadU32(unchecked(c.SP + 32u));
                                // Depth is (slot 19 − 1) shifted by the halfword at +140;
                                // non-positive or over-limit depths skip the element, so the
                                // divisors below stay positive.
                                c.V1 = mem.ReadU16(unchecked(c.V1 + 140u));
                                c.V0 = unchecked(c.V0 - 1u);
                                c.V1 = (uint)((int)c.V0 >> (int)c.V1);
                                mem.WriteU32(unchecked(c.SP + 32u), c.V0);
                                if ((int)c.V1 <= 0) {
                                    mem.WriteU32(unchecked(c.SP + 32u), c.V1);
                                } else {
                                    mem.WriteU32(unchecked(c.SP + 32u), c.V1);
                                    c.V0 = unchecked(528482304u);
                                    c.V0 = mem.ReadU16(unchecked(c.V0 + 142u));
                                    c.V0 = c.V1 < c.V0 ? 1u : 0u;
                                    if (c.V0 != 0) {
                                        if (c.V1 != 0) {
                                            // Half-width FP / depth and then half-height S7 /
                                            // depth; a half-width of 96 or more drops the element
                                            // before the height is divided.
                                            if (c.FP == 2147483648u && c.V1 == uint.MaxValue) { c.LO = unchecked(2147483648u); c.HI = 0u; }
                                            else { c.LO = (uint)((int)c.FP / (int)c.V1); c.HI = (uint)((int)c.FP % (int)c.V1); }
                                        }
                                        c.A3 = c.LO;
                                        c.V0 = unchecked(c.A3 << 16);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = (int)c.V0 < 96 ? 1u : 0u;
                                        if (c.V0 == 0) {
                                            c.V0 = unchecked(c.SP + 24u);
                                        } else {
                                            c.V0 = unchecked(c.SP + 24u);
                                            if (c.V1 != 0) {
                                                if (c.S7 == 2147483648u && c.V1 == uint.MaxValue) { c.LO = unchecked(2147483648u); c.HI = 0u; }
                                                else { c.LO = (uint)((int)c.S7 / (int)c.V1); c.HI = (uint)((int)c.S7 % (int)c.V1); }
                                            }
                                            c.T1 = c.LO;
                                            {
                                                // Slot 14 is written to SP+24 with no
                                                // NativeProjection.Store call, unlike func_80012870.
                                                var v = ZalriVel.Runtime.Gte.Read(14);
                                                var a = c.V0;
                                                mem.WriteU32(a, v);
                                            }
                                            // The same bias from source +32 and the same three
                                            // clamped bytes at element +4..+6.
                                            c.V1 = mem.ReadU16(c.T0);
                                            c.V0 = unchecked(70u - c.V1);
                                            c.A1 = unchecked(c.V0 << 2);
                                            c.V0 = unchecked(c.V0 << 18);
                                            if ((int)c.V0 >= 0) {
                                                c.A0 = unchecked(c.S3 & 15u);
                                            } else {
                                                c.A0 = unchecked(c.S3 & 15u);
                                                c.A1 = 0u;
                                            }
                                            c.V1 = c.A0 >> 1;
                                            c.V0 = unchecked(c.A1 << 16);
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            c.A1 = unchecked(c.V0 - 16u);
                                            c.V1 = unchecked(c.V1 - c.A1);
                                            if ((int)c.V1 >= 0) {
                                                c.V0 = unchecked(c.A0 << 1);
                                            } else {
                                                c.V0 = unchecked(c.A0 << 1);
                                                c.V1 = 0u;
                                            }
                                            c.V0 = unchecked(c.V0 + c.A0);
                                            c.V0 = c.V0 >> 1;
                                            c.V0 = unchecked(c.V0 - c.A1);
                                            if ((int)c.V0 >= 0) {
                                                mem.WriteU8(unchecked(c.A2 - 22u), (byte)c.V1);
                                            } else {
                                                mem.WriteU8(unchecked(c.A2 - 22u), (byte)c.V1);
                                                c.V0 = 0u;
                                            }
                                            mem.WriteU8(unchecked(c.A2 - 21u), (byte)c.V0);
                                            c.V0 = unchecked(c.A0 << 2);
                                            c.V0 = unchecked(c.V0 - c.A1);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = 0u;
                                            }
                                            mem.WriteU8(unchecked(c.A2 - 20u), (byte)c.V0);
                                            // The same four corner pairs, centred on the point
                                            // stored at SP+24.
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 24u));
                                            c.V0 = unchecked(c.V0 - c.A3);
                                            mem.WriteU16(unchecked(c.A2 - 18u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 - 2u), (ushort)c.V0);
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 24u));
                                            c.V0 = unchecked(c.V0 + c.A3);
                                            mem.WriteU16(unchecked(c.A2 - 10u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 + 6u), (ushort)c.V0);
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 26u));
                                            c.V0 = unchecked(c.V0 - c.T1);
                                            mem.WriteU16(unchecked(c.A2 - 16u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 - 8u), (ushort)c.V0);
                                            c.V0 = mem.ReadU16(unchecked(c.SP + 26u));
                                            c.V0 = unchecked(c.V0 + c.T1);
                                            mem.WriteU16(unchecked(c.A2 + 8u), (ushort)c.V0);
                                            mem.WriteU16(unchecked(c.A2 + 0u), (ushort)c.V0);
                                            // The same 24-bit splice into the depth table at
                                            // [528482304+156], indexed by the depth at SP+32.
                                            c.V0 = unchecked(528482304u);
                                            c.A0 = mem.ReadU32(unchecked(c.SP + 32u));
                                            c.V0 = mem.ReadU32(unchecked(c.V0 + 156u));
                                            c.V1 = mem.ReadU32(c.S4);
                                            c.A0 = unchecked(c.A0 << 2);
                                            c.A0 = unchecked(c.A0 + c.V0);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = unchecked(c.V1 & c.T3);
                                            c.V0 = unchecked(c.V0 & c.T2);
                                            c.V1 = unchecked(c.V1 | c.V0);
                                            mem.WriteU32(c.S4, c.V1);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = unchecked(c.S4 & c.T2);
                                            c.V0 = unchecked(c.V0 & c.T3);
                                            c.V0 = unchecked(c.V0 | c.V1);
                                            mem.WriteU32(c.A0, c.V0);
                                        }
                                    }
                                }
                            }
                            // Cursors advance by 40 whether or not the element was built.
                            c.T0 = unchecked(c.T0 + 40u);
                            c.S5 = unchecked(c.S5 + 40u);
                            c.A2 = unchecked(c.A2 + 40u);
                            c.S4 = unchecked(c.S4 + 40u);
                            c.V0 = c.S3;
                            if (c.V0 == 0) break;
                            c.S3 = unchecked(c.S3 - 1u);
                        }
                        c.S3 = unchecked(c.S3 - 1u);
                    }
                }
            }
        }
        // Restores the registers the caller saved and releases the 80-byte frame it reserved.
        c.RA = mem.ReadU32(unchecked(c.SP + 76u));
        c.FP = mem.ReadU32(unchecked(c.SP + 72u));
        c.S7 = mem.ReadU32(unchecked(c.SP + 68u));
        c.S6 = mem.ReadU32(unchecked(c.SP + 64u));
        c.S5 = mem.ReadU32(unchecked(c.SP + 60u));
        c.S4 = mem.ReadU32(unchecked(c.SP + 56u));
        c.S3 = mem.ReadU32(unchecked(c.SP + 52u));
        c.S2 = mem.ReadU32(unchecked(c.SP + 48u));
        c.S1 = mem.ReadU32(unchecked(c.SP + 44u));
        c.S0 = mem.ReadU32(unchecked(c.SP + 40u));
        c.SP = unchecked(c.SP + 80u);
    }
}
