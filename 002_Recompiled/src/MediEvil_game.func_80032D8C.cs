/*
 * Runs one update of a byte-coded instruction stream owned by the object whose address is stored
 * at GP+1192, working directly on CPU context registers and emulated memory. Each call adds the
 * rate at +38 to the fixed-point accumulator at +40 and takes its high byte as a step budget in
 * S2. With the 1 bit of the flags at +36 set, that budget only moves the counter at +26 against
 * the limit at +24. Otherwise a loop fetches opcodes through the pointer at +44 and runs handlers
 * picked from an address table. Handlers set S1 to choose the next instruction and decrement or
 * zero S2 to end the call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this large body into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80032D8C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if the memory object is any other IMemory
            // implementation, so this method only works with PSMemory.
            ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
            // The fixed address holds a pointer, read at +164, to a structure whose words at +80
            // and +84 are bit sets that many opcodes below test, set and clear.
            c.V0 = 528482304u;
            c.V0 = memory.ReadU32(c.V0 + 164u);
            c.V0 = memory.ReadU32(c.V0 + 84u);
            // Keeps only the +84 bits that the caller selected in S0, so a zero mask always takes
            // the else branch.
            c.V0 = c.V0 & c.S0;
            // Both branches leave V0 at 1. The difference is that a clear masked bit also forces
            // S1 to 1, so the reset below then always runs, while a set bit runs it only if the
            // caller's S1 already equals 1.
            if (c.V0 != 0u)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.S1 = 1u;
            }
            if (c.S1 == c.V0)
            {
                // RA is set to the address that follows the call, as the calling convention
                // expects. Control still comes back here through the normal C# return.
                c.RA = 0x80032E20;
                func_80033EF8(c, m);
                // After func_80033EF8 returns, the object's fields are reset: the byte at +64 and
                // the byte at +65 go to 0, the accumulator at +40 goes to 256 (one whole step),
                // and the word at +60 goes to 0. These are the same fields that the wait opcodes
                // fill in further down.
                c.V1 = memory.ReadU32(c.GP + 1192u);
                memory.WriteU8(c.V1 + 64u, (byte)0);
                c.A0 = memory.ReadU32(c.GP + 1192u);
                c.V0 = 256u;
                memory.WriteU16(c.V1 + 40u, (ushort)c.V0);
                memory.WriteU8(c.A0 + 65u, (byte)0);
                c.V0 = memory.ReadU32(c.GP + 1192u);
                memory.WriteU32(c.V0 + 60u, 0u);
            }
            // A2 keeps the object address for the accumulator work. Later reads go back to GP+1192
            // after each call, because the code reloads the pointer there rather than reusing A2.
            c.A2 = memory.ReadU32(c.GP + 1192u);
            c.V0 = memory.ReadU16(c.A2 + 40u);
            c.V1 = memory.ReadU16(c.A2 + 38u);
            // The accumulator at +40 grows by the rate at +38 on every call, and all arithmetic
            // wraps at 16 bits when stored.
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            // Shifting the sum left by 16 and then arithmetically right by 24 gives bits 8 to 15
            // as a signed byte. For example, 0x0100 plus a rate of 0x0080 gives 0x0180, so S2 is
            // 1. A sum of 0xFE00 gives -2.
            c.S2 = (uint)((int)c.V1 >> 24);
            // With no whole step available, only the new accumulator is stored. The call then goes
            // straight to the register reloads, skipping func_800A39D4.
            if ((int)c.S2 <= 0)
            {
                memory.WriteU16(c.A2 + 40u, (ushort)c.V0);
            }
            else
            {
                memory.WriteU16(c.A2 + 40u, (ushort)c.V0);
                // The 8 bit of +36 is set when the stream reaches its end or a stop opcode runs.
                // While it is set, every later call only updates the accumulator and does nothing
                // else.
                c.V0 = memory.ReadU16(c.A2 + 36u);
                c.V0 = c.V0 & 8u;
                if (c.V0 == 0u)
                {
                    // The halfword at +22 mirrors the one at +20. When they differ, +22 is brought
                    // back in line and func_800A3980 is called once with the word at GP+1172 and
                    // the sign-extended +20 value. The same pair is written together by the opcode
                    // at L_80033300.
                    c.V1 = memory.ReadU16(c.A2 + 20u);
                    c.V0 = memory.ReadU16(c.A2 + 22u);
                    if (c.V0 != c.V1)
                    {
                        c.A0 = memory.ReadU32(c.GP + 1172u);
                        c.A1 = (uint)(short)memory.ReadU16(c.A2 + 20u);
                        memory.WriteU16(c.A2 + 22u, (ushort)c.V1);
                        c.RA = 0x80032EA8;
                        func_800A3980(c, m);
                    }
                    c.A1 = memory.ReadU32(c.GP + 1192u);
                    // Removes the whole steps from the accumulator and keeps only the fraction.
                    // For example, 0x0180 with S2 = 1 becomes 0x0080, which carries over to the
                    // next call.
                    c.V0 = c.S2 << 8;
                    c.V1 = memory.ReadU16(c.A1 + 40u);
                    c.A0 = memory.ReadU16(c.A1 + 36u);
                    c.V1 = c.V1 - c.V0;
                    c.A0 = c.A0 & 1u;
                    // The 1 bit of +36 chooses the mode. When it is clear, the fraction is stored
                    // and the interpreter loop runs. When it is set, the step count is applied
                    // directly to the counter at +26.
                    if (c.A0 == 0u)
                    {
                        memory.WriteU16(c.A1 + 40u, (ushort)c.V1);
                    }
                    else
                    {
                        memory.WriteU16(c.A1 + 40u, (ushort)c.V1);
                        c.V0 = memory.ReadU16(c.A1 + 26u);
                        c.V1 = memory.ReadU16(c.A1 + 24u);
                        // In counter mode the counter at +26 moves forward by S2. It is then
                        // compared as a signed 16-bit value against the limit at +24, and a result
                        // still below the limit goes straight to func_800A39D4.
                        c.V0 = c.V0 + c.S2;
                        memory.WriteU16(c.A1 + 26u, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            goto L_finish;
                        }
                        // Reaching the limit sets the 8 bit, so later calls stop at the check near
                        // the top until something clears it.
                        c.V0 = memory.ReadU16(c.A1 + 36u);
                        c.V0 = c.V0 | 8u;
                        memory.WriteU16(c.A1 + 36u, (ushort)c.V0);
                        c.V0 = c.V0 & 4u;
                        // If the 4 bit is also set, the counter is clamped to the last value,
                        // limit minus 1. For example, with a limit of 10, a counter of 9 and S2 of
                        // 2, the result is 9 instead of 11.
                        if (c.V0 != 0u)
                        {
                            c.V0 = memory.ReadU16(c.A1 + 24u);
                            c.V0 = c.V0 - 1u;
                            memory.WriteU16(c.A1 + 26u, (ushort)c.V0);
                            goto L_finish;
                        }
                        // Without the 4 bit, the counter wraps by subtracting the limit. Using the
                        // same example numbers, 11 becomes 1.
                        c.V0 = memory.ReadU16(c.A1 + 26u);
                        c.V1 = memory.ReadU16(c.A1 + 24u);
                        c.V0 = c.V0 - c.V1;
                        memory.WriteU16(c.A1 + 26u, (ushort)c.V0);
                        goto L_finish;
                    }
                    // S1 is the step to take after each instruction and starts at 1. S3 stays 1
                    // for the whole loop; it is the constant used both in the 1 << n bit masks and
                    // in the "advance by one" comparison at the bottom.
                    c.S1 = 1u;
                    c.S3 = c.S1;
                    // The loop repeats while S2 is positive. Most opcodes leave S2 alone, so the
                    // loop keeps running instructions until a handler decrements S2 or sets it to
                    // 0.
                    do
                    {
                        // Interrupts are polled once per instruction, so a long run of
                        // non-consuming opcodes still lets pending interrupts run.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = memory.ReadU32(c.GP + 1192u);
                        // The word at +44 is the address of the current instruction. Its first
                        // byte is the signed opcode, byte 1 is its length in words, and bytes from
                        // 2 onward are operands.
                        c.V0 = memory.ReadU32(c.V1 + 44u);
                        c.V0 = (uint)(sbyte)memory.ReadU8(c.V0);
                        // Opcode 0 marks the end of the stream, and reaching it sets the 8 bit.
                        // With the 4 bit set, the loop breaks and the stream stays finished.
                        // Otherwise the pointer rewinds to the start address kept at +48 and the
                        // instruction index at +42 goes back to 0.
                        if (c.V0 == 0u)
                        {
                            c.V0 = memory.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 | 8u;
                            memory.WriteU16(c.V1 + 36u, (ushort)c.V0);
                            c.V0 = c.V0 & 4u;
                            if (c.V0 != 0u)
                            {
                                break;
                            }
                            c.V0 = memory.ReadU32(c.V1 + 48u);
                            memory.WriteU16(c.V1 + 42u, (ushort)0);
                            memory.WriteU32(c.V1 + 44u, c.V0);
                        }
                        c.V0 = memory.ReadU32(c.GP + 1192u);
                        c.V0 = memory.ReadU32(c.V0 + 44u);
                        c.V0 = memory.ReadU8(c.V0);
                        // The opcode minus 1 is sign-extended from 8 bits and compared as
                        // unsigned, so only opcodes 1 to 71 pass. For example, opcode 0 becomes
                        // 0xFFFFFFFF and opcode -3 becomes 0xFFFFFFFB, and both fail.
                        c.V0 = c.V0 - 1u;
                        c.V0 = c.V0 << 24;
                        c.V1 = (uint)((int)c.V0 >> 24);
                        c.V0 = (uint)(c.V1 < 71u ? 1 : 0);
                        // An opcode outside the range runs no handler. It falls to the common step
                        // code with S1 still 1, so the stream simply moves on past it.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2148270080u;
                        }
                        else
                        {
                            c.V0 = 2148270080u;
                            // The handler address is read from the table at the base plus 22140, 4
                            // bytes per opcode. For example, opcode 5 reads the entry 16 bytes
                            // into the table.
                            c.V0 = c.V0 + 22140u;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = memory.ReadU32(c.V1);
                            uint jumpTarget = c.V0;
                            // Each table entry listed here maps to a local label, so the handler
                            // runs inside this method and shares the loop registers S1, S2 and S3.
                            switch (jumpTarget)
                            {
                                case 0x80032FD0:
                                    goto L_80032FD0;
                                case 0x80032FF8:
                                    goto L_80032FF8;
                                case 0x8003301C:
                                    goto L_8003301C;
                                case 0x80033034:
                                    goto L_80033034;
                                case 0x8003305C:
                                    goto L_8003305C;
                                case 0x800330AC:
                                    goto L_800330AC;
                                case 0x8003310C:
                                    goto L_8003310C;
                                case 0x80033198:
                                    goto L_80033198;
                                case 0x800331F0:
                                    goto L_800331F0;
                                case 0x8003320C:
                                    goto L_8003320C;
                                case 0x8003323C:
                                    goto L_8003323C;
                                case 0x8003326C:
                                    goto L_8003326C;
                                case 0x800332A8:
                                    goto L_800332A8;
                                case 0x800332E4:
                                    goto L_800332E4;
                                case 0x80033300:
                                    goto L_80033300;
                                case 0x80033344:
                                    goto L_80033344;
                                case 0x80033364:
                                    goto L_80033364;
                                case 0x8003337C:
                                    goto L_8003337C;
                                case 0x8003339C:
                                    goto L_8003339C;
                                case 0x800333B0:
                                    goto L_800333B0;
                                case 0x800333D8:
                                    goto L_800333D8;
                                case 0x80033408:
                                    goto L_80033408;
                                case 0x8003342C:
                                    goto L_8003342C;
                                case 0x80033448:
                                    goto L_80033448;
                                case 0x8003346C:
                                    goto L_8003346C;
                                case 0x80033494:
                                    goto L_80033494;
                                case 0x800334C0:
                                    goto L_800334C0;
                                case 0x80033504:
                                    goto L_80033504;
                                case 0x8003352C:
                                    goto L_8003352C;
                                case 0x80033558:
                                    goto L_80033558;
                                case 0x80033574:
                                    goto L_80033574;
                                case 0x80033598:
                                    goto L_80033598;
                                case 0x80033610:
                                    goto L_80033610;
                                case 0x80033670:
                                    goto L_80033670;
                                case 0x80033698:
                                    goto L_80033698;
                                case 0x800336BC:
                                    goto L_800336BC;
                                case 0x800336F8:
                                    goto L_800336F8;
                                case 0x8003375C:
                                    goto L_8003375C;
                                case 0x80033774:
                                    goto L_80033774;
                                case 0x800337D4:
                                    goto L_800337D4;
                                case 0x80033828:
                                    goto L_80033828;
                                case 0x80033878:
                                    goto L_80033878;
                                case 0x80033890:
                                    goto L_80033890;
                                case 0x800338A8:
                                    goto L_800338A8;
                                case 0x800338C0:
                                    goto L_800338C0;
                                case 0x8003394C:
                                    goto L_8003394C;
                                case 0x80033978:
                                    goto L_80033978;
                                case 0x8003399C:
                                    goto L_8003399C;
                                case 0x800339B4:
                                    goto L_800339B4;
                                case 0x800339CC:
                                    goto L_800339CC;
                                case 0x800339E4:
                                    goto L_800339E4;
                                case 0x80033A2C:
                                    goto L_80033A2C;
                                case 0x80033A64:
                                    goto L_80033A64;
                                case 0x80033A94:
                                    goto L_80033A94;
                                case 0x80033AE0:
                                    goto L_80033AE0;
                                case 0x80033B0C:
                                    goto L_80033B0C;
                                case 0x80033B3C:
                                    goto L_80033B3C;
                                case 0x80033B68:
                                    goto L_80033B68;
                                case 0x80033B98:
                                    goto L_80033B98;
                                case 0x80033BE0:
                                    goto L_80033BE0;
                                case 0x80033C30:
                                    goto L_80033C30;
                                case 0x80033C8C:
                                    goto L_80033C8C;
                                case 0x80033CFC:
                                    goto L_80033CFC;
                                case 0x80033DB8:
                                    goto L_80033DB8;
                                case 0x80033DE0:
                                    goto L_80033DE0;
                                case 0x80033DE8:
                                    goto L_80033DE8;
                                default:
                                    // A table entry not listed above goes to the runtime
                                    // dispatcher. This method then returns at once, skipping the
                                    // step code and the register reloads at the end.
                                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                        L_80032FD0:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            c.S2 = c.S2 - 1u;
                            c.V0 = c.V0 << 24;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            memory.WriteU16(c.V1 + 26u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80032FF8:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            memory.WriteU32(c.GP + 1164u, c.V0);
                            goto L_80033DE8;
                        L_8003301C:
                            c.S2 = 0u;
                            c.S1 = c.S2;
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = 1u;
                            memory.WriteU16(c.V1 + 38u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033034:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            c.S2 = 0u;
                            c.V0 = c.V0 << 8;
                            c.V0 = 0u - c.V0;
                            memory.WriteU16(c.V1 + 40u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_8003305C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU16(c.V0 + 68u);
                            if (c.V0 != 0u)
                            {
                                goto L_delayLoad;
                            }
                            c.RA = 0x8003307C;
                            // func_800A43B8 leaves its result in V0. The remainder of that result
                            // divided by operand byte 3, plus operand byte 2, becomes the
                            // countdown length.
                            func_800A43B8(c, m);
                            c.A1 = memory.ReadU32(c.GP + 1192u);
                            c.A0 = memory.ReadU32(c.A1 + 44u);
                            c.V1 = memory.ReadU8(c.A0 + 3u);
                            if (c.V1 != 0u)
                            {
                                // The signed division guard handles two cases. A zero divisor
                                // skips the division and leaves HI as it was. The int.MinValue by
                                // -1 case gives a quotient of int.MinValue and a remainder of 0
                                // instead of the OverflowException that C# would throw.
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.V0 = memory.ReadU8(c.A0 + 2u);
                            c.V0 = c.V0 + c.V1;
                            memory.WriteU16(c.A1 + 68u, (ushort)c.V0);
                        L_800330AC:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU16(c.V1 + 68u);
                            if (c.V0 != 0u)
                            {
                                goto L_delayTick;
                            }
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            memory.WriteU16(c.V1 + 68u, (ushort)c.V0);
                        L_delayLoad:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                        L_delayTick:
                            c.V0 = memory.ReadU16(c.V1 + 68u);
                            // Each execution removes one from the countdown. For example, a length
                            // of 3 holds on the first two executions and moves on during the
                            // third.
                            c.V0 = c.V0 - 1u;
                            memory.WriteU16(c.V1 + 68u, (ushort)c.V0);
                            c.V0 = c.V0 & 65535u;
                            // While the countdown is still running, the accumulator is set to
                            // exactly one step and the loop stops without advancing. With a rate
                            // below 256, the next call gets exactly one step and runs this
                            // instruction again.
                            if (c.V0 != 0u)
                            {
                                c.V0 = 256u;
                                goto L_delayPending;
                            }
                            c.V0 = 256u;
                        L_pollAndStep:
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.S2 = c.S2 - 1u;
                            goto L_80033DE8;
                        L_delayPending:
                            memory.WriteU16(c.V1 + 40u, (ushort)c.V0);
                            goto L_stopFrame;
                        L_8003310C:
                            c.A1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.A1 + 44u);
                            c.A0 = uint.MaxValue;
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            if (c.V1 != c.A0)
                            {
                                c.A1 = c.V0;
                            }
                            else
                            {
                                c.V0 = memory.ReadU8(c.A1 + 24u);
                                c.A1 = c.V0 - 1u;
                            }
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU16(c.A0 + 26u);
                            c.V1 = memory.ReadU16(c.A0 + 24u);
                            // Counts +26 up by one. When it equals the limit, it wraps to 0 and
                            // the 8 bit is set.
                            c.V0 = c.V0 + 1u;
                            memory.WriteU16(c.A0 + 26u, (ushort)c.V0);
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (c.V0 == c.V1)
                            {
                                c.V0 = memory.ReadU16(c.A0 + 36u);
                                memory.WriteU16(c.A0 + 26u, (ushort)0);
                                c.V0 = c.V0 | 8u;
                                memory.WriteU16(c.A0 + 36u, (ushort)c.V0);
                            }
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // The target's low byte is sign-extended and compared with the signed
                            // counter. A match moves on. A mismatch sets S1 to 0, so the
                            // instruction repeats on a later step. For example, with target 5 a
                            // counter of 3 goes to 4 and holds, then goes to 5 and moves on.
                            c.V1 = c.A1 << 24;
                            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 26u);
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (c.V0 == c.V1)
                            {
                                goto L_pollAndStep;
                            }
                            c.S1 = 0u;
                            goto L_pollAndStep;
                        L_80033198:
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.A0 + 44u);
                            c.V0 = memory.ReadU16(c.A0 + 26u);
                            c.A1 = memory.ReadU8(c.V1 + 2u);
                            c.V0 = c.V0 - 1u;
                            memory.WriteU16(c.A0 + 26u, (ushort)c.V0);
                            c.V0 = c.V0 << 16;
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = memory.ReadU16(c.A0 + 24u);
                                c.V0 = c.V0 - 1u;
                                memory.WriteU16(c.A0 + 26u, (ushort)c.V0);
                            }
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // The operand byte is sign-extended and compared with the signed
                            // counter, as in the upward form. Both outcomes use up one step
                            // through L_pollAndStep.
                            c.V1 = c.A1 << 24;
                            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 26u);
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (c.V0 == c.V1)
                            {
                                goto L_pollAndStep;
                            }
                            c.S1 = 0u;
                            goto L_pollAndStep;
                        L_800331F0:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // Copies the halfword at instruction bytes 2 and 3 into the rate at
                            // +38, which changes how fast later calls gain steps.
                            c.V1 = memory.ReadU32(c.V0 + 44u);
                            c.V1 = memory.ReadU16(c.V1 + 2u);
                            memory.WriteU16(c.V0 + 38u, (ushort)c.V1);
                            goto L_80033DE8;
                        L_8003320C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // The byte at the signed operand offset from the base pointer, found
                            // at +20 of the structure pointed to by GP+1180, gets its low bit
                            // cleared here and set by the next opcode.
                            c.V1 = memory.ReadU32(c.GP + 1180u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V1 = memory.ReadU32(c.V1 + 20u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = memory.ReadU8(c.V1);
                            c.V0 = c.V0 & 254u;
                            memory.WriteU8(c.V1, (byte)c.V0);
                            goto L_80033DE8;
                        L_8003323C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.GP + 1180u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V1 = memory.ReadU32(c.V1 + 20u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = memory.ReadU8(c.V1);
                            c.V0 = c.V0 | 1u;
                            memory.WriteU8(c.V1, (byte)c.V0);
                            goto L_80033DE8;
                        L_8003326C:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.A0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 2u);
                            c.V1 = c.V1 + c.V0;
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 88u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 3u);
                            if (c.V1 != c.V0)
                            {
                                c.S1 = 1u;
                                goto L_80033DE8;
                            }
                            c.S1 = 1u;
                            c.S1 = (uint)(sbyte)memory.ReadU8(c.A0 + 4u);
                            goto L_80033DE8;
                        L_800332A8:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.A0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 2u);
                            c.V1 = c.V1 + c.V0;
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 88u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 3u);
                            if (c.V1 == c.V0)
                            {
                                c.S1 = 1u;
                                goto L_80033DE8;
                            }
                            c.S1 = 1u;
                            c.S1 = (uint)(sbyte)memory.ReadU8(c.A0 + 4u);
                            goto L_80033DE8;
                        L_800332E4:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.S1 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            goto L_80033DE8;
                        L_80033300:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            c.A0 = memory.ReadU32(c.GP + 1172u);
                            c.V0 = c.V0 << 24;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            memory.WriteU16(c.V1 + 20u, (ushort)c.V0);
                            c.A1 = (uint)(short)memory.ReadU16(c.V1 + 20u);
                            memory.WriteU16(c.V1 + 22u, (ushort)c.V0);
                            c.RA = 0x80033330;
                            func_800A3980(c, m);
                            c.V0 = memory.ReadU32(c.GP + 1180u);
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU16(c.V0 + 10u);
                            memory.WriteU16(c.V1 + 24u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033344:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.V0 + 44u);
                            c.V1 = memory.ReadU8(c.V1 + 2u);
                            c.S2 = 0u;
                            memory.WriteU8(c.V0 + 32u, (byte)c.V1);
                            goto L_80033DE8;
                        L_80033364:
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.A1 = 2u;
                            c.RA = 0x80033374;
                            func_8004847C(c, m);
                            goto L_80033DE8;
                        L_8003337C:
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.A1 = 3u;
                            c.S2 = 0u;
                            c.S1 = c.S2;
                            c.RA = 0x80033394;
                            func_8004847C(c, m);
                            goto L_80033DE8;
                        L_8003339C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            goto L_callWithOperand;
                        L_800333B0:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // Calls func_80066E28 with operand byte 2 and zeros in A1 to A3. The
                            // stack word at SP+16, which follows the four register arguments, is
                            // also zeroed.
                            c.A1 = 0u;
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.A2 = c.A1;
                            c.A0 = memory.ReadU8(c.V0 + 2u);
                            c.A3 = c.A1;
                            memory.WriteU32(c.SP + 16u, 0u);
                            c.RA = 0x800333D0;
                            func_80066E28(c, m);
                            goto L_80033DE8;
                        L_800333D8:
                            c.RA = 0x800333E0;
                            func_800A43B8(c, m);
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.V1 + 44u);
                            // Picks one of operand bytes 2 to 5 using the low two bits of
                            // func_800A43B8's result. For example, a result of 6 gives offset 2,
                            // which reads byte 4.
                            c.V0 = c.V0 & 3u;
                            c.V0 = c.V0 + c.V1;
                        L_callWithOperand:
                            c.A0 = memory.ReadU8(c.V0 + 2u);
                            c.A1 = 1u;
                            c.RA = 0x80033400;
                            func_80048548(c, m);
                            goto L_80033DE8;
                        L_80033408:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = (uint)(sbyte)memory.ReadU8(c.V1 + 2u);
                            c.V1 = memory.ReadU8(c.V1 + 3u);
                            c.V0 = c.V0 + c.A0;
                            memory.WriteU8(c.V0 + 88u, (byte)c.V1);
                            goto L_80033DE8;
                        L_8003342C:
                            c.A1 = 0u;
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.A2 = 4u;
                            c.A0 = c.A0 + 92u;
                            c.RA = 0x80033440;
                            func_8002348C(c, m);
                            goto L_80033DE8;
                        L_80033448:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = (uint)(sbyte)memory.ReadU8(c.V1 + 2u);
                            c.V1 = memory.ReadU8(c.V1 + 3u);
                            c.V0 = c.V0 + c.A0;
                            memory.WriteU8(c.V0 + 92u, (byte)c.V1);
                            goto L_80033DE8;
                        L_8003346C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            c.RA = 0x8003348C;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            goto L_80033DE8;
                        L_80033494:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = memory.ReadU32(c.V0 + 8u);
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            c.RA = 0x800334B8;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            goto L_80033DE8;
                        L_800334C0:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = memory.ReadU32(c.V0 + 8u);
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            c.RA = 0x800334E4;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            // This form uses the called handler's V0 result as a test: nonzero
                            // sets the 16 bit of +36 and zero clears it.
                            if (c.V0 == 0u)
                            {
                                c.V1 = memory.ReadU32(c.GP + 1192u);
                                goto L_clearCondition;
                            }
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            goto L_setCondition;
                        L_80033504:
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.A0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = memory.ReadU16(c.A0 + 36u);
                            // Sets bit n of the flags at +36, where n is operand byte 2 masked to
                            // 0 to 31. Bits above 15 are lost when the halfword is stored. The
                            // next opcode clears the same bit.
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            memory.WriteU16(c.A0 + 36u, (ushort)c.V1);
                            goto L_80033DE8;
                        L_8003352C:
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.A0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = memory.ReadU16(c.A0 + 36u);
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = ~(0u | c.V0);
                            c.V1 = c.V1 & c.V0;
                            memory.WriteU16(c.A0 + 36u, (ushort)c.V1);
                            goto L_80033DE8;
                        L_80033558:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // Rewinds the pointer and the index to the start of the stream. S1 is
                            // set to 0 so the bottom code does not step past the first
                            // instruction.
                            c.V1 = memory.ReadU32(c.V0 + 48u);
                            c.S1 = 0u;
                            memory.WriteU16(c.V0 + 42u, (ushort)0);
                            memory.WriteU32(c.V0 + 44u, c.V1);
                            goto L_80033DE8;
                        L_80033574:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.V0 + 44u);
                            // Sets the repeat counter in the object's byte at +80 plus the signed
                            // operand byte 2 to operand byte 3, then records where the loop
                            // starts.
                            c.A0 = (uint)(sbyte)memory.ReadU8(c.V1 + 2u);
                            c.V1 = memory.ReadU8(c.V1 + 3u);
                            c.V0 = c.V0 + c.A0;
                            memory.WriteU8(c.V0 + 80u, (byte)c.V1);
                            goto L_storeCounterMark;
                        L_80033598:
                            c.RA = 0x800335A0;
                            func_800A43B8(c, m);
                            c.A1 = memory.ReadU32(c.GP + 1192u);
                            c.A0 = memory.ReadU32(c.A1 + 44u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.A0 + 4u);
                            if (c.V1 != 0u)
                            {
                                // Same division guard as the delay opcode, but here the divisor is
                                // operand byte 4 sign-extended, so -1 can reach the guard.
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 3u);
                            // The count is operand byte 3 plus the remainder. A zero result is
                            // raised to 1.
                            c.S0 = c.V0 + c.V1;
                            if (c.S0 == 0u)
                            {
                                c.S0 = 1u;
                            }
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 2u);
                            c.V0 = c.A1 + c.V0;
                            memory.WriteU8(c.V0 + 80u, (byte)c.S0);
                        L_storeCounterMark:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.A0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = memory.ReadU8(c.V1 + 42u);
                            c.V1 = c.V1 + c.A0;
                            c.V0 = c.V0 + 1u;
                            memory.WriteU8(c.V1 + 84u, (byte)c.V0);
                            goto L_80033DE8;
                        L_80033610:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = memory.ReadU8(c.V1 + 80u);
                            c.V0 = c.V0 - 1u;
                            memory.WriteU8(c.V1 + 80u, (byte)c.V0);
                            c.V0 = c.V0 & 255u;
                            if (c.V0 == 0u)
                            {
                                goto L_80033DE8;
                            }
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.V0 + 44u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 2u);
                            c.V0 = c.V0 + c.V1;
                            c.A0 = memory.ReadU8(c.V0 + 84u);
                            goto L_jumpToIndex;
                        L_80033670:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            // Stores the word at instruction +4 in +52 and the halfword at +2 in
                            // +56.
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.A0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            memory.WriteU32(c.V1 + 52u, c.V0);
                            c.V0 = memory.ReadU16(c.A0 + 2u);
                            memory.WriteU16(c.V1 + 56u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033698:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            // Branches when the 16 bit of +36 is set; the next opcode branches
                            // when it is clear. Both skip to the next instruction otherwise.
                            c.V0 = memory.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 & 16u;
                            if (c.V0 != 0u)
                            {
                                goto L_branchToOperand;
                            }
                            goto L_80033DE8;
                        L_800336BC:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 & 16u;
                            if (c.V0 != 0u)
                            {
                                goto L_80033DE8;
                            }
                        L_branchToOperand:
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V1 = (uint)(short)memory.ReadU16(c.V1 + 42u);
                            c.A0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.S1 = 0u;
                            c.A0 = c.V1 + c.A0;
                            c.RA = 0x800336F0;
                            func_80033EA8(c, m);
                            goto L_80033DE8;
                        L_800336F8:
                            c.RA = 0x80033700;
                            // Sets the 16 bit when the remainder of func_800A43B8's result divided
                            // by operand byte 2 is below operand byte 3, and clears it otherwise.
                            // For example, 130 mod 100 gives 30, which is not below 25, so the bit
                            // is cleared.
                            func_800A43B8(c, m);
                            c.A1 = memory.ReadU32(c.GP + 1192u);
                            c.A0 = memory.ReadU32(c.A1 + 44u);
                            c.V1 = memory.ReadU8(c.A0 + 2u);
                            if (c.V1 != 0u)
                            {
                                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                                {
                                    c.LO = 2147483648u;
                                    c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.V0 = memory.ReadU8(c.A0 + 3u);
                            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V1 != 0u)
                            {
                                c.V0 = memory.ReadU16(c.A1 + 36u);
                                c.V0 = c.V0 | 16u;
                                memory.WriteU16(c.A1 + 36u, (ushort)c.V0);
                                goto L_80033DE8;
                            }
                            c.V0 = memory.ReadU16(c.A1 + 36u);
                            c.V0 = c.V0 & 65519u;
                            memory.WriteU16(c.A1 + 36u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_8003375C:
                            c.V0 = 528482304u;
                            // Chooses the +80 or the +84 flag word of the fixed structure. The
                            // shared code below copies bit n of that word, taken from operand byte
                            // 2, into the 16 bit of +36.
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.S0 = memory.ReadU32(c.V0 + 80u);
                            goto L_testFlagBit;
                        L_80033774:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.S0 = memory.ReadU32(c.V0 + 84u);
                        L_testFlagBit:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = c.S0 & c.V0;
                            if (c.V0 == 0u)
                            {
                                goto L_clearCondition;
                            }
                        L_setCondition:
                            c.V0 = memory.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 | 16u;
                            memory.WriteU16(c.V1 + 36u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_clearCondition:
                            c.V0 = memory.ReadU16(c.V1 + 36u);
                            c.V0 = c.V0 & 65519u;
                            memory.WriteU16(c.V1 + 36u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_800337D4:
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.V1 = memory.ReadU32(c.A0 + 44u);
                            // Reads the byte at offset 8 of the table at the constant minus 5844,
                            // indexed by the signed operand byte 2. A nonzero byte sets the 16 bit
                            // of +36; zero clears it.
                            c.V0 = 2148466688u;
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 2u);
                            c.V0 = c.V0 - 5844u;
                            c.V1 = c.V1 + c.V0;
                            c.V0 = memory.ReadU8(c.V1 + 8u);
                            if (c.V0 != 0u)
                            {
                                c.V0 = memory.ReadU16(c.A0 + 36u);
                                c.V0 = c.V0 | 16u;
                                memory.WriteU16(c.A0 + 36u, (ushort)c.V0);
                                goto L_80033DE8;
                            }
                            c.V0 = memory.ReadU16(c.A0 + 36u);
                            c.V0 = c.V0 & 65519u;
                            memory.WriteU16(c.A0 + 36u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033828:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            // S0 keeps the handler address across the call so it can be recorded
                            // afterwards. The handler gets the signed operand byte 2 in A0.
                            c.S0 = memory.ReadU32(c.V0 + 4u);
                            c.A0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.RA = 0x80033848;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.S0);
                            // A nonzero result takes the same path that a bit test found clear
                            // takes: S1 = 0 and a call to func_80033EF8, the routine that the
                            // reset block also calls.
                            if (c.V0 != 0u)
                            {
                                c.V0 = 5u;
                                goto L_resumeScript;
                            }
                            c.V0 = 5u;
                            // A zero result records kind 5 in +64, the handler address in +60 and
                            // the operand in +65. The stored return index then comes from the
                            // shared code below.
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            memory.WriteU8(c.V1 + 64u, (byte)c.V0);
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            memory.WriteU32(c.V1 + 60u, c.S0);
                            c.V0 = memory.ReadU32(c.A0 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            memory.WriteU8(c.A0 + 65u, (byte)c.V0);
                            goto L_storeReturnIndex;
                        L_80033878:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.S0 = memory.ReadU32(c.V0 + 80u);
                            // These four opcodes set A0 to the kind number 1 to 4 recorded in +64.
                            // Kinds 1 and 2 read the +80 and +84 words as they are. Kinds 3 and 4
                            // invert them, so a clear bit counts as set.
                            c.A0 = 1u;
                            goto L_testEventFlags;
                        L_80033890:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.S0 = memory.ReadU32(c.V0 + 84u);
                            c.A0 = 2u;
                            goto L_testEventFlags;
                        L_800338A8:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V0 = memory.ReadU32(c.V0 + 80u);
                            c.A0 = 3u;
                            goto L_invertFlags;
                        L_800338C0:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V0 = memory.ReadU32(c.V0 + 84u);
                            c.A0 = 4u;
                        L_invertFlags:
                            c.S0 = ~(0u | c.V0);
                        L_testEventFlags:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = c.S0 & c.V0;
                            // A clear bit leaves the object unchanged except for the call to
                            // func_80033EF8 with S1 = 0. A set bit records the kind and the
                            // operand in +64 and +65.
                            if (c.V0 == 0u)
                            {
                                goto L_resumeScript;
                            }
                            memory.WriteU8(c.V1 + 64u, (byte)c.A0);
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            memory.WriteU8(c.V1 + 65u, (byte)c.V0);
                        L_storeReturnIndex:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU16(c.V1 + 42u);
                            c.V0 = c.V0 + 1u;
                            memory.WriteU16(c.V1 + 66u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_resumeScript:
                            c.S1 = 0u;
                            c.RA = 0x80033944;
                            func_80033EF8(c, m);
                            goto L_80033DE8;
                        L_8003394C:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            // Does nothing when no kind is recorded in +64. Otherwise it jumps to
                            // the saved index in +66.
                            c.V0 = memory.ReadU8(c.V1 + 64u);
                            if (c.V0 == 0u)
                            {
                                goto L_80033DE8;
                            }
                            c.A0 = memory.ReadU16(c.V1 + 66u);
                        L_jumpToIndex:
                            c.S1 = 0u;
                            c.RA = 0x80033970;
                            func_80033EA8(c, m);
                            goto L_80033DE8;
                        L_80033978:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            // Clears the recorded kind and operand and then calls func_80033EF8,
                            // like the reset block, without touching +40 or +60.
                            memory.WriteU8(c.V0 + 64u, (byte)0);
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.S1 = 0u;
                            memory.WriteU8(c.V0 + 65u, (byte)0);
                            c.RA = 0x80033994;
                            func_80033EF8(c, m);
                            goto L_80033DE8;
                        L_8003399C:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            // These four opcodes choose the +80 or +84 word, plain or inverted,
                            // for a wait on bit n from operand byte 2.
                            c.S0 = memory.ReadU32(c.V0 + 80u);
                            goto L_waitFlagBit;
                        L_800339B4:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V0 = memory.ReadU32(c.V0 + 80u);
                            c.S0 = ~(0u | c.V0);
                            goto L_waitFlagBit;
                        L_800339CC:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.S0 = memory.ReadU32(c.V0 + 84u);
                            goto L_waitFlagBit;
                        L_800339E4:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V0 = memory.ReadU32(c.V0 + 84u);
                            c.S0 = ~(0u | c.V0);
                        L_waitFlagBit:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V0 = c.S0 & c.V0;
                            // A set bit moves on. A clear bit zeroes S1 and S2, so the loop ends
                            // on this instruction and tests it again on the next call that gets a
                            // step.
                            if (c.V0 != 0u)
                            {
                                goto L_80033DE8;
                            }
                            c.S2 = 0u;
                            goto L_stopStep;
                        L_80033A2C:
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            // Follows the pointer at +128 of the fixed structure. The opcode waits
                            // while that structure's signed halfword at +78 is below the signed
                            // operand byte 2.
                            c.V0 = memory.ReadU32(c.V0 + 128u);
                            c.V1 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 78u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V1 + 2u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                goto L_80033DE8;
                            }
                        L_stopFrame:
                            c.S2 = 0u;
                        L_stopStep:
                            c.S1 = 0u;
                            goto L_80033DE8;
                        L_80033A64:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            // Sets bit operand+17 in the word at GP+1168. For example, operand 2
                            // sets bit 19. Shift amounts are masked to 0 to 31.
                            c.V1 = memory.ReadU32(c.GP + 1168u);
                            c.V0 = c.V0 + 17u;
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            memory.WriteU32(c.GP + 1168u, c.V1);
                            goto L_80033DE8;
                        L_80033A94:
                            c.A0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.A0 + 44u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            // Tests bit operand+17 of the fixed structure's +84 word. If it is
                            // set, the stream stops without moving on and the 8 bit marks it
                            // finished.
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V1 = c.V1 + 17u;
                            c.V0 = memory.ReadU32(c.V0 + 84u);
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0u)
                            {
                                goto L_80033DE8;
                            }
                            c.S2 = 0u;
                            c.V0 = memory.ReadU16(c.A0 + 36u);
                            c.S1 = c.S2;
                            c.V0 = c.V0 | 8u;
                            memory.WriteU16(c.A0 + 36u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033AE0:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            // The next four opcodes set or clear bit n, taken from operand byte 2,
                            // in the +80 or the +84 word of the fixed structure.
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = memory.ReadU32(c.A0 + 80u);
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            memory.WriteU32(c.A0 + 80u, c.V1);
                            goto L_80033DE8;
                        L_80033B0C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = memory.ReadU32(c.A0 + 80u);
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            memory.WriteU32(c.A0 + 80u, c.V0);
                            goto L_80033DE8;
                        L_80033B3C:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V1 = memory.ReadU32(c.A0 + 84u);
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            memory.WriteU32(c.A0 + 84u, c.V1);
                            goto L_80033DE8;
                        L_80033B68:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            c.V0 = memory.ReadU32(c.A0 + 84u);
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            memory.WriteU32(c.A0 + 84u, c.V0);
                            goto L_80033DE8;
                        L_80033B98:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.A1 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = 528482304u;
                            c.V0 = memory.ReadU32(c.V0 + 164u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 2u);
                            c.V0 = memory.ReadU32(c.V0 + 124u);
                            // Finds entry n of an array of 96-byte records: (n*2 + n) << 5 is
                            // n*96. For example, n = 2 gives offset 192. The base pointer is the
                            // word at +4 of the structure found at +124 of the fixed structure.
                            c.A0 = c.V1 << 1;
                            c.A0 = c.A0 + c.V1;
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            c.A0 = c.A0 << 5;
                            c.A0 = c.A0 + c.V0;
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A1 + 3u);
                            c.V1 = memory.ReadU16(c.A0 + 78u);
                            // Sets bit m, taken from operand byte 3, in the entry's halfword at
                            // +78. The next opcode clears the same bit.
                            c.V0 = c.S3 << ((int)c.V0 & 31);
                            c.V1 = c.V1 | c.V0;
                            memory.WriteU16(c.A0 + 78u, (ushort)c.V1);
                            goto L_80033DE8;
                        L_80033BE0:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.A1 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.A1 + 2u);
                            c.V1 = 528482304u;
                            c.V1 = memory.ReadU32(c.V1 + 164u);
                            c.A0 = c.V0 << 1;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = c.A0 << 5;
                            c.V0 = memory.ReadU32(c.V1 + 124u);
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.A1 + 3u);
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            c.V1 = c.S3 << ((int)c.V1 & 31);
                            c.A0 = c.A0 + c.V0;
                            c.V0 = memory.ReadU16(c.A0 + 78u);
                            c.V1 = ~(0u | c.V1);
                            c.V0 = c.V0 & c.V1;
                            memory.WriteU16(c.A0 + 78u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033C30:
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 44u);
                            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 2u);
                            // Acts only when operand byte 2 is 0. Then func_80027F40 runs with A0
                            // = 1, unless the halfword at +30 of the structure at +8 is 0 or 4.
                            if (c.V0 != 0u)
                            {
                                goto L_80033DE8;
                            }
                            c.A1 = 528482304u;
                            c.A1 = memory.ReadU32(c.A1 + 164u);
                            c.V0 = memory.ReadU32(c.A1 + 8u);
                            c.V1 = memory.ReadU16(c.V0 + 30u);
                            if (c.V1 == 0u)
                            {
                                c.V0 = 4u;
                                goto L_80033DE8;
                            }
                            c.V0 = 4u;
                            if (c.V1 == c.V0)
                            {
                                goto L_80033DE8;
                            }
                            c.A0 = 1u;
                            c.RA = 0x80033C84;
                            func_80027F40(c, m);
                            goto L_80033DE8;
                        L_80033C8C:
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.V0 = memory.ReadU32(c.A0 + 116u);
                            c.V0 = memory.ReadU32(c.V0 + 8u);
                            c.V0 = memory.ReadU32(c.V0 + 20u);
                            c.V1 = memory.ReadU32(c.V0);
                            c.V0 = memory.ReadU16(c.V1 + 14u);
                            // The mask 65473 clears the bits with values 2 to 32 in the halfword
                            // at +14 of the object reached through +116, +8, +20 and the first
                            // word. The halfword operand at instruction +2 is then ORed in.
                            c.V0 = c.V0 & 65473u;
                            memory.WriteU16(c.V1 + 14u, (ushort)c.V0);
                            c.V0 = memory.ReadU32(c.A0 + 116u);
                            c.V0 = memory.ReadU32(c.V0 + 8u);
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V0 + 20u);
                            c.V1 = memory.ReadU32(c.V1 + 44u);
                            c.A0 = memory.ReadU32(c.V0);
                            c.V1 = memory.ReadU16(c.V1 + 2u);
                            c.V0 = memory.ReadU16(c.A0 + 14u);
                            c.V0 = c.V0 | c.V1;
                            memory.WriteU16(c.A0 + 14u, (ushort)c.V0);
                            goto L_80033DE8;
                        L_80033CFC:
                            c.A0 = 528482304u;
                            c.A0 = memory.ReadU32(c.A0 + 164u);
                            c.V0 = memory.ReadU32(c.A0 + 84u);
                            // When bit 28 of the fixed structure's +84 word is set, the opcode
                            // does nothing.
                            c.V1 = 268435456u;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0u)
                            {
                                goto L_80033DE8;
                            }
                            c.V0 = memory.ReadU32(c.A0 + 116u);
                            // When +116 holds an object, the 16 bit of its halfword at +14 is set
                            // and func_8003BAF0 is called with it. A zero +116 skips only this
                            // part.
                            if (c.V0 != 0u)
                            {
                                c.V0 = memory.ReadU32(c.V0 + 8u);
                                c.V0 = memory.ReadU32(c.V0 + 20u);
                                c.V1 = memory.ReadU32(c.V0);
                                c.V0 = memory.ReadU16(c.V1 + 14u);
                                c.V0 = c.V0 | 16u;
                                memory.WriteU16(c.V1 + 14u, (ushort)c.V0);
                                c.V0 = memory.ReadU32(c.A0 + 116u);
                                c.V0 = memory.ReadU32(c.V0 + 8u);
                                c.V0 = memory.ReadU32(c.V0 + 20u);
                                c.A0 = memory.ReadU32(c.V0);
                                c.RA = 0x80033D78;
                                func_8003BAF0(c, m);
                            }
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU8(c.V0 + 2u);
                            // Fills three stack bytes at SP+24 to 26 with operand byte 2 and calls
                            // func_8004B54C with 2, their address and the signed operand byte 3.
                            memory.WriteU8(c.SP + 26u, (byte)c.V0);
                            memory.WriteU8(c.SP + 25u, (byte)c.V0);
                            memory.WriteU8(c.SP + 24u, (byte)c.V0);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.A0 = 2u;
                            c.A2 = (uint)(sbyte)memory.ReadU8(c.V0 + 3u);
                            c.A1 = c.SP + 24u;
                            c.RA = 0x80033DB0;
                            func_8004B54C(c, m);
                            goto L_80033DE8;
                        L_80033DB8:
                            c.V1 = memory.ReadU32(c.GP + 1192u);
                            c.V0 = memory.ReadU32(c.V1 + 44u);
                            c.A0 = memory.ReadU32(c.V1 + 44u);
                            c.V0 = memory.ReadU32(c.V0 + 4u);
                            memory.WriteU32(c.V1 + 72u, c.V0);
                            c.V0 = memory.ReadU32(c.A0 + 8u);
                            memory.WriteU32(c.V1 + 76u, c.V0);
                            goto L_80033DE8;
                        L_80033DE0:
                            c.RA = 0x80033DE8;
                            func_80033F30(c, m);
                        }
                    L_80033DE8:
                        if (c.S1 != 0u)
                        {
                            // S1 = 1 moves to the next instruction: the index at +42 grows by one
                            // and the pointer moves by the signed length byte times 4. For
                            // example, a length of 3 moves it 12 bytes. The continue then goes
                            // back to the loop condition.
                            if (c.S1 == c.S3)
                            {
                                c.A0 = memory.ReadU32(c.GP + 1192u);
                                c.V0 = memory.ReadU16(c.A0 + 42u);
                                c.V1 = memory.ReadU32(c.A0 + 44u);
                                c.V0 = c.V0 + 1u;
                                memory.WriteU16(c.A0 + 42u, (ushort)c.V0);
                                c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 1u);
                                c.V0 = c.V0 << 2;
                                c.V1 = c.V1 + c.V0;
                                memory.WriteU32(c.A0 + 44u, c.V1);
                                continue;
                            }
                            // Any other nonzero S1 is a jump relative to the current signed index,
                            // done by func_80033EA8.
                            c.V0 = memory.ReadU32(c.GP + 1192u);
                            c.A0 = (uint)(short)memory.ReadU16(c.V0 + 42u);
                            c.A0 = c.A0 + c.S1;
                            c.RA = 0x80033E3C;
                            func_80033EA8(c, m);
                        }
                        // S1 goes back to 1 so that the next handler moves on by default.
                        c.S1 = 1u;
                    } while ((int)c.S2 > 0);
                    // After the loop, an end marker at the pointer sets the 8 bit even on paths
                    // that did not run the check at the top of the loop.
                    c.V1 = memory.ReadU32(c.GP + 1192u);
                    c.V0 = memory.ReadU32(c.V1 + 44u);
                    c.V0 = (uint)(sbyte)memory.ReadU8(c.V0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = memory.ReadU16(c.V1 + 36u);
                        c.V0 = c.V0 | 8u;
                        memory.WriteU16(c.V1 + 36u, (ushort)c.V0);
                    }
                L_finish:
                    c.V0 = memory.ReadU32(c.GP + 1192u);
                    c.A0 = memory.ReadU32(c.GP + 1172u);
                    c.A1 = (uint)(short)memory.ReadU16(c.V0 + 26u);
                    c.RA = 0x80033E8C;
                    func_800A39D4(c, m);
                }
            }
            // Every path except the dispatcher fallback reloads RA and S3 to S0 from the frame at
            // SP and frees 56 bytes of stack.
            c.RA = memory.ReadU32(c.SP + 48u);
            c.S3 = memory.ReadU32(c.SP + 44u);
            c.S2 = memory.ReadU32(c.SP + 40u);
            c.S1 = memory.ReadU32(c.SP + 36u);
            c.S0 = memory.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }
    }
}
