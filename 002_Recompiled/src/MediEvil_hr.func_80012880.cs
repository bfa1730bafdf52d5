/*
 * Builds a strip of screen-space quads along the straight line between two 3D points held in an
 * object, and links each visible quad into a depth-sorted display list. It reaches the object
 * through pointers in a fixed memory block. It then cuts the line into pieces of 100 units,
 * rounded up and capped at 17, and stores the evenly spaced points back into the object. An offset
 * vector, built from the line direction by three helper calls and sometimes negated, gives each
 * quad its second edge. After the GTE is loaded with rotation and translation, each pair of
 * neighbouring points and their offset copies is projected into a 40-byte record. Nothing is drawn
 * when the object's word at +1616 is zero or the length is zero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012880(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass that
        // type.
        var ps1 = (PSMemory)m;
        // Reserves a 152-byte frame: offsets 16 to 112 hold scratch vectors and values, and 120 to
        // 144 hold S0 to S5 and RA for the epilogue.
        c.SP -= 152;
        ps1.WriteU32(c.SP + 124, c.S1);
        // S1 is the base of a fixed memory block; its word at +164 points to a structure whose
        // word at +144 is the object used throughout.
        c.S1 = 528482304;
        c.V0 = ps1.ReadU32(c.S1 + 164);
        ps1.WriteU32(c.SP + 144, c.RA);
        ps1.WriteU32(c.SP + 140, c.S5);
        ps1.WriteU32(c.SP + 136, c.S4);
        ps1.WriteU32(c.SP + 132, c.S3);
        ps1.WriteU32(c.SP + 128, c.S2);
        ps1.WriteU32(c.SP + 120, c.S0);
        c.S2 = ps1.ReadU32(c.V0 + 144);
        c.V0 = ps1.ReadU32(c.S2 + 1616);
        // The object's word at +1616 gates the whole routine; when it is zero, control falls
        // straight to the epilogue.
        if (c.V0 != 0u) {
            c.V0 = ps1.ReadU32(c.S2 + 16);
            c.V1 = ps1.ReadU32(c.S2);
            c.V0 = c.V0 - c.V1;
            // Each axis difference (end at +16..+24 minus start at +0..+8) is saved as a word at
            // SP+16..24 and squared, and the three squares are summed in A0; a difference of (300,
            // 400, 0) gives 250000.
            long multResult0001 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)multResult0001;
            c.HI = (uint)(multResult0001 >> 32);
            ps1.WriteU32(c.SP + 16, c.V0);
            c.V0 = ps1.ReadU32(c.S2 + 20);
            c.V1 = ps1.ReadU32(c.S2 + 4);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long multResult0002 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)multResult0002;
            c.HI = (uint)(multResult0002 >> 32);
            ps1.WriteU32(c.SP + 20, c.V0);
            c.V1 = ps1.ReadU32(c.S2 + 8);
            c.V0 = ps1.ReadU32(c.S2 + 24);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            long multResult0003 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)multResult0003;
            c.HI = (uint)(multResult0003 >> 32);
            ps1.WriteU32(c.SP + 24, c.V0);
            c.A0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 0x80012920;
            // The value returned in V0 for that sum of squares is treated below as the line
            // length, and a result of zero skips all drawing.
            MediEvil_game.func_8009B1AC(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0u) {
                c.V0 = 0x51EB0000u;
            } else {
                c.V0 = 0x51EB0000u;
                c.V0 |= 0x851Fu;
                // Multiplying by 0x51EB851F, taking HI shifted right by 5 and subtracting the sign
                // bit divides A0 by 100 toward zero. The shifts that follow rebuild quotient*100
                // as ((q*3)*8+q)*4 and subtract it, leaving the remainder in S4; a length of 250
                // gives quotient 2 and remainder 50.
                long multResult0004 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)multResult0004;
                c.HI = (uint)(multResult0004 >> 32);
                c.V0 = unchecked((uint)((int)c.A0 >> 31));
                c.T7 = c.HI;
                c.V1 = unchecked((uint)((int)c.T7 >> 5));
                c.V1 -= c.V0;
                c.S4 = c.V1;
                c.V0 = c.S4 << 1;
                c.V0 += c.S4;
                c.V0 <<= 3;
                c.V0 += c.S4;
                c.V0 <<= 2;
                c.S4 = c.A0 - c.V0;
                // S3 becomes the piece count: the quotient, rounded up when there is a remainder,
                // so 250 gives 3 and 200 gives 2.
                if (c.S4 == 0u) {
                    c.S3 = c.V1;
                } else {
                    c.S3 = c.V1;
                    c.S3 = c.V1 + 1;
                }
                // Only the low 16 bits of S3 are compared as a signed value; a count of 18 or more
                // is cut to 17, so at most 18 points are stored from object offset +32.
                c.V0 = c.S3 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = unchecked((uint)((int)c.V0 < (int)18 ? 1 : 0));
                if (c.V0 != 0u) {
                    c.A0 = c.SP + 16;
                } else {
                    c.A0 = c.SP + 16;
                    c.S3 = 17;
                }
                // func_800A4B9C reads the difference vector at SP+16 and writes three words at
                // SP+32, which the code below scales.
                c.S0 = c.SP + 32;
                c.A1 = c.S0;
                c.RA = 0x80012990;
                MediEvil_game.func_800A4B9C(c, m);
                c.A0 = 0x800E0000u;
                c.A0 -= 30900;
                c.A1 = c.S0;
                c.S0 = c.SP + 80;
                c.V1 = ps1.ReadU32(c.SP + 32);
                c.A2 = c.S0;
                // Each word at SP+32..40 is multiplied by 1600 (x*3, *8, +x gives 25x, then <<6)
                // and kept at SP+48..56 as the step added per piece to positions held with 16
                // fractional bits.
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 3;
                c.V0 += c.V1;
                c.V1 = ps1.ReadU32(c.SP + 36);
                c.V0 <<= 6;
                ps1.WriteU32(c.SP + 48, c.V0);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 3;
                c.V0 += c.V1;
                c.V1 = ps1.ReadU32(c.SP + 40);
                c.V0 <<= 6;
                ps1.WriteU32(c.SP + 52, c.V0);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 3;
                c.V0 += c.V1;
                c.V0 <<= 6;
                ps1.WriteU32(c.SP + 56, c.V0);
                c.RA = 0x800129FC;
                // Called with A0 at a fixed address, A1 at the SP+32 vector and A2 at SP+80, where
                // its output vector lands.
                MediEvil_game.func_800A88F0(c, m);
                c.A0 = c.S0;
                c.A1 = c.A0;
                c.V0 = ps1.ReadU32(c.SP + 80);
                c.V1 = ps1.ReadU32(c.SP + 88);
                // The three words at SP+80..88 are shifted right by 10 with the sign kept, then
                // passed back to func_800A4B9C with SP+80 as both input and output.
                c.V0 = unchecked((uint)((int)c.V0 >> 10));
                ps1.WriteU32(c.SP + 80, c.V0);
                c.V0 = ps1.ReadU32(c.SP + 84);
                c.V1 = unchecked((uint)((int)c.V1 >> 10));
                ps1.WriteU32(c.SP + 88, c.V1);
                c.V0 = unchecked((uint)((int)c.V0 >> 10));
                ps1.WriteU32(c.SP + 84, c.V0);
                c.RA = 0x80012A2C;
                MediEvil_game.func_800A4B9C(c, m);
                c.V0 = ps1.ReadU32(c.SP + 80);
                c.V1 = ps1.ReadU32(c.SP + 84);
                // After a further signed shift right by 7, SP+80..88 holds the offset vector added
                // to every point to form the second edge of each quad; A1, A2 and A0 keep its x, y
                // and z.
                c.A1 = unchecked((uint)((int)c.V0 >> 7));
                c.A2 = unchecked((uint)((int)c.V1 >> 7));
                c.V0 = ps1.ReadU32(c.SP + 88);
                c.V1 = ps1.ReadU32(c.S1 + 164);
                ps1.WriteU32(c.SP + 80, c.A1);
                ps1.WriteU32(c.SP + 84, c.A2);
                c.A0 = unchecked((uint)((int)c.V0 >> 7));
                ps1.WriteU32(c.SP + 88, c.A0);
                // A byte at +6 of the structure named by word +12 of the +164 pointer sets the
                // offset's direction: when it equals 1, all three components are negated in place;
                // otherwise they stay as computed.
                c.V0 = ps1.ReadU32(c.V1 + 12);
                c.V1 = ps1.ReadU8(c.V0 + 6);
                c.V0 = 1u;
                if (c.V1 != c.V0) {
                    c.V0 = 0u - c.A1;
                } else {
                    c.V0 = 0u - c.A1;
                    ps1.WriteU32(c.SP + 80, c.V0);
                    c.V0 = 0u - c.A2;
                    ps1.WriteU32(c.SP + 84, c.V0);
                    c.V0 = 0u - c.A0;
                    ps1.WriteU32(c.SP + 88, c.V0);
                }
                // The start point's words are shifted left 16 into SP+64..72, so their upper
                // halfwords, read at +66, +70 and +74, are the integer coordinates of the current
                // point.
                c.V0 = ps1.ReadU32(c.S2);
                c.V0 <<= 16;
                ps1.WriteU32(c.SP + 64, c.V0);
                c.V0 = ps1.ReadU32(c.S2 + 4);
                c.V0 <<= 16;
                ps1.WriteU32(c.SP + 68, c.V0);
                c.V0 = ps1.ReadU32(c.S2 + 8);
                c.V0 <<= 16;
                ps1.WriteU32(c.SP + 72, c.V0);
                // The count is re-read as a signed 16-bit value; zero or less skips the loop and
                // leaves T0 at 0.
                c.V0 = c.S3 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if ((int)c.V0 <= (int)0) {
                    c.T0 = 0u;
                } else {
                    c.T0 = 0u;
                    c.A3 = c.V0;
                    // Runs S3 times: piece T0 stores the integer part of the three accumulators as
                    // halfwords at object +32 + T0*8, then adds the step words to them.
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // T0<<16 followed by an arithmetic shift right by 13 sign-extends the
                        // 16-bit index and multiplies it by 8, the size of one stored point.
                        c.V0 = c.T0 << 16;
                        c.V0 = unchecked((uint)((int)c.V0 >> 13));
                        c.V0 += c.S2;
                        c.A0 = c.T0 + 1;
                        c.T0 = c.A0;
                        c.A0 <<= 16;
                        c.V1 = unchecked((uint)(short)ps1.ReadU16(c.SP + 66));
                        c.A0 = unchecked((uint)((int)c.A0 >> 16));
                        ps1.WriteU16(c.V0 + 32, (ushort)c.V1);
                        c.V1 = unchecked((uint)(short)ps1.ReadU16(c.SP + 70));
                        c.V0 += 32;
                        ps1.WriteU16(c.V0 + 2, (ushort)c.V1);
                        c.V1 = unchecked((uint)(short)ps1.ReadU16(c.SP + 74));
                        c.A0 = unchecked((uint)((int)c.A0 < (int)c.A3 ? 1 : 0));
                        ps1.WriteU16(c.V0 + 4, (ushort)c.V1);
                        c.V0 = ps1.ReadU32(c.SP + 64);
                        c.V1 = ps1.ReadU32(c.SP + 48);
                        c.A1 = ps1.ReadU32(c.SP + 52);
                        c.A2 = ps1.ReadU32(c.SP + 56);
                        c.V0 += c.V1;
                        ps1.WriteU32(c.SP + 64, c.V0);
                        c.V0 = ps1.ReadU32(c.SP + 68);
                        c.V1 = ps1.ReadU32(c.SP + 72);
                        c.V0 += c.A1;
                        c.V1 += c.A2;
                        ps1.WriteU32(c.SP + 68, c.V0);
                        // The exit test was computed earlier from T0+1 < count; the z accumulator
                        // is written on both exits, so SP+72 is updated for every piece, including
                        // the last.
                        if (c.A0 == 0u) {
                            break;
                        }
                        ps1.WriteU32(c.SP + 72, c.V1);
                    }
                    ps1.WriteU32(c.SP + 72, c.V1);
                }
                // After the loop T0 equals the count, so the exact end point from +16..+24 becomes
                // the final point; with 3 pieces, points 0 to 2 come from the accumulators and
                // point 3 is the end.
                c.V0 = c.T0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 13));
                c.S1 = 528482304;
                c.V1 = ps1.ReadU16(c.S2 + 16);
                c.A2 = ps1.ReadU32(c.S1 + 136);
                c.V0 += c.S2;
                ps1.WriteU16(c.V0 + 32, (ushort)c.V1);
                c.V1 = ps1.ReadU16(c.S2 + 20);
                c.V0 += 32;
                ps1.WriteU16(c.V0 + 2, (ushort)c.V1);
                c.V1 = ps1.ReadU16(c.S2 + 24);
                ps1.WriteU16(c.V0 + 4, (ushort)c.V1);
                // Three halfwords at +116, +120 and +124 of the structure named by word +124 of
                // the fixed block's +136 pointer are negated and stored as a short vector at
                // SP+96..100.
                c.V0 = ps1.ReadU32(c.A2 + 124);
                c.S5 = c.SP + 96;
                c.V0 = ps1.ReadU16(c.V0 + 116);
                c.A1 = c.S5;
                c.V0 = 0u - c.V0;
                ps1.WriteU16(c.SP + 96, (ushort)c.V0);
                c.V0 = ps1.ReadU32(c.A2 + 124);
                c.S0 = 528482304;
                c.V0 = ps1.ReadU16(c.V0 + 120);
                // func_800A4880 gets A0 = (+136 pointer)+160, A1 = the vector at SP+96 and A2 =
                // (word at fixed block +52)+20; the GTE is loaded from those same two areas only
                // after it returns.
                c.A0 = c.A2 + 160;
                c.V0 = 0u - c.V0;
                ps1.WriteU16(c.SP + 98, (ushort)c.V0);
                c.V0 = ps1.ReadU32(c.A2 + 124);
                c.A2 = ps1.ReadU32(c.S0 + 52);
                c.S0 = c.S0 + 52;
                c.V0 = ps1.ReadU16(c.V0 + 124);
                c.A2 += 20;
                c.V0 = 0u - c.V0;
                ps1.WriteU16(c.SP + 100, (ushort)c.V0);
                c.RA = 0x80012BB8;
                MediEvil_game.func_800A4880(c, m);
                c.V0 = ps1.ReadU32(c.S1 + 136);
                c.V0 += 160;
                // The five words at +160 go to GTE control registers 0 to 4 (rotation) and the
                // words at +20..+28 of the +52 structure go to registers 5 to 7 (translation);
                // every projection below uses them.
                c.T4 = ps1.ReadU32(c.V0 + 0);
                c.T5 = ps1.ReadU32(c.V0 + 4);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80012BCC);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80012BD0);
                c.T4 = ps1.ReadU32(c.V0 + 8);
                c.T5 = ps1.ReadU32(c.V0 + 12);
                c.T6 = ps1.ReadU32(c.V0 + 16);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80012BE0);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80012BE4);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x80012BE8);
                c.S0 = ps1.ReadU32(c.S0 + 0);
                c.T4 = ps1.ReadU32(c.S0 + 20);
                c.T5 = ps1.ReadU32(c.S0 + 24);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x80012BFC);
                c.T6 = ps1.ReadU32(c.S0 + 28);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x80012C04);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x80012C08);
                c.T0 = 0u;
                // A2 points into the object at 176 + index*720, with index from fixed block word
                // +4 (x*3, *15, *16 gives x*720); 17 records of 40 bytes fill at most 680 of those
                // bytes.
                c.V0 = 528482304;
                c.V0 = ps1.ReadU32(c.V0 + 4);
                c.T1 = c.S3 << 16;
                c.V1 = c.V0 << 1;
                c.V1 += c.V0;
                c.V0 = c.V1 << 4;
                c.V0 -= c.V1;
                c.V0 <<= 4;
                c.V0 += 176;
                // T1 is the count moved into the upper halfword; when it is not positive, no
                // records are built.
                if ((int)c.T1 <= (int)0) {
                    c.A2 = c.S2 + c.V0;
                } else {
                    c.A2 = c.S2 + c.V0;
                    // T5 = (100 - remainder) * 256 / 100, using the same divide-by-100 multiply; a
                    // remainder of 50 gives 128 and a remainder of 0 gives 256. It scales the last
                    // piece's byte below.
                    c.V1 = 0x51EB0000u;
                    c.V1 |= 0x851Fu;
                    c.V0 = 100u;
                    c.V0 -= c.S4;
                    c.V0 <<= 8;
                    long multResult0005 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)multResult0005;
                    c.HI = (uint)(multResult0005 >> 32);
                    c.A1 = c.S5;
                    // T3 = 0x00FFFFFF and T4 = 0xFF000000 split a record's first word into its top
                    // byte and a 24-bit link; A3 tracks record offset 29.
                    c.T3 = 0xFFu;
                    c.T3 <<= 16;
                    c.T3 |= 0xFFFFu;
                    c.T4 = 0xFFu;
                    c.T4 <<= 24;
                    c.A3 = c.A2 + 29;
                    c.V0 = unchecked((uint)((int)c.V0 >> 31));
                    c.T7 = c.HI;
                    c.V1 = unchecked((uint)((int)c.T7 >> 5));
                    c.T5 = c.V1 - c.V0;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // A0 and the word at SP+108 address points T2 and T2+1; the offset vector
                        // is added to point T2's halfwords to form the second vertex at SP+96.
                        c.V0 = c.T0 << 16;
                        c.T2 = unchecked((uint)((int)c.V0 >> 16));
                        c.V0 = c.T2 << 3;
                        c.A0 = c.V0 + 32;
                        c.A0 = c.S2 + c.A0;
                        c.V0 += 40;
                        c.V0 = c.S2 + c.V0;
                        ps1.WriteU32(c.SP + 104, c.A0);
                        ps1.WriteU32(c.SP + 108, c.V0);
                        c.V0 = ps1.ReadU16(c.A0);
                        c.V1 = ps1.ReadU16(c.SP + 80);
                        c.V0 += c.V1;
                        ps1.WriteU16(c.SP + 96, (ushort)c.V0);
                        c.V0 = ps1.ReadU16(c.A0 + 2);
                        c.V1 = ps1.ReadU16(c.SP + 84);
                        c.T8 = c.A0;
                        c.V0 += c.V1;
                        ps1.WriteU16(c.SP + 98, (ushort)c.V0);
                        c.V0 = ps1.ReadU16(c.A0 + 4);
                        c.V1 = ps1.ReadU16(c.SP + 88);
                        c.T7 = ps1.ReadU32(c.SP + 108);
                        c.V0 += c.V1;
                        ps1.WriteU16(c.SP + 100, (ushort)c.V0);
                        // The GTE vertex registers get point T2, point T2 plus offset, and point
                        // T2+1, each as an x|y word then a z word; RTPT projects them and
                        // registers 12 to 14 go to record offsets 8, 16 and 24.
                        c.V0 = ps1.ReadU32(c.T8);
                        ZalriVel.Runtime.Gte.Write(0, c.V0);
                        c.V0 = ps1.ReadU32(c.T8 + 4);
                        ZalriVel.Runtime.Gte.Write(1, c.V0);
                        c.V0 = ps1.ReadU32(c.A1);
                        ZalriVel.Runtime.Gte.Write(2, c.V0);
                        c.V0 = ps1.ReadU32(c.A1 + 4);
                        ZalriVel.Runtime.Gte.Write(3, c.V0);
                        c.V0 = ps1.ReadU32(c.T7);
                        ZalriVel.Runtime.Gte.Write(4, c.V0);
                        c.V0 = ps1.ReadU32(c.T7 + 4);
                        ZalriVel.Runtime.Gte.Write(5, c.V0);
                        ZalriVel.Runtime.Gte.Rtpt(12, false);
                        c.V0 = c.A2 + 8;
                        uint screenXy0 = ZalriVel.Runtime.Gte.Read(12);
                        ps1.WriteU32(c.V0, screenXy0);
                        c.V0 = c.A2 + 16;
                        uint screenXy1 = ZalriVel.Runtime.Gte.Read(13);
                        ps1.WriteU32(c.V0, screenXy1);
                        c.V0 = c.A2 + 24;
                        uint screenXy2 = ZalriVel.Runtime.Gte.Read(14);
                        ps1.WriteU32(c.V0, screenXy2);
                        // The fourth vertex, point T2+1 plus offset, is rebuilt at SP+96 and
                        // projected alone by RTPS into the last screen slot; AVSZ4 averages the
                        // four depths, and register 7 is saved at SP+112 as the ordering value.
                        c.A0 = ps1.ReadU32(c.SP + 108);
                        c.V1 = ps1.ReadU16(c.SP + 80);
                        c.V0 = ps1.ReadU16(c.A0);
                        c.V0 += c.V1;
                        ps1.WriteU16(c.SP + 96, (ushort)c.V0);
                        c.V0 = ps1.ReadU16(c.A0 + 2);
                        c.V1 = ps1.ReadU16(c.SP + 84);
                        c.V0 += c.V1;
                        ps1.WriteU16(c.SP + 98, (ushort)c.V0);
                        c.V0 = ps1.ReadU16(c.A0 + 4);
                        c.V1 = ps1.ReadU16(c.SP + 88);
                        c.V0 += c.V1;
                        ps1.WriteU16(c.SP + 100, (ushort)c.V0);
                        c.V0 = ps1.ReadU32(c.A1);
                        ZalriVel.Runtime.Gte.Write(0, c.V0);
                        c.V0 = ps1.ReadU32(c.A1 + 4);
                        ZalriVel.Runtime.Gte.Write(1, c.V0);
                        ZalriVel.Runtime.Gte.Rtps(12, false);
                        ZalriVel.Runtime.Gte.Avsz4();
                        c.V0 = c.SP + 112;
                        uint orderingDepth = ZalriVel.Runtime.Gte.Read(7);
                        ps1.WriteU32(c.V0, orderingDepth);
                        c.V0 = 528482304;
                        c.V1 = ps1.ReadU16(c.V0 + 140);
                        c.V0 = ps1.ReadU32(c.SP + 112);
                        // The ordering value is shifted right by the halfword at fixed block +140;
                        // the record is linked only when the result is at least 3 and below the
                        // halfword at +142.
                        c.V1 = unchecked((uint)((int)c.V0 >> (int)c.V1));
                        c.V0 = unchecked((uint)((int)c.V1 < (int)3 ? 1 : 0));
                        ps1.WriteU32(c.SP + 112, c.V1);
                        if (c.V0 == 0u) {
                            c.V0 = 528482304;
                            c.V0 = ps1.ReadU16(c.V0 + 142);
                            c.V0 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
                            if (c.V0 != 0u) {
                                c.V0 = c.T0 + 1;
                                c.V0 = c.A2 + 32;
                                // Register 14 now holds the fourth vertex's screen position,
                                // stored at record offset 32.
                                uint screenXyLast = ZalriVel.Runtime.Gte.Read(14);
                                ps1.WriteU32(c.V0, screenXyLast);
                                c.V0 = unchecked((uint)((int)c.T1 >> 16));
                                c.V0 -= 1;
                                // The last piece (T2 equal to count - 1) gets byte +13 of the
                                // object's +1624 structure minus (byte +3 * T5) >> 8; bytes 160
                                // and 200 with T5 = 128 give 160 - 100 = 60. Other pieces copy
                                // byte +15, and either value goes to record offsets 29 and 37.
                                if (c.T2 == c.V0) {
                                    c.V1 = ps1.ReadU32(c.S2 + 1624);
                                    c.V0 = ps1.ReadU8(c.V1 + 3);
                                    long multResult0006 = (long)(int)c.T5 * (long)(int)c.V0;
                                    c.LO = (uint)multResult0006;
                                    c.HI = (uint)(multResult0006 >> 32);
                                    c.V1 = ps1.ReadU8(c.V1 + 13);
                                    c.T7 = c.LO;
                                    c.V0 = unchecked((uint)((int)c.T7 >> 8));
                                    c.V1 -= c.V0;
                                    ps1.WriteU8(c.A3 + 8, (byte)c.V1);
                                    ps1.WriteU8(c.A3, (byte)c.V1);
                                } else {
                                    c.V0 = ps1.ReadU32(c.S2 + 1624);
                                    c.V0 = ps1.ReadU8(c.V0 + 15);
                                    ps1.WriteU8(c.A3 + 8, (byte)c.V0);
                                    ps1.WriteU8(c.A3, (byte)c.V0);
                                }
                                // The table entry at (word at fixed block +156) + depth*4 is the
                                // list head. The record's first word keeps its top byte and takes
                                // the entry's low 24 bits as its link. The entry's low 24 bits
                                // then become the record's address, placing the record in front of
                                // what the entry already linked.
                                c.V0 = 528482304;
                                c.A0 = ps1.ReadU32(c.SP + 112);
                                c.V0 = ps1.ReadU32(c.V0 + 156);
                                c.V1 = ps1.ReadU32(c.A2);
                                c.A0 <<= 2;
                                c.A0 += c.V0;
                                c.V0 = ps1.ReadU32(c.A0);
                                c.V1 &= c.T4;
                                c.V0 &= c.T3;
                                c.V1 |= c.V0;
                                ps1.WriteU32(c.A2, c.V1);
                                c.V0 = ps1.ReadU32(c.A0);
                                c.V1 = c.A2 & c.T3;
                                c.V0 &= c.T4;
                                c.V0 |= c.V1;
                                ps1.WriteU32(c.A0, c.V0);
                            }
                        }
                        // The loop ends once T0 is no longer below the count. A3 and A2 move 40
                        // bytes per piece whether or not the record was linked, so skipped pieces
                        // leave their slots unused.
                        c.V0 = c.T0 + 1;
                        c.T0 = c.V0;
                        c.A3 += 40;
                        c.T1 = c.S3 << 16;
                        c.V0 <<= 16;
                        c.V0 = unchecked((uint)((int)c.V0 < (int)c.T1 ? 1 : 0));
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.A2 += 40;
                    }
                    c.A2 += 40;
                }
            }
        }
        // Every path, including those that draw nothing, ends here, restoring RA and S0 to S5 from
        // the frame and releasing its 152 bytes.
        c.RA = ps1.ReadU32(c.SP + 144);
        c.S5 = ps1.ReadU32(c.SP + 140);
        c.S4 = ps1.ReadU32(c.SP + 136);
        c.S3 = ps1.ReadU32(c.SP + 132);
        c.S2 = ps1.ReadU32(c.SP + 128);
        c.S1 = ps1.ReadU32(c.SP + 124);
        c.S0 = ps1.ReadU32(c.SP + 120);
        c.SP += 152;
    }
}
