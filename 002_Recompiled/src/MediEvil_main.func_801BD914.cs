/*
 * Sends the byte in A1 and records the received byte in the object passed in A0. It uses the same
 * buffer (+0x3C), index (+0x44) and count (+0x45) as func_801BD704, with its own waits. The wait
 * for bit 0x80 is bounded by comparing the halfword at 0x1F801120 with the start value and limit
 * that func_801BD704 stored. Both must therefore have been set before this runs. The method
 * returns the received byte, or -2 when the bound is reached.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BD914(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x28;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = c.A1;
        mem.WriteU32(c.SP + 0x20, c.RA);
        mem.WriteU32(c.SP + 0x18, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        // S1 is picked as in func_801BD704: 0x22 when the first buffer byte has a high nibble of 8
        // and the index is 9 or more, otherwise 0x88.
        c.V0 = mem.ReadU32(c.S0 + 0x003C);
        c.V0 = mem.ReadU8(c.V0);
        c.V1 = 0x8;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (c.V0 != c.V1) {
            c.S1 = 0x88;
        } else {
            c.S1 = 0x88;
            c.V0 = mem.ReadU8(c.S0 + 0x44);
            c.V0 = (uint)(c.V0 < 9 ? 1 : 0);
            if (c.V0 == 0) {
                c.S1 = 0x22;
            }
        }
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x0490);
        // loop_1:
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.V1 + 0x04);
            c.V0 &= 0x2;
        } while (c.V0 == 0);
        c.A0 = 0x190;
        c.RA = 0x801BD990;
        func_801BFE90(c, m);
        c.A0 = 0x801D_0000;
        c.A0 = mem.ReadU32(c.A0 + 0x0490);
        c.V0 = mem.ReadU8(c.A0);
        c.V1 = mem.ReadU8(c.S0 + 0x44);
        // With a nonzero index, S1 goes into +0x0E. At index 0 the received byte itself decides: a
        // high nibble of 8 writes 0x22, anything else writes S1.
        if (c.V1 != 0) {
            c.S2 = c.V0 & 0xFF;
            mem.WriteU16(c.A0 + 0x0E, (ushort)c.S1);
        } else {
            c.S2 = c.V0 & 0xFF;
            c.V1 = (uint)((int)c.S2 >> 4);
            c.V0 = 0x8;
            if (c.V1 == c.V0) {
                c.V0 = 0x22;
                mem.WriteU16(c.A0 + 0x0E, (ushort)c.V0);
            } else {
                c.V0 = 0x22;
                mem.WriteU16(c.A0 + 0x0E, (ushort)c.S1);
            }
        }
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x048C);
        c.V0 = mem.ReadU32(c.V1);
        c.V0 &= 0x80;
        if (c.V0 == 0) {
            // Values are loaded once before the loop: the start value (0x801D4FD0), the limit
            // (0x801D4FD4) and the addresses of three halfwords at 0x1F801120, 0x1F801124 and
            // 0x1F801128.
            c.T1 = 0x1F80_0000;
            c.T1 |= 0x1120;
            c.A2 = 0x1F80_0000;
            c.A2 |= 0x1128;
            c.T2 = 0x10000;
            c.T0 = 0x1F80_0000;
            c.T0 |= 0x1124;
            c.A3 = c.V1;
            c.A0 = 0x801D_0000;
            c.A0 = mem.ReadU32(c.A0 + 0x4FD0);
            c.A1 = 0x801D_0000;
            c.A1 = mem.ReadU32(c.A1 + 0x4FD4);
            // loop_5:
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.T1);
                c.V1 = c.V0 & 0xFFFF;
                c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                // A reading below the start is treated as having wrapped. It has the halfword at
                // 0x1F801128 added, or 0x10000 when that halfword is 0. For example, start 0xFFF0
                // and reading 0x0010 give 0x10010, a difference of 0x20.
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU16(c.A2);
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.A2);
                        c.V1 = c.V0 + c.V1;
                    } else {
                        c.V1 += c.T2;
                    }
                }
                c.V0 = mem.ReadU16(c.T0);
                c.V0 &= 0x200;
                // When bit 0x200 of the halfword at 0x1F801124 is clear, the difference is divided
                // by 8. In the example, 0x20 becomes 4, still below the limit of 0x1AE, so the
                // wait goes on.
                if (c.V0 == 0) {
                    c.V0 = c.V1 - c.A0;
                    c.V0 >>= 3;
                } else {
                    c.V0 = c.V1 - c.A0;
                }
                // The comparison is unsigned. Once the difference reaches the limit, the method
                // returns -2 (0xFFFFFFFE) without sending or storing anything.
                c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0xFFFFFFFE;
                    goto EPILOGUE;
                }
                c.V0 = 0xFFFFFFFE;
                c.V0 = mem.ReadU32(c.A3);
                c.V0 &= 0x80;
            } while (c.V0 == 0);
        }
        // When the byte at S0+0xE8 is not 8 and the step counter at 0x801D0470 is 2, the method
        // calls func_801BFE90(0x3C) and then spins until func_801BFEB0 returns nonzero, before
        // sending.
        c.V1 = mem.ReadU8(c.S0 + 0xE8);
        c.V0 = 0x8;
        if (c.V1 == c.V0) {
            c.V0 = 0x2;
        } else {
            c.V0 = 0x2;
            c.V1 = 0x801D_0000;
            c.V1 = mem.ReadU32(c.V1 + 0x0470);
            if (c.V1 == c.V0) {
                c.A0 = 0x3C;
                c.RA = 0x801BDAD0;
                func_801BFE90(c, m);
                // loop_7:
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x801BDAD8;
                    func_801BFEB0(c, m);
                } while (c.V0 == 0);
            }
        }
        c.V0 = 0x801D_0000;
        c.V0 = mem.ReadU32(c.V0 + 0x0490);
        mem.WriteU8(c.V0, (byte)c.S3);
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x0470);
        c.V0 = 0x3;
        // At step 3, a received byte of 0x80 also stores 0xFFFFFF7F into the word at *(0x801D048C)
        // and ORs 0x10 into +0x0A.
        if (c.V1 != c.V0) {
            c.V0 = 0x80;
        } else {
            c.V0 = 0x80;
            if (c.S2 != c.V0) {
                c.V0 = 0xFFFFFF7F;
            } else {
                c.V0 = 0xFFFFFF7F;
                c.V1 = 0x801D_0000;
                c.V1 = mem.ReadU32(c.V1 + 0x048C);
                c.A0 = 0x801D_0000;
                c.A0 = mem.ReadU32(c.A0 + 0x0490);
                mem.WriteU32(c.V1, c.V0);
                c.V0 = mem.ReadU16(c.A0 + 0x0A);
                c.V0 |= 0x10;
                mem.WriteU16(c.A0 + 0x0A, (ushort)c.V0);
            }
        }
        c.V0 = mem.ReadU8(c.S0 + 0x45);
        c.V1 = mem.ReadU8(c.S0 + 0x44);
        c.V0 += 1;
        mem.WriteU8(c.S0 + 0x45, (byte)c.V0);
        c.V0 = 0xFF;
        // An index of 0xFF, which func_801BD704's negative-A1 path sets, skips the buffer store.
        // The byte increment then wraps the index to 0, so the next byte lands at buffer[0].
        if (c.V1 != c.V0) {
            c.V1 = mem.ReadU8(c.S0 + 0x44);
            c.V0 = mem.ReadU32(c.S0 + 0x3C);
            c.V0 += c.V1;
            mem.WriteU8(c.V0, (byte)c.S2);
        }
        c.V1 = mem.ReadU8(c.S0 + 0x44);
        c.V0 = c.S2;
        c.V1 += 1;
        mem.WriteU8(c.S0 + 0x44, (byte)c.V1);
        EPILOGUE:
        c.RA = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }
}
