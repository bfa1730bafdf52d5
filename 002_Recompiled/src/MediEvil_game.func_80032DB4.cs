/*
 * Advances a timed command stream kept in a state record R, whose address is the word at GP+0x4A8,
 * using the CpuContext registers and PSMemory for all data. A call may first reset R's watch
 * fields and accumulator. It then adds R's rate to its accumulator and turns the accumulator's
 * high byte into a budget S2 of whole units. With flag bit 0x1 the budget only moves a counter
 * against a limit; without it, a loop runs the commands at R's pointer, choosing each handler
 * through a jump table read from memory, until the budget is used up or cleared. After each
 * command S1 tells the loop whether to stay, step by the command's length, or move relative to its
 * index through func_80033EA8, and a working call normally finishes by passing R's counter to
 * func_800A39D4 before the caller's S0–S3 and RA are reloaded from the stack frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Register contract: S0 and S1 on entry decide whether R is reset first. GP locates the
        /// shared globals (the R pointer at GP+0x4A8 and the words at GP+0x48C to GP+0x49C). SP
        /// must address a 0x38-byte frame whose slots 0x20 to 0x30 hold the caller's S0–S3 and RA,
        /// which the epilogue reloads. Inside, S2 is the unit budget, S1 the step selector and S3
        /// the constant 1 used for bit masks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032DB4(CpuContext c, IMemory m) {
            // Memory is read and written through the PSMemory view a, while callees receive the
            // original IMemory m; the cast throws if m is any other implementation.
            PSMemory a = (PSMemory)m;

            // P, the block pointer stored at 0x1F800000+0xA4, is read fresh wherever it is needed;
            // its words at +0x50 and +0x54 are bit sets that many commands test or change.
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
            c.V0 = a.ReadU32((uint)(c.V0 + 0x50));
            // A reset is requested when S0 shares a bit with P+0x50, which forces S1 to 1, or when
            // the caller already passed S1 == 1. Example: S0 = 0x4 and P+0x50 = 0x6 give 0x4, so
            // the reset runs; with no shared bit and S1 = 0, it is skipped.
            c.V0 = c.V0 & c.S0;
            if (c.V0 == 0) {
                c.V0 = 0x1;
            } else {
                c.S1 = 0x1;
                c.V0 = 0x1;
            }
            if (c.S1 == c.V0) {
                // Reset: after func_80033EF8 returns, R's bytes +0x40 and +0x41 and word +0x3C are
                // cleared and the accumulator +0x28 is set to 0x100, one whole unit. With a rate
                // of 0x100 the sum below is then 0x200, giving a budget of 2.
                c.RA = (uint)(0x80032E20);
                func_80033EF8(c, m);
                c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                a.WriteU8((uint)(c.V1 + 0x40), (byte)0);
                c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                c.V0 = 0x100;
                a.WriteU16((uint)(c.V1 + 0x28), (ushort)(c.V0));
                a.WriteU8((uint)(c.A0 + 0x41), (byte)0);
                c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                a.WriteU32((uint)(c.V0 + 0x3C), 0);
            }
            // The rate at +0x26 is added to the accumulator +0x28, and the sum is stored truncated
            // to 16 bits in both branches. Bits 8–15 of the sum, taken as a signed byte, become
            // the budget S2. Example: 0x0180 + 0x0100 = 0x0280 gives S2 = 2, while 0xFE00 + 0x0100
            // = 0xFF00 gives S2 = -1.
            c.A2 = a.ReadU32((uint)(c.GP + 0x4A8));
            c.V0 = a.ReadU16((uint)(c.A2 + 0x28));
            c.V1 = a.ReadU16((uint)(c.A2 + 0x26));
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.S2 = (uint)((int)c.V1 >> 24);
            // A zero or negative budget stores the new accumulator and does nothing else, so a
            // negative accumulator holds off all work until enough rate has been added.
            if ((int)c.S2 <= 0) {
                a.WriteU16((uint)(c.A2 + 0x28), (ushort)(c.V0));
            } else {
                a.WriteU16((uint)(c.A2 + 0x28), (ushort)(c.V0));
                // Flag bit 0x8 in R's flags word +0x24 turns the rest into a no-op: the
                // accumulator still advances, but nothing runs and func_800A39D4 is not called.
                c.V0 = a.ReadU16((uint)(c.A2 + 0x24));
                c.V0 = c.V0 & 0x8;
                if (c.V0 == 0) {
                    // When +0x14 differs from its mirror +0x16, the mirror is updated and
                    // func_800A3980 receives the word at GP+0x494 in A0 and the sign-extended
                    // +0x14 in A1. That call therefore happens once per change of +0x14.
                    c.V1 = a.ReadU16((uint)(c.A2 + 0x14));
                    c.V0 = a.ReadU16((uint)(c.A2 + 0x16));
                    if (c.V0 != c.V1) {
                        c.A0 = a.ReadU32((uint)(c.GP + 0x494));
                        c.A1 = (uint)(short)a.ReadU16((uint)(c.A2 + 0x14));
                        a.WriteU16((uint)(c.A2 + 0x16), (ushort)(c.V1));
                        c.RA = (uint)(0x80032EA8);
                        func_800A3980(c, m);
                    }
                    c.A1 = a.ReadU32((uint)(c.GP + 0x4A8));
                    // The whole units are taken back out of the accumulator, leaving only the
                    // fraction: 0x0280 with S2 = 2 becomes 0x0080.
                    c.V0 = c.S2 << 8;
                    c.V1 = a.ReadU16((uint)(c.A1 + 0x28));
                    c.A0 = a.ReadU16((uint)(c.A1 + 0x24));
                    c.V1 = c.V1 - c.V0;
                    c.A0 = c.A0 & 0x1;
                    // Flag bit 0x1 chooses the mode: clear runs the command loop below, set only
                    // steps the counter +0x1A by the budget.
                    if (c.A0 == 0) {
                        a.WriteU16((uint)(c.A1 + 0x28), (ushort)(c.V1));
                    } else {
                        a.WriteU16((uint)(c.A1 + 0x28), (ushort)(c.V1));
                        // Counting mode adds S2 to +0x1A and compares the result, as a signed
                        // 16-bit value, with the limit +0x18. Below the limit it goes straight to
                        // the closing func_800A39D4 call. Example: limit 10, counter 6, S2 = 2
                        // gives 8, which is below 10.
                        c.V0 = a.ReadU16((uint)(c.A1 + 0x1A));
                        c.V1 = a.ReadU16((uint)(c.A1 + 0x18));
                        c.V0 = c.V0 + c.S2;
                        a.WriteU16((uint)(c.A1 + 0x1A), (ushort)(c.V0));
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0) {
                            goto L_80033DE8_1;
                        }
                        // At or past the limit, flag bit 0x8 is set, which makes later calls skip
                        // their work, and bit 0x4 decides the counter's new value.
                        c.V0 = a.ReadU16((uint)(c.A1 + 0x24));
                        c.V0 = c.V0 | 0x8;
                        a.WriteU16((uint)(c.A1 + 0x24), (ushort)(c.V0));
                        c.V0 = c.V0 & 0x4;
                        // With bit 0x4 the counter holds at limit - 1; without it the limit is
                        // subtracted once. Example: limit 10, counter 9, S2 = 2 gives 11, which
                        // becomes 9 with bit 0x4 or 1 without.
                        if (c.V0 != 0) {
                            c.V0 = a.ReadU16((uint)(c.A1 + 0x18));
                            c.V0 = c.V0 - 0x1;
                            a.WriteU16((uint)(c.A1 + 0x1A), (ushort)(c.V0));
                            goto L_80033DE8_1;
                        }
                        c.V0 = a.ReadU16((uint)(c.A1 + 0x1A));
                        c.V1 = a.ReadU16((uint)(c.A1 + 0x18));
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16((uint)(c.A1 + 0x1A), (ushort)(c.V0));
                        goto L_80033DE8_1;
                    }
                    // S3 stays 1 for the whole loop and is the base of every 1 << n mask. S1 = 1
                    // means step to the next command unless a handler changes it.
                    c.S1 = 0x1;
                    c.S3 = c.S1;
                    do {
                        // Each iteration runs one command at the pointer in +0x2C. Byte 0 is the
                        // opcode and byte 1 the length in 4-byte words; operands are the bytes at
                        // offsets 2, 3 and 4 or the words at offsets 4 and 8.
                        Interrupts.Poll(c, m);
                        c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                        c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                        c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0));
                        // Opcode 0 ends the stream and sets flag bit 0x8. With bit 0x4 the loop is
                        // left at once. Otherwise the pointer is rewound to the start pointer at
                        // +0x30 and the index +0x2A reset to 0, and the command found there runs
                        // in this same iteration.
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x24));
                            c.V0 = c.V0 | 0x8;
                            a.WriteU16((uint)(c.V1 + 0x24), (ushort)(c.V0));
                            c.V0 = c.V0 & 0x4;
                            if (c.V0 != 0) {
                                break;
                            }
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x30));
                            a.WriteU16((uint)(c.V1 + 0x2A), (ushort)(0));
                            a.WriteU32((uint)(c.V1 + 0x2C), c.V0);
                        }
                        // The opcode minus one, taken as a signed byte, indexes a table of 4-byte
                        // entries at 0x800C567C, and only 0 to 0x46 pass the unsigned compare.
                        // Example: opcode 5 reads entry 4 at 0x800C568C, while opcode 0 gives -1,
                        // which fails as unsigned.
                        c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                        c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                        c.V0 = a.ReadU8((uint)(c.V0));
                        c.V0 = c.V0 - 0x1;
                        c.V0 = c.V0 << 24;
                        c.V1 = (uint)((int)c.V0 >> 24);
                        c.V0 = (uint)(c.V1 < 0x47 ? 1 : 0);
                        if (c.V0 == 0) {
                            // Out-of-range opcodes run nothing and go straight to the stepping
                            // logic at L_80033DE8 with S1 still 1, so they are skipped by their
                            // length byte.
                            c.V0 = 0x800C0000;
                        } else {
                            c.V0 = 0x800C0000;
                            c.V0 = c.V0 + 0x567C;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU32((uint)(c.V1));
                            // The table entry picks a handler label. Each handler ends at
                            // L_80033DE8, possibly with S1 or S2 changed.
                            switch (c.V0) {
                                case 0x80032FD0: goto L_80032FD0;
                                case 0x80032FF8: goto L_80032FF8;
                                case 0x8003301C: goto L_8003301C;
                                case 0x80033034: goto L_80033034;
                                case 0x8003305C: goto L_8003305C;
                                case 0x800330AC: goto L_800330AC;
                                case 0x8003310C: goto L_8003310C;
                                case 0x80033198: goto L_80033198;
                                case 0x800331F0: goto L_800331F0;
                                case 0x8003320C: goto L_8003320C;
                                case 0x8003323C: goto L_8003323C;
                                case 0x8003326C: goto L_8003326C;
                                case 0x800332A8: goto L_800332A8;
                                case 0x800332E4: goto L_800332E4;
                                case 0x80033300: goto L_80033300;
                                case 0x80033344: goto L_80033344;
                                case 0x80033364: goto L_80033364;
                                case 0x8003337C: goto L_8003337C;
                                case 0x8003339C: goto L_8003339C;
                                case 0x800333B0: goto L_800333B0;
                                case 0x800333D8: goto L_800333D8;
                                case 0x80033408: goto L_80033408;
                                case 0x8003342C: goto L_8003342C;
                                case 0x80033448: goto L_80033448;
                                case 0x8003346C: goto L_8003346C;
                                case 0x80033494: goto L_80033494;
                                case 0x800334C0: goto L_800334C0;
                                case 0x80033504: goto L_80033504;
                                case 0x8003352C: goto L_8003352C;
                                case 0x80033558: goto L_80033558;
                                case 0x80033574: goto L_80033574;
                                case 0x80033598: goto L_80033598;
                                case 0x80033610: goto L_80033610;
                                case 0x80033670: goto L_80033670;
                                case 0x80033698: goto L_80033698;
                                case 0x800336BC: goto L_800336BC;
                                case 0x800336F8: goto L_800336F8;
                                case 0x8003375C: goto L_8003375C;
                                case 0x80033774: goto L_80033774;
                                case 0x800337D4: goto L_800337D4;
                                case 0x80033828: goto L_80033828;
                                case 0x80033878: goto L_80033878;
                                case 0x80033890: goto L_80033890;
                                case 0x800338A8: goto L_800338A8;
                                case 0x800338C0: goto L_800338C0;
                                case 0x8003394C: goto L_8003394C;
                                case 0x80033978: goto L_80033978;
                                case 0x8003399C: goto L_8003399C;
                                case 0x800339B4: goto L_800339B4;
                                case 0x800339CC: goto L_800339CC;
                                case 0x800339E4: goto L_800339E4;
                                case 0x80033A2C: goto L_80033A2C;
                                case 0x80033A64: goto L_80033A64;
                                case 0x80033A94: goto L_80033A94;
                                case 0x80033AE0: goto L_80033AE0;
                                case 0x80033B0C: goto L_80033B0C;
                                case 0x80033B3C: goto L_80033B3C;
                                case 0x80033B68: goto L_80033B68;
                                case 0x80033B98: goto L_80033B98;
                                case 0x80033BE0: goto L_80033BE0;
                                case 0x80033C30: goto L_80033C30;
                                case 0x80033C8C: goto L_80033C8C;
                                case 0x80033CFC: goto L_80033CFC;
                                case 0x80033DB8: goto L_80033DB8;
                                case 0x80033DE0: goto L_80033DE0;
                                case 0x80033DE8: goto L_80033DE8;
                            }
                            // An entry matching no label is called through Dispatcher.Call with
                            // the current registers, and this method returns right after it.
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
// Sets +0x1A to signed operand byte 2 and spends one unit of the budget before stepping on.
L_80032FD0:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            c.S2 = c.S2 - 0x1;
                            c.V0 = c.V0 << 24;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            a.WriteU16((uint)(c.V1 + 0x1A), (ushort)(c.V0));
                            goto L_80033DE8;
// Stores signed operand byte 2 into the global word at GP+0x48C.
L_80032FF8:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            a.WriteU32((uint)(c.GP + 0x48C), c.V0);
                            goto L_80033DE8;
// Sets the rate +0x26 to 1 and clears S2 and S1, so the loop stops with this command still
// current. At rate 1, another whole unit needs up to 256 more calls of accumulation.
L_8003301C:
                            c.S2 = 0;
                            c.S1 = c.S2;
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = 0x1;
                            a.WriteU16((uint)(c.V1 + 0x26), (ushort)(c.V0));
                            goto L_80033DE8;
// Loads -(operand byte 2 << 8) into the accumulator and ends the loop, delaying the next command.
// Example with rate 0x100 and operand 3: 0xFD00 gives budgets -2, -1 and 0 on the next three calls
// and 1 on the fourth. S1 stays 1, so it is the following command that then runs.
L_80033034:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            c.S2 = 0;
                            c.V0 = c.V0 << 8;
                            c.V0 = 0 - c.V0;
                            a.WriteU16((uint)(c.V1 + 0x28), (ushort)(c.V0));
                            goto L_80033DE8;
// Only when the wait counter +0x44 is 0 is it loaded here: operand byte 2 plus the V0 result of
// func_800A43B8 modulo operand byte 3. The signed remainder lands in HI, and a zero divisor leaves
// HI as it was.
L_8003305C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.V0 + 0x44));
                            if (c.V0 != 0) {
                                goto L_800330AC_1;
                            }
                            c.RA = (uint)(0x8003307C);
                            func_800A43B8(c, m);
                            c.A1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A0 = a.ReadU32((uint)(c.A1 + 0x2C));
                            c.V1 = a.ReadU8((uint)(c.A0 + 0x3));
                            if (c.V1 != 0) {
                                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.V0 = a.ReadU8((uint)(c.A0 + 0x2));
                            c.V0 = c.V0 + c.V1;
                            a.WriteU16((uint)(c.A1 + 0x44), (ushort)(c.V0));
// Counting wait: +0x44 is loaded from operand byte 2 when it is 0, then decremented on every run.
// While it stays nonzero, this command stays current; at 0 one unit is spent and the next command
// follows. Example: operand 3 keeps the command for two runs and steps on the third. Operand 0
// wraps the counter to 0xFFFF.
L_800330AC:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x44));
                            if (c.V0 != 0) {
                                goto L_800330AC_2;
                            }
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            a.WriteU16((uint)(c.V1 + 0x44), (ushort)(c.V0));
// Entry used by the randomised load above, which already knows +0x44 is nonzero and only needs R
// reloaded into V1.
L_800330AC_1:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
L_800330AC_2:
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x44));
                            c.V0 = c.V0 - 0x1;
                            a.WriteU16((uint)(c.V1 + 0x44), (ushort)(c.V0));
                            c.V0 = c.V0 & 0xFFFF;
                            if (c.V0 != 0) {
                                c.V0 = 0x100;
                                goto L_800330AC_4;
                            }
                            c.V0 = 0x100;
// Shared tail for the waiting and counter-stepping commands: it polls, spends one unit and leaves
// S1 as the handler set it.
L_800330AC_3:
                            Interrupts.Poll(c, m);
                            c.S2 = c.S2 - 0x1;
                            goto L_80033DE8;
// Counter still running: the accumulator is reset to exactly one unit before L_80033A2C_1 clears
// S2 and S1.
L_800330AC_4:
                            a.WriteU16((uint)(c.V1 + 0x28), (ushort)(c.V0));
                            goto L_80033A2C_1;
// Steps +0x1A up by one per run until it equals the target, wrapping to 0 and setting flag bit 0x8
// when it reaches the limit +0x18. The target is operand byte 2, or the limit's low byte minus one
// when that operand is 0xFF. Each run spends one unit, and S1 is cleared unless the target was
// hit. Example: limit 4, counter 3, target 0 gives 4, which wraps to 0 and matches.
L_8003310C:
                            c.A1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.A1 + 0x2C));
                            c.A0 = 0xFFFFFFFF;
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            if (c.V1 != c.A0) {
                                c.A1 = c.V0;
                            } else {
                                c.V0 = a.ReadU8((uint)(c.A1 + 0x18));
                                c.A1 = c.V0 - 0x1;
                            }
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.A0 + 0x1A));
                            c.V1 = a.ReadU16((uint)(c.A0 + 0x18));
                            c.V0 = c.V0 + 0x1;
                            a.WriteU16((uint)(c.A0 + 0x1A), (ushort)(c.V0));
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (c.V0 == c.V1) {
                                c.V0 = a.ReadU16((uint)(c.A0 + 0x24));
                                a.WriteU16((uint)(c.A0 + 0x1A), (ushort)(0));
                                c.V0 = c.V0 | 0x8;
                                a.WriteU16((uint)(c.A0 + 0x24), (ushort)(c.V0));
                            }
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = c.A1 << 24;
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 0x1A));
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (c.V0 == c.V1) {
                                goto L_800330AC_3;
                            }
                            c.S1 = 0;
                            goto L_800330AC_3;
// Counts +0x1A down by one per run, going from 0 to limit - 1, until it equals signed operand byte
// 2. There is no 0xFF case and no flag change. Example: limit 4, counter 0, target 3 gives -1,
// which is replaced by 3 and matches.
L_80033198:
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.A0 + 0x2C));
                            c.V0 = a.ReadU16((uint)(c.A0 + 0x1A));
                            c.A1 = a.ReadU8((uint)(c.V1 + 0x2));
                            c.V0 = c.V0 - 0x1;
                            a.WriteU16((uint)(c.A0 + 0x1A), (ushort)(c.V0));
                            c.V0 = c.V0 << 16;
                            if ((int)c.V0 < 0) {
                                c.V0 = a.ReadU16((uint)(c.A0 + 0x18));
                                c.V0 = c.V0 - 0x1;
                                a.WriteU16((uint)(c.A0 + 0x1A), (ushort)(c.V0));
                            }
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = c.A1 << 24;
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 0x1A));
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (c.V0 == c.V1) {
                                goto L_800330AC_3;
                            }
                            c.S1 = 0;
                            goto L_800330AC_3;
// Sets the rate +0x26 from the 16-bit operand at offset 2.
L_800331F0:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V1 = a.ReadU16((uint)(c.V1 + 0x2));
                            a.WriteU16((uint)(c.V0 + 0x26), (ushort)(c.V1));
                            goto L_80033DE8;
// Clears bit 0 of the byte at signed operand byte 2 past the base word +0x14 of the record at
// GP+0x49C; the next handler sets that same bit.
L_8003320C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x49C));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V1 = a.ReadU32((uint)(c.V1 + 0x14));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU8((uint)(c.V1));
                            c.V0 = c.V0 & 0xFE;
                            a.WriteU8((uint)(c.V1), (byte)(c.V0));
                            goto L_80033DE8;
L_8003323C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x49C));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V1 = a.ReadU32((uint)(c.V1 + 0x14));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU8((uint)(c.V1));
                            c.V0 = c.V0 | 0x1;
                            a.WriteU8((uint)(c.V1), (byte)(c.V0));
                            goto L_80033DE8;
// Conditional branch comparing signed byte +0x58[operand byte 2] with signed operand byte 3. When
// they differ, the next command follows. When equal, S1 becomes signed operand byte 4, which the
// stepping logic treats as an offset from the current index (0 stays, 1 steps as usual).
L_8003326C:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x2));
                            c.V1 = c.V1 + c.V0;
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x58));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x3));
                            if (c.V1 != c.V0) {
                                c.S1 = 0x1;
                                goto L_80033DE8;
                            }
                            c.S1 = 0x1;
                            c.S1 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x4));
                            goto L_80033DE8;
// Same test with the outcome swapped: the offset in operand byte 4 is used when the bytes differ.
L_800332A8:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x2));
                            c.V1 = c.V1 + c.V0;
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x58));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x3));
                            if (c.V1 == c.V0) {
                                c.S1 = 0x1;
                                goto L_80033DE8;
                            }
                            c.S1 = 0x1;
                            c.S1 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x4));
                            goto L_80033DE8;
// Unconditional move: S1 becomes signed operand byte 2 and is handled by the stepping logic like
// the branch offsets.
L_800332E4:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.S1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            goto L_80033DE8;
// Sets +0x14 and its mirror +0x16 to signed operand byte 2 and makes the same func_800A3980 call
// that a change of +0x14 triggers, so the check at the start of a run then sees no difference. The
// limit +0x18 is then copied from 16-bit offset 0xA of the record at GP+0x49C.
L_80033300:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            c.A0 = a.ReadU32((uint)(c.GP + 0x494));
                            c.V0 = c.V0 << 24;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            a.WriteU16((uint)(c.V1 + 0x14), (ushort)(c.V0));
                            c.A1 = (uint)(short)a.ReadU16((uint)(c.V1 + 0x14));
                            a.WriteU16((uint)(c.V1 + 0x16), (ushort)(c.V0));
                            c.RA = (uint)(0x80033330);
                            func_800A3980(c, m);
                            c.V0 = a.ReadU32((uint)(c.GP + 0x49C));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.V0 + 0xA));
                            a.WriteU16((uint)(c.V1 + 0x18), (ushort)(c.V0));
                            goto L_80033DE8;
// Stores operand byte 2 at +0x20 and ends the loop after stepping past this command.
L_80033344:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V1 = a.ReadU8((uint)(c.V1 + 0x2));
                            c.S2 = 0;
                            a.WriteU8((uint)(c.V0 + 0x20), (byte)(c.V1));
                            goto L_80033DE8;
// Calls func_8004847C with P and 2.
L_80033364:
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.A1 = 0x2;
                            c.RA = (uint)(0x80033374);
                            func_8004847C(c, m);
                            goto L_80033DE8;
// Same call with 3, also ending the loop with this command still current.
L_8003337C:
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.A1 = 0x3;
                            c.S2 = 0;
                            c.S1 = c.S2;
                            c.RA = (uint)(0x80033394);
                            func_8004847C(c, m);
                            goto L_80033DE8;
// Passes operand byte 2 to func_80048548 with A1 = 1 by joining the tail below with V0 holding the
// command pointer.
L_8003339C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            goto L_800333D8_1;
// Calls func_80066E28 with operand byte 2, three zero register arguments and a zero in the stack
// argument slot at SP+0x10.
L_800333B0:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A1 = 0;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A2 = c.A1;
                            c.A0 = a.ReadU8((uint)(c.V0 + 0x2));
                            c.A3 = c.A1;
                            a.WriteU32((uint)(c.SP + 0x10), 0);
                            c.RA = (uint)(0x800333D0);
                            func_80066E28(c, m);
                            goto L_80033DE8;
// Picks one of four operand bytes: the low two bits of func_800A43B8's result are added to the
// command pointer before offset 2 is read. Example: result 6 gives 2, so the byte at offset 4 is
// passed.
L_800333D8:
                            c.RA = (uint)(0x800333E0);
                            func_800A43B8(c, m);
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = c.V0 & 0x3;
                            c.V0 = c.V0 + c.V1;
L_800333D8_1:
                            c.A0 = a.ReadU8((uint)(c.V0 + 0x2));
                            c.A1 = 0x1;
                            c.RA = (uint)(0x80033400);
                            func_80048548(c, m);
                            goto L_80033DE8;
// Stores operand byte 3 in the byte array at +0x58, indexed by signed operand byte 2; these are
// the bytes the branches at L_8003326C compare.
L_80033408:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x2));
                            c.V1 = a.ReadU8((uint)(c.V1 + 0x3));
                            c.V0 = c.V0 + c.A0;
                            a.WriteU8((uint)(c.V0 + 0x58), (byte)(c.V1));
                            goto L_80033DE8;
// Calls func_8002348C with A0 = R + 0x5C, A1 = 0 and A2 = 4.
L_8003342C:
                            c.A1 = 0;
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A2 = 0x4;
                            c.A0 = c.A0 + 0x5C;
                            c.RA = (uint)(0x80033440);
                            func_8002348C(c, m);
                            goto L_80033DE8;
// Stores operand byte 3 at +0x5C indexed by signed operand byte 2.
L_80033448:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x2));
                            c.V1 = a.ReadU8((uint)(c.V1 + 0x3));
                            c.V0 = c.V0 + c.A0;
                            a.WriteU8((uint)(c.V0 + 0x5C), (byte)(c.V1));
                            goto L_80033DE8;
// Calls the address in the operand word at offset 4 through Dispatcher.Call.
L_8003346C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            c.RA = (uint)(0x8003348C);
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            goto L_80033DE8;
// Same call with the operand word at offset 8 passed in A0.
L_80033494:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = a.ReadU32((uint)(c.V0 + 0x8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            c.RA = (uint)(0x800334B8);
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            goto L_80033DE8;
// Same call, but a nonzero V0 result sets flag bit 0x10 and zero clears it, through the shared
// code at L_80033774_2 and _3.
L_800334C0:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = a.ReadU32((uint)(c.V0 + 0x8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            c.RA = (uint)(0x800334E4);
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            if (c.V0 == 0) {
                                c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                                goto L_80033774_3;
                            }
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            goto L_80033774_2;
// Sets bit (signed operand byte 2) of the flags word +0x24. The shift count is masked to 0–31 and
// only 16 bits are stored, so counts of 16 and up change nothing.
L_80033504:
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = a.ReadU16((uint)(c.A0 + 0x24));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            a.WriteU16((uint)(c.A0 + 0x24), (ushort)(c.V1));
                            goto L_80033DE8;
// Clears that same bit by ANDing with the complement of the mask.
L_8003352C:
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = a.ReadU16((uint)(c.A0 + 0x24));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = ~(0u | c.V0);
                            c.V1 = c.V1 & c.V0;
                            a.WriteU16((uint)(c.A0 + 0x24), (ushort)(c.V1));
                            goto L_80033DE8;
// Rewinds to the start pointer +0x30 with index 0 and clears S1, so the first command comes next
// without being stepped past.
L_80033558:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x30));
                            c.S1 = 0;
                            a.WriteU16((uint)(c.V0 + 0x2A), (ushort)(0));
                            a.WriteU32((uint)(c.V0 + 0x2C), c.V1);
                            goto L_80033DE8;
// Loop start with a fixed count: operand byte 3 goes into the counter +0x50[operand byte 2], and
// the tail records the return index.
L_80033574:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x2));
                            c.V1 = a.ReadU8((uint)(c.V1 + 0x3));
                            c.V0 = c.V0 + c.A0;
                            a.WriteU8((uint)(c.V0 + 0x50), (byte)(c.V1));
                            goto L_80033598_1;
// Loop start with a varying count: signed operand byte 3 plus func_800A43B8's result modulo signed
// operand byte 4, with 0 replaced by 1, goes into +0x50[operand byte 2].
L_80033598:
                            c.RA = (uint)(0x800335A0);
                            func_800A43B8(c, m);
                            c.A1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A0 = a.ReadU32((uint)(c.A1 + 0x2C));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x4));
                            if (c.V1 != 0) {
                                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x3));
                            c.S0 = c.V0 + c.V1;
                            if (c.S0 == 0) {
                                c.S0 = 0x1;
                            }
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A0 + 0x2));
                            c.V0 = c.A1 + c.V0;
                            a.WriteU8((uint)(c.V0 + 0x50), (byte)(c.S0));
// Both loop starts store the low byte of the command index plus one in +0x54[operand byte 2],
// naming the command right after the start.
L_80033598_1:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = a.ReadU8((uint)(c.V1 + 0x2A));
                            c.V1 = c.V1 + c.A0;
                            c.V0 = c.V0 + 0x1;
                            a.WriteU8((uint)(c.V1 + 0x54), (byte)(c.V0));
                            goto L_80033DE8;
// Loop end: decrements +0x50[operand byte 2]. At 0 the next command follows; otherwise
// func_80033EA8 gets the index saved at +0x54. Example: count 3 runs the body three times, as the
// counter reads 2, 1, then 0. A stored 0 decrements to 255.
L_80033610:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU8((uint)(c.V1 + 0x50));
                            c.V0 = c.V0 - 0x1;
                            a.WriteU8((uint)(c.V1 + 0x50), (byte)(c.V0));
                            c.V0 = c.V0 & 0xFF;
                            if (c.V0 == 0) {
                                goto L_80033DE8;
                            }
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x2));
                            c.V0 = c.V0 + c.V1;
                            c.A0 = a.ReadU8((uint)(c.V0 + 0x54));
                            goto L_8003394C_1;
// Copies the operand word at offset 4 into +0x34 and the 16-bit operand at offset 2 into +0x38.
L_80033670:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.A0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            a.WriteU32((uint)(c.V1 + 0x34), c.V0);
                            c.V0 = a.ReadU16((uint)(c.A0 + 0x2));
                            a.WriteU16((uint)(c.V1 + 0x38), (ushort)(c.V0));
                            goto L_80033DE8;
// Moves by signed operand byte 2 when flag bit 0x10 is set; the next handler moves when it is
// clear.
L_80033698:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x24));
                            c.V0 = c.V0 & 0x10;
                            if (c.V0 != 0) {
                                goto L_800336BC_1;
                            }
                            goto L_80033DE8;
L_800336BC:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x24));
                            c.V0 = c.V0 & 0x10;
                            if (c.V0 != 0) {
                                goto L_80033DE8;
                            }
// The move passes index + offset to func_80033EA8 and clears S1 so no stepping follows.
L_800336BC_1:
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + 0x2A));
                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.S1 = 0;
                            c.A0 = c.V1 + c.A0;
                            c.RA = (uint)(0x800336F0);
                            func_80033EA8(c, m);
                            goto L_80033DE8;
// Sets flag bit 0x10 when func_800A43B8's result modulo operand byte 2 is below operand byte 3,
// and clears it otherwise. Example: result 1234 with operands 100 and 25 leaves 34, so the bit is
// cleared.
L_800336F8:
                            c.RA = (uint)(0x80033700);
                            func_800A43B8(c, m);
                            c.A1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A0 = a.ReadU32((uint)(c.A1 + 0x2C));
                            c.V1 = a.ReadU8((uint)(c.A0 + 0x2));
                            if (c.V1 != 0) {
                                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.V0 = a.ReadU8((uint)(c.A0 + 0x3));
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V1 != 0) {
                                c.V0 = a.ReadU16((uint)(c.A1 + 0x24));
                                c.V0 = c.V0 | 0x10;
                                a.WriteU16((uint)(c.A1 + 0x24), (ushort)(c.V0));
                                goto L_80033DE8;
                            }
                            c.V0 = a.ReadU16((uint)(c.A1 + 0x24));
                            c.V0 = c.V0 & 0xFFEF;
                            a.WriteU16((uint)(c.A1 + 0x24), (ushort)(c.V0));
                            goto L_80033DE8;
// Bit tests: flag bit 0x10 copies bit (signed operand byte 2) of P+0x50 here, or of P+0x54 in the
// next handler.
L_8003375C:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x50));
                            goto L_80033774_1;
L_80033774:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x54));
L_80033774_1:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0) {
                                goto L_80033774_3;
                            }
// Shared code: set flag bit 0x10 here, clear it at _3.
L_80033774_2:
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x24));
                            c.V0 = c.V0 | 0x10;
                            a.WriteU16((uint)(c.V1 + 0x24), (ushort)(c.V0));
                            goto L_80033DE8;
L_80033774_3:
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x24));
                            c.V0 = c.V0 & 0xFFEF;
                            a.WriteU16((uint)(c.V1 + 0x24), (ushort)(c.V0));
                            goto L_80033DE8;
// Sets flag bit 0x10 when the byte at 0x800EE934 (0x800F0000 - 0x16D4 + 8) plus signed operand
// byte 2 is nonzero, and clears it otherwise.
L_800337D4:
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V1 = a.ReadU32((uint)(c.A0 + 0x2C));
                            c.V0 = 0x800F0000;
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x2));
                            c.V0 = (uint)(c.V0 - 0x16D4);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = a.ReadU8((uint)(c.V1 + 0x8));
                            if (c.V0 != 0) {
                                c.V0 = a.ReadU16((uint)(c.A0 + 0x24));
                                c.V0 = c.V0 | 0x10;
                                a.WriteU16((uint)(c.A0 + 0x24), (ushort)(c.V0));
                                goto L_80033DE8;
                            }
                            c.V0 = a.ReadU16((uint)(c.A0 + 0x24));
                            c.V0 = c.V0 & 0xFFEF;
                            a.WriteU16((uint)(c.A0 + 0x24), (ushort)(c.V0));
                            goto L_80033DE8;
// Calls the operand word at offset 4 with signed operand byte 2 in A0. A nonzero result takes the
// failed-watch path below. A zero result arms watch kind 5, saving the called address in +0x3C,
// operand byte 2 in +0x41 and the next index in +0x42.
L_80033828:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x4));
                            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.RA = (uint)(0x80033848);
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0);
                            if (c.V0 != 0) {
                                c.V0 = 0x5;
                                goto L_800338C0_4;
                            }
                            c.V0 = 0x5;
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            a.WriteU8((uint)(c.V1 + 0x40), (byte)(c.V0));
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            a.WriteU32((uint)(c.V1 + 0x3C), c.S0);
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            a.WriteU8((uint)(c.A0 + 0x41), (byte)(c.V0));
                            goto L_800338C0_3;
// Watch kinds 1 to 4 test bit (signed operand byte 2) of P+0x50, P+0x54, ~P+0x50 and ~P+0x54. A
// set bit arms the watch, storing the kind at +0x40 and the operand at +0x41.
L_80033878:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x50));
                            c.A0 = 0x1;
                            goto L_800338C0_2;
L_80033890:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x54));
                            c.A0 = 0x2;
                            goto L_800338C0_2;
L_800338A8:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x50));
                            c.A0 = 0x3;
                            goto L_800338C0_1;
// Kinds 3 and 4 invert the word first, so they arm when the bit is clear.
L_800338C0:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x54));
                            c.A0 = 0x4;
L_800338C0_1:
                            c.S0 = ~(0u | c.V0);
L_800338C0_2:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0) {
                                goto L_800338C0_4;
                            }
                            a.WriteU8((uint)(c.V1 + 0x40), (byte)(c.A0));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            a.WriteU8((uint)(c.V1 + 0x41), (byte)(c.V0));
// Every armed watch saves the index of the following command in +0x42, which L_8003394C later
// returns to.
L_800338C0_3:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU16((uint)(c.V1 + 0x2A));
                            c.V0 = c.V0 + 0x1;
                            a.WriteU16((uint)(c.V1 + 0x42), (ushort)(c.V0));
                            goto L_80033DE8;
// A failed test clears S1 and calls func_80033EF8, the same call the reset at the top makes.
L_800338C0_4:
                            c.S1 = 0;
                            c.RA = (uint)(0x80033944);
                            func_80033EF8(c, m);
                            goto L_80033DE8;
// Returns to the index saved in +0x42 when a watch kind is set at +0x40; with none armed, the next
// command follows.
L_8003394C:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU8((uint)(c.V1 + 0x40));
                            if (c.V0 == 0) {
                                goto L_80033DE8;
                            }
                            c.A0 = a.ReadU16((uint)(c.V1 + 0x42));
L_8003394C_1:
                            c.S1 = 0;
                            c.RA = (uint)(0x80033970);
                            func_80033EA8(c, m);
                            goto L_80033DE8;
// Disarms the watch by clearing +0x40 and +0x41, then clears S1 and calls func_80033EF8.
L_80033978:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            a.WriteU8((uint)(c.V0 + 0x40), (byte)0);
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.S1 = 0;
                            a.WriteU8((uint)(c.V0 + 0x41), (byte)0);
                            c.RA = (uint)(0x80033994);
                            func_80033EF8(c, m);
                            goto L_80033DE8;
// Waits on bit (signed operand byte 2) of P+0x50, ~P+0x50, P+0x54 or ~P+0x54 in these four
// handlers. A set bit lets the next command follow; a clear bit ends the loop and keeps this
// command, so it is tested again on a later call.
L_8003399C:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x50));
                            goto L_800339E4_1;
L_800339B4:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x50));
                            c.S0 = ~(0u | c.V0);
                            goto L_800339E4_1;
L_800339CC:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.S0 = a.ReadU32((uint)(c.V0 + 0x54));
                            goto L_800339E4_1;
L_800339E4:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x54));
                            c.S0 = ~(0u | c.V0);
L_800339E4_1:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 != 0) {
                                goto L_80033DE8;
                            }
                            c.S2 = 0;
                            goto L_80033A2C_2;
// Waits until the signed 16-bit value at +0x4E of the record pointed to by P+0x80 is at least
// signed operand byte 2; while it is below, the loop ends on this command.
L_80033A2C:
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x80));
                            c.V1 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = (uint)(short)a.ReadU16((uint)(c.V0 + 0x4E));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x2));
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                goto L_80033DE8;
                            }
// Shared stop: clearing S2 ends the loop and clearing S1 keeps the pointer on the current command.
L_80033A2C_1:
                            c.S2 = 0;
L_80033A2C_2:
                            c.S1 = 0;
                            goto L_80033DE8;
// Sets bit (signed operand byte 2 + 17) of the global word at GP+0x490. Example: operand 2 sets
// bit 19.
L_80033A64:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x490));
                            c.V0 = c.V0 + 17;
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32((uint)(c.GP + 0x490), c.V1);
                            goto L_80033DE8;
// When P+0x54 has bit (operand byte 2 + 17) set, flag bit 0x8 is set and the loop stops on this
// command; otherwise the next command follows.
L_80033A94:
                            c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x2C));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V1 = c.V1 + 17;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x54));
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0) {
                                goto L_80033DE8;
                            }
                            c.S2 = 0;
                            c.V0 = a.ReadU16((uint)(c.A0 + 0x24));
                            c.S1 = c.S2;
                            c.V0 = c.V0 | 0x8;
                            a.WriteU16((uint)(c.A0 + 0x24), (ushort)(c.V0));
                            goto L_80033DE8;
// Sets bit (signed operand byte 2) of P+0x50; the next three handlers clear it, set it in P+0x54
// and clear it there.
L_80033AE0:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = a.ReadU32((uint)(c.A0 + 0x50));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32((uint)(c.A0 + 0x50), (uint)(c.V1));
                            goto L_80033DE8;
L_80033B0C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x50));
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU32((uint)(c.A0 + 0x50), (uint)(c.V0));
                            goto L_80033DE8;
L_80033B3C:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V1 = a.ReadU32((uint)(c.A0 + 0x54));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32((uint)(c.A0 + 0x54), (uint)(c.V1));
                            goto L_80033DE8;
L_80033B68:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x54));
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU32((uint)(c.A0 + 0x54), (uint)(c.V0));
                            goto L_80033DE8;
// Sets bit (signed operand byte 3) of the 16-bit word at +0x4E of element (signed operand byte 2)
// in a table of 96-byte entries based at word +4 of the record at P+0x7C. The index is scaled as
// (n*2 + n) << 5, so element 2 lies at base + 192.
L_80033B98:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0xA4));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.A1 + 0x2));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x7C));
                            c.A0 = c.V1 << 1;
                            c.A0 = c.A0 + c.V1;
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            c.A0 = c.A0 << 5;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A1 + 0x3));
                            c.V1 = a.ReadU16((uint)(c.A0 + 0x4E));
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            a.WriteU16((uint)(c.A0 + 0x4E), (ushort)(c.V1));
                            goto L_80033DE8;
// Same address calculation, clearing the bit instead.
L_80033BE0:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A1 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.A1 + 0x2));
                            c.V1 = 0x1F800000;
                            c.V1 = a.ReadU32((uint)(c.V1 + 0xA4));
                            c.A0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 5;
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x7C));
                            c.V1 = (uint)(sbyte)a.ReadU8((uint)(c.A1 + 0x3));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.A0 = c.A0 + c.V0;
                            c.V0 = a.ReadU16((uint)(c.A0 + 0x4E));
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            a.WriteU16((uint)(c.A0 + 0x4E), (ushort)(c.V0));
                            goto L_80033DE8;
// Only when signed operand byte 2 is 0 does this call func_80027F40 with A0 = 1, and only if the
// 16-bit value at +0x1E of the record at P+8 is neither 0 nor 4.
L_80033C30:
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x2C));
                            c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x2));
                            if (c.V0 != 0) {
                                goto L_80033DE8;
                            }
                            c.A1 = 0x1F800000;
                            c.A1 = a.ReadU32((uint)(c.A1 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.A1 + 0x8));
                            c.V1 = a.ReadU16((uint)(c.V0 + 0x1E));
                            if (c.V1 == 0) {
                                c.V0 = 0x4;
                                goto L_80033DE8;
                            }
                            c.V0 = 0x4;
                            if (c.V1 == c.V0) {
                                goto L_80033DE8;
                            }
                            c.A0 = 0x1;
                            c.RA = (uint)(0x80033C84);
                            func_80027F40(c, m);
                            goto L_80033DE8;
// Follows P+0x74, then +8, +0x14 and +0 to a record T. It clears the 0x3E bits of T's 16-bit word
// at +0xE and ORs in the 16-bit operand at offset 2. Example: 0x00FF becomes 0x00C1, then 0x00C5
// with operand 4.
L_80033C8C:
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x74));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x14));
                            c.V1 = a.ReadU32((uint)(c.V0 + 0x0));
                            c.V0 = a.ReadU16((uint)(c.V1 + 0xE));
                            c.V0 = c.V0 & 0xFFC1;
                            a.WriteU16((uint)(c.V1 + 0xE), (ushort)(c.V0));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x74));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x8));
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x14));
                            c.V1 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.A0 = a.ReadU32((uint)(c.V0 + 0x0));
                            c.V1 = a.ReadU16((uint)(c.V1 + 0x2));
                            c.V0 = a.ReadU16((uint)(c.A0 + 0xE));
                            c.V0 = c.V0 | c.V1;
                            a.WriteU16((uint)(c.A0 + 0xE), (ushort)(c.V0));
                            goto L_80033DE8;
// Does nothing when P+0x54 has bit 0x10000000 set. Otherwise, if P+0x74 is nonzero, it sets bit
// 0x10 in the same T+0xE word and calls func_8003BAF0 with T.
L_80033CFC:
                            c.A0 = 0x1F800000;
                            c.A0 = a.ReadU32((uint)(c.A0 + 0xA4));
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x54));
                            c.V1 = 0x10000000;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0) {
                                goto L_80033DE8;
                            }
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x74));
                            if (c.V0 != 0) {
                                c.V0 = a.ReadU32((uint)(c.V0 + 0x8));
                                c.V0 = a.ReadU32((uint)(c.V0 + 0x14));
                                c.V1 = a.ReadU32((uint)(c.V0 + 0x0));
                                c.V0 = a.ReadU16((uint)(c.V1 + 0xE));
                                c.V0 = c.V0 | 0x10;
                                a.WriteU16((uint)(c.V1 + 0xE), (ushort)(c.V0));
                                c.V0 = a.ReadU32((uint)(c.A0 + 0x74));
                                c.V0 = a.ReadU32((uint)(c.V0 + 0x8));
                                c.V0 = a.ReadU32((uint)(c.V0 + 0x14));
                                c.A0 = a.ReadU32((uint)(c.V0 + 0x0));
                                c.RA = (uint)(0x80033D78);
                                func_8003BAF0(c, m);
                            }
                            // Operand byte 2 then fills all three bytes of a stack buffer at
                            // SP+0x18, whose address goes to func_8004B54C with A0 = 2 and signed
                            // operand byte 3 in A2.
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU8((uint)(c.V0 + 0x2));
                            a.WriteU8((uint)((c.SP + 0x1A) + 0), (byte)(c.V0));
                            a.WriteU8((uint)((c.SP + 0x19) + 0), (byte)(c.V0));
                            a.WriteU8((uint)((c.SP + 0x18) + 0), (byte)(c.V0));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.A0 = 0x2;
                            c.A2 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x3));
                            c.A1 = (c.SP + 0x18) + 0;
                            c.RA = (uint)(0x80033DB0);
                            func_8004B54C(c, m);
                            goto L_80033DE8;
// Copies the operand words at offsets 4 and 8 into +0x48 and +0x4C.
L_80033DB8:
                            c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.A0 = a.ReadU32((uint)(c.V1 + 0x2C));
                            c.V0 = a.ReadU32((uint)(c.V0 + 0x4));
                            a.WriteU32((uint)(c.V1 + 0x48), c.V0);
                            c.V0 = a.ReadU32((uint)(c.A0 + 0x8));
                            a.WriteU32((uint)(c.V1 + 0x4C), c.V0);
                            goto L_80033DE8;
// Calls func_80033F30, then takes the normal stepping path.
L_80033DE0:
                            c.RA = (uint)(0x80033DE8);
                            func_80033F30(c, m);
                        }
// Stepping logic after every command: S1 = 0 leaves the position as the handler left it, S1 = 1
// steps to the next command, and any other value passes the current index plus S1 to
// func_80033EA8.
L_80033DE8:
                        if (c.S1 != 0) {
                            if (c.S1 == c.S3) {
                                // A step increments the index +0x2A and adds the signed length
                                // byte times 4 to the pointer, so a length of 3 moves 12 bytes.
                                // The continue goes to the while test, so S2 is still checked.
                                c.A0 = a.ReadU32((uint)(c.GP + 0x4A8));
                                c.V0 = a.ReadU16((uint)(c.A0 + 0x2A));
                                c.V1 = a.ReadU32((uint)(c.A0 + 0x2C));
                                c.V0 = c.V0 + 0x1;
                                a.WriteU16((uint)(c.A0 + 0x2A), (ushort)(c.V0));
                                c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V1 + 0x1));
                                c.V0 = c.V0 << 2;
                                c.V1 = c.V1 + c.V0;
                                a.WriteU32((uint)(c.A0 + 0x2C), (uint)(c.V1));
                                continue;
                            }
                            // Offsets count from the index of the command that set them: index 10
                            // with S1 = -2 passes 8.
                            c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                            c.A0 = (uint)(short)a.ReadU16((uint)(c.V0 + 0x2A));
                            c.A0 = c.A0 + c.S1;
                            c.RA = (uint)(0x80033E3C);
                            func_80033EA8(c, m);
                        }
                        // S1 goes back to 1, so a handler only sets it when it wants something
                        // other than the plain step.
                        c.S1 = 0x1;
                    } while ((int)c.S2 > 0);
                    // If the loop ends with the pointer on an opcode 0, flag bit 0x8 is set now,
                    // so later calls skip their work instead of reaching that opcode and rewinding
                    // to +0x30.
                    c.V1 = a.ReadU32((uint)(c.GP + 0x4A8));
                    c.V0 = a.ReadU32((uint)(c.V1 + 0x2C));
                    c.V0 = (uint)(sbyte)a.ReadU8((uint)(c.V0 + 0x0));
                    if (c.V0 == 0) {
                        c.V0 = a.ReadU16((uint)(c.V1 + 0x24));
                        c.V0 = c.V0 | 0x8;
                        a.WriteU16((uint)(c.V1 + 0x24), (ushort)(c.V0));
                    }
// Both modes finish here: func_800A39D4 receives the word at GP+0x494 in A0 and the signed counter
// +0x1A in A1, as left by the counting path or the command loop.
L_80033DE8_1:
                    c.V0 = a.ReadU32((uint)(c.GP + 0x4A8));
                    c.A0 = a.ReadU32((uint)(c.GP + 0x494));
                    c.A1 = (uint)(short)a.ReadU16((uint)(c.V0 + 0x1A));
                    c.RA = (uint)(0x80033E8C);
                    func_800A39D4(c, m);
                }
            }
            // Epilogue: reloads RA and S0–S3 from the frame and pops its 0x38 bytes, on both the
            // idle and the working paths that reach it.
            c.RA = a.ReadU32((uint)(c.SP + 0x30));
            c.S3 = a.ReadU32((uint)(c.SP + 0x2C));
            c.S2 = a.ReadU32((uint)(c.SP + 0x28));
            c.S1 = a.ReadU32((uint)(c.SP + 0x24));
            c.S0 = a.ReadU32((uint)(c.SP + 0x20));
            c.SP = c.SP + 0x38;
        }
    }
}
