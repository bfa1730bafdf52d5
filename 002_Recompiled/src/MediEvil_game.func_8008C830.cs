/*
 * Updates, for one tick, the state block whose address arrives in A0 and is kept in S7. While the
 * pending count at S7+14 is positive, it builds a spawn point from nine signed 16-bit factors and
 * a translation reached through the pointer at S7+16. It picks a threshold S6 from the results of
 * out-of-line calls, then fills byte S2+4 slots of a 24-byte ring array at S7+4, advancing the
 * cursor at S7+12. Every live slot then moves by its signed byte deltas, and slots at alternating
 * positions past a lifetime limit are appended as three 32-bit coordinates to a list at S7+8. A
 * non-empty list goes to func_80039AAC, and the object it reports may then be passed to
 * func_800483F8, func_8003C74C and func_8003CB50, depending on flag bits in the halfword at S2+20.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008C830(CpuContext c, IMemory m) {
            // The explicit cast throws if m is not a PSMemory; every later read and write goes
            // through a.
            var a = (PSMemory)m;
            // Sets up a 168-byte frame. Offsets 128..164 hold the saved registers and RA, 112..120
            // hold locals, and 16..80 hold stack arguments and the buffers passed to callees.
            c.SP = c.SP - 168;
            a.WriteU32(c.SP + 156, (uint)c.S7);
            // S7 keeps the block pointer for the whole call, because A0 is overwritten whenever a
            // callee gets its arguments.
            c.S7 = c.A0;
            a.WriteU32(c.SP + 164, (uint)c.RA);
            a.WriteU32(c.SP + 160, (uint)c.FP);
            a.WriteU32(c.SP + 152, (uint)c.S6);
            a.WriteU32(c.SP + 148, (uint)c.S5);
            a.WriteU32(c.SP + 144, (uint)c.S4);
            a.WriteU32(c.SP + 140, (uint)c.S3);
            a.WriteU32(c.SP + 136, (uint)c.S2);
            a.WriteU32(c.SP + 132, (uint)c.S1);
            a.WriteU32(c.SP + 128, (uint)c.S0);
            // The halfword at S7+0 is a tick counter raised once per call; the throttle before
            // func_8003CB50 compares against it.
            c.V0 = a.ReadU16(c.S7 + 0);
            // S2 addresses the settings embedded at S7+20. S3 points to nine signed 16-bit factors
            // at offsets 0..16, followed by three words at +20, +24 and +28, which are read both
            // as halfwords and as words. S5 = S3+20 addresses those three words.
            c.S2 = c.S7 + 20;
            // sp+116 counts the 16-byte records appended to the list at S7+8 during the update
            // pass; it restarts at zero each call and decides whether func_80039AAC runs.
            a.WriteU32(c.SP + 116, 0);
            c.S3 = a.ReadU32(c.S7 + 16);
            c.V0 = c.V0 + 1;
            c.S5 = c.S3 + 20;
            a.WriteU16(c.S7 + 0, (ushort)(c.V0 & 0xFFFF));
            // FP holds the mask from S2+28, and sp+112 holds FP>>1 (arithmetic shift). A returned
            // value ANDed with the mask, minus half the mask, gives a spread around zero. For
            // example, mask 15 gives 0..15 minus 7, so -7..8.
            c.FP = a.ReadU32(c.S2 + 28);
            c.V0 = (uint)(short)a.ReadU16(c.S7 + 14);
            c.T0 = (uint)(((int)c.FP) >> 1);
            // Spawning runs only while the signed pending count at S7+14 is positive, and that
            // count drops by one after each spawn pass. A count of 3 therefore spawns on three
            // consecutive calls.
            if (((int)c.V0) <= 0) {
                a.WriteU32(c.SP + 112, (uint)c.T0);
            } else {
                a.WriteU32(c.SP + 112, (uint)c.T0);
                // Builds a 16-bit point at sp+24, +26, +28. Each axis is the translation plus the
                // factor at S3+4, +10 or +16 times byte S2+9, shifted right 12. For example,
                // factor 4096 with byte 10 adds 4096*10>>12 = 10.
                c.V1 = (uint)(short)a.ReadU16(c.S3 + 4);
                c.V0 = a.ReadU8(c.S2 + 9);
                {
                    var _result = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(_result >> 0);
                    c.HI = (uint)(_result >> 32);
                }
                c.V0 = a.ReadU16(c.S3 + 20);
                c.T0 = c.LO;
                c.V1 = (uint)(((int)c.T0) >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.SP + 24, (ushort)(c.V0 & 0xFFFF));
                c.V1 = (uint)(short)a.ReadU16(c.S3 + 10);
                c.V0 = a.ReadU8(c.S2 + 9);
                {
                    var _result = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(_result >> 0);
                    c.HI = (uint)(_result >> 32);
                }
                c.V0 = a.ReadU16(c.S5 + 4);
                c.T0 = c.LO;
                c.V1 = (uint)(((int)c.T0) >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.SP + 26, (ushort)(c.V0 & 0xFFFF));
                c.V1 = (uint)(short)a.ReadU16(c.S3 + 16);
                c.V0 = a.ReadU8(c.S2 + 9);
                {
                    var _result = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(_result >> 0);
                    c.HI = (uint)(_result >> 32);
                }
                c.V0 = a.ReadU16(c.S5 + 8);
                c.T0 = c.LO;
                c.V1 = (uint)(((int)c.T0) >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFF));
                // S6 starts at -1 on every path. With -1, a slot never switches to its second
                // delta set, because its countdown stops at zero and can never equal -1.
                c.V0 = a.ReadU16(c.S2 + 20);
                c.V0 = c.V0 & 0x100;
                if (c.V0 != 0) {
                    c.S6 = uint.MaxValue;
                } else {
                    c.S6 = uint.MaxValue;
                    // func_800344A0 is called only when flag 0x100 at S2+20 is clear, with the
                    // 16-bit point and the constants 0, 0xC000 and 0x400. A nonzero result sets S6
                    // to byte S2+1 minus one.
                    c.A0 = c.SP + 24;
                    c.A1 = 0;
                    c.A2 = 0xC000;
                    c.A3 = 0x400;
                    c.RA = 0x8008C924;
                    func_800344A0(c, m);
                    if (c.V0 != 0) {
                        c.A0 = c.S5;
                        c.V0 = a.ReadU8(c.S2 + 1);
                        c.S6 = c.V0 - 1;
                    } else {
                        // Otherwise a 32-bit point is built at sp+32..40 the same way, but scaled
                        // by the halfword at S2+10. func_80049420 then gets the translation at S5,
                        // that point, an output buffer at sp+48 and the value 3. A zero result
                        // leaves S6 at -1.
                        c.A0 = c.S5;
                        c.V1 = (uint)(short)a.ReadU16(c.S3 + 4);
                        c.V0 = a.ReadU16(c.S2 + 10);
                        {
                            var _result = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.V0 = a.ReadU32(c.S3 + 20);
                        c.T0 = c.LO;
                        c.V1 = (uint)(((int)c.T0) >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.SP + 32, (uint)c.V0);
                        c.V1 = (uint)(short)a.ReadU16(c.S3 + 10);
                        c.V0 = a.ReadU16(c.S2 + 10);
                        {
                            var _result = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.V0 = a.ReadU32(c.S5 + 4);
                        c.T0 = c.LO;
                        c.V1 = (uint)(((int)c.T0) >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.SP + 36, (uint)c.V0);
                        c.V1 = (uint)(short)a.ReadU16(c.S3 + 16);
                        c.V0 = a.ReadU16(c.S2 + 10);
                        {
                            var _result = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.A1 = c.SP + 32;
                        c.A2 = c.SP + 48;
                        c.A3 = 0x3;
                        c.V0 = a.ReadU32(c.S5 + 8);
                        c.T0 = c.LO;
                        c.V1 = (uint)(((int)c.T0) >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.SP + 40, (uint)c.V0);
                        c.RA = 0x8008C9B4;
                        func_80049420(c, m);
                        if (c.V0 == 0) {
                            c.S6 = uint.MaxValue;
                        } else {
                            c.S6 = uint.MaxValue;
                            // The differences between the returned point at sp+48..56 and the
                            // translation are stored at sp+64..72. Their squares, keeping only the
                            // low 32 bits of each product, are summed into A0 for func_8009B1AC,
                            // whose result is then divided by byte S2+9.
                            c.V0 = a.ReadU32(c.SP + 48);
                            c.V1 = a.ReadU32(c.S3 + 20);
                            c.V0 = c.V0 - c.V1;
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            a.WriteU32(c.SP + 64, (uint)c.V0);
                            c.V0 = a.ReadU32(c.SP + 52);
                            c.V1 = a.ReadU32(c.S5 + 4);
                            c.A1 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            a.WriteU32(c.SP + 68, (uint)c.V0);
                            c.V1 = a.ReadU32(c.S5 + 8);
                            c.V0 = a.ReadU32(c.SP + 56);
                            c.A0 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            a.WriteU32(c.SP + 72, (uint)c.V0);
                            c.A0 = c.A1 + c.A0;
                            c.V1 = c.LO;
                            c.A0 = c.A0 + c.V1;
                            c.RA = 0x8008CA1C;
                            func_8009B1AC(c, m);
                            c.V1 = a.ReadU8(c.S2 + 9);
                            // The divisor is a byte (0..255), so the MinValue/-1 guard never
                            // matches here. A zero byte skips the division, and LO then still
                            // holds the last squared difference.
                            if (c.V1 != 0) {
                                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            // S6 becomes byte S2+1 minus the quotient. For example, byte 8 with
                            // quotient 3 gives 5.
                            c.V0 = c.LO;
                            c.A0 = a.ReadU8(c.S2 + 1);
                            c.V1 = a.ReadU8(c.S2 + 1);
                            c.V0 = c.A0 - c.V0;
                            c.S6 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)(((int)c.V0) >> 16);
                            // The comparison uses the sign-extended low 16 bits of S6, so only
                            // results above byte S2+1 are clamped, to byte S2+1 minus one. For
                            // example, byte 8 with quotient -2 gives 10, which is clamped to 7.
                            c.V1 = (uint)((((int)c.V1) < ((int)c.V0)) ? 1 : 0);
                            if (c.V1 != 0) {
                                c.S6 = c.A0 - 1;
                            }
                        }
                    }
                }
                // Byte S2+4 is how many slots are filled this call; when it is zero, only the
                // pending count drops.
                c.S4 = a.ReadU8(c.S2 + 4);
                if (((int)c.S4) <= 0) {
                    c.V0 = c.S6 << 16;
                } else {
                    c.V0 = c.S6 << 16;
                    c.V0 = (uint)(((int)c.V0) >> 16);
                    // sp+120 keeps S6 sign-extended from 16 bits, and each iteration tests it
                    // against -1 to decide whether the second delta set is written.
                    a.WriteU32(c.SP + 120, (uint)c.V0);
                    do {
                        // Interrupts.Poll runs once per iteration, here and in the update loop.
                        Interrupts.Poll(c, m);
                        // The slot address is the base at S7+4 plus the signed cursor times 24,
                        // computed as (v*2+v)<<3. For example, cursor 5 gives base+120.
                        c.V0 = (uint)(short)a.ReadU16(c.S7 + 12);
                        c.A0 = a.ReadU32(c.S7 + 4);
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 3;
                        // The countdown at slot +16 starts at byte S2+1 plus one, so the update
                        // loop keeps the slot live for that many ticks.
                        c.V0 = a.ReadU8(c.S2 + 1);
                        c.S1 = c.A0 + c.V1;
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S1 + 16, (ushort)(c.V0 & 0xFFFF));
                        c.RA = 0x8008CA94;
                        // The V0 result of func_800A43B8, modulo byte S2+7, is added to byte S2+6
                        // to form the multiplier S0. For example, result 23, byte 7 = 5 and byte 6
                        // = 4 give 23 % 5 = 3 and S0 = 7.
                        func_800A43B8(c, m);
                        c.V1 = a.ReadU8(c.S2 + 7);
                        if (c.V1 != 0) {
                            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.S0 = a.ReadU8(c.S2 + 6);
                        c.S0 = c.S0 + c.V1;
                        c.RA = 0x8008CAB0;
                        func_800A43B8(c, m);
                        // Slot bytes +8, +9 and +10 each get S0 times the factor at S3+4, +10 or
                        // +16, shifted right 12, plus a centred masked value from another call.
                        // Only the low 8 bits are kept, so sums outside -128..127 wrap.
                        c.V1 = (uint)(short)a.ReadU16(c.S3 + 4);
                        {
                            var _result = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.T0 = a.ReadU32(c.SP + 112);
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 - c.T0;
                        c.V1 = c.LO;
                        c.V1 = (uint)(((int)c.V1) >> 12);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU8(c.S1 + 8, (byte)(c.V1 & 0xFF));
                        c.RA = 0x8008CADC;
                        func_800A43B8(c, m);
                        c.V1 = (uint)(short)a.ReadU16(c.S3 + 10);
                        {
                            var _result = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.T0 = a.ReadU32(c.SP + 112);
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 - c.T0;
                        c.V1 = c.LO;
                        c.V1 = (uint)(((int)c.V1) >> 12);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU8(c.S1 + 9, (byte)(c.V1 & 0xFF));
                        c.RA = 0x8008CB08;
                        func_800A43B8(c, m);
                        c.V1 = (uint)(short)a.ReadU16(c.S3 + 16);
                        {
                            var _result = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        // Clears the accumulator at slot +20, which the update loop grows when
                        // S2+24 is nonzero.
                        a.WriteU32(c.S1 + 20, 0);
                        c.T0 = a.ReadU32(c.SP + 112);
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 - c.T0;
                        c.V1 = c.LO;
                        c.V1 = (uint)(((int)c.V1) >> 12);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU8(c.S1 + 10, (byte)(c.V1 & 0xFF));
                        c.RA = 0x8008CB38;
                        // A further result, modulo byte S2+8, gives a distance along the same
                        // three factors. The start coordinates at slot +0, +2 and +4 are the
                        // translation plus factor*distance>>12, and slot +18 records the threshold
                        // S6.
                        func_800A43B8(c, m);
                        c.V1 = a.ReadU8(c.S2 + 8);
                        if (c.V1 != 0) {
                            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.A0 = c.HI;
                        c.V0 = (uint)(short)a.ReadU16(c.S3 + 4);
                        {
                            var _result = (long)(int)c.V0 * (long)(int)c.A0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.V0 = a.ReadU16(c.S5 + 0);
                        c.V1 = c.LO;
                        c.V1 = (uint)(((int)c.V1) >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.S1 + 0, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)a.ReadU16(c.S3 + 10);
                        {
                            var _result = (long)(int)c.V0 * (long)(int)c.A0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.V0 = a.ReadU16(c.S5 + 4);
                        c.V1 = c.LO;
                        c.V1 = (uint)(((int)c.V1) >> 12);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.S1 + 2, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = (uint)(short)a.ReadU16(c.S3 + 16);
                        {
                            var _result = (long)(int)c.V0 * (long)(int)c.A0;
                            c.LO = (uint)(_result >> 0);
                            c.HI = (uint)(_result >> 32);
                        }
                        c.V1 = a.ReadU16(c.S5 + 8);
                        a.WriteU16(c.S1 + 18, (ushort)(c.S6 & 0xFFFF));
                        c.T1 = c.LO;
                        c.V0 = (uint)(((int)c.T1) >> 12);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU16(c.S1 + 4, (ushort)(c.V1 & 0xFFFF));
                        c.T0 = a.ReadU32(c.SP + 120);
                        c.V0 = 0xFFFFFFFF;
                        // Writes the second delta set to bytes +12..14 only when the threshold is
                        // not -1. Two centred values from byte S2+6 (a returned value ANDed with
                        // the byte, minus byte>>1, sign-extended from 16 bits) weight the factor
                        // pairs at S3+0/+6, +2/+8 and +4/+10, and each sum is shifted right 12.
                        if (c.T0 != c.V0) {
                            c.RA = 0x8008CBC4;
                            func_800A43B8(c, m);
                            c.S0 = a.ReadU8(c.S2 + 6);
                            c.V1 = c.S0 >> 1;
                            c.S0 = c.S0 & c.V0;
                            c.S0 = c.S0 - c.V1;
                            c.RA = 0x8008CBDC;
                            func_800A43B8(c, m);
                            c.S0 = c.S0 << 16;
                            c.V1 = (uint)(short)a.ReadU16(c.S3 + 0);
                            c.S0 = (uint)(((int)c.S0) >> 16);
                            {
                                var _result = (long)(int)c.V1 * (long)(int)c.S0;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            c.V1 = a.ReadU8(c.S2 + 6);
                            c.A0 = c.V1 >> 1;
                            c.V1 = c.V1 & c.V0;
                            c.V1 = c.V1 - c.A0;
                            c.V1 = c.V1 << 16;
                            c.A1 = c.LO;
                            c.V0 = (uint)(short)a.ReadU16(c.S3 + 6);
                            c.V1 = (uint)(((int)c.V1) >> 16);
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            c.T1 = c.LO;
                            c.V0 = c.A1 + c.T1;
                            c.V0 = (uint)(((int)c.V0) >> 12);
                            a.WriteU8(c.S1 + 12, (byte)(c.V0 & 0xFF));
                            c.V0 = (uint)(short)a.ReadU16(c.S3 + 2);
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.S0;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)(short)a.ReadU16(c.S3 + 8);
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            c.T1 = c.LO;
                            c.V0 = c.A0 + c.T1;
                            c.V0 = (uint)(((int)c.V0) >> 12);
                            a.WriteU8(c.S1 + 13, (byte)(c.V0 & 0xFF));
                            c.V0 = (uint)(short)a.ReadU16(c.S3 + 4);
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.S0;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            c.A0 = c.LO;
                            c.V0 = (uint)(short)a.ReadU16(c.S3 + 10);
                            {
                                var _result = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)(_result >> 0);
                                c.HI = (uint)(_result >> 32);
                            }
                            c.V1 = c.LO;
                            c.V0 = c.A0 + c.V1;
                            c.V0 = (uint)(((int)c.V0) >> 12);
                            a.WriteU8(c.S1 + 14, (byte)(c.V0 & 0xFF));
                        }
                        // The cursor at S7+12 advances and wraps to 0 once it reaches byte S2+0,
                        // so new slots overwrite the oldest. With 8 slots, cursor 7 becomes 8 and
                        // is reset to 0.
                        c.V0 = a.ReadU16(c.S7 + 12);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.S7 + 12, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = c.V0 << 16;
                        c.V1 = a.ReadU8(c.S2 + 0);
                        c.V0 = (uint)(((int)c.V0) >> 16);
                        c.V0 = (uint)((((int)c.V0) < ((int)c.V1)) ? 1 : 0);
                        if (c.V0 == 0) {
                            a.WriteU16(c.S7 + 12, (ushort)(0 & 0xFFFF));
                        }
                        c.S4 = c.S4 - 1;
                    } while (((int)c.S4) > 0);
                }
                // The pending count drops once per spawning call, however many slots were filled.
                c.V0 = a.ReadU16(c.S7 + 14);
                c.V0 = c.V0 - 1;
                a.WriteU16(c.S7 + 14, (ushort)(c.V0 & 0xFFFF));
            }
            // Flag 0x200 is set before the pass and cleared by any slot whose countdown is
            // nonzero. After the pass it remains set only if every slot was idle, or if byte S2+0
            // is zero.
            c.V0 = a.ReadU16(c.S2 + 20);
            c.S4 = a.ReadU8(c.S2 + 0);
            c.V0 = c.V0 | 0x200;
            a.WriteU16(c.S2 + 20, (ushort)(c.V0 & 0xFFFF));
            c.S1 = a.ReadU32(c.S7 + 4);
            // A2 runs 4 bytes ahead of S1, so A2-2, A2+0, A2+4, A2+12 and A2+16 address slot
            // offsets +2, +4, +8, +16 and +20. The loop visits all byte S2+0 slots in array order.
            if (((int)c.S4) > 0) {
                c.A2 = c.S1 + 4;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.A2 + 12);
                    c.V1 = a.ReadU16(c.A2 + 12);
                    // A slot whose countdown is zero is skipped entirely; a live slot's countdown
                    // drops by one.
                    if (c.V0 == 0) {
                        c.V0 = c.V1 - 1;
                    } else {
                        c.V0 = c.V1 - 1;
                        a.WriteU16(c.A2 + 12, (ushort)(c.V0 & 0xFFFF));
                        c.V0 = a.ReadU16(c.S2 + 20);
                        c.V0 = c.V0 & 0xFDFF;
                        a.WriteU16(c.S2 + 20, (ushort)(c.V0 & 0xFFFF));
                        c.V1 = (uint)(short)a.ReadU16(c.A2 + 12);
                        c.V0 = (uint)(short)a.ReadU16(c.A2 + 14);
                        // When the countdown equals the threshold stored at +18, the word at +12
                        // is copied over +8, so the slot moves by the second delta set from then
                        // on.
                        if (c.V1 == c.V0) {
                            c.V0 = a.ReadU32(c.A2 + 8);
                            a.WriteU32(c.A2 + 4, (uint)c.V0);
                        }
                        // Each coordinate adds its sign-extended byte delta: +8 to +0, +9 to +2
                        // and +10 to +4. For example, a delta byte of 0xFE subtracts 2.
                        c.V0 = a.ReadU8(c.A2 + 4);
                        c.V1 = a.ReadU16(c.S1 + 0);
                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)(((int)c.V0) >> 24);
                        c.V1 = c.V1 + c.V0;
                        a.WriteU16(c.S1 + 0, (ushort)(c.V1 & 0xFFFF));
                        c.A0 = a.ReadU8(c.A2 + 5);
                        c.A1 = a.ReadU8(c.A2 + 6);
                        c.V0 = a.ReadU16(c.A2 - 2);
                        c.V1 = a.ReadU16(c.A2 + 0);
                        c.A0 = c.A0 << 24;
                        c.A0 = (uint)(((int)c.A0) >> 24);
                        c.A1 = c.A1 << 24;
                        c.A1 = (uint)(((int)c.A1) >> 24);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.V1 + c.A1;
                        a.WriteU16(c.A2 - 2, (ushort)(c.V0 & 0xFFFF));
                        a.WriteU16(c.A2 + 0, (ushort)(c.V1 & 0xFFFF));
                        // A nonzero S2+24 is added each tick to the slot accumulator at +20, and
                        // the accumulator's top 16 bits are added to the coordinate at +2, so the
                        // step grows over time. With 0x8000, the added amounts are 0, 1, 1, 2, 2
                        // and so on.
                        c.V1 = a.ReadU32(c.S2 + 24);
                        if (c.V1 != 0) {
                            c.V0 = a.ReadU32(c.A2 + 16);
                            c.V0 = c.V0 + c.V1;
                            c.V1 = a.ReadU16(c.A2 - 2);
                            a.WriteU32(c.A2 + 16, (uint)c.V0);
                            c.V0 = (uint)(((int)c.V0) >> 16);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU16(c.A2 - 2, (ushort)(c.V1 & 0xFFFF));
                        }
                        // With flag 0x1 set, a slot visited while S4 is even and whose countdown
                        // is above byte S2+3 appends its three sign-extended coordinates to the
                        // list. They are written as words at +0, +4 and +8 of the record at S7+8 +
                        // count*16; for example, the third record lands at offset 32.
                        c.V0 = a.ReadU16(c.S2 + 20);
                        c.V0 = c.V0 & 0x1;
                        if (c.V0 == 0) {
                            c.V0 = c.S4 & 0x1;
                        } else {
                            c.V0 = c.S4 & 0x1;
                            if (c.V0 == 0) {
                                c.V1 = (uint)(short)a.ReadU16(c.A2 + 12);
                                c.V0 = a.ReadU8(c.S2 + 3);
                                c.V0 = (uint)((((int)c.V0) < ((int)c.V1)) ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.T0 = a.ReadU32(c.SP + 116);
                                    c.A0 = c.T0 << 4;
                                    c.T0 = c.T0 + 1;
                                    a.WriteU32(c.SP + 116, (uint)c.T0);
                                    c.V0 = a.ReadU32(c.S7 + 8);
                                    c.V1 = (uint)(short)a.ReadU16(c.S1 + 0);
                                    c.V0 = c.A0 + c.V0;
                                    a.WriteU32(c.V0 + 0, (uint)c.V1);
                                    c.V0 = a.ReadU32(c.S7 + 8);
                                    c.V1 = (uint)(short)a.ReadU16(c.A2 - 2);
                                    c.V0 = c.A0 + c.V0;
                                    a.WriteU32(c.V0 + 4, (uint)c.V1);
                                    c.V0 = a.ReadU32(c.S7 + 8);
                                    c.V1 = (uint)(short)a.ReadU16(c.A2 + 0);
                                    c.A0 = c.A0 + c.V0;
                                    a.WriteU32(c.A0 + 8, (uint)c.V1);
                                }
                            }
                        }
                    }
                    c.S4 = c.S4 - 1;
                    c.A2 = c.A2 + 24;
                    if (((int)c.S4) <= 0) {
                        break;
                    }
                    c.S1 = c.S1 + 24;
                }
                c.S1 = c.S1 + 24;
            }
            // If no records were appended, func_80039AAC is skipped. Otherwise it gets the record
            // count, the list base and a result slot at sp+80, and the object it stores there is
            // checked only when it returns nonzero.
            c.T0 = a.ReadU32(c.SP + 116);
            if (c.T0 == 0) {
                c.A0 = c.T0;
            } else {
                c.A0 = c.T0;
                c.A1 = a.ReadU32(c.S7 + 8);
                c.A2 = c.SP + 80;
                c.A3 = 0;
                c.RA = 0x8008CE48;
                func_80039AAC(c, m);
                if (c.V0 != 0) {
                    c.A1 = a.ReadU32(c.SP + 80);
                    // The object is ignored when it equals the word read from 0x1F800000 + 164.
                    c.A2 = 0x1F800000;
                    c.A2 = a.ReadU32(c.A2 + 164);
                    if (c.A1 != c.A2) {
                        // Hit rules use the flags at S2+20. With 0x2 set, bit 0x20 of the object's
                        // byte +52 is enough. With 0x4 or 0x8 set, a byte +52 of 0x1E is enough,
                        // as is a halfword of 4, 0xF8 or 0xDA at +4 of the structure that the
                        // object's word +12 points to.
                        c.A0 = a.ReadU16(c.S2 + 20);
                        c.V0 = c.A0 & 0x2;
                        if (c.V0 == 0) {
                            c.V0 = c.A0 & 0xC;
                        } else {
                            c.V0 = c.A0 & 0xC;
                            c.V0 = a.ReadU8(c.A1 + 52);
                            c.V0 = c.V0 & 0x20;
                            if (c.V0 != 0) {
                                c.V0 = c.A0 & 0xC;
                                goto L_Hit;
                            }
                            c.V0 = c.A0 & 0xC;
                        }
                        if (c.V0 == 0) {
                            c.V0 = 0x1E;
                        } else {
                            c.V0 = 0x1E;
                            c.V1 = a.ReadU8(c.A1 + 52);
                            if (c.V1 == c.V0) goto L_Hit;
                            c.V0 = a.ReadU32(c.A1 + 12);
                            c.V1 = a.ReadU16(c.V0 + 4);
                            c.V0 = 0x4;
                            if (c.V1 == c.V0) {
                                c.V0 = 0xF8;
                                goto L_Hit;
                            }
                            c.V0 = 0xF8;
                            if (c.V1 == c.V0) {
                                c.V0 = 0xDA;
                                goto L_Hit;
                            }
                            c.V0 = 0xDA;
                            if (c.V1 == c.V0) goto L_Hit;
                        }
                        // The remaining path needs 0x4 set and 0x8 clear, a byte +52 of 0x1E, and
                        // differing halfwords at +4 behind the word +12 of the object and of the
                        // 0x1F800000+164 object. Every other case leaves without acting.
                        c.V0 = c.A0 & 0x4;
                        if (c.V0 == 0) {
                            c.V0 = c.A0 & 0x8;
                            goto L_Exit;
                        }
                        c.V0 = c.A0 & 0x8;
                        if (c.V0 != 0) {
                            c.V0 = 0x1E;
                            goto L_Exit;
                        }
                        c.V0 = 0x1E;
                        c.V1 = a.ReadU8(c.A1 + 52);
                        if (c.V1 != c.V0) goto L_Exit;
                        c.V0 = a.ReadU32(c.A2 + 12);
                        c.V1 = a.ReadU32(c.A1 + 12);
                        c.A0 = a.ReadU16(c.V0 + 4);
                        c.V0 = a.ReadU16(c.V1 + 4);
                        if (c.A0 == c.V0) goto L_Exit;
                        L_Hit:
                        c.A1 = 0x200000;
                        c.A2 = 0;
                        a.WriteU32(c.SP + 16, 0);
                        c.A0 = a.ReadU32(c.SP + 80);
                        c.A3 = c.A2;
                        c.RA = 0x8008CF28;
                        func_800483F8(c, m);
                        // If the object's word +128 is nonzero and flag 0x2000 is set,
                        // func_8003C74C gets the object, the factors at S3+4, +10 and +16, and the
                        // stack arguments 1 and 0.
                        c.V0 = a.ReadU32(c.SP + 80);
                        c.V0 = a.ReadU32(c.V0 + 128);
                        if (c.V0 != 0) {
                            c.V0 = a.ReadU16(c.S2 + 20);
                            c.V0 = c.V0 & 0x2000;
                            if (c.V0 == 0) {
                                c.V0 = 0x1;
                            } else {
                                c.V0 = 0x1;
                                c.A1 = (uint)(short)a.ReadU16(c.S3 + 4);
                                c.A2 = (uint)(short)a.ReadU16(c.S3 + 10);
                                c.A3 = (uint)(short)a.ReadU16(c.S3 + 16);
                                a.WriteU32(c.SP + 16, c.V0);
                                a.WriteU32(c.SP + 20, 0);
                                c.A0 = a.ReadU32(c.SP + 80);
                                c.RA = 0x8008CF74;
                                func_8003C74C(c, m);
                            }
                        }
                        // With flag 0x40 set, func_8003CB50 runs only while the signed halfword
                        // S7+2 is below the tick counter, and S7+2 then becomes counter+7. For
                        // example, counter 100 stores 107, so the next call needs counter 108,
                        // eight ticks later.
                        c.V0 = a.ReadU16(c.S2 + 20);
                        c.V0 = c.V0 & 0x40;
                        if (c.V0 != 0) {
                            c.V1 = a.ReadU16(c.S7 + 0);
                            c.V0 = (uint)(short)a.ReadU16(c.S7 + 2);
                            c.V0 = (uint)((((int)c.V0) < ((int)c.V1)) ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = c.V1 + 7;
                            } else {
                                c.V0 = c.V1 + 7;
                                a.WriteU16(c.S7 + 2, (ushort)(c.V0 & 0xFFFF));
                                c.A0 = a.ReadU32(c.SP + 80);
                                c.RA = 0x8008CFB0;
                                func_8003CB50(c, m);
                            }
                        }
                    }
                }
            }
            L_Exit:
            c.RA = a.ReadU32(c.SP + 164);
            c.FP = a.ReadU32(c.SP + 160);
            c.S7 = a.ReadU32(c.SP + 156);
            c.S6 = a.ReadU32(c.SP + 152);
            c.S5 = a.ReadU32(c.SP + 148);
            c.S4 = a.ReadU32(c.SP + 144);
            c.S3 = a.ReadU32(c.SP + 140);
            c.S2 = a.ReadU32(c.SP + 136);
            c.S1 = a.ReadU32(c.SP + 132);
            c.S0 = a.ReadU32(c.SP + 128);
            c.SP = c.SP + 168;
        }
    }
}
