/*
 * Builds geometry records from a run of coordinate pairs, splicing each 0x70-byte block into a
 * chain, and also places one position, fills a record from a table and resets five large records.
 * Every method works on the shared CpuContext registers and on memory through PSMemory, so inputs
 * arrive in registers the caller has set (A0, A1, T5, T7, T9 and others) and results land in
 * memory. Most methods dereference the pointer stored at 0x80014f98 and subtract its halfwords at
 * offsets 0 and 4 from positions. Both loop methods end by reloading S0–S3 from the stack and
 * popping 16 bytes, so the caller must have stored those four registers at SP+0..SP+0xc.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using static ZalriVel.Runtime.Context.CpuContext;

    public static partial class MediEvil_landmap {
        /// <summary>
        /// For each coordinate pair at T7 and each index from T5 up to T9, fills one 0x70-byte
        /// block starting at A1+V0 with four records and splices the block into the chain. It then
        /// splices one more record at A1 + A0*32 + 0x8d2c. T5, T7 and T9 must be set by the caller;
        /// T5 is also used as a multiplier inside the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014014_landmap(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // T4 is the start of the current block. T6 is the block's word at +0x54, which is the
            // first word of its fourth record and the word that receives the chain link.
            c.T4 = c.A1 + c.V0;
            c.T6 = c.T4 + 0x54;
            // The final record's address is taken into S0 here because A1 and A0 are overwritten
            // inside the loop. Example: A0 = 2 gives 2*32 + 0x8d2c = 0x8d6c, so S0 = A1 + 0x8d6c.
            c.A0 = c.A0 << 5;
            c.V0 = 0x8d2c;
            c.A0 = c.A0 + c.V0;
            // The loop tests its exit condition at the bottom. With T9 <= 0 no block is built and
            // only the final splice runs. With T9 > 0 the body runs at least once, even if T5
            // already equals or exceeds T9.
            if (((int)c.T9 <= 0)) {
                c.S0 = c.A1 + c.A0;
            } else {
                c.S0 = c.A1 + c.A0;
                c.S2 = 0x8000;
                // T8 keeps the low 24 bits of a word and S1 keeps its top byte; the splices below
                // combine the two.
                c.T8 = 0xff0000;
                c.T8 = c.T8 | 0xffff;
                c.S1 = 0xff00_0000;
                // The four records sit 0x1c bytes apart. T0–T3 each point 0xc bytes into their
                // record, so offsets -4, +4 and +0xc address three halfword pairs, and offset 0
                // holds the shared value.
                c.T3 = c.T4 + 0x60;
                c.T2 = c.T4 + 0x44;
                c.T1 = c.T4 + 0x28;
                c.T0 = c.T4 + 0xc;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x8001_0000;
                    // The base pointer is reloaded on every pass because the mode-3 path below
                    // overwrites A3 with a field value.
                    c.A3 = a.ReadU32(c.V0 + 0x4f98);
                    // The center x is the pair's first halfword minus the base halfword at 0, and
                    // y is the second halfword minus the base halfword at 4. Both are stored as
                    // record 0's middle point, and the results wrap to 16 bits.
                    c.V0 = a.ReadU16(c.T7 + 0);
                    c.V1 = a.ReadU16(c.A3 + 0);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU16(c.T0 + 0x4, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.T7 + 2);
                    // Record 0 gets (x, y-5) before the center and (x+5, y) after it. Example:
                    // x=100, y=40 gives (100,35), (100,40), (105,40).
                    c.A1 = a.ReadU16(c.T0 + 0x4);
                    c.A0 = a.ReadU16(c.A3 + 0x4);
                    c.V1 = c.A1;
                    c.V0 = c.V0 - c.A0;
                    c.V1 = c.V1 + 0x5;
                    a.WriteU16(c.T0 + 0x6, (ushort)c.V0);
                    a.WriteU16(c.T0 + 0xc, (ushort)c.V1);
                    c.V1 = c.V0;
                    c.A0 = a.ReadU32(c.T0 + 0x4);
                    c.V0 = c.V0 - 0x5;
                    a.WriteU16(c.T0 - 0x4, (ushort)c.A1);
                    a.WriteU16(c.T0 - 0x2, (ushort)c.V0);
                    a.WriteU16(c.T0 + 0xe, (ushort)c.V1);
                    // Record 1 reuses the center and record 0's (x+5, y) as whole 32-bit words,
                    // and adds (x, y+5), e.g. (100,45).
                    a.WriteU32(c.T1 + 0x4, c.A0);
                    c.V1 = a.ReadU32(c.T0 + 0xc);
                    c.V0 = a.ReadU16(c.T1 + 0x6);
                    c.A0 = a.ReadU16(c.T1 + 0x4);
                    c.V0 = c.V0 + 0x5;
                    a.WriteU32(c.T1 - 0x4, c.V1);
                    a.WriteU16(c.T1 + 0xc, (ushort)c.A0);
                    a.WriteU16(c.T1 + 0xe, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.T0 + 0x4);
                    // Record 2 takes the center, record 1's (x, y+5) and a new (x-5, y), e.g.
                    // (95,40).
                    a.WriteU32(c.T2 + 0x4, c.V0);
                    c.V0 = a.ReadU32(c.T1 + 0xc);
                    c.V1 = a.ReadU16(c.T2 + 0x6);
                    a.WriteU32(c.T2 - 0x4, c.V0);
                    c.V0 = a.ReadU16(c.T2 + 0x4);
                    a.WriteU16(c.T2 + 0xe, (ushort)c.V1);
                    c.V0 = c.V0 - 0x5;
                    a.WriteU16(c.T2 + 0xc, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.T0 + 0x4);
                    // Record 3 takes the center, record 2's (x-5, y) and record 0's (x, y-5). This
                    // closes the ring of four points at distance 5 around the center.
                    a.WriteU32(c.T3 + 0x4, c.V0);
                    c.V0 = a.ReadU32(c.T2 + 0xc);
                    a.WriteU32(c.T3 - 0x4, c.V0);
                    c.V0 = a.ReadU32(c.T0 - 0x4);
                    a.WriteU32(c.T3 + 0xc, c.V0);
                    // The word at base+0x10 chooses how the shared value is computed: 3 selects
                    // the scaled formula, and any other value selects the table-limit formula
                    // after the branch.
                    c.V1 = a.ReadU32(c.A3 + 0x10);
                    c.V0 = 0x3;
                    if (c.V1 != c.V0) {
                        c.A0 = c.A3 + c.S2;
                    } else {
                        c.A0 = c.A3 + c.S2;
                        // A2*T5 is divided by the word at base+0x8ca8. If that divisor is zero, LO
                        // is left untouched, so the quotient taken next is whatever LO already
                        // held.
                        c.A2 = a.ReadU32(c.A3 + 0x24);
                        long p = (long)((int)c.A2) * (long)((int)c.T5);
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        c.V0 = c.A3 + c.S2;
                        c.V1 = c.LO;
                        c.V0 = a.ReadU32(c.V0 + 0xca8);
                        if (c.V0 != 0) {
                            // This special case returns the wrapped result for dividing 0x80000000
                            // by -1. Plain C# int division would throw an OverflowException there.
                            if (c.V1 == 0x80000000u && c.V0 == 0xffff_ffffu) {
                                c.LO = 0x8000_0000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.A0 = c.LO;
                        // A3 now holds the field at base+0x20, not the base pointer. The remaining
                        // steps compare against this value.
                        c.A3 = a.ReadU32(c.A3 + 0x20);
                        // The difference is clamped to 0..4. Example: 7-4=3 stays 3, 9-2=7 becomes
                        // 4, and 1-3=-2 becomes 0.
                        c.A1 = c.A3 - c.A0;
                        c.V0 = ((int)c.A1 < 5) ? 1u : 0;
                        if ((c.V0 != 0)) {
                            c.V1 = c.A3 - c.A0;
                        } else {
                            c.V1 = c.A3 - c.A0;
                            c.A1 = 0x4;
                        }
                        c.V0 = ((int)c.V1 < 5) ? 1u : 0;
                        if ((c.V0 == 0)) {
                            c.V1 = 0x4;
                        }
                        if (((int)c.V1 < 0)) {
                            c.A1 = 0x0;
                        }
                        // The value becomes 160 - 40*step, giving 160, 120, 80, 40 or 0. Example:
                        // step 1 gives 160-40 = 120.
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.A1;
                        c.A0 = c.V0 << 3;
                        c.V0 = 0xa0;
                        c.A0 = c.V0 - c.A0;
                        // A2/4 is rounded toward zero. Adding 3 before the arithmetic shift
                        // corrects negative values, e.g. -5 → -2 >> 2 = -1.
                        if (((int)c.A2 >= 0)) {
                            c.V0 = c.A2;
                        } else {
                            c.V0 = c.A2;
                            c.V0 = c.A2 + 0x3;
                        }
                        c.A1 = (uint)((int)c.V0 >> 2);
                        // Three cases follow, comparing A2/4 and 3*A2/4 against A3.
                        c.V0 = ((int)c.A1 < (int)c.A3) ? 1u : 0;
                        if ((c.V0 != 0)) {
                            c.V0 = (uint)((int)c.A2 << 1);
                        } else {
                            c.V0 = c.A2 << 1;
                            // When A2/4 >= A3, the value becomes value*A3/(A2/4). Example: 80*2/4
                            // = 40. It is stored into record 0 here and then jumps past L0 to
                            // share the remaining stores.
                            long t = (long)((int)c.A0) * (long)((int)c.A3);
                            c.LO = (uint)t;
                            c.HI = (uint)(t >> 32);
                            c.V0 = c.LO;
                            if (c.A1 != 0) {
                                if (c.V0 == 0x80000000u && c.A1 == 0xffff_ffffu) {
                                    c.LO = 0x8000_0000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A1);
                                    c.HI = (uint)((int)c.V0 % (int)c.A1);
                                }
                            }
                            c.A0 = c.LO;
                            a.WriteU32(c.T0, c.A0);
                            goto L1;
                        }
                        // V0 already holds 2*A2, so this makes 3*A2, which is then quartered
                        // toward zero as above.
                        c.V0 = c.V0 + c.A2;
                        if (((int)c.V0 < 0)) {
                            c.V0 = c.V0 + 0x3;
                        }
                        c.V0 = (uint)((int)c.V0 >> 2);
                        c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0;
                        // When 3*A2/4 >= A3, the step value from above is used unchanged.
                        if ((c.V0 == 0)) {
                            c.V0 = c.A2 - c.A3;
                            goto L0;
                        }
                        // Otherwise the value is scaled by (A2-A3)/(A2/4) using 12 fractional
                        // bits. Example: A2=16, A3=13 gives (3<<12)/4 = 3072, then 80*3072 >> 12 =
                        // 60. If A2/4 is zero, the division is skipped and LO is reused.
                        c.V0 = c.A2 - c.A3;
                        c.V0 = c.V0 << 12;
                        if (c.A1 != 0) {
                            if (c.V0 == 0x80000000u && c.A1 == 0xffff_ffffu) {
                                c.LO = 0x8000_0000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                            }
                        }
                        c.V0 = c.LO;
                        long u = (long)((int)c.A0) * (long)((int)c.V0);
                        c.LO = (uint)u;
                        c.HI = (uint)(u >> 32);
                        c.V0 = c.LO;
                        // Adding 0xfff to a negative product makes the 12-bit arithmetic shift
                        // round toward zero instead of toward minus infinity.
                        if (((int)c.V0 < 0)) {
                            c.V0 = c.V0 + 0xfff;
                            c.A0 = (uint)((int)c.V0 >> 12);
                        } else {
                            c.A0 = (uint)((int)c.V0 >> 12);
                        }
                        goto L0;
                    }
                    // A0 is base+0x8000 here. T5*8 is divided by the word at +0xca8, and as above
                    // a zero divisor leaves LO unchanged.
                    c.V1 = a.ReadU32(c.A0 + 0xca8);
                    c.V0 = c.T5 << 3;
                    if (c.V1 != 0) {
                        if (c.V0 == 0x80000000u && c.V1 == 0xffff_ffffu) {
                            c.LO = 0x8000_0000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = a.ReadU32(c.A0 + 0xc9c);
                    c.A0 = c.V1 - c.V0;
                    // The word at +0xc9c minus the quotient is clamped to 0..8 and multiplied by
                    // 20 ((n*4 + n)*4), giving 0..160. Example: 10 - 24/4 = 4 gives 80.
                    c.V1 = ((int)c.A0 < 0x9) ? 1u : 0;
                    if ((c.V1 != 0)) {
                        c.A1 = c.A0;
                    } else {
                        c.A1 = c.A0;
                        c.A1 = 0x8;
                    }
                    if ((c.V1 != 0)) {
                        c.V0 = c.A0;
                    } else {
                        c.V0 = c.A0;
                        c.V0 = 0x8;
                    }
                    if (((int)c.V0 >= 0)) {
                        c.V0 = c.A1 << 2;
                    } else {
                        c.V0 = c.A1 << 2;
                        c.A1 = 0x0;
                        c.V0 = c.A1 << 2;
                    }
                    c.V0 = c.V0 + c.A1;
                    c.A0 = c.V0 << 2;
// Every path reaches here with the shared value in A0. It goes into record 0 here and into records
// 1–3 after L1.
L0:
                    a.WriteU32(c.T0, c.A0);
L1:
                    c.T0 = c.T0 + 0x70;
                    // The block's start address is masked to 24 bits before T4 moves to the next
                    // block, because that address is what the chain head will point at.
                    c.A1 = c.T4 & c.T8;
                    c.T4 = c.T4 + 0x70;
                    a.WriteU32(c.T1, c.A0);
                    c.T1 = c.T1 + 0x70;
                    a.WriteU32(c.T2, c.A0);
                    c.T2 = c.T2 + 0x70;
                    a.WriteU32(c.T3, c.A0);
                    c.T3 = c.T3 + 0x70;
                    // The chain head is the word at +0x1c of the object reached through the
                    // pointers at 0x1f800088 and then +0x78. The fourth record's first word takes
                    // the head's low 24 bits, and the head then takes this block's address, each
                    // word keeping its own top byte.
                    c.V0 = 0x1f80_0000;
                    c.A0 = a.ReadU32(c.V0 + 0x88);
                    // Each input pair is 4 bytes. T5 advances in step with it and feeds the next
                    // pass's division.
                    c.T7 = c.T7 + 0x4;
                    c.V0 = a.ReadU32(c.A0 + 0x78);
                    c.V1 = a.ReadU32(c.T6 + 0x0);
                    c.V0 = a.ReadU32(c.V0 + 0x1c);
                    c.V1 = c.V1 & c.S1;
                    c.V0 = c.V0 & c.T8;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.T6 + 0x0, c.V1);
                    c.V1 = a.ReadU32(c.A0 + 0x78);
                    c.T5 = c.T5 + 0x1;
                    c.V0 = a.ReadU32(c.V1 + 0x1c);
                    c.V0 = c.V0 & c.S1;
                    c.V0 = c.V0 | c.A1;
                    a.WriteU32(c.V1 + 0x1c, c.V0);
                    // The loop stops once T5, compared as a signed value, reaches T9.
                    c.V0 = ((int)c.T5 < (int)c.T9) ? 1u : 0;
                    if ((c.V0 == 0)) {
                        break;
                    }
                    c.T6 = c.T6 + 0x70;
                }
                // Leaving through the break skips the in-loop T6 advance. This one puts T6 one
                // block past the last block built, matching what the loop would have done.
                c.T6 = c.T6 + 0x70;
            }
            // The same head swap is applied to the record at S0, so S0 becomes the newest chain
            // entry after all the blocks.
            c.A0 = 0xff0000;
            c.A0 = c.A0 | 0xffff;
            c.V0 = 0x1f80_0000;
            c.A1 = a.ReadU32(c.V0 + 0x88);
            c.A2 = 0xff00_0000;
            c.V0 = a.ReadU32(c.A1 + 0x78);
            c.V1 = a.ReadU32(c.S0 + 0x0);
            c.V0 = a.ReadU32(c.V0 + 0x1c);
            c.V1 = c.V1 & c.A2;
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.S0 + 0x0, c.V1);
            c.V1 = a.ReadU32(c.A1 + 0x78);
            c.V0 = a.ReadU32(c.V1 + 0x1c);
            c.A0 = c.S0 & c.A0;
            c.V0 = c.V0 & c.A2;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 0x1c, c.V0);
            // S0–S2 were used as scratch registers above, so all four saved registers are reloaded
            // from the 16-byte frame before it is popped.
            c.S3 = a.ReadU32(c.SP + 0xc);
            c.S2 = a.ReadU32(c.SP + 0x8);
            c.S1 = a.ReadU32(c.SP + 0x4);
            c.S0 = a.ReadU32(c.SP + 0x0);
            c.SP = c.SP + 0x10;
        }

        /// <summary>
        /// Runs the same block-building loop and final splice as func_80014014_landmap but performs
        /// only the last setup step, A0 += V0. The caller must already have shifted A0 left by 5
        /// and set V0, A1, T4, T6 (T4+0x54), T5, T7 and T9 as that method would.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014024_landmap(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // S0 is again derived from A1 and A0 before the loop overwrites both.
            c.A0 = c.A0 + c.V0;
            if (((int)c.T9 <= 0)) {
                c.S0 = c.A1 + c.A0;
            } else {
                c.S0 = c.A1 + c.A0;
                c.S2 = 0x8000;
                c.T8 = 0xff0000;
                c.T8 = c.T8 | 0xffff;
                c.S1 = 0xff00_0000;
                c.T3 = c.T4 + 0x60;
                c.T2 = c.T4 + 0x44;
                c.T1 = c.T4 + 0x28;
                c.T0 = c.T4 + 0xc;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x8001_0000;
                    c.A3 = a.ReadU32(c.V0 + 0x4f98);
                    c.V0 = a.ReadU16(c.T7 + 0);
                    c.V1 = a.ReadU16(c.A3 + 0);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU16(c.T0 + 0x4, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.T7 + 2);
                    c.A1 = a.ReadU16(c.T0 + 0x4);
                    c.A0 = a.ReadU16(c.A3 + 0x4);
                    c.V1 = c.A1;
                    c.V0 = c.V0 - c.A0;
                    c.V1 = c.V1 + 0x5;
                    a.WriteU16(c.T0 + 0x6, (ushort)c.V0);
                    a.WriteU16(c.T0 + 0xc, (ushort)c.V1);
                    c.V1 = c.V0;
                    c.A0 = a.ReadU32(c.T0 + 0x4);
                    c.V0 = c.V0 - 0x5;
                    a.WriteU16(c.T0 - 0x4, (ushort)c.A1);
                    a.WriteU16(c.T0 - 0x2, (ushort)c.V0);
                    a.WriteU16(c.T0 + 0xe, (ushort)c.V1);
                    a.WriteU32(c.T1 + 0x4, c.A0);
                    c.V1 = a.ReadU32(c.T0 + 0xc);
                    c.V0 = a.ReadU16(c.T1 + 0x6);
                    c.A0 = a.ReadU16(c.T1 + 0x4);
                    c.V0 = c.V0 + 0x5;
                    a.WriteU32(c.T1 - 0x4, c.V1);
                    a.WriteU16(c.T1 + 0xc, (ushort)c.A0);
                    a.WriteU16(c.T1 + 0xe, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.T0 + 0x4);
                    a.WriteU32(c.T2 + 0x4, c.V0);
                    c.V0 = a.ReadU32(c.T1 + 0xc);
                    c.V1 = a.ReadU16(c.T2 + 0x6);
                    a.WriteU32(c.T2 - 0x4, c.V0);
                    c.V0 = a.ReadU16(c.T2 + 0x4);
                    a.WriteU16(c.T2 + 0xe, (ushort)c.V1);
                    c.V0 = c.V0 - 0x5;
                    a.WriteU16(c.T2 + 0xc, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.T0 + 0x4);
                    a.WriteU32(c.T3 + 0x4, c.V0);
                    c.V0 = a.ReadU32(c.T2 + 0xc);
                    a.WriteU32(c.T3 - 0x4, c.V0);
                    c.V0 = a.ReadU32(c.T0 - 0x4);
                    a.WriteU32(c.T3 + 0xc, c.V0);
                    c.V1 = a.ReadU32(c.A3 + 0x10);
                    c.V0 = 0x3;
                    // The mode test, clamping and fixed-point scaling below match the earlier loop
                    // step for step, including reusing LO when a divisor is zero.
                    if (c.V1 != c.V0) {
                        c.A0 = c.A3 + c.S2;
                    } else {
                        c.A0 = c.A3 + c.S2;
                        c.A2 = a.ReadU32(c.A3 + 0x24);
                        long p = (long)((int)c.A2) * (long)((int)c.T5);
                        c.LO = (uint)p;
                        c.HI = (uint)(p >> 32);
                        c.V0 = c.A3 + c.S2;
                        c.V1 = c.LO;
                        c.V0 = a.ReadU32(c.V0 + 0xca8);
                        if (c.V0 != 0) {
                            if (c.V1 == 0x80000000u && c.V0 == 0xffff_ffffu) {
                                c.LO = 0x8000_0000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.A0 = c.LO;
                        c.A3 = a.ReadU32(c.A3 + 0x20);
                        c.A1 = c.A3 - c.A0;
                        c.V0 = ((int)c.A1 < 5) ? 1u : 0;
                        if ((c.V0 != 0)) {
                            c.V1 = c.A3 - c.A0;
                        } else {
                            c.V1 = c.A3 - c.A0;
                            c.A1 = 0x4;
                        }
                        c.V0 = ((int)c.V1 < 5) ? 1u : 0;
                        if ((c.V0 == 0)) {
                            c.V1 = 0x4;
                        }
                        if (((int)c.V1 < 0)) {
                            c.A1 = 0x0;
                        }
                        c.V0 = c.A1 << 2;
                        c.V0 = c.V0 + c.A1;
                        c.A0 = c.V0 << 3;
                        c.V0 = 0xa0;
                        c.A0 = c.V0 - c.A0;
                        if (((int)c.A2 >= 0)) {
                            c.V0 = c.A2;
                        } else {
                            c.V0 = c.A2;
                            c.V0 = c.A2 + 0x3;
                        }
                        c.A1 = (uint)((int)c.V0 >> 2);
                        c.V0 = ((int)c.A1 < (int)c.A3) ? 1u : 0;
                        if ((c.V0 != 0)) {
                            c.V0 = (uint)((int)c.A2 << 1);
                        } else {
                            c.V0 = c.A2 << 1;
                            long t = (long)((int)c.A0) * (long)((int)c.A3);
                            c.LO = (uint)t;
                            c.HI = (uint)(t >> 32);
                            c.V0 = c.LO;
                            if (c.A1 != 0) {
                                if (c.V0 == 0x80000000u && c.A1 == 0xffff_ffffu) {
                                    c.LO = 0x8000_0000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.A1);
                                    c.HI = (uint)((int)c.V0 % (int)c.A1);
                                }
                            }
                            c.A0 = c.LO;
                            a.WriteU32(c.T0, c.A0);
                            goto L1;
                        }
                        c.V0 = c.V0 + c.A2;
                        if (((int)c.V0 < 0)) {
                            c.V0 = c.V0 + 0x3;
                        }
                        c.V0 = (uint)((int)c.V0 >> 2);
                        c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0;
                        if ((c.V0 == 0)) {
                            c.V0 = c.A2 - c.A3;
                            goto L0;
                        }
                        c.V0 = c.A2 - c.A3;
                        c.V0 = c.V0 << 12;
                        if (c.A1 != 0) {
                            if (c.V0 == 0x80000000u && c.A1 == 0xffff_ffffu) {
                                c.LO = 0x8000_0000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A1);
                                c.HI = (uint)((int)c.V0 % (int)c.A1);
                            }
                        }
                        c.V0 = c.LO;
                        long u = (long)((int)c.A0) * (long)((int)c.V0);
                        c.LO = (uint)u;
                        c.HI = (uint)(u >> 32);
                        c.V0 = c.LO;
                        if (((int)c.V0 < 0)) {
                            c.V0 = c.V0 + 0xfff;
                            c.A0 = (uint)((int)c.V0 >> 12);
                        } else {
                            c.A0 = (uint)((int)c.V0 >> 12);
                        }
                        goto L0;
                    }
                    c.V1 = a.ReadU32(c.A0 + 0xca8);
                    c.V0 = c.T5 << 3;
                    if (c.V1 != 0) {
                        if (c.V0 == 0x80000000u && c.V1 == 0xffff_ffffu) {
                            c.LO = 0x8000_0000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    c.V1 = a.ReadU32(c.A0 + 0xc9c);
                    c.A0 = c.V1 - c.V0;
                    c.V1 = ((int)c.A0 < 0x9) ? 1u : 0;
                    if ((c.V1 != 0)) {
                        c.A1 = c.A0;
                    } else {
                        c.A1 = c.A0;
                        c.A1 = 0x8;
                    }
                    if ((c.V1 != 0)) {
                        c.V0 = c.A0;
                    } else {
                        c.V0 = c.A0;
                        c.V0 = 0x8;
                    }
                    if (((int)c.V0 >= 0)) {
                        c.V0 = c.A1 << 2;
                    } else {
                        c.V0 = c.A1 << 2;
                        c.A1 = 0x0;
                        c.V0 = c.A1 << 2;
                    }
                    c.V0 = c.V0 + c.A1;
                    c.A0 = c.V0 << 2;
L0:
                    a.WriteU32(c.T0, c.A0);
L1:
                    c.T0 = c.T0 + 0x70;
                    // As in the earlier loop, the block start is masked before T4 advances, and
                    // the fourth record's first word and the chain head are swapped below.
                    c.A1 = c.T4 & c.T8;
                    c.T4 = c.T4 + 0x70;
                    a.WriteU32(c.T1, c.A0);
                    c.T1 = c.T1 + 0x70;
                    a.WriteU32(c.T2, c.A0);
                    c.T2 = c.T2 + 0x70;
                    a.WriteU32(c.T3, c.A0);
                    c.T3 = c.T3 + 0x70;
                    c.V0 = 0x1f80_0000;
                    c.A0 = a.ReadU32(c.V0 + 0x88);
                    c.T7 = c.T7 + 0x4;
                    c.V0 = a.ReadU32(c.A0 + 0x78);
                    c.V1 = a.ReadU32(c.T6 + 0x0);
                    c.V0 = a.ReadU32(c.V0 + 0x1c);
                    c.V1 = c.V1 & c.S1;
                    c.V0 = c.V0 & c.T8;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.T6 + 0x0, c.V1);
                    c.V1 = a.ReadU32(c.A0 + 0x78);
                    c.T5 = c.T5 + 0x1;
                    c.V0 = a.ReadU32(c.V1 + 0x1c);
                    c.V0 = c.V0 & c.S1;
                    c.V0 = c.V0 | c.A1;
                    a.WriteU32(c.V1 + 0x1c, c.V0);
                    c.V0 = ((int)c.T5 < (int)c.T9) ? 1u : 0;
                    if ((c.V0 == 0)) {
                        break;
                    }
                    c.T6 = c.T6 + 0x70;
                }
                c.T6 = c.T6 + 0x70;
            }
            c.A0 = 0xff0000;
            c.A0 = c.A0 | 0xffff;
            c.V0 = 0x1f80_0000;
            c.A1 = a.ReadU32(c.V0 + 0x88);
            c.A2 = 0xff00_0000;
            c.V0 = a.ReadU32(c.A1 + 0x78);
            c.V1 = a.ReadU32(c.S0 + 0x0);
            c.V0 = a.ReadU32(c.V0 + 0x1c);
            c.V1 = c.V1 & c.A2;
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.S0 + 0x0, c.V1);
            c.V1 = a.ReadU32(c.A1 + 0x78);
            c.V0 = a.ReadU32(c.V1 + 0x1c);
            c.A0 = c.S0 & c.A0;
            c.V0 = c.V0 & c.A2;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 0x1c, c.V0);
            // Same epilogue: the caller's S0–S3 come back from SP+0..SP+0xc and the frame is
            // popped.
            c.S3 = a.ReadU32(c.SP + 0xc);
            c.S2 = a.ReadU32(c.SP + 0x8);
            c.S1 = a.ReadU32(c.SP + 0x4);
            c.S0 = a.ReadU32(c.SP + 0x0);
            c.SP = c.SP + 0x10;
        }

        /// <summary>
        /// Computes one position relative to the base object at 0x80014f98 and stores it into the
        /// object whose pointer sits at base+0x8000+0x2b10. x is the signed halfword at +0x296e
        /// minus the base halfword at 0, minus 12. y is the signed halfword at +0x2972 minus the
        /// base halfword at 4, minus 8. Example: 300 and 100 give 300-100-12 = 188.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014348(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x8001_0000;
            c.A1 = a.ReadU32(c.V0 + 0x4f98);
            c.A0 = 0x8000;
            c.A0 = c.A1 + c.A0;
            // The source halfwords are sign-extended but the base halfwords are zero-extended.
            // Only the low 16 bits of the difference are stored, so both give the same stored
            // result.
            c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 0x296e));
            c.V1 = a.ReadU16(c.A1 + 0x0);
            c.V0 = c.V0 - c.V1;
            // The target pointer is read again before each store instead of being kept in a
            // register.
            c.V1 = a.ReadU32(c.A0 + 0x2b10);
            c.V0 = c.V0 - 0xc;
            a.WriteU16(c.V1 + 0x84, (ushort)c.V0);
            c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 0x2972));
            c.V1 = a.ReadU16(c.A1 + 0x4);
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.A0 + 0x2b10);
            c.V0 = c.V0 - 0x8;
            a.WriteU16(c.V1 + 0x86, (ushort)c.V0);
        }

        /// <summary>
        /// Performs only the tail of func_80014348. The caller must supply A0 = base+0x8000, A1 =
        /// base and V0 = the x source minus the base halfword at 0. It then stores x-12 at +0x84
        /// and the y result at +0x86 of the pointed-to object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_landmap(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V1 = a.ReadU32(c.A0 + 0x2b10);
            c.V0 = c.V0 - 0xc;
            a.WriteU16(c.V1 + 0x84, (ushort)c.V0);
            c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 0x2972));
            c.V1 = a.ReadU16(c.A1 + 0x4);
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.A0 + 0x2b10);
            c.V0 = c.V0 - 0x8;
            a.WriteU16(c.V1 + 0x86, (ushort)c.V0);
        }

        /// <summary>
        /// Fills the record at A0 from entry A1 of a table of 36-byte entries at 0x80014914. Words
        /// come from entry offsets 4, 8 and 0x14 into record offsets 0, 4 and 0x10. The record also
        /// gets 0x3c at +8 and +0xc, and 3 or 7 at +0x14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014394(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // The entry offset is ((A1*8)+A1)*4 = A1*36. Example: A1 = 2 gives 72, so the entry is
            // at 0x8001495c.
            c.V1 = c.A1 << 3;
            c.V1 = c.V1 + c.A1;
            c.V1 = c.V1 << 2;
            c.V0 = 0x8001_0000;
            c.V0 = c.V0 + 0x4914;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 0x4);
            c.A2 = c.A0;
            a.WriteU32(c.A2 + 0x0, c.V0);
            c.A0 = a.ReadU32(c.V1 + 0x8);
            // 0x3c is written to both +8 and +0xc before the copied word at +4, since the record
            // pointer was moved to A2 and A0 is reused as a temporary.
            c.V0 = 0x3c;
            a.WriteU32(c.A2 + 0x8, c.V0);
            a.WriteU32(c.A2 + 0xc, c.V0);
            a.WriteU32(c.A2 + 0x4, c.A0);
            c.A0 = a.ReadU32(c.V1 + 0x14);
            c.V0 = 0x3;
            a.WriteU32(c.A2 + 0x14, c.V0);
            a.WriteU32(c.A2 + 0x10, c.A0);
            // Bit value 4 of the entry word at +0x1c turns the 3 already stored at +0x14 into 7.
            // V0 ends as 7 on both paths.
            c.V0 = a.ReadU32(c.V1 + 0x1c);
            c.V0 = c.V0 & 4;
            if ((c.V0 == 0)) {
                c.V0 = 7;
                return;
            }
            c.V0 = 7;
            a.WriteU32(c.A2 + 0x14, c.V0);
        }

        /// <summary>
        /// Resets five records of 0x154c bytes starting at the base object at 0x80014f98. For each
        /// record it clears bit 0 of the word at +0xe4 and fills 40 words starting at +0xd0+0x145c
        /// with 0x7fff7fff, which is two copies of the largest signed 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800143FC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A3 = 0x4;
            // T1 = 0xfffffffe masks off only bit 0, and T0 is built in two halves as 0x7fff7fff.
            c.T1 = 0xffff_fffe;
            c.T0 = 0x7fff_0000;
            c.T0 = c.T0 | 0x7fff;
            c.V0 = 0x8001_0000;
            c.V0 = a.ReadU32(c.V0 + 0x4f98);
            c.A2 = c.V0 + 0xd0;
            c.A1 = c.V0 + 0xe4;
            while (true) {
                Interrupts.Poll(c, m);
                // The inner counter starts at 0x27 and is checked before decrementing, so 40 words
                // (160 bytes) are written per record.
                c.A0 = c.A2 + 0x145c;
                c.V0 = a.ReadU32(c.A1);
                c.V1 = 0x27;
                c.V0 = c.V0 & c.T1;
                a.WriteU32(c.A1, c.V0);
                while (true) {
                    Interrupts.Poll(c, m);
                    a.WriteU32(c.A0, c.T0);
                    c.A0 = c.A0 + 0x4;
                    c.V0 = c.V1;
                    if ((c.V0 == 0)) {
                        break;
                    }
                    c.V1 = c.V1 + 0xffffffff;
                }
                // Both counters are decremented once more after their loop exits, so V1 and A3 are
                // left at 0xffffffff.
                c.V1 = c.V1 + 0xffffffff;
                // Both the flag-word pointer and the fill pointer advance by the same record
                // stride, so together they cover records at base + k*0x154c for k = 0..4.
                c.A1 = c.A1 + 0x154c;
                c.A2 = c.A2 + 0x154c;
                c.V0 = c.A3;
                if ((c.V0 == 0)) {
                    break;
                }
                c.A3 = c.A3 + 0xffffffff;
            }
            c.A3 = c.A3 + 0xffffffff;
        }

        /// <summary>
        /// Only casts the memory interface to PSMemory. It reads and writes no register or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014460(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
        }
    }
}
