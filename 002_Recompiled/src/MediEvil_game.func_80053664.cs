/*
 * Sets up the record at S1 the same way as func_800535C4, except that 0x800523D4 goes to the word
 * at 0x800D86F4 and 0x2C goes to byte 59. Bytes 5 and 6 take func_800A43B8 results mod 100 plus 32
 * and mod 100 plus 1, and byte 7 takes one mod 6 plus 2. Fields of the S2 and S3 records are
 * copied into the block at 0x800D86E8 before func_800A48D0 is called on it. Entry needs S1 to S4
 * set and a 0x28-byte frame already holding RA and S0 to S4, because only the unwinding happens
 * here.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80053664(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x800E0000u;
        c.V0 = 0x80050000u;
        c.V0 += 0x23D4;
        mem.WriteU32(c.V1 - 0x790C, c.V0);
        c.RA = 0x80053678;
        func_800A43B8(c, m);
        c.S0 = 0x51EB0000;
        c.S0 |= 0x851F;
        // Negative returns keep their sign. For -150 the multiply-high and shift give -2, and
        // subtracting the sign word -1 yields -1. The remainder is then -50, and byte 5 gets -18,
        // stored as 0xEE.
        long product = (long)(int)c.V0 * (long)(int)c.S0;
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
        c.V0 += 0x20;
        mem.WriteU8(c.S1 + 5, (byte)c.V0);
        c.RA = 0x800536B8;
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
        c.RA = 0x800536F0;
        func_800A43B8(c, m);
        c.V1 = 0x2AAA0000;
        c.V1 |= 0xAAAB;
        product = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        // Byte 59 gets the fixed value 0x2C here, while V0 mod 6 plus 2 below ranges from 2 to 7
        // for non-negative returns.
        c.V1 = 0x2C;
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
        // 31000 is 0x7918, so S0 becomes 0x800D86E8, the same address passed in A0 to
        // func_800A48D0.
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
        // A non-zero byte at S2+3 takes priority; only when it is zero does the byte at S3 fill
        // S0+28.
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
        // Bit 0x2 of the flag half-word at S1 picks S4 over the fixed address 0x800F39A4 as the
        // second argument, and A3 is 0x800ED9C4 either way.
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
        // func_80053A88 runs only when bit 0x10 of that flag half-word is set, and it receives S1
        // in A0.
        if (c.V0 != 0u) {
            c.A0 = c.S1;
            c.RA = 0x80053A04;
            func_80053A88(c, m);
        }
        c.V0 = mem.ReadU32(c.S1 + 60);
        c.A1 = mem.ReadU32(c.GP + 0x5E0);
        // S1+64 receives the word at offset 44 of the object returned by func_800A48D0, and offset
        // 60 of that word's target is pointed back at S1.
        c.V0 = mem.ReadU32(c.V0 + 44);
        mem.WriteU32(c.S1 + 64, c.V0);
        mem.WriteU32(c.V0 + 60, c.S1);
        c.A0 = mem.ReadU32(c.S1 + 60);
        c.A2 = 0;
        c.RA = 0x80053A28;
        func_8009F530(c, m);
        // Restores the registers saved in the frame built before entry and releases its 0x28
        // bytes, so the RA values set before each call are replaced here.
        c.RA = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }
}
