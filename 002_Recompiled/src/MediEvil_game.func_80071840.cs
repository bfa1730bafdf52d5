/*
 * Reads three signed halfwords from the table entry that S2+160 points to into S5, then advances
 * that pointer by S6 entries; when S6 is nonzero, control continues in func_80071808. Otherwise
 * two 44-byte records at 2148466688u+4232 move toward their targets at a speed set by a mode
 * halfword. A transform is built in stack buffers and loaded into the GTE, and each vertex of the
 * block at 2148466688u+4060 gets a weight and an offset from a phase table. Triangle and quad
 * groups are then projected, culled, shaded and written at a shared cursor, each pushed onto one
 * of two list slots.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Takes no ordinary arguments: S2, S4, S5, S6, GP and SP must hold the caller's values on
    /// entry. All results are register and memory writes, and there is no return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80071840(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // The word at S2+160 points to the current 8-byte table entry. Its signed halfwords at +2,
        // +4 and +6 are each shifted into the top 16 bits of a word and stored at S5, S5+4 and
        // S5+8. Example: a halfword of -3 becomes 0xFFFD0000.
        c.V0 = ram.ReadU32(c.S2 + 160u);
        c.V0 = (uint)(short)ram.ReadU16(c.V0 + 2u);
        c.V1 = ram.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(c.S5, c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.V1 + 4u);
        c.V1 = ram.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(c.S5 + 4u, c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.V1 + 6u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(c.S5 + 8u, c.V0);
        // The pointer then moves forward by S6 entries of 8 bytes (S6 << 3). With S6 = 0 it stays
        // put, so the same entry is read again on the next call.
        c.V0 = ram.ReadU32(c.S2 + 160u);
        c.V1 = c.S6 << 3;
        c.V0 = c.V0 + c.V1;
        // A nonzero S6 stores the advanced pointer and passes control to func_80071808, so none of
        // the work below runs on that path.
        if (c.S6 != 0u) {
            ram.WriteU32(c.S2 + 160u, c.V0);
            func_80071808(c, m);
            return;
        }
        ram.WriteU32(c.S2 + 160u, c.V0);
        // S2 now serves as the record index, 0 or 1. S3 points at a record's first position word
        // and S0 at S3+8, so S3, S0-4 and S0 are the three position words and S0+8, +12 and +16
        // the target words. The halfwords at S0+24, +26 and +28 and the word at S0+32 are used
        // below as mode, divisor, cap and stored speed.
        c.S2 = 0u;
        c.V0 = 2148466688u;
        c.S3 = c.V0 + 4232u;
        c.S0 = c.S3 + 8u;
        // Clears stack words that the loop adds to each target as an offset. Record 1 reads
        // SP+56..64; record 0 reads SP+40..48, of which SP+44 and SP+48 are cleared here. SP+56
        // and SP+60 are read again after the loop.
        ram.WriteU32(c.SP + 44u, 0u);
        ram.WriteU32(c.SP + 48u, 0u);
        ram.WriteU32(c.SP + 56u, 0u);
        ram.WriteU32(c.SP + 60u, 0u);
        ram.WriteU32(c.SP + 64u, 0u);
        long product;

        // Visits both records, 44 bytes apart. S0 and S3 step together, so the same field offsets
        // hold for each record.
        while (true) {
            // Poll is called at the top of every loop iteration in this body, so even long loops
            // reach it once per pass.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = ram.ReadU16(c.S0 + 24u);
            // A mode halfword of zero skips the record completely: neither its position nor its
            // stored speed changes.
            if (c.V0 == 0u) {
                c.V0 = c.S2 << 4;
            } else {
                // A1 = SP+40 + index*16 selects this record's offset vector, three words at A1,
                // A1+4 and A1+8.
                c.V0 = c.S2 << 4;
                c.A1 = c.SP + 40u;
                c.A1 = c.A1 + c.V0;
                // Each axis difference is (target + offset - position), arithmetically shifted
                // right 16 to keep the signed integer part. The differences go to SP+24, +28 and
                // +32, and their squares are summed. Example: target 0x00140000, offset 0 and
                // position 0x00100000 give 4, whose square is 16.
                c.V0 = ram.ReadU32(c.S0 + 8u);
                c.V1 = ram.ReadU32(c.A1);
                c.A0 = ram.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Products are split into LO, the low 32 bits, and HI, the high 32 bits. Only LO
                // is read afterwards, so a square wider than 32 bits contributes just its low
                // word.
                product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                ram.WriteU32(c.SP + 24u, c.V0);
                c.V0 = ram.ReadU32(c.S0 + 12u);
                c.V1 = ram.ReadU32(c.A1 + 4u);
                c.A0 = ram.ReadU32(c.S0 - 4u);
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                ram.WriteU32(c.SP + 28u, c.V0);
                c.V1 = ram.ReadU32(c.A1 + 8u);
                c.V0 = ram.ReadU32(c.S0 + 16u);
                c.A0 = ram.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                ram.WriteU32(c.SP + 32u, c.V0);
                // A0 = dx² + dy² + dz² is the argument to func_8009B1AC. Its return value in V0 is
                // kept in S1 for the mode tests. Example: differences 3, 4 and 0 pass 25.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                // RA is set before each call to the address that follows it, so a callee that
                // reads RA sees a matching return address.
                c.RA = 0x80071E18u;
                func_8009B1AC(c, m);
                // func_800A4B9C receives SP+24 as both A0 and A1, so its result overwrites the
                // difference vector. The step below multiplies those returned components.
                c.A0 = c.SP + 24u;
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 0x80071E28u;
                func_800A4B9C(c, m);
                c.V1 = ram.ReadU16(c.S0 + 24u);
                c.V0 = 2u;
                // Mode 2: the speed is (S1 << 16) divided, unsigned, by the halfword at S0+26.
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    c.V1 = ram.ReadU16(c.S0 + 26u);
                    c.V0 = c.S1 << 16;
                    // A divisor of zero skips the division. LO then still holds the last square
                    // computed above, and that value becomes the speed.
                    if (c.V1 != 0u) {
                        c.LO = c.V0 / c.V1;
                        c.HI = c.V0 % c.V1;
                    }
                    c.A0 = c.LO;
                    c.V0 = 65535u;
                    // The signed test 65535 < A0 treats a quotient of at most 65535 as arrival.
                    // The target words are copied into the position, the mode is cleared and the
                    // speed becomes 0. Example: S1 = 10 with divisor 20 gives 655360 / 20 = 32768,
                    // so the record snaps to its target. S1 = 40 gives 131072, so it keeps moving.
                    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = ram.ReadU32(c.S0 + 8u);
                        ram.WriteU16(c.S0 + 24u, (ushort)0);
                        ram.WriteU32(c.S3, c.V0);
                        c.V0 = ram.ReadU32(c.S0 + 12u);
                        c.V1 = ram.ReadU32(c.S0 + 16u);
                        c.A0 = 0u;
                        ram.WriteU32(c.S0 - 4u, c.V0);
                        ram.WriteU32(c.S0, c.V1);
                    }
                } else {
                    // Modes of 3 or more come here. A0 starts at 0, so only mode 3 sets a speed
                    // and any larger mode leaves the position as it is.
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 3u;
                        c.A0 = 0u;
                        // Mode 3 compares S1, unsigned, with the halfword at S0+26. If S1 is at
                        // least that value, the speed is the halfword << 16. If S1 is smaller, the
                        // mode is cleared and A0 keeps the raw S1, whose integer part after >> 16
                        // is 0 for S1 below 65536. Example: S1 = 50 with halfword 8 gives 0x80000;
                        // S1 = 5 clears the mode.
                        if (c.V1 == c.V0) {
                            c.V1 = ram.ReadU16(c.S0 + 26u);
                            c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                            c.A0 = c.S1;
                            if (c.V0 == 0u) {
                                c.A0 = c.V1 << 16;
                            } else {
                                ram.WriteU16(c.S0 + 24u, (ushort)0);
                            }
                        }
                    } else {
                        c.V0 = 1u;
                        c.A0 = 0u;
                        // Mode 1 grows the speed saved at S0+32. Zero restarts it at 65536;
                        // otherwise it becomes speed * (n + 1) / n, signed, with n the halfword at
                        // S0+26. Example: 65536 with n = 3 gives 262144 / 3 = 87381.
                        if (c.V1 == c.V0) {
                            c.A0 = ram.ReadU32(c.S0 + 32u);
                            if (c.A0 == 0u) {
                                c.A0 = 65536u;
                            } else {
                                c.V0 = ram.ReadU16(c.S0 + 26u);
                                c.V1 = c.V0 + 1u;
                                product = (long)(int)c.A0 * (long)(int)c.V1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = c.LO;
                                // With n = 0 no division happens and A0 takes the low word of
                                // speed * 1, so the speed is left unchanged.
                                if (c.V0 != 0u) {
                                    // int.MinValue / -1 is given a fixed result here, because that
                                    // C# integer division would otherwise throw an overflow
                                    // exception.
                                    if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                                        c.LO = 2147483648u;
                                        c.HI = 0u;
                                    } else {
                                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                                    }
                                }
                                c.A0 = c.LO;
                            }
                            // Mode 1 is cleared once S1 << 16 falls below the new speed (unsigned
                            // compare). The speed is still applied for this frame.
                            c.V0 = c.S1 << 16;
                            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                ram.WriteU16(c.S0 + 24u, (ushort)0);
                            }
                        }
                    }
                }

                // Every mode's speed is capped. If the signed halfword at S0+28 is below the
                // speed's integer part, the speed becomes that halfword << 16. The result is saved
                // at S0+32, which is where mode 1 reads it next time. Example: speed 0x50000 with
                // cap 3 becomes 0x30000.
                c.V1 = ram.ReadU16(c.S0 + 28u);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.V1 << 16;
                }
                ram.WriteU32(c.S0 + 32u, c.A0);
                // Each component at SP+24..32 is multiplied by only the speed's integer part (A0
                // >> 16), shifted left 4 and stored back, so a speed of 32768 moves nothing.
                // Example: component 2048 with speed 0x20000 gives (2048 * 2) << 4 = 65536, one
                // whole unit.
                c.V0 = ram.ReadU32(c.SP + 24u);
                c.V1 = (uint)((int)c.A0 >> 16);
                product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A3 = c.LO;
                c.V0 = ram.ReadU32(c.SP + 28u);
                product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = c.LO;
                c.V0 = ram.ReadU32(c.SP + 32u);
                product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                ram.WriteU32(c.SP + 24u, c.V1);
                ram.WriteU32(c.SP + 28u, c.V0);
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                ram.WriteU32(c.SP + 32u, c.V0);
                // The scaled steps are added to the position words at S3, S0-4 and S0, in that
                // order.
                c.V0 = ram.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.S3, c.V0);
                c.V0 = ram.ReadU32(c.S0 - 4u);
                c.V1 = ram.ReadU32(c.SP + 28u);
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.S0 - 4u, c.V0);
                c.V0 = ram.ReadU32(c.S0);
                c.V1 = ram.ReadU32(c.SP + 32u);
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.S0, c.V0);
            }
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 + 44u;
            c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S3 = c.S3 + 44u;
        }
        // After both records S3 is 88 bytes past its start. It is reloaded before its next use.
        c.S3 = c.S3 + 44u;
        // The signed halfwords at S4+2, +6 and +10 are masked to 0..4095 and packed at SP+16, +18
        // and +20. Example: 4100 & 4095 = 4. func_800A7A3C receives SP+16 as A0 and SP+72 as A1;
        // the 32 bytes at SP+72 are later passed on before reaching the GTE.
        c.A0 = c.SP + 16u;
        c.V0 = (uint)(short)ram.ReadU16(c.S4 + 2u);
        c.A1 = c.SP + 72u;
        c.V0 = c.V0 & 4095u;
        ram.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.S4 + 6u);
        c.V1 = (uint)(short)ram.ReadU16(c.S4 + 10u);
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 & 4095u;
        ram.WriteU16(c.SP + 18u, (ushort)c.V0);
        ram.WriteU16(c.SP + 20u, (ushort)c.V1);
        c.RA = 0x80071FFCu;
        func_800A7A3C(c, m);
        // A2 holds the pointer stored at GP+1504, and its word at +124 points to the structure
        // read below. Each read fetches that pointer again instead of keeping it in a register.
        c.A2 = ram.ReadU32(c.GP + 1504u);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.A0 = ram.ReadU16(c.V0 + 16u);
        // S5+10 is the upper halfword of the word stored at S5+8, so it equals the halfword that
        // came from the table entry's +6. The signed halfwords at +16, +22 and +28 of the
        // structure are each multiplied by (that value + 1000) and shifted right 12. Example: 100
        // with a stored value of 24 gives 100 * 1024 = 102400, and >> 12 gives 25.
        c.V0 = (uint)(short)ram.ReadU16(c.S5 + 10u);
        c.V1 = c.A0 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        ram.WriteU16(c.SP + 16u, (ushort)c.A0);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.A0 = ram.ReadU16(c.V0 + 22u);
        c.V0 = (uint)(short)ram.ReadU16(c.S5 + 10u);
        c.V1 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        ram.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.A0 = ram.ReadU16(c.V0 + 28u);
        c.V0 = (uint)(short)ram.ReadU16(c.S5 + 10u);
        c.V1 = c.A0 << 16;
        c.A1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        product = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        ram.WriteU16(c.SP + 20u, (ushort)c.A0);
        // Each scaled value then gets the halfword at +32, +36 or +40 added and the halfword at
        // +116, +120 or +124 subtracted. Only the low 16 bits are kept at SP+16, +18 and +20,
        // which func_800A4880 later reads through A1.
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        ram.WriteU16(c.SP + 16u, (ushort)c.V1);
        ram.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        ram.WriteU16(c.SP + 20u, (ushort)c.A1);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.V0 = ram.ReadU16(c.V0 + 32u);
        c.V1 = c.V1 + c.V0;
        ram.WriteU16(c.SP + 16u, (ushort)c.V1);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.V0 = ram.ReadU16(c.V0 + 36u);
        c.A0 = c.A0 + c.V0;
        ram.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.V0 = ram.ReadU16(c.V0 + 40u);
        c.A1 = c.A1 + c.V0;
        ram.WriteU16(c.SP + 20u, (ushort)c.A1);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.V0 = ram.ReadU16(c.V0 + 116u);
        c.V1 = c.V1 - c.V0;
        ram.WriteU16(c.SP + 16u, (ushort)c.V1);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.V0 = ram.ReadU16(c.V0 + 120u);
        c.A0 = c.A0 - c.V0;
        ram.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.V0 = ram.ReadU32(c.A2 + 124u);
        c.V0 = ram.ReadU16(c.V0 + 124u);
        c.A1 = c.A1 - c.V0;
        ram.WriteU16(c.SP + 20u, (ushort)c.A1);
        // A single bit (mask 2097152) in the word at [GP+1136]+20 chooses the path. Both paths
        // call func_800A45E8 with [GP+1140]+16 and SP+160. With the bit set, func_800A4F4C also
        // runs on [GP+1136]+116 and SP+160.
        c.V0 = ram.ReadU32(c.GP + 1136u);
        c.V0 = ram.ReadU32(c.V0 + 20u);
        c.V1 = 2097152u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.S0 = c.SP + 160u;
            c.A0 = ram.ReadU32(c.GP + 1140u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 0x80072178u;
            func_800A45E8(c, m);
            c.A0 = c.S0;
        } else {
            c.S0 = c.SP + 160u;
            c.A0 = ram.ReadU32(c.GP + 1140u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 0x80072150u;
            func_800A45E8(c, m);
            c.A0 = ram.ReadU32(c.GP + 1136u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 116u;
            c.RA = 0x80072160u;
            func_800A4F4C(c, m);
            c.A0 = c.S0;
        }
        // func_800A4880 reads SP+160 and the vector at SP+16 and is given SP+92 as its third
        // argument.
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 92u;
        c.RA = 0x80072188u;
        func_800A4880(c, m);
        // The words at SP+92 and SP+96 are then adjusted by (S5 word minus stack word) >> 16 for
        // the first two axes. The stack words are SP+56 and SP+60, cleared before the record loop.
        // Example: an S5 word of 0x00050000 minus 0 adds 5 to SP+92.
        c.S1 = c.SP + 72u;
        c.A0 = c.S1;
        c.S0 = c.SP + 104u;
        c.A1 = c.S0;
        c.A2 = ram.ReadU32(c.S5);
        c.V0 = ram.ReadU32(c.SP + 56u);
        c.V1 = ram.ReadU32(c.S5 + 4u);
        c.A3 = ram.ReadU32(c.SP + 60u);
        c.A2 = c.A2 - c.V0;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = ram.ReadU32(c.SP + 92u);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        ram.WriteU32(c.SP + 92u, c.V0);
        c.V0 = ram.ReadU32(c.SP + 96u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + c.V1;
        ram.WriteU32(c.SP + 96u, c.V0);
        // func_800A45E8 runs again, now with A0 = SP+72 and A1 = SP+104.
        c.RA = 0x800721D4u;
        func_800A45E8(c, m);
        // The same bit is tested again. With it clear, A0 ends as [GP+1504]+128, replacing the
        // +116 value computed first; with it set, A0 stays [GP+1136]+116. In both cases
        // func_800A4E3C gets SP+104 as A1 and SP+72 as A2.
        c.A0 = ram.ReadU32(c.GP + 1136u);
        c.V0 = ram.ReadU32(c.A0 + 20u);
        c.V1 = 2097152u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.A0 = c.A0 + 116u;
            c.A1 = c.S0;
            c.A0 = ram.ReadU32(c.GP + 1504u);
            c.A2 = c.S1;
            c.A0 = c.A0 + 128u;
        } else {
            c.A0 = c.A0 + 116u;
            c.A1 = c.S0;
            c.A2 = c.S1;
        }
        c.S2 = 0u;
        c.RA = 0x80072214u;
        func_800A4E3C(c, m);
        // The eight words at SP+72 go to GTE control registers 0–7. The first five hold the 3×3
        // rotation matrix as packed 16-bit entries and the last three hold the translation vector,
        // which every Rtpt and Rtps call below applies.
        c.V0 = c.SP + 72u;
        c.T4 = ram.ReadU32(c.V0);
        c.T5 = ram.ReadU32(c.V0 + 4u);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147951136u);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147951140u);
        c.T4 = ram.ReadU32(c.V0 + 8u);
        c.T5 = ram.ReadU32(c.V0 + 12u);
        c.T6 = ram.ReadU32(c.V0 + 16u);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147951156u);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147951160u);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147951164u);
        c.T4 = ram.ReadU32(c.V0 + 20u);
        c.T5 = ram.ReadU32(c.V0 + 24u);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147951176u);
        c.T6 = ram.ReadU32(c.V0 + 28u);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147951184u);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147951188u);
        // A0 = 2148466688u + 4060 is the block used from here on. Its word +4 points to a header,
        // +20 to 16-byte vertex entries, and +260 and +264 to the depth bias and clamp limit used
        // in shading. The halfword at +276 is the phase step. S7 is saved at SP+192 because S7 is
        // reused as scratch below.
        c.V0 = 2148466688u;
        c.A0 = c.V0 + 4060u;
        c.A1 = ram.ReadU32(c.A0 + 4u);
        c.V0 = ram.ReadU32(c.A1 + 12u);
        c.S7 = ram.ReadU32(c.A0 + 260u);
        c.V1 = ram.ReadU32(c.V0);
        ram.WriteU32(c.SP + 192u, c.S7);
        c.S5 = ram.ReadU32(c.A0 + 264u);
        c.T8 = ram.ReadU16(c.A1 + 4u);
        c.S3 = ram.ReadU32(c.A0 + 20u);
        // T8 is the vertex count from the header halfword at +4. A count of zero skips the vertex
        // pass.
        if (c.T8 == 0u) {
            c.V0 = 2148401152u;
        } else {
            c.V0 = 2148401152u;
            // T1 is a table of words at 2148401152u - 11048, indexed by each vertex's phase. A3 =
            // S5 - S7 is the divisor for every vertex's weight.
            c.T1 = c.V0 - 11048u;
            c.S7 = ram.ReadU32(c.SP + 192u);
            c.T0 = c.A0;
            c.A1 = c.S3 + 4u;
            c.A2 = c.V1;
            c.A3 = c.S5 - c.S7;
            // Per vertex, the 8-byte source record at A2 supplies the word at entry+8 and the
            // halfword at entry+12, which later feed the GTE as the vertex's XY and Z.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.A2);
                ram.WriteU32(c.A1 + 4u, c.V0);
                c.V0 = ram.ReadU16(c.A2 + 4u);
                ram.WriteU16(c.A1 + 8u, (ushort)c.V0);
                // The table value v for the current phase is multiplied by 50 using shifts and
                // adds, ((v*2 + v)*8 + v)*2 = 50v, and A0 = 50v >> 16 (arithmetic). Example: v =
                // 65536 gives 50.
                c.V0 = ram.ReadU16(c.S3);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = ram.ReadU32(c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = (uint)((int)c.V0 >> 16);
                // The weight is ((A0*4 + 255) << 16) / A3, signed, and is stored at entry+4 for
                // the shading below. Example: A0 = 0 with A3 = 1000 gives 16711680 / 1000 = 16711.
                // A3 = 0 skips the division, and the previous LO value is stored instead.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + 255u;
                c.V0 = c.V0 << 16;
                if (c.A3 != 0u) {
                    if (c.V0 == 2147483648u && c.A3 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                c.S2 = c.S2 + 1u;
                c.V1 = ram.ReadU16(c.A1 + 6u);
                c.A2 = c.A2 + 8u;
                // A0 is also added to the halfword at entry+10, the Y half of the XY word just
                // copied, so each vertex is displaced on that axis by its table value.
                c.V1 = c.V1 + c.A0;
                ram.WriteU16(c.A1 + 6u, (ushort)c.V1);
                ram.WriteU32(c.A1, c.V0);
                // The phase advances by the halfword at block+276 and wraps to 0..63. Example: 62
                // + 5 = 67, and 67 & 63 = 3.
                c.V0 = ram.ReadU16(c.S3);
                c.V1 = ram.ReadU16(c.T0 + 276u);
                c.A1 = c.A1 + 16u;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 63u;
                ram.WriteU16(c.S3, (ushort)c.V0);
                c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S3 = c.S3 + 16u;
            }
            c.S3 = c.S3 + 16u;
        }
        // T2 is the output cursor read from 528482304u+16. S2 walks one face word per face,
        // starting at the block's +16 word. T7 walks the command stream at [header+16], and T8
        // holds the total face count from header+8.
        c.V0 = 2148466688u;
        c.V1 = c.V0 + 4060u;
        c.T2 = 528482304u;
        c.T2 = ram.ReadU32(c.T2 + 16u);
        c.V0 = ram.ReadU32(c.V1 + 4u);
        c.S2 = ram.ReadU32(c.V1 + 16u);
        c.T8 = ram.ReadU16(c.V0 + 8u);
        c.T7 = ram.ReadU32(c.V0 + 16u);
        if (c.T8 == 0u) {
            c.S6 = c.V1;
        } else {
            c.S6 = c.V1;
            // T9 = SP+136 holds up to four depth words and SP+152..155 the per-vertex intensities.
            // S1 = 0x00FFFFFF and FP = 0xFF000000 are the masks used to link records.
            c.T9 = c.SP + 136u;
            c.S1 = 16711680u;
            c.S1 = c.S1 | 65535u;
            c.FP = 4278190080u;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each group starts with a 4-byte header: a signed type halfword and a count
                // halfword. Type 4 runs 16-byte triangle entries and type 5 runs 20-byte quad
                // entries; for both, the count is subtracted from T8.
                c.A0 = ram.ReadU16(c.T7 + 2u);
                c.V0 = ram.ReadU16(c.T7);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4u;
                if (c.V1 == c.V0) {
                    c.T7 = c.T7 + 4u;
                    c.V0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // S4 counts down from count-1 as a signed 16-bit value, and the loop ends when
                    // it reaches -1. A count of 0 therefore writes nothing.
                    c.T8 = c.T8 - c.V0;
                    c.V0 = c.A0 - 1u;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = uint.MaxValue;
                    c.T3 = c.T2;
                    if (c.V0 != c.S7) {
                        // Triangle indices are the halfwords at T7, T7+2 and T7+4. Each index
                        // times 16 addresses a vertex entry, and that entry's XY and Z words at +8
                        // and +12 go into GTE data registers 0–5.
                        c.T6 = c.T7 + 4u;
                        c.A1 = c.T2 + 7u;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = ram.ReadU16(c.T7);
                            c.A0 = ram.ReadU32(c.S6 + 20u);
                            c.V1 = ram.ReadU16(c.T6 - 2u);
                            c.V0 = c.V0 << 4;
                            c.S3 = c.A0 + c.V0;
                            c.V1 = c.V1 << 4;
                            c.T4 = c.A0 + c.V1;
                            c.V0 = ram.ReadU16(c.T6);
                            c.V1 = c.T4 + 8u;
                            c.V0 = c.V0 << 4;
                            c.T5 = c.A0 + c.V0;
                            c.A0 = c.S3 + 8u;
                            c.V0 = c.T5 + 8u;
                            uint vxy0 = ram.ReadU32(c.A0);
                            ZalriVel.Runtime.Gte.Write(0, vxy0);
                            uint vz0 = ram.ReadU32(c.A0 + 4u);
                            ZalriVel.Runtime.Gte.Write(1, vz0);
                            uint vxy1 = ram.ReadU32(c.V1);
                            ZalriVel.Runtime.Gte.Write(2, vxy1);
                            uint vz1 = ram.ReadU32(c.V1 + 4u);
                            ZalriVel.Runtime.Gte.Write(3, vz1);
                            uint vxy2 = ram.ReadU32(c.V0);
                            ZalriVel.Runtime.Gte.Write(4, vxy2);
                            uint vz2 = ram.ReadU32(c.V0 + 4u);
                            ZalriVel.Runtime.Gte.Write(5, vz2);
                            // Rtpt transforms all three vertices at once. Screen XY comes back in
                            // data registers 12–14 and depth in registers 17–19.
                            ZalriVel.Runtime.Gte.Rtpt(12, false);
                            // A face word equal to 1 selects list slot 1 and the three mask bytes
                            // at block+268. Any other value selects slot 2 and the bytes at
                            // block+272.
                            c.V1 = ram.ReadU32(c.S2);
                            c.V0 = 1u;
                            if (c.V1 != c.V0) {
                                c.A0 = 2u;
                                c.T0 = c.S6 + 272u;
                            } else {
                                c.A0 = c.V0;
                                c.T0 = c.S6 + 268u;
                            }
                            // Each output record is 28 bytes: screen XY words at +8, +16 and +24,
                            // each preceded by three colour bytes at +4, +12 and +20.
                            uint sxy0 = ZalriVel.Runtime.Gte.Read(12);
                            ram.WriteU32(c.T3 + 8u, sxy0);
                            uint sxy1 = ZalriVel.Runtime.Gte.Read(13);
                            ram.WriteU32(c.T3 + 16u, sxy1);
                            uint sxy2 = ZalriVel.Runtime.Gte.Read(14);
                            ram.WriteU32(c.T3 + 24u, sxy2);
                            // A1 = record+7, so A1+1, +9 and +17 are the X halves and A1+3, +11
                            // and +19 the Y halves. A face is dropped when all X are negative, all
                            // X reach the signed limit at 528482304u+152, all Y are negative, or
                            // all Y reach the limit at +154. A face crossing any edge is kept: X
                            // values -5, -2 and 10 pass.
                            bool culled = false;
                            c.V0 = (uint)(short)ram.ReadU16(c.A1 + 1u);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 9u);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 17u);
                                    culled = (int)c.V0 < 0;
                                }
                                // When some but not all X are negative, V0 is reloaded with the
                                // first X before the upper-limit test.
                                if (!culled) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 1u);
                                }
                            }
                            if (!culled) {
                                c.V1 = 528482304u;
                                c.V1 = (uint)(short)ram.ReadU16(c.V1 + 152u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 9u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 17u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        culled = c.V0 == 0u;
                                    }
                                }
                            }
                            if (!culled) {
                                c.V0 = (uint)(short)ram.ReadU16(c.A1 + 3u);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 11u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 19u);
                                        culled = (int)c.V0 < 0;
                                    }
                                    if (!culled) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 3u);
                                    }
                                }
                            }
                            if (!culled) {
                                c.V1 = 528482304u;
                                c.V1 = (uint)(short)ram.ReadU16(c.V1 + 154u);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A1 + 11u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A1 + 19u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        culled = c.V0 == 0u;
                                    }
                                }
                            }
                            // Surviving faces copy their three depths to SP+136..144. Each has the
                            // bias at SP+192 subtracted and is clamped to 0..S5, working from
                            // SP+144 down as S0 goes 2, 1, 0. Example: depth 700 with bias 200 and
                            // S5 = 400 gives 500, clamped to 400.
                            if (!culled) {
                                uint sz1 = ZalriVel.Runtime.Gte.Read(17);
                                ram.WriteU32(c.T9, sz1);
                                uint sz2 = ZalriVel.Runtime.Gte.Read(18);
                                ram.WriteU32(c.T9 + 4u, sz2);
                                uint sz3 = ZalriVel.Runtime.Gte.Read(19);
                                ram.WriteU32(c.T9 + 8u, sz3);
                                c.S0 = 2u;
                                c.V1 = c.T9 + 8u;
                                while (true) {
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = ram.ReadU32(c.V1);
                                    c.S7 = ram.ReadU32(c.SP + 192u);
                                    c.V0 = c.V0 - c.S7;
                                    ram.WriteU32(c.V1, c.V0);
                                    if ((int)c.V0 >= 0) {
                                        c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                        if (c.V0 != 0u) {
                                            ram.WriteU32(c.V1, c.S5);
                                        }
                                    } else {
                                        ram.WriteU32(c.V1, 0u);
                                    }
                                    c.S0 = c.S0 - 1u;
                                    if ((int)c.S0 < 0) {
                                        break;
                                    }
                                    c.V1 = c.V1 - 4u;
                                }
                                c.V1 = c.V1 - 4u;
                                // Each vertex's intensity is (its weight at entry+4 * adjusted
                                // depth) >> 16, capped at 255 and XORed with the byte at
                                // block+278. Example: weight 16711 with depth 500 gives 8355500 >>
                                // 16 = 127; with an XOR byte of 255 it becomes 128.
                                c.V1 = ram.ReadU32(c.S3 + 4u);
                                c.V0 = ram.ReadU32(c.SP + 136u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                // The shift is logical, so a negative product becomes a large
                                // value and is capped to 255.
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V1 = 255u;
                                }
                                c.A3 = ram.ReadU8(c.S6 + 278u);
                                c.V0 = ram.ReadU32(c.SP + 140u);
                                ram.WriteU8(c.SP + 152u, (byte)c.V1);
                                c.T1 = c.V1 ^ c.A3;
                                ram.WriteU8(c.SP + 152u, (byte)c.T1);
                                c.V1 = ram.ReadU32(c.T4 + 4u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V1 = 255u;
                                }
                                c.A2 = c.V1 ^ c.A3;
                                ram.WriteU8(c.SP + 153u, (byte)c.A2);
                                c.V1 = ram.ReadU32(c.T5 + 4u);
                                c.V0 = ram.ReadU32(c.SP + 144u);
                                product = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.S7 = c.LO;
                                c.V1 = c.S7 >> 16;
                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V1 = 255u;
                                }
                                c.V1 = c.V1 ^ c.A3;
                                // If all three intensities are zero after the XOR, the face is
                                // dropped even though it passed the screen tests.
                                c.V0 = c.T1 & 255u;
                                ram.WriteU8(c.SP + 154u, (byte)c.V1);
                                if (c.V0 == 0u) {
                                    c.V0 = c.A2 & 255u;
                                    if (c.V0 != 0u) {
                                        c.V0 = c.V1 & 255u;
                                    } else {
                                        c.V0 = c.V1 & 255u;
                                        culled = c.V0 == 0u;
                                    }
                                }
                            }
                            if (!culled) {
                                // For each vertex and each of three channels, the colour byte is
                                // the intensity ANDed with the chosen mask byte at T0+channel. It
                                // is written at record+4 + vertex*8 + channel.
                                for (uint vertex = 0u; vertex < 3u; vertex++) {
                                    for (uint channel = 0u; channel < 3u; channel++) {
                                        c.V0 = ram.ReadU8(c.SP + 152u + vertex);
                                        c.V1 = ram.ReadU8(c.T0 + channel);
                                        c.V0 = c.V0 & c.V1;
                                        ram.WriteU8(c.A1 - 3u + vertex * 8u + channel, (byte)c.V0);
                                    }
                                }
                                // The slot word is at [528482304u+156] + index*4. The record's
                                // first word keeps its top byte and takes the slot's low 24 bits;
                                // the slot keeps its top byte and takes the record address's low
                                // 24 bits. This pushes the record onto the front of that slot's
                                // list, so later records are reached first.
                                c.V0 = 528482304u;
                                c.V0 = ram.ReadU32(c.V0 + 156u);
                                c.A0 = c.A0 << 2;
                                c.A0 = c.A0 + c.V0;
                                c.V0 = ram.ReadU32(c.T3);
                                c.V1 = ram.ReadU32(c.A0);
                                c.V0 = c.V0 & c.FP;
                                c.V1 = c.V1 & c.S1;
                                c.V0 = c.V0 | c.V1;
                                c.V1 = c.T3 & c.S1;
                                ram.WriteU32(c.T3, c.V0);
                                c.V0 = ram.ReadU32(c.A0);
                                c.T3 = c.T3 + 28u;
                                c.V0 = c.V0 & c.FP;
                                c.V0 = c.V0 | c.V1;
                                ram.WriteU32(c.A0, c.V0);
                                // The bytes 6 and 50 go to record+3 and record+7; 6 equals the
                                // 28-byte record's length in words minus one. Only drawn faces
                                // advance T3 and A1 by 28, so dropped faces leave no gap.
                                c.V0 = 6u;
                                ram.WriteU8(c.A1 - 4u, (byte)c.V0);
                                c.V0 = 50u;
                                ram.WriteU8(c.A1, (byte)c.V0);
                                c.A1 = c.A1 + 28u;
                            }
                            // T6 and T7 advance 16 bytes per triangle entry, and S2 one face word,
                            // whether or not the face was drawn.
                            c.T6 = c.T6 + 16u;
                            c.T7 = c.T7 + 16u;
                            c.V0 = c.S4 - 1u;
                            c.S4 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.S7 = uint.MaxValue;
                            if (c.V0 == c.S7) {
                                break;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                        c.S2 = c.S2 + 4u;
                    }
                    // T2 takes the cursor left after the group, so the next group appends right
                    // after it.
                    c.T2 = c.T3;
                } else {
                    // Type 5 groups follow the triangle path with four vertices. Their indices sit
                    // at T7, +2, +4 and +6. The entries for the first, second and fourth index go
                    // through Rtpt and are stored at +8, +16 and +24. The third index's entry then
                    // goes through Rtps alone and is stored at +32.
                    c.T7 = c.T7 + 4u;
                    c.V0 = 5u;
                    if (c.V1 == c.V0) {
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        c.T3 = c.T2;
                        if (c.V0 != c.S7) {
                            c.T6 = c.T7 + 6u;
                            c.A2 = c.T2 + 7u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = ram.ReadU16(c.T7);
                                c.A1 = ram.ReadU32(c.S6 + 20u);
                                c.V1 = ram.ReadU16(c.T6 - 4u);
                                c.A0 = ram.ReadU16(c.T6 - 2u);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A1 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A1 + c.V1;
                                c.A0 = c.A0 << 4;
                                c.T5 = c.A1 + c.A0;
                                c.A0 = c.S3 + 8u;
                                c.V0 = ram.ReadU16(c.T6);
                                c.V1 = c.T4 + 8u;
                                c.V0 = c.V0 << 4;
                                c.A1 = c.A1 + c.V0;
                                c.V0 = c.A1 + 8u;
                                uint vxy0 = ram.ReadU32(c.A0);
                                ZalriVel.Runtime.Gte.Write(0, vxy0);
                                uint vz0 = ram.ReadU32(c.A0 + 4u);
                                ZalriVel.Runtime.Gte.Write(1, vz0);
                                uint vxy1 = ram.ReadU32(c.V1);
                                ZalriVel.Runtime.Gte.Write(2, vxy1);
                                uint vz1 = ram.ReadU32(c.V1 + 4u);
                                ZalriVel.Runtime.Gte.Write(3, vz1);
                                uint vxy2 = ram.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(4, vxy2);
                                uint vz2 = ram.ReadU32(c.V0 + 4u);
                                ZalriVel.Runtime.Gte.Write(5, vz2);
                                ZalriVel.Runtime.Gte.Rtpt(12, false);
                                c.V1 = ram.ReadU32(c.S2);
                                c.V0 = 1u;
                                if (c.V1 != c.V0) {
                                    c.A0 = 2u;
                                    c.T0 = c.S6 + 272u;
                                } else {
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 268u;
                                }
                                uint sxy0 = ZalriVel.Runtime.Gte.Read(12);
                                ram.WriteU32(c.T3 + 8u, sxy0);
                                uint sxy1 = ZalriVel.Runtime.Gte.Read(13);
                                ram.WriteU32(c.T3 + 16u, sxy1);
                                uint sxy2 = ZalriVel.Runtime.Gte.Read(14);
                                ram.WriteU32(c.T3 + 24u, sxy2);
                                c.V0 = c.T5 + 8u;
                                uint vxy3 = ram.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(0, vxy3);
                                uint vz3 = ram.ReadU32(c.V0 + 4u);
                                ZalriVel.Runtime.Gte.Write(1, vz3);
                                // Rtps pushes one more result into the GTE queues. Register 14 now
                                // holds the fourth point, and depth registers 16–19 hold the four
                                // depths in the order the points were stored.
                                ZalriVel.Runtime.Gte.Rtps(12, false);
                                c.V0 = c.T3 + 32u;
                                uint sxy3 = ZalriVel.Runtime.Gte.Read(14);
                                ram.WriteU32(c.V0, sxy3);
                                uint sz0 = ZalriVel.Runtime.Gte.Read(16);
                                ram.WriteU32(c.T9, sz0);
                                uint sz1 = ZalriVel.Runtime.Gte.Read(17);
                                ram.WriteU32(c.T9 + 4u, sz1);
                                uint sz2 = ZalriVel.Runtime.Gte.Read(18);
                                ram.WriteU32(c.T9 + 8u, sz2);
                                uint sz3 = ZalriVel.Runtime.Gte.Read(19);
                                ram.WriteU32(c.T9 + 12u, sz3);
                                // The four culling tests now cover four X halves at A2+1, +9, +17
                                // and +25 and four Y halves at A2+3, +11, +19 and +27.
                                bool culled = false;
                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 1u);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 9u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 17u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 25u);
                                            culled = (int)c.V0 < 0;
                                        }
                                    }
                                    if (!culled) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 1u);
                                    }
                                }
                                if (!culled) {
                                    c.V1 = 528482304u;
                                    c.V1 = (uint)(short)ram.ReadU16(c.V1 + 152u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 9u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 17u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 25u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                culled = c.V0 == 0u;
                                            }
                                        }
                                    }
                                }
                                if (!culled) {
                                    c.V0 = (uint)(short)ram.ReadU16(c.A2 + 3u);
                                    if ((int)c.V0 < 0) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 11u);
                                        if ((int)c.V0 < 0) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 19u);
                                            if ((int)c.V0 < 0) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 27u);
                                                culled = (int)c.V0 < 0;
                                            }
                                        }
                                        if (!culled) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 3u);
                                        }
                                    }
                                }
                                if (!culled) {
                                    c.V1 = 528482304u;
                                    c.V1 = (uint)(short)ram.ReadU16(c.V1 + 154u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    // S0 = 3 is set here so that the depth loop below walks four
                                    // words, from SP+148 down to SP+136.
                                    c.S0 = 3u;
                                    if (c.V0 == 0u) {
                                        c.V0 = (uint)(short)ram.ReadU16(c.A2 + 11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u) {
                                            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u) {
                                                c.V0 = (uint)(short)ram.ReadU16(c.A2 + 27u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                culled = c.V0 == 0u;
                                            }
                                        }
                                    }
                                }
                                if (!culled) {
                                    c.V1 = c.T9 + 12u;
                                    while (true) {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        c.V0 = ram.ReadU32(c.V1);
                                        c.S7 = ram.ReadU32(c.SP + 192u);
                                        c.V0 = c.V0 - c.S7;
                                        ram.WriteU32(c.V1, c.V0);
                                        if ((int)c.V0 >= 0) {
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0u) {
                                                ram.WriteU32(c.V1, c.S5);
                                            }
                                        } else {
                                            ram.WriteU32(c.V1, 0u);
                                        }
                                        c.S0 = c.S0 - 1u;
                                        if ((int)c.S0 < 0) {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4u;
                                    }
                                    c.V1 = c.V1 - 4u;
                                    // Intensities follow the stored point order: the entries for
                                    // indices 0, 1, 3 and 2, paired with depths at SP+136, +140,
                                    // +144 and +148. If all four are zero, the quad is dropped.
                                    c.V1 = ram.ReadU32(c.S3 + 4u);
                                    c.V0 = ram.ReadU32(c.SP + 136u);
                                    product = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 255u;
                                    }
                                    c.A3 = ram.ReadU8(c.S6 + 278u);
                                    c.V0 = ram.ReadU32(c.SP + 140u);
                                    ram.WriteU8(c.SP + 152u, (byte)c.V1);
                                    c.T2 = c.V1 ^ c.A3;
                                    ram.WriteU8(c.SP + 152u, (byte)c.T2);
                                    c.V1 = ram.ReadU32(c.T4 + 4u);
                                    product = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 255u;
                                    }
                                    c.T1 = c.V1 ^ c.A3;
                                    ram.WriteU8(c.SP + 153u, (byte)c.T1);
                                    c.V1 = ram.ReadU32(c.A1 + 4u);
                                    c.V0 = ram.ReadU32(c.SP + 144u);
                                    product = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 255u;
                                    }
                                    c.A1 = c.V1 ^ c.A3;
                                    ram.WriteU8(c.SP + 154u, (byte)c.A1);
                                    c.V1 = ram.ReadU32(c.T5 + 4u);
                                    c.V0 = ram.ReadU32(c.SP + 148u);
                                    product = (long)(int)c.V1 * (long)(int)c.V0;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V1 = 255u;
                                    }
                                    c.V1 = c.V1 ^ c.A3;
                                    c.V0 = c.T2 & 255u;
                                    ram.WriteU8(c.SP + 155u, (byte)c.V1);
                                    if (c.V0 == 0u) {
                                        c.V0 = c.T1 & 255u;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.A1 & 255u;
                                        } else {
                                            c.V0 = c.A1 & 255u;
                                            if (c.V0 != 0u) {
                                                c.V0 = c.V1 & 255u;
                                            } else {
                                                c.V0 = c.V1 & 255u;
                                                culled = c.V0 == 0u;
                                            }
                                        }
                                    }
                                }
                                if (!culled) {
                                    for (uint vertex = 0u; vertex < 4u; vertex++) {
                                        for (uint channel = 0u; channel < 3u; channel++) {
                                            c.V0 = ram.ReadU8(c.SP + 152u + vertex);
                                            c.V1 = ram.ReadU8(c.T0 + channel);
                                            c.V0 = c.V0 & c.V1;
                                            ram.WriteU8(c.A2 - 3u + vertex * 8u + channel, (byte)c.V0);
                                        }
                                    }
                                    // The quad is linked into its slot with the same top-byte and
                                    // low-24-bit exchange, and the cursor advances 36 bytes.
                                    c.V0 = 528482304u;
                                    c.V0 = ram.ReadU32(c.V0 + 156u);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = ram.ReadU32(c.T3);
                                    c.V1 = ram.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    ram.WriteU32(c.T3, c.V0);
                                    c.V0 = ram.ReadU32(c.A0);
                                    c.T3 = c.T3 + 36u;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    ram.WriteU32(c.A0, c.V0);
                                    // The bytes 8 and 58 are written; 8 equals the 36-byte
                                    // record's length in words minus one.
                                    c.V0 = 8u;
                                    ram.WriteU8(c.A2 - 4u, (byte)c.V0);
                                    c.V0 = 58u;
                                    ram.WriteU8(c.A2, (byte)c.V0);
                                    c.A2 = c.A2 + 36u;
                                }
                                // Quad entries are 20 bytes, and each one consumes one face word
                                // whether or not it was drawn.
                                c.T6 = c.T6 + 20u;
                                c.T7 = c.T7 + 20u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = uint.MaxValue;
                                if (c.V0 == c.S7) {
                                    break;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                        c.T2 = c.T3;
                    } else {
                        // Any other type consumes only its 4-byte header and does not reduce T8.
                        c.V0 = c.A0 << 16;
                    }
                }
            } while (c.T8 != 0u);
        }
        // The final cursor is stored back at 528482304u+16. Two records, at 2148466688u+4084 +
        // index*32 and 64 bytes past that, are pushed onto slots 1 and 2 with the same linking as
        // each face. The index comes from 528482304u+4. Example: index 1 picks +4116 and +4180.
        c.T0 = 16711680u;
        c.T0 = c.T0 | 65535u;
        c.A2 = 2148466688u;
        c.A2 = c.A2 + 4084u;
        c.A0 = 528482304u;
        c.A0 = ram.ReadU32(c.A0 + 4u);
        c.A3 = 528482304u;
        c.A3 = ram.ReadU32(c.A3 + 156u);
        c.T1 = 4278190080u;
        c.At = 528482304u;
        ram.WriteU32(c.At + 16u, c.T2);
        c.A0 = c.A0 << 5;
        c.A1 = c.A0 + c.A2;
        c.A2 = c.A2 + 64u;
        c.A0 = c.A0 + c.A2;
        c.V1 = ram.ReadU32(c.A1);
        c.V0 = ram.ReadU32(c.A3 + 4u);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        ram.WriteU32(c.A1, c.V1);
        c.V0 = ram.ReadU32(c.A3 + 4u);
        c.A1 = c.A1 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A1;
        ram.WriteU32(c.A3 + 4u, c.V0);
        c.V1 = ram.ReadU32(c.A0);
        c.V0 = ram.ReadU32(c.A3 + 8u);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        ram.WriteU32(c.A0, c.V1);
        c.V0 = ram.ReadU32(c.A3 + 8u);
        c.A0 = c.A0 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A0;
        ram.WriteU32(c.A3 + 8u, c.V0);
        // Restores RA, FP and S0–S7 from the 240-byte frame and pops it, so the caller sees its
        // saved registers again.
        c.RA = ram.ReadU32(c.SP + 236u);
        c.FP = ram.ReadU32(c.SP + 232u);
        c.S7 = ram.ReadU32(c.SP + 228u);
        c.S6 = ram.ReadU32(c.SP + 224u);
        c.S5 = ram.ReadU32(c.SP + 220u);
        c.S4 = ram.ReadU32(c.SP + 216u);
        c.S3 = ram.ReadU32(c.SP + 212u);
        c.S2 = ram.ReadU32(c.SP + 208u);
        c.S1 = ram.ReadU32(c.SP + 204u);
        c.S0 = ram.ReadU32(c.SP + 200u);
        c.SP = c.SP + 240u;
    }
}
