/*
 * Advances a byte-stream pointer kept at S2+160 and, only when S6 is zero, runs a larger job: two
 * 44-byte records have their current positions stepped toward target positions under a per-record
 * mode, and a transform is built on the stack and loaded into the GTE control registers. A
 * 16-byte-per-vertex array is then refreshed: each vertex gets its position copied, its second
 * coordinate raised by a value from a 64-entry word table, and a per-vertex factor stored. A
 * stream of triangle and quad groups is then projected with the GTE. Faces lying wholly past one
 * screen edge, or whose shades are all zero, are skipped; the rest become colour packets written
 * at a shared packet pointer and pushed onto one of two list slots. The stack area from SP+16 to
 * SP+192 is scratch that every stage shares. The packet pointer is stored back at the end, two
 * further packets are linked, and the saved registers are reloaded.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071A48(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        long product;
        // The word at S2+160 is a pointer into a byte stream. The bytes at its offsets 2, 4 and 6
        // (every other byte) are copied into three consecutive bytes at S2+272..274 before the
        // pointer moves.
        c.V1 = memory.ReadU32(c.S2 + 160);
        c.V0 = memory.ReadU8(c.V1 + 2);
        memory.WriteU8(c.S2 + 272, (byte)c.V0);
        c.V0 = memory.ReadU8(c.V1 + 4);
        memory.WriteU8(c.S2 + 273, (byte)c.V0);
        c.V0 = memory.ReadU8(c.V1 + 6);
        memory.WriteU8(c.S2 + 274, (byte)c.V0);
        // The pointer is re-read and advanced by S6*8 bytes. For example, S6 = 3 moves it by 24
        // bytes. With S6 = 0 it stays where it was.
        c.V0 = memory.ReadU32(c.S2 + 160);
        c.V1 = c.S6 << 3;
        c.V0 = c.V0 + c.V1;

        // Branch: Move op is in the delay slot!
        if (c.S6 != 0) {
            // For any nonzero S6 the advanced pointer is stored and control goes to func_80071808.
            // None of the code below runs on that path.
            memory.WriteU32(c.S2 + 160, c.V0);
            func_80071808(c, m);
            return;
        }
        // S2 now becomes the record index (0 or 1). S3 addresses record i at a fixed base plus
        // 4232 + 44*i, and S0 = S3+8. Each record's current X, Y and Z live at S3+0, S3+4 and
        // S3+8. Its targets are at S0+8, S0+12 and S0+16, its mode halfword at S0+24, a parameter
        // halfword at S0+26, a limit halfword at S0+28 and a speed word at S0+32.
        memory.WriteU32(c.S2 + 160, c.V0);
        c.S2 = 0;
        c.V0 = 2148466688;
        c.S3 = c.V0 + 4232;
        c.S0 = c.S3 + 8;
        // Offset triples sit at SP+40+16*i, so record 1 reads SP+56, 60 and 64. These stores clear
        // all three words for record 1 and the second and third words for record 0, before either
        // triple is added to a target below.
        memory.WriteU32(c.SP + 44, 0);
        memory.WriteU32(c.SP + 48, 0);
        memory.WriteU32(c.SP + 56, 0);
        memory.WriteU32(c.SP + 60, 0);
        memory.WriteU32(c.SP + 64, 0);
        while (true) {
            Interrupts.Poll(c, m);
            // A mode of 0 skips the record entirely. Nothing is read or written for it besides
            // advancing to the next record.
            c.V0 = memory.ReadU16(c.S0 + 24);
            // Branch: Move op is in the delay slot!
            if (c.V0 == 0) {
                c.V0 = c.S2 << 4;
            } else {
                c.V0 = c.S2 << 4;
                // A1 = SP+40 + 16*i selects this record's offset triple. Each axis difference is
                // target plus offset minus current.
                c.A1 = c.SP + 40;
                c.A1 = c.A1 + c.V0;
                c.V0 = memory.ReadU32(c.S0 + 8);
                c.V1 = memory.ReadU32(c.A1);
                c.A0 = memory.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                // The arithmetic shift by 16 keeps the signed integer part of the 16.16
                // difference. For example, target 0x50000, offset 0 and current 0x20000 give 3,
                // while a current past the target gives a negative value.
                c.V0 = (uint)((int)c.V0 >> 16);
                // Each integer difference is squared through LO. The three squares are collected
                // in A3, A2 and V1, and the differences themselves are saved at SP+24, SP+28 and
                // SP+32.
                product = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)(product);
                c.HI = (uint)((product >> 32));
                memory.WriteU32(c.SP + 24, c.V0);
                c.V0 = memory.ReadU32(c.S0 + 12);
                c.V1 = memory.ReadU32(c.A1 + 4);
                c.A0 = memory.ReadU32(c.S0 - 4);
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)(product);
                c.HI = (uint)((product >> 32));
                memory.WriteU32(c.SP + 28, c.V0);
                c.V1 = memory.ReadU32(c.A1 + 8);
                c.V0 = memory.ReadU32(c.S0 + 16);
                c.A0 = memory.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)((int)c.V0) * (long)((int)c.V0);
                c.LO = (uint)(product);
                c.HI = (uint)((product >> 32));
                memory.WriteU32(c.SP + 32, c.V0);
                // A0 = dx² + dy² + dz², built from the low words only. Differences of 3, 4 and 0
                // give 25.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 2147950104;
                // The sum of squares goes to func_8009B1AC in A0, and the result it returns in V0
                // is kept in S1. S1 is what the mode tests below compare against.
                func_8009B1AC(c, m);
                c.A0 = c.SP + 24;
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 2147950120;
                // func_800A4B9C receives SP+24 as both A0 and A1. The three words there are read
                // back afterward as the per-axis values that get scaled into steps.
                func_800A4B9C(c, m);
                c.V1 = memory.ReadU16(c.S0 + 24);
                c.V0 = 2;
                // Mode 2 divides S1<<16 (unsigned) by the parameter halfword. When the parameter
                // is 0, LO is not updated and keeps whatever value it already held.
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    c.V1 = memory.ReadU16(c.S0 + 26);
                    // Shifting S1 left by 16 keeps only its low 16 bits.
                    c.V0 = c.S1 << 16;
                    if (c.V1 != 0) {
                        c.LO = c.V0 / c.V1;
                        c.HI = c.V0 % c.V1;
                    }
                    c.A0 = c.LO;
                    c.V0 = 65535;
                    // If the quotient is at most 65535, the record snaps. For S1 = 3 and parameter
                    // 4, 196608/4 = 49152, so it snaps. For S1 = 10, 655360/4 = 163840, so moving
                    // continues with that quotient as the 16.16 speed.
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0) {
                        // Snapping copies the targets into the current position without the
                        // offsets and clears the mode. A0 = 0 then makes both the stored speed and
                        // this pass's steps zero.
                        c.V0 = memory.ReadU32(c.S0 + 8);
                        memory.WriteU16(c.S0 + 24, 0);
                        memory.WriteU32(c.S3, c.V0);
                        c.V0 = memory.ReadU32(c.S0 + 12);
                        c.V1 = memory.ReadU32(c.S0 + 16);
                        c.A0 = 0;
                        memory.WriteU32(c.S0 - 4, c.V0);
                        memory.WriteU32(c.S0, c.V1);
                    }
                } else {
                    // Modes 3 and above land here. Only mode 3 sets a speed; any higher mode keeps
                    // A0 = 0, so it takes zero steps and its mode is never cleared.
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        c.V0 = 3;
                        c.A0 = 0;
                        // For mode 3, S1 is compared unsigned with the parameter. If S1 is at
                        // least the parameter, A0 = parameter<<16, a speed of exactly the
                        // parameter.
                        if (c.V1 == c.V0) {
                            c.V1 = memory.ReadU16(c.S0 + 26);
                            c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                            // Branch: Move op is in the delay slot!
                            if (c.V0 == 0) {
                                c.A0 = c.S1;
                                c.A0 = c.V1 << 16;
                            } else {
                                // If S1 is below the 16-bit parameter, S1 < 65536, so A0 = S1
                                // gives a factor of S1>>16 = 0. The mode is also cleared, so the
                                // record stops without moving this pass.
                                c.A0 = c.S1;
                                memory.WriteU16(c.S0 + 24, 0);
                            }
                        }
                    } else {
                        c.V0 = 1;
                        c.A0 = 0;
                        // Mode 1 grows the stored speed on every call. A zero speed starts at
                        // 65536, which is 1.0 in 16.16.
                        if (c.V1 == c.V0) {
                            c.A0 = memory.ReadU32(c.S0 + 32);
                            if (c.A0 == 0) {
                                c.A0 = 65536;
                            } else {
                                c.V0 = memory.ReadU16(c.S0 + 26);
                                c.V1 = c.V0 + 1;
                                // speed*(p+1)/p is computed with signed arithmetic. Speed 65536
                                // with p = 3 gives 262144/3 = 87381. With p = 0 the division is
                                // skipped and LO still holds the product speed*1, so the speed is
                                // unchanged.
                                product = (long)((int)c.A0) * (long)((int)c.V1);
                                c.LO = (uint)(product);
                                c.HI = (uint)((product >> 32));
                                c.V1 = c.LO;
                                if (c.V0 != 0) {
                                    // Dividing the most negative int by -1 has no representable
                                    // quotient. That case sets LO to the dividend and HI to 0
                                    // instead of performing the division.
                                    if (c.V1 == 2147483648 && c.V0 == uint.MaxValue) {
                                        c.LO = 2147483648;
                                        c.HI = 0;
                                    } else {
                                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                                    }
                                }
                                c.A0 = c.LO;
                            }
                            // The mode is cleared once S1<<16 (unsigned) falls below the new
                            // speed. With speed 87381 this happens for S1 of 0 or 1. The step for
                            // this pass is still taken.
                            c.V0 = c.S1 << 16;
                            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                            if (c.V0 != 0) {
                                memory.WriteU16(c.S0 + 24, 0);
                            }
                        }
                    }
                }
                // The speed's integer part is clamped to the limit halfword. For speed 163840
                // (factor 2) and limit 1, A0 becomes 65536; a limit of 5 leaves it unchanged. The
                // possibly clamped value is stored as the record's speed.
                c.V1 = memory.ReadU16(c.S0 + 28);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = c.V1 << 16;
                }
                memory.WriteU32(c.S0 + 32, c.A0);
                // Each axis step is the value at SP+24/28/32 times the integer factor A0>>16, then
                // shifted left by 4. A value of 100 with factor 2 gives 3200, which is added to
                // the current coordinate.
                c.V0 = memory.ReadU32(c.SP + 24);
                c.V1 = (uint)((int)c.A0 >> 16);
                product = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)(product);
                c.HI = (uint)((product >> 32));
                c.A3 = c.LO;
                c.V0 = memory.ReadU32(c.SP + 28);
                product = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)(product);
                c.HI = (uint)((product >> 32));
                c.A0 = c.LO;
                c.V0 = memory.ReadU32(c.SP + 32);
                product = (long)((int)c.V0) * (long)((int)c.V1);
                c.LO = (uint)(product);
                c.HI = (uint)((product >> 32));
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                memory.WriteU32(c.SP + 24, c.V1);
                memory.WriteU32(c.SP + 28, c.V0);
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                memory.WriteU32(c.SP + 32, c.V0);
                // The steps are added to current X, Y and Z in place. The next call therefore
                // measures from the moved position.
                c.V0 = memory.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S3, c.V0);
                c.V0 = memory.ReadU32(c.S0 - 4);
                c.V1 = memory.ReadU32(c.SP + 28);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S0 - 4, c.V0);
                c.V0 = memory.ReadU32(c.S0);
                c.V1 = memory.ReadU32(c.SP + 32);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.S0, c.V0);
            }
            // S0 and S3 both advance by the 44-byte record size. The loop ends after records 0 and
            // 1, and S3 is bumped once more after the exit, which makes up for the increment
            // skipped on the final pass.
            c.S2 = c.S2 + 1;
            c.S0 = c.S0 + 44;
            c.V0 = (uint)(c.S2 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S3 = c.S3 + 44;
        }
        c.S3 = c.S3 + 44;
        c.A0 = c.SP + 16;
        // Three signed halfwords from S4+2, S4+6 and S4+10 are masked to 0..4095 and stored at
        // SP+16..20; for example 4100 becomes 4. They are passed with the buffer SP+72 to
        // func_800A7A3C. SP+72 is later loaded as the GTE matrix and translation.
        c.V0 = (uint)(short)memory.ReadU16(c.S4 + 2);
        c.A1 = c.SP + 72;
        c.V0 = c.V0 & 4095;
        memory.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = (uint)(short)memory.ReadU16(c.S4 + 6);
        c.V1 = (uint)(short)memory.ReadU16(c.S4 + 10);
        c.V0 = c.V0 & 4095;
        c.V1 = c.V1 & 4095;
        memory.WriteU16(c.SP + 18, (ushort)c.V0);
        memory.WriteU16(c.SP + 20, (ushort)c.V1);
        c.RA = 2147950588;
        func_800A7A3C(c, m);
        // GP+1504 holds a pointer whose word at +124 points to halfwords at +16, +22 and +28. Each
        // is sign-extended and multiplied by the signed halfword at S5+10 plus 1000.
        c.A2 = memory.ReadU32(c.GP + 1504);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.A0 = memory.ReadU16(c.V0 + 16);
        c.V0 = (uint)(short)memory.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        // Example: a halfword of 4096 with S5+10 = 24 gives 4096*1024 = 4194304, and the shift by
        // 12 below turns that into 1024.
        c.V0 = c.V0 + 1000;
        product = (long)((int)c.V1) * (long)((int)c.V0);
        c.LO = (uint)(product);
        c.HI = (uint)((product >> 32));
        // The raw halfwords stored here at SP+16..20 are overwritten by the shifted products. Only
        // the final values reach the later calls.
        memory.WriteU16(c.SP + 16, (ushort)c.A0);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.A0 = memory.ReadU16(c.V0 + 22);
        c.V0 = (uint)(short)memory.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000;
        product = (long)((int)c.V1) * (long)((int)c.V0);
        c.LO = (uint)(product);
        c.HI = (uint)((product >> 32));
        memory.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.A0 = memory.ReadU16(c.V0 + 28);
        c.V0 = (uint)(short)memory.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.A1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000;
        product = (long)((int)c.V1) * (long)((int)c.V0);
        c.LO = (uint)(product);
        c.HI = (uint)((product >> 32));
        memory.WriteU16(c.SP + 20, (ushort)c.A0);
        // The three products are arithmetically shifted right by 12 and truncated to 16 bits on
        // store.
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        memory.WriteU16(c.SP + 16, (ushort)c.V1);
        memory.WriteU16(c.SP + 18, (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        memory.WriteU16(c.SP + 20, (ushort)c.A1);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.V0 = memory.ReadU16(c.V0 + 32);
        // The halfwords at +32, +36 and +40 of the same structure are added, and those at +116,
        // +120 and +124 subtracted. They are read without sign extension, but only the low 16 bits
        // are stored, so the stored sums are the same either way.
        c.V1 = c.V1 + c.V0;
        memory.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.V0 = memory.ReadU16(c.V0 + 36);
        c.A0 = c.A0 + c.V0;
        memory.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.V0 = memory.ReadU16(c.V0 + 40);
        c.A1 = c.A1 + c.V0;
        memory.WriteU16(c.SP + 20, (ushort)c.A1);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.V0 = memory.ReadU16(c.V0 + 116);
        c.V1 = c.V1 - c.V0;
        memory.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.V0 = memory.ReadU16(c.V0 + 120);
        c.A0 = c.A0 - c.V0;
        memory.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = memory.ReadU32(c.A2 + 124);
        c.V0 = memory.ReadU16(c.V0 + 124);
        c.A1 = c.A1 - c.V0;
        memory.WriteU16(c.SP + 20, (ushort)c.A1);
        // Both paths test a single-bit mask against the word at offset 20 of the structure pointed
        // to by GP+1136. Either way func_800A45E8 gets the pointer at GP+1140 plus 16 and the
        // buffer SP+160.
        c.V0 = memory.ReadU32(c.GP + 1136);
        c.V0 = memory.ReadU32(c.V0 + 20);
        c.V1 = 2097152;
        c.V0 = c.V0 & c.V1;
        // Branch: Move op is in the delay slot!
        if (c.V0 == 0) {
            c.S0 = c.SP + 160;
            c.A0 = memory.ReadU32(c.GP + 1140);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 2147950968;
            func_800A45E8(c, m);
            c.A0 = c.S0;
        } else {
            c.S0 = c.SP + 160;
            c.A0 = memory.ReadU32(c.GP + 1140);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 2147950928;
            func_800A45E8(c, m);
            c.A0 = memory.ReadU32(c.GP + 1136);
            c.A1 = c.S0;
            c.A0 = c.A0 + 116;
            c.RA = 2147950944;
            // When the bit is set, func_800A4F4C is also called with offset 116 of the GP+1136
            // structure and the same SP+160 buffer.
            func_800A4F4C(c, m);
            c.A0 = c.S0;
        }
        c.A1 = c.SP + 16;
        c.A2 = c.SP + 92;
        c.RA = 2147950984;
        // func_800A4880 takes SP+160, the adjusted triple at SP+16 and the output area SP+92. The
        // words at SP+92 and SP+96 are then adjusted right after it returns.
        func_800A4880(c, m);
        c.S1 = c.SP + 72;
        c.A0 = c.S1;
        c.S0 = c.SP + 104;
        c.A1 = c.S0;
        // The words at S5 and S5+4, minus SP+56 and SP+60 (record 1's offset slots, cleared at the
        // start), are shifted right by 16 and added to SP+92 and SP+96.
        c.A2 = memory.ReadU32(c.S5);
        c.V0 = memory.ReadU32(c.SP + 56);
        c.V1 = memory.ReadU32(c.S5 + 4);
        c.A3 = memory.ReadU32(c.SP + 60);
        c.A2 = c.A2 - c.V0;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = memory.ReadU32(c.SP + 92);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        memory.WriteU32(c.SP + 92, c.V0);
        c.V0 = memory.ReadU32(c.SP + 96);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + c.V1;
        memory.WriteU32(c.SP + 96, c.V0);
        c.RA = 2147951060;
        // func_800A45E8 runs again with the buffer SP+72 and SP+104.
        func_800A45E8(c, m);
        c.A0 = memory.ReadU32(c.GP + 1136);
        c.V0 = memory.ReadU32(c.A0 + 20);
        c.V1 = 2097152;
        c.V0 = c.V0 & c.V1;
        // Branch: Move op is in the delay slot!
        if (c.V0 == 0) {
            c.A0 = c.A0 + 116;
            c.A1 = c.S0;
            c.A0 = memory.ReadU32(c.GP + 1504);
            c.A2 = c.S1;
            c.A0 = c.A0 + 128;
        } else {
            c.A0 = c.A0 + 116;
            c.A1 = c.S0;
            c.A2 = c.S1;
        }
        c.S2 = 0;
        c.RA = 2147951124;
        func_800A4E3C(c, m);
        c.V0 = c.SP + 72;
        // The eight words at SP+72 are loaded into GTE control registers 0–7, which hold the
        // rotation matrix and translation used by RTPT and RTPS. This must happen before any
        // vertex is projected below.
        c.T4 = memory.ReadU32(c.V0);
        c.T5 = memory.ReadU32(c.V0 + 4);
        Gte.WriteControl(0, c.T4, 2147951136);
        Gte.WriteControl(1, c.T5, 2147951140);
        c.T4 = memory.ReadU32(c.V0 + 8);
        c.T5 = memory.ReadU32(c.V0 + 12);
        c.T6 = memory.ReadU32(c.V0 + 16);
        Gte.WriteControl(2, c.T4, 2147951156);
        Gte.WriteControl(3, c.T5, 2147951160);
        Gte.WriteControl(4, c.T6, 2147951164);
        c.T4 = memory.ReadU32(c.V0 + 20);
        c.T5 = memory.ReadU32(c.V0 + 24);
        Gte.WriteControl(5, c.T4, 2147951176);
        c.T6 = memory.ReadU32(c.V0 + 28);
        Gte.WriteControl(6, c.T5, 2147951184);
        Gte.WriteControl(7, c.T6, 2147951188);
        // A0 addresses a block at a fixed base plus 4060. The word at block+260 is saved at SP+192
        // because S7 is reused as scratch, and block+264 is kept in S5. Both act as the lower and
        // upper bounds for depth clamping later.
        c.V0 = 2148466688;
        c.A0 = c.V0 + 4060;
        c.A1 = memory.ReadU32(c.A0 + 4);
        c.V0 = memory.ReadU32(c.A1 + 12);
        c.S7 = memory.ReadU32(c.A0 + 260);
        c.V1 = memory.ReadU32(c.V0);
        memory.WriteU32(c.SP + 192, c.S7);
        c.S5 = memory.ReadU32(c.A0 + 264);
        // T8 is the vertex count from the header at block+4. S3 walks the 16-byte vertex array at
        // block+20, and V1 walks 8-byte source positions.
        c.T8 = memory.ReadU16(c.A1 + 4);
        c.S3 = memory.ReadU32(c.A0 + 20);
        // Branch: Move op is in the delay slot!
        if (c.T8 == 0) {
            c.V0 = 2148401152;
        } else {
            c.V0 = 2148401152;
            // T1 is the base of a table of words indexed by each vertex's halfword at S3. A3 = S5
            // - S7 is the depth range used as the divisor.
            c.T1 = c.V0 - 11048;
            c.S7 = memory.ReadU32(c.SP + 192);
            c.T0 = c.A0;
            c.A1 = c.S3 + 4;
            c.A2 = c.V1;
            c.A3 = c.S5 - c.S7;
            while (true) {
                Interrupts.Poll(c, m);
                // Six bytes of source position are copied to vertex+8..13. The halfword at
                // vertex+10 then receives an extra value below.
                c.V0 = memory.ReadU32(c.A2);
                memory.WriteU32(c.A1 + 4, c.V0);
                c.V0 = memory.ReadU16(c.A2 + 4);
                memory.WriteU16(c.A1 + 8, (ushort)c.V0);
                c.V0 = memory.ReadU16(c.S3);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = memory.ReadU32(c.V0);
                // The looked-up word is multiplied by 50 through shifts and adds (2, 3, 24, 25, 50
                // times) and then shifted right by 16. A table word of 65536 gives A0 = 50.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = (uint)((int)c.V0 >> 16);
                // The numerator is (A0*4 + 255)<<16, divided by the depth range. A0 = 50 gives
                // 455<<16 = 29818880, and a range of 1000 gives 29818. A range of 0 skips the
                // division and leaves LO as it was.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + 255;
                c.V0 = c.V0 << 16;
                if (c.A3 != 0) {
                    if (c.V0 == 2147483648 && c.A3 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                c.S2 = c.S2 + 1;
                c.V1 = memory.ReadU16(c.A1 + 6);
                c.A2 = c.A2 + 8;
                // A0 is added to the halfword at vertex+10, the upper half of the word later
                // loaded as the vertex's first GTE input word. The quotient is stored at vertex+4
                // as the factor used for shading.
                c.V1 = c.V1 + c.A0;
                memory.WriteU16(c.A1 + 6, (ushort)c.V1);
                memory.WriteU32(c.A1, c.V0);
                // The vertex's table index advances by the halfword at block+276 and wraps with
                // &63, so it always stays within 0..63.
                c.V0 = memory.ReadU16(c.S3);
                c.V1 = memory.ReadU16(c.T0 + 276);
                c.A1 = c.A1 + 16;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 63;
                memory.WriteU16(c.S3, (ushort)c.V0);
                c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = c.S3 + 16;
            }
            // S3 is bumped once more after the loop, making up for the increment skipped when the
            // loop exits.
            c.S3 = c.S3 + 16;
        }
        c.V0 = 2148466688;
        c.V1 = c.V0 + 4060;
        // The word at a fixed address plus 16 is the packet write pointer. It is carried in T2 and
        // stored back at the end.
        c.T2 = 528482304;
        c.T2 = memory.ReadU32(c.T2 + 16);
        c.V0 = memory.ReadU32(c.V1 + 4);
        // S2 walks 4-byte per-face words at block+16. T8 is the total face count at header+8, and
        // T7 walks the face stream at header+16.
        c.S2 = memory.ReadU32(c.V1 + 16);
        c.T8 = memory.ReadU16(c.V0 + 8);
        c.T7 = memory.ReadU32(c.V0 + 16);
        // Branch: Move op is in the delay slot!
        if (c.T8 == 0) {
            c.S6 = c.V1;
        } else {
            c.S6 = c.V1;
            c.T9 = c.SP + 136;
            // S1 = 0x00FFFFFF and FP = 0xFF000000 are the two masks used when linking packets.
            c.S1 = 16711680;
            c.S1 = c.S1 | 65535;
            c.FP = 4278190080;
            do {
                Interrupts.Poll(c, m);
                // Each group starts with a 4-byte header: a type halfword and a count halfword.
                // Type 4 is read as triangles, type 5 as quads.
                c.A0 = memory.ReadU16(c.T7 + 2);
                c.V0 = memory.ReadU16(c.T7);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4;
                // Branch: Move op is in the delay slot!
                if (c.V1 == c.V0) {
                    c.T7 = c.T7 + 4;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // T8 is reduced by each group's count, and the outer loop ends only when T8
                    // reaches exactly zero.
                    c.T8 = c.T8 - c.V0;
                    // S4 = count-1 is compared after sign extension to 16 bits, so a count of 0
                    // gives -1 and the group body is skipped.
                    c.V0 = c.A0 - 1;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = 4294967295;
                    // Branch: Move op is in the delay slot!
                    if (c.V0 == c.S7) {
                        c.T3 = c.T2;
                    } else {
                        c.T3 = c.T2;
                        // T3 is the packet being filled and A1 = T3+7. From A1, offsets +1/+3,
                        // +9/+11 and +17/+19 are the X/Y halfwords of the three projected points,
                        // and -3 through +15 reach the colour bytes.
                        c.T6 = c.T7 + 4;
                        c.A1 = c.T2 + 7;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Three vertex indices at T7, T7+2 and T7+4 are multiplied by 16 to
                            // address vertices S3, T4 and T5 in the array at block+20.
                            c.V0 = memory.ReadU16(c.T7);
                            c.A0 = memory.ReadU32(c.S6 + 20);
                            c.V1 = memory.ReadU16(c.T6 - 2);
                            c.V0 = c.V0 << 4;
                            c.S3 = c.A0 + c.V0;
                            c.V1 = c.V1 << 4;
                            c.T4 = c.A0 + c.V1;
                            c.V0 = memory.ReadU16(c.T6);
                            c.V1 = c.T4 + 8;
                            c.V0 = c.V0 << 4;
                            c.T5 = c.A0 + c.V0;
                            c.A0 = c.S3 + 8;
                            c.V0 = c.T5 + 8;
                            // Each vertex's 8 bytes at +8 are loaded into the GTE, then RTPT
                            // transforms and projects all three with the matrix loaded earlier.
                            Gte.Write(0, memory.ReadU32(c.A0));
                            Gte.Write(1, memory.ReadU32(c.A0 + 4));
                            Gte.Write(2, memory.ReadU32(c.V1));
                            Gte.Write(3, memory.ReadU32(c.V1 + 4));
                            Gte.Write(4, memory.ReadU32(c.V0));
                            Gte.Write(5, memory.ReadU32(c.V0 + 4));
                            Gte.Rtpt(12, false);
                            // A per-face word equal to 1 selects list slot 1 and the colour at
                            // block+268. Any other value selects slot 2 and the colour at
                            // block+272.
                            c.V1 = memory.ReadU32(c.S2);
                            c.V0 = 1;
                            // Branch: Move op is in the delay slot!
                            if (c.V1 != c.V0) {
                                c.A0 = 2;
                                c.T0 = c.S6 + 272;
                            } else {
                                c.A0 = 2;
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 268;
                            }
                            // Projected screen XY for the three vertices (GTE registers 12–14) go
                            // to T3+8, T3+16 and T3+24.
                            memory.WriteU32(c.T3 + 8, Gte.Read(12));
                            memory.WriteU32(c.T3 + 16, Gte.Read(13));
                            memory.WriteU32(c.T3 + 24, Gte.Read(14));
                            // A face is rejected only when all three X are negative. If X0 is
                            // negative but some later X is not, X0 is reloaded for the next test.
                            bool visible = true;
                            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 1);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 9);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 17);
                                    visible = (int)c.V0 >= 0;
                                }
                                if (visible) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 1);
                                }
                            }
                            if (visible) {
                                // A face is also rejected when every X is at or above the signed
                                // halfword at a fixed address plus 152.
                                c.V1 = 528482304;
                                c.V1 = (uint)(short)memory.ReadU16(c.V1 + 152);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 9);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 17);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        visible = c.V0 != 0;
                                    }
                                }
                            }
                            // The same two tests repeat for Y, against zero and against the
                            // halfword at a fixed address plus 154.
                            if (visible) {
                                c.V0 = (uint)(short)memory.ReadU16(c.A1 + 3);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 11);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 19);
                                        visible = (int)c.V0 >= 0;
                                    }
                                    if (visible) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 3);
                                    }
                                }
                            }
                            if (visible) {
                                c.V1 = 528482304;
                                c.V1 = (uint)(short)memory.ReadU16(c.V1 + 154);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A1 + 11);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A1 + 19);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        visible = c.V0 != 0;
                                    }
                                }
                            }
                            if (visible) {
                                // The three vertex depths (GTE registers 17–19) are copied to
                                // SP+136..144. The loop then clamps each, from last to first, to
                                // [0, S5] after subtracting the bound saved at SP+192.
                                memory.WriteU32(c.T9, Gte.Read(17));
                                memory.WriteU32(c.T9 + 4, Gte.Read(18));
                                memory.WriteU32(c.T9 + 8, Gte.Read(19));
                                c.S0 = 2;
                                c.V1 = c.T9 + 8;
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU32(c.V1);
                                    c.S7 = memory.ReadU32(c.SP + 192);
                                    c.V0 = c.V0 - c.S7;
                                    if ((int)c.V0 >= 0) {
                                        memory.WriteU32(c.V1, c.V0);
                                        c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                        if (c.V0 != 0) {
                                            memory.WriteU32(c.V1, c.S5);
                                        }
                                    } else {
                                        memory.WriteU32(c.V1, c.V0);
                                        memory.WriteU32(c.V1, 0);
                                    }
                                    c.S0 = c.S0 - 1;
                                    if ((int)c.S0 < 0) {
                                        break;
                                    }
                                    c.V1 = c.V1 - 4;
                                }
                                c.V1 = c.V1 - 4;
                                // Each shade is the vertex factor at +4 times its clamped depth,
                                // with the low word shifted right by 16 and capped at 255. For
                                // example, 29818*600 = 17890800 gives 272, capped to 255. A
                                // negative product shifts to a large value, which is also capped.
                                c.V1 = memory.ReadU32(c.S3 + 4);
                                c.V0 = memory.ReadU32(c.SP + 136);
                                product = (long)((int)c.V1) * (long)((int)c.V0);
                                c.LO = (uint)(product);
                                c.HI = (uint)((product >> 32));
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V1 = 255;
                                }
                                // Each shade is XORed with the byte at block+278. If that byte is
                                // 255 and every shade is 255, every result is 0.
                                c.A3 = memory.ReadU8(c.S6 + 278);
                                c.V0 = memory.ReadU32(c.SP + 140);
                                memory.WriteU8(c.SP + 152, (byte)c.V1);
                                c.T1 = c.V1 ^ c.A3;
                                memory.WriteU8(c.SP + 152, (byte)c.T1);
                                c.V1 = memory.ReadU32(c.T4 + 4);
                                product = (long)((int)c.V1) * (long)((int)c.V0);
                                c.LO = (uint)(product);
                                c.HI = (uint)((product >> 32));
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V1 = 255;
                                }
                                c.A2 = c.V1 ^ c.A3;
                                memory.WriteU8(c.SP + 153, (byte)c.A2);
                                c.V1 = memory.ReadU32(c.T5 + 4);
                                c.V0 = memory.ReadU32(c.SP + 144);
                                product = (long)((int)c.V1) * (long)((int)c.V0);
                                c.LO = (uint)(product);
                                c.HI = (uint)((product >> 32));
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V1 = 255;
                                }
                                c.V1 = c.V1 ^ c.A3;
                                // The face is dropped only when all three XORed shades are zero.
                                c.V0 = c.T1 & 255;
                                memory.WriteU8(c.SP + 154, (byte)c.V1);
                                if (c.V0 == 0) {
                                    c.V0 = c.A2 & 255;
                                    // Branch: Move op is in the delay slot!
                                    if (c.V0 != 0) {
                                        c.V0 = c.V1 & 255;
                                    } else {
                                        c.V0 = c.V1 & 255;
                                        visible = c.V0 != 0;
                                    }
                                }
                            }
                            if (visible) {
                                // Each shade is ANDed with the three bytes of the selected colour,
                                // giving each vertex's RGB at T3+4, T3+12 and T3+20.
                                c.V0 = memory.ReadU8(c.SP + 152);
                                c.V1 = memory.ReadU8(c.T0);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 - 3, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 152);
                                c.V1 = memory.ReadU8(c.T0 + 1);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 - 2, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 152);
                                c.V1 = memory.ReadU8(c.T0 + 2);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 - 1, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 153);
                                c.V1 = memory.ReadU8(c.T0);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 + 5, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 153);
                                c.V1 = memory.ReadU8(c.T0 + 1);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 + 6, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 153);
                                c.V1 = memory.ReadU8(c.T0 + 2);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 + 7, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 154);
                                c.V1 = memory.ReadU8(c.T0);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 + 13, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 154);
                                c.V1 = memory.ReadU8(c.T0 + 1);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 + 14, (byte)c.V0);
                                c.V0 = memory.ReadU8(c.SP + 154);
                                c.V1 = memory.ReadU8(c.T0 + 2);
                                c.V0 = c.V0 & c.V1;
                                memory.WriteU8(c.A1 + 15, (byte)c.V0);
                                // The slot word is the entry at index A0 (1 or 2) of the word
                                // array at a fixed address plus 156. The packet's first word keeps
                                // its top byte and takes the slot's low 24 bits. The slot keeps
                                // its top byte and takes the packet address's low 24 bits. So the
                                // newest packet heads the chain and points to the previous head.
                                c.V0 = 528482304;
                                c.V0 = memory.ReadU32(c.V0 + 156);
                                c.A0 = c.A0 << 2;
                                c.A0 = c.A0 + c.V0;
                                c.V0 = memory.ReadU32(c.T3);
                                c.V1 = memory.ReadU32(c.A0);
                                c.V0 = c.V0 & c.FP;
                                c.V1 = c.V1 & c.S1;
                                c.V0 = c.V0 | c.V1;
                                c.V1 = c.T3 & c.S1;
                                memory.WriteU32(c.T3, c.V0);
                                c.V0 = memory.ReadU32(c.A0);
                                // Only visible faces advance T3 and A1, by the 28-byte packet
                                // size, so rejected faces use no packet space.
                                c.T3 = c.T3 + 28;
                                c.V0 = c.V0 & c.FP;
                                c.V0 = c.V0 | c.V1;
                                memory.WriteU32(c.A0, c.V0);
                                // The byte at T3+3 is set to 6 and the byte at T3+7 to 50.
                                c.V0 = 6;
                                memory.WriteU8(c.A1 - 4, (byte)c.V0);
                                c.V0 = 50;
                                memory.WriteU8(c.A1, (byte)c.V0);
                                c.A1 = c.A1 + 28;
                            }
                            // The face stream advances 16 bytes per triangle, and S4 counts down
                            // with 16-bit sign extension until -1.
                            c.T6 = c.T6 + 16;
                            c.T7 = c.T7 + 16;
                            c.V0 = c.S4 - 1;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = 4294967295;
                            if (c.V0 == c.S7) {
                                break;
                            }
                            c.S2 = c.S2 + 4;
                        }
                        // S2 gets its last increment after the exit, so it moves 4 bytes per face
                        // across all groups.
                        c.S2 = c.S2 + 4;
                    }
                    // The packet pointer carries on from where this group stopped into the next
                    // group and the final store.
                    c.T2 = c.T3;
                } else {
                    // A header of any type other than 4 or 5 only moves T7 past its 4 bytes and
                    // leaves T8 unchanged.
                    c.T7 = c.T7 + 4;
                    c.V0 = 5;
                    // Branch: Move op is in the delay slot!
                    if (c.V1 == c.V0) {
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 1;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 4294967295;
                        // Branch: Move op is in the delay slot!
                        if (c.V0 == c.S7) {
                            c.T3 = c.T2;
                        } else {
                            c.T3 = c.T2;
                            // Quads use a 20-byte stride with four indices at T7, T7+2, T7+4 and
                            // T7+6, and A2 = T3+7 as the anchor. A1 is reused here as the fourth
                            // vertex's address.
                            c.T6 = c.T7 + 6;
                            c.A2 = c.T2 + 7;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU16(c.T7);
                                c.A1 = memory.ReadU32(c.S6 + 20);
                                c.V1 = memory.ReadU16(c.T6 - 4);
                                c.A0 = memory.ReadU16(c.T6 - 2);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A1 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A1 + c.V1;
                                c.A0 = c.A0 << 4;
                                c.T5 = c.A1 + c.A0;
                                c.A0 = c.S3 + 8;
                                c.V0 = memory.ReadU16(c.T6);
                                c.V1 = c.T4 + 8;
                                c.V0 = c.V0 << 4;
                                c.A1 = c.A1 + c.V0;
                                c.V0 = c.A1 + 8;
                                Gte.Write(0, memory.ReadU32(c.A0));
                                Gte.Write(1, memory.ReadU32(c.A0 + 4));
                                Gte.Write(2, memory.ReadU32(c.V1));
                                Gte.Write(3, memory.ReadU32(c.V1 + 4));
                                Gte.Write(4, memory.ReadU32(c.V0));
                                Gte.Write(5, memory.ReadU32(c.V0 + 4));
                                // RTPT projects the first three vertices; their screen XY go to
                                // T3+8, T3+16 and T3+24.
                                Gte.Rtpt(12, false);
                                c.V1 = memory.ReadU32(c.S2);
                                c.V0 = 1;
                                // Branch: Move op is in the delay slot!
                                if (c.V1 != c.V0) {
                                    c.A0 = 2;
                                    c.T0 = c.S6 + 272;
                                } else {
                                    c.A0 = 2;
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 268;
                                }
                                memory.WriteU32(c.T3 + 8, Gte.Read(12));
                                memory.WriteU32(c.T3 + 16, Gte.Read(13));
                                memory.WriteU32(c.T3 + 24, Gte.Read(14));
                                // RTPS then projects the fourth vertex, and its screen XY
                                // (register 14) goes to T3+32. The push shifts the depth FIFO, so
                                // registers 16–19 now hold the four depths, copied to SP+136..148.
                                c.V0 = c.T5 + 8;
                                Gte.Write(0, memory.ReadU32(c.V0));
                                Gte.Write(1, memory.ReadU32(c.V0 + 4));
                                Gte.Rtps(12, false);
                                c.V0 = c.T3 + 32;
                                memory.WriteU32(c.V0, Gte.Read(14));
                                memory.WriteU32(c.T9, Gte.Read(16));
                                memory.WriteU32(c.T9 + 4, Gte.Read(17));
                                memory.WriteU32(c.T9 + 8, Gte.Read(18));
                                memory.WriteU32(c.T9 + 12, Gte.Read(19));
                                // The clipping works as for triangles but over four points: X/Y at
                                // A2+1/+3, +9/+11, +17/+19 and +25/+27. A quad is rejected only
                                // when all four lie past the same edge.
                                bool visible = true;
                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 1);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 9);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 17);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 25);
                                            visible = (int)c.V0 >= 0;
                                        }
                                    }
                                    if (visible) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 1);
                                    }
                                }
                                if (visible) {
                                    c.V1 = 528482304;
                                    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 152);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 9);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0) {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 17);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0) {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 25);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                visible = c.V0 != 0;
                                            }
                                        }
                                    }
                                }
                                if (visible) {
                                    c.V0 = (uint)(short)memory.ReadU16(c.A2 + 3);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 11);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 19);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 27);
                                                visible = (int)c.V0 >= 0;
                                            }
                                        }
                                        if (visible) {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 3);
                                        }
                                    }
                                }
                                if (visible) {
                                    c.V1 = 528482304;
                                    c.V1 = (uint)(short)memory.ReadU16(c.V1 + 154);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    // S0 = 3 makes the clamp loop below visit all four depths from
                                    // SP+148 down to SP+136.
                                    c.S0 = 3;
                                    if (c.V0 == 0) {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A2 + 11);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0) {
                                            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 19);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0) {
                                                c.V0 = (uint)(short)memory.ReadU16(c.A2 + 27);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                visible = c.V0 != 0;
                                            }
                                        }
                                    }
                                }
                                if (visible) {
                                    c.V1 = c.T9 + 12;
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = memory.ReadU32(c.V1);
                                        c.S7 = memory.ReadU32(c.SP + 192);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0) {
                                            memory.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0) {
                                                memory.WriteU32(c.V1, c.S5);
                                            }
                                        } else {
                                            memory.WriteU32(c.V1, c.V0);
                                            memory.WriteU32(c.V1, 0);
                                        }
                                        c.S0 = c.S0 - 1;
                                        if ((int)c.S0 < 0) {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4;
                                    }
                                    c.V1 = c.V1 - 4;
                                    // Four shades are formed the same way, each from one vertex's
                                    // factor and one clamped depth. They are capped at 255, XORed
                                    // with block+278, and stored at SP+152..155.
                                    c.V1 = memory.ReadU32(c.S3 + 4);
                                    c.V0 = memory.ReadU32(c.SP + 136);
                                    product = (long)((int)c.V1) * (long)((int)c.V0);
                                    c.LO = (uint)(product);
                                    c.HI = (uint)((product >> 32));
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V1 = 255;
                                    }
                                    c.A3 = memory.ReadU8(c.S6 + 278);
                                    c.V0 = memory.ReadU32(c.SP + 140);
                                    memory.WriteU8(c.SP + 152, (byte)c.V1);
                                    c.T2 = c.V1 ^ c.A3;
                                    memory.WriteU8(c.SP + 152, (byte)c.T2);
                                    c.V1 = memory.ReadU32(c.T4 + 4);
                                    product = (long)((int)c.V1) * (long)((int)c.V0);
                                    c.LO = (uint)(product);
                                    c.HI = (uint)((product >> 32));
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V1 = 255;
                                    }
                                    c.T1 = c.V1 ^ c.A3;
                                    memory.WriteU8(c.SP + 153, (byte)c.T1);
                                    c.V1 = memory.ReadU32(c.A1 + 4);
                                    c.V0 = memory.ReadU32(c.SP + 144);
                                    product = (long)((int)c.V1) * (long)((int)c.V0);
                                    c.LO = (uint)(product);
                                    c.HI = (uint)((product >> 32));
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V1 = 255;
                                    }
                                    c.A1 = c.V1 ^ c.A3;
                                    memory.WriteU8(c.SP + 154, (byte)c.A1);
                                    c.V1 = memory.ReadU32(c.T5 + 4);
                                    c.V0 = memory.ReadU32(c.SP + 148);
                                    product = (long)((int)c.V1) * (long)((int)c.V0);
                                    c.LO = (uint)(product);
                                    c.HI = (uint)((product >> 32));
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
                                    if (c.V0 == 0) {
                                        c.V1 = 255;
                                    }
                                    c.V1 = c.V1 ^ c.A3;
                                    c.V0 = c.T2 & 255;
                                    memory.WriteU8(c.SP + 155, (byte)c.V1);
                                    // The quad is dropped only when all four XORed shades are
                                    // zero.
                                    if (c.V0 == 0) {
                                        c.V0 = c.T1 & 255;
                                        // Branch: Move op is in the delay slot!
                                        if (c.V0 != 0) {
                                            c.V0 = c.A1 & 255;
                                        } else {
                                            c.V0 = c.A1 & 255;
                                            // Branch: Move op is in the delay slot!
                                            if (c.V0 != 0) {
                                                c.V0 = c.V1 & 255;
                                            } else {
                                                c.V0 = c.V1 & 255;
                                                visible = c.V0 != 0;
                                            }
                                        }
                                    }
                                }
                                if (visible) {
                                    c.V0 = memory.ReadU8(c.SP + 152);
                                    c.V1 = memory.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 - 3, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 152);
                                    c.V1 = memory.ReadU8(c.T0 + 1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 - 2, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 152);
                                    c.V1 = memory.ReadU8(c.T0 + 2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 - 1, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 153);
                                    c.V1 = memory.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 5, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 153);
                                    c.V1 = memory.ReadU8(c.T0 + 1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 6, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 153);
                                    c.V1 = memory.ReadU8(c.T0 + 2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 7, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 154);
                                    c.V1 = memory.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 13, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 154);
                                    c.V1 = memory.ReadU8(c.T0 + 1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 14, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 154);
                                    c.V1 = memory.ReadU8(c.T0 + 2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 15, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 155);
                                    c.V1 = memory.ReadU8(c.T0);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 21, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 155);
                                    c.V1 = memory.ReadU8(c.T0 + 1);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 22, (byte)c.V0);
                                    c.V0 = memory.ReadU8(c.SP + 155);
                                    c.V1 = memory.ReadU8(c.T0 + 2);
                                    c.V0 = c.V0 & c.V1;
                                    memory.WriteU8(c.A2 + 23, (byte)c.V0);
                                    // The quad is linked into the chosen slot in the same way as a
                                    // triangle. It then advances T3 and A2 by its 36-byte size,
                                    // after writing 8 at T3+3 and 58 at T3+7.
                                    c.V0 = 528482304;
                                    c.V0 = memory.ReadU32(c.V0 + 156);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = memory.ReadU32(c.T3);
                                    c.V1 = memory.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    memory.WriteU32(c.T3, c.V0);
                                    c.V0 = memory.ReadU32(c.A0);
                                    c.T3 = c.T3 + 36;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    memory.WriteU32(c.A0, c.V0);
                                    c.V0 = 8;
                                    memory.WriteU8(c.A2 - 4, (byte)c.V0);
                                    c.V0 = 58;
                                    memory.WriteU8(c.A2, (byte)c.V0);
                                    c.A2 = c.A2 + 36;
                                }
                                c.T6 = c.T6 + 20;
                                c.T7 = c.T7 + 20;
                                c.V0 = c.S4 - 1;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = 4294967295;
                                if (c.V0 == c.S7) {
                                    break;
                                }
                                c.S2 = c.S2 + 4;
                            }
                            c.S2 = c.S2 + 4;
                        }
                        c.T2 = c.T3;
                    } else {
                        // An unknown type only consumes its 4-byte header. If the types never
                        // account for T8, the loop keeps reading further headers.
                        c.V0 = c.A0 << 16;
                    }
                }
            } while (c.T8 != 0);
        }
        // T0 and T1 are again the 24-bit address mask and the top-byte mask used for linking.
        c.T0 = 16711680;
        c.T0 = c.T0 | 65535;
        c.A2 = 2148466688;
        c.A2 = c.A2 + 4084;
        c.A0 = 528482304;
        c.A0 = memory.ReadU32(c.A0 + 4);
        c.A3 = 528482304;
        c.A3 = memory.ReadU32(c.A3 + 156);
        c.T1 = 4278190080;
        c.At = 528482304;
        // The final packet pointer is written back so later writers continue after the packets
        // added here.
        memory.WriteU32(c.At + 16, c.T2);
        // The word at a fixed address plus 4 picks one of two 32-byte packets in each of two
        // arrays, at base+4084 and base+4148. For example, a value of 1 picks base+4116 and
        // base+4180.
        c.A0 = c.A0 << 5;
        c.A1 = c.A0 + c.A2;
        c.A2 = c.A2 + 64;
        c.A0 = c.A0 + c.A2;
        // The first packet is pushed onto slot 1 and the second onto slot 2, with the same head
        // insertion used for faces.
        c.V1 = memory.ReadU32(c.A1);
        c.V0 = memory.ReadU32(c.A3 + 4);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        memory.WriteU32(c.A1, c.V1);
        c.V0 = memory.ReadU32(c.A3 + 4);
        c.A1 = c.A1 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A1;
        memory.WriteU32(c.A3 + 4, c.V0);
        c.V1 = memory.ReadU32(c.A0);
        c.V0 = memory.ReadU32(c.A3 + 8);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        memory.WriteU32(c.A0, c.V1);
        c.V0 = memory.ReadU32(c.A3 + 8);
        c.A0 = c.A0 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A0;
        memory.WriteU32(c.A3 + 8, c.V0);
        // RA, FP and S0–S7 are reloaded from SP+200..236, and 240 bytes of stack are released.
        c.RA = memory.ReadU32(c.SP + 236);
        c.FP = memory.ReadU32(c.SP + 232);
        c.S7 = memory.ReadU32(c.SP + 228);
        c.S6 = memory.ReadU32(c.SP + 224);
        c.S5 = memory.ReadU32(c.SP + 220);
        c.S4 = memory.ReadU32(c.SP + 216);
        c.S3 = memory.ReadU32(c.SP + 212);
        c.S2 = memory.ReadU32(c.SP + 208);
        c.S1 = memory.ReadU32(c.SP + 204);
        c.S0 = memory.ReadU32(c.SP + 200);
        c.SP = c.SP + 240;
    }
}
