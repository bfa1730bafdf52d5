/*
 * Three routines work on emulated console memory through a shared CpuContext whose fields act as
 * CPU registers, and each routine saves and restores what it clobbers on the emulated stack at SP.
 * func_800BD7D4 takes a slot index in A0 and builds a pair of 16-bit levels from bytes near
 * 0x800F6E80 and from a 176-byte record selected by the halfword at 0x800F6E90. It stores the pair
 * in the slot's 16-byte entry and updates bitmask halfwords near 0x800F7F60. func_800BDD54 selects
 * a 32-byte record through the pointer at 0x800F6F34 and passes two of its bytes, with its own
 * arguments, to func_800BDDBC. func_800BDDBC turns the combined value into a table-based 16-bit
 * result, which is returned in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BD7D4(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // Opens a 0x28-byte frame; RA and S0–S3 are saved at SP+0x10..0x20 and restored from the
        // same slots before returning, so the caller's S registers survive the call to
        // func_800C2C78.
        c.SP -= 0x28;
        ps.WriteU32(c.SP + 0x1C, c.S3);
        // S3 keeps the slot index from A0 for the whole routine, and only its low byte is used
        // later.
        c.S3 = c.A0;
        c.V0 = 0x800F0000;
        // V0 is the pointer word at 0x800F6F30; the byte at offset 0x18 of the block it points to
        // is the first factor.
        c.V0 = ps.ReadU32(c.V0 + 0x6F30);
        c.T0 = 0x800F0000;
        c.T0 += 0x6E90;
        ps.WriteU32(c.SP + 0x20, c.RA);
        ps.WriteU32(c.SP + 0x18, c.S2);
        ps.WriteU32(c.SP + 0x14, c.S1);
        ps.WriteU32(c.SP + 0x10, c.S0);
        c.A0 = ps.ReadU8(c.V0 + 0x0018);
        // This is the signed byte at 0x800F6E80; T0 holds 0x800F6E90 and serves as the base for
        // the nearby bytes read below.
        c.V1 = (uint)(sbyte)ps.ReadU8(c.T0 - 0x0010);
        // The shift and subtract give A0 * 16383, so for example 2 becomes 32766.
        c.V0 = c.A0 << 14;
        c.V0 -= c.A0;
        long t18 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t18;
        c.HI = (uint)(t18 >> 32);
        c.V1 = c.LO;
        c.V0 = 0x82060000;
        c.V0 |= 0x1029;
        // Takes the signed high word, adds the original value, shifts arithmetically by 13, then
        // subtracts the sign bit, which scales V1 down with rounding toward zero for negative
        // products too.
        long t19 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t19;
        c.HI = (uint)(t19 >> 32);
        c.A0 = (uint)(sbyte)ps.ReadU8(c.T0 - 0x000A);
        c.A1 = c.HI;
        c.V0 = c.A1 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 13);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.A3 = c.V0 - c.V1;
        // The scaled value is multiplied in turn by the signed bytes at 0x800F6E86 and 0x800F6E89,
        // and LO keeps only the low 32 bits of each product.
        long t20 = (long)(int)c.A3 * (long)(int)c.A0;
        c.LO = (uint)t20;
        c.HI = (uint)(t20 >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(sbyte)ps.ReadU8(c.T0 - 0x0007);
        long t21 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t21;
        c.HI = (uint)(t21 >> 32);
        c.V0 = c.LO;
        c.V1 = 0x040C0000;
        c.V1 |= 0x2051;
        // After the unsigned high-word multiply, HI + (V0 - HI)/2 shifted right by 13 scales the
        // product into A2; the halving step keeps the sum within 32 bits.
        ulong t22 = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)t22;
        c.HI = (uint)(t22 >> 32);
        // In the halfword at 0x800F6E90, the low byte times 4 indexes a pointer table at
        // 0x800F77F4, and the sign-extended high byte selects a 176-byte record inside the block
        // it points to.
        c.A0 = ps.ReadU16(c.T0 + 0x0000);
        c.A1 = c.A0 & 0xFF;
        c.A1 = c.A1 << 2;
        c.A0 = c.A0 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        c.V1 = c.HI;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 >> 1;
        c.V1 = c.V1 + c.V0;
        c.A2 = c.V1 >> 13;
        c.V1 = c.A0 & 0xFF00;
        c.V1 = (uint)((int)c.V1 >> 8);
        // This builds 3*V1, then 12*V1, then 11*V1, and the later <<4 gives 176*V1; for example,
        // high byte 2 yields offset 352.
        c.V0 = c.V1 << 1;
        c.V0 += c.V1;
        c.V0 = c.V0 << 2;
        c.V0 -= c.V1;
        c.V1 = 0x800F0000;
        c.V1 += c.A1;
        c.V1 = ps.ReadU32(c.V1 + 0x77F4);
        c.V0 = c.V0 << 4;
        c.V1 += c.V0;
        c.V0 = 0x21;
        // When the whole halfword is exactly 0x21, the per-record factors are skipped and both
        // levels stay equal to A2.
        if (c.A0 == c.V0) {
            c.A3 = c.A2;
        } else {
            c.A3 = c.A2;
            // Otherwise A3 becomes A2 scaled by the record's halfword at +0x58 and A2 is scaled by
            // the one at +0x5A, each product reduced with the same unsigned high-word sequence and
            // a shift of 6.
            c.V0 = ps.ReadU16(c.V1 + 0x0058);
            long t23 = (long)(int)c.A2 * (long)(int)c.V0;
            c.LO = (uint)t23;
            c.HI = (uint)(t23 >> 32);
            c.V0 = c.LO;
            c.V1 = ps.ReadU16(c.V1 + 0x005A);
            long t24 = (long)(int)c.A2 * (long)(int)c.V1;
            c.LO = (uint)t24;
            c.HI = (uint)(t24 >> 32);
            c.V1 = c.LO;
            c.A0 = 0x02040000;
            c.A0 |= 0x811;
            ulong t25 = (ulong)c.V0 * (ulong)c.A0;
            c.LO = (uint)t25;
            c.HI = (uint)(t25 >> 32);
            c.A1 = c.HI;
            ulong t26 = (ulong)c.V1 * (ulong)c.A0;
            c.LO = (uint)t26;
            c.HI = (uint)(t26 >> 32);
            c.V0 = c.V0 - c.A1;
            c.V0 = c.V0 >> 1;
            c.A1 = c.A1 + c.V0;
            c.A3 = c.A1 >> 6;
            c.A0 = c.HI;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 >> 1;
            c.A0 = c.A0 + c.V1;
            c.A2 = c.A0 >> 6;
        }
        // The signed byte at 0x800F6E8A is compared unsigned against 0x40, so a negative byte
        // takes the path for 0x40 and above.
        c.A0 = (uint)(sbyte)ps.ReadU8(c.T0 - 0x0006);
        c.V0 = (uint)(c.A0 < 0x40 ? 1 : 0);
        // From 0x40 up, this product is discarded and control falls through so that S2 is scaled
        // by 0x7F minus the byte while S1 keeps A2. Below 0x40, S1 is A2 scaled by the byte and S2
        // keeps A3. Byte 0 makes S1 zero and byte 0x7F makes S2 zero.
        if (c.V0 == 0) {
            long t27 = (long)(int)c.A2 * (long)(int)c.A0;
            c.LO = (uint)t27;
            c.HI = (uint)(t27 >> 32);
        } else {
            long t28 = (long)(int)c.A2 * (long)(int)c.A0;
            c.LO = (uint)t28;
            c.HI = (uint)(t28 >> 32);
            c.V0 = c.LO;
            c.V1 = 0x04100000;
            c.V1 |= 0x4105;
            ulong t29 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)t29;
            c.HI = (uint)(t29 >> 32);
            c.S2 = c.A3;
            c.V1 = c.HI;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 >> 1;
            c.V1 = c.V1 + c.V0;
            c.S1 = c.V1 >> 5;
            goto L0;
        }
        c.V0 = 0x7F;
        c.V0 = c.V0 - c.A0;
        long t30 = (long)(int)c.A3 * (long)(int)c.V0;
        c.LO = (uint)t30;
        c.HI = (uint)(t30 >> 32);
        c.V0 = c.LO;
        c.V1 = 0x04100000;
        c.V1 |= 0x4105;
        ulong t31 = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)t31;
        c.HI = (uint)(t31 >> 32);
        c.S1 = c.A2;
        c.V1 = c.HI;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 >> 1;
        c.V1 = c.V1 + c.V0;
        c.S2 = c.V1 >> 5;
        // The same split repeats with the bytes at 0x800F6E87 and then 0x800F6E81, now scaling the
        // running S1 or S2, so the three factors compound.
        L0:
        c.A0 = 0x800F0000;
        c.A0 = (uint)(sbyte)ps.ReadU8(c.A0 + 0x6E87);
        c.V0 = (uint)(c.A0 < 0x40 ? 1 : 0);
        if (c.V0 == 0) {
            long t32 = (long)(int)c.S1 * (long)(int)c.A0;
            c.LO = (uint)t32;
            c.HI = (uint)(t32 >> 32);
        } else {
            long t33 = (long)(int)c.S1 * (long)(int)c.A0;
            c.LO = (uint)t33;
            c.HI = (uint)(t33 >> 32);
            c.V0 = c.LO;
            c.V1 = 0x04100000;
            c.V1 |= 0x4105;
            ulong t34 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)t34;
            c.HI = (uint)(t34 >> 32);
            c.V1 = c.HI;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 >> 1;
            c.V1 = c.V1 + c.V0;
            c.S1 = c.V1 >> 5;
            goto L1;
        }
        c.V0 = 0x7F;
        c.V0 = c.V0 - c.A0;
        long t35 = (long)(int)c.S2 * (long)(int)c.V0;
        c.LO = (uint)t35;
        c.HI = (uint)(t35 >> 32);
        c.V0 = c.LO;
        c.V1 = 0x04100000;
        c.V1 |= 0x4105;
        ulong t36 = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)t36;
        c.HI = (uint)(t36 >> 32);
        c.V1 = c.HI;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 >> 1;
        c.V1 = c.V1 + c.V0;
        c.S2 = c.V1 >> 5;
        L1:
        c.A0 = 0x800F0000;
        c.A0 = (uint)(sbyte)ps.ReadU8(c.A0 + 0x6E81);
        c.V0 = (uint)(c.A0 < 0x40 ? 1 : 0);
        if (c.V0 == 0) {
            long t37 = (long)(int)c.A0 * (long)(int)c.S1;
            c.LO = (uint)t37;
            c.HI = (uint)(t37 >> 32);
        } else {
            long t38 = (long)(int)c.A0 * (long)(int)c.S1;
            c.LO = (uint)t38;
            c.HI = (uint)(t38 >> 32);
            c.V0 = c.LO;
            c.V1 = 0x04100000;
            c.V1 |= 0x4105;
            ulong t39 = (ulong)c.V0 * (ulong)c.V1;
            c.LO = (uint)t39;
            c.HI = (uint)(t39 >> 32);
            c.V1 = c.HI;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 >> 1;
            c.V1 = c.V1 + c.V0;
            c.S1 = c.V1 >> 5;
            goto L2;
        }
        c.V0 = 0x7F;
        c.V0 = c.V0 - c.A0;
        long t40 = (long)(int)c.S2 * (long)(int)c.V0;
        c.LO = (uint)t40;
        c.HI = (uint)(t40 >> 32);
        c.V0 = c.LO;
        c.V1 = 0x04100000;
        c.V1 |= 0x4105;
        ulong t41 = (ulong)c.V0 * (ulong)c.V1;
        c.LO = (uint)t41;
        c.HI = (uint)(t41 >> 32);
        c.V1 = c.HI;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 >> 1;
        c.V1 = c.V1 + c.V0;
        c.S2 = c.V1 >> 5;
        L2:
        c.V1 = 0x800F0000;
        // When the halfword at 0x800F6E64 is 1, both levels become the larger of S1 and S2 by
        // unsigned compare; any other value leaves them unequal.
        c.V1 = (uint)(short)ps.ReadU16(c.V1 + 0x6E64);
        c.V0 = 1;
        if (c.V1 != c.V0) {
            c.V0 = (uint)(c.S2 < c.S1 ? 1 : 0);
        } else {
            c.V0 = (uint)(c.S2 < c.S1 ? 1 : 0);
            if (c.V0 != 0) {
                c.S2 = c.S1;
            } else {
                c.S1 = c.S2;
            }
        }
        c.A2 = 0x800F0000;
        c.A2 = c.A2 + 0x6E90;
        c.V1 = (uint)(short)ps.ReadU16(c.A2 + 0x0000);
        c.V0 = 0x21;
        // Unless the halfword at 0x800F6E90 is 0x21, each level is squared and then scaled down by
        // the high-word sequence with a shift of 13.
        if (c.V1 == c.V0) {
            long t42 = (long)(int)c.S2 * (long)(int)c.S2;
            c.LO = (uint)t42;
            c.HI = (uint)(t42 >> 32);
        } else {
            long t43 = (long)(int)c.S2 * (long)(int)c.S2;
            c.LO = (uint)t43;
            c.HI = (uint)(t43 >> 32);
            c.A0 = c.LO;
            long t44 = (long)(int)c.S1 * (long)(int)c.S1;
            c.LO = (uint)t44;
            c.HI = (uint)(t44 >> 32);
            c.A1 = c.LO;
            c.V0 = 0x40000;
            c.V0 |= 0x11;
            ulong t45 = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)t45;
            c.HI = (uint)(t45 >> 32);
            c.V1 = c.HI;
            ulong t46 = (ulong)c.A1 * (ulong)c.V0;
            c.LO = (uint)t46;
            c.HI = (uint)(t46 >> 32);
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 >> 1;
            c.V1 = c.V1 + c.A0;
            c.S2 = c.V1 >> 13;
            c.V0 = c.HI;
            c.A1 = c.A1 - c.V0;
            c.A1 = c.A1 >> 1;
            c.V0 = c.V0 + c.A1;
            c.S1 = c.V0 >> 13;
        }
        // The argument for func_800C2C78 is the signed byte at 0x800F6E7E minus the one at
        // 0x800F6E8C, wrapped into 0..63 by the mask; for example, 5 - 10 = -5 becomes 59.
        c.A0 = (uint)(sbyte)ps.ReadU8(c.A2 - 0x0012);
        c.V0 = (uint)(sbyte)ps.ReadU8(c.A2 - 0x0004);
        c.A0 = c.A0 - c.V0;
        c.A0 = c.A0 & 0x3F;
        c.RA = 0x800BDB24;
        func_800C2C78(c, m);
        // S0 is the low byte of the slot index. Each slot owns 16 bytes from 0x800F7874, with S2
        // at +0 and S1 at +2, plus a flag byte at 0x800F79F8 + index whose two low bits are set.
        c.S0 = c.S3 & 0xFF;
        c.V1 = c.S0 << 4;
        c.At = 0x800F0000;
        c.At += c.V1;
        ps.WriteU16(c.At + 0x7876, (ushort)(c.S1));
        c.V0 = 0x800F0000;
        c.V0 += c.S0;
        c.V0 = ps.ReadU8(c.V0 + 0x79F8);
        c.At = 0x800F0000;
        c.At += c.V1;
        ps.WriteU16(c.At + 0x7874, (ushort)(c.S2));
        c.V0 = c.V0 | 3;
        c.At = 0x800F0000;
        c.At += c.S0;
        ps.WriteU8(c.At + 0x79F8, (byte)c.V0);
        // Index 0..15 sets bit index in A3 and clears A2, while 16 and above sets bit index-16 in
        // A2; for example, index 18 gives A2 = 4. A3 and A2 are later written to separate
        // halfwords.
        c.V0 = (uint)(c.S0 < 0x10 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.A3 = c.V0 << ((int)c.S0);
            c.A2 = 0;
            goto L3;
        }
        c.A3 = 0;
        c.V1 = c.S0 - 0x10;
        c.A2 = c.V0 << ((int)c.V1);
        L3:
        c.V1 = c.S3 & 0xFF;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 1;
        c.A0 = 0x800F0000;
        c.A0 = (uint)(sbyte)ps.ReadU8(c.A0 + 0x6F48);
        c.V1 = 0xA;
        c.At = 0x800F0000;
        c.At += c.V0;
        ps.WriteU16(c.At + 0x7A54, (ushort)(c.V1));
        // For each i below the signed count at 0x800F6F48 whose bit in the word at 0x800ECAA4 is
        // clear, the byte at 0x800F7A6D + i*54 is reduced to its bit 0. A count of zero or less
        // skips the loop.
        if ((int)c.A0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            c.T0 = 1;
            c.V0 = c.A1 << 16;
            // The count is re-read on each pass, i is kept as a sign-extended 16-bit value, and
            // Interrupts.Poll is called on every iteration.
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = (uint)((int)c.V0 >> 16);
                c.V0 = 0x800F0000;
                c.V0 = ps.ReadU32(c.V0 - 0x355C);
                c.V1 = c.T0 << ((int)c.A0);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                    c.V0 = c.A1 + 1;
                } else {
                    c.V0 = c.A1 + 1;
                    c.V0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = 0x800F0000;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = ps.ReadU8(c.V1 + 0x7A6D);
                    c.V1 = c.V1 & 1;
                    c.At = 0x800F0000;
                    c.At += c.V0;
                    ps.WriteU8(c.At + 0x7A6D, (byte)c.V1);
                    c.V0 = c.A1 + 1;
                }
                c.A1 = c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = 0x800F0000;
                c.V1 = (uint)(sbyte)ps.ReadU8(c.V1 + 0x6F48);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = c.A1 << 16;
            }
            c.V0 = c.A1 << 16;
        }
        c.V1 = c.S3 & 0xFF;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 1;
        c.V1 = 2;
        c.At = 0x800F0000;
        c.At += c.V0;
        // This store runs after the loop, so this slot's byte ends as 2 even if the loop masked
        // it.
        ps.WriteU8(c.At + 0x7A6D, (byte)c.V1);
        c.V1 = 0x800F0000;
        c.V1 = ps.ReadU16(c.V1 + 0x7F70);
        c.A0 = 0x800F0000;
        c.A0 = ps.ReadU16(c.A0 + 0x7F74);
        c.V0 = 0x800F0000;
        c.V0 = ps.ReadU16(c.V0 + 0x7F68);
        // The slot's bits are ORed into the halfwords at 0x800F7F70 and 0x800F7F74. The complement
        // of each whole updated value, not just the new bit, then clears all those bits from
        // 0x800F7F68 and 0x800F7F6C.
        c.V1 = c.V1 | c.A3;
        c.A0 = c.A0 | c.A2;
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F70, (ushort)(c.V1));
        c.V1 = ~(0 | c.V1);
        c.V0 = c.V0 & c.V1;
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F74, (ushort)(c.A0));
        c.A0 = ~(0 | c.A0);
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F68, (ushort)(c.V0));
        c.V0 = 0x800F0000;
        c.V0 = ps.ReadU16(c.V0 + 0x7F6C);
        c.V1 = 0x800F0000;
        c.V1 = ps.ReadU8(c.V1 + 0x6E8E);
        c.V0 = c.V0 & c.A0;
        c.V1 = c.V1 & 4;
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F6C, (ushort)(c.V0));
        // Bit 2 of the byte at 0x800F6E8E decides whether the slot's bits are set or cleared in
        // the halfwords at 0x800F7F60 and 0x800F7F64.
        if (c.V1 == 0) {
            c.V1 = ~(0 | c.A3);
        } else {
            c.V1 = ~(0 | c.A3);
            c.V0 = 0x800F0000;
            c.V0 = ps.ReadU16(c.V0 + 0x7F60);
            c.V1 = 0x800F0000;
            c.V1 = ps.ReadU16(c.V1 + 0x7F64);
            c.V0 = c.V0 | c.A3;
            c.V1 = c.V1 | c.A2;
            c.At = 0x800F0000;
            ps.WriteU16(c.At + 0x7F60, (ushort)(c.V0));
            c.At = 0x800F0000;
            ps.WriteU16(c.At + 0x7F64, (ushort)(c.V1));
            goto L5;
        }
        c.V0 = 0x800F0000;
        c.V0 = ps.ReadU16(c.V0 + 0x7F60);
        c.V0 = c.V0 & c.V1;
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F60, (ushort)(c.V0));
        c.V0 = 0x800F0000;
        c.V0 = ps.ReadU16(c.V0 + 0x7F64);
        c.V1 = ~(0 | c.A2);
        c.V0 = c.V0 & c.V1;
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F64, (ushort)(c.V0));
        L5:
        c.At = 0x800F0000;
        // Unlike the masks above, these halfwords are overwritten and end up holding only this
        // slot's bit.
        ps.WriteU16(c.At + 0x7F78, (ushort)(c.A3));
        c.At = 0x800F0000;
        ps.WriteU16(c.At + 0x7F7C, (ushort)(c.A2));
        c.RA = ps.ReadU32(c.SP + 0x20);
        c.S3 = ps.ReadU32(c.SP + 0x1C);
        c.S2 = ps.ReadU32(c.SP + 0x18);
        c.S1 = ps.ReadU32(c.SP + 0x14);
        c.S0 = ps.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BDD54(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // The 0x18-byte frame only keeps RA across the call; A0 and A1 are sign-extended from
        // their low 16 bits.
        c.SP -= 0x18;
        c.V1 = 0x800F0000;
        c.V1 += 0x6E83;
        c.A0 = c.A0 << 16;
        c.A1 = c.A1 << 16;
        c.A0 = (uint)((int)c.A0 >> 16);
        ps.WriteU32(c.SP + 0x10, c.RA);
        // The record index is the signed byte at 0x800F6E83 times 16 plus the sign-extended byte
        // at 0x800F6E88, wrapped to 16 bits. Shifting left 16 and arithmetically right 11
        // multiplies it by 32, so 1*16 + 2 = 18 becomes offset 576.
        c.V0 = ps.ReadU8(c.V1 + 0x0005);
        c.V1 = (uint)(sbyte)ps.ReadU8(c.V1 + 0x0000);
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        c.V1 = c.V1 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 16;
        c.V1 = 0x800F0000;
        // The offset is added to the pointer word at 0x800F6F34, and bytes +4 and +5 of the chosen
        // record become A2 and A3 for func_800BDDBC.
        c.V1 = ps.ReadU32(c.V1 + 0x6F34);
        c.V0 = (uint)((int)c.V0 >> 11);
        c.V0 = c.V0 + c.V1;
        c.A2 = ps.ReadU8(c.V0 + 0x0004);
        c.A3 = ps.ReadU8(c.V0 + 0x0005);
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 0x800BDDAC;
        func_800BDDBC(c, m);
        c.RA = ps.ReadU32(c.SP + 0x10);
        // Only the low 16 bits of func_800BDDBC's result are returned in V0.
        c.V0 = c.V0 & 0xFFFF;
        c.SP = c.SP + 0x18;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BDDBC(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // The low byte of A3 plus A1 forms a signed 16-bit value, which is split into quotient and
        // remainder by 128; the 0x7F bias before the arithmetic shift makes negative values round
        // toward zero.
        c.A3 = c.A3 & 0xFF;
        c.A3 = c.A3 + c.A1;
        c.A3 = c.A3 << 16;
        c.A3 = (uint)((int)c.A3 >> 16);
        if ((int)c.A3 >= 0) {
            c.V1 = c.A3;
        } else {
            c.V1 = c.A3;
            c.V1 = c.A3 + 0x7F;
        }
        c.V1 = (uint)((int)c.V1 >> 7);
        // A0 gains the quotient and loses the low byte of A2; for example, A0=60, A2=0, A3 byte
        // 0x40 and A1=0x50 give 144, quotient 1, remainder 16 and A0 = 61.
        c.A0 = c.A0 + c.V1;
        c.V0 = c.A2 & 0xFF;
        c.A0 = c.A0 - c.V0;
        c.A1 = c.A0;
        c.V1 = c.V1 << 7;
        c.A3 = c.A3 - c.V1;
        c.V0 = c.A3 << 16;
        // A negative remainder is moved into 0..127 by adding 128 and borrowing 1 from A0, so -5
        // becomes 123 with A1 = A0 - 1. T0 ends as the fine index 0..127.
        if ((int)c.V0 >= 0) {
            c.T0 = c.A3;
        } else {
            c.T0 = c.A3;
            c.V0 = c.A3 + 0x80;
            c.T0 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            if ((int)c.V0 >= 0) {
                c.A0 = c.A0 - 1;
            } else {
                c.A0 = c.A0 - 1;
                c.V0 = c.V0 + 0x7F;
            }
            c.V0 = (uint)((int)c.V0 >> 7);
            c.A1 = c.A0 + c.V0;
        }
        // This splits A1 by 12: V1 is the quotient rounded toward zero, and A0 minus 12*V1 (built
        // as (V1*3)<<2) is the remainder. A2 starts as the quotient minus 2.
        c.V1 = 0x2AAA0000;
        c.V1 |= 0xAAAB;
        c.V0 = c.A1 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        long t42 = (long)(int)c.A0 * (long)(int)c.V1;
        c.LO = (uint)t42;
        c.HI = (uint)(t42 >> 32);
        c.V0 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.V1 = (uint)((int)c.T1 >> 1);
        c.V1 = c.V1 - c.V0;
        c.A2 = c.V1 - 2;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 - c.V0;
        c.V0 = c.A0 << 16;
        // A negative remainder is raised by 12 and A2 lowered by one more, so A1 lands in 0..11
        // and A2 acts as a floor; for example, -7 gives remainder 5 and A2 = -3.
        if ((int)c.V0 >= 0) {
            c.A1 = c.A0;
        } else {
            c.A1 = c.A0;
            c.A1 = c.A0 + 0xC;
            c.A2 = c.V1 - 3;
        }
        // Both indices are doubled to address halfword tables, entry A1 at 0x800ECAE4 and entry T0
        // at 0x800ECAFC, and their product shifted right 16 is the base result.
        c.V1 = c.A1 << 16;
        c.V1 = (uint)((int)c.V1 >> 15);
        c.V0 = c.T0 << 16;
        c.V0 = (uint)((int)c.V0 >> 15);
        c.At = 0x800F0000;
        c.At += c.V1;
        c.V1 = ps.ReadU16(c.At - 0x351C);
        c.At = 0x800F0000;
        c.At += c.V0;
        c.V0 = ps.ReadU16(c.At - 0x3504);
        long t44 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)t44;
        c.HI = (uint)(t44 >> 32);
        c.V0 = c.A2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.T1 = c.LO;
        // An A2 of 0 or more saturates the result to 0x3FFF. A negative A2 shifts right by -A2
        // after adding half of the lowest kept bit, rounding to nearest; for example, A2=-2 turns
        // 0x1002 into 0x401.
        if ((int)c.V0 < 0) {
            c.A1 = (uint)((int)c.T1 >> 16);
        } else {
            c.A1 = (uint)((int)c.T1 >> 16);
            c.A1 = 0x3FFF;
            goto L0;
        }
        c.A0 = 0 - c.V0;
        c.V1 = c.A0 - 1;
        c.V0 = 1;
        c.V0 = c.V0 << ((int)c.V1);
        c.A1 = c.A1 + c.V0;
        c.A1 = c.A1 >> ((int)c.A0);
        L0:
        c.V0 = c.A1 & 0xFFFF;
    }
}
