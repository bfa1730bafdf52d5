/*
 * Transfers one byte through the block at *(0x801D0490) and records it in the object passed in A0.
 * The object keeps a buffer pointer at +0x3C, a byte index at +0x44 and a byte count at +0x45. A
 * negative A1 starts a new exchange: the index is set to 0xFF, the count to 1, and ~A1 is written.
 * Any other A1 is sent as a byte and the previous received byte is stored. The method also records
 * the values at 0x801D4FD0 and 0x801D4FD4 that func_801BD914 reads later.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BD704(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x28;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = c.A1;
        mem.WriteU32(c.SP + 0x20, c.RA);
        mem.WriteU32(c.SP + 0x18, c.S2);
        // Only the negative branch ends early, and it returns the byte read from the block before
        // any waiting.
        if ((int)c.S3 >= 0) {
            mem.WriteU32(c.SP + 0x14, c.S1);
        } else {
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.V0 = 0x801D_0000;
            c.V0 = mem.ReadU32(c.V0 + 0x0490);
            c.V1 = mem.ReadU32(c.S0 + 0x40);
            c.A0 = mem.ReadU8(c.V0);
            c.V0 = 0xFF;
            mem.WriteU8(c.S0 + 0x44, (byte)c.V0);
            c.V0 = 0x1;
            mem.WriteU8(c.S0 + 0x45, (byte)c.V0);
            // The byte written is the complement of A1: for example, -2 (0xFFFFFFFE) gives 1. It
            // goes both to the buffer that S0+0x40 points to and, after the waits, to the block.
            c.V0 = ~(0u | c.S3);
            mem.WriteU8(c.V1, (byte)c.V0);
            c.V1 = 0x801D_0000;
            c.V1 = mem.ReadU32(c.V1 + 0x0490);
            c.V0 = mem.ReadU16(c.V1 + 0x04);
            c.V0 &= 0x1;
            // First waits for bit 0x1 of +0x04, then for func_801BFEB0 to return nonzero. Neither
            // wait has another exit.
            if (c.V0 != 0) {
                c.S2 = c.A0 & 0xFF;
            } else {
                c.S2 = c.A0 & 0xFF;
                // loop_4:
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.V1 + 0x04);
                    c.V0 &= 0x1;
                } while (c.V0 == 0);
            }
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x801BD78C;
                func_801BFEB0(c, m);
                if (c.V0 != 0) {
                    break;
                }
                c.V0 = ~(0u | c.S3);
            } while (true);
            c.V0 = ~(0u | c.S3);
            c.V1 = 0x801D_0000;
            c.V1 = mem.ReadU32(c.V1 + 0x0490);
            mem.WriteU8(c.V1, (byte)c.V0);
            c.V0 = c.S2;
            goto EPILOGUE;
        }
        // S1 is 0x88 unless the first buffer byte has a high nibble of 8 and the index is at least
        // 9. For example, byte 0x85 with index 9 gives 0x22. S1 goes into +0x0E of the block.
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
        c.V0 = 0x1F80_0000;
        c.V0 |= 0x1120;
        c.A1 = 0x801D_0000;
        c.A1 = mem.ReadU32(c.A1 + 0x0490);
        // The halfword at 0x1F801120 is saved at 0x801D4FD0, and the limit 0x1AE at 0x801D4FD4.
        // func_801BD914 compares against both of these.
        c.A0 = mem.ReadU16(c.V0);
        c.V1 = mem.ReadU16(c.A1 + 0x04);
        c.V0 = 0x1AE;
        c.At = 0x801D_0000;
        mem.WriteU32(c.At + 0x4FD4, c.V0);
        c.At = 0x801D_0000;
        mem.WriteU32(c.At + 0x4FD0, c.A0);
        c.V1 &= 0x2;
        if (c.V1 != 0) {
            c.V1 = c.A1;
        } else {
            c.V1 = c.A1;
            // loop_9:
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 + 0x04);
                c.V0 &= 0x2;
            } while (c.V0 == 0);
        }
        c.V0 = 0x801D_0000;
        c.V0 = mem.ReadU32(c.V0 + 0x0490);
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x048C);
        // The received byte is read from the block before S1 is written and before this call's
        // byte is sent. It becomes the return value and the byte stored in the buffer.
        c.A0 = mem.ReadU8(c.V0);
        mem.WriteU16(c.V0 + 0x0E, (ushort)c.S1);
        c.V0 = mem.ReadU32(c.V1);
        c.V0 &= 0x80;
        // Waits for bit 0x80 of the word at *(0x801D048C). If func_801BFEB0 returns nonzero first,
        // the method returns -20 (0xFFFFFFEC) without sending and without updating the buffer.
        if (c.V0 != 0) {
            c.S2 = c.A0 & 0xFF;
        } else {
            c.S2 = c.A0 & 0xFF;
            // loop_10:
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x801BD860;
                func_801BFEB0(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0xFFFFFFEC;
                    goto EPILOGUE;
                }
                c.V0 = 0xFFFFFFEC;
                c.V0 = 0x801D_0000;
                c.V0 = mem.ReadU32(c.V0 + 0x048C);
                c.V0 = mem.ReadU32(c.V0);
                c.V0 &= 0x80;
            } while (c.V0 == 0);
        }
        c.V0 = 0x801D_0000;
        c.V0 = mem.ReadU32(c.V0 + 0x0490);
        mem.WriteU8(c.V0, (byte)c.S3);
        c.V0 = 0x22;
        // When S1 is 0x22, 0xFFFFFF7F is stored into the word at *(0x801D048C), and 0x10 is ORed
        // into +0x0A.
        if (c.S1 != c.V0) {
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
        // The count at +0x45 is incremented and the byte is stored at buffer + index. The index is
        // then incremented as a byte, so 0xFF wraps to 0.
        c.V0 = mem.ReadU8(c.S0 + 0x45);
        c.A0 = mem.ReadU8(c.S0 + 0x44);
        c.V1 = mem.ReadU32(c.S0 + 0x3C);
        c.V0 += 1;
        c.V1 += c.A0;
        mem.WriteU8(c.S0 + 0x45, (byte)c.V0);
        mem.WriteU8(c.V1, (byte)c.S2);
        c.V0 = mem.ReadU8(c.S0 + 0x44);
        c.V0 += 1;
        mem.WriteU8(c.S0 + 0x44, (byte)c.V0);
        c.V0 = c.S2;
        EPILOGUE:
        c.RA = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x28;
    }
}
