/*
 * Five entry points that update one object, found through the word at offset 164 of the fixed base
 * 528482304 (called obj below), and report 1 or 0 in V0. Each reads obj's sub-blocks (the pointers
 * at 140, 144 and 8) and tests sign bits, squared distances or a stored result. It then does one
 * of three things: asks func_80048DB8 or func_80048758 for a target, calls func_8007AAA0 or
 * func_8007ABCC with a three-word vector built on the stack, or passes a code in A0 to
 * func_80046D74 with A1 = 1. Arguments go in A0–A3 and results come back in V0, and RA is set
 * before every call. func_80012E90_sf does not stand alone: it resumes the tail of func_80012B24
 * inside that function's 64-byte frame.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_sf {
    /// <summary>
    /// Returns 1 when it starts a new action and 0 when it only refreshes a stored one. The checks
    /// run in this order: the signed halfword at obj+98, the signed halfword at *(obj+144), a
    /// func_80048758 lookup, then the stored result at S1+24. S0–S4 and RA are saved at SP+40..60
    /// of a 64-byte frame and restored at the shared exit, so every path must leave through that
    /// restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B24(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 64;
        a.WriteU32(c.SP + 40, c.S0);
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 60, c.RA);
        a.WriteU32(c.SP + 56, c.S4);
        a.WriteU32(c.SP + 52, c.S3);
        a.WriteU32(c.SP + 48, c.S2);
        a.WriteU32(c.SP + 44, c.S1);
        // S2 points at a signed halfword that is decremented below, S3 at a block read at offsets
        // 112 and 116, and S1 at the block whose words 0, 8–16, 24, 40 and 48 are written here.
        c.S2 = a.ReadU32(c.V0 + 144);
        c.S3 = a.ReadU32(c.V0 + 8);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 98);
        c.S1 = a.ReadU32(c.V0 + 140);
        // A negative halfword at obj+98 is replaced by func_800A43B8's result modulo 300, and the
        // stored result at S1+24 is cleared so a later call makes a fresh request.
        if ((int)c.V1 >= 0) {
            c.V0 = 983040;
        } else {
            c.V0 = 983040;
            c.RA = 0x80012B68;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640;
            c.V1 |= 33205;
            // Signed division by 300 without a divide: multiply by 458096640|33205, keep HI, shift
            // right by 5, then subtract the sign word (V0>>31) so the quotient rounds toward zero.
            // The lines below rebuild 300*q as ((q*5)*16 - q*5)*4. Example: 1234 gives q = 4 and
            // stores 34, and -1234 gives q = -4 and stores -34.
            long t0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 -= c.V1;
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.A0 <<= 2;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 -= c.A0;
            a.WriteU16(c.V1 + 98, (ushort)c.V0);
            a.WriteU32(c.S1 + 24, 0);
            c.V0 = 983040;
        }
        // 1000000 (983040|16960) is written to S1+48 on both arms. Every path except the
        // successful func_80048DB8 lookup later overwrites it.
        c.V0 |= 16960;
        a.WriteU32(c.S1 + 48, c.V0);
        // When the halfword at *S2 is negative, func_80048DB8(0, S1+40, obj+16, obj+36) runs. A
        // nonzero result is stored at S1, its words 36, 40 and 44 are copied to S1+8, 12 and 16,
        // code 4 is reported and 1 is returned. A zero result is stored and falls through.
        c.V0 = (uint)(short)a.ReadU16(c.S2);
        if ((int)c.V0 >= 0) {
            c.V0 = 196608;
        } else {
            c.V0 = 196608;
            c.A0 = 0;
            c.A3 = a.ReadU32(c.S0 + 164);
            c.A1 = c.S1 + 40;
            c.A2 = c.A3 + 16;
            c.A3 += 36;
            c.RA = 0x80012BDC;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 == 0) {
                a.WriteU32(c.S1, c.V0);
            } else {
                a.WriteU32(c.S1, c.V0);
                c.V0 = a.ReadU32(c.V0 + 36);
                c.V1 = a.ReadU32(c.S1);
                a.WriteU32(c.S1 + 8, c.V0);
                c.V0 = a.ReadU32(c.V1 + 40);
                c.A0 = 4;
                a.WriteU32(c.S1 + 12, c.V0);
                c.V0 = a.ReadU32(c.V1 + 44);
                c.A1 = 1;
                a.WriteU32(c.S1 + 16, c.V0);
                goto L_80012CC0;
            }
            c.V0 = 196608;
        }
        // 250000 (196608|53392) replaces the 1000000 at S1+48 on every path that reaches this
        // line.
        c.V0 |= 53392;
        c.S0 = 528482304;
        c.A3 = a.ReadU32(c.S0 + 164);
        c.A0 = 0;
        a.WriteU32(c.S1 + 48, c.V0);
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 += 36;
        c.A1 += 40;
        c.RA = 0x80012C38;
        // Same argument layout as the func_80048DB8 call, but A1 is re-read through obj+140. A
        // zero result skips to the stored-result check.
        MediEvil_game.func_80048758(c, m);
        if (c.V0 == 0)
            goto L_80012CF8;
        c.A2 = a.ReadU32(c.S0 + 164);
        c.A1 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.A1 + 72);
        // The candidate is the word at *(A1+72). It is accepted only if it differs from the
        // current word at A1+4 and the halfword at offset 4 of its +12 block is nonzero; otherwise
        // control drops to the stored-result check.
        c.V1 = a.ReadU32(c.A1 + 4);
        c.A0 = a.ReadU32(c.V0);
        if (c.V1 == c.A0)
            goto L_80012CF8;
        c.V0 = a.ReadU32(c.A0 + 12);
        c.V0 = a.ReadU16(c.V0 + 4);
        if (c.V0 == 0)
            goto L_80012CF8;
        // Acceptance makes the candidate current and copies its words 36, 40 and 44 into A1+8, 12
        // and 16, re-reading obj+140 for each copy. It then decrements the halfword at *S2 and
        // reports code 3.
        a.WriteU32(c.A1 + 4, c.A0);
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.V1 + 4);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.V1 + 8, c.V0);
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.V1 + 4);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.V1 + 12, c.V0);
        c.V1 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.V1 + 4);
        c.V0 = a.ReadU32(c.V0 + 44);
        c.A0 = 3;
        a.WriteU32(c.V1 + 16, c.V0);
        c.V0 = a.ReadU16(c.S2);
        c.A1 = 1;
        c.V0 -= 1;
        a.WriteU16(c.S2, (ushort)c.V0);
        // Shared report: func_80046D74(code in A0, 1), then V0 = 1.
        L_80012CC0:
        c.RA = 0x80012CF0;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 1;
        goto L_80012CD8;
        L_80012CF8:
        c.V0 = a.ReadU32(c.S1 + 24);
        if (c.V0 != 0) {
            c.A0 = 1025;
        } else {
            c.A0 = 1025;
            c.S4 = 528482304;
            c.A0 = a.ReadU32(c.S4 + 164);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.V0 = a.ReadU32(c.A0 + 36);
            c.A2 = (uint)(short)a.ReadU16(c.V1 + 20);
            c.V0 -= c.A2;
            // Squared distance between obj's words 36 and 44 and the signed halfwords 20 and 24 of
            // the block at obj+12. Only the low 32 bits (LO) of each square are kept, and the sum
            // is compared unsigned against the word at S3+116. Example: differences of 300 and 400
            // give 90000 + 160000 = 250000.
            long t1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t1;
            c.HI = (uint)(t1 >> 32);
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 24);
            c.V0 = a.ReadU32(c.A0 + 44);
            c.A1 = c.LO;
            c.V0 -= c.V1;
            long t2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t2;
            c.HI = (uint)(t2 >> 32);
            c.V0 = a.ReadU32(c.S3 + 116);
            c.V1 = c.LO;
            c.V1 = c.A1 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            // Beyond the S3+116 limit, the halfwords 20, 22 and 24 of the obj+12 block go to
            // SP+16..24 and func_8007AAA0(SP+16, S3+112, 300, 500) runs. Its result becomes the
            // stored result and 1 is returned.
            if (c.V0 == 0) {
                c.A3 = 500;
            } else {
                c.A3 = 500;
                a.WriteU32(c.SP + 16, c.A2);
                c.V0 = a.ReadU32(c.A0 + 12);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 22);
                a.WriteU32(c.SP + 20, c.V0);
                c.V0 = a.ReadU32(c.A0 + 12);
                c.A2 = 300;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 24);
                a.WriteU32(c.SP + 24, c.V0);
                c.A1 = a.ReadU32(c.S3 + 112);
                c.A0 = c.SP + 16;
                c.RA = 0x80012D94;
                MediEvil_game.func_8007AAA0(c, m);
                a.WriteU32(c.S1 + 24, c.V0);
                c.V0 = 1;
                goto L_80012CD8;
            }
            // Within the limit, func_8003B088(obj+36, X+36, SP+32, 0) runs. X is the word at
            // offset 1328 of the structure whose address is held at 2148466688-9412. The halfword
            // read back from SP+34 afterwards indexes the table below.
            c.A0 += 36;
            c.S0 = 2148466688;
            c.V0 = a.ReadU32(c.S0 - 9412);
            c.A2 = c.SP + 32;
            c.A1 = a.ReadU32(c.V0 + 1328);
            c.A3 = 0;
            c.A1 += 36;
            c.RA = 0x80012DC0;
            MediEvil_game.func_8003B088(c, m);
            c.V1 = a.ReadU32(c.S0 - 9412);
            c.V0 = a.ReadU32(c.V1 + 1328);
            // The vector at SP+16..24 starts as X's words 36, 40 and 44; A0 keeps the first word
            // for the adjustment below.
            c.A0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.SP + 16, c.A0);
            c.V0 = a.ReadU32(c.V1 + 1328);
            c.V0 = a.ReadU32(c.V0 + 40);
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = a.ReadU32(c.V1 + 1328);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.S0 = 2148401152;
            a.WriteU32(c.SP + 24, c.V0);
            c.V0 = a.ReadU16(c.SP + 34);
            // The table at 2148401152+4576 holds pairs of halfwords, indexed by (SP+34 & 4095)*4.
            // The first halfword e is scaled to ((((e<<5)-e)<<2)+e)>>10 = 125e/1024 and added to
            // the first vector word; e = 4096 adds 500.
            c.S0 += 4576;
            c.V0 &= 4095;
            c.V0 <<= 2;
            c.V0 += c.S0;
            c.V1 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = c.V1 << 5;
            c.V0 -= c.V1;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V0 = (uint)((int)c.V0 >> 10);
            c.A0 += c.V0;
            a.WriteU32(c.SP + 16, c.A0);
            c.RA = 0x80012E40;
            // The second vector word becomes X.40 - 300 - r, where r is func_800A43B8's result
            // modulo 200. It uses the same reciprocal method: 1374355456|34079, HI>>6, sign
            // correction, then 200*q rebuilt as ((q*3)*8 + q)*8. Example: 517 gives q = 2 and r =
            // 117.
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 1374355456;
            c.V1 |= 34079;
            long t3 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)t3;
            c.HI = (uint)(t3 >> 32);
            c.A0 = c.SP + 16;
            c.A2 = a.ReadU32(c.SP + 20);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A2 -= 300;
            c.T0 = c.HI;
            c.A1 = (uint)((int)c.T0 >> 6);
            c.A1 -= c.V1;
            c.V1 = c.A1 << 1;
            c.V1 += c.A1;
            c.V1 <<= 3;
            c.V1 += c.A1;
            c.V1 <<= 3;
            c.V0 -= c.V1;
            c.V1 = a.ReadU16(c.SP + 34);
            c.A2 -= c.V0;
            a.WriteU32(c.SP + 20, c.A2);
            // The second halfword of the same table entry, scaled the same way by 125/1024, is
            // added to the third vector word.
            c.V1 &= 4095;
            c.V1 <<= 2;
            c.V1 += c.S0;
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 2);
            c.A3 = 500;
            c.V0 = c.V1 << 5;
            c.V0 -= c.V1;
            c.V0 <<= 2;
            c.V0 += c.V1;
            c.V1 = a.ReadU32(c.SP + 24);
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V1 += c.V0;
            a.WriteU32(c.SP + 24, c.V1);
            c.A1 = a.ReadU32(c.S3 + 112);
            c.A2 = 300;
            c.RA = 0x80012ECC;
            MediEvil_game.func_8007AAA0(c, m);
            c.V1 = 1;
            // A result of exactly 1 also decrements the halfword at *S2; any result is kept at
            // S1+24.
            if (c.V0 != c.V1) {
                a.WriteU32(c.S1 + 24, c.V0);
            } else {
                a.WriteU32(c.S1 + 24, c.V0);
                c.V0 = a.ReadU16(c.S2);
                c.V0 -= 1;
                a.WriteU16(c.S2, (ushort)c.V0);
            }
            // Sets bits 1025 in the word pointed to by obj+128 and returns 0. S4 holds the base
            // address only because it was loaded on this path.
            c.V0 = a.ReadU32(c.S4 + 164);
            c.A0 = a.ReadU32(c.V0 + 128);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = 0;
            c.V1 |= 1025;
            a.WriteU32(c.A0, c.V1);
            goto L_80012CD8;
        }
        c.A2 = 300;
        c.A1 = a.ReadU32(c.S3 + 112);
        c.A3 = 500;
        c.RA = 0x80012F1C;
        MediEvil_game.func_8007ABCC(c, m);
        // Reaches the block through obj+140 rather than S1 and stores the refresh result at its
        // offset 24.
        c.V1 = 528482304;
        c.V1 = a.ReadU32(c.V1 + 164);
        c.V1 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V1 + 24, c.V0);
        c.V0 = 0;
        L_80012CD8:
        c.RA = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP += 64;
    }
    /// <summary>
    /// Tail of func_80012B24 from the point where its table index exists. On entry V1 must hold
    /// (SP+34 &amp; 4095) and S0 the table base 2148401152+4576. SP, S1–S4 and the 64-byte frame,
    /// with SP+16 and SP+20 already filled, must be exactly as func_80012B24 leaves them. It adds
    /// the scaled second table halfword to SP+24, calls func_8007AAA0, sets bits 1025 at *(obj+128)
    /// and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_sf(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V1 <<= 2;
        c.V1 += c.S0;
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 2);
        c.A3 = 500;
        c.V0 = c.V1 << 5;
        c.V0 -= c.V1;
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V1 = a.ReadU32(c.SP + 24);
        c.V0 = (uint)((int)c.V0 >> 10);
        c.V1 += c.V0;
        a.WriteU32(c.SP + 24, c.V1);
        c.A1 = a.ReadU32(c.S3 + 112);
        c.A2 = 300;
        c.RA = 0x80012ECC;
        MediEvil_game.func_8007AAA0(c, m);
        c.V1 = 1;
        // A result of 1 also decrements the halfword at *S2; the result is always kept at S1+24.
        if (c.V0 != c.V1) {
            a.WriteU32(c.S1 + 24, c.V0);
        } else {
            a.WriteU32(c.S1 + 24, c.V0);
            c.V0 = a.ReadU16(c.S2);
            c.V0 -= 1;
            a.WriteU16(c.S2, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.S4 + 164);
        c.A0 = a.ReadU32(c.V0 + 128);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = 0;
        c.V1 |= 1025;
        a.WriteU32(c.A0, c.V1);
        // Pops the caller's 64-byte frame (RA at 60, S0 at 40); this method never allocated one.
        c.RA = a.ReadU32(c.SP + 60);
        c.S4 = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP += 64;
    }
    /// <summary>
    /// Same decision order as func_80012B24, without the modulo reset and the func_80048758 lookup,
    /// in a 48-byte frame saving S0, S1 and RA. A negative halfword at obj+98, or a negative signed
    /// byte at offset 54 of the word at S0+4, reports code 2. It returns 0 only on the refresh path
    /// taken when S0+24 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F58_sf(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304;
        c.A3 = a.ReadU32(c.V0 + 164);
        c.SP -= 48;
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 36, c.S1);
        a.WriteU32(c.SP + 32, c.S0);
        c.V1 = a.ReadU32(c.A3 + 144);
        c.S1 = a.ReadU32(c.A3 + 8);
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 98);
        c.S0 = a.ReadU32(c.A3 + 140);
        // Code 2 is loaded on both arms so either negative test can fall through to the report at
        // the end.
        if ((int)c.V0 < 0) {
            c.A0 = 2;
        } else {
            c.A0 = 2;
            c.V0 = a.ReadU32(c.S0 + 4);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
            if ((int)c.V0 < 0) {
                c.V0 = 983040;
            } else {
                c.V0 = 983040;
                c.V0 |= 16960;
                // 1000000 is stored at S0+48 and, unlike in func_80012B24, is not replaced by
                // 250000.
                a.WriteU32(c.S0 + 48, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1);
                if ((int)c.V0 >= 0) {
                    c.A0 = 0;
                } else {
                    c.A0 = 0;
                    c.A1 = c.S0 + 40;
                    c.A2 = c.A3 + 16;
                    c.A3 += 36;
                    c.RA = 0x80012FC8;
                    MediEvil_game.func_80048DB8(c, m);
                    // A nonzero lookup copies the target's words 36, 40 and 44 into S0+8..16 and
                    // reports code 4; a zero one is stored and falls to the stored-result check.
                    if (c.V0 == 0) {
                        a.WriteU32(c.S0, c.V0);
                    } else {
                        a.WriteU32(c.S0, c.V0);
                        c.V0 = a.ReadU32(c.V0 + 36);
                        c.V1 = a.ReadU32(c.S0);
                        a.WriteU32(c.S0 + 8, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 40);
                        c.A0 = 4;
                        a.WriteU32(c.S0 + 12, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 44);
                        c.A1 = 1;
                        a.WriteU32(c.S0 + 16, c.V0);
                        goto L_800130C4;
                    }
                }
                c.V0 = a.ReadU32(c.S0 + 24);
                if (c.V0 != 0) {
                    c.A0 = 1025;
                    goto L_800130EC;
                }
                c.A0 = 1025;
                c.V0 = 528482304;
                c.A0 = a.ReadU32(c.V0 + 164);
                c.V1 = a.ReadU32(c.A0 + 12);
                c.V0 = a.ReadU32(c.A0 + 36);
                c.A2 = (uint)(short)a.ReadU16(c.V1 + 20);
                c.V0 -= c.A2;
                long t0 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t0;
                c.HI = (uint)(t0 >> 32);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 24);
                c.V0 = a.ReadU32(c.A0 + 44);
                c.A1 = c.LO;
                c.V0 -= c.V1;
                long t1 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t1;
                c.HI = (uint)(t1 >> 32);
                c.V0 = a.ReadU32(c.S1 + 116);
                c.V1 = c.LO;
                c.V1 = c.A1 + c.V1;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // Beyond the S1+116 limit, the same obj+12 halfword vector goes to func_8007AAA0
                // and 1 is returned.
                if (c.V0 == 0) {
                    c.A3 = 500;
                } else {
                    c.A3 = 500;
                    a.WriteU32(c.SP + 16, c.A2);
                    c.V0 = a.ReadU32(c.A0 + 12);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 22);
                    a.WriteU32(c.SP + 20, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 12);
                    c.A2 = 300;
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 24);
                    a.WriteU32(c.SP + 24, c.V0);
                    c.A1 = a.ReadU32(c.S1 + 112);
                    c.A0 = c.SP + 16;
                    c.RA = 0x80013094;
                    MediEvil_game.func_8007AAA0(c, m);
                    a.WriteU32(c.S0 + 24, c.V0);
                    goto L_800130E4;
                }
                // Within the limit, the target is the word at S0+4 plus 36, its own three words 36
                // to 44, with S1+112, 300 and 500. A nonzero result returns 1 with no report; a
                // zero result reports code 2 and still returns 1.
                c.A2 = 300;
                c.A0 = a.ReadU32(c.S0 + 4);
                c.A1 = a.ReadU32(c.S1 + 112);
                c.A0 += 36;
                c.RA = 0x800130B0;
                MediEvil_game.func_8007AAA0(c, m);
                if (c.V0 != 0) {
                    a.WriteU32(c.S0 + 24, c.V0);
                    goto L_800130E4;
                }
                a.WriteU32(c.S0 + 24, c.V0);
                c.A0 = 2;
            }
        }
        c.A1 = 1;
        L_800130C4:
        c.RA = 0x800130C8;
        MediEvil_game.func_80046D74(c, m);
        L_800130E4:
        c.V0 = 1;
        goto L_800131E0;
        L_800130EC:
        c.A2 = 300;
        c.A1 = a.ReadU32(c.S1 + 112);
        c.A3 = 500;
        c.RA = 0x800130E0;
        MediEvil_game.func_8007ABCC(c, m);
        a.WriteU32(c.S0 + 24, c.V0);
        c.V0 = 0;
        L_800131E0:
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP += 48;
    }
    /// <summary>
    /// Copies X's words 36, 40 and 44 to SP+16..24 first. If obj+98 is negative or func_80048DB8
    /// returns 0, it reports code 2 and returns 1. Otherwise the vector is adjusted and passed to
    /// func_8007AAA0 with S2+108, 0 and 500. A nonzero result is followed by func_8007ABCC(1025,
    /// S2+108, 0, 500), a zero one by code 5, and both return 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130FC_sf(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 56;
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 44, c.S1);
        c.S1 = 528482304;
        c.V1 = a.ReadU32(c.V0 - 9412);
        c.A3 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 52, c.RA);
        a.WriteU32(c.SP + 48, c.S2);
        a.WriteU32(c.SP + 40, c.S0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.S2 = a.ReadU32(c.A3 + 8);
        c.S0 = a.ReadU32(c.A3 + 140);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.V0 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.SP + 24, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 98);
        if ((int)c.V0 < 0) {
            c.V0 = 983040;
        } else {
            c.V0 = 983040;
            c.V0 |= 16960;
            c.A0 = 0;
            c.A1 = c.S0 + 40;
            c.A2 = c.A3 + 16;
            c.A3 += 36;
            // 1000000 is stored at S0+48 before the lookup; the lookup result is stored at S0
            // whether zero or not.
            a.WriteU32(c.S0 + 48, c.V0);
            c.RA = 0x8001318C;
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) {
                a.WriteU32(c.S0, c.V0);
                goto L_800131E0;
            }
            a.WriteU32(c.S0, c.V0);
        }
        c.A0 = 2;
        c.A1 = 1;
        c.RA = 0x800131A0;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 1;
        goto L_800133C4;
        L_800131E0:
        c.A0 = c.SP + 16;
        c.A2 = c.SP + 32;
        c.A1 = a.ReadU32(c.S1 + 164);
        c.A3 = 0;
        c.A1 += 36;
        c.RA = 0x800131C0;
        // The arguments run the other way round from func_80012B24 (vector first, obj+36 second),
        // and the table index is again read from SP+34.
        MediEvil_game.func_8003B088(c, m);
        c.A0 = c.SP + 16;
        c.V0 = 2148401152;
        c.A1 = a.ReadU16(c.SP + 34);
        c.V0 += 4576;
        c.A1 &= 4095;
        c.A1 <<= 2;
        c.A1 += c.V0;
        c.V0 = a.ReadU32(c.SP + 20);
        c.V1 = (uint)(short)a.ReadU16(c.A1);
        // The second vector word is lowered by 250.
        c.V0 -= 250;
        a.WriteU32(c.SP + 20, c.V0);
        // Table halfwords are scaled by 75/1024: ((e*5)<<4) - e*5 = 75e, then an arithmetic >>10,
        // so e = 4096 adds 300. The shift rounds toward negative infinity, so e = -1 adds -1.
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V1 = c.V0 << 4;
        c.V1 -= c.V0;
        c.V0 = a.ReadU32(c.SP + 16);
        c.V1 = (uint)((int)c.V1 >> 10);
        c.V0 += c.V1;
        a.WriteU32(c.SP + 16, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.A1 + 2);
        c.A2 = 0;
        c.V0 = c.V1 << 2;
        c.V0 += c.V1;
        c.V1 = c.V0 << 4;
        c.V1 -= c.V0;
        c.V0 = a.ReadU32(c.SP + 24);
        c.V1 = (uint)((int)c.V1 >> 10);
        c.V0 += c.V1;
        a.WriteU32(c.SP + 24, c.V0);
        c.A1 = a.ReadU32(c.S2 + 108);
        c.A3 = 500;
        c.RA = 0x80013240;
        MediEvil_game.func_8007AAA0(c, m);
        if (c.V0 == 0) {
            a.WriteU32(c.S0 + 24, c.V0);
        } else {
            a.WriteU32(c.S0 + 24, c.V0);
            c.A0 = 1025;
            c.A1 = a.ReadU32(c.S2 + 108);
            c.A2 = 0;
            c.A3 = 500;
            c.RA = 0x8001325C;
            MediEvil_game.func_8007ABCC(c, m);
            c.V0 = 0;
            goto L_800133C4;
        }
        c.A0 = 5;
        c.A1 = 1;
        c.RA = 0x80013270;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        L_800133C4:
        c.RA = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP += 56;
    }
    /// <summary>
    /// Returns 0 on every path. Copies X's words 36, 40 and 44 to SP+16..24, keeping the first and
    /// third in A0 and A1. A negative signed byte at X+54 reports code 2, a squared distance over
    /// 160000 reports code 4, and a negative obj+98 reports code 13. Otherwise it calls
    /// func_8003B088(obj+36, SP+16, (obj+128)+8, 0) and sets bits in the word at *(obj+128).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001328C_sf(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688;
        c.V1 = a.ReadU32(c.V0 - 9412);
        c.SP -= 48;
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 36, c.S1);
        a.WriteU32(c.SP + 32, c.S0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.A0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.SP + 16, c.A0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.A1 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.SP + 24, c.A1);
        c.V0 = a.ReadU32(c.V1 + 1328);
        c.S1 = 528482304;
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
        c.V1 = a.ReadU32(c.S1 + 164);
        if ((int)c.V0 >= 0)
            goto L_800132F8;
        c.A0 = 2;
        // Shared report for codes 2, 4 and 13: Interrupts.Poll runs first, then
        // func_80046D74(code, 1).
        L_80013370:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A1 = 1;
        c.RA = 0x80013304;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        goto L_80013468;
        L_800132F8:
        c.V0 = a.ReadU32(c.V1 + 36);
        c.V0 -= c.A0;
        // Squared distance from obj's words 36 and 44 to X's, low 32 bits of each square, kept in
        // S0 for the second threshold. Example: differences of 300 and 200 give 130000. That does
        // not exceed 160000 (131072|28928, 400 squared) but exceeds 90000 (65536|24464, 300
        // squared), so both 512 and 1025 get set.
        long t1 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)t1;
        c.HI = (uint)(t1 >> 32);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.A0 = c.LO;
        c.V0 -= c.A1;
        long t0 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)t0;
        c.HI = (uint)(t0 >> 32);
        c.V0 = 131072;
        c.V0 |= 28928;
        c.T1 = c.LO;
        c.S0 = c.A0 + c.T1;
        // Unsigned comparison: only sums strictly greater than 160000 take the code-4 report.
        c.V0 = (uint)(c.V0 < c.S0 ? 1 : 0);
        if (c.V0 != 0) {
            c.A0 = 4;
            goto L_80013370;
        }
        c.A0 = 4;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 98);
        if ((int)c.V0 < 0) {
            c.A0 = 13;
            goto L_80013370;
        }
        c.A0 = 13;
        c.A0 = c.V1 + 36;
        c.A1 = c.SP + 16;
        c.A2 = a.ReadU32(c.V1 + 128);
        c.A3 = 0;
        c.A2 += 8;
        c.RA = 0x80013374;
        MediEvil_game.func_8003B088(c, m);
        c.A1 = a.ReadU32(c.S1 + 164);
        c.V1 = 65536;
        c.A0 = a.ReadU32(c.A1 + 128);
        c.V1 |= 24464;
        c.V0 = a.ReadU32(c.A0);
        // Uses the squared distance held in S0 since before the func_8003B088 call.
        c.V1 = (uint)(c.V1 < c.S0 ? 1 : 0);
        // Bit 512 is set whichever way the 90000 test goes; 1025 is added only above it.
        c.V0 |= 512;
        if (c.V1 == 0) {
            a.WriteU32(c.A0, c.V0);
        } else {
            a.WriteU32(c.A0, c.V0);
            c.V1 = a.ReadU32(c.A1 + 128);
            c.V0 = a.ReadU32(c.V1);
            c.V0 |= 1025;
            a.WriteU32(c.V1, c.V0);
        }
        c.V0 = 0;
        L_80013468:
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP += 48;
    }
}
