/*
 * Five methods work on emulated CPU registers held in a CpuContext and on memory cast to PSMemory,
 * and they pass values between each other only through registers, the stack pointer and memory.
 * func_8001612C_td and func_80016180_td share one body. It starts with a radius test against a
 * 20-byte record at T4, then loops to rewrite a signed 16-bit field at offset 2 of each record
 * named in a pointer table. Its tail advances T7, S1, T6, T4, S0 and T9, then either continues at
 * a fixed address through Dispatcher or sets or clears flag bits and restores S0–S7.
 * func_80016394_td, func_800164C0 and func_80016710 read fields of the object whose pointer is at
 * 528482304+164, such as its signed state byte at offset 92, and use them to pick arguments for
 * other game routines and to update flags and fields. Before each game-routine call RA is set to a
 * return address, and those three methods restore RA and their saved registers from the stack
 * before leaving.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_td {
        /// <summary>
        /// Handles one pass for the 20-byte record at T4. The test is signed: A1 plus (V0−V1)² must
        /// be below the square of the word at T4+12, and the word at T4+4 must be below the word at
        /// offset 40 of the object at [T5+1328], plus 128. When both hold, the table loop runs and
        /// 1 is written to the word at T7. Whenever the first test passes, S2 becomes 1. S3, S6,
        /// T5, T6, S1, T7 and S5 must be set up on entry, and the tail expects a 48-byte frame
        /// holding S0–S7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001612C_td(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The difference is stored at SP+8 and squared through a 64-bit product, but only the
            // low 32 bits (LO) are kept. A difference above 46340 in magnitude therefore wraps
            // before the signed comparison.
            c.V0 = c.V0 - c.V1;
            long prod = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
            mem.WriteU32(c.SP + 8u, c.V0);
            c.V1 = c.LO;
            // The record's radius at T4+12 is squared the same way. Example: A1 = 900 and a
            // difference of 20 give 1300, which passes with radius 40 (1600) and fails with radius
            // 30 (900).
            c.V0 = mem.ReadU32(c.T4 + 12u);
            long prod2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)prod2; c.HI = (uint)(prod2 >> 32);
            c.V0 = c.A1 + c.V1;
            c.A0 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 != 0) {
                // Second gate. When the word at T4+4 is not below the object's word at 40 plus
                // 128, only S2 is set, and both the loop and the write to T7 are skipped.
                c.V0 = mem.ReadU32(c.T5 + 1328u);
                c.V0 = mem.ReadU32(c.V0 + 40u);
                c.V1 = mem.ReadU32(c.T4 + 4u);
                c.V0 = c.V0 + 128u;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 == 0) {
                    c.S2 = 1u;
                } else {
                    c.S2 = 1u;
                    // Computed address from literal base
                    c.V0 = 2147614720u;
                    c.V0 = c.V0 - 10944u;
                    c.V1 = c.S1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1);
                    if (c.V0 == 0) {
                        c.T1 = 0u;
                    } else {
                        c.T1 = 0u;
                        // T3 holds the record pointer and T8 the count's address, which is re-read
                        // every iteration. T2 is the byte offset into the current row's 8-byte
                        // entries, and T1 is the index.
                        c.T3 = c.T4;
                        c.T8 = c.V1;
                        c.T2 = c.T1;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // The entry address is T2 + T6 + S3: S3 is the table base, T6 the row
                            // offset (320 bytes, or 40 entries, per pass) and T2 the entry offset.
                            // The word there points to a record of signed halfwords at offsets 0,
                            // 2 and 4.
                            c.V0 = c.T2 + c.T6;
                            c.V0 = c.V0 + c.S3;
                            c.A2 = mem.ReadU32(c.V0);
                            c.A0 = mem.ReadU32(c.T5 + 1328u);
                            // T0 = object word 40 − (entry halfword at 2 − 192). The peak lift is
                            // half of T0, capped at 128. Only the top is capped, so a negative T0
                            // gives a negative peak, which the test below turns into zero.
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2u);
                            c.V1 = mem.ReadU32(c.A0 + 40u);
                            c.V0 = c.V0 - 192u;
                            c.T0 = c.V1 - c.V0;
                            c.A1 = (uint)((int)c.T0 >> 1);
                            c.V0 = (uint)((int)c.A1 < 129 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.A1 = 128u;
                            }
                            // The lift falls off by (dx² + dz²) >> 9, where dx and dz are the
                            // entry's halfwords at 0 and 4 minus the object's words at 36 and 44.
                            c.V0 = (uint)(short)mem.ReadU16(c.A2);
                            c.V1 = mem.ReadU32(c.A0 + 36u);
                            c.V0 = c.V0 - c.V1;
                            long prod3 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)prod3; c.HI = (uint)(prod3 >> 32);
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4u);
                            c.V1 = mem.ReadU32(c.A0 + 44u);
                            c.A3 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long prod4 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)prod4; c.HI = (uint)(prod4 >> 32);
                            c.V1 = c.LO;
                            c.V0 = c.A3 + c.V1;
                            c.A0 = (uint)((int)c.V0 >> 9);
                            // A0 becomes max(0, peak − falloff). Example: object word 40 = 500 and
                            // entry halfword 400 give T0 = 500 − 208 = 292, so the peak is 146,
                            // capped to 128. Then dx = dz = 16 gives 512 >> 9 = 1, so A0 = 127.
                            c.V0 = c.A1 - c.A0;
                            if ((int)c.V0 < 0) {
                                c.V1 = (uint)((int)c.T0 >> 1);
                            } else {
                                // The cap is worked out again from T0 instead of reusing A1, and
                                // the result is the same.
                                c.V1 = (uint)((int)c.T0 >> 1);
                                c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V1 = 128u;
                                }
                                c.A0 = c.V1 - c.A0;
                                goto L0;
                            }
                            c.A0 = 0u;
                            L0:
                            c.A3 = c.T2 + c.T6;
                            c.V0 = c.A3 + c.S3;
                            c.A1 = mem.ReadU32(c.V0);
                            c.V1 = mem.ReadU32(c.T3);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1);
                            c.V0 = c.V0 - c.V1;
                            long prod5 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)prod5; c.HI = (uint)(prod5 >> 32);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                            c.V1 = mem.ReadU32(c.T3 + 8u);
                            c.A2 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long prod6 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)prod6; c.HI = (uint)(prod6 >> 32);
                            c.V1 = c.LO;
                            c.V0 = mem.ReadU32(c.T3 + 16u);
                            long prod7 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)prod7; c.HI = (uint)(prod7 >> 32);
                            c.V0 = c.A2 + c.V1;
                            c.T0 = c.LO;
                            // Outside that radius (the squared radius is below the squared
                            // distance), the lift is halved. Shifting left 16 and then arithmetic
                            // right 17 keeps the low 16 bits as a signed value and divides by two,
                            // so 127 becomes 63. Inside the radius, the shifted value is computed
                            // but not used, and A0 stays whole.
                            c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = c.A0 << 16;
                            } else {
                                c.V0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.V0 >> 17);
                            }
                            // The base halfword comes from a parallel table at S6 with the same
                            // offset, +2. The sum is truncated to 16 bits and written to the
                            // entry's halfword at +2, so the field is set from the base rather
                            // than added to its current value.
                            c.V0 = c.A3 + c.S6;
                            c.V0 = mem.ReadU16(c.V0 + 2u);
                            c.V0 = c.V0 + c.A0;
                            mem.WriteU16(c.A1 + 2u, (ushort)(c.V0));
                            // The incremented index is compared unsigned with the count, so a
                            // count of 1 runs the body once.
                            c.V0 = mem.ReadU32(c.T8);
                            c.T1 = c.T1 + 1u;
                            c.V0 = (uint)(c.T1 < c.V0 ? 1 : 0);
                            if (c.V0 == 0) break;
                            c.T2 = c.T2 + 8u;
                        }
                        // This final add leaves T2 one 8-byte stride past the last entry handled.
                        c.T2 = c.T2 + 8u;
                    }
                    // Marks this pass as done by writing 1 to the word at T7.
                    c.V0 = 1u;
                    mem.WriteU32(c.T7, c.V0);
                }
            }
            // Advance per pass: T7 and S1 move by one word, T6 by one 320-byte row, and T4, S0 and
            // T9 by one 20-byte record.
            c.T7 = c.T7 + 4u;
            c.S1 = c.S1 + 4u;
            c.T6 = c.T6 + 320u;
            c.T4 = c.T4 + 20u;
            c.S0 = c.S0 + 20u;
            c.V0 = c.S5 + 16u;
            // While T7 is below S5+16, control continues at the fixed address through Dispatcher
            // and this method returns at once, skipping the epilogue. Because T7 steps by 4, a T7
            // that starts at S5 gives four passes.
            c.V0 = (uint)((int)c.T7 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                c.T9 = c.T9 + 20u;
                Dispatcher.Call(c, m, 2147573980u);
                return;
            }
            c.T9 = c.T9 + 20u;
            c.V0 = 1u;
            // After the last pass, S2 picks the flag update. When S2 is 1, bit value 32768 is set
            // in the word at offset 80 of the object at offset 1328 of the structure named by the
            // word at 2148466688 − 9412, and bit value 4096 is set in the word at offset 80 of the
            // object at [528482304+164]. Any other S2 clears both bits.
            if (c.S2 != c.V0) {
                c.A2 = 4294901760u;
            } else {
                c.A2 = 4294901760u;
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 9412u);
                c.A0 = mem.ReadU32(c.V0 + 1328u);
                c.V1 = 528482304u;
                c.V0 = mem.ReadU32(c.A0 + 80u);
                c.V1 = mem.ReadU32(c.V1 + 164u);
                c.V0 = c.V0 | 32768u;
                mem.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 4096u;
                mem.WriteU32(c.V1 + 80u, c.V0);
                goto L1;
            }
            // Each mask clears exactly one bit: 4294901760 | 32767 is all ones except bit value
            // 32768, and 4294963199 is all ones except 4096.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A2 = c.A2 | 32767u;
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.V1 = 528482304u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.A1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = c.V0 & c.A2;
            mem.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 80u);
            c.V1 = 4294963199u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A1 + 80u, c.V0);
            L1:
            c.S7 = mem.ReadU32(c.SP + 44u);
            c.S6 = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Runs the same code as func_8001612C_td from the count lookup onward, without the radius
        /// and height tests, so it writes 1 to the word at T7 unconditionally. It never writes S2,
        /// so the flag update at the end depends on the S2 the caller left. A change to the shared
        /// loop, advance or flag update must be made in both methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016180_td(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 2147614720u;
            c.V0 = c.V0 - 10944u;
            c.V1 = c.S1 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            // A zero count skips the loop and leaves T1 at zero.
            if (c.V0 == 0) {
                c.T1 = 0u;
            } else {
                c.T1 = 0u;
                c.T3 = c.T4;
                c.T8 = c.V1;
                c.T2 = c.T1;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = c.T2 + c.T6;
                    c.V0 = c.V0 + c.S3;
                    c.A2 = mem.ReadU32(c.V0);
                    c.A0 = mem.ReadU32(c.T5 + 1328u);
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2u);
                    c.V1 = mem.ReadU32(c.A0 + 40u);
                    c.V0 = c.V0 - 192u;
                    c.T0 = c.V1 - c.V0;
                    c.A1 = (uint)((int)c.T0 >> 1);
                    c.V0 = (uint)((int)c.A1 < 129 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A1 = 128u;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.A2);
                    c.V1 = mem.ReadU32(c.A0 + 36u);
                    c.V0 = c.V0 - c.V1;
                    long prod = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4u);
                    c.V1 = mem.ReadU32(c.A0 + 44u);
                    c.A3 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long prod2 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)prod2; c.HI = (uint)(prod2 >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A3 + c.V1;
                    c.A0 = (uint)((int)c.V0 >> 9);
                    c.V0 = c.A1 - c.A0;
                    if ((int)c.V0 < 0) {
                        c.V1 = (uint)((int)c.T0 >> 1);
                    } else {
                        c.V1 = (uint)((int)c.T0 >> 1);
                        c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V1 = 128u;
                        }
                        c.A0 = c.V1 - c.A0;
                        goto L0;
                    }
                    c.A0 = 0u;
                    L0:
                    c.A3 = c.T2 + c.T6;
                    c.V0 = c.A3 + c.S3;
                    c.A1 = mem.ReadU32(c.V0);
                    c.V1 = mem.ReadU32(c.T3);
                    c.V0 = (uint)(short)mem.ReadU16(c.A1);
                    c.V0 = c.V0 - c.V1;
                    long prod3 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)prod3; c.HI = (uint)(prod3 >> 32);
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4u);
                    c.V1 = mem.ReadU32(c.T3 + 8u);
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long prod4 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)prod4; c.HI = (uint)(prod4 >> 32);
                    c.V1 = c.LO;
                    c.V0 = mem.ReadU32(c.T3 + 16u);
                    long prod5 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)prod5; c.HI = (uint)(prod5 >> 32);
                    c.V0 = c.A2 + c.V1;
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.A0 << 16;
                    } else {
                        c.V0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.V0 >> 17);
                    }
                    c.V0 = c.A3 + c.S6;
                    c.V0 = mem.ReadU16(c.V0 + 2u);
                    c.V0 = c.V0 + c.A0;
                    mem.WriteU16(c.A1 + 2u, (ushort)(c.V0));
                    c.V0 = mem.ReadU32(c.T8);
                    c.T1 = c.T1 + 1u;
                    c.V0 = (uint)(c.T1 < c.V0 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.T2 = c.T2 + 8u;
                }
                c.T2 = c.T2 + 8u;
            }
            // The pass is marked done whether or not any entry was rewritten.
            c.V0 = 1u;
            mem.WriteU32(c.T7, c.V0);
            c.T7 = c.T7 + 4u;
            c.S1 = c.S1 + 4u;
            c.T6 = c.T6 + 320u;
            c.T4 = c.T4 + 20u;
            c.S0 = c.S0 + 20u;
            c.V0 = c.S5 + 16u;
            c.V0 = (uint)((int)c.T7 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                c.T9 = c.T9 + 20u;
                Dispatcher.Call(c, m, 2147573980u);
                return;
            }
            c.T9 = c.T9 + 20u;
            c.V0 = 1u;
            // S2 is read here exactly as the caller set it.
            if (c.S2 != c.V0) {
                c.A2 = 4294901760u;
            } else {
                c.A2 = 4294901760u;
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 9412u);
                c.A0 = mem.ReadU32(c.V0 + 1328u);
                c.V1 = 528482304u;
                c.V0 = mem.ReadU32(c.A0 + 80u);
                c.V1 = mem.ReadU32(c.V1 + 164u);
                c.V0 = c.V0 | 32768u;
                mem.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 4096u;
                mem.WriteU32(c.V1 + 80u, c.V0);
                goto L1;
            }
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 9412u);
            c.A2 = c.A2 | 32767u;
            c.A0 = mem.ReadU32(c.V0 + 1328u);
            c.V1 = 528482304u;
            c.V0 = mem.ReadU32(c.A0 + 80u);
            c.A1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = c.V0 & c.A2;
            mem.WriteU32(c.A0 + 80u, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 80u);
            c.V1 = 4294963199u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A1 + 80u, c.V0);
            L1:
            c.S7 = mem.ReadU32(c.SP + 44u);
            c.S6 = mem.ReadU32(c.SP + 40u);
            c.S5 = mem.ReadU32(c.SP + 36u);
            c.S4 = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Saves S0 and RA in a 24-byte frame and loads S0 from the word at 2148466688 − 5768
        /// before calling func_80047FC8. It then calls func_80046D74 with A1 = 1 and with A0 = 1
        /// when the signed halfword at S0+34 is −1, or A0 = 5 otherwise. Last, it clears bit 0 of
        /// bytes 3, 4, 5 and 6 of a structure reached through the pointer chain 528482304+164,
        /// +116, +4, +32, +20.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016394_td(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V0 = 2148466688u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = mem.ReadU32(c.V0 - 5768u);
            mem.WriteU32(c.SP + 20u, c.RA);
            c.RA = 2147574704u;
            MediEvil_game.func_80047FC8(c, m);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 34u);
            // A stored halfword of 65535 sign-extends to this value, so only −1 takes the second
            // branch.
            c.V0 = 4294967295u;
            if (c.V1 != c.V0) {
                c.A0 = 5u;
            } else {
                // On this path A0 is first set to 5 and then overwritten with 1.
                c.A0 = 5u;
                c.A0 = 1u;
            }
            c.A1 = 1u;
            c.RA = 2147574732u;
            MediEvil_game.func_80046D74(c, m);
            // The pointer chain is walked again from the base for each of the four bytes. Masking
            // with 254 clears only bit 0, so a byte of 7 becomes 6.
            c.A0 = 528482304u;
            c.V0 = mem.ReadU32(c.A0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 20u);
            c.V0 = mem.ReadU8(c.V1 + 6u);
            c.V0 = c.V0 & 254u;
            mem.WriteU8(c.V1 + 6u, (byte)(c.V0));
            c.V0 = mem.ReadU32(c.A0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 20u);
            c.V0 = mem.ReadU8(c.V1 + 5u);
            c.V0 = c.V0 & 254u;
            mem.WriteU8(c.V1 + 5u, (byte)(c.V0));
            c.V0 = mem.ReadU32(c.A0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 20u);
            c.V0 = mem.ReadU8(c.V1 + 4u);
            c.V0 = c.V0 & 254u;
            mem.WriteU8(c.V1 + 4u, (byte)(c.V0));
            c.V0 = mem.ReadU32(c.A0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 32u);
            c.V1 = mem.ReadU32(c.V0 + 20u);
            c.V0 = mem.ReadU8(c.V1 + 3u);
            c.V0 = c.V0 & 254u;
            mem.WriteU8(c.V1 + 3u, (byte)(c.V0));
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Uses the object at [528482304+164] (S2 keeps the base) and S1, the object at offset 1328
        /// of the structure named by the word at 2148466688 − 9412. It returns at once when bit
        /// value 16 of the object's word at 80 is set, or when its state byte at 92 is 2, 3 or 4.
        /// Otherwise it continues only when bit value 8 of byte 164 in S1's +128 structure is set,
        /// S1's word at 80 shares no bits with 269484032, and the OR of the words at 1720, 1724 and
        /// 1728 is positive. It then scans 96-byte entries for one that names the object and has a
        /// zero halfword at +76. At most one entry is acted on, because every path after such a
        /// match leaves the method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800164C0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.A2 = 528482304u;
            c.V1 = mem.ReadU32(c.A2 + 164u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU32(c.V1 + 80u);
            // S3 keeps the pointer at the object's offset 144, and a halfword is written there
            // only when an entry passes every check.
            c.S3 = mem.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0) {
                c.V0 = 2u;
                goto L0;
            }
            c.V0 = 2u;
            // The state byte is read sign-extended. Values 2, 3 and 4 jump to the exit with no
            // memory changed apart from the saved registers.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 92u);
            if (c.V1 == c.V0) {
                c.V0 = 3u;
            } else {
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.V0 = 4u;
                } else {
                    c.V0 = 4u;
                    if (c.V1 == c.V0) {
                        c.V0 = 2148466688u;
                    } else {
                        // Computed address from literal base
                        c.V0 = 2148466688u;
                        c.A0 = mem.ReadU32(c.V0 - 9412u);
                        c.S1 = mem.ReadU32(c.A0 + 1328u);
                        c.V0 = mem.ReadU32(c.S1 + 128u);
                        c.V0 = mem.ReadU8(c.V0 + 164u);
                        c.V0 = c.V0 & 8u;
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU32(c.S1 + 80u);
                            c.V1 = 269484032u;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 == 0) {
                                c.V0 = mem.ReadU32(c.A0 + 1724u);
                                c.V1 = mem.ReadU32(c.A0 + 1720u);
                                c.A0 = mem.ReadU32(c.A0 + 1728u);
                                c.V0 = c.V0 | c.V1;
                                c.V0 = c.V0 | c.A0;
                                // The three words are ORed and tested as signed greater than zero.
                                // The test fails when all three are zero or when any of them has
                                // its top bit set.
                                if ((int)c.V0 > 0) {
                                    c.V0 = mem.ReadU32(c.S1 + 8u);
                                    c.V1 = mem.ReadU32(c.S1 + 124u);
                                    // The count is the halfword at offset 70 of the structure at
                                    // S1+8, re-read every iteration. Entries start at offset 72 of
                                    // the structure at [[S1+124]+4] and lie 96 bytes apart. V1
                                    // points at each entry's +76 halfword, and V1−4 points at its
                                    // object pointer.
                                    c.V0 = mem.ReadU16(c.V0 + 70u);
                                    c.V1 = mem.ReadU32(c.V1 + 4u);
                                    if (c.V0 == 0) {
                                        c.A1 = 0u;
                                    } else {
                                        c.A1 = 0u;
                                        c.S2 = c.A2;
                                        c.V0 = 528482304u;
                                        c.S0 = c.V0 + 128u;
                                        c.V1 = c.V1 + 76u;
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            c.A0 = mem.ReadU32(c.V1 - 4u);
                                            c.V0 = mem.ReadU32(c.S2 + 164u);
                                            if (c.A0 == c.V0) {
                                                // An entry that names the object but has a nonzero
                                                // halfword at +76 is passed over, and the scan goes
                                                // on.
                                                c.V0 = mem.ReadU16(c.V1);
                                                if (c.V0 != 0) {
                                                    c.A0 = c.A0 + 36u;
                                                } else {
                                                    // func_8003B088 receives the object's +36 address,
                                                    // S1's +36 address, the address 528482304+128 and 0.
                                                    // The halfword at offset 2 of that address is then
                                                    // read as the first argument to func_8005C6CC.
                                                    c.A0 = c.A0 + 36u;
                                                    c.A1 = c.S1 + 36u;
                                                    c.A2 = c.S0;
                                                    c.A3 = 0u;
                                                    c.RA = 2147575244u;
                                                    MediEvil_game.func_8003B088(c, m);
                                                    c.V0 = mem.ReadU32(c.S2 + 164u);
                                                    c.V0 = mem.ReadU32(c.V0 + 128u);
                                                    c.A1 = (uint)(short)mem.ReadU16(c.V0 + 66u);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.S0 + 2u);
                                                    // The second argument is the halfword at 66 of the
                                                    // object's +128 structure minus 1024, wrapped into
                                                    // 0..4095 by the mask. For example, 500 gives −524,
                                                    // which masks to 3572.
                                                    c.A1 = c.A1 - 1024u;
                                                    c.A1 = c.A1 & 4095u;
                                                    c.RA = 2147575280u;
                                                    MediEvil_game.func_8005C6CC(c, m);
                                                    c.S0 = c.V0;
                                                    // This takes the absolute value without a branch: V1
                                                    // is 0 or −1 from the sign, and (x ^ V1) − V1 gives
                                                    // |x|. For −7, V1 = −1, x ^ V1 = 6, and 6 − (−1) =
                                                    // 7. Results of magnitude 10 or less end the method.
                                                    c.V1 = (uint)((int)c.S0 >> 31);
                                                    c.V0 = c.S0 ^ c.V1;
                                                    c.V0 = c.V0 - c.V1;
                                                    c.V0 = (uint)((int)c.V0 < 11 ? 1 : 0);
                                                    if (c.V0 != 0) {
                                                        goto L0;
                                                    }
                                                    // The sign of the first result chooses the second
                                                    // pair of arguments. A positive result pairs S1's
                                                    // halfword at 66 with the object's halfword at 66
                                                    // minus 2048, wrapped into 0..4095. A negative
                                                    // result pairs them with no offset.
                                                    if ((int)c.S0 > 0) {
                                                        c.V0 = mem.ReadU32(c.S2 + 164u);
                                                        c.V0 = mem.ReadU32(c.V0 + 128u);
                                                        c.V1 = mem.ReadU32(c.S1 + 128u);
                                                        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 66u);
                                                        c.A0 = (uint)(short)mem.ReadU16(c.V1 + 66u);
                                                        c.A1 = c.A1 - 2048u;
                                                        c.A1 = c.A1 & 4095u;
                                                    } else {
                                                        c.V0 = mem.ReadU32(c.S2 + 164u);
                                                        c.V1 = mem.ReadU32(c.S1 + 128u);
                                                        c.V0 = mem.ReadU32(c.V0 + 128u);
                                                        c.A0 = (uint)(short)mem.ReadU16(c.V1 + 66u);
                                                        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 66u);
                                                    }
                                                    c.RA = 2147575380u;
                                                    MediEvil_game.func_8005C6CC(c, m);
                                                    c.V1 = (uint)((int)c.V0 >> 31);
                                                    c.V0 = c.V0 ^ c.V1;
                                                    c.V0 = c.V0 - c.V1;
                                                    // A second result of magnitude 1024 or more ends the
                                                    // method with nothing written.
                                                    c.V0 = (uint)((int)c.V0 < 1024 ? 1 : 0);
                                                    if (c.V0 == 0) {
                                                        goto L0;
                                                    }
                                                    // Copies the halfword at +104 of the object's +128
                                                    // structure to [S3] and stores 20 at offset 1692 of
                                                    // the global structure on both branches. When the
                                                    // first result was positive, the copy is negated in
                                                    // 16 bits, so 300 becomes 65236.
                                                    c.V0 = mem.ReadU32(c.S2 + 164u);
                                                    c.V0 = mem.ReadU32(c.V0 + 128u);
                                                    c.V0 = mem.ReadU16(c.V0 + 104u);
                                                    mem.WriteU16(c.S3, (ushort)(c.V0));
                                                    c.V0 = 2148466688u;
                                                    c.V1 = mem.ReadU32(c.V0 - 9412u);
                                                    c.V0 = 20u;
                                                    if ((int)c.S0 <= 0) {
                                                        mem.WriteU16(c.V1 + 1692u, (ushort)(c.V0));
                                                    } else {
                                                        mem.WriteU16(c.V1 + 1692u, (ushort)(c.V0));
                                                        c.V0 = mem.ReadU16(c.S3);
                                                        c.V0 = 0u - c.V0;
                                                        mem.WriteU16(c.S3, (ushort)(c.V0));
                                                    }
                                                    // func_80046D74 is called with A1 = 1 and with A0 =
                                                    // 3 when the object's state byte is 5, or 2
                                                    // otherwise. After that call, control goes straight
                                                    // to the exit.
                                                    c.V0 = mem.ReadU32(c.S2 + 164u);
                                                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
                                                    c.V0 = 5u;
                                                    if (c.V1 != c.V0) {
                                                        c.A0 = 2u;
                                                    } else {
                                                        c.A0 = 2u;
                                                        c.A0 = 3u;
                                                    }
                                                    c.A1 = 1u;
                                                    c.RA = 2147575504u;
                                                    MediEvil_game.func_80046D74(c, m);
                                                    goto L0;
                                                }
                                            }
                                            // A1 counts entries, and the scan ends when it reaches
                                            // the count. V1 then moves to the next 96-byte entry.
                                            c.V0 = mem.ReadU32(c.S1 + 8u);
                                            c.A1 = c.A1 + 1u;
                                            c.V0 = mem.ReadU16(c.V0 + 70u);
                                            c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                                            if (c.V0 == 0) break;
                                            c.V1 = c.V1 + 96u;
                                        }
                                        c.V1 = c.V1 + 96u;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This is the single exit for every path: it restores RA and S0–S3 and pops the
            // 40-byte frame.
            L0:
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Branches on the signed state byte at offset 92 of the object at [528482304+164]. State 2
        /// writes 15 to the object's halfword at 98 and calls func_80066E28 with 145. State 4 calls
        /// func_80066E28 with 144 and then zeroes byte 92 of the structure at the object's +116.
        /// State 3 only zeroes that byte, and any other value changes nothing. In both calls A1–A3
        /// are 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80016710(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.T0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, c.RA);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.T0 + 92u);
            c.V0 = 3u;
            // The flag computed on this branch is not used; control falls through to the byte
            // clear.
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                // States of 4 and above continue to the test for 4. Lower states that are not 3
                // are checked for 2, and all others exit through L2.
                if (c.V0 == 0) {
                    c.V0 = 2u;
                } else {
                    c.V0 = 2u;
                    if (c.V1 == c.V0) {
                        c.A0 = 145u;
                        goto L0;
                    }
                    c.A0 = 145u;
                    goto L2;
                }
                c.V0 = 4u;
                if (c.V1 == c.V0) {
                    c.A0 = 144u;
                    goto L1;
                }
                c.A0 = 144u;
                goto L2;
                L0:
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.V0 = 15u;
                mem.WriteU16(c.T0 + 98u, (ushort)(c.V0));
                // The zero stored at SP+16 fills the stack slot used for a fifth argument, written
                // before the call.
                mem.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147575672u;
                MediEvil_game.func_80066E28(c, m);
                goto L2;
                L1:
                mem.WriteU32(c.SP + 16u, 0u);
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147575700u;
                MediEvil_game.func_80066E28(c, m);
            }
            // The byte zeroed here belongs to the structure at offset 116 of the object, reached
            // again from the base. It is not the object's own state byte at 92. This path runs for
            // state 3 and after the state-4 call.
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 116u);
            mem.WriteU8(c.V0 + 92u, (byte)0u);
            L2:
            c.RA = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
    }
}
