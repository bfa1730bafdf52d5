/*
 * Builds four screen-space quads for one object from a 3x3 grid of nine vertices. A scale factor
 * is derived from two signed values, the grid is laid out in a static buffer, and, when a flag bit
 * is set, the grid's edge depths are widened to enclose points picked by a 32-bit mask. Helper
 * calls then compose matrices that are loaded into the GTE, and three RTPT operations project the
 * nine vertices. Their screen positions go into four 40-byte records, and each record whose
 * average depth is in range is linked into a depth-indexed list. Nothing is done unless the word
 * at offset 128 of the object is nonzero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CE2C(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory
        // implementation makes it throw before any state is touched.
        PSMemory a = (PSMemory)m;
        // V1 becomes the block pointer kept at offset 164 of the word array at 528482304, and most
        // inputs below are read from it. The same array is read again at offsets 4, 8, 52, 56, 142
        // and 156.
        c.V1 = 528482304;
        c.V1 = a.ReadU32(c.V1 + 164);
        // 176-byte frame. Offsets 136 to 172 hold the saved registers, 16 to 51 receive nine
        // depths, 56 to 91 receive nine screen positions, 96 to 112 are scratch vectors for helper
        // calls, 120 keeps a pointer and 128 keeps a halfword.
        c.SP = c.SP - 176;
        a.WriteU32(c.SP + 172, c.RA);
        a.WriteU32(c.SP + 168, c.FP);
        a.WriteU32(c.SP + 164, c.S7);
        a.WriteU32(c.SP + 160, c.S6);
        a.WriteU32(c.SP + 156, c.S5);
        a.WriteU32(c.SP + 152, c.S4);
        a.WriteU32(c.SP + 148, c.S3);
        a.WriteU32(c.SP + 144, c.S2);
        a.WriteU32(c.SP + 140, c.S1);
        a.WriteU32(c.SP + 136, c.S0);
        // FP holds the object pointer from offset 128 because callee-saved registers survive the
        // helper calls. The pointer read from offset 120 is parked at SP+120 for the same reason,
        // since T8 is reused as a temporary.
        c.FP = a.ReadU32(c.V1 + 128);
        c.T8 = a.ReadU32(c.V1 + 120);
        c.V0 = a.ReadU32(c.FP + 128);
        // A zero word at offset 128 of the object skips straight to the register restore, so no
        // buffer is written and nothing is linked.
        if (c.V0 == 0) {
            a.WriteU32(c.SP + 120, c.T8);
        } else {
            a.WriteU32(c.SP + 120, c.T8);
            // Signed halfword 144 of the object is compared with the word at offset 40 of the
            // block. The raw halfword is also kept at SP+128, and later sign-extended into the
            // matrix translation at offset 24.
            c.A1 = (uint)(short)a.ReadU16(c.FP + 144);
            c.A0 = a.ReadU32(c.V1 + 40);
            c.T8 = a.ReadU16(c.FP + 144);
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU16(c.SP + 128, (ushort)c.T8);
            } else {
                a.WriteU16(c.SP + 128, (ushort)c.T8);
                // The multiply-high by 2893451653, the add of V0, the arithmetic shift by 9 and
                // the sign correction divide V0 by 760, rounding toward zero. With a difference of
                // 380: V0 = 97280, the quotient is 128 and S7 = 256 - 128 = 128.
                c.V1 = 2893414400;
                c.V1 = c.V1 | 37253;
                c.V0 = c.A1 - c.A0;
                c.V0 = c.V0 << 8;
                long b = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A0 = 128;
                c.T8 = c.HI;
                c.V1 = c.T8 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 9);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.V1 - c.V0;
                c.V0 = 256;
                c.S7 = c.V0 - c.V1;
                // S7 is kept at least 128. A difference of 760 gives 256 - 256 = 0, which is
                // raised to 128, while a difference of 1 gives 256 / 760 = 0 and S7 = 256.
                c.V0 = (uint)((int)c.S7 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A0 = c.S7;
                }
                c.S7 = c.A0;
                goto L0;
            }
            // When the halfword does not exceed the word at offset 40, the scale is the full 256.
            c.S7 = 256;
            L0:
            c.A3 = 528482304;
            c.A3 = a.ReadU32(c.A3 + 164);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 48);
            // Multiplying by signed halfword 48 of the block and shifting right by 12 treats 4096
            // as unity. For example, S7 = 256 with a factor of 2048 gives 128.
            long e = (long)(int)c.S7 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.T8 = a.ReadU32(c.SP + 120);
            c.V0 = (uint)(short)a.ReadU16(c.T8 + 320);
            c.T8 = c.LO;
            c.V0 = 0 - c.V0;
            c.S7 = (uint)((int)c.T8 >> 12);
            // V1 = (-(halfword 320) * S7) >> 8 is the half-width used for every x coordinate. With
            // halfword 320 = 100 and S7 = 256, V1 = -100.
            long n = (long)(int)c.V0 * (long)(int)c.S7;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.V0 = 2148466688;
            c.A1 = c.V0 - 6340;
            // The buffer at 2148466688 - 6340 holds nine 8-byte vectors with x at +0, y at +2 and
            // z at +4. Rows are at 0, 24 and 48 bytes and columns use x = V1, 0, -V1. Every y is
            // written as zero.
            a.WriteU16(c.A1 + 2, (ushort)0);
            c.T8 = c.LO;
            c.V1 = (uint)((int)c.T8 >> 8);
            c.T8 = a.ReadU32(c.SP + 120);
            a.WriteU16(c.V0 - 6340, (ushort)c.V1);
            c.A0 = (uint)(short)a.ReadU16(c.T8 + 322);
            c.V0 = 0 - c.V1;
            a.WriteU16(c.A1 + 8, (ushort)0);
            a.WriteU16(c.A1 + 10, (ushort)0);
            a.WriteU16(c.A1 + 16, (ushort)c.V0);
            a.WriteU16(c.A1 + 18, (ushort)0);
            a.WriteU16(c.A1 + 24, (ushort)c.V1);
            a.WriteU16(c.A1 + 26, (ushort)0);
            a.WriteU16(c.A1 + 28, (ushort)0);
            a.WriteU16(c.A1 + 32, (ushort)0);
            // A0 = (halfword 322 * S7) >> 8 is the depth half-extent. The first row gets z = A0,
            // the middle row z = 0 and the last row z = -A0.
            long p = (long)(int)c.A0 * (long)(int)c.S7;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            a.WriteU16(c.A1 + 34, (ushort)0);
            a.WriteU16(c.A1 + 36, (ushort)0);
            a.WriteU16(c.A1 + 40, (ushort)c.V0);
            a.WriteU16(c.A1 + 42, (ushort)0);
            a.WriteU16(c.A1 + 44, (ushort)0);
            a.WriteU16(c.A1 + 48, (ushort)c.V1);
            a.WriteU16(c.A1 + 50, (ushort)0);
            a.WriteU16(c.A1 + 56, (ushort)0);
            a.WriteU16(c.A1 + 58, (ushort)0);
            a.WriteU16(c.A1 + 64, (ushort)c.V0);
            a.WriteU16(c.A1 + 66, (ushort)0);
            c.T8 = c.LO;
            c.A0 = (uint)((int)c.T8 >> 8);
            c.A2 = 0 - c.A0;
            // Corner z values go to offsets 4 and 20 (first row) and 52 and 68 (last row). The
            // middle-column z at 12 and 60 is filled further down by one of two paths.
            a.WriteU16(c.A1 + 4, (ushort)c.A0);
            a.WriteU16(c.A1 + 20, (ushort)c.A0);
            a.WriteU16(c.A1 + 52, (ushort)c.A2);
            a.WriteU16(c.A1 + 68, (ushort)c.A2);
            // Bit 29 of the word at offset 24 of the record at block offset 8 chooses between
            // widening the edges from the point set and keeping straight edges.
            c.V0 = a.ReadU32(c.A3 + 8);
            c.V0 = a.ReadU32(c.V0 + 24);
            c.V1 = 536870912;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.V0 = 2148466688;
            } else {
                c.V0 = 2148466688;
                // S5 walks a point list at 2148466688 - 6260, which follows the nine vertices,
                // with x at +0, y at +2 and z at +4 in 8-byte entries. S4 tracks the z field of
                // the entry being filled.
                c.S5 = c.V0 - 6260;
                c.S3 = 0;
                c.V0 = a.ReadU32(c.A3 + 116);
                c.S4 = c.S5 + 4;
                c.V0 = a.ReadU32(c.V0);
                c.T8 = a.ReadU32(c.SP + 120);
                c.V0 = a.ReadU32(c.V0 + 24);
                // S2 is the 32-bit mask at offset 324 of the saved pointer. S6 walks 44-byte
                // records, one per bit position, starting at the address reached through block
                // offset 116.
                c.S2 = a.ReadU32(c.T8 + 324);
                c.S6 = a.ReadU32(c.V0);
                while (true) {
                    Interrupts.Poll(c, m);
                    // The loop stops once no set bits remain or after 32 bits. S6 advances for
                    // clear bits too, so the record used always matches the bit index, while the
                    // point list only grows for set bits.
                    if (c.S2 == 0) {
                        c.V0 = c.S2 & 1;
                        goto L1;
                    }
                    c.V0 = c.S2 & 1;
                    if (c.V0 == 0) {
                        c.A1 = c.S3 & 65535;
                    } else {
                        c.A1 = c.S3 & 65535;
                        // For a set bit, S0 comes from the record's sub-structure. func_8003B27C
                        // is called with the block pointer, the bit index masked to 16 bits and
                        // zero, and its result is kept in S1.
                        c.V0 = a.ReadU32(c.S6 + 28);
                        c.A0 = 528482304;
                        c.A0 = a.ReadU32(c.A0 + 164);
                        c.S0 = a.ReadU32(c.V0 + 8);
                        c.A2 = 0;
                        /* jal 0x8003B27C */
                        c.RA = 2147733516;
                        func_8003B27C(c, m);
                        c.S1 = c.V0;
                        // SP+96 holds three halfword sums of S0 fields 0+56, 2+58 and 4+60. Sums
                        // wrap at 16 bits.
                        c.V0 = a.ReadU16(c.S0);
                        c.V1 = a.ReadU16(c.S0 + 56);
                        c.A0 = c.S1;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.SP + 96, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S0 + 2);
                        c.V1 = a.ReadU16(c.S0 + 58);
                        c.A1 = c.SP + 96;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.SP + 98, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S0 + 4);
                        c.V1 = a.ReadU16(c.S0 + 60);
                        c.A2 = c.SP + 104;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.SP + 100, (ushort)c.V0);
                        /* jal 0x800A4880 */
                        c.RA = 2147733584;
                        // func_800A4880 is called with S1, the vector at SP+96 and an output at
                        // SP+104. Its three results are read back as the low halves of the words
                        // at 104, 108 and 112.
                        func_800A4880(c, m);
                        c.V0 = a.ReadU16(c.SP + 104);
                        c.A1 = 528482304;
                        c.A1 = a.ReadU32(c.A1 + 164);
                        c.V1 = a.ReadU16(c.S1 + 20);
                        c.A0 = a.ReadU16(c.A1 + 36);
                        // Each stored coordinate is the helper result plus S1 halfword 20, 24 or
                        // 28, minus block halfword 36, 40 or 44, truncated to 16 bits.
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 - c.A0;
                        a.WriteU16(c.S5, (ushort)c.V0);
                        c.S5 = c.S5 + 8;
                        c.V0 = a.ReadU16(c.SP + 108);
                        c.V1 = a.ReadU16(c.S1 + 24);
                        c.A0 = a.ReadU16(c.A1 + 40);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 - c.A0;
                        a.WriteU16(c.S4 - 2, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.SP + 112);
                        c.V1 = a.ReadU16(c.S1 + 28);
                        c.A0 = a.ReadU16(c.A1 + 44);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 - c.A0;
                        a.WriteU16(c.S4, (ushort)c.V0);
                        c.S4 = c.S4 + 8;
                    }
                    c.S2 = c.S2 >> 1;
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < 32 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S6 = c.S6 + 44;
                }
                c.S6 = c.S6 + 44;
                L1:
                c.S0 = 2148466688;
                c.S0 = c.S0 - 6212;
                c.A0 = 528482304;
                c.A0 = a.ReadU32(c.A0 + 164);
                c.A1 = c.S0;
                c.A0 = c.A0 + 16;
                /* jal 0x800A45E8 */
                c.RA = 2147733720;
                func_800A45E8(c, m);
                c.V1 = 2148466688;
                c.A0 = c.V1 + 14788;
                c.A1 = c.S0;
                // The diagonal of the 3x3 halfword matrix at 2148466688 + 14788 (elements at byte
                // offsets 0, 8 and 16) is set to S7 * 16. For example, S7 = 256 gives 4096, which
                // is unity in 4.12 format.
                c.V0 = c.S7 << 4;
                a.WriteU16(c.V1 + 14788, (ushort)c.V0);
                a.WriteU16(c.A0 + 8, (ushort)c.V0);
                a.WriteU16(c.A0 + 16, (ushort)c.V0);
                /* jal 0x800A4F4C */
                c.RA = 2147733752;
                // func_800A4F4C combines the diagonal matrix with the buffer at S0. The five words
                // of S0 then become GTE control registers 0 to 4, the rotation matrix used by
                // func_800A4E0C.
                func_800A4F4C(c, m);
                c.T4 = a.ReadU32(c.S0);
                c.T5 = a.ReadU32(c.S0 + 4);
                Gte.WriteControl(0, c.T4, 2147733760);
                Gte.WriteControl(1, c.T5, 2147733764);
                c.T4 = a.ReadU32(c.S0 + 8);
                c.T5 = a.ReadU32(c.S0 + 12);
                c.T6 = a.ReadU32(c.S0 + 16);
                Gte.WriteControl(2, c.T4, 2147733780);
                Gte.WriteControl(3, c.T5, 2147733784);
                Gte.WriteControl(4, c.T6, 2147733788);
                c.V0 = 2148466688;
                c.S5 = c.V0 - 6260;
                c.S3 = 0;
                c.V0 = 2148466688;
                c.T8 = a.ReadU32(c.SP + 120);
                c.S0 = c.V0 - 6340;
                c.S2 = a.ReadU32(c.T8 + 324);
                // The second pass walks the same mask bits over the points stored above. It relies
                // on the first pass having stored exactly one point per set bit, in the same
                // order.
                while (true) {
                    Interrupts.Poll(c, m);
                    if (c.S2 == 0) {
                        c.V0 = c.S2 & 1;
                        goto L2;
                    }
                    c.V0 = c.S2 & 1;
                    if (c.V0 == 0) {
                        c.A0 = c.S5;
                    } else {
                        c.A0 = c.S5;
                        c.A1 = c.SP + 104;
                        /* jal 0x800A4E0C */
                        c.RA = 2147733848;
                        // func_800A4E0C transforms one point into SP+104. x is then read from the
                        // word at 104 and z from the word at 112.
                        func_800A4E0C(c, m);
                        c.V1 = a.ReadU32(c.SP + 112);
                        // Each transformed point widens one corner depth. When z >= 0, the corner
                        // at offset 4 (x < 0) or 20 (x >= 0) is raised to z if z is larger. When z
                        // < 0, the corner at 52 or 68 is lowered to z if z is smaller.
                        if ((int)c.V1 >= 0) {
                            c.V0 = a.ReadU32(c.SP + 104);
                            if ((int)c.V0 < 0) {
                                c.A0 = (uint)(short)a.ReadU16(c.S0 + 4);
                                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V1 = c.A0;
                                }
                                a.WriteU16(c.S0 + 4, (ushort)c.V1);
                            } else {
                                c.A0 = (uint)(short)a.ReadU16(c.S0 + 20);
                                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V1 = c.A0;
                                }
                                a.WriteU16(c.S0 + 20, (ushort)c.V1);
                            }
                        } else {
                            c.V0 = a.ReadU32(c.SP + 104);
                            if ((int)c.V0 < 0) {
                                c.A0 = (uint)(short)a.ReadU16(c.S0 + 52);
                                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V1 = c.A0;
                                }
                                a.WriteU16(c.S0 + 52, (ushort)c.V1);
                            } else {
                                c.A0 = (uint)(short)a.ReadU16(c.S0 + 68);
                                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.V1 = c.A0;
                                }
                                a.WriteU16(c.S0 + 68, (ushort)c.V1);
                            }
                        }
                        c.S5 = c.S5 + 8;
                    }
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < 32 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S2 = c.S2 >> 1;
                }
                c.S2 = c.S2 >> 1;
                L2:
                c.V0 = 2148466688;
                c.V0 = c.V0 - 6340;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 4);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 20);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 68);
                c.V1 = c.V1 + c.A0;
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 52);
                c.V1 = (uint)((int)c.V1 >> 1);
                a.WriteU16(c.V0 + 12, (ushort)c.V1);
                c.A0 = c.A0 + c.A1;
                c.A0 = (uint)((int)c.A0 >> 1);
                a.WriteU16(c.V0 + 60, (ushort)c.A0);
                goto L3;
            }
            // Without the flag bit, the middle column keeps the same depth as its row, A0 at
            // offset 12 and -A0 at offset 60.
            a.WriteU16(c.A1 + 12, (ushort)c.A0);
            a.WriteU16(c.A1 + 60, (ushort)c.A2);
            L3:
            c.V0 = 2148466688;
            // The matrix buffer's address is stored at root offset 56, where the code below reads
            // it back before each matrix call.
            c.V0 = c.V0 - 6212;
            c.At = 528482304;
            a.WriteU32(c.At + 56, c.V0);
            c.V0 = 2148401152;
            // The negated halfword 152 of the object is clamped to -4096..4096 and used as a
            // halfword index into the table at 2148401152 + 21148. For example, a value of -5000
            // becomes 4096, giving byte offset (4096 + 4096) * 2 = 16384.
            c.V1 = (uint)(short)a.ReadU16(c.FP + 152);
            c.A0 = c.V0 + 21148;
            c.V1 = 0 - c.V1;
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                c.V1 = 4294963200;
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }
            if (c.V0 != 0) {
                c.V0 = c.V1 + 4096;
            } else {
                c.V0 = c.V1 + 4096;
                c.V1 = 4096;
                c.V0 = c.V1 + 4096;
            }
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU16(c.V0);
            // SP+96 gets 1024 minus the table entry and SP+98 gets zero, forming the x and y of a
            // vector passed to func_800A7A3C.
            c.V0 = 1024;
            a.WriteU16(c.SP + 98, (ushort)0);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.SP + 96, (ushort)c.V0);
            // Halfword 148 of the object, not negated, picks a second entry from the same table.
            // Values below -4095 use offset 0 and values of 4096 or more use 16384, the two ends
            // of the clamped range.
            c.V1 = (uint)(short)a.ReadU16(c.FP + 148);
            c.A2 = c.A0;
            c.A0 = (uint)((int)c.V1 < -4095 ? 1 : 0);
            if (c.A0 != 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.V0 = (uint)((int)c.V1 < 4096 ? 1 : 0);
                if (c.V0 != 0) {
                    if (c.A0 != 0) {
                        c.V0 = c.V1 + 4096;
                    } else {
                        c.V0 = c.V1 + 4096;
                        c.V0 = c.V0 << 1;
                        goto L4;
                    }
                    c.V0 = 0;
                } else {
                    c.V0 = 16384;
                }
            }
            L4:
            c.S0 = c.SP + 96;
            c.A0 = c.S0;
            c.V0 = c.A2 + c.V0;
            c.V1 = a.ReadU16(c.V0);
            c.V0 = 1024;
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 56);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.SP + 100, (ushort)c.V0);
            /* jal 0x800A7A3C */
            c.RA = 2147734296;
            // func_800A7A3C receives the vector at SP+96, whose z comes from the second lookup,
            // and the matrix buffer.
            func_800A7A3C(c, m);
            c.A3 = 2148466688;
            c.A1 = c.A3 + 14852;
            // The matrix translation at offsets 20, 24 and 28 is set from block words 36 and 44
            // and from the halfword saved at SP+128, which is sign-extended by the shift pair.
            c.T8 = a.ReadU16(c.SP + 128);
            c.A2 = 528482304;
            c.A2 = a.ReadU32(c.A2 + 164);
            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 56);
            c.V0 = c.T8 << 16;
            c.V1 = a.ReadU32(c.A2 + 36);
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.A0 + 24, c.V0);
            a.WriteU32(c.A0 + 20, c.V1);
            c.V0 = a.ReadU32(c.A2 + 44);
            c.V1 = 2148401152;
            a.WriteU32(c.A0 + 28, c.V0);
            // The low 12 bits of object halfword 66 select a 4-byte entry holding two signed
            // halfwords in the table at 2148401152 + 4576. They fill elements (0,0), (0,2), (2,0)
            // and (2,2) of the matrix at 2148466688 + 14852, with (2,0) negated.
            c.V0 = a.ReadU16(c.FP + 66);
            c.V1 = c.V1 + 4576;
            c.V0 = c.V0 & 4095;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.S3 = (uint)(short)a.ReadU16(c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 2);
            c.V0 = 0 - c.S3;
            a.WriteU16(c.A3 + 14852, (ushort)c.V1);
            a.WriteU16(c.A1 + 4, (ushort)c.S3);
            a.WriteU16(c.A1 + 12, (ushort)c.V0);
            a.WriteU16(c.A1 + 16, (ushort)c.V1);
            /* jal 0x800A4CFC */
            c.RA = 2147734408;
            // func_800A4CFC is called with the matrix buffer and the matrix at 2148466688 + 14852,
            // and func_800A4E3C then combines the matrix stored at root offset 8 (plus 160) with
            // the buffer into the matrix at root offset 52.
            func_800A4CFC(c, m);
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 56);
            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 8);
            c.A2 = 528482304;
            c.A2 = a.ReadU32(c.A2 + 52);
            c.A0 = c.A0 + 160;
            /* jal 0x800A4E3C */
            c.RA = 2147734440;
            func_800A4E3C(c, m);
            c.A2 = 528482304;
            c.A2 = a.ReadU32(c.A2 + 8);
            c.A3 = 528482304;
            c.A3 = a.ReadU32(c.A3 + 56);
            // SP+96 becomes the buffer's translation minus halfwords 116, 120 and 124 of the
            // record at offset 124 of the root-offset-8 structure. func_800A4880 then writes the
            // result into the translation at offset 20 of the matrix at root offset 52.
            c.V1 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.A3 + 20);
            c.V1 = a.ReadU16(c.V1 + 116);
            c.A1 = c.S0;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.SP + 96, (ushort)c.V0);
            c.V1 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.A3 + 24);
            c.V1 = a.ReadU16(c.V1 + 120);
            c.A0 = c.A2 + 160;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.SP + 98, (ushort)c.V0);
            c.V1 = a.ReadU32(c.A2 + 124);
            c.V0 = a.ReadU16(c.A3 + 28);
            c.A2 = 528482304;
            c.A2 = a.ReadU32(c.A2 + 52);
            c.V1 = a.ReadU16(c.V1 + 124);
            c.A2 = c.A2 + 20;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.SP + 100, (ushort)c.V0);
            /* jal 0x800A4880 */
            c.RA = 2147734540;
            func_800A4880(c, m);
            // Words 0 to 4 of that matrix load the GTE rotation (control 0 to 4) and words 5 to 7
            // load the translation (control 5 to 7). This setup must be complete before the first
            // RTPT.
            c.T8 = 528482304;
            c.T8 = a.ReadU32(c.T8 + 52);
            c.T4 = a.ReadU32(c.T8);
            c.T5 = a.ReadU32(c.T8 + 4);
            Gte.WriteControl(0, c.T4, 2147734560);
            Gte.WriteControl(1, c.T5, 2147734564);
            c.T4 = a.ReadU32(c.T8 + 8);
            c.T5 = a.ReadU32(c.T8 + 12);
            c.T6 = a.ReadU32(c.T8 + 16);
            Gte.WriteControl(2, c.T4, 2147734580);
            Gte.WriteControl(3, c.T5, 2147734584);
            Gte.WriteControl(4, c.T6, 2147734588);
            c.T4 = a.ReadU32(c.T8 + 20);
            c.T5 = a.ReadU32(c.T8 + 24);
            Gte.WriteControl(5, c.T4, 2147734600);
            c.T6 = a.ReadU32(c.T8 + 28);
            Gte.WriteControl(6, c.T5, 2147734608);
            Gte.WriteControl(7, c.T6, 2147734612);
            // Each RTPT takes three vectors from data registers 0 to 5, here one 24-byte row of
            // the grid.
            c.T8 = 2148466688;
            c.T8 = c.T8 - 6340;
            uint r = a.ReadU32(c.T8);
            Gte.Write(0, r);
            uint v = a.ReadU32(c.T8 + 4);
            Gte.Write(1, v);
            uint x = a.ReadU32(c.T8 + 8);
            Gte.Write(2, x);
            uint y = a.ReadU32(c.T8 + 12);
            Gte.Write(3, y);
            uint z = a.ReadU32(c.T8 + 16);
            Gte.Write(4, z);
            uint @as = a.ReadU32(c.T8 + 20);
            Gte.Write(5, @as);
            Gte.Rtpt(12, false);
            // Screen depths SZ1 to SZ3 (registers 17 to 19) go to SP+16 onward and screen
            // positions SXY0 to SXY2 (registers 12 to 14) go to SP+56 onward. The 40-byte gap lets
            // the quad loop reach a vertex's position at its depth slot +40.
            c.A0 = c.SP + 16;
            uint @by = Gte.Read(17);
            a.WriteU32(c.A0, (uint)@by);
            uint @do = Gte.Read(18);
            a.WriteU32(c.A0 + 4, (uint)@do);
            uint dx = Gte.Read(19);
            a.WriteU32(c.A0 + 8, (uint)dx);
            c.V0 = c.SP + 56;
            uint dy = Gte.Read(12);
            a.WriteU32(c.V0, (uint)dy);
            uint dz = Gte.Read(13);
            a.WriteU32(c.V0 + 4, (uint)dz);
            uint fx = Gte.Read(14);
            a.WriteU32(c.V0 + 8, (uint)fx);
            c.T8 = 2148466688;
            c.T8 = c.T8 - 6316;
            uint fy = a.ReadU32(c.T8);
            Gte.Write(0, fy);
            uint fz = a.ReadU32(c.T8 + 4);
            Gte.Write(1, fz);
            uint gx = a.ReadU32(c.T8 + 8);
            Gte.Write(2, gx);
            uint gy = a.ReadU32(c.T8 + 12);
            Gte.Write(3, gy);
            uint gz = a.ReadU32(c.T8 + 16);
            Gte.Write(4, gz);
            uint id = a.ReadU32(c.T8 + 20);
            Gte.Write(5, id);
            Gte.Rtpt(12, false);
            c.V0 = c.SP + 28;
            uint @if = Gte.Read(17);
            a.WriteU32(c.V0, (uint)@if);
            uint @in = Gte.Read(18);
            a.WriteU32(c.V0 + 4, (uint)@in);
            uint @is = Gte.Read(19);
            a.WriteU32(c.V0 + 8, (uint)@is);
            c.V0 = c.SP + 68;
            uint kv = Gte.Read(12);
            a.WriteU32(c.V0, (uint)kv);
            uint on = Gte.Read(13);
            a.WriteU32(c.V0 + 4, (uint)on);
            uint @or = Gte.Read(14);
            a.WriteU32(c.V0 + 8, (uint)@or);
            c.T8 = 2148466688;
            c.T8 = c.T8 - 6292;
            uint ot = a.ReadU32(c.T8);
            Gte.Write(0, ot);
            uint ox = a.ReadU32(c.T8 + 4);
            Gte.Write(1, ox);
            uint oy = a.ReadU32(c.T8 + 8);
            Gte.Write(2, oy);
            uint oz = a.ReadU32(c.T8 + 12);
            Gte.Write(3, oz);
            uint to = a.ReadU32(c.T8 + 16);
            Gte.Write(4, to);
            uint @add = a.ReadU32(c.T8 + 20);
            Gte.Write(5, @add);
            Gte.Rtpt(12, false);
            // T1 picks the first of four 40-byte records: the pointer at SP+120 plus the word at
            // root offset 4 times 160, built as (n * 4 + n) << 5. For example, n = 1 gives byte
            // offset 160.
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 4);
            c.T8 = a.ReadU32(c.SP + 120);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 5;
            c.T1 = c.T8 + c.V0;
            c.V0 = c.SP + 40;
            uint @and = Gte.Read(17);
            a.WriteU32(c.V0, (uint)@and);
            uint @for = Gte.Read(18);
            a.WriteU32(c.V0 + 4, (uint)@for);
            uint @get = Gte.Read(19);
            a.WriteU32(c.V0 + 8, (uint)@get);
            c.V0 = c.SP + 80;
            uint @int = Gte.Read(12);
            a.WriteU32(c.V0, (uint)@int);
            uint isw = Gte.Read(13);
            a.WriteU32(c.V0 + 4, (uint)isw);
            uint isx = Gte.Read(14);
            a.WriteU32(c.V0 + 8, (uint)isx);
            // T5 walks 16-byte records in the table at 2148401152 - 32464. Each holds four
            // halfword vertex indices at 0, 4, 8 and 12, scaled by 4 into the depth array at
            // SP+16.
            c.V0 = 2148401152;
            c.T5 = c.V0 - 32464;
            c.S3 = 3;
            c.T4 = c.A0;
            /* lui $t6, 0xFF */
            c.T6 = 16711680;
            c.T6 = c.T6 | 65535;
            /* lui $t7, 0xFF00 */
            c.T7 = 4278190080;
            /* addiu $t0, $t5, 0xC */
            c.T0 = c.T5 + 12;
            /* addiu $a1, $t1, 0x20 */
            c.A1 = c.T1 + 32;
            // The body runs four times, once per quad, as S3 counts 3, 2, 1, 0. It stops after the
            // pass in which S3 is zero.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU16(c.T5);
                c.V1 = a.ReadU16(c.T0 - 8);
                c.V0 = c.V0 << 2;
                c.T2 = c.T4 + c.V0;
                c.V1 = c.V1 << 2;
                c.T3 = c.T4 + c.V1;
                c.A0 = a.ReadU32(c.T2);
                c.V0 = a.ReadU32(c.T3);
                c.V1 = a.ReadU16(c.T0 - 4);
                c.A0 = c.A0 + c.V0;
                c.V1 = c.V1 << 2;
                c.V0 = a.ReadU16(c.T0);
                c.A2 = c.T4 + c.V1;
                c.V0 = c.V0 << 2;
                c.A3 = c.T4 + c.V0;
                c.V0 = a.ReadU32(c.A2);
                c.V1 = a.ReadU32(c.A3);
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 + c.V1;
                // The list slot is the average of the quad's four depths minus 10. For example,
                // depths 100, 104, 108 and 112 sum to 424, giving 106 and then slot 96.
                c.A0 = (uint)((int)c.A0 >> 2);
                c.A0 = c.A0 - 10;
                // Slots below 3, or not below root halfword 142, are not linked, and their
                // record's screen positions are left unchanged.
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 528482304;
                    c.V0 = a.ReadU16(c.V0 + 142);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        // The four screen positions go to record offsets 8, 16, 24 and 32 in index
                        // order.
                        c.V0 = a.ReadU32(c.T2 + 40);
                        a.WriteU32(c.A1 - 24, c.V0);
                        c.V0 = a.ReadU32(c.T3 + 40);
                        a.WriteU32(c.A1 - 16, c.V0);
                        c.V0 = a.ReadU32(c.A2 + 40);
                        a.WriteU32(c.A1 - 8, c.V0);
                        c.V0 = a.ReadU32(c.A3 + 40);
                        a.WriteU32(c.A1, c.V0);
                        // Slot * 4 plus the word at root offset 156 addresses the list head. The
                        // record takes the head's low 24 bits as its link, and the head's low 24
                        // bits are then pointed at the record. This order inserts the record in
                        // front of whatever the slot already held.
                        c.V0 = 528482304;
                        c.V0 = a.ReadU32(c.V0 + 156);
                        c.V1 = a.ReadU32(c.T1);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = a.ReadU32(c.A0);
                        c.V1 = c.V1 & c.T7;
                        c.V0 = c.V0 & c.T6;
                        c.V1 = c.V1 | c.V0;
                        a.WriteU32(c.T1, c.V1);
                        c.V0 = a.ReadU32(c.A0);
                        c.V1 = c.T1 & c.T6;
                        c.V0 = c.V0 & c.T7;
                        c.V0 = c.V0 | c.V1;
                        a.WriteU32(c.A0, c.V0);
                    }
                }
                // The record and screen-data pointers step 40 bytes per quad and both index-table
                // pointers step 16.
                c.A1 = c.A1 + 40;
                c.T1 = c.T1 + 40;
                c.T0 = c.T0 + 16;
                c.T5 = c.T5 + 16;
                c.V0 = c.S3;
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = c.S3 - 1;
            }
            c.S3 = c.S3 - 1;
        }
        // Restores the saved registers from the frame in the same slots used on entry and releases
        // the 176 bytes. Both the early exit and the full path end here.
        c.RA = a.ReadU32(c.SP + 172);
        c.FP = a.ReadU32(c.SP + 168);
        c.S7 = a.ReadU32(c.SP + 164);
        c.S6 = a.ReadU32(c.SP + 160);
        c.S5 = a.ReadU32(c.SP + 156);
        c.S4 = a.ReadU32(c.SP + 152);
        c.S3 = a.ReadU32(c.SP + 148);
        c.S2 = a.ReadU32(c.SP + 144);
        c.S1 = a.ReadU32(c.SP + 140);
        c.S0 = a.ReadU32(c.SP + 136);
        c.SP = c.SP + 176;
        return;
    }
}
