/*
 * Evaluates a byte stream at A3 as a chain of tests and keeps flag words, all through CpuContext
 * registers and PSMemory reads and writes. The first six methods share one tail. A test leaves 1,
 * or the incoming value, in T2. T3 picks how T2 folds into the accumulator T0. The next stream
 * byte either picks the next T3 or ends the chain; an unfinished chain goes on in func_8006C7C0,
 * and a finished one returns in V0, while func_8006C9D0 holds only that last step. func_8006CA18,
 * func_8006CAB0, func_8006CB74 and func_8006CBB8 gate calls to func_8006C6E0 on fields reached
 * from the pointer at GP+0x568, and the last four methods set, clear and test single bits in words
 * under that same pointer.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Picks an object from the pointer table at T5 using A1 as a word index, reads the signed
        /// halfword at +0x1C, and uses (value - 2) &amp; 3 to choose one of four words starting at
        /// +0xC; T4 minus that word is then range-tested. Example: halfword 5 gives 3, times 4 is
        /// 12, so the word at +0x18 is read; halfword 1 wraps to 0xFFFFFFFF and also lands on slot
        /// 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C844(CpuContext c, IMemory m) {
            // The cast needs m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            PSMemory a = (PSMemory) m;
            c.V0 = c.A1 << 0x2;
            c.V0 = c.V0 + c.T5;
            c.V1 = a.ReadU32(c.V0 + 0x0);
            // The halfword is sign-extended, so negative values still wrap into the 0..3 slot
            // range under the & 3 mask.
            c.V0 = (uint) (short) a.ReadU16(c.V1 + 0x1C);
            c.V0 = c.V0 - 0x2;
            c.V0 = c.V0 & 0x3;
            c.V0 = c.V0 << 0x2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 0xC);
            c.V1 = c.T4 - c.V0;
            // Two bound bytes follow in the stream: the first is an inclusive lower bound and the
            // second an exclusive upper bound, and A3 ends two bytes further on.
            c.A1 = (uint) a.ReadU8(c.A3);
            c.A3 = c.A3 + 0x1;
            c.A2 = (uint) a.ReadU8(c.A3);
            // A zero upper byte means no upper limit: replacing it with uint.MaxValue lets every
            // value at or above the lower bound pass.
            if (c.A2 != 0) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.A2 = uint.MaxValue;
            }
            // Unsigned compares, so T2 becomes 1 only when A1 <= V1 < A2. For example, bounds 3
            // and 0 with a difference of 5 set T2. A negative difference wraps to a huge value and
            // fails any finite upper bound, and outside the range T2 keeps its incoming value.
            c.V0 = (uint) (c.V1 < c.A1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.T2 = 0x1;
                }
            }

            // T3 holds the pending operator. Equal to T7, T2 is ORed into T0; otherwise, a value
            // below 9 leaves T0 alone, T6 replaces T0 with T2, 0xB XORs it in, and anything else
            // leaves T0 alone.
            if (c.T3 == c.T7) {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L2_8006C914;
                }

                if (c.T3 == c.T6) {
                    c.V0 = 0xB;
                    goto L0_8006C8E4;
                }

                c.V0 = 0xB;
                if (c.T3 != c.V0) {
                    goto L2_8006C914;
                }

                goto L1_8006C8E0;
            }

            c.T0 = c.T0 | c.T2;
            goto L2_8006C914;
            L0_8006C8E4: ;
            c.T0 = c.T2;
            goto L2_8006C914;
            L1_8006C8E0: ;
            c.T0 = c.T0 ^ c.T2;
            L2_8006C914: ;
            // Reads the operator byte and steps past it. A T7 byte sets T3 to 9. Any other byte
            // below 9 (signed compare) sets T1 and ends the chain. A T6 byte sets T3 to 0xA, 0xB
            // sets 0xB, and any remaining byte ends the chain.
            c.V1 = (uint) a.ReadU8(c.A3);
            if (c.V1 == c.T7) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) ((int) c.V1 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L5_8006C984;
                }

                if (c.V1 == c.T6) {
                    c.V0 = 0xB;
                    goto L3_8006C954;
                }

                c.V0 = 0xB;
                if (c.V1 == c.V0) {
                    goto L4_8006C950;
                }

                c.T1 = 0x1;
                goto L6_8006C988;
            }

            // After a T7 byte, a nonzero T0 ends the chain, so further ORed terms are skipped once
            // the result is true; T3 is set to 9 either way.
            if (c.T0 == 0) {
                c.T3 = 0x9;
                goto L6_8006C988;
            }

            c.T3 = 0x9;
            c.T1 = 0x1;
            goto L6_8006C988;
            L3_8006C954: ;
            // After a T6 byte it is the reverse: a zero T0 ends the chain, and T3 is set to 0xA
            // either way.
            if (c.T0 != 0) {
                c.T3 = 0xA;
                goto L6_8006C988;
            }

            c.T3 = 0xA;
            c.T1 = 0x1;
            goto L6_8006C988;
            // A 0xB byte does not itself set T1, because an XOR result depends on every later
            // term.
            L4_8006C950: ;
            c.T3 = 0xB;
            goto L6_8006C988;
            L5_8006C984: ;
            c.T1 = 0x1;
            L6_8006C988: ;
            // T1 == 0 means another test follows. T2 is cleared because the tests in this file
            // only ever set it to 1; then control moves to func_8006C7C0 with A3 at the next byte
            // and T0 and T3 carried along.
            if (c.T1 == 0) {
                c.T2 = 0x0;
                func_8006C7C0(c, m);
                return;
            }

            // On a finished chain, a nonzero T0 is replaced by the word at A0, so V0 is either 0
            // or that word.
            c.T2 = 0x0;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Same as func_8006C844 except the slot index is (halfword - 3) &amp; 3. Halfword 5 gives
        /// 2, so the word at +0x14 is subtracted from T4, and halfword 2 wraps to slot 3 at +0x18.
        /// The range test, fold and tail match func_8006C844.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C860(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = c.A1 << 0x2;
            c.V0 = c.V0 + c.T5;
            c.V1 = a.ReadU32(c.V0 + 0x0);
            c.V0 = (uint) (short) a.ReadU16(c.V1 + 0x1C);
            c.V0 = c.V0 - 0x3;
            c.V0 = c.V0 & 0x3;
            c.V0 = c.V0 << 0x2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 0xC);
            c.V1 = c.T4 - c.V0;
            c.A1 = (uint) a.ReadU8(c.A3);
            c.A3 = c.A3 + 0x1;
            c.A2 = (uint) a.ReadU8(c.A3);
            if (c.A2 != 0) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.A2 = uint.MaxValue;
            }

            c.V0 = (uint) (c.V1 < c.A1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.T2 = 0x1;
                }
            }

            if (c.T3 == c.T7) {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L2_8006C914;
                }

                if (c.T3 == c.T6) {
                    c.V0 = 0xB;
                    goto L0_8006C8E4;
                }

                c.V0 = 0xB;
                if (c.T3 != c.V0) {
                    goto L2_8006C914;
                }

                goto L1_8006C8E0;
            }

            c.T0 = c.T0 | c.T2;
            goto L2_8006C914;
            L0_8006C8E4: ;
            c.T0 = c.T2;
            goto L2_8006C914;
            L1_8006C8E0: ;
            c.T0 = c.T0 ^ c.T2;
            L2_8006C914: ;
            c.V1 = (uint) a.ReadU8(c.A3);
            if (c.V1 == c.T7) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) ((int) c.V1 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L5_8006C984;
                }

                if (c.V1 == c.T6) {
                    c.V0 = 0xB;
                    goto L3_8006C954;
                }

                c.V0 = 0xB;
                if (c.V1 == c.V0) {
                    goto L4_8006C950;
                }

                c.T1 = 0x1;
                goto L6_8006C988;
            }

            if (c.T0 == 0) {
                c.T3 = 0x9;
                goto L6_8006C988;
            }

            c.T3 = 0x9;
            c.T1 = 0x1;
            goto L6_8006C988;
            L3_8006C954: ;
            if (c.T0 != 0) {
                c.T3 = 0xA;
                goto L6_8006C988;
            }

            c.T3 = 0xA;
            c.T1 = 0x1;
            goto L6_8006C988;
            L4_8006C950: ;
            c.T3 = 0xB;
            goto L6_8006C988;
            L5_8006C984: ;
            c.T1 = 0x1;
            L6_8006C988: ;
            if (c.T1 == 0) {
                c.T2 = 0x0;
                func_8006C7C0(c, m);
                return;
            }

            c.T2 = 0x0;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Range-tests the word at +0x8 of the table object directly, with no slot selection and no
        /// subtraction from T4. The bound bytes, the zero-means-unbounded rule, the fold and the
        /// tail are as in func_8006C844.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C894(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = c.A1 << 0x2;
            c.V0 = c.V0 + c.T5;
            c.V0 = a.ReadU32(c.V0 + 0x0);
            c.V1 = a.ReadU32(c.V0 + 0x8);
            c.A1 = (uint) a.ReadU8(c.A3);
            c.A3 = c.A3 + 0x1;
            c.A2 = (uint) a.ReadU8(c.A3);
            if (c.A2 != 0) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.A2 = uint.MaxValue;
            }

            c.V0 = (uint) (c.V1 < c.A1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.T2 = 0x1;
                }
            }

            if (c.T3 == c.T7) {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L2_8006C914;
                }

                if (c.T3 == c.T6) {
                    c.V0 = 0xB;
                    goto L0_8006C8E4;
                }

                c.V0 = 0xB;
                if (c.T3 != c.V0) {
                    goto L2_8006C914;
                }

                goto L1_8006C8E0;
            }

            c.T0 = c.T0 | c.T2;
            goto L2_8006C914;
            L0_8006C8E4: ;
            c.T0 = c.T2;
            goto L2_8006C914;
            L1_8006C8E0: ;
            c.T0 = c.T0 ^ c.T2;
            L2_8006C914: ;
            c.V1 = (uint) a.ReadU8(c.A3);
            if (c.V1 == c.T7) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) ((int) c.V1 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L5_8006C984;
                }

                if (c.V1 == c.T6) {
                    c.V0 = 0xB;
                    goto L3_8006C954;
                }

                c.V0 = 0xB;
                if (c.V1 == c.V0) {
                    goto L4_8006C950;
                }

                c.T1 = 0x1;
                goto L6_8006C988;
            }

            if (c.T0 == 0) {
                c.T3 = 0x9;
                goto L6_8006C988;
            }

            c.T3 = 0x9;
            c.T1 = 0x1;
            goto L6_8006C988;
            L3_8006C954: ;
            if (c.T0 != 0) {
                c.T3 = 0xA;
                goto L6_8006C988;
            }

            c.T3 = 0xA;
            c.T1 = 0x1;
            goto L6_8006C988;
            L4_8006C950: ;
            c.T3 = 0xB;
            goto L6_8006C988;
            L5_8006C984: ;
            c.T1 = 0x1;
            L6_8006C988: ;
            if (c.T1 == 0) {
                c.T2 = 0x0;
                func_8006C7C0(c, m);
                return;
            }

            c.T2 = 0x0;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Tests the word at +0x6AC of the structure under GP+0x568. The lower bound is the A1
        /// value the caller supplies, and only one upper-bound byte is read from A3, so A3 moves
        /// one byte before the operator byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C8E0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.A2 = (uint) a.ReadU8(c.A3);
            c.V1 = a.ReadU32(c.V0 + 0x6AC);
            c.V0 = (uint) (c.V1 < c.A1 ? 1 : 0);
            // Here a zero upper byte is not widened, so with A2 = 0 the test V1 < A2 cannot hold
            // and T2 keeps its incoming value.
            if (c.V0 != 0) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) (c.V1 < c.A2 ? 1 : 0);
                if (c.V0 != 0) {
                    c.T2 = 0x1;
                }
            }

            if (c.T3 == c.T7) {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L2_8006C914;
                }

                if (c.T3 == c.T6) {
                    c.V0 = 0xB;
                    goto L0_8006C8E4;
                }

                c.V0 = 0xB;
                if (c.T3 != c.V0) {
                    goto L2_8006C914;
                }

                goto L1_8006C8E0;
            }

            c.T0 = c.T0 | c.T2;
            goto L2_8006C914;
            L0_8006C8E4: ;
            c.T0 = c.T2;
            goto L2_8006C914;
            L1_8006C8E0: ;
            c.T0 = c.T0 ^ c.T2;
            L2_8006C914: ;
            c.V1 = (uint) a.ReadU8(c.A3);
            if (c.V1 == c.T7) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) ((int) c.V1 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L5_8006C984;
                }

                if (c.V1 == c.T6) {
                    c.V0 = 0xB;
                    goto L3_8006C954;
                }

                c.V0 = 0xB;
                if (c.V1 == c.V0) {
                    goto L4_8006C950;
                }

                c.T1 = 0x1;
                goto L6_8006C988;
            }

            if (c.T0 == 0) {
                c.T3 = 0x9;
                goto L6_8006C988;
            }

            c.T3 = 0x9;
            c.T1 = 0x1;
            goto L6_8006C988;
            L3_8006C954: ;
            if (c.T0 != 0) {
                c.T3 = 0xA;
                goto L6_8006C988;
            }

            c.T3 = 0xA;
            c.T1 = 0x1;
            goto L6_8006C988;
            L4_8006C950: ;
            c.T3 = 0xB;
            goto L6_8006C988;
            L5_8006C984: ;
            c.T1 = 0x1;
            L6_8006C988: ;
            if (c.T1 == 0) {
                c.T2 = 0x0;
                func_8006C7C0(c, m);
                return;
            }

            c.T2 = 0x0;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Tests bit A1 &amp; 31 of the word at GP+0x6A0 and sets T2 when it is set; A1 = 35 shifts
        /// by 3 and checks mask 8. No bound bytes are read, so the first byte read at A3 is the
        /// operator byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C910(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = 0x1;
            c.V1 = a.ReadU32(c.GP + 0x6A0);
            c.V0 = c.V0 << ((int) c.A1 & 0x1F);
            c.V1 = c.V1 & c.V0;
            if (c.V1 != 0) {
                c.T2 = 0x1;
            }

            if (c.T3 == c.T7) {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L2_8006C914;
                }

                if (c.T3 == c.T6) {
                    c.V0 = 0xB;
                    goto L0_8006C8E4;
                }

                c.V0 = 0xB;
                if (c.T3 != c.V0) {
                    goto L2_8006C914;
                }

                goto L1_8006C8E0;
            }

            c.T0 = c.T0 | c.T2;
            goto L2_8006C914;
            L0_8006C8E4: ;
            c.T0 = c.T2;
            goto L2_8006C914;
            L1_8006C8E0: ;
            c.T0 = c.T0 ^ c.T2;
            L2_8006C914: ;
            c.V1 = (uint) a.ReadU8(c.A3);
            if (c.V1 == c.T7) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) ((int) c.V1 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L5_8006C984;
                }

                if (c.V1 == c.T6) {
                    c.V0 = 0xB;
                    goto L3_8006C954;
                }

                c.V0 = 0xB;
                if (c.V1 == c.V0) {
                    goto L4_8006C950;
                }

                c.T1 = 0x1;
                goto L6_8006C988;
            }

            if (c.T0 == 0) {
                c.T3 = 0x9;
                goto L6_8006C988;
            }

            c.T3 = 0x9;
            c.T1 = 0x1;
            goto L6_8006C988;
            L3_8006C954: ;
            if (c.T0 != 0) {
                c.T3 = 0xA;
                goto L6_8006C988;
            }

            c.T3 = 0xA;
            c.T1 = 0x1;
            goto L6_8006C988;
            L4_8006C950: ;
            c.T3 = 0xB;
            goto L6_8006C988;
            L5_8006C984: ;
            c.T1 = 0x1;
            L6_8006C988: ;
            if (c.T1 == 0) {
                c.T2 = 0x0;
                func_8006C7C0(c, m);
                return;
            }

            c.T2 = 0x0;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Starts at the fold step with T2 as the caller left it, then reads the operator byte and
        /// either continues in func_8006C7C0 or finishes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C92C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            if (c.T3 == c.T7) {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
            } else {
                c.V0 = (uint) (c.T3 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L2_8006C914;
                }

                if (c.T3 == c.T6) {
                    c.V0 = 0xB;
                    goto L0_8006C8E4;
                }

                c.V0 = 0xB;
                if (c.T3 != c.V0) {
                    goto L2_8006C914;
                }

                goto L1_8006C8E0;
            }

            c.T0 = c.T0 | c.T2;
            goto L2_8006C914;
            L0_8006C8E4: ;
            c.T0 = c.T2;
            goto L2_8006C914;
            L1_8006C8E0: ;
            c.T0 = c.T0 ^ c.T2;
            L2_8006C914: ;
            c.V1 = (uint) a.ReadU8(c.A3);
            if (c.V1 == c.T7) {
                c.A3 = c.A3 + 0x1;
            } else {
                c.A3 = c.A3 + 0x1;
                c.V0 = (uint) ((int) c.V1 < 0x9 ? 1 : 0);
                if (c.V0 != 0) {
                    goto L5_8006C984;
                }

                if (c.V1 == c.T6) {
                    c.V0 = 0xB;
                    goto L3_8006C954;
                }

                c.V0 = 0xB;
                if (c.V1 == c.V0) {
                    goto L4_8006C950;
                }

                c.T1 = 0x1;
                goto L6_8006C988;
            }

            if (c.T0 == 0) {
                c.T3 = 0x9;
                goto L6_8006C988;
            }

            c.T3 = 0x9;
            c.T1 = 0x1;
            goto L6_8006C988;
            L3_8006C954: ;
            if (c.T0 != 0) {
                c.T3 = 0xA;
                goto L6_8006C988;
            }

            c.T3 = 0xA;
            c.T1 = 0x1;
            goto L6_8006C988;
            L4_8006C950: ;
            c.T3 = 0xB;
            goto L6_8006C988;
            L5_8006C984: ;
            c.T1 = 0x1;
            L6_8006C988: ;
            if (c.T1 == 0) {
                c.T2 = 0x0;
                func_8006C7C0(c, m);
                return;
            }

            c.T2 = 0x0;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Only the finishing step: V0 gets the word at A0 when T0 is nonzero, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C9D0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            if (c.T0 != 0) {
                c.T0 = a.ReadU32(c.A0);
            }

            c.V0 = c.T0;
        }

        /// <summary>
        /// Returns 0 when the word at +0x10 under GP+0x568 is zero; otherwise it calls
        /// func_8006C6E0 and leaves that call's V0 as the result. RA is kept in the 0x18-byte frame
        /// across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006C9E4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x10, (uint) c.RA);
            c.V0 = a.ReadU32(c.V0 + 0x10);
            if (c.V0 == 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.RA = 0x8006CA08;
                func_8006C6E0(c, m);
            }

            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// The result is func_8006C6E0's value when that value is nonzero and func_8006CBB8 also
        /// returns nonzero; every other path returns 0. When func_8006CBB8 returns 0, a 48-byte
        /// entry chosen by the index at +0xC is checked; with its flag 0x20 set and func_8005E1DC
        /// returning anything but 1, func_8006B034 is called with 0x12 before 0 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CA18(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x14, (uint) c.RA);
            // S0 is saved and restored because it carries func_8006C6E0's result across the nested
            // calls, and the caller's S0 must survive.
            a.WriteU32(c.SP + 0x10, c.S0);
            c.RA = 0x8006CA28;
            func_8006C6E0(c, m);
            c.S0 = c.V0;
            if (c.S0 == 0) {
                c.V0 = c.S0;
            } else {
                c.V0 = c.S0;
                c.RA = 0x8006CA3C;
                func_8006CBB8(c, m);
                if (c.V0 != 0) {
                    c.V0 = c.S0;
                } else {
                    c.V0 = c.S0;
                    c.V0 = a.ReadU32(c.GP + 0x568);
                    // The entry address is 0x800DF304 + index * 48, built as ((index << 1) +
                    // index) << 4; index 2 gives 0x800DF364.
                    c.V1 = 0x800E0000;
                    c.A0 = a.ReadU32(c.V0 + 0xC);
                    c.V1 = c.V1 - 0xCFC;
                    c.V0 = c.A0 << 0x1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 0x4;
                    c.V1 = c.V0 + c.V1;
                    c.V0 = a.ReadU32(c.V1 + 0x0);
                    c.V0 = c.V0 & 0x20;
                    if (c.V0 == 0) {
                        c.S0 = 0x0;
                    } else {
                        c.S0 = 0x0;
                        // The halfword at entry +0x2C is sign-extended into A0 as the argument to
                        // func_8005E1DC.
                        c.A0 = (uint) (short) a.ReadU16(c.V1 + 0x2C);
                        c.RA = 0x8006CA84;
                        func_8005E1DC(c, m);
                        c.V1 = 0x1;
                        // A result of exactly 1 skips the func_8006B034 call; either way V0 ends
                        // as 0, since S0 was cleared beforehand.
                        if (c.V0 == c.V1) {
                            c.V0 = c.S0;
                            goto L0_8006CAB0;
                        }

                        c.V0 = c.S0;
                        c.A0 = 0x12;
                        c.RA = 0x8006CA98;
                        func_8006B034(c, m);
                        c.S0 = 0x0;
                    }

                    c.V0 = c.S0;
                }
            }

            L0_8006CAB0: ;
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Returns func_8006C6E0's nonzero value only if func_8006CBB8 also returns nonzero and no
        /// node in the list at +0x3C of the object at +0x530 blocks it; otherwise it returns 0. A
        /// node blocks when the halfword at +0x4 of its +0xC object is 0xD and the byte at +0xE of
        /// its +0x90 object is 1, and either its signed byte at +0x5C is 4 or the word at GP+0x798
        /// equals 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CAB0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x14, (uint) c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.RA = 0x8006CAC0;
            func_8006C6E0(c, m);
            c.S0 = c.V0;
            if (c.S0 == 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.RA = 0x8006CAD4;
                func_8006CBB8(c, m);
                if (c.V0 == 0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.V0 = a.ReadU32(c.GP + 0x568);
                    c.V0 = a.ReadU32(c.V0 + 0x530);
                    c.V1 = a.ReadU32(c.V0 + 0x3C);
                    // A zero list head returns S0 at once.
                    if (c.V1 == 0) {
                        c.V0 = c.S0;
                    } else {
                        c.V0 = c.S0;
                        // Loop constants are held in registers: T0 = 0xD, A3 = 1, A2 = 4, and A1
                        // is the word at GP+0x798, read once before the walk.
                        c.T0 = 0xD;
                        c.A3 = 0x1;
                        c.A2 = 0x4;
                        c.A1 = a.ReadU32(c.GP + 0x798);
                        while (true) {
                            // Interrupts.Poll is called once per node, before the node is
                            // examined.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1 + 0xC);
                            c.V0 = a.ReadU16(c.V0 + 0x4);
                            if (c.V0 == c.T0) {
                                c.V0 = a.ReadU32(c.V1 + 0x90);
                                c.A0 = (uint) a.ReadU8(c.V0 + 0xE);
                                if (c.A0 == c.A3) {
                                    c.V0 = (uint) (sbyte) a.ReadU8(c.V1 + 0x5C);
                                    if (c.V0 == c.A2) {
                                        c.V0 = 0x0;
                                        goto L0_8006CAB0;
                                    }

                                    c.V0 = 0x0;
                                    if (c.A1 == c.A0) {
                                        goto L0_8006CAB0;
                                    }
                                }
                            }

                            // The next pointer is at +0x4; a zero value ends the walk, and S0 is
                            // returned.
                            c.V1 = a.ReadU32(c.V1 + 0x4);
                            if (c.V1 == 0) {
                                break;
                            }

                            c.V0 = c.S0;
                        }

                        c.V0 = c.S0;
                    }
                }
            }

            L0_8006CAB0: ;
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Follows GP+0x568, then +0x530, +0x90 and +0x1D0. A zero final word returns 0; anything
        /// else returns whatever func_8006C6E0 returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CB74(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x10, (uint) c.RA);
            c.V0 = a.ReadU32(c.V0 + 0x530);
            c.V0 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.V0 + 0x1D0);
            if (c.V0 == 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.RA = 0x8006CBA8;
                func_8006C6E0(c, m);
            }

            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Returns 1 or 0 from the same 48-byte entry that func_8006CA18 uses and the +0x1D0 word
        /// that func_8006CB74 reads. If the entry's flag 0x8 is set, func_8005E1DC must return
        /// exactly 1 or the result is 0; past that, the result is 1 only when the +0x1D0 word is
        /// nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CBB8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.SP = c.SP - 0x18;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x800E0000;
            a.WriteU32(c.SP + 0x10, (uint) c.RA);
            // Same entry arithmetic as func_8006CA18: base 0x800DF304 plus index * 48.
            c.A0 = a.ReadU32(c.V0 + 0xC);
            c.V1 = c.V1 - 0xCFC;
            c.V0 = c.A0 << 0x1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 0x4;
            c.V1 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V1 + 0x0);
            c.V0 = c.V0 & 0x8;
            if (c.V0 != 0) {
                c.A0 = (uint) (short) a.ReadU16(c.V1 + 0x2C);
                c.RA = 0x8006CC00;
                func_8005E1DC(c, m);
                c.V1 = 0x1;
                if (c.V0 != c.V1) {
                    c.V0 = 0x0;
                    goto L0_8006CBF0;
                }

                c.V0 = 0x0;
            }

            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V0 = a.ReadU32(c.V0 + 0x530);
            c.V0 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.V0 + 0x1D0);
            if (c.V0 != 0) {
                c.V0 = 0x1;
            } else {
                c.V0 = 0x1;
                c.V0 = 0x0;
            }

            L0_8006CBF0: ;
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Sets bit A0 &amp; 31 of the word at +0x674 under GP+0x568 by read-modify-write; A0 = 3
        /// ORs in 8, and A0 = 33 ORs in 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CC48(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x1;
            c.A1 = a.ReadU32(c.V0 + 0x674);
            c.V1 = c.V1 << ((int) c.A0 & 0x1F);
            c.A1 = c.A1 | c.V1;
            a.WriteU32(c.V0 + 0x674, c.A1);
        }

        /// <summary>
        /// Clears bit A0 &amp; 31 of the word at +0x674, with two special values. 0x10 first stores
        /// 0xA at +0x698 and then clears bit 16 (mask 0x10000). 0x400 instead clears bit 0x400000
        /// in the word at +0x50 of the object whose pointer is stored at 0x1F8000A4, and leaves
        /// +0x674 untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CC64(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.A1 = c.A0;
            c.V0 = 0x10;
            if (c.A1 == c.V0) {
                c.V0 = 0x400;
            } else {
                c.V0 = 0x400;
                if (c.A1 != c.V0) {
                    c.V0 = 0x1;
                    goto L0_8006CCD4;
                }

                c.V0 = 0x1;
                c.A0 = 0x1F800000;
                c.A0 = a.ReadU32(c.A0 + 0xA4);
                // 0xFFBF0000 | 0xFFFF forms mask 0xFFBFFFFF, which keeps every bit except
                // 0x400000.
                c.V1 = 0xFFBF0000;
                c.V0 = a.ReadU32(c.A0 + 0x50);
                c.V1 = c.V1 | 0xFFFF;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 0x50, c.V0);
                return;
            }

            c.V1 = a.ReadU32(c.GP + 0x568);
            c.V0 = 0xA;
            a.WriteU32(c.V1 + 0x698, c.V0);
            c.V0 = 0x1;
            L0_8006CCD4: ;
            c.A0 = a.ReadU32(c.GP + 0x568);
            c.V0 = c.V0 << ((int) c.A1 & 0x1F);
            c.V1 = a.ReadU32(c.A0 + 0x674);
            // ~(1 << n) keeps every bit except n; A0 = 5 clears 0x20.
            c.V0 = ~(0x0 | c.V0);
            c.V1 = c.V1 & c.V0;
            a.WriteU32(c.A0 + 0x674, c.V1);
        }

        /// <summary>
        /// Returns 1 when bit A0 &amp; 31 of the word at +0x66C is set, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CCC8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x1;
            c.V0 = a.ReadU32(c.V0 + 0x66C);
            c.V1 = c.V1 << ((int) c.A0 & 0x1F);
            c.V0 = c.V0 & c.V1;
            // An unsigned 0 < masked value turns any set bit, even bit 31, into exactly 1.
            c.V0 = (uint) (0 < c.V0 ? 1 : 0);
        }

        /// <summary>
        /// The same test on +0x674, the word func_8006CC48 sets and func_8006CC64 clears, so it
        /// reads back their changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006CCE4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            c.V0 = a.ReadU32(c.GP + 0x568);
            c.V1 = 0x1;
            c.V0 = a.ReadU32(c.V0 + 0x674);
            c.V1 = c.V1 << ((int) c.A0 & 0x1F);
            c.V0 = c.V0 & c.V1;
            c.V0 = (uint) (0 < c.V0 ? 1 : 0);
        }
    }
}
