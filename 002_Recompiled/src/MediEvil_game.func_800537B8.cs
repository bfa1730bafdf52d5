/*
 * Matches func_8005372C apart from the word 0x800523B0 written to 0x800D86F4. Bytes 5 and 6 of the
 * S1 record take func_800A43B8 results mod 8 plus 2, and byte 7 takes one mod 16 plus 8 plus four
 * times the byte at S2+1, with 0x2E in byte 59. The block at 0x800D86E8 is then filled from S2 and
 * S3, handed to func_800A48D0, and its result is linked with S1. Registers S1 to S4 must be set on
 * entry, with RA and S0 to S4 saved at SP+0x10 to SP+0x24.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800537B8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x800E0000u;
        c.V0 = 0x80050000u;
        c.V0 += 0x23B0;
        mem.WriteU32(c.V1 - 0x790C, c.V0);
        c.RA = 0x800537CC;
        func_800A43B8(c, m);
        c.V1 = c.V0;
        if ((int)c.V1 < 0) {
            c.V0 = c.V1 + 7;
        }
        // Shifting right then left by 3 clears the low three bits, giving 8*q. Subtracting this
        // from V1 leaves the remainder, which lies in -7..7.
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 <<= 3;
        c.V0 = c.V1 - c.V0;
        c.V0 += 2;
        mem.WriteU8(c.S1 + 5, (byte)c.V0);
        c.RA = 0x800537F4;
        func_800A43B8(c, m);
        c.V1 = c.V0;
        if ((int)c.V1 < 0) {
            c.V0 = c.V1 + 7;
        }
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 <<= 3;
        c.V0 = c.V1 - c.V0;
        c.V0 += 2;
        mem.WriteU8(c.S1 + 6, (byte)c.V0);
        c.RA = 0x8005381C;
        func_800A43B8(c, m);
        c.A0 = c.V0;
        if ((int)c.A0 < 0) {
            c.A1 = c.A0;
            c.A1 = c.A0 + 15;
        } else {
            c.A1 = c.A0;
        }
        c.V1 = mem.ReadU8(c.S2 + 1);
        c.V0 = 0x2E;
        mem.WriteU8(c.S1 + 59, (byte)c.V0);
        // For a V0 of 20 and a byte of 1 at S2+1, byte 7 gets 4 plus 8 plus 4, which is 16.
        c.V0 = (uint)((int)c.A1 >> 4);
        c.V0 <<= 4;
        c.V0 = c.A0 - c.V0;
        c.V0 += 8;
        c.V1 <<= 2;
        c.V0 += c.V1;
        mem.WriteU8(c.S1 + 7, (byte)c.V0);
        c.V0 = 0x800E0000u;
        c.V1 = mem.ReadU16(c.S2 + 4);
        // S0 becomes 0x800D86E8, the block whose offsets 28 to 43 are written below and whose
        // address is passed to func_800A48D0.
        c.S0 = c.V0 - 31000;
        mem.WriteU16(c.S0 + 30, (ushort)c.V1);
        c.RA = 0x80053948;
        func_800A43B8(c, m);
        c.A0 = mem.ReadU8(c.S3 + 2);
        c.V1 = c.A0 >> 3;
        if ((int)c.V1 != 0) {
            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V1 = c.HI;
        c.A0 += c.V1;
        mem.WriteU16(c.S0 + 34, (ushort)c.A0);
        c.V0 = mem.ReadU8(c.S3 + 1);
        mem.WriteU16(c.S0 + 32, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S3 + 4);
        mem.WriteU32(c.S0 + 40, c.V0);
        // The byte at S2+3 wins when it is non-zero; otherwise the byte at S3 fills S0+28.
        c.V0 = mem.ReadU8(c.S2 + 3);
        if (c.V0 != 0u) {
            c.V0 = mem.ReadU8(c.S2 + 3);
            mem.WriteU16(c.S0 + 28, (ushort)c.V0);
        } else {
            c.V0 = mem.ReadU8(c.S3);
            mem.WriteU16(c.S0 + 28, (ushort)c.V0);
        }
        c.V0 = mem.ReadU16(c.S1);
        c.V0 &= 0x2;
        // Bit 0x2 of the half-word at S1 chooses S4 over 0x800F39A4 as A1.
        if (c.V0 != 0u) {
            c.A0 = 0x800E0000u;
            c.A0 -= 0x7918;
            c.A1 = c.S4;
        } else {
            c.A0 = 0x800E0000u;
            c.A0 -= 0x7918;
            c.A1 = 0x800F0000u;
            c.A1 += 0x39A4;
        }
        c.A3 = 0x800F0000u;
        c.A3 -= 0x263C;
        c.A2 = 0x80;
        c.RA = 0x800539E4;
        func_800A48D0(c, m);
        mem.WriteU32(c.S1 + 60, c.V0);
        c.V0 = mem.ReadU16(c.S1);
        c.V0 &= 0x10;
        if (c.V0 != 0u) {
            c.A0 = c.S1;
            c.RA = 0x80053A04;
            func_80053A88(c, m);
        }
        c.V0 = mem.ReadU32(c.S1 + 60);
        c.A1 = mem.ReadU32(c.GP + 0x5E0);
        c.V0 = mem.ReadU32(c.V0 + 44);
        mem.WriteU32(c.S1 + 64, c.V0);
        mem.WriteU32(c.V0 + 60, c.S1);
        c.A0 = mem.ReadU32(c.S1 + 60);
        c.A2 = 0;
        c.RA = 0x80053A28;
        func_8009F530(c, m);
        // Restores RA and S0 to S4 from the frame prepared before entry and pops its 0x28 bytes.
        c.RA = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }
}
