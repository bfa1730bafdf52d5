/*
 * Fills a batch of 40-byte slots in a ring buffer, working on the emulated MIPS registers in
 * CpuContext and on memory through PSMemory. A0 points at a control record, A1 at an optional base
 * vector, A2 at an optional second base vector, and A3 at optional per-axis spreads. The fifth
 * argument, read from the caller's stack, is the slot count. An optional two-phase countdown in
 * the record can suppress a call. Otherwise each slot gets a ranged word at +0x20, a jittered
 * first vector from the A1 base, and a second vector taken from A2 or from a per-type random
 * pattern. Every random value comes from the one seed word at GP+0x3FC, so the number and order of
 * draws fix all later random output.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80053CC0(CpuContext c, IMemory m) {
        // The cast needs the concrete PSMemory type; any other IMemory implementation makes it
        // throw InvalidCastException before anything is written.
        PSMemory im = (PSMemory) m;
        // Opens a 0x50-byte frame. S0–S7, FP and RA are stored in it here and restored at the
        // shared exit, so callers on that path see their saved registers unchanged even though the
        // body reuses all of them.
        c.SP -= 0x50;
        im.WriteU32(c.SP + 0x34, c.S3);
        // Arguments are moved into saved registers because the argument registers do not survive
        // the func_800A43B8 calls made later: S3 holds the control record, S6 the base vector and
        // S7 the second base vector.
        c.S3 = c.A0;
        im.WriteU32(c.SP + 0x40, c.S6);
        c.S6 = c.A1;
        im.WriteU32(c.SP + 0x44, c.S7);
        c.S7 = c.A2;
        im.WriteU32(c.SP + 0x3C, c.S5);
        // The fifth argument sits 0x10 above the caller's SP, which is SP+0x60 once this frame is
        // open. It gives the number of slots to fill, and zero means the record's own count is
        // used.
        c.S5 = im.ReadU32(c.SP + 0x60);
        im.WriteU32(c.SP + 0x4C, c.RA);
        im.WriteU32(c.SP + 0x48, c.FP);
        im.WriteU32(c.SP + 0x38, c.S4);
        im.WriteU32(c.SP + 0x30, c.S2);
        im.WriteU32(c.SP + 0x2C, c.S1);
        im.WriteU32(c.SP + 0x28, c.S0);
        // The record's flag halfword at +0 drives most choices here. Bit 0x20 disables the record,
        // 0x1 marks the active countdown phase, 0x2 and 0x4 select pointer and axis variants, and
        // 0x80 protects occupied slots.
        c.V0 = im.ReadU16(c.S3 + 0);
        c.T0 = c.S3 + 0x30;
        // This keeps a pointer to the sub-block at record+0x30 in the frame, and it is reloaded
        // from there each time it is needed. Byte 0 of the sub-block is the type used for the jump
        // table and the type-7 check, and byte 2 turns on the countdown.
        im.WriteU32(c.SP + 0x18, c.T0);
        // S2 is the pool descriptor. Its fields read below are +0x2 flags, +0x18 capacity, +0x1A
        // (must be nonzero), +0x1C/+0x1E the lower and upper bound for the +0x20 word, +0x20 the
        // slot array base and +0x34 the next slot index.
        c.S2 = im.ReadU32(c.S3 + 0x40);
        // S4 is the pointer at record+0xC. It supplies the default base vector (+0x14) and the
        // per-axis halfwords read by the 0x800543F0 pattern.
        c.S4 = im.ReadU32(c.S3 + 0xC);
        c.V0 &= 0x20;
        // Three early outs return 1 with nothing written: record bit 0x20 set, pool flag 0x2 set,
        // or the pool's signed halfword at +0x1A equal to zero. Both branches copy A3 into A2 so
        // the spread pointer stays in A2 from here on.
        if (c.V0 != 0) {
            c.A2 = c.A3;
        } else {
            c.A2 = c.A3;
            c.V0 = im.ReadU16(c.S2 + 0x2);
            c.V0 &= 0x2;
            if (c.V0 != 0) {
                c.V0 = 1;
                goto l_80053F4C;
            }
            c.V0 = 1;
            c.V0 = (uint) (int) (short) im.ReadU16(c.S2 + 0x1A);
            if (c.V0 != 0) {
                goto l_80053D54;
            }
        }
        c.V0 = 1;
        goto l_80053F4C;
    l_80053D54:
        if (c.A2 != 0) {
            c.V0 = im.ReadU16(c.A2 + 0);
            c.V0 <<= 16;
            c.V0 = (uint) ((int) c.V0 >> 17);
            im.WriteU16(c.SP + 0x10, (ushort) c.V0);
            c.V0 = im.ReadU16(c.A2 + 0x2);
            c.V0 <<= 16;
            c.V0 = (uint) ((int) c.V0 >> 17);
            im.WriteU16(c.SP + 0x12, (ushort) c.V0);
            c.V0 = im.ReadU16(c.A2 + 0x4);
            c.V0 <<= 16;
            c.V0 = (uint) ((int) c.V0 >> 17);
            im.WriteU16(c.SP + 0x14, (ushort) c.V0);
        }
        // With no base vector passed, flag bit 0x2 picks the source: clear uses the record+0xC
        // pointer plus 0x14, and set uses the fixed address 0x800F39B8.
        if (c.S6 == 0) {
            c.V0 = im.ReadU16(c.S3 + 0);
            c.V0 &= 0x2;
            if (c.V0 == 0) {
                c.V0 = 0x800F0000;
            } else {
                c.V0 = 0x800F0000;
                c.S6 = c.V0 + 0x39B8;
                goto l_80053DD8;
            }
            c.V0 = im.ReadU32(c.S3 + 0xC);
            c.S6 = c.V0 + 0x14;
        }
    l_80053DD8:
        c.T0 = im.ReadU32(c.SP + 0x18);
        c.V0 = im.ReadU8(c.T0 + 0x2);
        // A nonzero byte 2 in the sub-block enables a two-phase countdown kept in the halfword at
        // record+0xA. A zero byte skips straight to filling, so every call fills slots.
        if (c.V0 != 0) {
            c.V0 = im.ReadU16(c.S3 + 0);
            c.V0 &= 0x1;
            // In the active phase (bit 0x1 set) the counter is decremented and filling goes ahead
            // while the result stays non-negative. Shifting left 16 moves the 16-bit counter's
            // sign bit into bit 31 for the signed test.
            if (c.V0 != 0) {
                c.V0 = im.ReadU16(c.S3 + 0xA);
                c.V0 -= 0x1;
                im.WriteU16(c.S3 + 0xA, (ushort) c.V0);
                c.V0 <<= 16;
                if ((int) c.V0 >= 0) {
                    c.V1 = 0x41C60000;
                } else {
                    c.V1 = 0x41C60000;
                    // When the active phase runs out, the counter is reloaded with a random value
                    // modulo the byte at record+7, bit 0x1 is cleared, and this call still goes on
                    // to fill slots. For example, a byte of 8 and a draw of 29 give 5.
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.V1 |= 0x4E6D;
                    // This is one step of the shared generator: seed = seed*0x41C64E6D + 0x3039,
                    // keeping the low 32 bits from LO. Then (seed>>16)&0x7FFF gives a value from 0
                    // to 32767. Every draw in this method repeats this pattern on GP+0x3FC.
                    long l_80053E4C = (long) (int) c.V0 * (long) (int) c.V1;
                    c.LO = (uint) (l_80053E4C >> 0); 
                    c.HI = (uint) (l_80053E4C >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.V1 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.V1 = im.ReadU8(c.S3 + 0x7);
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7FFF;
                    if (c.V1 != 0) {
                        // This guard matches the hardware result for INT_MIN divided by -1, which
                        // C# integer division would raise as OverflowException. Because V0 is
                        // masked to 15 bits first, the guard's first test cannot hold here, and HI
                        // takes the remainder.
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint) ((int) c.V0 / (int) c.V1);
                            c.HI = (uint) ((int) c.V0 % (int) c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.V0 = im.ReadU16(c.S3 + 0);
                    c.V0 &= 0xFFFE;
                    im.WriteU16(c.S3 + 0, (ushort) c.V0);
                    im.WriteU16(c.S3 + 0xA, (ushort) c.V1);
                }
            } else {
                // In the idle phase (bit 0x1 clear) the counter is decremented, and while it stays
                // non-negative the method returns 0 without filling anything.
                c.V0 = im.ReadU16(c.S3 + 0xA);
                c.V0 -= 0x1;
                im.WriteU16(c.S3 + 0xA, (ushort) c.V0);
                c.V0 <<= 16;
                if ((int) c.V0 >= 0) {
                    c.V0 = 0;
                    goto l_80053F4C;
                }
                c.V0 = 0;
                // When the idle phase runs out, the counter becomes byte record+5 plus a draw
                // modulo byte record+6, bit 0x1 is set, and the method returns 0. For example 10 +
                // (13 % 4) = 11: the next 11 calls fill while the counter stays non-negative, and
                // the call that takes it to -1 reloads the counter and fills as well.
                c.V1 = 0x41C60000;
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V1 |= 0x4E6D;
                long l_80053F08 = (long) (int) c.V0 * (long) (int) c.V1;
                c.LO = (uint) (l_80053F08 >> 0); 
                c.HI = (uint) (l_80053F08 >> 32);
                c.A0 = im.ReadU8(c.S3 + 0x5);
                c.V1 = c.LO;
                c.V0 = c.V1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V1 = im.ReadU8(c.S3 + 0x6);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FFF;
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint) ((int) c.V0 / (int) c.V1);
                        c.HI = (uint) ((int) c.V0 % (int) c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V0 = im.ReadU16(c.S3 + 0);
                c.V0 |= 0x1;
                im.WriteU16(c.S3 + 0, (ushort) c.V0);
                c.A0 += c.V1;
                im.WriteU16(c.S3 + 0xA, (ushort) c.A0);
                goto l_80054628;
            }
        }
        // A nonzero fifth argument is the count. Otherwise the signed halfword at record+8 is
        // used.
        if (c.S5 != 0) {
            c.V0 = c.S5;
        } else {
            c.V0 = c.S5;
            c.S5 = (uint) (int) (short) im.ReadU16(c.S3 + 0x8);
            c.V0 = c.S5;
        }
        // A count of zero returns 0 with no slot touched. Otherwise S5 holds count-1 and the loop
        // runs count times, because the tail tests S5 for zero before decrementing. For a count of
        // 3, S5 goes 2, 1, 0 and the loop stops after the third pass.
        if (c.V0 == 0) {
            c.S5 -= 0x1;
        } else {
            c.S5 -= 0x1;
            // S1 keeps the generator multiplier for the whole loop. FP is reused as the constant
            // 0x3A0 (928) for the 0x800543F0 pattern, and its caller value is restored from the
            // frame at exit.
            c.S1 = 0x41C60000;
            c.S1 |= 0x4E6D;
            c.FP = 0x3A0;
            while (true) {
                // Interrupts.Poll runs once at the top of each iteration, before the slot for that
                // iteration is picked.
                Interrupts.Poll(c, m);
                // The slot address is base + index*40, with the 40 built as ((i<<2)+i)<<3. For
                // example index 3 gives offset 120. The index is post-incremented and wraps to 0
                // when it reaches the capacity at +0x18, so with capacity 4, index 3 stores 4 and
                // then resets it to 0.
                c.V1 = im.ReadU16(c.S2 + 0x34);
                c.A0 = c.V1 + 0x1;
                c.V0 = c.V1 << 2;
                c.V0 += c.V1;
                c.V1 = im.ReadU32(c.S2 + 0x20);
                c.V0 <<= 3;
                im.WriteU16(c.S2 + 0x34, (ushort) c.A0);
                c.S0 = c.V1 + c.V0;
                c.V0 = im.ReadU16(c.S2 + 0x18);
                c.A0 &= 0xFFFF;
                if (c.A0 == c.V0) {
                    im.WriteU16(c.S2 + 0x34, (ushort) 0);
                }
                c.V0 = im.ReadU16(c.S3 + 0);
                c.V0 &= 0x80;
                // With record bit 0x80 set, a slot whose +0x20 word is nonzero is left untouched.
                // That pass still counts toward the total, so fewer slots than the count may be
                // written.
                if (c.V0 != 0) {
                    c.V0 = im.ReadU32(c.S0 + 0x20);
                    if (c.V0 != 0) {
                        c.V0 = c.S5;
                        goto l_80054618;
                    }
                    c.V0 = c.S5;
                }
                // The +0x20 word becomes lower + draw % (upper - lower), with the bounds from pool
                // halfwords +0x1C and +0x1E. For example 30 + (1234 % 20) = 44.
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_8005410C = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_8005410C >> 0); 
                c.HI = (uint) (l_8005410C >> 32);
                c.A0 = im.ReadU16(c.S2 + 0x1C);
                c.V1 = c.LO;
                c.V0 = c.V1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V1 = im.ReadU16(c.S2 + 0x1E);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FFF;
                c.V1 -= c.A0;
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint) ((int) c.V0 / (int) c.V1);
                        c.HI = (uint) ((int) c.V0 % (int) c.V1);
                    }
                }
                c.A1 = c.HI;
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                // Each draw's multiply is issued ahead of where its LO result is read. LO carries
                // the value across the following lines, so no other multiply or divide may be
                // placed in between without changing the results.
                long l_800541A4 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800541A4 >> 0); 
                c.HI = (uint) (l_800541A4 >> 32);
                c.V1 = c.LO;
                c.V0 = c.V1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_800541F4 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800541F4 >> 0); 
                c.HI = (uint) (l_800541F4 >> 32);
                // The jitter is ((seed>>16)&0x1FF) - 0x100, a value from -256 to 255, shifted
                // arithmetic right by 7 to give -2..1. For example 0x180 becomes 128 and then 1.
                c.V1 = (uint) ((int) c.V1 >> 16);
                c.V1 &= 0x1FF;
                c.V1 -= 0x100;
                c.V1 = (uint) ((int) c.V1 >> 7);
                c.T1 = c.LO;
                c.V0 = c.T1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.A0 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.A0 = (uint) ((int) c.A0 >> 16);
                long l_8005426C = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_8005426C >> 0); 
                c.HI = (uint) (l_8005426C >> 32);
                c.A0 &= 0x1FF;
                c.V0 = im.ReadU16(c.S2 + 0x1C);
                c.A0 -= 0x100;
                c.V0 += c.A1;
                im.WriteU32(c.S0 + 0x20, c.V0);
                // Each word of the first vector is (base word + jitter) << 16, written to slot +0,
                // +4 and +8. For example a base of 100 with jitter 1 gives 101<<16 = 0x00650000.
                c.V0 = im.ReadU32(c.S6 + 0x0);
                c.A0 = (uint) ((int) c.A0 >> 7);
                c.V0 += c.V1;
                c.V0 <<= 16;
                im.WriteU32(c.S0 + 0x0, c.V0);
                c.V1 = im.ReadU32(c.S6 + 0x4);
                c.T1 = c.LO;
                c.V0 = c.T1 + 0x3039;
                c.V1 += c.A0;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V1 <<= 16;
                im.WriteU32(c.S0 + 0x4, c.V1);
                c.V1 = im.ReadU32(c.S6 + 0x8);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x1FF;
                c.V0 -= 0x100;
                c.V0 = (uint) ((int) c.V0 >> 7);
                c.V1 += c.V0;
                c.V1 <<= 16;
                // A nonzero second base pointer decides the second vector directly. A null pointer
                // sends it through the type table below.
                if (c.S7 == 0) {
                    im.WriteU32(c.S0 + 0x8, c.V1);
                } else {
                    im.WriteU32(c.S0 + 0x8, c.V1);
                    if (c.A2 != 0) {
                        // With spreads present, each axis is S7 word + (((V0 & spread) - spread/2)
                        // << 8), where V0 is whatever func_800A43B8 leaves. A2 is spilled to
                        // SP+0x20 and reloaded after each call, and RA is set to the return point
                        // before each one. For example spread 63, half 31 and a value giving 40
                        // produce 9<<8 = 2304.
                        im.WriteU32(c.SP + 0x20, c.A2);
                        c.RA = 0x80054048;
                        func_800A43B8(c, m);
                        c.A2 = im.ReadU32(c.SP + 0x20);
                        c.V1 = (uint) (int) (short) im.ReadU16(c.A2 + 0x0);
                        c.A0 = (uint) (int) (short) im.ReadU16(c.SP + 0x10);
                        c.V0 &= c.V1;
                        c.V0 -= c.A0;
                        c.V1 = im.ReadU32(c.S7 + 0x0);
                        c.V0 <<= 8;
                        c.V1 += c.V0;
                        im.WriteU32(c.S0 + 0x10, c.V1);
                        c.RA = 0x80054074;
                        func_800A43B8(c, m);
                        c.A2 = im.ReadU32(c.SP + 0x20);
                        c.V1 = (uint) (int) (short) im.ReadU16(c.A2 + 0x2);
                        c.A0 = (uint) (int) (short) im.ReadU16(c.SP + 0x12);
                        c.V0 &= c.V1;
                        c.V0 -= c.A0;
                        c.V1 = im.ReadU32(c.S7 + 0x4);
                        c.V0 <<= 8;
                        c.V1 += c.V0;
                        im.WriteU32(c.S0 + 0x14, c.V1);
                        c.RA = 0x800540A0;
                        func_800A43B8(c, m);
                        c.A2 = im.ReadU32(c.SP + 0x20);
                        c.V1 = (uint) (int) (short) im.ReadU16(c.A2 + 0x4);
                        c.A0 = (uint) (int) (short) im.ReadU16(c.SP + 0x14);
                        c.V0 &= c.V1;
                        c.V0 -= c.A0;
                        c.V1 = im.ReadU32(c.S7 + 0x8);
                        c.V0 <<= 8;
                        c.V1 += c.V0;
                        im.WriteU32(c.S0 + 0x18, c.V1);
                        // This jump skips the common +0x18 store, because this branch has already
                        // written all three words.
                        goto l_80054504;
                    }
                    // Without spreads, the three words at S7 are copied unchanged into slot
                    // +0x10..+0x18.
                    c.V0 = im.ReadU32(c.S7 + 0x0);
                    im.WriteU32(c.S0 + 0x10, c.V0);
                    c.V0 = im.ReadU32(c.S7 + 0x4);
                    im.WriteU32(c.S0 + 0x14, c.V0);
                    c.V0 = im.ReadU32(c.S7 + 0x8);
                    im.WriteU32(c.S0 + 0x18, c.V0);
                    goto l_80054504;
                }
                c.T0 = im.ReadU32(c.SP + 0x18);
                c.V1 = im.ReadU8(c.T0 + 0x0);
                // Types 15 and above leave the second vector unwritten but still reach the type-7
                // check.
                c.V0 = (uint) (c.V1 < 0xF ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 0x800C0000;
                    goto l_80054510;
                }
                c.V0 = 0x800C0000;
                // The table at 0x800C5C1C holds 4-byte code addresses indexed by type. The five
                // addresses listed are handled inline. Any other goes to Dispatcher.Call, and this
                // method returns straight after it.
                c.V0 += 0x5C1C;
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.V0 = im.ReadU32(c.V1 + 0x0);
                switch (c.V0) {
                    case 0x80054128:
                        goto l_80054128;
                    case 0x8005425C:
                        goto l_8005425C;
                    case 0x800543F0:
                        goto l_800543F0;
                    case 0x80054758:
                        goto l_80054758;
                    case 0x800547E8:
                        goto l_800547E8;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            l_80054128:
                c.V0 = im.ReadU16(c.S3 + 0x0);
                c.V0 &= 0x4;
                if (c.V0 == 0) {
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_8005409C = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_8005409C >> 0); 
                    c.HI = (uint) (l_8005409C >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V1 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_800540EC = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_800540EC >> 0); 
                    c.HI = (uint) (l_800540EC >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.A0 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_8005413C = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_8005413C >> 0); 
                    c.HI = (uint) (l_8005413C >> 32);
                    c.V1 = (uint) ((int) c.V1 >> 16);
                    c.V1 &= 0x1FFF;
                    c.V1 -= 0x1000;
                    c.V1 <<= 4;
                    im.WriteU32(c.S0 + 0x10, c.V1);
                    c.A0 = (uint) ((int) c.A0 >> 16);
                    c.A0 &= 0x1FFF;
                    c.A0 = 0 - c.A0;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.A0 <<= 7;
                    im.WriteU32(c.S0 + 0x14, c.A0);
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x1FFF;
                    c.V0 -= 0x1000;
                    c.V0 <<= 4;
                    goto l_800542DC;
                }
                // With bit 0x4 set the same three draws are used, but y takes the centred form and
                // z the always-non-positive one.
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_8005421C = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_8005421C >> 0); 
                c.HI = (uint) (l_8005421C >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_80054254 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_80054254 >> 0); 
                c.HI = (uint) (l_80054254 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.A0 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_800542A4 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800542A4 >> 0); 
                c.HI = (uint) (l_800542A4 >> 32);
                c.V1 = (uint) ((int) c.V1 >> 16);
                c.V1 &= 0x1FFF;
                c.V1 -= 0x1000;
                c.V1 <<= 4;
                im.WriteU32(c.S0 + 0x10, c.V1);
                c.A0 = (uint) ((int) c.A0 >> 16);
                c.A0 &= 0x1FFF;
                c.A0 -= 0x1000;
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.A0 <<= 4;
                im.WriteU32(c.S0 + 0x14, c.A0);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x1FFF;
                c.V0 = 0 - c.V0;
                c.V0 <<= 7;
                goto l_800542DC;
            l_8005425C:
                c.V0 = im.ReadU16(c.S3 + 0x0);
                c.V0 &= 0x4;
                if (c.V0 == 0) {
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_80054344 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_80054344 >> 0); 
                    c.HI = (uint) (l_80054344 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V1 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_8005436C = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_8005436C >> 0); 
                    c.HI = (uint) (l_8005436C >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.A0 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_8005439C = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_8005439C >> 0); 
                    c.HI = (uint) (l_8005439C >> 32);
                    c.V1 = (uint) ((int) c.V1 >> 16);
                    c.V1 &= 0x7FFF;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.A1 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.V1 -= 0x3A00;
                    long l_800543F8 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_800543F8 >> 0); 
                    c.HI = (uint) (l_800543F8 >> 32);
                    c.V1 <<= 2;
                    im.WriteU32(c.S0 + 0x10, c.V1);
                    c.V1 = 0x3A00;
                    c.A0 = (uint) ((int) c.A0 >> 16);
                    c.A0 &= 0x7;
                    c.A0 += 0x5;
                    c.A0 <<= 12;
                    c.A1 = (uint) ((int) c.A1 >> 16);
                    c.A1 &= 0x7FFF;
                    c.A0 += c.A1;
                    c.V1 -= c.A0;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.V1 <<= 3;
                    im.WriteU32(c.S0 + 0x14, c.V1);
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7FFF;
                    c.V0 -= 0x3A00;
                    c.V0 <<= 2;
                    goto l_800542DC;
                }
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_80054470 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_80054470 >> 0); 
                c.HI = (uint) (l_80054470 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_80054498 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_80054498 >> 0); 
                c.HI = (uint) (l_80054498 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.A0 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_800544C0 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800544C0 >> 0); 
                c.HI = (uint) (l_800544C0 >> 32);
                c.V1 = (uint) ((int) c.V1 >> 16);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.A1 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V1 &= 0x7FFF;
                long l_800544E8 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800544E8 >> 0); 
                c.HI = (uint) (l_800544E8 >> 32);
                c.V1 -= 0x3A00;
                c.V1 <<= 2;
                im.WriteU32(c.S0 + 0x10, c.V1);
                c.A0 = (uint) ((int) c.A0 >> 16);
                c.A0 &= 0x7FFF;
                c.A0 -= 0x3A00;
                c.A0 <<= 2;
                im.WriteU32(c.S0 + 0x14, c.A0);
                c.A1 = (uint) ((int) c.A1 >> 16);
                c.A1 &= 0x7;
                c.A1 += 0x5;
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.A1 <<= 12;
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FFF;
                c.A1 += c.V0;
                c.V0 = 0x3A00;
                c.V0 -= c.A1;
                c.V0 <<= 3;
                goto l_800542DC;
            l_800543F0:
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_80054520 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_80054520 >> 0); 
                c.HI = (uint) (l_80054520 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V1 = im.ReadU16(c.S3 + 0x0);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0xF;
                c.A1 = c.V0 + 0xA;
                c.V0 = c.V1 & 0x2;
                if (c.V0 == 0) {
                    c.V0 = c.V1 & 0x4;
                } else {
                    c.V0 = c.V1 & 0x4;
                    if (c.V0 == 0) {
                        c.V0 = im.ReadU32(c.GP + 0x3FC);
                        long l_8005459C = (long) (int) c.V0 * (long) (int) c.S1;
                        c.LO = (uint) (l_8005459C >> 0); 
                        c.HI = (uint) (l_8005459C >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.T0 + 0x3039;
                        im.WriteU32(c.GP + 0x3FC, c.V0);
                        c.V1 = im.ReadU32(c.GP + 0x3FC);
                        c.V0 = im.ReadU32(c.GP + 0x3FC);
                        long l_800545C4 = (long) (int) c.V0 * (long) (int) c.S1;
                        c.LO = (uint) (l_800545C4 >> 0); 
                        c.HI = (uint) (l_800545C4 >> 32);
                        c.T0 = c.LO;
                        c.V0 = c.T0 + 0x3039;
                        im.WriteU32(c.GP + 0x3FC, c.V0);
                        c.A0 = im.ReadU32(c.GP + 0x3FC);
                        c.V0 = im.ReadU32(c.GP + 0x3FC);
                        long l_800545F4 = (long) (int) c.V0 * (long) (int) c.S1;
                        c.LO = (uint) (l_800545F4 >> 0); 
                        c.HI = (uint) (l_800545F4 >> 32);
                        c.V1 = (uint) ((int) c.V1 >> 16);
                        c.V1 &= 0x7FFF;
                        c.T0 = c.LO;
                        c.V0 = c.T0 + 0x3039;
                        im.WriteU32(c.GP + 0x3FC, c.V0);
                        c.A1 = im.ReadU32(c.GP + 0x3FC);
                        c.V0 = im.ReadU32(c.GP + 0x3FC);
                        c.V1 -= 0x3A00;
                        long l_80054650 = (long) (int) c.V0 * (long) (int) c.S1;
                        c.LO = (uint) (l_80054650 >> 0); 
                        c.HI = (uint) (l_80054650 >> 32);
                        c.V1 <<= 3;
                        im.WriteU32(c.S0 + 0x10, c.V1);
                        c.V1 = 0x3A00;
                        c.A0 = (uint) ((int) c.A0 >> 16);
                        c.A0 &= 0x7;
                        c.A0 += 0x5;
                        c.A0 <<= 12;
                        c.A1 = (uint) ((int) c.A1 >> 16);
                        c.A1 &= 0x7FFF;
                        c.A0 += c.A1;
                        c.V1 -= c.A0;
                        c.T0 = c.LO;
                        c.V0 = c.T0 + 0x3039;
                        im.WriteU32(c.GP + 0x3FC, c.V0);
                        c.V0 = im.ReadU32(c.GP + 0x3FC);
                        c.V1 <<= 4;
                        im.WriteU32(c.S0 + 0x14, c.V1);
                        c.V0 = (uint) ((int) c.V0 >> 16);
                        c.V0 &= 0x7FFF;
                        c.V0 -= 0x3A00;
                        c.V0 <<= 3;
                        goto l_800542DC;
                    }
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_80054688 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_80054688 >> 0); 
                    c.HI = (uint) (l_80054688 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V1 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_800546B0 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_800546B0 >> 0); 
                    c.HI = (uint) (l_800546B0 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.A0 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_800546E0 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_800546E0 >> 0); 
                    c.HI = (uint) (l_800546E0 >> 32);
                    c.V1 = (uint) ((int) c.V1 >> 16);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.A1 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.V1 &= 0x7FFF;
                    long seedMul = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (seedMul >> 0); 
                    c.HI = (uint) (seedMul >> 32);
                    c.V1 -= 0x3A00;
                    c.V1 <<= 3;
                    im.WriteU32(c.S0 + 0x10, c.V1);
                    c.A0 = (uint) ((int) c.A0 >> 16);
                    c.A0 &= 0x7FFF;
                    c.A0 -= 0x3A00;
                    c.A0 <<= 3;
                    im.WriteU32(c.S0 + 0x14, c.A0);
                    c.A1 = (uint) ((int) c.A1 >> 16);
                    c.A1 &= 0x7;
                    c.A1 += 0x5;
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.A1 <<= 12;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7FFF;
                    c.A1 += c.V0;
                    c.V0 = 0x3A00;
                    c.V0 -= c.A1;
                    c.V0 <<= 4;
                    goto l_800542DC;
                }
                // With bit 0x2 clear, each axis is (928 - (halfword*scale + (v&0x7FF))) << 3,
                // using the S4 halfwords at +2, +8 and +0xE. For example 20*12 + 100 = 340, then
                // 928-340 = 588, and 588<<3 = 4704.
                if (c.V0 == 0) {
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_80054768 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_80054768 >> 0); 
                    c.HI = (uint) (l_80054768 >> 32);
                    c.V1 = c.LO;
                    c.V0 = (uint) (int) (short) im.ReadU16(c.S4 + 0x2);
                    // LO alternates between the scale product and the next seed product. The
                    // product is copied out into A0 or T1 before the next multiply overwrites LO.
                    long l_80054794 = (long) (int) c.V0 * (long) (int) c.A1;
                    c.LO = (uint) (l_80054794 >> 0); 
                    c.HI = (uint) (l_80054794 >> 32);
                    c.V0 = c.V1 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.A0 = c.LO;
                    c.V1 = im.ReadU32(c.GP + 0x3FC);
                    long l_800547C8 = (long) (int) c.V1 * (long) (int) c.S1;
                    c.LO = (uint) (l_800547C8 >> 0); 
                    c.HI = (uint) (l_800547C8 >> 32);
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7FF;
                    c.V0 = c.A0 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 <<= 3;
                    im.WriteU32(c.S0 + 0x10, c.V0);
                    c.V1 = c.LO;
                    c.V0 = (uint) (int) (short) im.ReadU16(c.S4 + 0x8);
                    long l_80054800 = (long) (int) c.V0 * (long) (int) c.A1;
                    c.LO = (uint) (l_80054800 >> 0); 
                    c.HI = (uint) (l_80054800 >> 32);
                    c.V0 = c.V1 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.T1 = c.LO;
                    c.V1 = im.ReadU32(c.GP + 0x3FC);
                    long l_80054834 = (long) (int) c.V1 * (long) (int) c.S1;
                    c.LO = (uint) (l_80054834 >> 0); 
                    c.HI = (uint) (l_80054834 >> 32);
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7FF;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 <<= 3;
                    im.WriteU32(c.S0 + 0x14, c.V0);
                    c.V1 = c.LO;
                    c.V0 = (uint) (int) (short) im.ReadU16(c.S4 + 0xE);
                    long l_80054868 = (long) (int) c.V0 * (long) (int) c.A1;
                    c.LO = (uint) (l_80054868 >> 0); 
                    c.HI = (uint) (l_80054868 >> 32);
                    c.V0 = c.V1 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.T1 = c.LO;
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7FF;
                    c.V0 = c.T1 + c.V0;
                    c.V0 = c.FP - c.V0;
                    c.V0 <<= 3;
                    goto l_800542DC;
                }
                // With bit 0x4 set the formula is the same, but the halfwords come from S4 +4,
                // +0xA and +0x10.
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long seedMulX = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (seedMulX >> 0); 
                c.HI = (uint) (seedMulX >> 32);
                c.V1 = c.LO;
                c.V0 = (uint) (int) (short) im.ReadU16(c.S4 + 0x4);
                long scaleMulX = (long) (int) c.V0 * (long) (int) c.A1;
                c.LO = (uint) (scaleMulX >> 0); 
                c.HI = (uint) (scaleMulX >> 32);
                c.V0 = c.V1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.A0 = c.LO;
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                long seedMulY = (long) (int) c.V1 * (long) (int) c.S1;
                c.LO = (uint) (seedMulY >> 0); 
                c.HI = (uint) (seedMulY >> 32);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FF;
                c.V0 = c.A0 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 <<= 3;
                im.WriteU32(c.S0 + 0x10, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint) (int) (short) im.ReadU16(c.S4 + 0xA);
                long scaleMulY = (long) (int) c.V0 * (long) (int) c.A1;
                c.LO = (uint) (scaleMulY >> 0); 
                c.HI = (uint) (scaleMulY >> 32);
                c.V0 = c.V1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.T1 = c.LO;
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                long seedMulZ = (long) (int) c.V1 * (long) (int) c.S1;
                c.LO = (uint) (seedMulZ >> 0); 
                c.HI = (uint) (seedMulZ >> 32);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FF;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 <<= 3;
                im.WriteU32(c.S0 + 0x14, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint) (int) (short) im.ReadU16(c.S4 + 0x10);
                long scaleMulZ = (long) (int) c.V0 * (long) (int) c.A1;
                c.LO = (uint) (scaleMulZ >> 0); 
                c.HI = (uint) (scaleMulZ >> 32);
                c.V0 = c.V1 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FF;
                c.T1 = c.LO;
                c.V0 = c.T1 + c.V0;
                c.V0 = c.FP - c.V0;
                c.V0 <<= 3;
                goto l_800542DC;
            l_80054758:
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_8005489C = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_8005489C >> 0); 
                c.HI = (uint) (l_8005489C >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_800548C4 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800548C4 >> 0); 
                c.HI = (uint) (l_800548C4 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.A0 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_800548F4 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800548F4 >> 0); 
                c.HI = (uint) (l_800548F4 >> 32);
                c.V1 = (uint) ((int) c.V1 >> 16);
                c.V1 &= 0x7FFF;
                c.V1 -= 0x3A00;
                c.V1 <<= 3;
                im.WriteU32(c.S0 + 0x10, c.V1);
                c.A0 = (uint) ((int) c.A0 >> 16);
                c.A0 &= 0x7FFF;
                c.A0 -= 0x3A00;
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.A0 <<= 3;
                im.WriteU32(c.S0 + 0x14, c.A0);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x7FFF;
                c.V0 -= 0x3A00;
                c.V0 <<= 3;
                goto l_800542DC;
            l_800547E8:
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_800548F8 = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_800548F8 >> 0); 
                c.HI = (uint) (l_800548F8 >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V1 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_8005492C = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_8005492C >> 0); 
                c.HI = (uint) (l_8005492C >> 32);
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.A0 = im.ReadU32(c.GP + 0x3FC);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                long l_8005495C = (long) (int) c.V0 * (long) (int) c.S1;
                c.LO = (uint) (l_8005495C >> 0); 
                c.HI = (uint) (l_8005495C >> 32);
                c.V1 = (uint) ((int) c.V1 >> 16);
                c.V1 &= 0x1FF;
                c.V1 -= 0x100;
                c.V1 <<= 8;
                im.WriteU32(c.S0 + 0x10, c.V1);
                c.V1 = 0xFFE70000;
                c.A0 = (uint) ((int) c.A0 >> 16);
                c.A0 &= 0x7FF;
                c.A0 -= 0x400;
                c.A0 <<= 8;
                c.T0 = c.LO;
                c.V0 = c.T0 + 0x3039;
                im.WriteU32(c.GP + 0x3FC, c.V0);
                c.V0 = im.ReadU32(c.GP + 0x3FC);
                c.A0 += c.V1;
                im.WriteU32(c.S0 + 0x14, c.A0);
                c.V0 = (uint) ((int) c.V0 >> 16);
                c.V0 &= 0x1FF;
                c.V0 -= 0x100;
                c.V0 <<= 8;
            l_800542DC:
                im.WriteU32(c.S0 + 0x18, c.V0);
            l_80054504:
                c.T0 = im.ReadU32(c.SP + 0x18);
                c.V1 = im.ReadU8(c.T0 + 0x0);
            l_80054510:
                c.V0 = 0x7;
                // Only type 7 draws once more and stores the low three bits (0..7) in slot byte
                // +0x27. Other types neither draw nor write that byte, so the seed sequence
                // differs by type.
                if (c.V1 != c.V0) {
                    c.V0 = c.S5;
                } else {
                    c.V0 = c.S5;
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    long l_80054768 = (long) (int) c.V0 * (long) (int) c.S1;
                    c.LO = (uint) (l_80054768 >> 0); 
                    c.HI = (uint) (l_80054768 >> 32);
                    c.T0 = c.LO;
                    c.V0 = c.T0 + 0x3039;
                    im.WriteU32(c.GP + 0x3FC, c.V0);
                    c.V0 = im.ReadU32(c.GP + 0x3FC);
                    c.V0 = (uint) ((int) c.V0 >> 16);
                    c.V0 &= 0x7;
                    im.WriteU8(c.S0 + 0x27, (byte) c.V0);
                    c.V0 = c.S5;
                }
            l_80054618:
                if (c.V0 == 0) {
                    break;
                }
                c.S5 -= 0x1;
            }
            c.S5 -= 0x1;
        }
    l_80054628:
        c.V0 = 0;
    l_80053F4C:
        c.RA = im.ReadU32(c.SP + 0x4C);
        c.FP = im.ReadU32(c.SP + 0x48);
        c.S7 = im.ReadU32(c.SP + 0x44);
        c.S6 = im.ReadU32(c.SP + 0x40);
        c.S5 = im.ReadU32(c.SP + 0x3C);
        c.S4 = im.ReadU32(c.SP + 0x38);
        c.S3 = im.ReadU32(c.SP + 0x34);
        c.S2 = im.ReadU32(c.SP + 0x30);
        c.S1 = im.ReadU32(c.SP + 0x2C);
        c.S0 = im.ReadU32(c.SP + 0x28);
        c.SP += 0x50;
    }
}
