/*
 * Builds small data blocks in memory through a shared write cursor, the word at 528482304 + 16,
 * and hooks them into linked chains. func_80077BC4 builds a three-point block. func_80077E54
 * builds one of two block shapes from a table entry and returns a width. func_80078208 keeps a
 * keyed list of nodes that moves a matching node to the tail, or else allocates and fills a new
 * node and appends it. Arguments arrive in A0 to A3 and in the caller's frame from SP + 16; saved
 * registers go to the frame, and V0 carries the result.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Writes one block at the cursor. A0 and A1 are added to every output x and y. A2 sets the
    /// spread and A3 the height of three points. The first stack word, sign-extended, goes to
    /// func_800A43E8. The second stack word fills two entries of the halfword table at base + 96.
    /// The third stack word becomes the block's word at offset 12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80077BC4(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 80;
        ram.WriteU32(c.SP + 60, c.S5);
        c.S5 = c.A0;
        ram.WriteU32(c.SP + 64, c.S6);
        c.S6 = c.A1;
        ram.WriteU32(c.SP + 72, c.FP);
        c.FP = c.A2;
        ram.WriteU32(c.SP + 68, c.S7);
        c.S7 = c.A3;
        c.A3 = 3774873600;
        ram.WriteU32(c.SP + 40, c.S0);
        // After the 80-byte frame is made, the caller's stack arguments at its SP + 16, 20 and 24
        // are read at SP + 96, 100 and 104.
        c.S0 = ram.ReadU32(c.SP + 96);
        c.V0 = 2;
        ram.WriteU32(c.SP + 44, c.S1);
        c.S1 = ram.ReadU32(c.SP + 100);
        c.A2 = ram.ReadU32(c.SP + 104);
        c.V1 = 528482304;
        c.V1 = ram.ReadU32(c.V1 + 16);
        c.A3 = c.A3 | 512;
        ram.WriteU32(c.SP + 76, c.RA);
        ram.WriteU32(c.SP + 56, c.S4);
        ram.WriteU32(c.SP + 52, c.S3);
        ram.WriteU32(c.SP + 48, c.S2);
        // P is the cursor value. The word at P gets 2 and the block S2 starts at P + 4. The cursor
        // is moved to P + 4 before any call, so the callees see the updated cursor.
        ram.WriteU32(c.V1 + 0, c.V0);
        c.S4 = 528482304;
        c.S4 = ram.ReadU32(c.S4 + 16);
        c.V0 = 1;
        c.S2 = (uint)(c.S4 + 4);
        c.A0 = c.S2;
        c.A1 = (uint)(c.S4 + 12);
        c.At = 528482304;
        ram.WriteU32(c.At + 16, c.S2);
        // The byte at S2 + 15 takes 48 and overwrites the top byte of the third stack word stored
        // at S2 + 12.
        ram.WriteU8(c.S2 + 3, (byte)c.V0);
        c.V0 = 6;
        ram.WriteU8(c.S2 + 11, (byte)c.V0);
        c.V0 = 48;
        ram.WriteU32(c.S2 + 12, c.A2);
        ram.WriteU32(c.S2 + 20, (uint)0);
        ram.WriteU32(c.S2 + 28, (uint)0);
        ram.WriteU32(c.S2 + 4, c.A3);
        ram.WriteU8(c.S2 + 15, (byte)c.V0);
        c.RA = 2147974252;
        // func_800A4CBC gets the block and the block address plus 8.
        func_800A4CBC(c, m);
        c.V1 = 3774873600;
        c.V1 = c.V1 | 544;
        c.S0 = c.S0 << 16;
        c.A0 = (uint)(((int)c.S0) >> 16);
        c.S0 = 528482304;
        c.S3 = (uint)(c.S0 + 96);
        c.V0 = ram.ReadU8(c.S2 + 15);
        c.A1 = c.S3;
        // After the call, the word at S2 + 4 is replaced and bit 2 is set in the byte at S2 + 15,
        // so 48 becomes 50.
        ram.WriteU32(c.S2 + 4, c.V1);
        c.V0 = c.V0 | 2;
        ram.WriteU8(c.S2 + 15, (byte)c.V0);
        c.V0 = 4096;
        // Fills 18 bytes at base + 96 with halfwords. All are zero except offsets 0 and 8, which
        // take the low 16 bits of the second stack word, and offset 16, which takes 4096.
        ram.WriteU32(c.S0 + 96, c.V0);
        ram.WriteU32(c.S3 + 4, (uint)0);
        ram.WriteU32(c.S3 + 8, c.V0);
        ram.WriteU32(c.S3 + 12, (uint)0);
        ram.WriteU16(c.S3 + 16, (ushort)c.V0);
        ram.WriteU16(c.S0 + 96, (ushort)c.S1);
        ram.WriteU16(c.S3 + 8, (ushort)c.S1);
        c.RA = 2147974332;
        func_800A43E8(c, m);
        c.A1 = ram.ReadU32(c.GP + 1504);
        // The multiply by 1717986919 keeps the high word, shifts it by 7 and subtracts the sign.
        // That is a signed division by 320 that rounds toward zero. The halfword at offset 16 of
        // the object at GP + 1504 is scaled by 4096 first, so a value of 640 gives 8192. The table
        // entry at offset 0 is then doubled by the multiply and the shift right by 12.
        c.V1 = 1717960704;
        c.V0 = (uint)((short)ram.ReadU16(c.A1 + 16));
        c.V1 = c.V1 | 26215;
        c.V0 = c.V0 << 12;
        long prod = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)prod;
        c.HI = (uint)(prod >> 32);
        c.A0 = (uint)((short)ram.ReadU16(c.S0 + 96));
        c.V0 = (uint)(((int)c.V0) >> 31);
        c.V1 = c.HI;
        c.V1 = (uint)(((int)c.V1) >> 7);
        c.V1 = c.V1 - c.V0;
        long prod2 = (long)(int)c.A0 * (long)(int)c.V1;
        c.LO = (uint)prod2;
        c.HI = (uint)(prod2 >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(((int)c.V1) >> 12);
        ram.WriteU16(c.S0 + 96, (ushort)c.V0);
        // Adding 255 before a negative shift by 8 makes it round toward zero. The factor becomes
        // the halfword at offset 18 times 16, so 256 gives 4096 and leaves the entry at offset 8
        // unchanged.
        c.V0 = (uint)((short)ram.ReadU16(c.A1 + 18));
        c.V1 = (uint)((short)ram.ReadU16(c.S3 + 8));
        c.V0 = c.V0 << 12;
        if (((int)c.V0) >= 0) {
            c.A0 = c.S3;
        } else {
            c.A0 = c.S3;
            c.V0 = c.V0 + 255;
        }
        c.A1 = (uint)(c.SP + 16);
        c.A2 = c.A1;
        c.V0 = (uint)(((int)c.V0) >> 8);
        // The three points are (0, H/4 - H), (-W/2, H/4) and (W/2, H/4), with W from A2 and H from
        // A3 as signed 16-bit values. For W = 64 and H = 32 they are (0, -24), (-32, 8) and (32,
        // 8).
        c.A3 = c.S7 << 16;
        long prod3 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)prod3;
        c.HI = (uint)(prod3 >> 32);
        c.A3 = (uint)(((int)c.A3) >> 18);
        c.V0 = c.A3 - c.S7;
        ram.WriteU16(c.SP + 18, (ushort)c.V0);
        c.V0 = c.FP << 16;
        c.V0 = (uint)(((int)c.V0) >> 17);
        c.V1 = 0 - c.V0;
        ram.WriteU16(c.SP + 16, (ushort)0);
        ram.WriteU16(c.SP + 24, (ushort)c.V1);
        ram.WriteU16(c.SP + 26, (ushort)c.A3);
        ram.WriteU16(c.SP + 32, (ushort)c.V0);
        ram.WriteU16(c.SP + 34, (ushort)c.A3);
        c.T0 = c.LO;
        c.V0 = (uint)(((int)c.T0) >> 12);
        ram.WriteU16(c.S3 + 8, (ushort)c.V0);
        c.RA = 2147974496;
        // Each call passes the table and the same slot address as both input and output. The
        // slot's first two halfwords are then read back as the result.
        func_800A4588(c, m);
        c.A0 = c.S3;
        c.A1 = (uint)(c.SP + 24);
        c.A2 = c.A1;
        c.RA = 2147974512;
        func_800A4588(c, m);
        c.A0 = c.S3;
        c.A1 = (uint)(c.SP + 32);
        c.A2 = c.A1;
        c.RA = 2147974528;
        func_800A4588(c, m);
        // The additions keep only the low 16 bits, so the coordinates wrap instead of saturating.
        c.V0 = ram.ReadU16(c.SP + 16);
        c.V0 = c.V0 + c.S5;
        ram.WriteU16(c.S2 + 16, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.SP + 18);
        c.V0 = c.V0 + c.S6;
        ram.WriteU16(c.S2 + 18, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.SP + 24);
        c.A2 = 16711680;
        c.V0 = c.V0 + c.S5;
        ram.WriteU16(c.S2 + 24, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.SP + 26);
        c.A2 = c.A2 | 65535;
        c.V0 = c.V0 + c.S6;
        ram.WriteU16(c.S2 + 26, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.SP + 32);
        c.A3 = 4278190080;
        c.V0 = c.V0 + c.S5;
        ram.WriteU16(c.S2 + 32, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.SP + 34);
        c.A0 = ram.ReadU32(c.GP + 1504);
        c.V0 = c.V0 + c.S6;
        ram.WriteU16(c.S2 + 34, (ushort)c.V0);
        // Splices the block onto a chain whose head word sits at offset 4 of the object at offset
        // 120 of the object at GP + 1504. The block's first word takes the head's low 24 bits, and
        // the head takes the block's low 24 bits; both words keep their own top byte.
        c.V0 = ram.ReadU32(c.A0 + 120);
        c.V1 = ram.ReadU32(c.S4 + 4);
        c.V0 = ram.ReadU32(c.V0 + 4);
        c.V1 = c.V1 & c.A3;
        c.V0 = c.V0 & c.A2;
        c.V1 = c.V1 | c.V0;
        c.V0 = c.S2;
        ram.WriteU32(c.S4 + 4, c.V1);
        c.A1 = ram.ReadU32(c.A0 + 120);
        // The cursor ends 40 bytes past P, just past this block.
        c.A0 = (uint)(c.S4 + 40);
        c.At = 528482304;
        ram.WriteU32(c.At + 16, c.A0);
        c.V1 = ram.ReadU32(c.A1 + 4);
        c.A0 = c.V0 & c.A2;
        c.V1 = c.V1 & c.A3;
        c.V1 = c.V1 | c.A0;
        ram.WriteU32(c.A1 + 4, c.V1);
        c.RA = ram.ReadU32(c.SP + 76);
        c.FP = ram.ReadU32(c.SP + 72);
        c.S7 = ram.ReadU32(c.SP + 68);
        c.S6 = ram.ReadU32(c.SP + 64);
        c.S5 = ram.ReadU32(c.SP + 60);
        c.S4 = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = c.SP + 80;
    }

    /// <summary>
    /// A0 points to a record and A1 is an index. The record's word at 0 leads to an object T whose
    /// word at 0 selects an entry in the table at GP + 1984. Index 32 maps to the first 4-byte
    /// entry of T's array at offset 4, so index 65 lands at byte 132. The entry's third byte gives
    /// the width w and the byte at T + 8 gives the height h. The method returns the final width in
    /// V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80077E54(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 48;
        ram.WriteU32(c.SP + 36, c.S3);
        c.S3 = c.A0;
        c.A1 = c.A1 << 2;
        ram.WriteU32(c.SP + 44, c.RA);
        ram.WriteU32(c.SP + 40, c.S4);
        ram.WriteU32(c.SP + 32, c.S2);
        ram.WriteU32(c.SP + 28, c.S1);
        ram.WriteU32(c.SP + 24, c.S0);
        c.A0 = ram.ReadU32(c.S3 + 0);
        c.A1 = c.A1 - 128;
        c.V0 = ram.ReadU32(c.A0 + 0);
        c.V1 = ram.ReadU32(c.GP + 1984);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = ram.ReadU32(c.A0 + 4);
        c.A0 = ram.ReadU8(c.S3 + 7);
        c.S2 = ram.ReadU32(c.V0 + 0);
        c.A2 = (uint)(c.V1 + c.A1);
        c.V1 = ram.ReadU8(c.A2 + 2);
        ram.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = ram.ReadU32(c.S3 + 0);
        c.V0 = ram.ReadU8(c.V0 + 8);
        ram.WriteU16(c.SP + 18, (ushort)c.V0);
        // The halfword at record + 16 is used as a flag, S4. It is forced to zero when the byte at
        // record + 7 is 128 or more.
        c.V0 = (uint)(c.A0 < 128 ? 1 : 0);
        c.S4 = ram.ReadU16(c.S3 + 16);
        if (c.V0 == 0) {
            c.S4 = (uint)0;
        }
        c.V0 = ram.ReadU32(c.S3 + 8);
        // When the word at record + 8 is zero, a 28-byte block of the first shape is built.
        // Otherwise a 40-byte block of the second shape is built, scaled by that word.
        if (c.V0 != 0) {
            c.V0 = c.A0 << 16;
        } else {
            c.V0 = c.A0 << 16;
            c.V1 = 528482304;
            c.V1 = ram.ReadU32(c.V1 + 16);
            ram.WriteU32(c.V1 + 0, c.V0);
            c.A1 = 528482304;
            c.A1 = ram.ReadU32(c.A1 + 16);
            c.S1 = (uint)(c.A1 + 4);
            c.At = 528482304;
            ram.WriteU32(c.At + 16, c.S1);
            c.V0 = ram.ReadU32(c.S3 + 4);
            ram.WriteU32(c.S1 + 12, c.V0);
            c.V0 = ram.ReadU32(c.SP + 16);
            c.S0 = 3774873600;
            ram.WriteU32(c.S1 + 24, c.V0);
            c.V0 = ram.ReadU32(c.S3 + 12);
            c.S0 = c.S0 | 512;
            ram.WriteU32(c.S1 + 16, c.V0);
            // The texture bytes add the table entry's bytes to the chosen entry's bytes. Only the
            // low 8 bits are stored, so sums above 255 wrap.
            c.V0 = ram.ReadU8(c.S2 + 4);
            c.V1 = ram.ReadU8(c.A2 + 0);
            c.A0 = c.S1;
            c.V0 = c.V0 + c.V1;
            ram.WriteU8(c.S1 + 20, (byte)c.V0);
            c.V0 = ram.ReadU8(c.S2 + 5);
            c.V1 = ram.ReadU8(c.A2 + 1);
            c.A1 = (uint)(c.A1 + 12);
            c.V0 = c.V0 + c.V1;
            ram.WriteU8(c.S1 + 21, (byte)c.V0);
            c.V1 = ram.ReadU16(c.S2 + 6);
            c.V0 = 1;
            ram.WriteU8(c.S1 + 3, (byte)c.V0);
            c.V0 = 4;
            ram.WriteU8(c.S1 + 11, (byte)c.V0);
            c.V0 = 100;
            ram.WriteU32(c.S1 + 4, c.S0);
            ram.WriteU8(c.S1 + 15, (byte)c.V0);
            ram.WriteU16(c.S1 + 22, (ushort)c.V1);
            c.RA = 2147975040;
            // func_800A4CBC gets the block and the cursor value plus 12.
            func_800A4CBC(c, m);
            c.V0 = ram.ReadU16(c.S2 + 10);
            // Only bits 415 of the table's halfword at offset 10 are merged, together with 32,
            // into the word at block + 4.
            c.V0 = c.V0 & 415;
            c.V0 = c.V0 | 32;
            c.V0 = c.V0 | c.S0;
            if (c.S4 == 0) {
                ram.WriteU32(c.S1 + 4, c.V0);
            } else {
                ram.WriteU32(c.S1 + 4, c.V0);
                c.V0 = ram.ReadU8(c.S1 + 15);
                c.V0 = c.V0 | 2;
                ram.WriteU8(c.S1 + 15, (byte)c.V0);
            }
            c.T0 = 28;
            goto L_80077F90;
        }
        c.V1 = 528482304;
        c.V1 = ram.ReadU32(c.V1 + 16);
        c.V0 = c.V0 | 1;
        // The header word is the byte at record + 7 shifted left by 16, with bit 0 set.
        ram.WriteU32(c.V1 + 0, c.V0);
        c.V0 = 528482304;
        c.V0 = ram.ReadU32(c.V0 + 16);
        c.A1 = (uint)(c.V0 + 4);
        c.At = 528482304;
        ram.WriteU32(c.At + 16, c.A1);
        c.V1 = ram.ReadU32(c.S3 + 4);
        c.V0 = 9;
        ram.WriteU8(c.A1 + 3, (byte)c.V0);
        c.V0 = 44;
        ram.WriteU32(c.A1 + 4, c.V1);
        ram.WriteU8(c.A1 + 7, (byte)c.V0);
        // Writes four corner pairs: (u, v), (u + w - 1, v), (u, v + h - 1) and (u + w - 1, v + h -
        // 1), each byte wrapping modulo 256.
        c.V0 = ram.ReadU8(c.S2 + 4);
        c.V1 = ram.ReadU8(c.A2 + 0);
        c.V0 = c.V0 + c.V1;
        ram.WriteU8(c.A1 + 12, (byte)c.V0);
        c.V0 = ram.ReadU8(c.S2 + 5);
        c.V1 = ram.ReadU8(c.A2 + 1);
        c.V0 = c.V0 + c.V1;
        ram.WriteU8(c.A1 + 13, (byte)c.V0);
        c.V1 = ram.ReadU8(c.S2 + 4);
        c.A0 = ram.ReadU8(c.A2 + 0);
        c.V0 = ram.ReadU8(c.SP + 16);
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - 1;
        c.V1 = c.V1 + c.V0;
        ram.WriteU8(c.A1 + 20, (byte)c.V1);
        c.V0 = ram.ReadU8(c.S2 + 5);
        c.V1 = ram.ReadU8(c.A2 + 1);
        c.V0 = c.V0 + c.V1;
        ram.WriteU8(c.A1 + 21, (byte)c.V0);
        c.V0 = ram.ReadU8(c.S2 + 4);
        c.V1 = ram.ReadU8(c.A2 + 0);
        c.V0 = c.V0 + c.V1;
        ram.WriteU8(c.A1 + 28, (byte)c.V0);
        c.V1 = ram.ReadU8(c.S2 + 5);
        c.A0 = ram.ReadU8(c.A2 + 1);
        c.V0 = ram.ReadU8(c.SP + 18);
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - 1;
        c.V1 = c.V1 + c.V0;
        ram.WriteU8(c.A1 + 29, (byte)c.V1);
        c.V1 = ram.ReadU8(c.S2 + 4);
        c.A0 = ram.ReadU8(c.A2 + 0);
        c.V0 = ram.ReadU8(c.SP + 16);
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - 1;
        c.V1 = c.V1 + c.V0;
        ram.WriteU8(c.A1 + 36, (byte)c.V1);
        c.V1 = ram.ReadU8(c.S2 + 5);
        c.A0 = ram.ReadU8(c.A2 + 1);
        c.V0 = ram.ReadU8(c.SP + 18);
        c.V1 = c.V1 + c.A0;
        c.V0 = c.V0 - 1;
        c.V1 = c.V1 + c.V0;
        ram.WriteU8(c.A1 + 37, (byte)c.V1);
        c.V0 = ram.ReadU16(c.S2 + 10);
        ram.WriteU16(c.A1 + 22, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.S2 + 6);
        if (c.S4 == 0) {
            ram.WriteU16(c.A1 + 14, (ushort)c.V0);
        } else {
            ram.WriteU16(c.A1 + 14, (ushort)c.V0);
            c.V0 = ram.ReadU8(c.A1 + 7);
            c.V0 = c.V0 | 2;
            ram.WriteU8(c.A1 + 7, (byte)c.V0);
        }
        // The width and height are scaled as w * scale >> 16. A scale of 65536 keeps them, and
        // 32768 turns w = 16 into 8.
        c.V1 = (uint)((short)ram.ReadU16(c.SP + 16));
        c.V0 = ram.ReadU32(c.S3 + 8);
        long prod = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)prod;
        c.HI = (uint)(prod >> 32);
        c.V1 = (uint)((short)ram.ReadU16(c.SP + 18));
        c.T1 = c.LO;
        c.V0 = (uint)(((int)c.T1) >> 16);
        ram.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = ram.ReadU32(c.S3 + 8);
        long prod2 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)prod2;
        c.HI = (uint)(prod2 >> 32);
        c.T1 = c.LO;
        c.V0 = (uint)(((int)c.T1) >> 16);
        ram.WriteU16(c.SP + 18, (ushort)c.V0);
        // The top y is the record's y plus h minus the scaled height, so the bottom edge stays
        // put. For y = 100, h = 16 and a scaled height of 8, the top y is 108 and the bottom is
        // 116.
        c.V0 = ram.ReadU16(c.S3 + 12);
        ram.WriteU16(c.A1 + 8, (ushort)c.V0);
        c.V0 = ram.ReadU32(c.S3 + 0);
        c.A0 = ram.ReadU8(c.V0 + 8);
        c.V0 = ram.ReadU16(c.S3 + 14);
        c.V1 = ram.ReadU16(c.SP + 18);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 - c.V1;
        ram.WriteU16(c.A1 + 10, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.A1 + 8);
        c.A0 = ram.ReadU16(c.SP + 16);
        c.V1 = ram.ReadU16(c.A1 + 10);
        ram.WriteU16(c.A1 + 24, (ushort)c.V0);
        c.V0 = c.V0 + c.A0;
        ram.WriteU16(c.A1 + 16, (ushort)c.V0);
        c.V0 = c.V1;
        ram.WriteU16(c.A1 + 18, (ushort)c.V1);
        c.V1 = ram.ReadU16(c.SP + 18);
        c.V0 = c.V0 + c.V1;
        ram.WriteU16(c.A1 + 26, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.A1 + 16);
        c.V1 = ram.ReadU16(c.A1 + 26);
        c.T0 = 40;
        ram.WriteU16(c.A1 + 32, (ushort)c.V0);
        ram.WriteU16(c.A1 + 34, (ushort)c.V1);
    // Both shapes meet here with T0 holding the block size. The block is linked through the chain
    // head at offset 4 of the object at offset 120 of the object at record + 20, using the same
    // 24-bit splice. The cursor then moves past the block.
    L_80077F90:
        c.A1 = 16711680;
        c.A1 = c.A1 | 65535;
        c.A3 = 4278190080;
        c.V0 = ram.ReadU32(c.S3 + 20);
        c.A0 = 528482304;
        c.A0 = ram.ReadU32(c.A0 + 16);
        c.V0 = ram.ReadU32(c.V0 + 120);
        c.V1 = ram.ReadU32(c.A0 + 0);
        c.V0 = ram.ReadU32(c.V0 + 4);
        c.V1 = c.V1 & c.A3;
        c.V0 = c.V0 & c.A1;
        c.V1 = c.V1 | c.V0;
        ram.WriteU32(c.A0 + 0, c.V1);
        c.V0 = ram.ReadU32(c.S3 + 20);
        c.A2 = ram.ReadU32(c.V0 + 120);
        c.V1 = (uint)(c.A0 + c.T0);
        c.V0 = ram.ReadU32(c.A2 + 4);
        c.A0 = c.A0 & c.A1;
        c.V0 = c.V0 & c.A3;
        c.V0 = c.V0 | c.A0;
        ram.WriteU32(c.A2 + 4, c.V0);
        // The returned width is the scaled width in the second shape and w unchanged in the first.
        c.V0 = (uint)((short)ram.ReadU16(c.SP + 16));
        c.RA = ram.ReadU32(c.SP + 44);
        c.S4 = ram.ReadU32(c.SP + 40);
        c.S3 = ram.ReadU32(c.SP + 36);
        c.S2 = ram.ReadU32(c.SP + 32);
        c.S1 = ram.ReadU32(c.SP + 28);
        c.S0 = ram.ReadU32(c.SP + 24);
        c.At = 528482304;
        ram.WriteU32(c.At + 16, c.V1);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// A0 is a key. A1 and A2 are stored as halfwords. A3 packs three bytes. The caller's first
    /// stack word gives the flags, and the second goes to func_80078460. The method returns 0 when
    /// the word at GP + 1884 is zero, and otherwise returns the node that was moved or created.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80078208(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        c.SP = c.SP - 56;
        ram.WriteU32(c.SP + 48, c.FP);
        c.FP = ram.ReadU32(c.SP + 72);
        c.V0 = ram.ReadU32(c.GP + 1884);
        ram.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A0;
        ram.WriteU32(c.SP + 32, c.S4);
        c.S4 = c.A3;
        ram.WriteU32(c.SP + 40, c.S6);
        c.S6 = c.A1;
        ram.WriteU32(c.SP + 44, c.S7);
        c.S7 = c.A2;
        ram.WriteU32(c.SP + 52, c.RA);
        ram.WriteU32(c.SP + 36, c.S5);
        ram.WriteU32(c.SP + 24, c.S2);
        ram.WriteU32(c.SP + 20, c.S1);
        if (c.V0 != 0) {
            ram.WriteU32(c.SP + 16, c.S0);
        } else {
            ram.WriteU32(c.SP + 16, c.S0);
            c.V0 = (uint)0;
            goto L_80078460;
        }
        // Flag bit 4096 skips the search, so a new node is always made even if the key is already
        // present.
        c.V0 = c.FP & 4096;
        if (c.V0 != 0) {
            c.V0 = 2148335616;
        } else {
            c.V0 = 2148335616;
            c.S0 = ram.ReadU32(c.GP + 1868);
            if (c.S0 == 0) {
                c.S1 = (uint)0;
            } else {
                c.S1 = (uint)0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32(c.S0 + 4);
                    if (c.V0 == c.S3) {
                        // On a key match, the signed halfword at node + 34 is raised to at least
                        // 45. A value of 30 becomes 45, and 60 stays 60.
                        c.V0 = (uint)((short)ram.ReadU16(c.S0 + 34));
                        c.V1 = ram.ReadU16(c.S0 + 34);
                        c.V0 = (uint)(((int)c.V0) < 45 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V1 = (uint)45;
                        }
                        // Unlinks the match: the head at GP + 1868 is updated when there is no
                        // previous node (S1 zero), or else the previous node's link is. The node's
                        // own link is cleared, and it is then appended at the tail.
                        if (c.S1 != 0) {
                            ram.WriteU16(c.S0 + 34, (ushort)c.V1);
                        } else {
                            ram.WriteU16(c.S0 + 34, (ushort)c.V1);
                            c.V0 = ram.ReadU32(c.S0 + 0);
                            ram.WriteU32(c.GP + 1868, c.V0);
                            ram.WriteU32(c.S0 + 0, (uint)0);
                            goto L_80078418;
                        }
                        c.V0 = ram.ReadU32(c.S0 + 0);
                        ram.WriteU32(c.S1 + 0, c.V0);
                        ram.WriteU32(c.S0 + 0, (uint)0);
                        goto L_80078418;
                    }
                    c.S1 = c.S0;
                    c.S0 = ram.ReadU32(c.S0 + 0);
                    if (c.S0 == 0) {
                        break;
                    }
                    c.V0 = 2148335616;
                }
                c.V0 = 2148335616;
            }
        }
        c.A1 = ram.ReadU32(c.V0 - 6924);
        c.A2 = ram.ReadU32(c.SP + 76);
        c.A0 = c.S3;
        c.RA = 2147975920;
        // func_80078460 gets the key, the word at the fixed address and the second stack word. Its
        // V0 is kept for node + 32.
        func_80078460(c, m);
        c.A1 = 528482304;
        c.A1 = ram.ReadU32(c.A1 + 16);
        c.S5 = c.V0;
        // Measures the zero-terminated bytes at the cursor, counting the terminator. For the bytes
        // A, B, 0 the length S2 is 3, and an empty string gives 1.
        c.V1 = ram.ReadU8(c.A1 + 0);
        if (c.V1 == 0) {
            c.A1 = (uint)(c.A1 + 1);
        } else {
            c.A1 = (uint)(c.A1 + 1);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU8(c.A1 + 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A1 = (uint)(c.A1 + 1);
            }
            c.A1 = (uint)(c.A1 + 1);
        }
        c.V0 = 4;
        c.S1 = ram.ReadU32(c.GP + 1868);
        c.V1 = ram.ReadU16(c.GP + 1872);
        c.A0 = 528482304;
        c.A0 = ram.ReadU32(c.A0 + 16);
        // S0 is 4 minus the count at GP + 1872. The loop runs only when the count is above 4, and
        // each pass lowers the count by one until it reaches 4. Each pass sets the head from the
        // link of the node read before the loop and passes that node to func_800A42B4.
        c.S0 = (uint)(c.V0 - c.V1);
        if (((int)c.S0) >= 0) {
            c.S2 = (uint)(c.A1 - c.A0);
        } else {
            c.S2 = (uint)(c.A1 - c.A0);
            do {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S1 + 0);
                ram.WriteU32(c.GP + 1868, c.V0);
                c.A0 = c.S1;
                c.RA = 2147976016;
                func_800A42B4(c, m);
                c.V0 = ram.ReadU16(c.GP + 1872);
                c.S0 = c.S0 + 1;
                c.V0 = c.V0 - 1;
                ram.WriteU16(c.GP + 1872, (ushort)c.V0);
            } while (((int)c.S0) < 0);
        }
        c.A0 = (uint)(c.S2 + 36);
        c.A1 = (uint)0;
        c.RA = 2147976052;
        // Asks func_800A403C for the string length plus 36 bytes. The 36-byte node header is
        // followed by the string area, whose address is stored at node + 8.
        func_800A403C(c, m);
        c.S0 = c.V0;
        c.V0 = (uint)(c.S0 + 36);
        ram.WriteU32(c.S0 + 8, c.V0);
        c.A0 = c.V0;
        // Rounds the length up to a multiple of 4, so 3 becomes 4 and 5 becomes 8.
        c.V0 = (uint)(c.S2 + 3);
        c.A2 = 4294967292;
        c.A2 = c.V0 & c.A2;
        // Each of A3's three low bytes is stored as that byte times 512. For 1056816 the stored
        // values are 24576, 16384 and 8192.
        c.V0 = c.S4 & 255;
        c.V0 = c.V0 << 9;
        ram.WriteU32(c.S0 + 16, c.V0);
        c.V0 = c.S4 & 65280;
        c.V0 = c.V0 << 1;
        ram.WriteU32(c.S0 + 20, c.V0);
        c.V0 = 16711680;
        c.V0 = c.S4 & c.V0;
        c.A1 = 528482304;
        c.A1 = ram.ReadU32(c.A1 + 16);
        c.V0 = c.V0 >> 7;
        ram.WriteU32(c.S0 + 24, c.V0);
        c.V0 = 90;
        ram.WriteU32(c.S0 + 4, c.S3);
        ram.WriteU16(c.S0 + 12, (ushort)c.S6);
        ram.WriteU16(c.S0 + 14, (ushort)c.S7);
        ram.WriteU32(c.S0 + 28, c.FP);
        ram.WriteU16(c.S0 + 32, (ushort)c.S5);
        // The halfword at node + 34 starts at 90. Later key matches only raise it back to 45 when
        // it has fallen below 45.
        ram.WriteU16(c.S0 + 34, (ushort)c.V0);
        ram.WriteU32(c.S0 + 0, (uint)0);
        c.RA = 2147976164;
        // func_800234C4 gets the string area, the cursor and the rounded length.
        func_800234C4(c, m);
        c.V0 = ram.ReadU16(c.GP + 1872);
        c.V0 = c.V0 + 1;
        ram.WriteU16(c.GP + 1872, (ushort)c.V0);
    L_80078418:
        c.V0 = ram.ReadU32(c.GP + 1868);
        c.V1 = 2148466688;
        c.V1 = c.V1 - 8928;
        if (c.V0 != 0) {
            do {
                Interrupts.Poll(c, m);
                c.V1 = ram.ReadU32(c.V1 + 0);
                c.V0 = ram.ReadU32(c.V1 + 0);
            } while (c.V0 != 0);
        }
        ram.WriteU32(c.V1 + 0, c.S0);
        c.A0 = (uint)8;
        c.RA = 2147976236;
        // func_80075E30 is called with 8 after every append, and the appended node is returned.
        func_80075E30(c, m);
        c.V0 = c.S0;
    L_80078460:
        c.RA = ram.ReadU32(c.SP + 52);
        c.FP = ram.ReadU32(c.SP + 48);
        c.S7 = ram.ReadU32(c.SP + 44);
        c.S6 = ram.ReadU32(c.SP + 40);
        c.S5 = ram.ReadU32(c.SP + 36);
        c.S4 = ram.ReadU32(c.SP + 32);
        c.S3 = ram.ReadU32(c.SP + 28);
        c.S2 = ram.ReadU32(c.SP + 24);
        c.S1 = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }
}
