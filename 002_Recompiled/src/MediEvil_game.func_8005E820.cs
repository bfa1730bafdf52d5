/*
 * Runs one update pass over the record whose address is stored at GP+1552. It calls the record's
 * handler and advances a countdown at +156. It turns the input word at 2148466688+6444 into one
 * repeating input value in S2, applies that value to a list index (mode 2) or to a current entry
 * and its value (mode 3), and eases the halfword at +92 toward the target at +94. It then runs the
 * selection calls and the final calls chosen by the bits gathered in S1. S1 is set to 9 or 21 by
 * the timer step and is otherwise only OR-ed or masked, so each later stage reads bits set by
 * earlier ones. The record address is re-read from GP+1552 after each call instead of being kept
 * in a register.
 */
namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005E820(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        // The explicit cast throws InvalidCastException for any IMemory that is not a PSMemory, so
        // callers must pass that type.
        ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // The word at GP+1552 is the address of the record that every later step reads and writes;
        // here it is fetched to reach the record's first word.
        c.V0 = mem.ReadU32(c.GP + 1552u);
        // Reserves a 48-byte frame: offsets 24 to 40 hold S0, S1, S2, S3 and RA, and offset 16 is
        // cleared before each func_80066E28 call.
        c.SP -= 48u;
        mem.WriteU32(c.SP + 28u, c.S1);
        // S1 must start at zero because the stages below OR bits into it, and the end of the
        // method acts on bits 32, 64 and 128.
        c.S1 = 0u;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 24u, c.S0);
        // The record's first word is a handler address; zero means no handler. S2, the input
        // value, is cleared on both branches.
        c.V0 = mem.ReadU32(c.V0);
        if (c.V0 == 0u) {
            c.S2 = c.S1;
        } else {
            c.S2 = c.S1;
            c.RA = 2147870808u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1552u);
            // Only when a handler ran: bit 32 of the halfword flags at +68 skips every later
            // stage, and the method goes straight to restoring registers.
            c.V0 = mem.ReadU16(c.V0 + 68u);
            c.V0 &= 32u;
            if (c.V0 != 0u) {
                goto L19;
            }
        }
        // Bits 1 and 2 of the flags at +68 drive the countdown at +156: bit 1 reloads it, bit 2
        // counts it down, and bit 1 is checked first.
        c.A1 = mem.ReadU32(c.GP + 1552u);
        c.V1 = mem.ReadU16(c.A1 + 68u);
        c.V0 = c.V1 & 1u;
        if (c.V0 == 0u) {
            c.V0 = c.V1 & 2u;
        } else {
            c.V0 = c.V1 & 2u;
            // Bit 1: +156 gets (word at GP+2008 minus word at +96) times the signed halfword at
            // +90, keeping the low 32 bits of the 64-bit product. For example, 10 and 4 with +90 =
            // 256 store 1536. S1 becomes 9, which sets bits 1 and 8.
            c.V0 = mem.ReadU32(c.GP + 2008u);
            c.V1 = mem.ReadU32(c.A1 + 96u);
            c.A0 = (uint) (short) mem.ReadU16(c.A1 + 90u);
            c.V0 -= c.V1;
            long elapsed = (long) (int) c.A0 * (long) (int) c.V0;
            c.LO = (uint) (elapsed >> 0);
            c.HI = (uint) (elapsed >> 32);
            c.S1 = 9u;
            c.T3 = c.LO;
            mem.WriteU32(c.A1 + 156u, c.T3);
            goto L0;
        }
        // Bit 2: +156 is decremented and stored. When it reaches zero, it is reloaded from the
        // halfword at +90 and S1 becomes 21 (bits 1, 4 and 16). With +156 = 1 and +90 = 30, this
        // call writes 30.
        if (c.V0 != 0u) {
            c.V0 = mem.ReadU32(c.A1 + 156u);
            c.V0 -= 1u;
            if (c.V0 != 0u) {
                mem.WriteU32(c.A1 + 156u, c.V0);
            } else {
                mem.WriteU32(c.A1 + 156u, c.V0);
                c.V0 = (uint) (short) mem.ReadU16(c.A1 + 90u);
                c.S1 = 21u;
                mem.WriteU32(c.A1 + 156u, c.V0);
            }
        }
    // A zero word at +64 skips input handling and selection and goes straight to L9; any other
    // value picks the mode used further down.
    L0:
        c.A0 = mem.ReadU32(c.GP + 1552u);
        c.V0 = mem.ReadU32(c.A0 + 64u);
        if (c.V0 == 0u) {
            c.V0 = uint.MaxValue;
        } else {
            c.V0 = uint.MaxValue;
            c.V1 = (uint) (short) mem.ReadU16(c.A0 + 70u);
            if (c.V1 != c.V0) {
                // +172 holds this call's input value and stays zero unless the signed halfword at
                // +70 is -1.
                mem.WriteU32(c.A0 + 172u, 0u);
            } else {
                mem.WriteU32(c.A0 + 172u, 0u);
                c.V0 = 2148466688u;
                // Tests 262144, 524288, 65536 and 131072 in that order against the input word and
                // stores the first one that is set. Several bits at once therefore yield a single
                // value, and none yields zero.
                c.V1 = mem.ReadU32(c.V0 + 6444u);
                c.A1 = 262144u;
                c.V0 = c.V1 & c.A1;
                if (c.V0 == 0u) {
                    c.A1 = 524288u;
                    c.V0 = c.V1 & c.A1;
                    if (c.V0 == 0u) {
                        c.A1 = 65536u;
                        c.V0 = c.V1 & c.A1;
                        if (c.V0 == 0u) {
                            c.A1 = 131072u;
                            c.V0 = c.V1 & c.A1;
                            if (c.V0 == 0u) {
                                goto L1;
                            }
                        }
                    }
                }
                mem.WriteU32(c.A0 + 172u, c.A1);
            L1:
                c.A0 = mem.ReadU32(c.GP + 1552u);
                c.V1 = mem.ReadU32(c.A0 + 172u);
                c.V0 = mem.ReadU32(c.A0 + 176u);
                // +176 holds the previous call's value. A change fires at once: S2 takes the new
                // value, and both the repeat period (+180) and its countdown (+184) are reset to
                // 6.
                if (c.V1 == c.V0) {
                    c.V0 = 6u;
                } else {
                    c.V0 = 6u;
                    c.S2 = c.V1;
                    mem.WriteU32(c.A0 + 180u, c.V0);
                    mem.WriteU32(c.A0 + 184u, c.V0);
                    goto L2;
                }
                // With the same value as last call, +184 counts down. The value fires again only
                // when the countdown reaches zero or below, and the period is then shortened.
                c.V0 = mem.ReadU32(c.A0 + 184u);
                c.V0 -= 1u;
                if ((int) c.V0 > 0) {
                    mem.WriteU32(c.A0 + 184u, c.V0);
                } else {
                    mem.WriteU32(c.A0 + 184u, c.V0);
                    // Multiplying by 1431633920 | 21846 and taking the high word gives V1/3 for
                    // the positive periods stored here, so the new period is V1 - V1/3. Starting
                    // from 6, the periods run 6, 4, 3, 2, 2, and so on, because 2/3 is 0.
                    c.V0 = 1431633920u;
                    c.V1 = mem.ReadU32(c.A0 + 180u);
                    c.V0 |= 21846u;
                    long repeatDelay = (long) (int) c.V1 * (long) (int) c.V0;
                    c.LO = (uint) (repeatDelay >> 0);
                    c.HI = (uint) (repeatDelay >> 32);
                    c.S2 = mem.ReadU32(c.A0 + 172u);
                    c.V0 = (uint) ((int) c.V1 >> 31);
                    c.T3 = c.HI;
                    c.V0 = c.T3 - c.V0;
                    c.V1 -= c.V0;
                    mem.WriteU32(c.A0 + 180u, c.V1);
                    mem.WriteU32(c.A0 + 184u, c.V1);
                }
            L2:
                c.A0 = mem.ReadU32(c.GP + 1552u);
                c.V0 = mem.ReadU32(c.A0 + 172u);
                c.V1 = mem.ReadU32(c.A0 + 100u);
                c.A1 = 2148466688u;
                // +176 is refreshed on every pass through this block, including passes with no
                // input, so the next call compares against this call's value.
                mem.WriteU32(c.A0 + 176u, c.V0);
                c.V0 = 786432u;
                // Clears bits 262144 and 524288 of the word at +100 where they are also set in the
                // word at 2148466688+6436; all other bits of +100 are kept.
                c.A1 = mem.ReadU32(c.A1 + 6436u);
                c.V0 = c.V1 & c.V0;
                c.V0 &= c.A1;
                c.V1 ^= c.V0;
                mem.WriteU32(c.A0 + 100u, c.V1);
            }
            // func_80063DE0 is called when either bit of 3145728 is set in the word at +164.
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = 3145728u;
            c.V0 &= c.V1;
            if (c.V0 != 0u) {
                c.RA = 2147871248u;
                func_80063DE0(c, m);
            }
            // With bit 4096 of +68 set, the table scan is skipped. The code after the scan then
            // sets S1 bit 32 and calls func_80063CCC when the halfword at +122 is 128.
            c.A0 = mem.ReadU32(c.GP + 1552u);
            c.V0 = mem.ReadU16(c.A0 + 68u);
            c.V0 &= 4096u;
            if (c.V0 != 0u) {
                c.V0 = 128u;
            } else {
                c.V0 = 128u;
                c.V1 = (uint) (short) mem.ReadU16(c.A0 + 70u);
                c.V0 = uint.MaxValue;
                // The scan runs when +70 is -1, or when the word at GP+1804 is zero and the
                // halfword at +122 is 128; every other case jumps to L3.
                if (c.V1 == c.V0) {
                    c.A3 = 13u;
                } else {
                    c.A3 = 13u;
                    c.V0 = mem.ReadU32(c.GP + 1804u);
                    if (c.V0 != 0u) {
                        c.V0 = 128u;
                        goto L3;
                    }
                    c.V0 = 128u;
                    c.V1 = (uint) (short) mem.ReadU16(c.A0 + 122u);
                    if (c.V1 != c.V0) {
                        goto L3;
                    }
                }
                // Scans 14 entries of 32 bytes at 2148335616-8852, from entry 13 (offset 416) down
                // to entry 0. T1 is the word to match and T2 the value stamped into matched
                // entries.
                c.A2 = c.A0;
                c.T1 = mem.ReadU32(c.GP + 1084u);
                c.T2 = uint.MaxValue;
                c.V0 = 2148335616u;
                c.T0 = c.V0 - 8852u;
                c.A0 = c.T0 + 416u;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // An entry is considered only when its mask word at +0 shares a bit with the
                    // record word at +164.
                    c.V0 = mem.ReadU32(c.A2 + 164u);
                    c.V1 = mem.ReadU32(c.A0 + 0u);
                    c.V0 &= c.V1;
                    if (c.V0 == 0u) {
                        c.A1 = c.A3 << 5;
                    } else {
                        // The compared word is at base + index*32 + 12 + slot*4, where slot is the
                        // entry's signed halfword at +28. For entry 13 and slot 2 this is base +
                        // 436.
                        c.A1 = c.A3 << 5;
                        c.V0 = (uint) (short) mem.ReadU16(c.A0 + 28u);
                        c.V0 <<= 2;
                        c.V0 += c.A1;
                        c.V0 += c.T0;
                        c.V0 = mem.ReadU32(c.V0 + 12u);
                        if (c.T1 == c.V0) {
                            c.V0 = (uint) (short) mem.ReadU16(c.A0 + 30u);
                            // A match with the entry's halfword +30 at zero sets S1 bit 64 and
                            // bits 4096 and 256 in +68. It stamps +30 with 0xFFFF, so the entry no
                            // longer passes the zero test while that value stays.
                            if (c.V0 == 0u) {
                                c.V0 = mem.ReadU16(c.A2 + 68u);
                                c.S1 |= 64u;
                                c.V0 |= 4352u;
                                mem.WriteU16(c.A2 + 68u, (ushort) c.V0);
                                mem.WriteU16(c.A0 + 30u, (ushort) c.T2);
                            }
                        }
                    }
                    // A3 counts 13 down to 0, and the loop ends once it turns negative, after all
                    // 14 entries.
                    c.A3 -= 1u;
                    if ((int) c.A3 < 0) {
                        break;
                    }
                    c.A0 -= 32u;
                }
                c.A0 -= 32u;
                goto L3;
            }
            // Reached only with bit 4096 of +68 set.
            c.V1 = (uint) (short) mem.ReadU16(c.A0 + 122u);
            if (c.V1 == c.V0) {
                c.S1 |= 32u;
                c.RA = 2147871488u;
                func_80063CCC(c, m);
            }
        // From here on, bit 4096 of +68 bypasses all input and scroll handling, and only S1 bit 32
        // is carried to L18.
        L3:
            c.A1 = mem.ReadU32(c.GP + 1552u);
            c.A0 = mem.ReadU16(c.A1 + 68u);
            c.V0 = c.A0 & 4096u;
            if (c.V0 != 0u) {
                c.V0 = c.S1 & 32u;
                goto L18;
            }
            c.V0 = c.S1 & 32u;
            // Drops S2 when its bit, 262144 or 524288, is also set in the word at +100, so that
            // value has no effect this call.
            c.V0 = mem.ReadU32(c.A1 + 100u);
            c.V1 = 786432u;
            c.V0 &= c.V1;
            c.V0 = ~((uint) 0u | c.V0);
            c.S2 &= c.V0;
            // Dispatches on the word at +64: 1 jumps to L4, 2 falls into the list code below, 3
            // jumps to L6, and any other value jumps to L9.
            c.V1 = mem.ReadU32(c.A1 + 64u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.V0 = (uint) (c.V1 < 3u ? 1 : 0);
            } else {
                c.V0 = (uint) (c.V1 < 3u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.V0 = 262144u;
                        goto L4;
                    }
                    c.V0 = 262144u;
                    goto L9;
                }
                c.V0 = 3u;
                if (c.V1 != c.V0) {
                    goto L9;
                }
                goto L6;
            }
            // Mode 2: S0 becomes the word at +160 plus the halfword at +152 divided by the
            // halfword at +72. With +160 = 4, +152 = 32 and +72 = 16, the index is 6.
            c.V1 = (uint) (short) mem.ReadU16(c.A1 + 152u);
            c.V0 = (uint) (short) mem.ReadU16(c.A1 + 72u);
            if (c.V0 != 0u) {
                if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint) ((int) c.V1 / (int) c.V0);
                    c.HI = (uint) ((int) c.V1 % (int) c.V0);
                }
            }
            c.V1 = c.LO;
            c.V0 = mem.ReadU32(c.A1 + 160u);
            c.S0 = c.V0 + c.V1;
            // 262144 clears bit 2048 of +68 and moves the index back by one; a negative result
            // ends the step at L9.
            c.V0 = 262144u;
            if (c.S2 != c.V0) {
                c.V0 = 524288u;
            } else {
                c.V0 = 524288u;
                c.V0 = c.A0 & 63487u;
                c.S0 -= 1u;
                if ((int) c.S0 < 0) {
                    mem.WriteU16(c.A1 + 68u, (ushort) c.V0);
                    goto L9;
                }
                mem.WriteU16(c.A1 + 68u, (ushort) c.V0);
                // The word at +40 points to an array of pointers. The signed halfword each pointer
                // targets is an index k into 24-byte records, whose base is word +8 of the
                // structure at record +8, so k = 2 gives offset 48.
                c.V1 = mem.ReadU32(c.A1 + 40u);
                c.V0 = c.S0 << 2;
                c.V0 += c.V1;
                c.V0 = mem.ReadU32(c.V0 + 0u);
                c.V1 = (uint) (short) mem.ReadU16(c.V0 + 0u);
                c.A0 = mem.ReadU32(c.A1 + 8u);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V1 = mem.ReadU32(c.A0 + 8u);
                c.V0 <<= 3;
                c.S0 = c.V1 + c.V0;
                // A record whose word +20 has bit 8 set blocks the move.
                c.V0 = mem.ReadU32(c.S0 + 20u);
                c.V0 &= 8u;
                if (c.V0 != 0u) {
                    goto L9;
                }
                // If +152 is already zero, the move falls through to L4 with 262144. Otherwise
                // +152 goes back one row height (+72) and S1 bit 64 is set.
                c.V0 = (uint) (short) mem.ReadU16(c.A1 + 152u);
                c.V1 = mem.ReadU16(c.A1 + 152u);
                if (c.V0 == 0u) {
                    c.V0 = 262144u;
                    goto L4;
                }
                c.V0 = 262144u;
                c.V0 = mem.ReadU16(c.A1 + 72u);
                c.S1 |= 64u;
                c.V0 = c.V1 - c.V0;
                mem.WriteU16(c.A1 + 152u, (ushort) c.V0);
                goto L9;
            }
            // 524288 clears bit 2048 of +68 and moves the index forward; the new index must stay
            // below the signed halfword at +132.
            if (c.S2 != c.V0) {
                c.V0 = 262144u;
            } else {
                c.V0 = 262144u;
                c.S0 += 1u;
                c.V0 = (uint) (short) mem.ReadU16(c.A1 + 132u);
                c.V1 = c.A0 & 63487u;
                c.V0 = (uint) ((int) c.S0 < (int) c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    mem.WriteU16(c.A1 + 68u, (ushort) c.V1);
                    goto L9;
                }
                mem.WriteU16(c.A1 + 68u, (ushort) c.V1);
                c.V1 = mem.ReadU32(c.A1 + 40u);
                c.V0 = c.S0 << 2;
                c.V0 += c.V1;
                c.V0 = mem.ReadU32(c.V0 + 0u);
                c.V1 = (uint) (short) mem.ReadU16(c.V0 + 0u);
                c.A0 = mem.ReadU32(c.A1 + 8u);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V1 = mem.ReadU32(c.A0 + 8u);
                c.V0 <<= 3;
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.S0 + 20u);
                c.V0 &= 8u;
                if (c.V0 != 0u) {
                    goto L9;
                }
                c.V1 = (uint) (short) mem.ReadU16(c.A1 + 152u);
                c.V0 = (uint) (short) mem.ReadU16(c.A1 + 72u);
                if (c.V0 != 0u) {
                    if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint) ((int) c.V1 / (int) c.V0);
                        c.HI = (uint) ((int) c.V1 % (int) c.V0);
                    }
                }
                // If the row (+152 / +72) is already +134 - 1, the move falls through to L4;
                // otherwise +152 grows by +72 and S1 bit 64 is set. With +134 = 8, +152 = 112 and
                // +72 = 16, row 7 is the last one, so L4 runs.
                c.V1 = c.LO;
                c.A2 = mem.ReadU16(c.A1 + 152u);
                c.V0 = (uint) (short) mem.ReadU16(c.A1 + 134u);
                c.A0 = mem.ReadU16(c.A1 + 72u);
                c.V0 -= 1u;
                if (c.V1 == c.V0) {
                    c.V0 = c.A2 + c.A0;
                } else {
                    c.V0 = c.A2 + c.A0;
                    c.S1 |= 64u;
                    mem.WriteU16(c.A1 + 152u, (ushort) c.V0);
                    goto L9;
                }
                c.V0 = 262144u;
            }
        // Mode 1, and mode 2 at an edge, come here. 262144 sets S1 bit 2; 524288 sets bit 1 and
        // clears bit 4. Both then test S2 against the word at 2148466688+6440, and any other value
        // goes to L9.
        L4:
            if (c.S2 != c.V0) {
                c.V0 = 524288u;
            } else {
                c.V0 = 524288u;
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 + 6440u);
                c.S1 |= 2u;
                goto L5;
            }
            if (c.S2 != c.V0) {
                c.V1 = 4294967291u;
                goto L9;
            }
            c.V1 = 4294967291u;
            c.S1 |= 1u;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 + 6440u);
            c.S1 &= c.V1;
        // S1 bit 16 is set when S2 also appears in that word.
        L5:
            c.V0 &= c.S2;
            if (c.V0 == 0u) {
                goto L9;
            }
            c.S1 |= 16u;
            goto L9;
        // Mode 3: the word at +48 points to a current index (+0) and a count (+4). The word at +52
        // points to 12-byte entries, so T0 = base + index*12; index 3 gives base + 36.
        L6:
            c.A3 = mem.ReadU32(c.A1 + 48u);
            c.A0 = mem.ReadU32(c.A1 + 52u);
            c.A2 = mem.ReadU32(c.A3 + 0u);
            c.V1 = mem.ReadU32(c.A3 + 4u);
            c.V0 = c.A2 << 1;
            c.V0 += c.A2;
            c.V0 <<= 2;
            // With fewer than two entries the index is left alone, and only the entry's own value
            // below can change.
            c.V1 = (uint) ((int) c.V1 < 2 ? 1 : 0);
            if (c.V1 != 0u) {
                c.T0 = c.A0 + c.V0;
            } else {
                c.T0 = c.A0 + c.V0;
                c.V0 = 262144u;
                // 262144 with an index above zero moves +94 back by (this entry's +6 minus the
                // previous entry's +6) times +72, sets S1 bit 64 and decrements the index.
                if (c.S2 == c.V0 && (int) c.A2 > 0) {
                    c.V0 = (uint) (short) mem.ReadU16(c.T0 + 6u);
                    c.V1 = (uint) (short) mem.ReadU16(c.T0 - 6u);
                    c.A0 = (uint) (short) mem.ReadU16(c.A1 + 72u);
                    c.V0 -= c.V1;
                    long stepBack = (long) (int) c.V0 * (long) (int) c.A0;
                    c.LO = (uint) (stepBack >> 0);
                    c.HI = (uint) (stepBack >> 32);
                    c.V0 = mem.ReadU16(c.A1 + 94u);
                    c.T3 = c.LO;
                    c.V0 -= c.T3;
                    mem.WriteU16(c.A1 + 94u, (ushort) c.V0);
                    c.V0 = mem.ReadU32(c.A3 + 0u);
                    c.S1 |= 64u;
                    c.V0 -= 1u;
                } else {
                    c.V0 = 524288u;
                    if (c.S2 != c.V0) {
                        c.V0 = 65536u;
                        goto L7;
                    }
                    c.V0 = 65536u;
                    // 524288 with an index below count - 1 moves +94 forward by (next entry's +6
                    // minus this entry's +6) times +72, sets S1 bit 64 and increments the index.
                    c.V0 = mem.ReadU32(c.A3 + 4u);
                    c.V1 = mem.ReadU32(c.A3 + 0u);
                    c.V0 -= 1u;
                    c.V1 = (uint) ((int) c.V1 < (int) c.V0 ? 1 : 0);
                    if (c.V1 == 0u) {
                        c.V0 = 65536u;
                        goto L7;
                    }
                    c.V0 = 65536u;
                    c.V1 = mem.ReadU32(c.GP + 1552u);
                    c.V0 = (uint) (short) mem.ReadU16(c.T0 + 18u);
                    c.A0 = (uint) (short) mem.ReadU16(c.T0 + 6u);
                    c.A1 = (uint) (short) mem.ReadU16(c.V1 + 72u);
                    c.V0 -= c.A0;
                    long stepForward = (long) (int) c.V0 * (long) (int) c.A1;
                    c.LO = (uint) (stepForward >> 0);
                    c.HI = (uint) (stepForward >> 32);
                    c.V0 = mem.ReadU16(c.V1 + 94u);
                    c.T3 = c.LO;
                    c.V0 += c.T3;
                    mem.WriteU16(c.V1 + 94u, (ushort) c.V0);
                    c.V0 = mem.ReadU32(c.A3 + 0u);
                    c.S1 |= 64u;
                    c.V0 += 1u;
                }
                // Writes back the index changed by either branch.
                mem.WriteU32(c.A3 + 0u, c.V0);
            }
            c.V0 = 65536u;
        // 65536 and 131072 step the halfword at T0+0 by one, within 0 to the entry's halfword +8
        // minus 1, so +8 = 3 allows 0, 1 and 2. T0 still refers to the entry chosen before any
        // index change above.
        L7:
            if (c.S2 != c.V0) {
                c.V0 = 131072u;
            } else {
                c.V0 = 131072u;
                c.V0 = (uint) (short) mem.ReadU16(c.T0 + 0u);
                c.V1 = mem.ReadU16(c.T0 + 0u);
                if ((int) c.V0 <= 0) {
                    c.V0 = c.V1 - 1u;
                    goto L9;
                }
                c.V0 = c.V1 - 1u;
                c.S1 |= 64u;
                goto L8;
            }
            if (c.S2 != c.V0) {
                goto L9;
            }
            c.V0 = (uint) (short) mem.ReadU16(c.T0 + 8u);
            c.V1 = (uint) (short) mem.ReadU16(c.T0 + 0u);
            c.V0 -= 1u;
            c.V1 = (uint) ((int) c.V1 < (int) c.V0 ? 1 : 0);
            c.V0 = mem.ReadU16(c.T0 + 0u);
            if (c.V1 == 0u) {
                c.V0 = c.V0 + 1u;
                goto L9;
            }
            c.V0 = c.V0 + 1u;
            c.S1 |= 64u;
        L8:
            mem.WriteU16(c.T0 + 0u, (ushort) c.V0);
        }
    // Scroll handling follows. Bit 4096 of +68 bypasses it again and leaves only the S1 bit 32
    // check.
    L9:
        c.A2 = mem.ReadU32(c.GP + 1552u);
        c.V0 = mem.ReadU16(c.A2 + 68u);
        c.V0 &= 4096u;
        if (c.V0 != 0u) {
            c.V0 = c.S1 & 32u;
        } else {
            c.V0 = c.S1 & 32u;
            // S1 bit 1 runs the branch that scans ahead and raises the target +94; bit 2 runs the
            // branch further down that lowers it. Bit 1 is checked first.
            c.V0 = c.S1 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S1 & 2u;
            } else {
                c.V0 = c.S1 & 2u;
                // T0 = (+132 - +134) * +72 is the cap on the target +94. For example, +132 = 20,
                // +134 = 8 and +72 = 16 give 192.
                c.V1 = (uint) (short) mem.ReadU16(c.A2 + 132u);
                c.V0 = (uint) (short) mem.ReadU16(c.A2 + 134u);
                c.A0 = (uint) (short) mem.ReadU16(c.A2 + 72u);
                c.V1 -= c.V0;
                long visibleSpan = (long) (int) c.V1 * (long) (int) c.A0;
                c.LO = (uint) (visibleSpan >> 0);
                c.HI = (uint) (visibleSpan >> 32);
                c.A1 = (uint) (short) mem.ReadU16(c.A2 + 94u);
                c.V0 = (uint) (short) mem.ReadU16(c.A2 + 92u);
                c.V0 = (uint) ((int) c.V0 < (int) c.A1 ? 1 : 0);
                c.T0 = c.LO;
                // The scan starts one entry past +160, or two entries past it when +92 is still
                // below +94.
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.A2 + 160u);
                    c.A3 = c.V0 + 2u;
                } else {
                    c.V0 = mem.ReadU32(c.A2 + 160u);
                    c.A3 = c.V0 + 1u;
                }
                c.V0 = mem.ReadU32(c.GP + 1552u);
                // Walks up to +134 entries of the pointer list at +40, starting at A3, and reads
                // the first signed halfword of each entry.
                c.S0 = (uint) (short) mem.ReadU16(c.V0 + 134u);
                if ((int) c.S0 > 0) {
                    c.A2 = uint.MaxValue;
                    c.T1 = 524288u;
                    c.A0 = c.V0;
                    c.V1 = mem.ReadU32(c.V0 + 40u);
                    c.V0 = c.A3 << 2;
                    c.A1 = c.V0 + c.V1;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A1 + 0u);
                        c.V1 = (uint) (short) mem.ReadU16(c.V0 + 0u);
                        // A value of -1 stops the walk. It sets S1 bit 32 only when S1 has bit 4
                        // or 8, +70 is -1, and +156 shifted right by 12 is at least T0.
                        if (c.V1 != c.A2) {
                            c.V0 = c.S1 & 12u;
                        } else {
                            c.V0 = c.S1 & 12u;
                            if (c.V0 == 0u) {
                                goto L10;
                            }
                            c.V0 = (uint) (short) mem.ReadU16(c.A0 + 70u);
                            if (c.V0 != c.V1) {
                                goto L10;
                            }
                            c.V0 = mem.ReadU32(c.A0 + 156u);
                            c.V0 = (uint) ((int) c.V0 >> 12);
                            c.V0 = (uint) ((int) c.V0 < (int) c.T0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                goto L10;
                            }
                            c.S1 |= 32u;
                            goto L10;
                        }
                        // A value of 0 stops the walk and sets bit 524288 in +100. With S1 bit 16
                        // set, +160 becomes A3, and +92 and +94 both get the product of +160 and
                        // +72 taken before +160 is overwritten.
                        if (c.V1 == 0u) {
                            c.V0 = mem.ReadU32(c.A0 + 100u);
                            c.V0 |= c.T1;
                            mem.WriteU32(c.A0 + 100u, c.V0);
                            c.V0 = c.S1 & 16u;
                            if (c.V0 == 0u) {
                                goto L10;
                            }
                            c.V1 = (uint) (short) mem.ReadU16(c.A0 + 72u);
                            c.V0 = mem.ReadU32(c.A0 + 160u);
                            long rowOffset = (long) (int) c.V0 * (long) (int) c.V1;
                            c.LO = (uint) (rowOffset >> 0);
                            c.HI = (uint) (rowOffset >> 32);
                            mem.WriteU32(c.A0 + 160u, c.A3);
                            c.V0 = c.LO;
                            mem.WriteU16(c.A0 + 92u, (ushort) c.V0);
                            mem.WriteU16(c.A0 + 94u, (ushort) c.V0);
                            goto L10;
                        }
                        c.A1 += 4u;
                        c.S0 -= 1u;
                        if ((int) c.S0 <= 0) {
                            break;
                        }
                        c.A3 += 1u;
                    }
                    c.A3 += 1u;
                }
            L10:
                if (c.S0 != 0u) {
                    c.V0 = c.S1 & 8u;
                    goto L12;
                }
                c.V0 = c.S1 & 8u;
                // With S1 bit 8, the target is (+156 >> 12) minus +72 * +134, floored at zero. For
                // example, +156 = 409600 gives 100, and 100 - 16*8 is negative, so the target
                // becomes 0.
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.GP + 1552u);
                    c.A0 = (uint) (short) mem.ReadU16(c.V0 + 72u);
                    c.V1 = (uint) (short) mem.ReadU16(c.V0 + 134u);
                    long tailOffset = (long) (int) c.A0 * (long) (int) c.V1;
                    c.LO = (uint) (tailOffset >> 0);
                    c.HI = (uint) (tailOffset >> 32);
                    c.V0 = mem.ReadU32(c.V0 + 156u);
                    c.A2 = (uint) ((int) c.V0 >> 12);
                    c.T3 = c.LO;
                    c.A2 -= c.T3;
                    if ((int) c.A2 >= 0) {
                        c.V0 = c.A2 << 16;
                        goto L11;
                    }
                    c.V0 = c.A2 << 16;
                    c.A2 = 0u;
                } else {
                    // Without bit 8, the target is one row height past the current +94, and S1 bit
                    // 64 is set.
                    c.V0 = mem.ReadU32(c.GP + 1552u);
                    c.V1 = (uint) (short) mem.ReadU16(c.V0 + 94u);
                    c.V0 = (uint) (short) mem.ReadU16(c.V0 + 72u);
                    c.S1 |= 64u;
                    c.A2 = c.V1 + c.V0;
                }
                c.V0 = c.A2 << 16;
            // The target is sign-extended from 16 bits and capped at T0 before it is stored in
            // +94.
            L11:
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V1 = mem.ReadU32(c.GP + 1552u);
                c.V0 = (uint) ((int) c.T0 < (int) c.V0 ? 1 : 0);
                if (c.V0 == 0u) {
                    mem.WriteU16(c.V1 + 94u, (ushort) c.A2);
                    goto L12;
                }
                mem.WriteU16(c.V1 + 94u, (ushort) c.A2);
                mem.WriteU16(c.V1 + 94u, (ushort) c.T0);
                goto L12;
            }
            // S1 bit 2 does nothing while +160 is zero.
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.A2 + 160u);
                if (c.V0 == 0u) {
                    c.V0 = c.V0 << 2;
                } else {
                    c.V0 = c.V0 << 2;
                    // The entry at +160 decides the outcome. A nonzero first halfword lowers +94
                    // by one row; zero is handled just below, and only when S1 bit 16 is set.
                    c.V1 = mem.ReadU32(c.A2 + 40u);
                    c.V0 += c.V1;
                    c.V0 = mem.ReadU32(c.V0 + 0u);
                    c.V0 = (uint) (short) mem.ReadU16(c.V0 + 0u);
                    if (c.V0 != 0u) {
                        c.V0 = c.S1 & 16u;
                    } else {
                        c.V0 = c.S1 & 16u;
                        if (c.V0 == 0u) {
                            c.V1 = 262144u;
                            goto L12;
                        }
                        c.V1 = 262144u;
                        // Sets bit 262144 in +100 and counts A3 down from +160 - 1 before reading
                        // the entry at A3.
                        c.V0 = mem.ReadU32(c.A2 + 160u);
                        c.A3 = c.V0 - 1u;
                        c.V0 = mem.ReadU32(c.A2 + 100u);
                        c.V0 |= c.V1;
                        if ((int) c.A3 <= 0) {
                            mem.WriteU32(c.A2 + 100u, c.V0);
                        } else {
                            mem.WriteU32(c.A2 + 100u, c.V0);
                            c.A3 -= 1u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                if ((int) c.A3 <= 0) {
                                    break;
                                }
                                c.A3 -= 1u;
                            }
                            c.A3 -= 1u;
                            c.A3 += 1u;
                        }
                        // If that entry's first halfword is zero, +160 becomes A3, and +92 and +94
                        // get +160 * +72 computed from the value before the write.
                        c.A0 = mem.ReadU32(c.GP + 1552u);
                        c.V1 = mem.ReadU32(c.A0 + 40u);
                        c.V0 = c.A3 << 2;
                        c.V0 += c.V1;
                        c.V0 = mem.ReadU32(c.V0 + 0u);
                        c.V0 = (uint) (short) mem.ReadU16(c.V0 + 0u);
                        if (c.V0 != 0u) {
                            goto L12;
                        }
                        c.V1 = (uint) (short) mem.ReadU16(c.A0 + 72u);
                        c.V0 = mem.ReadU32(c.A0 + 160u);
                        long pageOffset = (long) (int) c.V0 * (long) (int) c.V1;
                        c.LO = (uint) (pageOffset >> 0);
                        c.HI = (uint) (pageOffset >> 32);
                        mem.WriteU32(c.A0 + 160u, c.A3);
                        c.V0 = c.LO;
                        mem.WriteU16(c.A0 + 92u, (ushort) c.V0);
                        mem.WriteU16(c.A0 + 94u, (ushort) c.V0);
                        goto L12;
                    }
                    // +94 drops by one row height, a negative 16-bit result is clamped to 0, and
                    // S1 bit 64 is set in both cases.
                    c.V0 = mem.ReadU16(c.A2 + 94u);
                    c.V1 = mem.ReadU16(c.A2 + 72u);
                    c.V0 -= c.V1;
                    mem.WriteU16(c.A2 + 94u, (ushort) c.V0);
                    c.V0 = c.V0 << 16;
                    if ((int) c.V0 >= 0) {
                        c.S1 |= 64u;
                    } else {
                        c.S1 |= 64u;
                        mem.WriteU16(c.A2 + 94u, (ushort) 0u);
                    }
                }
            }
        // Eases +92 toward +94. Gaps of 5 or more move by a quarter of the gap, and smaller gaps
        // move by 1. A gap of 40 steps 10, and a gap of 3 steps 1.
        L12:
            c.A1 = mem.ReadU32(c.GP + 1552u);
            c.V1 = (uint) (short) mem.ReadU16(c.A1 + 94u);
            c.V0 = (uint) (short) mem.ReadU16(c.A1 + 92u);
            c.A2 = c.V1 - c.V0;
            if (c.A2 == 0u) {
                c.V0 = (uint) ((int) c.A2 >> 31);
            } else {
                c.V0 = (uint) ((int) c.A2 >> 31);
                c.A0 = c.A2 ^ c.V0;
                // S1 bit 128 marks a gap larger than one row height; it makes the selection stage
                // below skip to L17.
                c.V1 = (uint) (short) mem.ReadU16(c.A1 + 72u);
                c.S0 = c.A0 - c.V0;
                c.V1 = (uint) ((int) c.V1 < (int) c.S0 ? 1 : 0);
                if (c.V1 == 0u) {
                    c.V0 = (uint) ((int) c.S0 < 5 ? 1 : 0);
                } else {
                    c.V0 = (uint) ((int) c.S0 < 5 ? 1 : 0);
                    c.S1 |= 128u;
                }
                if (c.V0 == 0u) {
                    // This is an arithmetic shift, so negative gaps round toward minus infinity:
                    // -7 steps by -2.
                    c.A2 = (uint) ((int) c.A2 >> 2);
                } else {
                    if ((int) c.A2 <= 0) {
                        c.V0 = uint.MaxValue;
                    } else {
                        c.V0 = uint.MaxValue;
                        c.V0 = 1u;
                    }
                    c.A2 = c.V0;
                }
                // The new +92 is sign-extended from 16 bits and divided by +72 to give the row
                // stored in +160; +92 = 37 with +72 = 16 gives 2.
                c.A1 = mem.ReadU32(c.GP + 1552u);
                c.V1 = mem.ReadU16(c.A1 + 92u);
                c.A0 = (uint) (short) mem.ReadU16(c.A1 + 72u);
                c.V1 += c.A2;
                c.V0 = c.V1 << 16;
                c.V0 = (uint) ((int) c.V0 >> 16);
                if (c.A0 != 0u) {
                    if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint) ((int) c.V0 / (int) c.A0);
                        c.HI = (uint) ((int) c.V0 % (int) c.A0);
                    }
                }
                c.V0 = c.LO;
                mem.WriteU16(c.A1 + 92u, (ushort) c.V1);
                mem.WriteU32(c.A1 + 160u, c.V0);
            }
            // A nonzero word at +8 enables the selection stage. func_80062A98 is called and its V0
            // is kept in S3, and a zero result skips to L17.
            c.V0 = mem.ReadU32(c.GP + 1552u);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            if (c.V0 == 0u) {
                c.V0 = c.S1 & 64u;
            } else {
                c.V0 = c.S1 & 64u;
                c.RA = 2147873132u;
                func_80062A98(c, m);
                c.S3 = c.V0;
                if (c.S3 == 0u) {
                    c.V0 = c.S1 & 128u;
                } else {
                    c.V0 = c.S1 & 128u;
                    if (c.V0 != 0u) {
                        c.V0 = c.S1 & 64u;
                        goto L17;
                    }
                    c.V0 = c.S1 & 64u;
                    c.A1 = mem.ReadU32(c.GP + 1552u);
                    // Mode 2 continues only when the word at +12 is nonzero. S0 keeps that word as
                    // the record whose +4, +8 and +12 handler words and +20 flags are used below.
                    c.V1 = mem.ReadU32(c.A1 + 64u);
                    c.V0 = 2u;
                    if (c.V1 != c.V0) {
                        c.V0 = 3u;
                    } else {
                        c.V0 = 3u;
                        c.S0 = mem.ReadU32(c.A1 + 12u);
                        if (c.S0 == 0u) {
                            c.V0 = 2148401152u;
                        } else {
                            // Copies the word at 2148401152-24900 to 2148466688-3120 and sets bit
                            // 1 of the word at GP+1536.
                            c.V0 = 2148401152u;
                            c.V1 = mem.ReadU32(c.V0 - 24900u);
                            c.V0 = 2148466688u;
                            mem.WriteU32(c.V0 - 3120u, c.V1);
                            c.V0 = mem.ReadU32(c.GP + 1536u);
                            c.V1 = (uint) (short) mem.ReadU16(c.A1 + 122u);
                            c.V0 |= 1u;
                            c.V1 = (uint) ((int) c.V1 < 65 ? 1 : 0);
                            mem.WriteU32(c.GP + 1536u, c.V0);
                            // When +122 is 65 or more, checks entry 5 of the 32-byte table
                            // (offsets 160 to 191). If its slot word matches GP+1084 and its +30
                            // halfword is zero, that halfword becomes 0xFFFF and bit 2048 is set
                            // in +68.
                            if (c.V1 != 0u) {
                                c.V0 = 2148335616u;
                            } else {
                                c.V0 = 2148335616u;
                                c.A0 = c.V0 - 8852u;
                                c.V0 = (uint) (short) mem.ReadU16(c.A0 + 188u);
                                c.V1 = mem.ReadU32(c.GP + 1084u);
                                c.V0 <<= 2;
                                c.V0 += c.A0;
                                c.V0 = mem.ReadU32(c.V0 + 172u);
                                if (c.V1 == c.V0) {
                                    c.V0 = (uint) (short) mem.ReadU16(c.A0 + 190u);
                                    if (c.V0 != 0u) {
                                        c.V0 = uint.MaxValue;
                                    } else {
                                        c.V0 = uint.MaxValue;
                                        mem.WriteU16(c.A0 + 190u, (ushort) c.V0);
                                        c.V0 = mem.ReadU16(c.A1 + 68u);
                                        c.V0 |= 2048u;
                                        mem.WriteU16(c.A1 + 68u, (ushort) c.V0);
                                    }
                                }
                            }
                            // With bit 2048 of +68 set and +122 equal to 128, the bit is cleared
                            // and the record's flags act. Every other case goes to L14.
                            c.A0 = mem.ReadU32(c.GP + 1552u);
                            c.A1 = mem.ReadU16(c.A0 + 68u);
                            c.V0 = c.A1 & 2048u;
                            if (c.V0 == 0u) {
                                c.V0 = 128u;
                            } else {
                                c.V0 = 128u;
                                c.V1 = (uint) (short) mem.ReadU16(c.A0 + 122u);
                                if (c.V1 != c.V0) {
                                    c.V0 = 196608u;
                                    goto L14;
                                }
                                c.V0 = 196608u;
                                c.V0 = c.A1 & 63487u;
                                mem.WriteU16(c.A0 + 68u, (ushort) c.V0);
                                // With flag 4 in record +20, func_80066E28 is called with 57 when
                                // bit 2097152 is set and 73 when it is clear, and that bit is then
                                // flipped.
                                c.V1 = mem.ReadU32(c.S0 + 20u);
                                c.V0 = c.V1 & 4u;
                                if (c.V0 == 0u) {
                                    c.V0 = 2097152u;
                                } else {
                                    c.V0 = 2097152u;
                                    c.V0 = c.V1 & c.V0;
                                    if (c.V0 == 0u) {
                                        c.A0 = 57u;
                                    } else {
                                        c.A0 = 57u;
                                        mem.WriteU32(c.SP + 16u, 0u);
                                        goto L13;
                                    }
                                    mem.WriteU32(c.SP + 16u, 0u);
                                    c.A0 = 73u;
                                L13:
                                    c.A1 = 0u;
                                    c.A2 = c.A1;
                                    c.A3 = c.A1;
                                    c.RA = 2147873420u;
                                    func_80066E28(c, m);
                                    c.V0 = mem.ReadU32(c.S0 + 20u);
                                    c.V1 = 2097152u;
                                    c.V0 ^= c.V1;
                                    mem.WriteU32(c.S0 + 20u, c.V0);
                                    goto L15;
                                }
                                // Without flag 4, the handler address at record +4 is called if it
                                // is nonzero.
                                c.V1 = mem.ReadU32(c.S0 + 4u);
                                if (c.V1 == 0u) {
                                    goto L15;
                                }
                                c.RA = 2147873464u;
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                                goto L15;
                            }
                            c.V0 = 196608u;
                        // When S2 is 65536 or 131072, the handler at record +8 or +12 respectively
                        // is called if nonzero. S1 bit 64 is then set unless record +20 has bit
                        // 16.
                        L14:
                            c.V0 = c.S2 & c.V0;
                            if (c.V0 == 0u) {
                                c.V0 = 65536u;
                            } else {
                                c.V0 = 65536u;
                                if (c.S2 == c.V0) {
                                    c.V0 = mem.ReadU32(c.S0 + 8u);
                                } else {
                                    c.V0 = mem.ReadU32(c.S0 + 12u);
                                }
                                if (c.V0 != 0u) {
                                    c.RA = 2147873532u;
                                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                }
                                c.V0 = mem.ReadU32(c.S0 + 20u);
                                c.V0 &= 16u;
                                if (c.V0 == 0u) {
                                    c.S1 |= 64u;
                                }
                            }
                        // Calls func_80061D88 with A0 = -1, then func_80062040, saving +132 in S0
                        // before the second call so that a change can be detected.
                        L15:
                            c.A0 = uint.MaxValue;
                            c.RA = 2147873564u;
                            func_80061D88(c, m);
                            c.V0 = mem.ReadU32(c.GP + 1552u);
                            c.S0 = (uint) (short) mem.ReadU16(c.V0 + 132u);
                            c.RA = 2147873584u;
                            func_80062040(c, m);
                            c.V1 = mem.ReadU32(c.GP + 1552u);
                            c.V0 = (uint) (short) mem.ReadU16(c.V1 + 132u);
                            // If +132 changed, +12 is cleared and func_800629DC is called with the
                            // halfword at S3 in A0. The old +150 and the low half of +160 are kept
                            // in S2 and S3.
                            if (c.S0 == c.V0) {
                                c.V0 = c.S1 & 64u;
                                goto L17;
                            }
                            c.V0 = c.S1 & 64u;
                            mem.WriteU32(c.V1 + 12u, 0u);
                            c.A0 = (uint) (short) mem.ReadU16(c.S3 + 0u);
                            c.S2 = mem.ReadU16(c.V1 + 150u);
                            c.S3 = mem.ReadU16(c.V1 + 160u);
                            c.RA = 2147873632u;
                            func_800629DC(c, m);
                            c.A1 = mem.ReadU32(c.GP + 1552u);
                            // Nothing more is done when +150 did not change, or when +160 still
                            // matches its saved low half; the second case also writes the old +150
                            // back.
                            c.V0 = c.S2 << 16;
                            c.V1 = (uint) (short) mem.ReadU16(c.A1 + 150u);
                            c.V0 = (uint) ((int) c.V0 >> 16);
                            if (c.V1 == c.V0) {
                                c.S0 = c.V1 - c.V0;
                                goto L16;
                            }
                            c.S0 = c.V1 - c.V0;
                            c.V0 = c.S3 << 16;
                            c.V1 = mem.ReadU32(c.A1 + 160u);
                            c.V0 = (uint) ((int) c.V0 >> 16);
                            if (c.V0 == c.V1) {
                                mem.WriteU16(c.A1 + 150u, (ushort) c.S2);
                                goto L16;
                            }
                            mem.WriteU16(c.A1 + 150u, (ushort) c.S2);
                            // Otherwise +150 is restored, +92 shifts by the change in +150, and
                            // +160 shifts by that change divided by +72. A change of 32 with +72 =
                            // 16 moves +160 by two.
                            c.V1 = (uint) (short) mem.ReadU16(c.A1 + 72u);
                            if (c.V1 != 0u) {
                                if (c.S0 == 2147483648u && c.V1 == uint.MaxValue) {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                } else {
                                    c.LO = (uint) ((int) c.S0 / (int) c.V1);
                                    c.HI = (uint) ((int) c.S0 % (int) c.V1);
                                }
                            }
                            c.V1 = c.LO;
                            c.V0 = mem.ReadU16(c.A1 + 92u);
                            c.A0 = mem.ReadU32(c.A1 + 160u);
                            c.V0 += c.S0;
                            mem.WriteU16(c.A1 + 92u, (ushort) c.V0);
                            // If fewer than +134 entries remain after +160, +160 is pulled back to
                            // +132 - +134, floored at zero. +92 is set to that value times +72,
                            // and +150 takes the halfword at +152.
                            c.V0 = (uint) (short) mem.ReadU16(c.A1 + 132u);
                            c.A0 += c.V1;
                            c.V1 = (uint) (short) mem.ReadU16(c.A1 + 134u);
                            c.V0 -= c.A0;
                            c.V0 = (uint) ((int) c.V0 < (int) c.V1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                mem.WriteU32(c.A1 + 160u, c.A0);
                                goto L16;
                            }
                            mem.WriteU32(c.A1 + 160u, c.A0);
                            c.V0 = (uint) (short) mem.ReadU16(c.A1 + 132u);
                            c.A0 = mem.ReadU16(c.A1 + 152u);
                            c.V1 = c.V0 - c.V1;
                            if ((int) c.V1 >= 0) {
                                mem.WriteU16(c.A1 + 150u, (ushort) c.A0);
                            } else {
                                mem.WriteU16(c.A1 + 150u, (ushort) c.A0);
                                c.V1 = 0u;
                            }
                            c.V0 = (uint) (short) mem.ReadU16(c.A1 + 72u);
                            long scrollTarget = (long) (int) c.V1 * (long) (int) c.V0;
                            c.LO = (uint) (scrollTarget >> 0);
                            c.HI = (uint) (scrollTarget >> 32);
                            mem.WriteU32(c.A1 + 160u, c.V1);
                            c.T3 = c.LO;
                            mem.WriteU16(c.A1 + 92u, (ushort) c.T3);
                            goto L16;
                        }
                        c.V0 = 3u;
                    }
                    // Mode 3 performs the same copy and GP+1536 update, then requires entry 5's
                    // slot word to match GP+1084 and its +30 halfword to be zero.
                    if (c.V1 != c.V0) {
                        c.V0 = c.S1 & 64u;
                        goto L17;
                    }
                    c.V0 = c.S1 & 64u;
                    c.V1 = 2148401152u;
                    c.V0 = 2148335616u;
                    c.A2 = c.V0 - 8852u;
                    c.A0 = mem.ReadU32(c.V1 - 24900u);
                    c.V1 = (uint) (short) mem.ReadU16(c.A2 + 188u);
                    c.V0 = 2148466688u;
                    c.V1 <<= 2;
                    c.V1 += c.A2;
                    mem.WriteU32(c.V0 - 3120u, c.A0);
                    c.V0 = mem.ReadU32(c.GP + 1536u);
                    c.A0 = mem.ReadU32(c.GP + 1084u);
                    c.V1 = mem.ReadU32(c.V1 + 172u);
                    c.V0 |= 1u;
                    mem.WriteU32(c.GP + 1536u, c.V0);
                    if (c.A0 != c.V1) {
                        c.V0 = c.S1 & 64u;
                        goto L17;
                    }
                    c.V0 = c.S1 & 64u;
                    c.V0 = (uint) (short) mem.ReadU16(c.A2 + 190u);
                    if (c.V0 != 0u) {
                        c.V0 = c.S1 & 64u;
                        goto L17;
                    }
                    c.V0 = c.S1 & 64u;
                    // If word +24 of the structure at +8 is nonzero, +190 is stamped 0xFFFF and
                    // that handler is called with the current index in A0 and the entry's first
                    // halfword in A1.
                    c.V0 = mem.ReadU32(c.A1 + 8u);
                    c.V0 = mem.ReadU32(c.V0 + 24u);
                    if (c.V0 == 0u) {
                        c.V0 = uint.MaxValue;
                    } else {
                        c.V0 = uint.MaxValue;
                        mem.WriteU16(c.A2 + 190u, (ushort) c.V0);
                        c.V0 = mem.ReadU32(c.A1 + 48u);
                        c.S0 = mem.ReadU32(c.V0 + 0u);
                        c.V1 = mem.ReadU32(c.A1 + 52u);
                        c.V0 = c.S0 << 1;
                        c.V0 += c.S0;
                        c.V0 <<= 2;
                        c.V0 += c.V1;
                        c.V1 = mem.ReadU32(c.A1 + 8u);
                        c.A1 = (uint) (short) mem.ReadU16(c.V0 + 0u);
                        c.V0 = mem.ReadU32(c.V1 + 24u);
                        c.A0 = c.S0;
                        c.RA = 2147873964u;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.V1 = 1u;
                        // A result of 1 sets S1 bit 32; any other result calls func_80066E28 with
                        // 111.
                        if (c.V0 != c.V1) {
                            c.A0 = 111u;
                        } else {
                            c.A0 = 111u;
                            c.S1 |= 32u;
                            goto L16;
                        }
                        mem.WriteU32(c.SP + 16u, 0u);
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        c.RA = 2147874004u;
                        func_80066E28(c, m);
                    }
                }
            L16:
                c.V0 = c.S1 & 64u;
            }
        // With S1 bit 64, func_80066E28 is called with 57, zero in A1 to A3 and zero in the stack
        // word at +16, and its V0 is stored at GP+1524.
        L17:
            if (c.V0 == 0u) {
                c.A0 = 57u;
            } else {
                c.A0 = 57u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                mem.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147874036u;
                func_80066E28(c, m);
                mem.WriteU32(c.GP + 1524u, c.V0);
            }
            c.V0 = c.S1 & 32u;
        }
    // With S1 bit 32, func_8006226C is called with A0 = 1.
    L18:
        if (c.V0 != 0u) {
            c.A0 = 1u;
            c.RA = 2147874060u;
            func_8006226C(c, m);
        }
    // Every path ends here, including the early exit after the handler, and restores the registers
    // saved in the 48-byte frame.
    L19:
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP += 48u;
    }
}
