/*
 * Seeds three words and a halfword in the block at S5 from the record under a cursor, then either
 * hands any nonzero S6 on to func_80071808 or carries on itself. On that path it moves two 44-byte
 * records toward their goal words by a step chosen per record mode. It builds a 32-byte block at
 * SP+72 through helper calls and loads it into the Gte control registers, then refreshes a scale
 * word in each element of an array from a 64-entry phase table. It walks a stream of kind-4 and
 * kind-5 groups, transforming three or four elements per record with the Gte and dropping records
 * that fail bound or zero-byte tests; the rest are written at an output cursor and pushed onto
 * list slot 1 or 2. Registers and stack words from SP+16 to SP+192 carry the intermediate values
 * between steps, so the order of the steps and helper calls matters.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80071BB4(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.S2 + 160U);
        // Each halfword is sign-extended before the shift, so a stored 0xFFFE (-2) becomes
        // 0xFFFE0000 and a stored 3 becomes 0x00030000.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 2U));
        c.V1 = mem.ReadU32(c.S2 + 160U);
        // The cursor at S2+160 is re-read before every field, so all three halfwords (+2, +4, +6)
        // come from the same record because nothing writes the cursor until the advance below.
        c.V0 <<= 16;
        mem.WriteU32(c.S5 + 16U, c.V0);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.V1 + 4U));
        c.V1 = mem.ReadU32(c.S2 + 160U);
        c.V0 <<= 16;
        mem.WriteU32(c.S5 + 20U, c.V0);
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.V1 + 6U));
        // The halfword 3 at S5+32 is written before the count test, so both the hand-off path and
        // the local path see it.
        c.V0 = 3U;
        mem.WriteU16(c.S5 + 32U, (ushort)c.V0);
        c.V1 <<= 16;
        mem.WriteU32(c.S5 + 24U, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 160U);
        // The cursor advances by S6 records of 8 bytes, e.g. S6 = 5 moves it 40 bytes; with S6 = 0
        // it stays where it was.
        c.V1 = c.S6 << 3;
        c.V0 += c.V1;
        // Any nonzero count tail-calls func_80071808 with the advanced cursor and returns at once,
        // skipping everything below, including the register restore at the end; only a zero count
        // continues here.
        if (c.S6 != 0U) {
            mem.WriteU32(c.S2 + 160U, c.V0); func_80071808(c, m); return;
        }
        mem.WriteU32(c.S2 + 160U, c.V0);
        // S2 is reused as the record index 0 and 1. Each 44-byte record keeps its current words at
        // S0-8, S0-4 and S0, its goal words at S0+8..S0+16, a mode halfword at S0+24, a parameter
        // halfword at S0+26, a cap halfword at S0+28 and the last step word at S0+32.
        c.S2 = 0U;
        // Both S3 and S0 are derived from the fixed base 2148466688, not from any register the
        // caller set.
        c.V0 = (uint)(2148466688L);
        c.S3 = unchecked(c.V0 + 4232U);
        c.S0 = unchecked(c.S3 + 8U);
        // The loop reads three offset words at SP+40+16*index: SP+40..48 for record 0 and
        // SP+56..64 for record 1. These stores clear SP+44, SP+48, SP+56, SP+60 and SP+64 before
        // the first pass.
        mem.WriteU32((uint)(c.SP + 44U), 0U);
        mem.WriteU32((uint)(c.SP + 48U), 0U);
        mem.WriteU32((uint)(c.SP + 56U), 0U);
        mem.WriteU32((uint)(c.SP + 60U), 0U);
        mem.WriteU32((uint)(c.SP + 64U), 0U);
        // Runs exactly twice, once per record.
        while (true) {
            // Every loop in this method polls interrupts once per pass.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.S0 + 24U);
            // A mode of zero leaves the record, its step word and the scratch vector at SP+24 as
            // they were.
            if (c.V0 == 0U) {
                c.V0 = c.S2 << 4;
            } else {
                // A1 = SP+40 + index*16 selects this record's offset triple, which is added to the
                // goal before the difference is taken.
                c.V0 = c.S2 << 4;
                c.A1 = unchecked((uint)(c.SP + 40U));
                c.A1 = c.A1 + c.V0 & 4294967295U;
                // Each component is (goal + offset - current) shifted right 16 with sign. A goal
                // of 0x00050000 against a current of 0x00020000 with zero offset gives 3; the
                // reverse gives -3.
                c.V0 = mem.ReadU32(c.S0 + 8U);
                c.V1 = mem.ReadU32(c.A1);
                c.A0 = mem.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                // The int cast makes this an arithmetic shift, so results round toward negative
                // infinity: -0x00018000 becomes -2.
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                {
                    // Emulates a signed 32x32 multiply into HI:LO; only LO is used, so each square
                    // is taken modulo 2^32.
                    long HILO = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)HILO;
                    c.HI = (uint)(HILO >> 32);
                }
                // The three shifted differences are kept at SP+24, SP+28 and SP+32 as one vector;
                // their squares are summed into A0 for the next call.
                mem.WriteU32((uint)(c.SP + 24U), c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12U);
                c.V1 = mem.ReadU32(c.A1 + 4U);
                c.A0 = mem.ReadU32(c.S0 - 4U);
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                {
                    long HILO = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)HILO;
                    c.HI = (uint)(HILO >> 32);
                }
                mem.WriteU32((uint)(c.SP + 28U), c.V0);
                c.V1 = mem.ReadU32(c.A1 + 8U);
                c.V0 = mem.ReadU32(c.S0 + 16U);
                c.A0 = mem.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                {
                    long HILO = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)HILO;
                    c.HI = (uint)(HILO >> 32);
                }
                mem.WriteU32((uint)(c.SP + 32U), c.V0);
                // A0 = A3 + A2 + LO, e.g. differences 3, 4 and 0 give 9 + 16 + 0 = 25.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1 & 4294967295U;
                c.RA = 2147950104U;
                // func_8009B1AC receives the sum of squares in A0; its V0 result is kept in S1 and
                // compared against in the mode code below.
                func_8009B1AC(c, m);
                // func_800A4B9C gets SP+24 in both A0 and A1, so the difference vector is both its
                // input and output address. The products further down read SP+24..32 after it
                // returns.
                c.A0 = unchecked((uint)(c.SP + 24U));
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 2147950120U;
                func_800A4B9C(c, m);
                // The mode halfword is re-read after the calls and chooses the step. Mode 1 grows
                // the previous step, 2 divides S1 by the parameter, 3 uses the parameter, and any
                // other nonzero value gives a zero step. All four meet at L_800726BC_23 with the
                // step in A0.
                c.V1 = mem.ReadU16(c.S0 + 24U);
                c.V0 = 2U;
                // Mode 2 falls out of this if/else into the division block that follows it; every
                // path inside the else leaves by goto.
                if (c.V1 == c.V0) {
                    c.V0 = unchecked((uint)((int)c.V1 < 3 ? 1 : 0));
                } else {
                    c.V0 = unchecked((uint)((int)c.V1 < 3 ? 1 : 0));
                    if (c.V0 == 0U) {
                        c.V0 = 1U;
                    } else {
                        c.V0 = 1U;
                        if (c.V1 == c.V0) {
                            c.A0 = 0U;
                            goto L_8007241C_22;
                        }
                        c.A0 = 0U;
                        goto L_800726BC_23;
                    }
                    c.V0 = 3U;
                    // A mode above 3 jumps to the common code with A0 = 0, so it stores a zero
                    // step, adds nothing and keeps its mode.
                    if (c.V1 == c.V0) {
                        c.A0 = 0U;
                        goto L_80072528_29;
                    }
                    c.A0 = 0U;
                    goto L_800726BC_23;
                    L_8007241C_22:
                    c.A0 = mem.ReadU32(c.S0 + 32U);
                    if (c.A0 == 0U) {
                        c.A0 = 65536U;
                    } else {
                        c.V0 = mem.ReadU16(c.S0 + 26U);
                        c.V1 = c.V0 + 1U;
                        {
                            long HILO = (long)(int)c.A0 * (long)(int)c.V1;
                            c.LO = (uint)HILO;
                            c.HI = (uint)(HILO >> 32);
                        }
                        c.V1 = c.LO;
                        // With k = 0 the division is skipped and LO still holds step*1, so the
                        // step stays the same.
                        if (c.V0 != 0U) {
                            // int.MinValue / -1 would throw OverflowException in C#, so that pair
                            // gets fixed LO and HI values instead of a division.
                            if ((int)c.V1 == unchecked((int)0x80000000) && (int)c.V0 == -1) {
                                c.LO = 0x80000000;
                                c.HI = 0U;
                            } else {
                                c.LO = unchecked((uint)((int)c.V1 / (int)c.V0));
                                c.HI = unchecked((uint)((int)c.V1 % (int)c.V0));
                            }
                        }
                        c.A0 = c.LO;
                    }
                    // Once the grown step exceeds S1 << 16 (unsigned compare) the mode is cleared,
                    // but this frame still moves by the grown step. S1 = 1 gives a limit of 65536,
                    // so 81920 clears it; the goal words are not copied here.
                    c.V0 = c.S1 << 16;
                    c.V0 = unchecked((uint)(c.V0 < c.A0 ? 1 : 0));
                    if (c.V0 == 0U) {
                        goto L_800726BC_23;
                    }
                    mem.WriteU16(c.S0 + 24U, 0);
                    goto L_800726BC_23;
                }
                // Mode 2: the step is (S1 << 16) / k, unsigned. When k is zero the division is
                // skipped and LO keeps the last value written to it.
                c.V1 = mem.ReadU16(c.S0 + 26U);
                c.V0 = c.S1 << 16;
                if (c.V1 != 0U) {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = 65535U;
                // A quotient above 65535 (signed compare) becomes the step: S1 = 10, k = 4 gives
                // 655360/4 = 163840. Otherwise, e.g. S1 = 1, k = 2 giving 32768, the record
                // finishes: mode cleared, goal words copied over the current words, step zero.
                c.V0 = unchecked((uint)((int)c.V0 < (int)c.A0 ? 1 : 0));
                if (c.V0 != 0U) {
                    goto L_800726BC_23;
                }
                c.V0 = mem.ReadU32(c.S0 + 8U);
                // S3 equals S0-8, so the goal at S0+8 lands in the first current word and the next
                // two follow. The position then equals the goal exactly, whatever rounding the
                // earlier steps left.
                mem.WriteU16(c.S0 + 24U, 0);
                mem.WriteU32(c.S3, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12U);
                c.V1 = mem.ReadU32(c.S0 + 16U);
                c.A0 = 0U;
                mem.WriteU32(c.S0 - 4U, c.V0);
                mem.WriteU32(c.S0, c.V1);
                goto L_800726BC_23;
                L_80072528_29:
                c.V1 = mem.ReadU16(c.S0 + 26U);
                c.V0 = unchecked((uint)(c.S1 < c.V1 ? 1 : 0));
                if (c.V0 == 0U) {
                    c.A0 = c.S1;
                } else {
                    c.A0 = c.S1;
                    mem.WriteU16(c.S0 + 24U, 0);
                    goto L_800726BC_23;
                }
                c.A0 = c.V1 << 16;
                L_800726BC_23:
                c.V1 = mem.ReadU16(c.S0 + 28U);
                c.V0 = unchecked((uint)((int)c.A0 >> 16));
                c.V0 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1 : 0));
                if (c.V0 != 0U) {
                    c.A0 = c.V1 << 16;
                }
                // For every nonzero mode this word receives the capped step, including zero when
                // mode 2 finishes and for modes above 3.
                mem.WriteU32(c.S0 + 32U, c.A0);
                c.V0 = mem.ReadU32(c.SP + 24U);
                // Only the step's upper 16 bits multiply the difference vector. Each product is
                // shifted left 4 and added to its current word, e.g. difference 3 with step
                // 0x00020000 adds 3*2*16 = 96.
                c.V1 = unchecked((uint)((int)c.A0 >> 16));
                {
                    long HILO = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)HILO;
                    c.HI = (uint)(HILO >> 32);
                }
                c.A3 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 28U);
                {
                    long HILO = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)HILO;
                    c.HI = (uint)(HILO >> 32);
                }
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 32U);
                {
                    long HILO = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)HILO;
                    c.HI = (uint)(HILO >> 32);
                }
                // The scaled components overwrite SP+24..32 before being added, and the sums wrap
                // at 32 bits.
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                mem.WriteU32((uint)(c.SP + 24U), c.V1);
                mem.WriteU32((uint)(c.SP + 28U), c.V0);
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                mem.WriteU32((uint)(c.SP + 32U), c.V0);
                c.V0 = mem.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S3, c.V0);
                c.V0 = mem.ReadU32(c.S0 - 4U);
                c.V1 = mem.ReadU32(c.SP + 28U);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 - 4U, c.V0);
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.SP + 32U);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0, c.V0);
            }
            // S0 and S3 step 44 bytes to the second record; S3 gets the same step once more after
            // the loop and is reloaded before its next use.
            c.S2 = c.S2 + 1;
            c.S0 = unchecked(c.S0 + 44U);
            // The test is S2 < 2 after the increment, so only records 0 and 1 are processed.
            c.V0 = unchecked((uint)(c.S2 < 2U ? 1 : 0));
            if (c.V0 == 0U) {
                break;
            }
            c.S3 = unchecked(c.S3 + 44U);
        }
        c.S3 = unchecked(c.S3 + 44U);
        c.A0 = unchecked((uint)(c.SP + 16U));
        // Three signed halfwords from S4+2, +6 and +10 are masked to 0..4095 and stored at
        // SP+16..20; e.g. -1 (0xFFFF) becomes 4095 and 4100 becomes 4.
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S4 + 2U));
        c.A1 = unchecked((uint)(c.SP + 72U));
        c.V0 = c.V0 & 4095U;
        mem.WriteU16((uint)(c.SP + 16U), (ushort)c.V0);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S4 + 6U));
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.S4 + 10U));
        c.V0 = c.V0 & 4095U;
        c.V1 = c.V1 & 4095U;
        mem.WriteU16((uint)(c.SP + 18U), (ushort)c.V0);
        mem.WriteU16((uint)(c.SP + 20U), (ushort)c.V1);
        c.RA = 2147950588U;
        // func_800A7A3C gets the masked triple in A0 and SP+72 in A1. The 32-byte block at SP+72
        // is what later goes into Gte control registers 0 to 7.
        func_800A7A3C(c, m);
        // P is the structure pointed to by the word at +124 of the object at GP+1504, re-read
        // before every field. Halfwords at P+16, +22 and +28 are each sign-extended and multiplied
        // by the signed halfword at S5+10 plus 1000.
        c.A2 = mem.ReadU32(c.GP + 1504U);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.A0 = mem.ReadU16(c.V0 + 16U);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S5 + 10U));
        c.V1 = c.A0 << 16;
        c.V1 = unchecked((uint)((int)c.V1 >> 16));
        // A halfword of 4096 with S5+10 = 0 gives 4096*1000 = 4096000, which the >> 12 below turns
        // into 1000. The raw halfwords stored to SP+16..20 in between are overwritten by those
        // results.
        c.V0 = c.V0 + 1000U;
        {
            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)HILO;
            c.HI = (uint)(HILO >> 32);
        }
        mem.WriteU16((uint)(c.SP + 16U), (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.A0 = mem.ReadU16(c.V0 + 22U);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S5 + 10U));
        c.V1 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = unchecked((uint)((int)c.V1 >> 16));
        c.V0 = c.V0 + 1000U;
        {
            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)HILO;
            c.HI = (uint)(HILO >> 32);
        }
        mem.WriteU16((uint)(c.SP + 18U), (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.A0 = mem.ReadU16(c.V0 + 28U);
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.S5 + 10U));
        c.V1 = c.A0 << 16;
        c.A1 = c.LO;
        c.V1 = unchecked((uint)((int)c.V1 >> 16));
        c.V0 = c.V0 + 1000U;
        {
            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)HILO;
            c.HI = (uint)(HILO >> 32);
        }
        mem.WriteU16((uint)(c.SP + 20U), (ushort)c.A0);
        // After the >> 12, the halfwords at P+32, +36 and +40 are added and those at P+116, +120
        // and +124 subtracted.
        c.V1 = unchecked((uint)((int)c.A3 >> 12));
        c.A0 = unchecked((uint)((int)c.A1 >> 12));
        mem.WriteU16((uint)(c.SP + 16U), (ushort)c.V1);
        mem.WriteU16((uint)(c.SP + 18U), (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = unchecked((uint)((int)c.T0 >> 12));
        mem.WriteU16((uint)(c.SP + 20U), (ushort)c.A1);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.V0 = mem.ReadU16(c.V0 + 32U);
        // The reads are unsigned halfwords and each result is stored as a halfword, so the stored
        // triple wraps at 16 bits.
        c.V1 = c.V1 + c.V0;
        mem.WriteU16((uint)(c.SP + 16U), (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.V0 = mem.ReadU16(c.V0 + 36U);
        c.A0 = c.A0 + c.V0;
        mem.WriteU16((uint)(c.SP + 18U), (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.V0 = mem.ReadU16(c.V0 + 40U);
        c.A1 = c.A1 + c.V0;
        mem.WriteU16((uint)(c.SP + 20U), (ushort)c.A1);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.V0 = mem.ReadU16(c.V0 + 116U);
        c.V1 = c.V1 - c.V0;
        mem.WriteU16((uint)(c.SP + 16U), (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.V0 = mem.ReadU16(c.V0 + 120U);
        c.A0 = c.A0 - c.V0;
        mem.WriteU16((uint)(c.SP + 18U), (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124U);
        c.V0 = mem.ReadU16(c.V0 + 124U);
        c.A1 = c.A1 - c.V0;
        mem.WriteU16((uint)(c.SP + 20U), (ushort)c.A1);
        // Bit 21 (mask 2097152) of the word at +20 of the object at GP+1136 selects an extra step.
        // Both branches call func_800A45E8 with the GP+1140 object's +16 block and SP+160; when
        // the bit is set, func_800A4F4C follows with the GP+1136 object's +116 block and SP+160.
        c.V0 = mem.ReadU32(c.GP + 1136U);
        c.V0 = mem.ReadU32(c.V0 + 20U);
        c.V1 = 2097152U;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0U) {
            c.S0 = unchecked((uint)(c.SP + 160U));
        } else {
            c.S0 = unchecked((uint)(c.SP + 160U));
            c.A0 = mem.ReadU32(c.GP + 1140U);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16U & 4294967295U;
            c.RA = 2147950928U;
            func_800A45E8(c, m);
            c.A0 = mem.ReadU32(c.GP + 1136U);
            c.A1 = c.S0;
            c.A0 = c.A0 + 116U & 4294967295U;
            c.RA = 2147950944U;
            func_800A4F4C(c, m);
            c.A0 = c.S0;
            goto L_80072A88_141;
        }
        c.A0 = mem.ReadU32(c.GP + 1140U);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16U & 4294967295U;
        c.RA = 2147950968U;
        func_800A45E8(c, m);
        c.A0 = c.S0;
        L_80072A88_141:
        c.A1 = unchecked((uint)(c.SP + 16U));
        c.A2 = unchecked((uint)(c.SP + 92U));
        c.RA = 2147950984U;
        func_800A4880(c, m);
        // S1 and S0 now name the stack buffers SP+72 and SP+104 for the next two calls.
        c.S1 = unchecked((uint)(c.SP + 72U));
        c.A0 = c.S1;
        c.S0 = unchecked((uint)(c.SP + 104U));
        c.A1 = c.S0;
        // Adds to the words at SP+92 and SP+96 the difference between S5's first two words and the
        // words at SP+56 and SP+60, each shifted right 16 with sign. An S5 word of 0x00070000
        // against 0x00020000 adds 5.
        c.A2 = mem.ReadU32(c.S5);
        c.V0 = mem.ReadU32(c.SP + 56U);
        c.V1 = mem.ReadU32(c.S5 + 4U);
        c.A3 = mem.ReadU32(c.SP + 60U);
        c.A2 = c.A2 - c.V0;
        c.A2 = unchecked((uint)((int)c.A2 >> 16));
        c.V0 = mem.ReadU32(c.SP + 92U);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        mem.WriteU32((uint)(c.SP + 92U), c.V0);
        c.V0 = mem.ReadU32(c.SP + 96U);
        c.V1 = unchecked((uint)((int)c.V1 >> 16));
        c.V0 = c.V0 + c.V1;
        mem.WriteU32((uint)(c.SP + 96U), c.V0);
        c.RA = 2147951060U;
        // func_800A45E8 is called again, now with SP+72 and SP+104.
        func_800A45E8(c, m);
        // The same bit-21 test picks the first argument of func_800A4E3C: the +116 block of the
        // GP+1136 object when set, the +128 block of the GP+1504 object when clear. A1 = SP+104
        // and A2 = SP+72 in both cases.
        c.A0 = mem.ReadU32(c.GP + 1136U);
        c.V0 = mem.ReadU32(c.A0 + 20U);
        c.V1 = 2097152U;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0U) {
            // In the flag-clear branch A0 is first formed from the GP+1136 object and then
            // replaced before the call.
            c.A0 = c.A0 + 116U & 4294967295U;
        } else {
            c.A0 = c.A0 + 116U & 4294967295U;
            c.A1 = c.S0;
            c.A2 = c.S1;
            goto L_80072B34_147;
        }
        c.A1 = c.S0;
        c.A0 = mem.ReadU32(c.GP + 1504U);
        c.A2 = c.S1;
        c.A0 = c.A0 + 128U & 4294967295U;
        L_80072B34_147:
        c.S2 = 0U;
        c.RA = 2147951124U;
        func_800A4E3C(c, m);
        c.V0 = unchecked((uint)(c.SP + 72U));
        // Copies the eight words at SP+72..SP+100 into Gte control registers 0 to 7 in order, so
        // the Rtpt and Rtps calls below transform with this block.
        c.T4 = mem.ReadU32(c.V0);
        c.T5 = mem.ReadU32(c.V0 + 4U);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147951136U);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147951140U);
        c.T4 = mem.ReadU32(c.V0 + 8U);
        c.T5 = mem.ReadU32(c.V0 + 12U);
        c.T6 = mem.ReadU32(c.V0 + 16U);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147951156U);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147951160U);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147951164U);
        c.T4 = mem.ReadU32(c.V0 + 20U);
        c.T5 = mem.ReadU32(c.V0 + 24U);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147951176U);
        c.T6 = mem.ReadU32(c.V0 + 28U);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147951184U);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147951188U);
        // The table at the fixed base plus 4060 drives the rest. Its word +4 points at a header H,
        // +16 at per-record flag words, +20 at an element array with a 16-byte stride, +260 and
        // +264 hold two limits, +268 and +272 two byte triples, +276 a phase step, and byte +278
        // an XOR mask.
        c.V0 = (uint)(2148466688L);
        c.A0 = unchecked(c.V0 + 4060U);
        c.A1 = mem.ReadU32(c.A0 + 4U);
        c.V0 = mem.ReadU32(c.A1 + 12U);
        // The +260 limit is saved at SP+192 because S7 is reused as scratch below; every later use
        // reloads it from there.
        c.S7 = mem.ReadU32(c.A0 + 260U);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32((uint)(c.SP + 192U), c.S7);
        c.S5 = mem.ReadU32(c.A0 + 264U);
        // T8 is the element count at H+4, and zero skips the update loop. S5 keeps the +264 limit
        // for the clamping in the primitive loop.
        c.T8 = mem.ReadU16(c.A1 + 4U);
        c.S3 = mem.ReadU32(c.A0 + 20U);
        // For each element, copies an 8-byte source entry (a word and a halfword) into element +8
        // and +12. It then derives element +4 from the phase table and advances the phase halfword
        // at element +0.
        if (c.T8 == 0U) {
            c.V0 = (uint)(2148401152L);
        } else {
            c.V0 = (uint)(2148401152L);
            // T1 addresses a word table at 2148401152 minus 11048, indexed by each element's phase
            // times 4.
            c.T1 = unchecked(c.V0 - 11048U);
            c.S7 = mem.ReadU32((uint)(c.SP + 192U));
            c.T0 = c.A0;
            c.A1 = unchecked(c.S3 + 4U);
            c.A2 = c.V1;
            // A3 = limit +264 minus limit +260, the divisor shared by every element.
            c.A3 = c.S5 - c.S7 & 4294967295U;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A2);
                // The source list starts at the address in H+12 and advances 8 bytes per element
                // while A1 and S3 advance 16.
                mem.WriteU32(c.A1 + 4U, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 4U);
                mem.WriteU16(c.A1 + 8U, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S3);
                // The shifts and adds build 3v, 24v, 25v and then 50v from the table word v, and
                // A0 takes its upper half with sign; v = 65536 gives A0 = 50.
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = mem.ReadU32(c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = unchecked((uint)((int)c.V0 >> 16));
                // Element +4 becomes ((A0*4 + 255) << 16) / A3, signed: A0 = 50 with A3 = 4096
                // gives (455 << 16)/4096 = 7280. A zero divisor skips the division and LO keeps
                // its previous value.
                c.V0 = c.A0 << 2;
                c.V0 = unchecked((uint)((int)c.V0 + 255));
                c.V0 <<= 16;
                if (c.A3 != 0U) {
                    if ((int)c.V0 == unchecked((int)0x80000000) && (int)c.A3 == -1) {
                        c.LO = 0x80000000;
                        c.HI = 0U;
                    } else {
                        c.LO = unchecked((uint)((int)c.V0 / (int)c.A3));
                        c.HI = unchecked((uint)((int)c.V0 % (int)c.A3));
                    }
                }
                c.V0 = c.LO;
                c.S2 = c.S2 + 1;
                c.V1 = mem.ReadU16(c.A1 + 6U);
                c.A2 = c.A2 + 8U & 4294967295U;
                // The halfword at element +10 lies inside the word just copied to element +8, so
                // A0 is added on top of the copied source value.
                c.V1 = c.V1 + c.A0;
                mem.WriteU16(c.A1 + 6U, (ushort)c.V1);
                mem.WriteU32(c.A1, c.V0);
                c.V0 = mem.ReadU16(c.S3);
                c.V1 = mem.ReadU16(c.T0 + 276U);
                c.A1 = c.A1 + 16U & 4294967295U;
                c.V0 = c.V0 + c.V1;
                // The phase wraps to 0..63: phase 62 with step 3 becomes 65 & 63 = 1.
                c.V0 = c.V0 & 63U;
                mem.WriteU16(c.S3, (ushort)c.V0);
                // Unsigned compare against T8, so exactly T8 elements are processed once the zero
                // case has been filtered.
                c.V0 = unchecked((uint)(c.S2 < c.T8 ? 1 : 0));
                if (c.V0 == 0U) {
                    break;
                }
                c.S3 = unchecked(c.S3 + 16U);
            }
            c.S3 = unchecked(c.S3 + 16U);
        }
        c.V0 = (uint)(2148466688L);
        c.V1 = unchecked(c.V0 + 4060U);
        // T2 is the output cursor read from the word at 528482304+16. Emitted primitives are built
        // at it, and the final value is written back to the same word after the loop.
        c.T2 = (uint)(528482304L);
        c.T2 = (uint)mem.ReadU32(c.T2 + 16U);
        c.V0 = mem.ReadU32(c.V1 + 4U);
        c.S2 = mem.ReadU32(c.V1 + 16U);
        // T8 is the primitive count at H+8 and T7 the command stream at H+16. Each group has a
        // 4-byte header with a signed kind halfword and a count n, followed by n records; each
        // kind-4 or kind-5 group subtracts n from T8, and the loop runs while T8 is nonzero.
        c.T8 = mem.ReadU16(c.V0 + 8U);
        c.T7 = mem.ReadU32(c.V0 + 16U);
        if (c.T8 == 0U) {
            c.S6 = c.V1;
        } else {
            c.S6 = c.V1;
            // T9 = SP+136 is the scratch array for per-vertex values read back from the Gte.
            c.T9 = unchecked((uint)(c.SP + 136U));
            // S1 = 0x00FFFFFF and FP = 0xFF000000 split list words into their low 24 bits and top
            // byte.
            c.S1 = (uint)(16711680L);
            c.S1 = (uint)(c.S1 | 65535L);
            c.FP = (uint)(4278190080L);
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = mem.ReadU16(c.T7 + 2U);
                c.V0 = mem.ReadU16(c.T7);
                c.V0 = c.V0 << 16;
                // The kind is sign-extended, and only the exact values 4 and 5 select a path.
                c.V1 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = 4U;
                // Any other kind skips just its 4-byte header. The continue jumps to the do-while
                // condition with T8 unchanged, and the next header is read right after.
                if (c.V1 == c.V0) {
                    c.T7 = unchecked(c.T7 + 4U);
                } else {
                    c.T7 = unchecked(c.T7 + 4U);
                    c.V0 = 5U;
                    if (c.V1 == c.V0) {
                        c.V0 = c.A0 << 16;
                        goto L_80072EF4_259;
                    }
                    c.V0 = c.A0 << 16;
                    continue;
                }
                c.V0 = c.A0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                // Kind 4: n is subtracted from T8 and S4 counts down from n-1 as a 16-bit value. n
                // = 0 makes that -1, so nothing is emitted and the cursor passes through
                // unchanged.
                c.T8 = unchecked(c.T8 - c.V0);
                c.V0 = unchecked(c.A0 - 1U);
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.S7 = 4294967295U;
                if (c.V0 == c.S7) {
                    c.T3 = c.T2;
                    goto L_80073240_390;
                }
                c.T3 = c.T2;
                // Each 16-byte record holds vertex indices at +0, +2 and +4. A1 tracks output byte
                // 7, so A1+1/+3, +9/+11 and +17/+19 address the two halfwords of the words written
                // at +8, +16 and +24.
                c.T6 = unchecked(c.T7 + 4U);
                c.A1 = unchecked(c.T2 + 7U);
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.T7);
                    c.A0 = mem.ReadU32(c.S6 + 20U);
                    c.V1 = mem.ReadU16(c.T6 - 2U);
                    c.V0 = c.V0 << 4;
                    // Element addresses are the array at table +20 plus index*16, re-read for
                    // every record; each element's words at +8 and +12 form one Gte input vector
                    // before Rtpt transforms all three.
                    c.S3 = c.A0 + c.V0 & 4294967295U;
                    c.V1 = c.V1 << 4;
                    c.T4 = c.A0 + c.V1 & 4294967295U;
                    c.V0 = mem.ReadU16(c.T6);
                    c.V1 = unchecked(c.T4 + 8U);
                    c.V0 = c.V0 << 4;
                    c.T5 = c.A0 + c.V0 & 4294967295U;
                    c.A0 = unchecked(c.S3 + 8U);
                    c.V0 = unchecked(c.T5 + 8U);
                    uint value_0 = mem.ReadU32(c.A0);
                    ZalriVel.Runtime.Gte.Write(0, value_0);
                    uint value_1 = mem.ReadU32(c.A0 + 4U);
                    ZalriVel.Runtime.Gte.Write(1, value_1);
                    uint value_2 = mem.ReadU32(c.V1);
                    ZalriVel.Runtime.Gte.Write(2, value_2);
                    uint value_3 = mem.ReadU32(c.V1 + 4U);
                    ZalriVel.Runtime.Gte.Write(3, value_3);
                    uint value_4 = mem.ReadU32(c.V0);
                    ZalriVel.Runtime.Gte.Write(4, value_4);
                    uint value_5 = mem.ReadU32(c.V0 + 4U);
                    ZalriVel.Runtime.Gte.Write(5, value_5);
                    ZalriVel.Runtime.Gte.Rtpt(12, false);
                    // This record's flag word (S2 advances 4 bytes per record) picks the byte
                    // triple and list slot: 1 gives triple +268 and slot 1, anything else triple
                    // +272 and slot 2.
                    c.V1 = mem.ReadU32(c.S2);
                    c.V0 = 1U;
                    if (c.V1 != c.V0) {
                        c.A0 = 2U;
                    } else {
                        c.A0 = 2U;
                        c.A0 = c.V0;
                        c.T0 = unchecked(c.S6 + 268U);
                        goto L_80073048_286;
                    }
                    c.T0 = unchecked(c.S6 + 272U);
                    L_80073048_286:
                    uint value_12 = ZalriVel.Runtime.Gte.Read(12);
                    // Gte registers 12 to 14 go to output +8, +16 and +24. Their first and second
                    // halfwords are then tested against the limits at 528482304+152 and +154.
                    mem.WriteU32(c.T3 + 8U, value_12);
                    uint value_13 = ZalriVel.Runtime.Gte.Read(13);
                    mem.WriteU32(c.T3 + 16U, value_13);
                    uint value_14 = ZalriVel.Runtime.Gte.Read(14);
                    mem.WriteU32(c.T3 + 24U, value_14);
                    // A triangle is dropped when all three first halfwords are negative, or all
                    // are at or above the limit, and likewise for the second halfwords. With a
                    // limit of 100, values -5, 150, 200 keep it, while 120, 150, 200 drop it.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 1U));
                    // Reaching the bound test through the reload means at least one first halfword
                    // is non-negative.
                    if ((int)c.V0 < 0) {
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 9U));
                        if ((int)c.V0 < 0) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 17U));
                            if ((int)c.V0 < 0) {
                                goto L_800731A0_376;
                            }
                        }
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 1U));
                    }
                    c.V1 = (uint)(528482304L);
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.V1 + 152U));
                    c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 == 0U) {
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 9U));
                        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0U) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 17U));
                            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                            if (c.V0 == 0U) {
                                goto L_800731A0_376;
                            }
                        }
                    }
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 3U));
                    if ((int)c.V0 < 0) {
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 11U));
                        if ((int)c.V0 < 0) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 19U));
                            if ((int)c.V0 < 0) {
                                goto L_800731A0_376;
                            }
                        }
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 3U));
                    }
                    c.V1 = (uint)(528482304L);
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.V1 + 154U));
                    c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                    if (c.V0 == 0U) {
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 11U));
                        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0U) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A1 + 19U));
                            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                            if (c.V0 == 0U) {
                                goto L_800731A0_376;
                            }
                        }
                    }
                    // Gte registers 17 to 19 go to SP+136..144. Each is reduced by the saved +260
                    // limit and clamped to 0..(limit +264): with 100 and 1000, 50 becomes 0, 600
                    // becomes 500 and 1500 becomes 1000.
                    uint value_17 = ZalriVel.Runtime.Gte.Read(17);
                    mem.WriteU32(c.T9, value_17);
                    uint value_18 = ZalriVel.Runtime.Gte.Read(18);
                    mem.WriteU32(c.T9 + 4U, value_18);
                    uint value_19 = ZalriVel.Runtime.Gte.Read(19);
                    mem.WriteU32(c.T9 + 8U, value_19);
                    // The clamp walks backwards from SP+144; S0 counts 2, 1, 0 and stops once it
                    // goes negative.
                    c.S0 = 2U;
                    c.V1 = unchecked(c.T9 + 8U);
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.V1);
                        c.S7 = mem.ReadU32((uint)(c.SP + 192U));
                        c.V0 = c.V0 - c.S7;
                        if ((int)c.V0 >= 0) {
                            mem.WriteU32(c.V1, c.V0);
                        } else {
                            mem.WriteU32(c.V1, c.V0);
                            mem.WriteU32(c.V1, 0U);
                            goto L_80073128_360;
                        }
                        c.V0 = unchecked((uint)((int)c.S5 < (int)c.V0 ? 1 : 0));
                        if (c.V0 != 0U) {
                            mem.WriteU32(c.V1, c.S5);
                        }
                        L_80073128_360:
                        c.S0 = c.S0 - 1;
                        if ((int)c.S0 < 0) {
                            break;
                        }
                        c.V1 = unchecked(c.V1 - 4U);
                    }
                    c.V1 = unchecked(c.V1 - 4U);
                    // Each vertex byte is (element +4 times its clamped value) >> 16 on the
                    // unsigned LO, capped at 255 and XORed with byte +278. For example 7280*500 =
                    // 3640000 gives 55.
                    c.V1 = mem.ReadU32(c.S3 + 4U);
                    c.V0 = mem.ReadU32((uint)(c.SP + 136U));
                    {
                        long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)HILO;
                        c.HI = (uint)(HILO >> 32);
                    }
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    // A negative product sets LO's top bit, so it too becomes 255. The XOR comes
                    // after the cap, e.g. a mask of 0xFF turns 55 into 200.
                    c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                    if (c.V0 == 0U) {
                        c.V1 = 255U;
                    }
                    c.A3 = mem.ReadU8(c.S6 + 278U);
                    c.V0 = mem.ReadU32((uint)(c.SP + 140U));
                    // The plain byte stored here is replaced by the XORed one on the next store.
                    mem.WriteU8((uint)(c.SP + 152U), (byte)c.V1);
                    c.T1 = c.V1 ^ c.A3;
                    mem.WriteU8((uint)(c.SP + 152U), (byte)c.T1);
                    c.V1 = mem.ReadU32(c.T4 + 4U);
                    {
                        long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)HILO;
                        c.HI = (uint)(HILO >> 32);
                    }
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                    if (c.V0 != 0U) {
                        c.A2 = c.V1 ^ c.A3;
                    } else {
                        c.A2 = c.V1 ^ c.A3;
                        c.V1 = 255U;
                        c.A2 = c.V1 ^ c.A3;
                    }
                    mem.WriteU8((uint)(c.SP + 153U), (byte)c.A2);
                    c.V1 = mem.ReadU32(c.T5 + 4U);
                    c.V0 = mem.ReadU32((uint)(c.SP + 144U));
                    {
                        long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)HILO;
                        c.HI = (uint)(HILO >> 32);
                    }
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                    if (c.V0 != 0U) {
                        c.V1 = c.V1 ^ c.A3;
                    } else {
                        c.V1 = c.V1 ^ c.A3;
                        c.V1 = 255U;
                        c.V1 = c.V1 ^ c.A3;
                    }
                    // The triangle is dropped only when all three bytes are zero. Otherwise each
                    // byte is ANDed with the three bytes of the chosen triple into output +4..6,
                    // +12..14 and +20..22.
                    c.V0 = c.T1 & 255U;
                    if (c.V0 != 0U) {
                        mem.WriteU8((uint)(c.SP + 154U), (byte)c.V1);
                    } else {
                        mem.WriteU8((uint)(c.SP + 154U), (byte)c.V1);
                        c.V0 = c.A2 & 255U;
                        if (c.V0 != 0U) {
                            c.V0 = c.V1 & 255U;
                        } else {
                            c.V0 = c.V1 & 255U;
                            if (c.V0 == 0U) {
                                goto L_800731A0_376;
                            }
                        }
                    }
                    c.V0 = mem.ReadU8((uint)(c.SP + 152U));
                    c.V1 = mem.ReadU8(c.T0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 - 3U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 152U));
                    c.V1 = mem.ReadU8(c.T0 + 1U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 - 2U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 152U));
                    c.V1 = mem.ReadU8(c.T0 + 2U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 - 1U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 153U));
                    c.V1 = mem.ReadU8(c.T0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 5U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 153U));
                    c.V1 = mem.ReadU8(c.T0 + 1U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 6U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 153U));
                    c.V1 = mem.ReadU8(c.T0 + 2U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 7U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 154U));
                    c.V1 = mem.ReadU8(c.T0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 13U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 154U));
                    c.V1 = mem.ReadU8(c.T0 + 1U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 14U, (byte)c.V0);
                    c.V0 = mem.ReadU8((uint)(c.SP + 154U));
                    c.V1 = mem.ReadU8(c.T0 + 2U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 15U, (byte)c.V0);
                    // Pushes the primitive onto the list slot A0 (1 or 2) of the table addressed
                    // by the word at 528482304+156. The primitive's first word takes the slot's
                    // old low 24 bits, and the slot takes the primitive's low 24 bits; both keep
                    // their own top byte, so the newest primitive heads the list.
                    c.V0 = (uint)(528482304L);
                    c.V0 = mem.ReadU32(c.V0 + 156U);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = mem.ReadU32(c.T3);
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = c.V0 & c.FP;
                    c.V1 = c.V1 & c.S1;
                    c.V0 = c.V0 | c.V1;
                    c.V1 = c.T3 & c.S1;
                    mem.WriteU32(c.T3, c.V0);
                    c.V0 = mem.ReadU32(c.A0);
                    // Output advances 28 bytes per emitted triangle, after bytes +3 and +7 get 6
                    // and 50. A dropped triangle leaves T3 and A1 in place, so the next one reuses
                    // that space.
                    c.T3 = unchecked(c.T3 + 28U);
                    c.V0 = c.V0 & c.FP;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A0, c.V0);
                    c.V0 = 6U;
                    mem.WriteU8(c.A1 - 4U, (byte)c.V0);
                    c.V0 = 50U;
                    mem.WriteU8(c.A1, (byte)c.V0);
                    c.A1 = unchecked(c.A1 + 28U);
                    L_800731A0_376:
                    c.T6 = unchecked(c.T6 + 16U);
                    c.T7 = unchecked(c.T7 + 16U);
                    c.V0 = unchecked(c.S4 - 1U);
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    c.S7 = 4294967295U;
                    if (c.V0 == c.S7) {
                        break;
                    }
                    c.S2 = c.S2 + 4;
                }
                c.S2 = c.S2 + 4;
                // T2 follows T3 so the next group appends after this one.
                c.T2 = c.T3;
                continue;
                L_80072EF4_259:
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.T8 = unchecked(c.T8 - c.V0);
                c.V0 = unchecked(c.A0 - 1U);
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.S7 = 4294967295U;
                if (c.V0 == c.S7) {
                    c.T3 = c.T2;
                } else {
                    c.T3 = c.T2;
                    // The four indices sit at +0, +2, +4 and +6. Rtpt transforms the elements for
                    // +0, +2 and +6, and Rtps then the one for +4, so output +8, +16, +24 and +32
                    // hold them in that order.
                    c.T6 = unchecked(c.T7 + 6U);
                    c.A2 = unchecked(c.T2 + 7U);
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.T7);
                        c.A1 = mem.ReadU32(c.S6 + 20U);
                        c.V1 = mem.ReadU16(c.T6 - 4U);
                        c.A0 = mem.ReadU16(c.T6 - 2U);
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A1 + c.V0 & 4294967295U;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A1 + c.V1 & 4294967295U;
                        c.A0 = c.A0 << 4;
                        c.T5 = c.A1 + c.A0 & 4294967295U;
                        c.A0 = unchecked(c.S3 + 8U);
                        c.V0 = mem.ReadU16(c.T6);
                        c.V1 = unchecked(c.T4 + 8U);
                        c.V0 = c.V0 << 4;
                        c.A1 = c.A1 + c.V0 & 4294967295U;
                        c.V0 = unchecked(c.A1 + 8U);
                        uint value_0 = mem.ReadU32(c.A0);
                        ZalriVel.Runtime.Gte.Write(0, value_0);
                        uint value_1 = mem.ReadU32(c.A0 + 4U);
                        ZalriVel.Runtime.Gte.Write(1, value_1);
                        uint value_2 = mem.ReadU32(c.V1);
                        ZalriVel.Runtime.Gte.Write(2, value_2);
                        uint value_3 = mem.ReadU32(c.V1 + 4U);
                        ZalriVel.Runtime.Gte.Write(3, value_3);
                        uint value_4 = mem.ReadU32(c.V0);
                        ZalriVel.Runtime.Gte.Write(4, value_4);
                        uint value_5 = mem.ReadU32(c.V0 + 4U);
                        ZalriVel.Runtime.Gte.Write(5, value_5);
                        ZalriVel.Runtime.Gte.Rtpt(12, false);
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = 1U;
                        if (c.V1 != c.V0) {
                            c.A0 = 2U;
                        } else {
                            c.A0 = 2U;
                            c.A0 = c.V0;
                            c.T0 = unchecked(c.S6 + 268U);
                            goto L_80073120_298;
                        }
                        c.T0 = unchecked(c.S6 + 272U);
                        L_80073120_298:
                        uint value_12 = ZalriVel.Runtime.Gte.Read(12);
                        mem.WriteU32(c.T3 + 8U, value_12);
                        uint value_13 = ZalriVel.Runtime.Gte.Read(13);
                        mem.WriteU32(c.T3 + 16U, value_13);
                        uint value_14 = ZalriVel.Runtime.Gte.Read(14);
                        mem.WriteU32(c.T3 + 24U, value_14);
                        c.V0 = unchecked(c.T5 + 8U);
                        uint value_20 = mem.ReadU32(c.V0);
                        ZalriVel.Runtime.Gte.Write(0, value_20);
                        uint value_21 = mem.ReadU32(c.V0 + 4U);
                        ZalriVel.Runtime.Gte.Write(1, value_21);
                        ZalriVel.Runtime.Gte.Rtps(12, false);
                        c.V0 = unchecked(c.T3 + 32U);
                        uint value_22 = ZalriVel.Runtime.Gte.Read(14);
                        mem.WriteU32(c.V0, value_22);
                        // Four Gte values (registers 16 to 19) fill SP+136..148 for the clamp and
                        // shading below.
                        uint value_16 = ZalriVel.Runtime.Gte.Read(16);
                        mem.WriteU32(c.T9, value_16);
                        uint value_17 = ZalriVel.Runtime.Gte.Read(17);
                        mem.WriteU32(c.T9 + 4U, value_17);
                        uint value_18 = ZalriVel.Runtime.Gte.Read(18);
                        mem.WriteU32(c.T9 + 8U, value_18);
                        uint value_19 = ZalriVel.Runtime.Gte.Read(19);
                        mem.WriteU32(c.T9 + 12U, value_19);
                        // Same drop rule as triangles, over the four halfword pairs at output +8,
                        // +16, +24 and +32.
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 1U));
                        if ((int)c.V0 < 0) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 9U));
                            if ((int)c.V0 < 0) {
                                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 17U));
                                if ((int)c.V0 < 0) {
                                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 25U));
                                    if ((int)c.V0 < 0) {
                                        goto L_800735EC_412;
                                    }
                                }
                            }
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 1U));
                        }
                        c.V1 = (uint)(528482304L);
                        c.V1 = unchecked((uint)(short)mem.ReadU16(c.V1 + 152U));
                        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 == 0U) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 9U));
                            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                            if (c.V0 == 0U) {
                                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 17U));
                                c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                                if (c.V0 == 0U) {
                                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 25U));
                                    c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                                    if (c.V0 == 0U) {
                                        goto L_800735EC_412;
                                    }
                                }
                            }
                        }
                        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 3U));
                        if ((int)c.V0 < 0) {
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 11U));
                            if ((int)c.V0 < 0) {
                                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 19U));
                                if ((int)c.V0 < 0) {
                                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 27U));
                                    if ((int)c.V0 < 0) {
                                        goto L_800735EC_412;
                                    }
                                }
                            }
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 3U));
                        }
                        c.V1 = (uint)(528482304L);
                        c.V1 = unchecked((uint)(short)mem.ReadU16(c.V1 + 154U));
                        c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                        if (c.V0 != 0U) {
                            c.S0 = 3U;
                        } else {
                            c.S0 = 3U;
                            c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 11U));
                            c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                            if (c.V0 == 0U) {
                                c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 19U));
                                c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                                if (c.V0 == 0U) {
                                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.A2 + 27U));
                                    c.V0 = unchecked((uint)((int)c.V0 < (int)c.V1 ? 1 : 0));
                                    if (c.V0 == 0U) {
                                        goto L_800735EC_412;
                                    }
                                }
                            }
                        }
                        // S0 = 3 was set during the bound test, so this clamp covers SP+148 down
                        // to SP+136.
                        c.V1 = unchecked(c.T9 + 12U);
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1);
                            c.S7 = mem.ReadU32((uint)(c.SP + 192U));
                            c.V0 = c.V0 - c.S7;
                            if ((int)c.V0 >= 0) {
                                mem.WriteU32(c.V1, c.V0);
                            } else {
                                mem.WriteU32(c.V1, c.V0);
                                mem.WriteU32(c.V1, 0U);
                                goto L_80073368_389;
                            }
                            c.V0 = unchecked((uint)((int)c.S5 < (int)c.V0 ? 1 : 0));
                            if (c.V0 != 0U) {
                                mem.WriteU32(c.V1, c.S5);
                            }
                            L_80073368_389:
                            c.S0 = c.S0 - 1;
                            if ((int)c.S0 < 0) {
                                break;
                            }
                            c.V1 = unchecked(c.V1 - 4U);
                        }
                        c.V1 = unchecked(c.V1 - 4U);
                        c.V1 = mem.ReadU32(c.S3 + 4U);
                        c.V0 = mem.ReadU32((uint)(c.SP + 136U));
                        {
                            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)HILO;
                            c.HI = (uint)(HILO >> 32);
                        }
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                        if (c.V0 == 0U) {
                            c.V1 = 255U;
                        }
                        c.A3 = mem.ReadU8(c.S6 + 278U);
                        c.V0 = mem.ReadU32((uint)(c.SP + 140U));
                        mem.WriteU8((uint)(c.SP + 152U), (byte)c.V1);
                        c.T2 = c.V1 ^ c.A3;
                        mem.WriteU8((uint)(c.SP + 152U), (byte)c.T2);
                        c.V1 = mem.ReadU32(c.T4 + 4U);
                        {
                            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)HILO;
                            c.HI = (uint)(HILO >> 32);
                        }
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                        if (c.V0 != 0U) {
                            c.T1 = c.V1 ^ c.A3;
                        } else {
                            c.T1 = c.V1 ^ c.A3;
                            c.V1 = 255U;
                            c.T1 = c.V1 ^ c.A3;
                        }
                        mem.WriteU8((uint)(c.SP + 153U), (byte)c.T1);
                        // The third byte pairs the element for index +6 with SP+144, and the
                        // fourth pairs the element for index +4 with SP+148, following the
                        // transform order.
                        c.V1 = mem.ReadU32(c.A1 + 4U);
                        c.V0 = mem.ReadU32((uint)(c.SP + 144U));
                        {
                            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)HILO;
                            c.HI = (uint)(HILO >> 32);
                        }
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                        if (c.V0 != 0U) {
                            c.A1 = c.V1 ^ c.A3;
                        } else {
                            c.A1 = c.V1 ^ c.A3;
                            c.V1 = 255U;
                            c.A1 = c.V1 ^ c.A3;
                        }
                        mem.WriteU8((uint)(c.SP + 154U), (byte)c.A1);
                        c.V1 = mem.ReadU32(c.T5 + 4U);
                        c.V0 = mem.ReadU32((uint)(c.SP + 148U));
                        {
                            long HILO = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)HILO;
                            c.HI = (uint)(HILO >> 32);
                        }
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = unchecked((uint)(c.V1 < 256U ? 1 : 0));
                        if (c.V0 != 0U) {
                            c.V1 = c.V1 ^ c.A3;
                        } else {
                            c.V1 = c.V1 ^ c.A3;
                            c.V1 = 255U;
                            c.V1 = c.V1 ^ c.A3;
                        }
                        // Dropped only when all four bytes are zero; the triple is ANDed into
                        // +4..6, +12..14, +20..22 and +28..30.
                        c.V0 = c.T2 & 255U;
                        if (c.V0 != 0U) {
                            mem.WriteU8((uint)(c.SP + 155U), (byte)c.V1);
                        } else {
                            mem.WriteU8((uint)(c.SP + 155U), (byte)c.V1);
                            c.V0 = c.T1 & 255U;
                            if (c.V0 != 0U) {
                                c.V0 = c.A1 & 255U;
                            } else {
                                c.V0 = c.A1 & 255U;
                                if (c.V0 != 0U) {
                                    c.V0 = c.V1 & 255U;
                                } else {
                                    c.V0 = c.V1 & 255U;
                                    if (c.V0 == 0U) {
                                        goto L_800735EC_412;
                                    }
                                }
                            }
                        }
                        c.V0 = mem.ReadU8((uint)(c.SP + 152U));
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 - 3U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 152U));
                        c.V1 = mem.ReadU8(c.T0 + 1U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 - 2U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 152U));
                        c.V1 = mem.ReadU8(c.T0 + 2U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 - 1U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 153U));
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 5U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 153U));
                        c.V1 = mem.ReadU8(c.T0 + 1U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 6U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 153U));
                        c.V1 = mem.ReadU8(c.T0 + 2U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 7U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 154U));
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 13U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 154U));
                        c.V1 = mem.ReadU8(c.T0 + 1U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 14U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 154U));
                        c.V1 = mem.ReadU8(c.T0 + 2U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 15U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 155U));
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 21U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 155U));
                        c.V1 = mem.ReadU8(c.T0 + 1U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 22U, (byte)c.V0);
                        c.V0 = mem.ReadU8((uint)(c.SP + 155U));
                        c.V1 = mem.ReadU8(c.T0 + 2U);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 23U, (byte)c.V0);
                        c.V0 = (uint)(528482304L);
                        c.V0 = mem.ReadU32(c.V0 + 156U);
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU32(c.T3);
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = c.V0 & c.FP;
                        c.V1 = c.V1 & c.S1;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.T3 & c.S1;
                        mem.WriteU32(c.T3, c.V0);
                        c.V0 = mem.ReadU32(c.A0);
                        // Same head insertion as for triangles; the entry is 36 bytes and its
                        // bytes +3 and +7 get 8 and 58.
                        c.T3 = unchecked(c.T3 + 36U);
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 | c.V1;
                        mem.WriteU32(c.A0, c.V0);
                        c.V0 = 8U;
                        mem.WriteU8(c.A2 - 4U, (byte)c.V0);
                        c.V0 = 58U;
                        mem.WriteU8(c.A2, (byte)c.V0);
                        c.A2 = unchecked(c.A2 + 36U);
                        L_800735EC_412:
                        c.T6 = unchecked(c.T6 + 20U);
                        c.T7 = unchecked(c.T7 + 20U);
                        c.V0 = unchecked(c.S4 - 1U);
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        c.S7 = 4294967295U;
                        if (c.V0 == c.S7) {
                            break;
                        }
                        c.S2 = c.S2 + 4;
                    }
                    c.S2 = c.S2 + 4;
                }
                // Both kinds reach here with T3 as the new cursor, so T2 carries it into the next
                // group.
                L_80073240_390:
                c.T2 = c.T3;
            } while (c.T8 != 0U);
        }
        // Writes the final cursor back to 528482304+16, then links two 32-byte entries chosen by
        // the word i at 528482304+4. The entry at base+4084+32i goes onto slot 1 and the entry at
        // base+4148+32i onto slot 2; i = 1 gives base+4116 and base+4180.
        c.T0 = (uint)(16711680L);
        c.T0 = (uint)(c.T0 | 65535L);
        c.A2 = (uint)(2148466688L);
        c.A2 = c.A2 + 4084U & 4294967295U;
        c.A0 = (uint)(528482304L);
        c.A0 = (uint)mem.ReadU32(c.A0 + 4U);
        c.A3 = (uint)(528482304L);
        c.A3 = (uint)mem.ReadU32(c.A3 + 156U);
        c.T1 = (uint)(4278190080L);
        c.At = (uint)(528482304L);
        mem.WriteU32(c.At + 16U, c.T2);
        c.A0 = c.A0 << 5;
        c.A1 = c.A0 + c.A2 & 4294967295U;
        c.A2 = c.A2 + 64U & 4294967295U;
        c.A0 = c.A0 + c.A2 & 4294967295U;
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU32(c.A3 + 4U);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        // As in the loops, the entry takes the slot's old low 24 bits and the slot takes the
        // entry's low 24 bits, with both top bytes kept.
        mem.WriteU32(c.A1, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 4U);
        c.A1 = c.A1 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A1;
        mem.WriteU32(c.A3 + 4U, c.V0);
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = mem.ReadU32(c.A3 + 8U);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A0, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 8U);
        c.A0 = c.A0 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A0;
        mem.WriteU32(c.A3 + 8U, c.V0);
        // Restores RA, FP and S7 to S0 from SP+200..236 and pops the 240-byte frame, so those
        // slots must hold the caller's values on entry. Only the zero-S6 path gets here; the other
        // path left through the tail call.
        c.RA = mem.ReadU32((uint)(c.SP + 236U));
        c.FP = mem.ReadU32((uint)(c.SP + 232U));
        c.S7 = mem.ReadU32((uint)(c.SP + 228U));
        c.S6 = mem.ReadU32((uint)(c.SP + 224U));
        c.S5 = mem.ReadU32((uint)(c.SP + 220U));
        c.S4 = mem.ReadU32((uint)(c.SP + 216U));
        c.S3 = mem.ReadU32((uint)(c.SP + 212U));
        c.S2 = mem.ReadU32((uint)(c.SP + 208U));
        c.S1 = mem.ReadU32((uint)(c.SP + 204U));
        c.S0 = mem.ReadU32((uint)(c.SP + 200U));
        c.SP = unchecked(c.SP + 240U);
    }
}
