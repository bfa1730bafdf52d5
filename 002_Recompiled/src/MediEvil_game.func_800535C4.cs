/*
 * Fills bytes 5, 6, 7 and 59 of the record at S1. The first three come from func_800A43B8 results
 * reduced mod 100 plus 32, mod 100 plus 1, and mod 6 plus 2. Fields of the records at S2 and S3
 * are then copied into the block at 0x800D86E8, and that block is passed to func_800A48D0. The
 * result is kept at S1+60 and cross-linked with S1 before func_8009F530 runs. No frame is
 * allocated, yet 0x28 bytes are unwound, so S1 to S4 must be set and RA and S0 to S4 already saved
 * on the stack on entry.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800535C4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x800E0000u;
        c.V0 = 0x80050000u;
        c.V0 += 0x238C;
        // 0x800E0000 minus 0x790C is 0x800D86F4, which is S0+12 once S0 is set below, so this word
        // lands inside the block handed to func_800A48D0.
        mem.WriteU32(c.V1 - 0x790C, c.V0);
        c.RA = 0x800535D8;
        func_800A43B8(c, m);
        c.S0 = 0x51EB0000;
        c.S0 |= 0x851F;
        // A multiply-high by 0x51EB851F followed by a shift of 5 gives the quotient by 100;
        // subtracting the sign word then rounds negative values toward zero.
        long product = (long)(int)c.V0 * (long)(int)c.S0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 -= c.V1;
        // The shifts rebuild 100*q through 3q, 24q, 25q and 100q, leaving the remainder in V0:
        // 12345 gives 45, stored as 77.
        c.V1 = c.A0 << 1;
        c.V1 += c.A0;
        c.V1 <<= 3;
        c.V1 += c.A0;
        c.V1 <<= 2;
        c.V0 -= c.V1;
        c.V0 += 0x20;
        mem.WriteU8(c.S1 + 5, (byte)c.V0);
        c.RA = 0x80053618;
        func_800A43B8(c, m);
        product = (long)(int)c.V0 * (long)(int)c.S0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 1;
        c.V1 += c.A0;
        c.V1 <<= 3;
        c.V1 += c.A0;
        c.V1 <<= 2;
        c.V0 -= c.V1;
        c.V0++;
        mem.WriteU8(c.S1 + 6, (byte)c.V0);
        c.RA = 0x80053650;
        func_800A43B8(c, m);
        c.V1 = 0x2AAA0000;
        c.V1 |= 0xAAAB;
        // 0x2AAAAAAB with no shift gives the quotient by 6, and the six-fold product below leaves
        // the remainder: 17 gives q 2, remainder 5, stored as 7.
        product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = 0x2E;
        c.A0 = (uint)((int)c.V0 >> 31);
        mem.WriteU8(c.S1 + 59, (byte)c.V1);
        c.T0 = c.HI;
        c.A0 = c.T0 - c.A0;
        c.V1 = c.A0 << 1;
        c.V1 += c.A0;
        c.V1 <<= 1;
        c.V0 -= c.V1;
        c.V0 += 2;
        mem.WriteU8(c.S1 + 7, (byte)c.V0);
        c.V0 = 0x800E0000u;
        c.V1 = mem.ReadU16(c.S2 + 4);
        c.S0 = c.V0 - 31000;
        mem.WriteU16(c.S0 + 30, (ushort)c.V1);
        c.RA = 0x80053948;
        func_800A43B8(c, m);
        c.A0 = mem.ReadU8(c.S3 + 2);
        c.V1 = c.A0 >> 3;
        // The divisor is the byte at S3+2 shifted right by 3. For bytes below 8 it is zero, no
        // division runs, and HI keeps the value it held on return from func_800A43B8.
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
        // A byte of 40 gives divisor 5, so a return of 123 stores 40 plus 3, which is 43, at
        // S0+34.
        c.A0 += c.V1;
        mem.WriteU16(c.S0 + 34, (ushort)c.A0);
        c.V0 = mem.ReadU8(c.S3 + 1);
        mem.WriteU16(c.S0 + 32, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S3 + 4);
        mem.WriteU32(c.S0 + 40, c.V0);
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
        c.RA = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }
}
