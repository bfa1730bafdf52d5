/*
 * Updates shared game state and draws faces, working on blocks reached through S2, a fixed base at
 * 2148466688, the block at 528482304 and GP-relative pointers. It first turns each element's
 * two-short vector into a 6-bit index. Then, unless S6 is nonzero (in which case it stores its
 * progress and continues in func_80071808), it moves two 44-byte records toward their targets
 * under three motion modes. Next it sets up a GTE rotation and translation and refreshes the
 * vertex records. It then walks a stream of triangle and quad groups: it transforms their
 * vertices, drops faces that are out of bounds or fully dark, and links shaded primitives into
 * list slots 1 and 2. It ends by storing the output cursor, linking two more records and restoring
 * saved registers from a 240-byte stack frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {

    
    /// <summary>
    /// Takes all inputs from registers set before entry. S2 points to a block whose +4, +20, +160
    /// and +276 fields are used, and S6 chooses between the hand-off and the full path. S4 and S5
    /// point to short-based records read later. SP must address a frame of at least 240 bytes whose
    /// upper words hold saved registers. The full path ends by restoring those registers and
    /// popping the frame; the S6 path ends in func_80071808 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071988(CpuContext cpu, IMemory memory) {
        PSMemory mem = (PSMemory) memory;
        // V0 becomes the object at S2+4. Its +4 halfword is the element count, and its +12 word
        // points to a pointer to the 8-byte element array. S3 is the output array of 16-byte
        // records.
        cpu.V0 = mem.ReadU32(cpu.S2 + 4);
        cpu.S3 = mem.ReadU32(cpu.S2 + 20);
        cpu.V1 = mem.ReadU32(cpu.V0 + 12);
        cpu.V0 = mem.ReadU16(cpu.V0 + 4);
        cpu.V1 = mem.ReadU32(cpu.V1);
        // A zero count skips the loop entirely. The do-while below tests the count only after an
        // iteration, so this entry test is what keeps an empty array from being processed once.
        if (cpu.V0 == 0) {
            cpu.S0 = 0;
        } else {
            cpu.S0 = 0;
            cpu.S1 = cpu.V1;
            do {
                // Each loop polls for pending interrupts, so long runs of elements let them be
                // serviced between iterations.
                Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                // Squares the signed shorts at +0 and +4 of the element and passes their sum in A0
                // to func_8009B1AC. For shorts 3 and 4 the argument is 9 + 16 = 25. Only the low
                // 32 bits of each product are kept in LO.
                cpu.V0 = (uint)(short) mem.ReadU16(cpu.S1);
                long __result1 = (long) (int) cpu.V0 * (long) (int) cpu.V0;
                cpu.LO = (uint) __result1;
                cpu.HI = (uint) (__result1 >> 32);
                cpu.V1 = cpu.LO;
                cpu.V0 = (uint)(short) mem.ReadU16(cpu.S1 + 4);
                long __result2 = (long) (int) cpu.V0 * (long) (int) cpu.V0;
                cpu.LO = (uint) __result2;
                cpu.HI = (uint) (__result2 >> 32);
                cpu.A3 = cpu.LO;
                cpu.A0 = cpu.V1 + cpu.A3;
                // Each call is preceded by setting RA to its return address, matching the register
                // state a call instruction leaves.
                cpu.RA = 0x800719D0;
                func_8009B1AC(cpu, memory);
                // The value returned in V0 is shifted right arithmetically by the signed short at
                // +2 of the record that S2+160 points to, with the shift masked to 0-31, and is
                // then cut to 6 bits. With a shift of 2, a result of 100 becomes 25, and 300
                // becomes 75 & 63 = 11.
                cpu.V1 = mem.ReadU32(cpu.S2 + 160);
                cpu.V1 = (uint)(short) mem.ReadU16(cpu.V1 + 2);
                cpu.S1 = cpu.S1 + 8;
                cpu.V0 = (uint)((int) cpu.V0 >> (int)(cpu.V1 & 31));
                cpu.V0 = cpu.V0 & 63;
                mem.WriteU16(cpu.S3, (ushort)cpu.V0);
                // The count is reloaded from memory on every pass instead of being cached, and the
                // signed compare ends the loop once S0 reaches it.
                cpu.V0 = mem.ReadU32(cpu.S2 + 4);
                cpu.S0 = cpu.S0 + 1;
                cpu.V0 = mem.ReadU16(cpu.V0 + 4);
                cpu.V0 = (uint)((int) cpu.S0 < (int)(cpu.V0) ? 1 : 0);
                if (cpu.V0 == 0) {
                    break;
                }
                // S3 steps to the next 16-byte record only when another iteration follows. The
                // extra step after the loop covers the final record, so S3 ends one record past
                // the last one written.
                cpu.S3 = cpu.S3 + 16;
            } while (true);
            cpu.S3 = cpu.S3 + 16;
        }
        // Copies the halfword at +4 of the current S2+160 record into S2+276, then advances the
        // S2+160 pointer by S6 records of 8 bytes. With S6 = 3 it moves 24 bytes.
        cpu.V0 = mem.ReadU32(cpu.S2 + 160);
        cpu.V0 = mem.ReadU16(cpu.V0 + 4);
        mem.WriteU16(cpu.S2 + 276, (ushort)cpu.V0);
        cpu.V0 = mem.ReadU32(cpu.S2 + 160);
        cpu.V1 = cpu.S6 << 3;
        cpu.V0 = cpu.V0 + cpu.V1;
        // A nonzero S6 stores the advanced pointer and continues in func_80071808, returning
        // without running the rest of this method and without restoring saved registers here. Both
        // branches store the same pointer value.
        if (cpu.S6 != 0) {
            mem.WriteU32(cpu.S2 + 160, cpu.V0);
            func_80071808(cpu, memory);
            return;
        }
        mem.WriteU32(cpu.S2 + 160, cpu.V0);
        // S2 is reused as a counter over two 44-byte records starting at the fixed base plus 4232.
        // S3 points at each record's first word and S0 eight bytes further in. S3, S0-4 and S0
        // hold the three position words, and S0+8, +12 and +16 hold the three target words they
        // move toward.
        cpu.S2 = 0;
        cpu.V0 = 2148466688;
        cpu.S3 = cpu.V0 + 4232;
        cpu.S0 = cpu.S3 + 8;
        // Zeroes stack words that serve as a per-record offset added to the target. Record 0 reads
        // its three offset words from SP+40 and record 1 from SP+56, 16 bytes apart.
        mem.WriteU32(cpu.SP + 44, 0);
        mem.WriteU32(cpu.SP + 48, 0);
        mem.WriteU32(cpu.SP + 56, 0);
        mem.WriteU32(cpu.SP + 60, 0);
        mem.WriteU32(cpu.SP + 64, 0);
        do {
            Interrupts.Poll(cpu, memory); // Poll for pending interrupts
            // The halfword at S0+24 selects the motion mode. Zero leaves the record untouched
            // apart from the loop bookkeeping.
            cpu.V0 = mem.ReadU16(cpu.S0 + 24);
            if (cpu.V0 == 0) {
                cpu.V0 = cpu.S2 << 4;
            } else {
                cpu.V0 = cpu.S2 << 4;
                // Each axis delta is target plus offset minus position, shifted right
                // arithmetically by 16 to keep the integer part. The deltas are stored at SP+24,
                // +28 and +32, squared, and the squares are summed into A0. A target 327680 ahead
                // on one axis and level on the others gives a sum of 5 × 5 = 25.
                cpu.A1 = cpu.SP + 40;
                cpu.A1 = cpu.A1 + cpu.V0;
                cpu.V0 = mem.ReadU32(cpu.S0 + 8);
                cpu.V1 = mem.ReadU32(cpu.A1);
                cpu.A0 = mem.ReadU32(cpu.S3);
                cpu.V0 = cpu.V0 + cpu.V1;
                cpu.V0 = cpu.V0 - cpu.A0;
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                long __result3 = (long) (int) cpu.V0 * (long) (int) cpu.V0;
                cpu.LO = (uint) __result3;
                cpu.HI = (uint) (__result3 >> 32);
                mem.WriteU32(cpu.SP + 24, cpu.V0);
                cpu.V0 = mem.ReadU32(cpu.S0 + 12);
                cpu.V1 = mem.ReadU32(cpu.A1 + 4);
                cpu.A0 = mem.ReadU32(cpu.S0 - 4);
                cpu.V0 = cpu.V0 + cpu.V1;
                cpu.A3 = cpu.LO;
                cpu.V0 = cpu.V0 - cpu.A0;
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                long __result4 = (long) (int) cpu.V0 * (long) (int) cpu.V0;
                cpu.LO = (uint) __result4;
                cpu.HI = (uint) (__result4 >> 32);
                mem.WriteU32(cpu.SP + 28, cpu.V0);
                cpu.V1 = mem.ReadU32(cpu.A1 + 8);
                cpu.V0 = mem.ReadU32(cpu.S0 + 16);
                cpu.A0 = mem.ReadU32(cpu.S0);
                cpu.V0 = cpu.V0 + cpu.V1;
                cpu.A2 = cpu.LO;
                cpu.V0 = cpu.V0 - cpu.A0;
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                long __result5 = (long) (int) cpu.V0 * (long) (int) cpu.V0;
                cpu.LO = (uint) __result5;
                cpu.HI = (uint) (__result5 >> 32);
                mem.WriteU32(cpu.SP + 32, cpu.V0);
                cpu.A0 = cpu.A3 + cpu.A2;
                cpu.V1 = cpu.LO;
                cpu.A0 = cpu.A0 + cpu.V1;
                // S1 keeps what func_8009B1AC returns for the sum of squares. func_800A4B9C is
                // then called with the delta vector at SP+24 as both A0 and A1, so the vector is
                // rewritten in place before the scaling step reads it back.
                cpu.RA = 0x80071E18;
                func_8009B1AC(cpu, memory);
                cpu.A0 = cpu.SP + 24;
                cpu.A1 = cpu.A0;
                cpu.S1 = cpu.V0;
                cpu.RA = 0x80071E28;
                func_800A4B9C(cpu, memory);
                // Dispatches on the mode: 1 jumps to the path that grows the stored step, and 2
                // falls through to the divide-and-snap path. 3 jumps to the capped path, and any
                // other nonzero mode goes straight to the clamp with a step of 0.
                cpu.V1 = mem.ReadU16(cpu.S0 + 24);
                cpu.V0 = 2;
                if (cpu.V1 == cpu.V0) {
                    cpu.V0 = (uint)((int) cpu.V1 < 3 ? 1 : 0);
                } else {
                    cpu.V0 = (uint)((int) cpu.V1 < 3 ? 1 : 0);
                    if (cpu.V0 == 0) {
                        cpu.V0 = 1;
                    } else {
                        cpu.V0 = 1;
                        if (cpu.V1 == cpu.V0) {
                            cpu.A0 = 0;
                            goto L_004a260c;
                        }
                        cpu.A0 = 0;
                        goto L_004a26d0;
                    }
                    cpu.V0 = 3;
                    if (cpu.V1 == cpu.V0) {
                        cpu.A0 = 0;
                        goto L_004a26ec;
                    }
                    cpu.A0 = 0;
                    goto L_004a26d0;
                // Mode 1 starts from the step kept at S0+32, using 65536 when that is zero.
                // Otherwise it multiplies the step by (n+1)/n, with n the halfword at S0+26. With
                // 65536 and n = 3 the result is 262144 / 3 = 87381. When n is 0 the divide is
                // skipped and LO still holds the product by 1, so the step stays as it was.
                L_004a260c:
                    cpu.A0 = mem.ReadU32(cpu.S0 + 32);
                    if (cpu.A0 == 0) {
                        cpu.A0 = 65536;
                    } else {
                        cpu.V0 = mem.ReadU16(cpu.S0 + 26);
                        cpu.V1 = cpu.V0 + 1;
                        long __result0 = (long) (int) cpu.A0 * (long) (int) cpu.V1;
                        cpu.LO = (uint) __result0;
                        cpu.HI = (uint) (__result0 >> 32);
                        cpu.V1 = cpu.LO;
                        if (cpu.V0 != 0) {
                            if (cpu.V1 == 0x80000000 && cpu.V0 == 0xFFFFFFFF)
                            { cpu.LO = 0x80000000; cpu.HI = 0; }
                            else { cpu.LO = (uint)((int) cpu.V1 / (int) cpu.V0); cpu.HI = (uint)((int) cpu.V1 % (int) cpu.V0); }
                        }
                        cpu.A0 = cpu.LO;
                    }
                    // S1 shifted left by 16 is compared unsigned against the step. When it is
                    // smaller the mode halfword is cleared; either way the step goes on to the
                    // clamp unchanged.
                    cpu.V0 = cpu.S1 << 16;
                    cpu.V0 = (uint)(cpu.V0 < cpu.A0 ? 1 : 0);
                    if (cpu.V0 == 0) {
                        goto L_004a26d0;
                    }
                    mem.WriteU16(cpu.S0 + 24, (ushort)0);
                    goto L_004a26d0;
                }
                // Mode 2 divides S1 << 16, unsigned, by the halfword at S0+26. A quotient above
                // 65535 in a signed compare keeps the mode and becomes the step. Otherwise the
                // position words are overwritten with the raw target words (no stack offset), the
                // mode is cleared and the step becomes 0. With S1 = 10 and a divisor of 20 the
                // quotient is 655360 / 20 = 32768, so the record snaps.
                cpu.V1 = mem.ReadU16(cpu.S0 + 26);
                cpu.V0 = cpu.S1 << 16;
                if (cpu.V1 != 0) {
                    cpu.LO = cpu.V0 / cpu.V1;
                    cpu.HI = cpu.V0 % cpu.V1;
                }
                cpu.A0 = cpu.LO;
                cpu.V0 = 65535;
                cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.A0) ? 1 : 0);
                if (cpu.V0 != 0) {
                    goto L_004a26d0;
                }
                cpu.V0 = mem.ReadU32(cpu.S0 + 8);
                mem.WriteU16(cpu.S0 + 24, (ushort)0);
                mem.WriteU32(cpu.S3, cpu.V0);
                cpu.V0 = mem.ReadU32(cpu.S0 + 12);
                cpu.V1 = mem.ReadU32(cpu.S0 + 16);
                cpu.A0 = 0;
                mem.WriteU32(cpu.S0 - 4, cpu.V0);
                mem.WriteU32(cpu.S0, cpu.V1);
                goto L_004a26d0;
            // Mode 3 uses the halfword at S0+26 as a cap. When S1 is below it, the mode is cleared
            // and S1 itself, unshifted, becomes the step. Otherwise the step is the cap shifted
            // left by 16 and the mode stays set.
            L_004a26ec:
                cpu.V1 = mem.ReadU16(cpu.S0 + 26);
                cpu.V0 = (uint)(cpu.S1 < cpu.V1 ? 1 : 0);
                if (cpu.V0 == 0) {
                    cpu.A0 = cpu.S1;
                } else {
                    cpu.A0 = cpu.S1;
                    mem.WriteU16(cpu.S0 + 24, (ushort)0);
                    goto L_004a26d0;
                }
                cpu.A0 = cpu.V1 << 16;
            // Clamps the step so its integer part is at most the halfword at S0+28 and stores it
            // at S0+32 for the next pass. Each rewritten delta component is then multiplied by the
            // step's integer part and shifted left by 4 before being added to its position word.
            // With a component of 2048 and a step integer of 3, the position grows by 6144 << 4 =
            // 98304.
            L_004a26d0:
                cpu.V1 = mem.ReadU16(cpu.S0 + 28);
                cpu.V0 = (uint)((int) cpu.A0 >> 16);
                cpu.V0 = (uint)((int) cpu.V1 < (int)(cpu.V0) ? 1 : 0);
                if (cpu.V0 != 0) {
                    cpu.A0 = cpu.V1 << 16;
                }
                mem.WriteU32(cpu.S0 + 32, cpu.A0);
                cpu.V0 = mem.ReadU32(cpu.SP + 24);
                cpu.V1 = (uint)((int) cpu.A0 >> 16);
                long __result6 = (long) (int) cpu.V0 * (long) (int) cpu.V1;
                cpu.LO = (uint) __result6;
                cpu.HI = (uint) (__result6 >> 32);
                cpu.A3 = cpu.LO;
                cpu.V0 = mem.ReadU32(cpu.SP + 28);
                long __result7 = (long) (int) cpu.V0 * (long) (int) cpu.V1;
                cpu.LO = (uint) __result7;
                cpu.HI = (uint) (__result7 >> 32);
                cpu.A0 = cpu.LO;
                cpu.V0 = mem.ReadU32(cpu.SP + 32);
                long __result8 = (long) (int) cpu.V0 * (long) (int) cpu.V1;
                cpu.LO = (uint) __result8;
                cpu.HI = (uint) (__result8 >> 32);
                cpu.V1 = cpu.A3 << 4;
                cpu.V0 = cpu.A0 << 4;
                mem.WriteU32(cpu.SP + 24, cpu.V1);
                mem.WriteU32(cpu.SP + 28, cpu.V0);
                cpu.A1 = cpu.LO;
                cpu.V0 = cpu.A1 << 4;
                mem.WriteU32(cpu.SP + 32, cpu.V0);
                cpu.V0 = mem.ReadU32(cpu.S3);
                cpu.V0 = cpu.V0 + cpu.V1;
                mem.WriteU32(cpu.S3, cpu.V0);
                cpu.V0 = mem.ReadU32(cpu.S0 - 4);
                cpu.V1 = mem.ReadU32(cpu.SP + 28);
                cpu.V0 = cpu.V0 + cpu.V1;
                mem.WriteU32(cpu.S0 - 4, cpu.V0);
                cpu.V0 = mem.ReadU32(cpu.S0);
                cpu.V1 = mem.ReadU32(cpu.SP + 32);
                cpu.V0 = cpu.V0 + cpu.V1;
                mem.WriteU32(cpu.S0, cpu.V0);
            }
            // Advances to the next 44-byte record and stops after two. S3 gets the same stride, so
            // S3 and S0 stay eight bytes apart.
            cpu.S2 = cpu.S2 + 1;
            cpu.S0 = cpu.S0 + 44;
            cpu.V0 = (uint)(cpu.S2 < 2 ? 1 : 0);
            if (cpu.V0 == 0) {
                break;
            }
            cpu.S3 = cpu.S3 + 44;
        } while (true);
        cpu.S3 = cpu.S3 + 44;
        // Builds three shorts at SP+16, +18 and +20 from the shorts at S4+2, +6 and +10, each
        // masked to 0-4095, and passes them with SP+72 to func_800A7A3C. The 32 bytes at SP+72 are
        // later loaded into the GTE control registers. A value of 4100 masks to 4 and -1 to 4095.
        cpu.A0 = cpu.SP + 16;
        cpu.V0 = (uint)(short) mem.ReadU16(cpu.S4 + 2);
        cpu.A1 = cpu.SP + 72;
        cpu.V0 = cpu.V0 & 4095;
        mem.WriteU16(cpu.SP + 16, (ushort)cpu.V0);
        cpu.V0 = (uint)(short) mem.ReadU16(cpu.S4 + 6);
        cpu.V1 = (uint)(short) mem.ReadU16(cpu.S4 + 10);
        cpu.V0 = cpu.V0 & 4095;
        cpu.V1 = cpu.V1 & 4095;
        mem.WriteU16(cpu.SP + 18, (ushort)cpu.V0);
        mem.WriteU16(cpu.SP + 20, (ushort)cpu.V1);
        cpu.RA = 0x80071FFC;
        func_800A7A3C(cpu, memory);
        // Each short at +16, +22 and +28 of the object at (GP+1504)+124 is multiplied by the short
        // at S5+10 plus 1000 and shifted right by 12. With a short of 100 and S5+10 = 24 this is
        // 100 × 1024 >> 12 = 25. The raw halfwords written first to SP+16..20 are replaced by
        // these results, which are then raised by the object's halfwords at +32, +36, +40 and
        // lowered by those at +116, +120, +124.
        cpu.A2 = mem.ReadU32(cpu.GP + 1504);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.A0 = mem.ReadU16(cpu.V0 + 16);
        cpu.V0 = (uint)(short) mem.ReadU16(cpu.S5 + 10);
        cpu.V1 = cpu.A0 << 16;
        cpu.V1 = (uint)((int) cpu.V1 >> 16);
        cpu.V0 = cpu.V0 + 1000;
        long __result10 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
        cpu.LO = (uint) __result10;
        cpu.HI = (uint) (__result10 >> 32);
        mem.WriteU16(cpu.SP + 16, (ushort)cpu.A0);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.A0 = mem.ReadU16(cpu.V0 + 22);
        cpu.V0 = (uint)(short) mem.ReadU16(cpu.S5 + 10);
        cpu.V1 = cpu.A0 << 16;
        cpu.A3 = cpu.LO;
        cpu.V1 = (uint)((int) cpu.V1 >> 16);
        cpu.V0 = cpu.V0 + 1000;
        long __result11 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
        cpu.LO = (uint) __result11;
        cpu.HI = (uint) (__result11 >> 32);
        mem.WriteU16(cpu.SP + 18, (ushort)cpu.A0);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.A0 = mem.ReadU16(cpu.V0 + 28);
        cpu.V0 = (uint)(short) mem.ReadU16(cpu.S5 + 10);
        cpu.V1 = cpu.A0 << 16;
        cpu.A1 = cpu.LO;
        cpu.V1 = (uint)((int) cpu.V1 >> 16);
        cpu.V0 = cpu.V0 + 1000;
        long __result12 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
        cpu.LO = (uint) __result12;
        cpu.HI = (uint) (__result12 >> 32);
        mem.WriteU16(cpu.SP + 20, (ushort)cpu.A0);
        cpu.V1 = (uint)((int) cpu.A3 >> 12);
        cpu.A0 = (uint)((int) cpu.A1 >> 12);
        mem.WriteU16(cpu.SP + 16, (ushort)cpu.V1);
        mem.WriteU16(cpu.SP + 18, (ushort)cpu.A0);
        cpu.T0 = cpu.LO;
        cpu.A1 = (uint)((int) cpu.T0 >> 12);
        mem.WriteU16(cpu.SP + 20, (ushort)cpu.A1);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.V0 = mem.ReadU16(cpu.V0 + 32);
        cpu.V1 = cpu.V1 + cpu.V0;
        mem.WriteU16(cpu.SP + 16, (ushort)cpu.V1);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.V0 = mem.ReadU16(cpu.V0 + 36);
        cpu.A0 = cpu.A0 + cpu.V0;
        mem.WriteU16(cpu.SP + 18, (ushort)cpu.A0);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.V0 = mem.ReadU16(cpu.V0 + 40);
        cpu.A1 = cpu.A1 + cpu.V0;
        mem.WriteU16(cpu.SP + 20, (ushort)cpu.A1);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.V0 = mem.ReadU16(cpu.V0 + 116);
        cpu.V1 = cpu.V1 - cpu.V0;
        mem.WriteU16(cpu.SP + 16, (ushort)cpu.V1);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.V0 = mem.ReadU16(cpu.V0 + 120);
        cpu.A0 = cpu.A0 - cpu.V0;
        mem.WriteU16(cpu.SP + 18, (ushort)cpu.A0);
        cpu.V0 = mem.ReadU32(cpu.A2 + 124);
        cpu.V0 = mem.ReadU16(cpu.V0 + 124);
        cpu.A1 = cpu.A1 - cpu.V0;
        mem.WriteU16(cpu.SP + 20, (ushort)cpu.A1);
        // Bit 0x200000 of the word at (GP+1136)+20 chooses an extra step. func_800A45E8 is called
        // in both cases with (GP+1140)+16 and the buffer at SP+160. Only when the bit is set does
        // func_800A4F4C follow, with (GP+1136)+116 on the same buffer.
        cpu.V0 = mem.ReadU32(cpu.GP + 1136);
        cpu.V0 = mem.ReadU32(cpu.V0 + 20);
        cpu.V1 = 0x200000;
        cpu.V0 = cpu.V0 & cpu.V1;
        if (cpu.V0 == 0) {
            cpu.S0 = cpu.SP + 160;
        } else {
            cpu.S0 = cpu.SP + 160;
            cpu.A0 = mem.ReadU32(cpu.GP + 1140);
            cpu.A1 = cpu.S0;
            cpu.A0 = cpu.A0 + 16;
            cpu.RA = 0x80072150;
            func_800A45E8(cpu, memory);
            cpu.A0 = mem.ReadU32(cpu.GP + 1136);
            cpu.A1 = cpu.S0;
            cpu.A0 = cpu.A0 + 116;
            cpu.RA = 0x80072160;
            func_800A4F4C(cpu, memory);
            cpu.A0 = cpu.S0;
            goto L_004a27d4;
        }
        cpu.A0 = mem.ReadU32(cpu.GP + 1140);
        cpu.A1 = cpu.S0;
        cpu.A0 = cpu.A0 + 16;
        cpu.RA = 0x80072178;
        func_800A45E8(cpu, memory);
        cpu.A0 = cpu.S0;
        L_004a27d4:
        cpu.A1 = cpu.SP + 16;
        cpu.A2 = cpu.SP + 92;
        cpu.RA = 0x80072188;
        func_800A4880(cpu, memory);
        // func_800A45E8 is called again with SP+72 and SP+104. The same bit then picks the first
        // argument of func_800A4E3C: (GP+1136)+116 when set, (GP+1504)+128 when clear. SP+104 and
        // SP+72 are the other two arguments.
        cpu.S1 = cpu.SP + 72;
        cpu.A0 = cpu.S1;
        cpu.S0 = cpu.SP + 104;
        cpu.A1 = cpu.S0;
        cpu.A2 = mem.ReadU32(cpu.S5);
        cpu.V0 = mem.ReadU32(cpu.SP + 56);
        cpu.V1 = mem.ReadU32(cpu.S5 + 4);
        cpu.A3 = mem.ReadU32(cpu.SP + 60);
        cpu.A2 = cpu.A2 - cpu.V0;
        cpu.A2 = (uint)((int) cpu.A2 >> 16);
        cpu.V0 = mem.ReadU32(cpu.SP + 92);
        cpu.V1 = cpu.V1 - cpu.A3;
        cpu.V0 = cpu.V0 + cpu.A2;
        mem.WriteU32(cpu.SP + 92, cpu.V0);
        cpu.V0 = mem.ReadU32(cpu.SP + 96);
        cpu.V1 = (uint)((int) cpu.V1 >> 16);
        cpu.V0 = cpu.V0 + cpu.V1;
        mem.WriteU32(cpu.SP + 96, cpu.V0);
        cpu.RA = 0x800721D4;
        func_800A45E8(cpu, memory);
        cpu.A0 = mem.ReadU32(cpu.GP + 1136);
        cpu.V0 = mem.ReadU32(cpu.A0 + 20);
        cpu.V1 = 0x200000;
        cpu.V0 = cpu.V0 & cpu.V1;
        if (cpu.V0 == 0) {
            cpu.A0 = cpu.A0 + 116;
        } else {
            cpu.A0 = cpu.A0 + 116;
            cpu.A1 = cpu.S0;
            cpu.A2 = cpu.S1;
            goto L_004a28a8;
        }
        cpu.A1 = cpu.S0;
        cpu.A0 = mem.ReadU32(cpu.GP + 1504);
        cpu.A2 = cpu.S1;
        cpu.A0 = cpu.A0 + 128;
        L_004a28a8:
        cpu.S2 = 0;
        cpu.RA = 0x80072214;
        func_800A4E3C(cpu, memory);
        // Loads the eight words at SP+72 into GTE control registers 0 to 7, the rotation matrix
        // and translation used by the perspective transforms below. This has to happen before any
        // RTPT or RTPS in this method.
        cpu.V0 = cpu.SP + 72;
        cpu.T4 = mem.ReadU32(cpu.V0);
        cpu.T5 = mem.ReadU32(cpu.V0 + 4);
        Gte.WriteControl(0, cpu.T4, 0x80072220);
        Gte.WriteControl(1, cpu.T5, 0x80072224);
        cpu.T4 = mem.ReadU32(cpu.V0 + 8);
        cpu.T5 = mem.ReadU32(cpu.V0 + 12);
        cpu.T6 = mem.ReadU32(cpu.V0 + 16);
        Gte.WriteControl(2, cpu.T4, 0x80072234);
        Gte.WriteControl(3, cpu.T5, 0x80072238);
        Gte.WriteControl(4, cpu.T6, 0x8007223C);
        cpu.T4 = mem.ReadU32(cpu.V0 + 20);
        cpu.T5 = mem.ReadU32(cpu.V0 + 24);
        Gte.WriteControl(5, cpu.T4, 0x80072248);
        cpu.T6 = mem.ReadU32(cpu.V0 + 28);
        Gte.WriteControl(6, cpu.T5, 0x80072250);
        Gte.WriteControl(7, cpu.T6, 0x80072254);
        // Works on the block at the fixed base plus 4060. Its +4 object supplies the element array
        // and count in the same layout as the first loop, and +20 points to the 16-byte vertex
        // records. The +260 word is kept at SP+192 because S7 is reused, and the +264 word goes in
        // S5. A3 = S5 − that word is the divisor used per vertex.
        cpu.V0 = 2148466688;
        cpu.A0 = cpu.V0 + 4060;
        cpu.A1 = mem.ReadU32(cpu.A0 + 4);
        cpu.V0 = mem.ReadU32(cpu.A1 + 12);
        cpu.S7 = mem.ReadU32(cpu.A0 + 260);
        cpu.V1 = mem.ReadU32(cpu.V0);
        mem.WriteU32(cpu.SP + 192, cpu.S7);
        cpu.S5 = mem.ReadU32(cpu.A0 + 264);
        cpu.T8 = mem.ReadU16(cpu.A1 + 4);
        cpu.S3 = mem.ReadU32(cpu.A0 + 20);
        if (cpu.T8 == 0) {
            cpu.V0 = 2148401152;
        } else {
            cpu.V0 = 2148401152;
            cpu.T1 = cpu.V0 - 11048;
            cpu.S7 = mem.ReadU32(cpu.SP + 192);
            cpu.T0 = cpu.A0;
            cpu.A1 = cpu.S3 + 4;
            cpu.A2 = cpu.V1;
            cpu.A3 = cpu.S5 - cpu.S7;
            do {
                Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                // Copies the element's word and halfword into +8 and +12 of the vertex record. It
                // then reads a word from the table at the fixed address 2148401152 minus 11048,
                // indexed by the record's halfword at +0 times 4.
                cpu.V0 = mem.ReadU32(cpu.A2);
                mem.WriteU32(cpu.A1 + 4, cpu.V0);
                cpu.V0 = mem.ReadU16(cpu.A2 + 4);
                mem.WriteU16(cpu.A1 + 8, (ushort)cpu.V0);
                cpu.V0 = mem.ReadU16(cpu.S3);
                // The shift-and-add chain multiplies the table word by 50 (3v, then 24v, plus v,
                // then doubled) before keeping the integer part, so a word of 65536 gives 50. That
                // amount is added to the halfword at +10. (amount·4 + 255) << 16, divided signed
                // by A3, is stored at +4; when A3 is 0 the divide is skipped and LO keeps its
                // earlier value.
                cpu.V0 = cpu.V0 << 2;
                cpu.V0 = cpu.V0 + cpu.T1;
                cpu.V1 = mem.ReadU32(cpu.V0);
                cpu.V0 = cpu.V1 << 1;
                cpu.V0 = cpu.V0 + cpu.V1;
                cpu.V0 = cpu.V0 << 3;
                cpu.V0 = cpu.V0 + cpu.V1;
                cpu.V0 = cpu.V0 << 1;
                cpu.A0 = (uint)((int) cpu.V0 >> 16);
                cpu.V0 = cpu.A0 << 2;
                cpu.V0 = cpu.V0 + 255;
                cpu.V0 = cpu.V0 << 16;
                if (cpu.A3 != 0) {
                    if (cpu.V0 == 0x80000000 && cpu.A3 == 0xFFFFFFFF)
                    { cpu.LO = 0x80000000; cpu.HI = 0; }
                    else { cpu.LO = (uint)((int) cpu.V0 / (int) cpu.A3); cpu.HI = (uint)((int) cpu.V0 % (int) cpu.A3); }
                }
                cpu.V0 = cpu.LO;
                cpu.S2 = cpu.S2 + 1;
                cpu.V1 = mem.ReadU16(cpu.A1 + 6);
                cpu.A2 = cpu.A2 + 8;
                cpu.V1 = cpu.V1 + cpu.A0;
                mem.WriteU16(cpu.A1 + 6, (ushort)cpu.V1);
                mem.WriteU32(cpu.A1, cpu.V0);
                // Steps the record's index by the halfword at base+276 and wraps it to 0-63, so an
                // index of 60 stepped by 5 becomes 1.
                cpu.V0 = mem.ReadU16(cpu.S3);
                cpu.V1 = mem.ReadU16(cpu.T0 + 276);
                cpu.A1 = cpu.A1 + 16;
                cpu.V0 = cpu.V0 + cpu.V1;
                cpu.V0 = cpu.V0 & 63;
                mem.WriteU16(cpu.S3, (ushort)cpu.V0);
                cpu.V0 = (uint)(cpu.S2 < cpu.T8 ? 1 : 0);
                if (cpu.V0 == 0) {
                    break;
                }
                cpu.S3 = cpu.S3 + 16;
            } while (true);
            cpu.S3 = cpu.S3 + 16;
        }
        // T2 is the output cursor read from 528482304+16 and written back at the end, and S2 walks
        // one word per face. T8 holds the face total from +8 of the +4 object, and T7 walks the
        // face command stream from its +16 word. S1 and FP hold the 24-bit and top-byte masks used
        // for list links, and T9 points at the depth scratch at SP+136.
        cpu.V0 = 2148466688;
        cpu.V1 = cpu.V0 + 4060;
        cpu.T2 = 528482304;
        cpu.T2 = mem.ReadU32(cpu.T2 + 16);
        cpu.V0 = mem.ReadU32(cpu.V1 + 4);
        cpu.S2 = mem.ReadU32(cpu.V1 + 16);
        cpu.T8 = mem.ReadU16(cpu.V0 + 8);
        cpu.T7 = mem.ReadU32(cpu.V0 + 16);
        if (cpu.T8 == 0) {
            cpu.S6 = cpu.V1;
        } else {
            cpu.S6 = cpu.V1;
            cpu.T9 = cpu.SP + 136;
            cpu.S1 = 16711680;
            cpu.S1 = cpu.S1 | 65535;
            cpu.FP = 4278190080;
            do {
                Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                // Each group starts with a 4-byte header: a signed type halfword and a count
                // halfword. Type 4 selects triangle faces and type 5 quad faces. Any other type
                // only skips the header, since continue in this do-while goes straight to the T8
                // test.
                cpu.A0 = mem.ReadU16(cpu.T7 + 2);
                cpu.V0 = mem.ReadU16(cpu.T7);
                cpu.V0 = cpu.V0 << 16;
                cpu.V1 = (uint)((int) cpu.V0 >> 16);
                cpu.V0 = 4;
                if (cpu.V1 == cpu.V0) {
                    cpu.T7 = cpu.T7 + 4;
                } else {
                    cpu.T7 = cpu.T7 + 4;
                    cpu.V0 = 5;
                    if (cpu.V1 == cpu.V0) {
                        cpu.V0 = cpu.A0 << 16;
                        goto L_004a3230;
                    }
                    cpu.V0 = cpu.A0 << 16;
                    continue;
                }
                // The group's count is taken off the face total, and S4 counts down from count − 1
                // as a signed 16-bit value. A count of zero makes S4 −1 and skips the group with
                // the cursor unchanged.
                cpu.V0 = cpu.A0 << 16;
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                cpu.T8 = cpu.T8 - cpu.V0;
                cpu.V0 = cpu.A0 - 1;
                cpu.S4 = cpu.V0;
                cpu.V0 = cpu.V0 << 16;
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                cpu.S7 = 0xFFFFFFFF;
                if (cpu.V0 == cpu.S7) {
                    cpu.T3 = cpu.T2;
                    goto L_004a30ad;
                }
                cpu.T3 = cpu.T2;
                // Triangle faces are 16 bytes with three vertex indices at +0, +2 and +4. T6
                // tracks +4, and A1 stays seven bytes past the current output record, so its +1,
                // +9 and +17 offsets land on the three screen X values.
                cpu.T6 = cpu.T7 + 4;
                cpu.A1 = cpu.T2 + 7;
                do {
                    Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                    // Each index is scaled by 16 into the vertex records. The words at +8 and +12
                    // of the three vertices feed GTE data registers 0 to 5 for one three-vertex
                    // perspective transform.
                    cpu.V0 = mem.ReadU16(cpu.T7);
                    cpu.A0 = mem.ReadU32(cpu.S6 + 20);
                    cpu.V1 = mem.ReadU16(cpu.T6 - 2);
                    cpu.V0 = cpu.V0 << 4;
                    cpu.S3 = cpu.A0 + cpu.V0;
                    cpu.V1 = cpu.V1 << 4;
                    cpu.T4 = cpu.A0 + cpu.V1;
                    cpu.V0 = mem.ReadU16(cpu.T6);
                    cpu.V1 = cpu.T4 + 8;
                    cpu.V0 = cpu.V0 << 4;
                    cpu.T5 = cpu.A0 + cpu.V0;
                    cpu.A0 = cpu.S3 + 8;
                    cpu.V0 = cpu.T5 + 8;
                    uint __rtpt_dx = mem.ReadU32(cpu.A0);
                    Gte.Write(0, __rtpt_dx);
                    uint __rtpt_dy = mem.ReadU32(cpu.A0 + 4);
                    Gte.Write(1, __rtpt_dy);
                    uint __rtpt_dz = mem.ReadU32(cpu.V1);
                    Gte.Write(2, __rtpt_dz);
                    uint __rtpt_fx = mem.ReadU32(cpu.V1 + 4);
                    Gte.Write(3, __rtpt_fx);
                    uint __rtpt_fy = mem.ReadU32(cpu.V0);
                    Gte.Write(4, __rtpt_fy);
                    uint __rtpt_fz = mem.ReadU32(cpu.V0 + 4);
                    Gte.Write(5, __rtpt_fz);
                    Gte.Rtpt(12, false);
                    // A face word of 1 at S2 selects list slot 1 and the three bytes at base+268.
                    // Any other value selects slot 2 and the three bytes at base+272.
                    cpu.V1 = mem.ReadU32(cpu.S2);
                    cpu.V0 = 1;
                    if (cpu.V1 != cpu.V0) {
                        cpu.A0 = 2;
                    } else {
                        cpu.A0 = 2;
                        cpu.A0 = cpu.V0;
                        cpu.T0 = cpu.S6 + 268;
                        goto L_004a2c24;
                    }
                    cpu.T0 = cpu.S6 + 272;
                L_004a2c24:
                    uint __rtpt_out_sxy0 = Gte.Read(12);
                    mem.WriteU32(cpu.T3 + 8, __rtpt_out_sxy0);
                    uint __rtpt_out_sxy1 = Gte.Read(13);
                    mem.WriteU32(cpu.T3 + 16, __rtpt_out_sxy1);
                    uint __rtpt_out_sxy2 = Gte.Read(14);
                    mem.WriteU32(cpu.T3 + 24, __rtpt_out_sxy2);
                    // A face is dropped when all three X values are negative, or all are at or
                    // beyond the signed limit at 528482304+152; Y is tested the same way against
                    // +154. One vertex inside on an axis keeps the face, so X values of −5, −1 and
                    // 3 pass.
                    cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 1);
                    if ((int) cpu.V0 < 0) {
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 9);
                        if ((int) cpu.V0 < 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 17);
                            if ((int) cpu.V0 < 0) {
                                goto L_004a2e20;
                            }
                        }
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 1);
                    }
                    cpu.V1 = 528482304;
                    cpu.V1 = (uint)(short) mem.ReadU16(cpu.V1 + 152);
                    cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                    if (cpu.V0 == 0) {
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 9);
                        cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                        if (cpu.V0 == 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 17);
                            cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                            if (cpu.V0 == 0) {
                                goto L_004a2e20;
                            }
                        }
                    }
                    cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 3);
                    if ((int) cpu.V0 < 0) {
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 11);
                        if ((int) cpu.V0 < 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 19);
                            if ((int) cpu.V0 < 0) {
                                goto L_004a2e20;
                            }
                        }
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 3);
                    }
                    cpu.V1 = 528482304;
                    cpu.V1 = (uint)(short) mem.ReadU16(cpu.V1 + 154);
                    cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                    if (cpu.V0 == 0) {
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 11);
                        cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                        if (cpu.V0 == 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A1 + 19);
                            cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                            if (cpu.V0 == 0) {
                                goto L_004a2e20;
                            }
                        }
                    }
                    // Copies depth registers 17 to 19 to SP+136..144, then walks them from last to
                    // first. Each depth has the word at SP+192 subtracted and is clamped to 0..S5.
                    // With SP+192 = 100 and S5 = 1000, a depth of 50 becomes 0 and 1300 becomes
                    // 1000.
                    uint __rtps_out_sz0 = Gte.Read(17);
                    mem.WriteU32(cpu.T9, __rtps_out_sz0);
                    uint __rtps_out_sz1 = Gte.Read(18);
                    mem.WriteU32(cpu.T9 + 4, __rtps_out_sz1);
                    uint __rtps_out_sz2 = Gte.Read(19);
                    mem.WriteU32(cpu.T9 + 8, __rtps_out_sz2);
                    cpu.S0 = 2;
                    cpu.V1 = cpu.T9 + 8;
                    do {
                        Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                        cpu.V0 = mem.ReadU32(cpu.V1);
                        cpu.S7 = mem.ReadU32(cpu.SP + 192);
                        cpu.V0 = cpu.V0 - cpu.S7;
                        if ((int) cpu.V0 >= 0) {
                            mem.WriteU32(cpu.V1, cpu.V0);
                        } else {
                            mem.WriteU32(cpu.V1, cpu.V0);
                            mem.WriteU32(cpu.V1, 0);
                            goto L_004a2d98;
                        }
                        cpu.V0 = (uint)((int) cpu.S5 < (int)(cpu.V0) ? 1 : 0);
                        if (cpu.V0 != 0) {
                            mem.WriteU32(cpu.V1, cpu.S5);
                        }
                        L_004a2d98:
                        cpu.S0 = cpu.S0 - 1;
                        if ((int) cpu.S0 < 0) {
                            break;
                        }
                        cpu.V1 = cpu.V1 - 4;
                    } while (true);
                    cpu.V1 = cpu.V1 - 4;
                    // Each vertex's shade byte is its word at +4 times its clamped depth, shifted
                    // right logically by 16, capped at 255 and XORed with the byte at base+278.
                    // For example, 32768 × 300 >> 16 = 150. A negative product has its top bits
                    // set, so it also caps at 255.
                    cpu.V1 = mem.ReadU32(cpu.S3 + 4);
                    cpu.V0 = mem.ReadU32(cpu.SP + 136);
                    long __result13 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                    cpu.LO = (uint) __result13;
                    cpu.HI = (uint) (__result13 >> 32);
                    cpu.S7 = cpu.LO;
                    cpu.V1 = cpu.S7 >> 16;
                    cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                    if (cpu.V0 == 0) {
                        cpu.V1 = 255;
                    }
                    cpu.A3 = mem.ReadU8(cpu.S6 + 278);
                    cpu.V0 = mem.ReadU32(cpu.SP + 140);
                    mem.WriteU8(cpu.SP + 152, (byte)cpu.V1);
                    cpu.T1 = cpu.V1 ^ cpu.A3;
                    mem.WriteU8(cpu.SP + 152, (byte)cpu.T1);
                    cpu.V1 = mem.ReadU32(cpu.T4 + 4);
                    long __result14 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                    cpu.LO = (uint) __result14;
                    cpu.HI = (uint) (__result14 >> 32);
                    cpu.S7 = cpu.LO;
                    cpu.V1 = cpu.S7 >> 16;
                    cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                    if (cpu.V0 != 0) {
                        cpu.A2 = cpu.V1 ^ cpu.A3;
                    } else {
                        cpu.A2 = cpu.V1 ^ cpu.A3;
                        cpu.V1 = 255;
                        cpu.A2 = cpu.V1 ^ cpu.A3;
                    }
                    mem.WriteU8(cpu.SP + 153, (byte)cpu.A2);
                    cpu.V1 = mem.ReadU32(cpu.T5 + 4);
                    cpu.V0 = mem.ReadU32(cpu.SP + 144);
                    long __result15 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                    cpu.LO = (uint) __result15;
                    cpu.HI = (uint) (__result15 >> 32);
                    cpu.S7 = cpu.LO;
                    cpu.V1 = cpu.S7 >> 16;
                    cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                    if (cpu.V0 != 0) {
                        cpu.V1 = cpu.V1 ^ cpu.A3;
                    } else {
                        cpu.V1 = cpu.V1 ^ cpu.A3;
                        cpu.V1 = 255;
                        cpu.V1 = cpu.V1 ^ cpu.A3;
                    }
                    // The face is dropped when all three XORed shade bytes are zero. Nothing is
                    // written for it and the cursor stays put.
                    cpu.V0 = cpu.T1 & 255;
                    if (cpu.V0 != 0) {
                        mem.WriteU8(cpu.SP + 154, (byte)cpu.V1);
                    } else {
                        mem.WriteU8(cpu.SP + 154, (byte)cpu.V1);
                        cpu.V0 = cpu.A2 & 255;
                        if (cpu.V0 != 0) {
                            cpu.V0 = cpu.V1 & 255;
                        } else {
                            cpu.V0 = cpu.V1 & 255;
                            if (cpu.V0 == 0) {
                                goto L_004a2e20;
                            }
                        }
                    }
                    // Each shade byte is ANDed with the three chosen bytes and written to bytes
                    // +4..+6, +12..+14 and +20..+22 of the record, just before each vertex's
                    // screen XY.
                    cpu.V0 = mem.ReadU8(cpu.SP + 152);
                    cpu.V1 = mem.ReadU8(cpu.T0);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 - 3, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 152);
                    cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 - 2, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 152);
                    cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 - 1, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 153);
                    cpu.V1 = mem.ReadU8(cpu.T0);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 + 5, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 153);
                    cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 + 6, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 153);
                    cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 + 7, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 154);
                    cpu.V1 = mem.ReadU8(cpu.T0);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 + 13, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 154);
                    cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 + 14, (byte)cpu.V0);
                    cpu.V0 = mem.ReadU8(cpu.SP + 154);
                    cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                    cpu.V0 = cpu.V0 & cpu.V1;
                    mem.WriteU8(cpu.A1 + 15, (byte)cpu.V0);
                    // Links the record into the chosen slot of the list whose base is at
                    // 528482304+156. The record's low 24 bits take the slot's link while keeping
                    // the record's top byte. The slot's low 24 bits then point at the record while
                    // keeping the slot's own top byte, so the newest record is reached first.
                    cpu.V0 = 528482304;
                    cpu.V0 = mem.ReadU32(cpu.V0 + 156);
                    cpu.A0 = cpu.A0 << 2;
                    cpu.A0 = cpu.A0 + cpu.V0;
                    cpu.V0 = mem.ReadU32(cpu.T3);
                    cpu.V1 = mem.ReadU32(cpu.A0);
                    cpu.V0 = cpu.V0 & cpu.FP;
                    cpu.V1 = cpu.V1 & cpu.S1;
                    cpu.V0 = cpu.V0 | cpu.V1;
                    cpu.V1 = cpu.T3 & cpu.S1;
                    mem.WriteU32(cpu.T3, cpu.V0);
                    cpu.V0 = mem.ReadU32(cpu.A0);
                    cpu.T3 = cpu.T3 + 28;
                    cpu.V0 = cpu.V0 & cpu.FP;
                    cpu.V0 = cpu.V0 | cpu.V1;
                    mem.WriteU32(cpu.A0, cpu.V0);
                    // Sets byte +3 of the record to 6 and byte +7 to 50, then moves T3 and A1 28
                    // bytes on. A dropped face leaves both in place, so the next face reuses the
                    // space.
                    cpu.V0 = 6;
                    mem.WriteU8(cpu.A1 - 4, (byte)cpu.V0);
                    cpu.V0 = 50;
                    mem.WriteU8(cpu.A1, (byte)cpu.V0);
                    cpu.A1 = cpu.A1 + 28;
                    L_004a2e20:
                    cpu.T6 = cpu.T6 + 16;
                    cpu.T7 = cpu.T7 + 16;
                    cpu.V0 = cpu.S4 - 1;
                    cpu.S4 = cpu.V0;
                    cpu.V0 = cpu.V0 << 16;
                    cpu.V0 = (uint)((int) cpu.V0 >> 16);
                    cpu.S7 = 0xFFFFFFFF;
                    if (cpu.V0 == cpu.S7) {
                        break;
                    }
                    cpu.S2 = cpu.S2 + 4;
                } while (true);
                cpu.S2 = cpu.S2 + 4;
                // The next group continues writing where this one stopped.
                cpu.T2 = cpu.T3;
                continue;
                // Quad groups follow the triangle path with 20-byte faces holding four indices at
                // +0..+6. They write 36-byte output records with screen XY at +8, +16, +24 and
                // +32, using four depths and four shade bytes, and they set bytes +3 and +7 to 8
                // and 58.
                L_004a3230:
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                cpu.T8 = cpu.T8 - cpu.V0;
                cpu.V0 = cpu.A0 - 1;
                cpu.S4 = cpu.V0;
                cpu.V0 = cpu.V0 << 16;
                cpu.V0 = (uint)((int) cpu.V0 >> 16);
                cpu.S7 = 0xFFFFFFFF;
                if (cpu.V0 == cpu.S7) {
                    cpu.T3 = cpu.T2;
                } else {
                    cpu.T3 = cpu.T2;
                    cpu.T6 = cpu.T7 + 6;
                    cpu.A2 = cpu.T2 + 7;
                    do {
                        Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                        cpu.V0 = mem.ReadU16(cpu.T7);
                        cpu.A1 = mem.ReadU32(cpu.S6 + 20);
                        cpu.V1 = mem.ReadU16(cpu.T6 - 4);
                        cpu.A0 = mem.ReadU16(cpu.T6 - 2);
                        cpu.V0 = cpu.V0 << 4;
                        cpu.S3 = cpu.A1 + cpu.V0;
                        cpu.V1 = cpu.V1 << 4;
                        cpu.T4 = cpu.A1 + cpu.V1;
                        cpu.A0 = cpu.A0 << 4;
                        cpu.T5 = cpu.A1 + cpu.A0;
                        cpu.A0 = cpu.S3 + 8;
                        cpu.V0 = mem.ReadU16(cpu.T6);
                        cpu.V1 = cpu.T4 + 8;
                        cpu.V0 = cpu.V0 << 4;
                        cpu.A1 = cpu.A1 + cpu.V0;
                        cpu.V0 = cpu.A1 + 8;
                        uint __rtpt_dx = mem.ReadU32(cpu.A0);
                        Gte.Write(0, __rtpt_dx);
                        uint __rtpt_dy = mem.ReadU32(cpu.A0 + 4);
                        Gte.Write(1, __rtpt_dy);
                        uint __rtpt_dz = mem.ReadU32(cpu.V1);
                        Gte.Write(2, __rtpt_dz);
                        uint __rtpt_fx = mem.ReadU32(cpu.V1 + 4);
                        Gte.Write(3, __rtpt_fx);
                        uint __rtpt_fy = mem.ReadU32(cpu.V0);
                        Gte.Write(4, __rtpt_fy);
                        uint __rtpt_fz = mem.ReadU32(cpu.V0 + 4);
                        Gte.Write(5, __rtpt_fz);
                        Gte.Rtpt(12, false);
                        cpu.V1 = mem.ReadU32(cpu.S2);
                        cpu.V0 = 1;
                        if (cpu.V1 != cpu.V0) {
                            cpu.A0 = 2;
                        } else {
                            cpu.A0 = 2;
                            cpu.A0 = cpu.V0;
                            cpu.T0 = cpu.S6 + 268;
                            goto L_004a33cc;
                        }
                        cpu.T0 = cpu.S6 + 272;
                    L_004a33cc:
                        uint __rtpt_out_sxy0 = Gte.Read(12);
                        mem.WriteU32(cpu.T3 + 8, __rtpt_out_sxy0);
                        uint __rtpt_out_sxy1 = Gte.Read(13);
                        mem.WriteU32(cpu.T3 + 16, __rtpt_out_sxy1);
                        uint __rtpt_out_sxy2 = Gte.Read(14);
                        mem.WriteU32(cpu.T3 + 24, __rtpt_out_sxy2);
                        // After the three-vertex transform, a one-vertex transform of the fourth
                        // vertex places its screen XY in register 14 and pushes its depth onto the
                        // depth FIFO. Registers 16 to 19 then hold four depths, which go to
                        // SP+136..148.
                        cpu.V0 = cpu.T5 + 8;
                        uint __rtps_dx = mem.ReadU32(cpu.V0);
                        Gte.Write(0, __rtps_dx);
                        uint __rtps_dy = mem.ReadU32(cpu.V0 + 4);
                        Gte.Write(1, __rtps_dy);
                        Gte.Rtps(12, false);
                        cpu.V0 = cpu.T3 + 32;
                        uint __rtps_out_sxy2 = Gte.Read(14);
                        mem.WriteU32(cpu.V0, __rtps_out_sxy2);
                        uint __rtps_out_sz0 = Gte.Read(16);
                        mem.WriteU32(cpu.T9, __rtps_out_sz0);
                        uint __rtps_out_sz1 = Gte.Read(17);
                        mem.WriteU32(cpu.T9 + 4, __rtps_out_sz1);
                        uint __rtps_out_sz2 = Gte.Read(18);
                        mem.WriteU32(cpu.T9 + 8, __rtps_out_sz2);
                        uint __rtps_out_sz3 = Gte.Read(19);
                        mem.WriteU32(cpu.T9 + 12, __rtps_out_sz3);
                        // The bounds test works as for triangles but over four X and four Y
                        // values, at A2+1, +9, +17, +25 and +3, +11, +19, +27.
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 1);
                        if ((int) cpu.V0 < 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 9);
                            if ((int) cpu.V0 < 0) {
                                cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 17);
                                if ((int) cpu.V0 < 0) {
                                    cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 25);
                                    if ((int) cpu.V0 < 0) {
                                        goto L_004a379c;
                                    }
                                }
                            }
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 1);
                        }
                        cpu.V1 = 528482304;
                        cpu.V1 = (uint)(short) mem.ReadU16(cpu.V1 + 152);
                        cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                        if (cpu.V0 == 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 9);
                            cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                            if (cpu.V0 == 0) {
                                cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 17);
                                cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                                if (cpu.V0 == 0) {
                                    cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 25);
                                    cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                                    if (cpu.V0 == 0) {
                                        goto L_004a379c;
                                    }
                                }
                            }
                        }
                        cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 3);
                        if ((int) cpu.V0 < 0) {
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 11);
                            if ((int) cpu.V0 < 0) {
                                cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 19);
                                if ((int) cpu.V0 < 0) {
                                    cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 27);
                                    if ((int) cpu.V0 < 0) {
                                        goto L_004a379c;
                                    }
                                }
                            }
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 3);
                        }
                        cpu.V1 = 528482304;
                        cpu.V1 = (uint)(short) mem.ReadU16(cpu.V1 + 154);
                        cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                        if (cpu.V0 != 0) {
                            cpu.S0 = 3;
                        } else {
                            cpu.S0 = 3;
                            cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 11);
                            cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                            if (cpu.V0 == 0) {
                                cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 19);
                                cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                                if (cpu.V0 == 0) {
                                    cpu.V0 = (uint)(short) mem.ReadU16(cpu.A2 + 27);
                                    cpu.V0 = (uint)((int) cpu.V0 < (int)(cpu.V1) ? 1 : 0);
                                    if (cpu.V0 == 0) {
                                        goto L_004a379c;
                                    }
                                }
                            }
                        }
                        // Clamps the four depths from SP+148 back to SP+136 in the same way, with
                        // S0 counting from 3 down to 0.
                        cpu.V1 = cpu.T9 + 12;
                        do {
                            Interrupts.Poll(cpu, memory); // Poll for pending interrupts
                            cpu.V0 = mem.ReadU32(cpu.V1);
                            cpu.S7 = mem.ReadU32(cpu.SP + 192);
                            cpu.V0 = cpu.V0 - cpu.S7;
                            if ((int) cpu.V0 >= 0) {
                                mem.WriteU32(cpu.V1, cpu.V0);
                            } else {
                                mem.WriteU32(cpu.V1, cpu.V0);
                                mem.WriteU32(cpu.V1, 0);
                                goto L_004a35ac;
                            }
                            cpu.V0 = (uint)((int) cpu.S5 < (int)(cpu.V0) ? 1 : 0);
                            if (cpu.V0 != 0) {
                                mem.WriteU32(cpu.V1, cpu.S5);
                            }
                            L_004a35ac:
                            cpu.S0 = cpu.S0 - 1;
                            if ((int) cpu.S0 < 0) {
                                break;
                            }
                            cpu.V1 = cpu.V1 - 4;
                        } while (true);
                        cpu.V1 = cpu.V1 - 4;
                        // Four shade bytes are built as in the triangle path, each from a vertex
                        // word at +4 times one of the four clamped depths. T2 and A1 are reused as
                        // scratch here, so the cursor is taken from T3 again when the group ends.
                        cpu.V1 = mem.ReadU32(cpu.S3 + 4);
                        cpu.V0 = mem.ReadU32(cpu.SP + 136);
                        long __result16 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                        cpu.LO = (uint) __result16;
                        cpu.HI = (uint) (__result16 >> 32);
                        cpu.S7 = cpu.LO;
                        cpu.V1 = cpu.S7 >> 16;
                        cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                        if (cpu.V0 == 0) {
                            cpu.V1 = 255;
                        }
                        cpu.A3 = mem.ReadU8(cpu.S6 + 278);
                        cpu.V0 = mem.ReadU32(cpu.SP + 140);
                        mem.WriteU8(cpu.SP + 152, (byte)cpu.V1);
                        cpu.T2 = cpu.V1 ^ cpu.A3;
                        mem.WriteU8(cpu.SP + 152, (byte)cpu.T2);
                        cpu.V1 = mem.ReadU32(cpu.T4 + 4);
                        long __result17 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                        cpu.LO = (uint) __result17;
                        cpu.HI = (uint) (__result17 >> 32);
                        cpu.S7 = cpu.LO;
                        cpu.V1 = cpu.S7 >> 16;
                        cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                        if (cpu.V0 != 0) {
                            cpu.T1 = cpu.V1 ^ cpu.A3;
                        } else {
                            cpu.T1 = cpu.V1 ^ cpu.A3;
                            cpu.V1 = 255;
                            cpu.T1 = cpu.V1 ^ cpu.A3;
                        }
                        mem.WriteU8(cpu.SP + 153, (byte)cpu.T1);
                        cpu.V1 = mem.ReadU32(cpu.A1 + 4);
                        cpu.V0 = mem.ReadU32(cpu.SP + 144);
                        long __result18 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                        cpu.LO = (uint) __result18;
                        cpu.HI = (uint) (__result18 >> 32);
                        cpu.S7 = cpu.LO;
                        cpu.V1 = cpu.S7 >> 16;
                        cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                        if (cpu.V0 != 0) {
                            cpu.A1 = cpu.V1 ^ cpu.A3;
                        } else {
                            cpu.A1 = cpu.V1 ^ cpu.A3;
                            cpu.V1 = 255;
                            cpu.A1 = cpu.V1 ^ cpu.A3;
                        }
                        mem.WriteU8(cpu.SP + 154, (byte)cpu.A1);
                        cpu.V1 = mem.ReadU32(cpu.T5 + 4);
                        cpu.V0 = mem.ReadU32(cpu.SP + 148);
                        long __result19 = (long) (int) cpu.V1 * (long) (int) cpu.V0;
                        cpu.LO = (uint) __result19;
                        cpu.HI = (uint) (__result19 >> 32);
                        cpu.S7 = cpu.LO;
                        cpu.V1 = cpu.S7 >> 16;
                        cpu.V0 = (uint)(cpu.V1 < 256 ? 1 : 0);
                        if (cpu.V0 != 0) {
                            cpu.V1 = cpu.V1 ^ cpu.A3;
                        } else {
                            cpu.V1 = cpu.V1 ^ cpu.A3;
                            cpu.V1 = 255;
                            cpu.V1 = cpu.V1 ^ cpu.A3;
                        }
                        // The quad is dropped only when all four XORed bytes are zero.
                        cpu.V0 = cpu.T2 & 255;
                        if (cpu.V0 != 0) {
                            mem.WriteU8(cpu.SP + 155, (byte)cpu.V1);
                        } else {
                            mem.WriteU8(cpu.SP + 155, (byte)cpu.V1);
                            cpu.V0 = cpu.T1 & 255;
                            if (cpu.V0 != 0) {
                                cpu.V0 = cpu.A1 & 255;
                            } else {
                                cpu.V0 = cpu.A1 & 255;
                                if (cpu.V0 != 0) {
                                    cpu.V0 = cpu.V1 & 255;
                                } else {
                                    cpu.V0 = cpu.V1 & 255;
                                    if (cpu.V0 == 0) {
                                        goto L_004a379c;
                                    }
                                }
                            }
                        }
                        // The shade bytes are ANDed with the chosen three bytes into +4..+6,
                        // +12..+14, +20..+22 and +28..+30.
                        cpu.V0 = mem.ReadU8(cpu.SP + 152);
                        cpu.V1 = mem.ReadU8(cpu.T0);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 - 3, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 152);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 - 2, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 152);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 - 1, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 153);
                        cpu.V1 = mem.ReadU8(cpu.T0);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 5, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 153);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 6, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 153);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 7, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 154);
                        cpu.V1 = mem.ReadU8(cpu.T0);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 13, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 154);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 14, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 154);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 15, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 155);
                        cpu.V1 = mem.ReadU8(cpu.T0);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 21, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 155);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 1);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 22, (byte)cpu.V0);
                        cpu.V0 = mem.ReadU8(cpu.SP + 155);
                        cpu.V1 = mem.ReadU8(cpu.T0 + 2);
                        cpu.V0 = cpu.V0 & cpu.V1;
                        mem.WriteU8(cpu.A2 + 23, (byte)cpu.V0);
                        // Links the 36-byte record the same way, sets its bytes +3 and +7, and
                        // moves T3 and A2 36 bytes on.
                        cpu.V0 = 528482304;
                        cpu.V0 = mem.ReadU32(cpu.V0 + 156);
                        cpu.A0 = cpu.A0 << 2;
                        cpu.A0 = cpu.A0 + cpu.V0;
                        cpu.V0 = mem.ReadU32(cpu.T3);
                        cpu.V1 = mem.ReadU32(cpu.A0);
                        cpu.V0 = cpu.V0 & cpu.FP;
                        cpu.V1 = cpu.V1 & cpu.S1;
                        cpu.V0 = cpu.V0 | cpu.V1;
                        cpu.V1 = cpu.T3 & cpu.S1;
                        mem.WriteU32(cpu.T3, cpu.V0);
                        cpu.V0 = mem.ReadU32(cpu.A0);
                        cpu.T3 = cpu.T3 + 36;
                        cpu.V0 = cpu.V0 & cpu.FP;
                        cpu.V0 = cpu.V0 | cpu.V1;
                        mem.WriteU32(cpu.A0, cpu.V0);
                        cpu.V0 = 8;
                        mem.WriteU8(cpu.A2 - 4, (byte)cpu.V0);
                        cpu.V0 = 58;
                        mem.WriteU8(cpu.A2, (byte)cpu.V0);
                        cpu.A2 = cpu.A2 + 36;
                        L_004a379c:
                        cpu.T6 = cpu.T6 + 20;
                        cpu.T7 = cpu.T7 + 20;
                        cpu.V0 = cpu.S4 - 1;
                        cpu.S4 = cpu.V0;
                        cpu.V0 = cpu.V0 << 16;
                        cpu.V0 = (uint)((int) cpu.V0 >> 16);
                        cpu.S7 = 0xFFFFFFFF;
                        if (cpu.V0 == cpu.S7) {
                            break;
                        }
                        cpu.S2 = cpu.S2 + 4;
                    } while (true);
                    cpu.S2 = cpu.S2 + 4;
                }
                // T2 takes the cursor from T3 after each group, and the loop runs until the face
                // total in T8 is used up. A group that drew nothing leaves the cursor unchanged.
                L_004a30ad:
                cpu.T2 = cpu.T3;
            } while (cpu.T8 != 0);
        }
        // Stores the output cursor back at 528482304+16, so later writers continue past the
        // records added here. It then picks two 32-byte records by the index word at 528482304+4:
        // base+4084 + 32·i, and 64 bytes further on. With i = 1 they are base+4116 and base+4180.
        cpu.T0 = 16711680;
        cpu.T0 = cpu.T0 | 65535;
        cpu.A2 = 2148466688;
        cpu.A2 = cpu.A2 + 4084;
        cpu.A0 = 528482304;
        cpu.A0 = mem.ReadU32(cpu.A0 + 4);
        cpu.A3 = 528482304;
        cpu.A3 = mem.ReadU32(cpu.A3 + 156);
        cpu.T1 = 4278190080;
        cpu.At = 528482304;
        mem.WriteU32(cpu.At + 16, cpu.T2);
        cpu.A0 = cpu.A0 << 5;
        cpu.A1 = cpu.A0 + cpu.A2;
        cpu.A2 = cpu.A2 + 64;
        cpu.A0 = cpu.A0 + cpu.A2;
        // The first record is linked at the head of list slot 1 and the second at slot 2, using
        // the same top-byte and 24-bit link merge as the faces.
        cpu.V1 = mem.ReadU32(cpu.A1);
        cpu.V0 = mem.ReadU32(cpu.A3 + 4);
        cpu.V1 = cpu.V1 & cpu.T1;
        cpu.V0 = cpu.V0 & cpu.T0;
        cpu.V1 = cpu.V1 | cpu.V0;
        mem.WriteU32(cpu.A1, cpu.V1);
        cpu.V0 = mem.ReadU32(cpu.A3 + 4);
        cpu.A1 = cpu.A1 & cpu.T0;
        cpu.V0 = cpu.V0 & cpu.T1;
        cpu.V0 = cpu.V0 | cpu.A1;
        mem.WriteU32(cpu.A3 + 4, cpu.V0);
        cpu.V1 = mem.ReadU32(cpu.A0);
        cpu.V0 = mem.ReadU32(cpu.A3 + 8);
        cpu.V1 = cpu.V1 & cpu.T1;
        cpu.V0 = cpu.V0 & cpu.T0;
        cpu.V1 = cpu.V1 | cpu.V0;
        mem.WriteU32(cpu.A0, cpu.V1);
        cpu.V0 = mem.ReadU32(cpu.A3 + 8);
        cpu.A0 = cpu.A0 & cpu.T0;
        cpu.V0 = cpu.V0 & cpu.T1;
        cpu.V0 = cpu.V0 | cpu.A0;
        mem.WriteU32(cpu.A3 + 8, cpu.V0);
        // Restores RA, FP and S0-S7 from the frame and releases its 240 bytes. This is the only
        // exit of the full path.
        cpu.RA = mem.ReadU32(cpu.SP + 236);
        cpu.FP = mem.ReadU32(cpu.SP + 232);
        cpu.S7 = mem.ReadU32(cpu.SP + 228);
        cpu.S6 = mem.ReadU32(cpu.SP + 224);
        cpu.S5 = mem.ReadU32(cpu.SP + 220);
        cpu.S4 = mem.ReadU32(cpu.SP + 216);
        cpu.S3 = mem.ReadU32(cpu.SP + 212);
        cpu.S2 = mem.ReadU32(cpu.SP + 208);
        cpu.S1 = mem.ReadU32(cpu.SP + 204);
        cpu.S0 = mem.ReadU32(cpu.SP + 200);
        cpu.SP = cpu.SP + 240;
    }
}
