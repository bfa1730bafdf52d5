using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

//# MediEvil: Game
namespace Recompiled;
#pragma warning disable CS0649, CS0219
public static partial class MediEvil_game {
    /// <summary>
    /// Picks how the object at P+144 (P being the word at 528482304+164) sets up its motion. The
    /// choice depends on flag bits 16, 2, 4 and 512 in its first halfword. Every path ends with
    /// func_80046D74(3, 1) and returns V0 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8008B288(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        // A3 = 528482304
        c.A3 = 528482304U;
        // A3 = LW [A3 + 164]
        c.A3 = a.ReadU32(c.A3 + 164U);
        // SP = SP - 72
        c.SP = c.SP - 72U;
        // SW [SP + 64] = RA
        a.WriteU32(c.SP + 64U, c.RA);
        // SW [SP + 60] = S1
        a.WriteU32(c.SP + 60U, c.S1);
        // SW [SP + 56] = S0
        a.WriteU32(c.SP + 56U, c.S0);
        // S0 = LW [A3 + 144]
        c.S0 = a.ReadU32(c.A3 + 144U);
        // V0 = LHU [S0 + 0]
        c.V0 = a.ReadU16(c.S0 + 0U);
        // V0 = V0 & 16
        c.V0 = (c.V0 & 16U);
        // if V0 == 0 goto L_8008B310
        if (c.V0 == 0U) {
            // S1 = S0 + 16
            c.S1 = c.S0 + 16U;
            goto L_8008B310;
        }
        // S1 = S0 + 16
        c.S1 = c.S0 + 16U;
        // A0 = 0
        c.A0 = 0U;
        // A1 = S0 + 48
        c.A1 = c.S0 + 48U;
        // A2 = A3 + 16
        c.A2 = c.A3 + 16U;
        // A3 = A3 + 36
        c.A3 = c.A3 + 36U;
        // RA = 0x8008B2D0
        c.RA = 0x8008B2D0U;
        // The result of func_80048DB8 (arguments 0, S0+48, P+16, P+36) replaces A0. A zero result
        // with flag 2 set takes the position-copy path below.
        func_80048DB8(c, m);
        // A0 = V0
        c.A0 = c.V0;
        goto L_8008B40C;
        // With flag 16 clear, A0 is the word at [GP+1384]+1328. The flag 2 path tests this value
        // for zero.
        L_8008B310:
        // V0 = LW [GP + 1384]
        c.V0 = a.ReadU32(c.GP + 1384U);
        // A0 = LW [V0 + 1328]
        c.A0 = a.ReadU32(c.V0 + 1328U);
        L_8008B40C:
        // V1 = LHU [S0 + 0]
        c.V1 = a.ReadU16(c.S0 + 0U);
        // V0 = V1 & 2
        c.V0 = (c.V1 & 2U);
        // if V0 == 0 goto L_8008B48C
        if (c.V0 == 0U) {
            // V0 = V1 & 512
            c.V0 = (c.V1 & 512U);
            goto L_8008B48C;
        }
        // V0 = V1 & 512
        c.V0 = (c.V1 & 512U);
        // if A0 == 0 goto L_8008B478
        if (c.A0 == 0U) {
            // V0 = V1 & 4
            c.V0 = (c.V1 & 4U);
            goto L_8008B478;
        }
        // V0 = V1 & 4
        c.V0 = (c.V1 & 4U);
        // if V0 == 0 goto L_8008B450
        if (c.V0 == 0U) {
            // V0 = 1
            c.V0 = 1U;
            goto L_8008B450;
        }
        // V0 = 1
        c.V0 = 1U;
        // HU [SP + 32] = V0
        a.WriteU16(c.SP + 32U, (ushort)(c.V0 & 0xFFFF));
        goto L_8008B45C;
        L_8008B450:
        // HU [SP + 32] = R0
        a.WriteU16(c.SP + 32U, (ushort)(0U & 0xFFFF));
        // Builds a block at SP+32 for func_8003B578. It holds flag 4 as 1 or 0 at +0, P+36 at +4
        // and A0 at +8. The block also holds 0 at +12, the byte S0+11 at +14, and S0+16 at +20.
        L_8008B45C:
        // V0 = 528482304
        c.V0 = 528482304U;
        // V0 = LW [V0 + 164]
        c.V0 = a.ReadU32(c.V0 + 164U);
        // SW [SP + 40] = A0
        a.WriteU32(c.SP + 40U, c.A0);
        // HU [SP + 44] = R0
        a.WriteU16(c.SP + 44U, (ushort)(0U & 0xFFFF));
        // SW [SP + 52] = S1
        a.WriteU32(c.SP + 52U, c.S1);
        // V0 = V0 + 36
        c.V0 = c.V0 + 36U;
        // SW [SP + 36] = V0
        a.WriteU32(c.SP + 36U, c.V0);
        // V0 = LBU [S0 + 11]
        c.V0 = a.ReadU8(c.S0 + 11U);
        // A0 = SP + 32
        c.A0 = c.SP + 32U;
        // HU [SP + 46] = V0
        a.WriteU16(c.SP + 46U, (ushort)(c.V0 & 0xFFFF));
        // RA = 0x8008B340
        c.RA = 0x8008B340U;
        func_8003B578(c, m);
        // A1 = S1
        c.A1 = c.S1;
        // A2 = 0x80510000
        c.A2 = 2148401152U;
        // A0 = 528482304
        c.A0 = 528482304U;
        // A0 = LW [A0 + 164]
        c.A0 = a.ReadU32(c.A0 + 164U);
        // A2 = A2 - 30900
        c.A2 = c.A2 - 30900U;
        // A0 = A0 + 16
        c.A0 = c.A0 + 16U;
        // RA = 0x8008B35C
        c.RA = 0x8008B35CU;
        // The halfword at SP+50, offset 18 of the block, is not written in this method before the
        // calls. It is read back afterwards and copied to S0+14.
        func_800A0C3C(c, m);
        // V0 = LHU [SP + 50]
        c.V0 = a.ReadU16(c.SP + 50U);
        // HU [S0 + 14] = V0
        a.WriteU16(c.S0 + 14U, (ushort)(c.V0 & 0xFFFF));
        goto L_8008B6CC;
        // Flag 2 is set but A0 is zero. The object copies the position of the word at
        // [GP+1384]+1328. Its height is lowered by half the signed halfword at +88 behind that
        // object's +8 pointer; the shift pair (v << 16) >> 17 floors, so 256 gives 128 and 0xFFFE
        // gives -1.
        L_8008B478:
        // A0 = LW [GP + 1384]
        c.A0 = a.ReadU32(c.GP + 1384U);
        // V0 = LW [A0 + 1328]
        c.V0 = a.ReadU32(c.A0 + 1328U);
        // V0 = LW [V0 + 36]
        c.V0 = a.ReadU32(c.V0 + 36U);
        // SW [S1 + 0] = V0
        a.WriteU32(c.S1 + 0U, c.V0);
        // V1 = LW [A0 + 1328]
        c.V1 = a.ReadU32(c.A0 + 1328U);
        // V0 = LW [V1 + 8]
        c.V0 = a.ReadU32(c.V1 + 8U);
        // V0 = LHU [V0 + 88]
        c.V0 = a.ReadU16(c.V0 + 88U);
        // V1 = LW [V1 + 40]
        c.V1 = a.ReadU32(c.V1 + 40U);
        // V0 = V0 << 16
        c.V0 = (uint)(c.V0 << 16);
        // V0 = ARITH_RSHIFT_32(V0, 17)
        c.V0 = (uint)((int)c.V0 >> 17);
        // V1 = V1 - V0
        c.V1 = c.V1 - c.V0;
        // SW [S1 + 4] = V1
        a.WriteU32(c.S1 + 4U, c.V1);
        // V0 = LW [A0 + 1328]
        c.V0 = a.ReadU32(c.A0 + 1328U);
        // V1 = 528482304
        c.V1 = 528482304U;
        // V1 = LW [V1 + 164]
        c.V1 = a.ReadU32(c.V1 + 164U);
        // V0 = LW [V0 + 44]
        c.V0 = a.ReadU32(c.V0 + 44U);
        // A0 = V1 + 16
        c.A0 = c.V1 + 16U;
        // SW [S1 + 8] = V0
        a.WriteU32(c.S1 + 8U, c.V0);
        // V0 = 0x80510000
        c.V0 = 2148401152U;
        // V1 = LH [S0 + 66]
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 66U);
        // A1 = V1 < -4095 (signed)
        c.A1 = ((int)c.V1 < -4095) ? 1U : 0U;
        // if A1 != 0 goto L_8008B504
        if (c.A1 != 0U) {
            // A2 = V0 + 21148
            c.A2 = c.V0 + 21148U;
            goto L_8008B504;
        }
        // A2 = V0 + 21148
        c.A2 = c.V0 + 21148U;
        // V0 = V1 < 4096 (signed)
        c.V0 = ((int)c.V1 < 4096) ? 1U : 0U;
        // if V0 == 0 goto L_8008B508
        if (c.V0 == 0U) goto L_8008B508;
        // if A1 != 0 goto L_8008B504
        if (c.A1 != 0U) {
            // V0 = V1 + 4096
            c.V0 = c.V1 + 4096U;
            goto L_8008B504;
        }
        // V0 = V1 + 4096
        c.V0 = c.V1 + 4096U;
        // V0 = V0 << 1
        c.V0 = (uint)(c.V0 << 1);
        goto L_8008B50C;
        L_8008B504:
        // V0 = 0
        c.V0 = 0U;
        goto L_8008B50C;
        L_8008B508:
        // V0 = 16384
        c.V0 = 16384U;
        // Clamps the signed index v from S0+66. Values at or below -4096 give byte offset 0, and
        // values of 4096 or more give 16384. Anything in between gives (v + 4096) * 2; for example
        // -2048 gives 4096, which is entry 2048. The table therefore spans 8193 halfwords. The
        // result, 1024 minus the entry, is sign-extended from 16 bits.
        L_8008B50C:
        // V0 = A2 + V0
        c.V0 = c.A2 + c.V0;
        // V1 = LHU [V0 + 0]
        c.V1 = a.ReadU16(c.V0 + 0U);
        // V0 = 1024
        c.V0 = 1024U;
        // V0 = V0 - V1
        c.V0 = c.V0 - c.V1;
        // V0 = V0 << 16
        c.V0 = (uint)(c.V0 << 16);
        // A2 = ARITH_RSHIFT_32(V0, 16)
        c.A2 = (uint)((int)c.V0 >> 16);
        // V0 = 0x80510000
        c.V0 = 2148401152U;
        // V1 = LH [S0 + 64]
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 64U);
        // A1 = V1 < -4095 (signed)
        c.A1 = ((int)c.V1 < -4095) ? 1U : 0U;
        // if A1 != 0 goto L_8008B53C
        if (c.A1 != 0U) {
            // A3 = V0 + 21148
            c.A3 = c.V0 + 21148U;
            goto L_8008B53C;
        }
        // A3 = V0 + 21148
        c.A3 = c.V0 + 21148U;
        // V0 = V1 < 4096 (signed)
        c.V0 = ((int)c.V1 < 4096) ? 1U : 0U;
        // if V0 == 0 goto L_8008B540
        if (c.V0 == 0U) goto L_8008B540;
        // if A1 != 0 goto L_8008B53C
        if (c.A1 != 0U) {
            // V0 = V1 + 4096
            c.V0 = c.V1 + 4096U;
            goto L_8008B53C;
        }
        // V0 = V1 + 4096
        c.V0 = c.V1 + 4096U;
        // V0 = V0 << 1
        c.V0 = (uint)(c.V0 << 1);
        goto L_8008B544;
        L_8008B53C:
        // V0 = 0
        c.V0 = 0U;
        goto L_8008B544;
        L_8008B540:
        // V0 = 16384
        c.V0 = 16384U;
        // Same clamp and lookup for LH[S0+64], with the result placed in A3.
        L_8008B544:
        // A1 = S1
        c.A1 = c.S1;
        // V0 = A3 + V0
        c.V0 = c.A3 + c.V0;
        // V0 = LHU [V0 + 0]
        c.V0 = a.ReadU16(c.V0 + 0U);
        // A3 = 1024
        c.A3 = 1024U;
        // A3 = A3 - V0
        c.A3 = c.A3 - c.V0;
        // A3 = A3 << 16
        c.A3 = (uint)(c.A3 << 16);
        // A3 = ARITH_RSHIFT_32(A3, 16)
        c.A3 = (uint)((int)c.A3 >> 16);
        // RA = 0x8008B47C
        c.RA = 0x8008B47CU;
        // Arguments are P+16, the object position at S0+16, and the two looked-up values in A2 and
        // A3.
        func_8003C070(c, m);
        // A1 = S1
        c.A1 = c.S1;
        // A2 = 0x80510000
        c.A2 = 2148401152U;
        // A0 = 528482304
        c.A0 = 528482304U;
        // A0 = LW [A0 + 164]
        c.A0 = a.ReadU32(c.A0 + 164U);
        // A2 = A2 - 30900
        c.A2 = c.A2 - 30900U;
        // A0 = A0 + 16
        c.A0 = c.A0 + 16U;
        // RA = 0x8008B498
        c.RA = 0x8008B498U;
        func_800A0C3C(c, m);
        goto L_8008B5A8;
        L_8008B48C:
        // if V0 != 0
        if (c.V0 != 0U) {
            // A0 = 528482304
            c.A0 = 528482304U;
            // A0 = LW [A0 + 164]
            c.A0 = a.ReadU32(c.A0 + 164U);
            // V0 = LW [S1 + 0]
            c.V0 = a.ReadU32(c.S1 + 0U);
            // V1 = LW [A0 + 36]
            c.V1 = a.ReadU32(c.A0 + 36U);
            // V0 = V0 - V1
            c.V0 = c.V0 - c.V1;
            // HI:LO = V0 * V0 (signed)
            {
                // Only the low 32 bits of each square reach LO. A difference beyond 46340 in
                // magnitude overflows, and the sum of the three squares also wraps modulo 2^32.
                long prod = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            // SW [SP + 16] = V0
            a.WriteU32(c.SP + 16U, c.V0);
            // V0 = LW [S1 + 4]
            c.V0 = a.ReadU32(c.S1 + 4U);
            // V1 = LW [A0 + 40]
            c.V1 = a.ReadU32(c.A0 + 40U);
            // A2 = LO
            c.A2 = c.LO;
            // V0 = V0 - V1
            c.V0 = c.V0 - c.V1;
            // HI:LO = V0 * V0 (signed)
            {
                long prod = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            // SW [SP + 20] = V0
            a.WriteU32(c.SP + 20U, c.V0);
            // V1 = LW [A0 + 44]
            c.V1 = a.ReadU32(c.A0 + 44U);
            // V0 = LW [S1 + 8]
            c.V0 = a.ReadU32(c.S1 + 8U);
            // A1 = LO
            c.A1 = c.LO;
            // V0 = V0 - V1
            c.V0 = c.V0 - c.V1;
            // HI:LO = V0 * V0 (signed)
            {
                long prod = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            // SW [SP + 24] = V0
            a.WriteU32(c.SP + 24U, c.V0);
            // A0 = A2 + A1
            c.A0 = c.A2 + c.A1;
            // V1 = LO
            c.V1 = c.LO;
            // A0 = A0 + V1
            c.A0 = c.A0 + c.V1;
            // RA = 0x8008B510
            c.RA = 0x8008B510U;
            // Receives the squared distance between S0+16 and P+36. The quotient of its result by
            // S0+11 becomes S0+14.
            func_8009B1AC(c, m);
            // V1 = LBU [S0 + 11]
            c.V1 = a.ReadU8(c.S0 + 11U);
            // LO = V0 / V1, HI = V0 % V1 (signed)
            if (c.V1 != 0U) {
                // The divisor comes from LBU, so it is 0..255 and the INT_MIN / -1 guard never
                // fires. When S0+11 is zero the division is skipped. LO then still holds the low
                // word of the last square, and that word is what lands in S0+14.
                if (c.V0 == 2147483648U && c.V1 == uint.MaxValue) {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            // V0 = LO
            c.V0 = c.LO;
            // A1 = S1
            c.A1 = c.S1;
            // A2 = 0x80510000
            c.A2 = 2148401152U;
            // A0 = 528482304
            c.A0 = 528482304U;
            // A0 = LW [A0 + 164]
            c.A0 = a.ReadU32(c.A0 + 164U);
            // A2 = A2 - 30900
            c.A2 = c.A2 - 30900U;
            // A0 = A0 + 16
            c.A0 = c.A0 + 16U;
            // HU [S0 + 14] = V0
            a.WriteU16(c.S0 + 14U, (ushort)(c.V0 & 0xFFFF));
            // RA = 0x8008B540
            c.RA = 0x8008B540U;
            func_800A0C3C(c, m);
            // A0 = 3
            c.A0 = 3U;
            goto L_8008B6D0;
        }
        // A0 = 528482304
        c.A0 = 528482304U;
        // A0 = LW [A0 + 164]
        c.A0 = a.ReadU32(c.A0 + 164U);
        // V0 = LH [S0 + 8]
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 8U);
        // V1 = LH [A0 + 20]
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 20U);
        // HI:LO = V1 * V0 (signed)
        {
            // Places the object at P+36 plus (heading halfword * LH[S0+8]) >> 12 per axis, using
            // P+20, P+26 and P+32. For example, a heading of 4096 with S0+8 = 300 adds 300. The
            // shift floors, so negative products round down.
            long prod = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // V0 = LW [A0 + 36]
        c.V0 = a.ReadU32(c.A0 + 36U);
        // V1 = LO
        c.V1 = c.LO;
        // V1 = ARITH_RSHIFT_32(V1, 12)
        c.V1 = (uint)((int)c.V1 >> 12);
        // V0 = V0 + V1
        c.V0 = c.V0 + c.V1;
        // SW [S1 + 0] = V0
        a.WriteU32(c.S1 + 0U, c.V0);
        // V1 = LH [A0 + 26]
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 26U);
        // V0 = LH [S0 + 8]
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 8U);
        // HI:LO = V1 * V0 (signed)
        {
            long prod = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // V0 = LW [A0 + 40]
        c.V0 = a.ReadU32(c.A0 + 40U);
        // V1 = LO
        c.V1 = c.LO;
        // V1 = ARITH_RSHIFT_32(V1, 12)
        c.V1 = (uint)((int)c.V1 >> 12);
        // V0 = V0 + V1
        c.V0 = c.V0 + c.V1;
        // SW [S1 + 4] = V0
        a.WriteU32(c.S1 + 4U, c.V0);
        // V1 = LH [A0 + 32]
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 32U);
        // V0 = LH [S0 + 8]
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 8U);
        // HI:LO = V1 * V0 (signed)
        {
            long prod = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // V0 = LW [A0 + 44]
        c.V0 = a.ReadU32(c.A0 + 44U);
        // V1 = LO
        c.V1 = c.LO;
        // V1 = ARITH_RSHIFT_32(V1, 12)
        c.V1 = (uint)((int)c.V1 >> 12);
        // V0 = V0 + V1
        c.V0 = c.V0 + c.V1;
        // SW [S1 + 8] = V0
        a.WriteU32(c.S1 + 8U, c.V0);
        // S0+14 = LH[S0+8] / LBU[S0+11], truncated toward zero, so 300 / 10 is 30 and -7 / 2 is
        // -3. A zero divisor leaves LO at whatever it last held.
        L_8008B5A8:
        // V1 = LH [S0 + 8]
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 8U);
        // V0 = LBU [S0 + 11]
        c.V0 = a.ReadU8(c.S0 + 11U);
        // LO = V1 / V0, HI = V1 % V0 (signed)
        if (c.V0 != 0U) {
            if (c.V1 == 2147483648U && c.V0 == uint.MaxValue) {
                c.LO = 2147483648U;
                c.HI = 0U;
            } else {
                c.LO = (uint)((int)c.V1 / (int)c.V0);
                c.HI = (uint)((int)c.V1 % (int)c.V0);
            }
        }
        // V0 = LO
        c.V0 = c.LO;
        // HU [S0 + 14] = V0
        a.WriteU16(c.S0 + 14U, (ushort)(c.V0 & 0xFFFF));
        L_8008B6CC:
        // A0 = 3
        c.A0 = 3U;
        // A0 is 3 on every path of this method.
        L_8008B6D0:
        // A1 = 1
        c.A1 = 1U;
        // RA = 0x8008B5E4
        c.RA = 0x8008B5E4U;
        func_80046D74(c, m);
        // RA = LW [SP + 64]
        c.RA = a.ReadU32(c.SP + 64U);
        // S1 = LW [SP + 60]
        c.S1 = a.ReadU32(c.SP + 60U);
        // S0 = LW [SP + 56]
        c.S0 = a.ReadU32(c.SP + 56U);
        // V0 = 1
        c.V0 = 1U;
        // SP = SP + 72
        c.SP = c.SP + 72U;
        // return
        return;
    }

    /// <summary>
    /// Sets the start velocity of the object at P+144 from P's heading halfwords and returns V0 =
    /// 1. Sound 250 plays only when flag 64 is clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8008B5FC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        // V0 = 528482304
        c.V0 = 528482304U;
        // SP = SP - 40
        c.SP = c.SP - 40U;
        // V0 = LW [V0 + 164]
        c.V0 = a.ReadU32(c.V0 + 164U);
        // SW [SP + 36] = RA
        a.WriteU32(c.SP + 36U, c.RA);
        // SW [SP + 32] = S0
        a.WriteU32(c.SP + 32U, c.S0);
        // S0 = LW [V0 + 144]
        c.S0 = a.ReadU32(c.V0 + 144U);
        // V0 = LHU [S0 + 0]
        c.V0 = a.ReadU16(c.S0 + 0U);
        // V0 = V0 & 64
        c.V0 = (c.V0 & 64U);
        // if V0 != 0 goto L_8008B644
        if (c.V0 != 0U) {
            // A0 = 250
            c.A0 = 250U;
            goto L_8008B644;
        }
        // A0 = 250
        c.A0 = 250U;
        // A1 = 1
        c.A1 = 1U;
        // RA = 0x8008B634
        c.RA = 0x8008B634U;
        func_80048548(c, m);
        L_8008B644:
        // A0 = 528482304
        c.A0 = 528482304U;
        // A0 = LW [A0 + 164]
        c.A0 = a.ReadU32(c.A0 + 164U);
        // V0 = LW [S0 + 16]
        c.V0 = a.ReadU32(c.S0 + 16U);
        // V1 = LW [A0 + 36]
        c.V1 = a.ReadU32(c.A0 + 36U);
        // A1 = S0 + 16
        c.A1 = c.S0 + 16U;
        // V0 = V0 - V1
        c.V0 = c.V0 - c.V1;
        // SW [SP + 16] = V0
        a.WriteU32(c.SP + 16U, c.V0);
        // V0 = LW [A1 + 4]
        c.V0 = a.ReadU32(c.A1 + 4U);
        // V1 = LW [A0 + 40]
        c.V1 = a.ReadU32(c.A0 + 40U);
        // V0 = V0 - V1
        c.V0 = c.V0 - c.V1;
        // SW [SP + 20] = V0
        a.WriteU32(c.SP + 20U, c.V0);
        // V0 = LW [A1 + 8]
        c.V0 = a.ReadU32(c.A1 + 8U);
        // V1 = LW [A0 + 44]
        c.V1 = a.ReadU32(c.A0 + 44U);
        // V0 = V0 - V1
        c.V0 = c.V0 - c.V1;
        // SW [SP + 24] = V0
        a.WriteU32(c.SP + 24U, c.V0);
        // V0 = LH [S0 + 14]
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 14U);
        // V1 = LH [S0 + 12]
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 12U);
        // V0 = V0 + 1
        c.V0 = c.V0 + 1U;
        // HI:LO = V0 * V1 (signed)
        {
            // S0+36 = LH[P+26] - floor((LH[S0+14] + 1) * LH[S0+12] / 2). For example, 29 and 20
            // with P+26 = 0 give -300. Results below -4096 are raised to -4096, which is
            // 4294963200 as uint.
            long prod = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // V0 = LH [A0 + 20]
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 20U);
        // SW [S0 + 32] = V0
        a.WriteU32(c.S0 + 32U, c.V0);
        // V0 = LH [A0 + 26]
        c.V0 = (uint)(short)a.ReadU16(c.A0 + 26U);
        // A2 = LO
        c.A2 = c.LO;
        // V1 = ARITH_RSHIFT_32(A2, 1)
        c.V1 = (uint)((int)c.A2 >> 1);
        // V0 = V0 - V1
        c.V0 = c.V0 - c.V1;
        // SW [S0 + 36] = V0
        a.WriteU32(c.S0 + 36U, c.V0);
        // V0 = V0 < -4096 (signed)
        c.V0 = ((int)c.V0 < -4096) ? 1U : 0U;
        // if V0 == 0 goto L_8008B720
        if (c.V0 == 0U) {
            // V0 = 4294963200
            c.V0 = 4294963200U;
            goto L_8008B720;
        }
        // V0 = 4294963200
        c.V0 = 4294963200U;
        // SW [S0 + 36] = V0
        a.WriteU32(c.S0 + 36U, c.V0);
        L_8008B720:
        // V0 = 528482304
        c.V0 = 528482304U;
        // V0 = LW [V0 + 164]
        c.V0 = a.ReadU32(c.V0 + 164U);
        // A0 = 4
        c.A0 = 4U;
        // V0 = LH [V0 + 32]
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 32U);
        // A1 = 1
        c.A1 = 1U;
        // SW [S0 + 40] = V0
        a.WriteU32(c.S0 + 40U, c.V0);
        // RA = 0x8008B6D4
        c.RA = 0x8008B6D4U;
        func_80046D74(c, m);
        // RA = LW [SP + 36]
        c.RA = a.ReadU32(c.SP + 36U);
        // S0 = LW [SP + 32]
        c.S0 = a.ReadU32(c.SP + 32U);
        // V0 = 1
        c.V0 = 1U;
        // SP = SP + 40
        c.SP = c.SP + 40U;
        // return
        return;
    }

    /// <summary>
    /// One movement step for the object at P+144 (S1), followed by hit tests against objects and
    /// scenery. It returns V0 = 0 on every path. Only calls that end the object run
    /// func_8004847C(P, 3).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8008B6E8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        // A0 = 528482304
        c.A0 = 528482304U;
        // SP = SP - 240
        c.SP = c.SP - 240U;
        // A0 = LW [A0 + 164]
        c.A0 = a.ReadU32(c.A0 + 164U);
        // SW [SP + 232] = RA
        a.WriteU32(c.SP + 232U, c.RA);
        // SW [SP + 228] = S1
        a.WriteU32(c.SP + 228U, c.S1);
        // SW [SP + 224] = S0
        a.WriteU32(c.SP + 224U, c.S0);
        // S1 = LW [A0 + 144]
        c.S1 = a.ReadU32(c.A0 + 144U);
        // V0 = LBU [S1 + 10]
        c.V0 = a.ReadU8(c.S1 + 10U);
        // V1 = LH [A0 + 98]
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 98U);
        // V0 = 0 - V0
        c.V0 = 0U - c.V0;
        // V1 = V1 < V0 (signed)
        c.V1 = ((int)c.V1 < (int)c.V0) ? 1U : 0U;
        // if V1 != 0 goto L_8008BA18
        if (c.V1 != 0U) {
            // S0 = A0 + 36
            c.S0 = c.A0 + 36U;
            // The step is skipped and the object ends once LH[P+98] drops below -LBU[S1+10]; with
            // 20 there, that happens at -21 and below.
            goto L_8008BA18;
        }
        // S0 = A0 + 36
        c.S0 = c.A0 + 36U;
        // V0 = LW [A0 + 36]
        c.V0 = a.ReadU32(c.A0 + 36U);
        // SW [SP + 168] = V0
        a.WriteU32(c.SP + 168U, c.V0);
        // V0 = LW [A0 + 40]
        c.V0 = a.ReadU32(c.A0 + 40U);
        // SW [SP + 172] = V0
        a.WriteU32(c.SP + 172U, c.V0);
        // V0 = LW [A0 + 44]
        c.V0 = a.ReadU32(c.A0 + 44U);
        // SW [SP + 176] = V0
        a.WriteU32(c.SP + 176U, c.V0);
        // A1 = LBU [S1 + 11]
        c.A1 = a.ReadU8(c.S1 + 11U);
        // V0 = LW [S1 + 32]
        c.V0 = a.ReadU32(c.S1 + 32U);
        // HI:LO = A1 * V0 (signed)
        {
            // Step vector equals n times each velocity word at S1+32/36/40, low 32 bits kept,
            // where n = LBU[S1+11]. The vertical term uses S1+36 before S1+12 is added below, so
            // the added amount takes effect on the next call. With n = 0 the position stays put,
            // but S1+36 still grows.
            long prod = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // T0 = LO
        c.T0 = c.LO;
        // SW [SP + 24] = T0
        a.WriteU32(c.SP + 24U, c.T0);
        // V0 = LW [S1 + 36]
        c.V0 = a.ReadU32(c.S1 + 36U);
        // HI:LO = A1 * V0 (signed)
        {
            long prod = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // T0 = LO
        c.T0 = c.LO;
        // SW [SP + 28] = T0
        a.WriteU32(c.SP + 28U, c.T0);
        // V0 = LW [S1 + 40]
        c.V0 = a.ReadU32(c.S1 + 40U);
        // HI:LO = A1 * V0 (signed)
        {
            long prod = (long)(int)c.A1 * (long)(int)c.V0;
            c.LO = (uint)prod;
            c.HI = (uint)(prod >> 32);
        }
        // T0 = LO
        c.T0 = c.LO;
        // SW [SP + 32] = T0
        a.WriteU32(c.SP + 32U, c.T0);
        // V1 = LH [S1 + 12]
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 12U);
        // V0 = LW [S1 + 36]
        c.V0 = a.ReadU32(c.S1 + 36U);
        // V0 = V0 + V1
        c.V0 = c.V0 + c.V1;
        // SW [S1 + 36] = V0
        a.WriteU32(c.S1 + 36U, c.V0);
        // V0 = V0 < 4097 (signed)
        c.V0 = ((int)c.V0 < 4097) ? 1U : 0U;
        // if V0 != 0 goto L_8008B7B4
        if (c.V0 != 0U) {
            // V0 = 4096
            c.V0 = 4096U;
            goto L_8008B7B4;
        }
        // V0 = 4096
        c.V0 = 4096U;
        // SW [S1 + 36] = V0
        a.WriteU32(c.S1 + 36U, c.V0);
        // S1+36 is capped at 4096 from above only. P+26 receives its low 16 bits. The new position
        // is then P+36 plus the step shifted right by 12, so n = 10 with velocity 4096 moves 10
        // units. The position is also mirrored into S1+112..120.
        L_8008B7B4:
        // V1 = 528482304
        c.V1 = 528482304U;
        // V1 = LW [V1 + 164]
        c.V1 = a.ReadU32(c.V1 + 164U);
        // V0 = LHU [S1 + 36]
        c.V0 = a.ReadU16(c.S1 + 36U);
        // HU [V1 + 26] = V0
        a.WriteU16(c.V1 + 26U, (ushort)(c.V0 & 0xFFFF));
        // V0 = LW [SP + 24]
        c.V0 = a.ReadU32(c.SP + 24U);
        // V1 = LW [A0 + 36]
        c.V1 = a.ReadU32(c.A0 + 36U);
        // V0 = ARITH_RSHIFT_32(V0, 12)
        c.V0 = (uint)((int)c.V0 >> 12);
        // V1 = V1 + V0
        c.V1 = c.V1 + c.V0;
        // SW [A0 + 36] = V1
        a.WriteU32(c.A0 + 36U, c.V1);
        // V0 = LW [SP + 28]
        c.V0 = a.ReadU32(c.SP + 28U);
        // V1 = LW [S0 + 4]
        c.V1 = a.ReadU32(c.S0 + 4U);
        // V0 = ARITH_RSHIFT_32(V0, 12)
        c.V0 = (uint)((int)c.V0 >> 12);
        // V1 = V1 + V0
        c.V1 = c.V1 + c.V0;
        // SW [S0 + 4] = V1
        a.WriteU32(c.S0 + 4U, c.V1);
        // V0 = LW [SP + 32]
        c.V0 = a.ReadU32(c.SP + 32U);
        // V1 = LW [S0 + 8]
        c.V1 = a.ReadU32(c.S0 + 8U);
        // V0 = ARITH_RSHIFT_32(V0, 12)
        c.V0 = (uint)((int)c.V0 >> 12);
        // V1 = V1 + V0
        c.V1 = c.V1 + c.V0;
        // SW [S0 + 8] = V1
        a.WriteU32(c.S0 + 8U, c.V1);
        // V0 = LW [A0 + 36]
        c.V0 = a.ReadU32(c.A0 + 36U);
        // SW [S1 + 112] = V0
        a.WriteU32(c.S1 + 112U, c.V0);
        // V0 = LW [S0 + 4]
        c.V0 = a.ReadU32(c.S0 + 4U);
        // SW [S1 + 116] = V0
        a.WriteU32(c.S1 + 116U, c.V0);
        // V0 = LW [S0 + 8]
        c.V0 = a.ReadU32(c.S0 + 8U);
        // SW [S1 + 120] = V0
        a.WriteU32(c.S1 + 120U, c.V0);
        // V0 = A1 < 32 (signed)
        c.V0 = ((int)c.A1 < 32) ? 1U : 0U;
        // if V0 != 0 goto L_8008B920
        if (c.V0 != 0U) {
            // A3 = 1
            c.A3 = 1U;
            goto L_8008B920;
        }
        // A3 = 1
        c.A3 = 1U;
        // V0 = LW [A0 + 36]
        c.V0 = a.ReadU32(c.A0 + 36U);
        // SW [SP + 40] = V0
        a.WriteU32(c.SP + 40U, c.V0);
        // V0 = ARITH_RSHIFT_32(A1, 5)
        c.V0 = (uint)((int)c.A1 >> 5);
        // V1 = LW [S0 + 4]
        c.V1 = a.ReadU32(c.S0 + 4U);
        // A3 = V0 + 1
        c.A3 = c.V0 + 1U;
        // SW [SP + 44] = V1
        a.WriteU32(c.SP + 44U, c.V1);
        // V0 = LW [S0 + 8]
        c.V0 = a.ReadU32(c.S0 + 8U);
        // A2 = 1
        c.A2 = 1U;
        // SW [SP + 48] = V0
        a.WriteU32(c.SP + 48U, c.V0);
        // V0 = A2 < A3 (signed)
        c.V0 = ((int)c.A2 < (int)c.A3) ? 1U : 0U;
        // if V0 == 0 goto L_8008B910
        if (c.V0 == 0U) {
            // A1 = SP + 40
            c.A1 = c.SP + 40U;
            goto L_8008B910;
        }
        // A1 = SP + 40
        c.A1 = c.SP + 40U;
        // Builds trail points at SP+40 with a 16-byte stride. Entry 0 is the new position. Entry k
        // is the new position minus (32*k * velocity) >> 12. For example, n = 70 gives 3 points:
        // 0, 32 and 64 steps back. The byte n is at most 255, which gives 8 points at
        // SP+40..SP+167. That ends exactly where the saved old position at SP+168 starts.
        do {
            Interrupts.Poll(c, m);
            // V0 = LW [S1 + 32]
            c.V0 = a.ReadU32(c.S1 + 32U);
            // A0 = A2 << 5
            c.A0 = c.A2 << 5;
            // HI:LO = A0 * V0 (signed)
            {
                long prod = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            // V0 = LW [S0 + 0]
            c.V0 = a.ReadU32(c.S0 + 0U);
            // T0 = LO
            c.T0 = c.LO;
            // V1 = ARITH_RSHIFT_32(T0, 12)
            c.V1 = (uint)((int)c.T0 >> 12);
            // V0 = V0 - V1
            c.V0 = c.V0 - c.V1;
            // SW [A1 + 16] = V0
            a.WriteU32(c.A1 + 16U, c.V0);
            // V0 = LW [S1 + 36]
            c.V0 = a.ReadU32(c.S1 + 36U);
            // HI:LO = A0 * V0 (signed)
            {
                long prod = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            // A1 = A1 + 16
            c.A1 = c.A1 + 16U;
            // V0 = LW [S0 + 4]
            c.V0 = a.ReadU32(c.S0 + 4U);
            // T0 = LO
            c.T0 = c.LO;
            // V1 = ARITH_RSHIFT_32(T0, 12)
            c.V1 = (uint)((int)c.T0 >> 12);
            // V0 = V0 - V1
            c.V0 = c.V0 - c.V1;
            // SW [A1 + 4] = V0
            a.WriteU32(c.A1 + 4U, c.V0);
            // V0 = LW [S1 + 40]
            c.V0 = a.ReadU32(c.S1 + 40U);
            // HI:LO = A0 * V0 (signed)
            {
                long prod = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
            }
            // A2 = A2 + 1
            c.A2 = c.A2 + 1U;
            // V0 = LW [S0 + 8]
            c.V0 = a.ReadU32(c.S0 + 8U);
            // T0 = LO
            c.T0 = c.LO;
            // V1 = ARITH_RSHIFT_32(T0, 12)
            c.V1 = (uint)((int)c.T0 >> 12);
            // V0 = V0 - V1
            c.V0 = c.V0 - c.V1;
            // SW [A1 + 8] = V0
            a.WriteU32(c.A1 + 8U, c.V0);
            // V0 = A2 < A3 (signed)
            c.V0 = ((int)c.A2 < (int)c.A3) ? 1U : 0U;
        } while (c.V0 != 0U);
        L_8008B910:
        // S0 = SP + 40
        c.S0 = c.SP + 40U;
        // From here, S0 is the point list and A3 its count. When n < 32 the list is just P+36 with
        // a count of 1.
        L_8008B920:
        // V0 = LHU [S1 + 0]
        c.V0 = a.ReadU16(c.S1 + 0U);
        // V0 = V0 & 1
        c.V0 = (c.V0 & 1U);
        // if V0 == 0 goto L_8008B950
        if (c.V0 == 0U) {
            // A0 = A3
            c.A0 = c.A3;
            goto L_8008B950;
        }
        // A0 = A3
        c.A0 = c.A3;
        // A1 = S0
        c.A1 = c.S0;
        // A2 = SP + 192
        c.A2 = c.SP + 192U;
        // A3 = 0
        c.A3 = 0U;
        // RA = 0x8008B8F8
        c.RA = 0x8008B8F8U;
        // The arguments are the point count, the point list, the result slot SP+192, and 0. A
        // nonzero V0 means SP+192 holds the hit object. A hit on the object stored at S1+4 is
        // treated like no hit.
        func_80039AAC(c, m);
        // if V0 == 0 goto L_8008B958
        if (c.V0 == 0U) {
            // A0 = SP + 184
            c.A0 = c.SP + 184U;
            goto L_8008B958;
        }
        // A0 = SP + 184
        c.A0 = c.SP + 184U;
        // A1 = LW [S1 + 4]
        c.A1 = a.ReadU32(c.S1 + 4U);
        // A0 = LW [SP + 192]
        c.A0 = a.ReadU32(c.SP + 192U);
        // if A1 == A0 goto L_8008B950
        if (c.A1 != c.A0) {
            // V0 = LBU [A0 + 52]
            c.V0 = a.ReadU8(c.A0 + 52U);
            // V0 = V0 & 32
            c.V0 = (c.V0 & 32U);
            // if V0 != 0 goto L_8008B848
            if (c.V0 != 0U) {
                // V1 = 0x80510000
                c.V1 = 2148401152U;
                goto L_8008B848;
            }
            // V1 = 0x80510000
            c.V1 = 2148401152U;
            // V0 = LW [S1 + 0]
            c.V0 = a.ReadU32(c.S1 + 0U);
            // V1 = 384
            c.V1 = 384U;
            // V0 = V0 & 384
            c.V0 = (c.V0 & 384U);
            // if V0 == V1 goto L_8008B848
            if (c.V0 == c.V1) {
                // V1 = 0x80510000
                c.V1 = 2148401152U;
                goto L_8008B848;
            }
            // V1 = 0x80510000
            c.V1 = 2148401152U;
            // V1 = LHU [S1 + 0]
            c.V1 = a.ReadU16(c.S1 + 0U);
            // V0 = V1 & 256
            c.V0 = (c.V1 & 256U);
            // if V0 == 0 goto L_8008B870
            if (c.V0 == 0U) {
                // V0 = V1 & 128
                c.V0 = (c.V1 & 128U);
                goto L_8008B870;
            }
            // V0 = V1 & 128
            c.V0 = (c.V1 & 128U);
            // if V0 != 0 goto L_8008B870
            if (c.V0 != 0U) goto L_8008B870;
            // V0 = LW [A1 + 12]
            c.V0 = a.ReadU32(c.A1 + 12U);
            // V1 = LW [A0 + 12]
            c.V1 = a.ReadU32(c.A0 + 12U);
            // A0 = LHU [V0 + 4]
            c.A0 = a.ReadU16(c.V0 + 4U);
            // V0 = LHU [V1 + 4]
            c.V0 = a.ReadU16(c.V1 + 4U);
            // if A0 == V0 goto L_8008B870
            if (c.A0 == c.V0) {
                // V1 = 0x80510000
                c.V1 = 2148401152U;
                goto L_8008B870;
            }
            // V1 = 0x80510000
            c.V1 = 2148401152U;
            // Runs when bit 32 of byte +52 of the hit object is set, or when both 256 and 128 are
            // set in S1's flags. It also runs when 256 is set without 128 and the halfwords at +4
            // behind the +12 pointers differ between the object at S1+4 and the hit object.
            L_8008B848:
            // V0 = LW [S0 + 8]
            c.V0 = a.ReadU32(c.S0 + 8U);
            // A1 = LH [S1 + 2]
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 2U);
            // V1 = V1 - 1064
            c.V1 = c.V1 - 1064U;
            // SW [SP + 16] = V0
            a.WriteU32(c.SP + 16U, c.V0);
            // V0 = A1 << 1
            c.V0 = (uint)(c.A1 << 1);
            // V0 = V0 + A1
            c.V0 = c.V0 + c.A1;
            // V0 = V0 << 3
            c.V0 = (uint)(c.V0 << 3);
            // V0 = V0 + V1
            c.V0 = c.V0 + c.V1;
            // A0 = LW [SP + 192]
            c.A0 = a.ReadU32(c.SP + 192U);
            // A1 = LW [V0 + 0]
            c.A1 = a.ReadU32(c.V0 + 0U);
            // A2 = LW [S0 + 0]
            c.A2 = a.ReadU32(c.S0 + 0U);
            // A3 = LW [S0 + 4]
            c.A3 = a.ReadU32(c.S0 + 4U);
            // RA = 0x8008B9AC
            c.RA = 0x8008B9ACU;
            // The table entry address is (0x80510000 - 1064) + LH[S1+2] * 24, built as ((a << 1) +
            // a) << 3; index 2 gives byte offset 48. It passes the hit object and the entry's
            // first word, with the first point's x and y in A2/A3 and its z at SP+16.
            func_800483F8(c, m);
            // A0 = 251
            c.A0 = 251U;
            // A1 = 1
            c.A1 = 1U;
            // RA = 0x8008B9B8
            c.RA = 0x8008B9B8U;
            func_80048548(c, m);
            // If the hit object's word +128 is nonzero, func_8003C74C gets it along with P's three
            // heading halfwords, plus 1 and 0 as stack arguments.
            L_8008B870:
            // V0 = LW [SP + 192]
            c.V0 = a.ReadU32(c.SP + 192U);
            // V0 = LW [V0 + 128]
            c.V0 = a.ReadU32(c.V0 + 128U);
            // if V0 == 0 goto L_8008B9C0
            if (c.V0 == 0U) goto L_8008B9C0;
            // V0 = 528482304
            c.V0 = 528482304U;
            // V0 = LW [V0 + 164]
            c.V0 = a.ReadU32(c.V0 + 164U);
            // A1 = LH [V0 + 20]
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 20U);
            // A2 = LH [V0 + 26]
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 26U);
            // A3 = LH [V0 + 32]
            c.A3 = (uint)(short)a.ReadU16(c.V0 + 32U);
            // V0 = 1
            c.V0 = 1U;
            // SW [SP + 16] = V0
            a.WriteU32(c.SP + 16U, c.V0);
            // SW [SP + 20] = R0
            a.WriteU32(c.SP + 20U, 0U);
            // A0 = LW [SP + 192]
            c.A0 = a.ReadU32(c.SP + 192U);
            // RA = 0x8008BA00
            c.RA = 0x8008BA00U;
            func_8003C74C(c, m);
            // A1 = S0
            c.A1 = c.S0;
            goto L_8008B9CC;
        }
        L_8008B950:
        // A0 = SP + 184
        c.A0 = c.SP + 184U;
        // Only the low 16 bits of each coordinate of the first point are packed, so 70000 becomes
        // 4464.
        L_8008B958:
        // V0 = LHU [S0 + 0]
        c.V0 = a.ReadU16(c.S0 + 0U);
        // A1 = 0
        c.A1 = 0U;
        // HU [SP + 184] = V0
        a.WriteU16(c.SP + 184U, (ushort)(c.V0 & 0xFFFF));
        // V0 = LHU [S0 + 4]
        c.V0 = a.ReadU16(c.S0 + 4U);
        // A2 = 49152
        c.A2 = 49152U;
        // HU [SP + 186] = V0
        a.WriteU16(c.SP + 186U, (ushort)(c.V0 & 0xFFFF));
        // V0 = LHU [S0 + 8]
        c.V0 = a.ReadU16(c.S0 + 8U);
        // A3 = 1024
        c.A3 = 1024U;
        // HU [SP + 188] = V0
        a.WriteU16(c.SP + 188U, (ushort)(c.V0 & 0xFFFF));
        // RA = 0x8008BA34
        c.RA = 0x8008BA34U;
        // The arguments are the packed point, 0, 49152 and 1024. A nonzero result ends the object.
        func_800344A0(c, m);
        // if V0 != 0 goto L_8008B9CC
        if (c.V0 != 0U) {
            // A1 = S0
            c.A1 = c.S0;
            goto L_8008B9CC;
        }
        // A1 = S0
        c.A1 = c.S0;
        // V0 = LHU [S1 + 0]
        c.V0 = a.ReadU16(c.S1 + 0U);
        // V0 = V0 & 8
        c.V0 = (c.V0 & 8U);
        // if V0 == 0 goto L_8008BA1C
        if (c.V0 == 0U) {
            // A0 = 0
            c.A0 = 0U;
            // With flag 8 clear and no scenery hit, the object survives this step.
            goto L_8008BA1C;
        }
        // A0 = 0
        c.A0 = 0U;
        // A1 = S0
        c.A1 = c.S0;
        // A2 = A0
        c.A2 = c.A0;
        // RA = 0x8008BA5C
        c.RA = 0x8008BA5CU;
        // A zero result from func_800361B4 ends the object without snapping.
        func_800361B4(c, m);
        // A0 = V0
        c.A0 = c.V0;
        // if A0 == 0 goto L_8008B9CC
        if (c.A0 == 0U) {
            // A1 = S0
            c.A1 = c.S0;
            goto L_8008B9CC;
        }
        // A1 = S0
        c.A1 = c.S0;
        // V1 = LH [A0 + 16]
        c.V1 = (uint)(short)a.ReadU16(c.A0 + 16U);
        // A1 = LW [SP + 172]
        c.A1 = a.ReadU32(c.SP + 172U);
        // V0 = V1 < A1 (signed)
        c.V0 = ((int)c.V1 < (int)c.A1) ? 1U : 0U;
        // if V0 != 0 goto L_8008B994
        if (c.V0 != 0U) {
            // V0 = A1 < V1 (signed)
            c.V0 = ((int)c.A1 < (int)c.V1) ? 1U : 0U;
            goto L_8008B994;
        }
        // V0 = A1 < V1 (signed)
        c.V0 = ((int)c.A1 < (int)c.V1) ? 1U : 0U;
        // V0 = 528482304
        c.V0 = 528482304U;
        // V0 = LW [V0 + 164]
        c.V0 = a.ReadU32(c.V0 + 164U);
        // V0 = LW [V0 + 40]
        c.V0 = a.ReadU32(c.V0 + 40U);
        // V0 = V0 < V1 (signed)
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U;
        // if V0 == 0 goto L_8008B998
        if (c.V0 == 0U) {
            // V0 = A1 < V1 (signed)
            c.V0 = ((int)c.A1 < (int)c.V1) ? 1U : 0U;
            goto L_8008B998;
        }
        // V0 = A1 < V1 (signed)
        c.V0 = ((int)c.A1 < (int)c.V1) ? 1U : 0U;
        // The surface height h is LH[A0+16]; the old height is SP+172 and the new height is the
        // word at P+40. The object ends and snaps when its height crosses h. If h is below the old
        // height, that means the new height is strictly below h. If h is above it, the new height
        // only has to reach h. If h equals the old height, it always ends. Otherwise the method
        // returns and the object keeps flying.
        L_8008B994:
        // if V0 != 0 goto L_8008BA20
        if (c.V0 != 0U) {
            // V0 = 0
            c.V0 = 0U;
            goto L_8008BA20;
        }
        // V0 = 0
        c.V0 = 0U;
        // V0 = 528482304
        c.V0 = 528482304U;
        // V0 = LW [V0 + 164]
        c.V0 = a.ReadU32(c.V0 + 164U);
        // V0 = LW [V0 + 40]
        c.V0 = a.ReadU32(c.V0 + 40U);
        // V0 = V0 < V1 (signed)
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U;
        // if V0 == 0 goto L_8008BA20
        if (c.V0 == 0U) {
            // V0 = 0
            c.V0 = 0U;
            goto L_8008BA20;
        }
        // V0 = 0
        c.V0 = 0U;
        // A0 is always nonzero here, because a zero result already branched away. This writes h
        // into S0+4. With 32 or more steps S0 is the stack copy at SP+40, so P+40 keeps its value.
        // Only the point handed to func_80053CC0 changes.
        L_8008B998:
        // if A0 != 0
        if (c.A0 != 0U) {
            // V0 = LH [A0 + 16]
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 16U);
            // SW [S0 + 4] = V0
            a.WriteU32(c.S0 + 4U, c.V0);
        }
        L_8008B9C0:
        // A1 = S0
        c.A1 = c.S0;
        // Every ending path passes through here: func_80053CC0 gets S1+84, the point list, two
        // table addresses, and 12 on the stack. Then func_8004847C(P, 3) runs.
        L_8008B9CC:
        // A2 = 0x80510000
        c.A2 = 2148401152U;
        // V0 = 12
        c.V0 = 12U;
        // SW [SP + 16] = V0
        a.WriteU32(c.SP + 16U, c.V0);
        // A0 = LW [S1 + 84]
        c.A0 = a.ReadU32(c.S1 + 84U);
        // A3 = 0x800F0000
        c.A3 = 2148466688U;
        // A3 = A3 - 10588
        c.A3 = c.A3 - 10588U;
        // A2 = A2 + 4144
        c.A2 = c.A2 + 4144U;
        // RA = 0x8008BB00
        c.RA = 0x8008BB00U;
        func_80053CC0(c, m);
        // A0 = 528482304
        c.A0 = 528482304U;
        // A0 = LW [A0 + 164]
        c.A0 = a.ReadU32(c.A0 + 164U);
        L_8008BA18:
        // A1 = 3
        c.A1 = 3U;
        // RA = 0x8008BB10
        c.RA = 0x8008BB10U;
        func_8004847C(c, m);
        L_8008BA1C:
        // V0 = 0
        c.V0 = 0U;
        L_8008BA20:
        // RA = LW [SP + 232]
        c.RA = a.ReadU32(c.SP + 232U);
        // S1 = LW [SP + 228]
        c.S1 = a.ReadU32(c.SP + 228U);
        // S0 = LW [SP + 224]
        c.S0 = a.ReadU32(c.SP + 224U);
        // SP = SP + 240
        c.SP = c.SP + 240U;
        // return
        return;
    }

}
