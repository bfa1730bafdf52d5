/*
 * Routines that work on a CpuContext register file and PSMemory. Arguments arrive in A0–A3,
 * results return in V0, and the S registers and RA are saved in a 48-byte stack frame.
 * func_80010088 picks a source descriptor by flag bit 0x10, sums 16-bit sizes across 44-byte
 * entries and rounds the total up to a multiple of 32. It writes size fields into the record at
 * A1, passes that record through two MediEvil_game calls and links the result back.
 * func_80010180_hh and func_800101D8_hh resume that sequence partway and depend on the frame
 * func_80010088 built. func_80010208 fills two back-to-back blocks of 36-byte entries, and
 * func_800102BC zeroes a global buffer word by word.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_hh {
        /// <summary>
        /// Flags arrive in A2 and stay in S3 for the whole call, and A3 is kept in S4. The prologue
        /// saves S0–S4 and RA at SP+24..44, and the epilogue restores them with the result pointer
        /// in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010088(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 48;
            a.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A2;
            a.WriteU32(c.SP + 40, c.S4);
            c.S4 = c.A3;
            a.WriteU32(c.SP + 32, c.S2);
            c.S2 = 0;
            // When bit 0x10 is clear, S1 comes from two pointer hops through offset 44 of A0, and
            // S2 stays 0. When it is set, S1 is read from the table at *(A0+20)+24, using the
            // halfword at offset 6 of *(*(A0+32)) times four as the index, and A0 is kept in S2.
            c.V0 = c.S3 & 16;
            a.WriteU32(c.SP + 44, c.RA);
            a.WriteU32(c.SP + 28, c.S1);
            if (c.V0 == 0x0u) {
                a.WriteU32(c.SP + 24, c.S0);
                c.A3 = c.A0;
                c.V0 = a.ReadU32(c.A3 + 44);
                c.V1 = a.ReadU32(c.V0 + 4);
                c.V0 = a.ReadU16(c.A1 + 2);
                c.S1 = a.ReadU32(c.V1 + 4);
                // This path clears the top bit of the halfword at A1+2, the other path sets it,
                // and both write it back below.
                c.V0 = c.V0 & 0x7FFFu;
            } else {
                a.WriteU32(c.SP + 24, c.S0);
                c.S2 = c.A0;
                c.V0 = a.ReadU32(c.S2 + 32);
                c.A3 = a.ReadU32(c.V0 + 4);
                c.V0 = a.ReadU32(c.V0 + 0);
                c.A0 = a.ReadU32(c.S2 + 20);
                c.V1 = a.ReadU16(c.V0 + 6);
                c.V0 = a.ReadU32(c.A0 + 24);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU16(c.A1 + 2);
                c.S1 = a.ReadU32(c.V1 + 0);
                c.V0 = c.V0 | 0x8000u;
            }
            a.WriteU16(c.A1 + 2, (ushort)(c.V0));
            // Sums the halfword at offset 4 of each 44-byte entry starting at S1+16, over the
            // count in the word at S1+12; a count of zero leaves the sum at 0. With count 2 and
            // sizes 40 and 30, the first pass adds 40, the second reads 30 and breaks, and the add
            // after the loop gives 70.
            c.T0 = c.S1 + 16;
            c.A0 = a.ReadU32(c.S1 + 12);
            c.A2 = 0;
            c.V0 = c.A0;
            if (c.V0 == 0x0u) {
                c.A0 = c.A0 - 1;
            } else {
                c.A0 = c.A0 - 1;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = a.ReadU16(c.T0 + 4);
                    c.T0 = c.T0 + 44;
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 1;
                    if (c.V0 == 0x0u) break;
                    c.A2 = c.A2 + c.V1;
                }
                c.A2 = c.A2 + c.V1;
            }
            // Adding 31 and masking the low five bits rounds up to a multiple of 32, so 70 becomes
            // 96 and 64 stays 64.
            c.V0 = c.A2 + 31;
            c.V1 = 4294967264;
            c.A2 = c.V0 & c.V1;
            // With bit 1 set, A1+28 gets half the rounded size plus 2, so 96 gives 50. With it
            // clear, A1+28 gets the size plus 2 if bit 2 is set, else a fixed global halfword plus
            // 2 if bit 4 is set, and is left untouched if neither bit is set.
            c.V0 = c.S3 & 1;
            a.WriteU16(c.A1 + 34, (ushort)(c.A2));
            if (c.V0 == 0x0u) {
                a.WriteU16(c.A1 + 32, (ushort)(c.A2));
                c.V0 = c.S3 & 2;
                if (c.V0 != 0x0u) {
                    c.V0 = c.A2 + 2;
                    a.WriteU16(c.A1 + 28, (ushort)(c.V0));
                } else {
                    c.V0 = c.A2 + 2;
                    c.V0 = c.S3 & 4;
                    if (c.V0 == 0x0u) {
                        c.V0 = 2147614720u;
                    } else {
                        c.V0 = 2147614720u;
                        c.V0 = a.ReadU16(c.V0 - 15884);
                        c.V0 = c.V0 + 2;
                        a.WriteU16(c.A1 + 28, (ushort)(c.V0));
                    }
                }
            } else {
                a.WriteU16(c.A1 + 32, (ushort)(c.A2));
                c.V0 = (uint)((int)(c.A2) >> 1);
                c.V0 = c.V0 + 2;
                a.WriteU16(c.A1 + 28, (ushort)(c.V0));
            }
            // A3 holds the descriptor chosen above. Its word at 12 and halfword at 10 become the
            // second and third arguments, and the data after its 16-byte header becomes the
            // fourth.
            c.A0 = c.A1;
            c.A1 = a.ReadU32(c.A3 + 12);
            c.A2 = a.ReadU16(c.A3 + 10);
            c.A3 = c.A3 + 16;
            c.RA = 0x800101A0u;
            MediEvil_game.func_800A48D0(c, m);
            c.S0 = c.V0;
            // The returned pointer is passed on, with a global word as the second argument and 0
            // as the third.
            c.A0 = c.S0;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9292);
            c.A2 = 0;
            c.RA = 0x800101B8u;
            MediEvil_game.func_8009F530(c, m);
            // The object at offset 44 of the result records its source at offset 56: the original
            // A0 when bit 0x10 is set, otherwise S1.
            c.V0 = c.S3 & 16;
            if (c.V0 != 0x0u) {
                c.V0 = a.ReadU32(c.S0 + 44);
                a.WriteU32(c.V0 + 56, c.S2);
            } else {
                c.V0 = a.ReadU32(c.S0 + 44);
                a.WriteU32(c.V0 + 56, c.S1);
            }
            c.V1 = a.ReadU32(c.S0 + 44);
            c.V0 = c.S0;
            a.WriteU32(c.V1 + 32, c.S4);
            c.RA = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Continues func_80010088 from the store of size plus 2 at A1+28. V0 must hold the size,
        /// A1 the record and A3 the descriptor, and the stack frame and S0–S4 must already be set
        /// up, because this method pops the 48-byte frame without pushing one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_hh(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = c.V0 + 2;
            a.WriteU16(c.A1 + 28, (ushort)(c.V0));
            c.A0 = c.A1;
            c.A1 = a.ReadU32(c.A3 + 12);
            c.A2 = a.ReadU16(c.A3 + 10);
            c.A3 = c.A3 + 16;
            c.RA = 0x800101A0u;
            MediEvil_game.func_800A48D0(c, m);
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9292);
            c.A2 = 0;
            c.RA = 0x800101B8u;
            MediEvil_game.func_8009F530(c, m);
            c.V0 = c.S3 & 16;
            if (c.V0 != 0x0u) {
                c.V0 = a.ReadU32(c.S0 + 44);
                a.WriteU32(c.V0 + 56, c.S2);
            } else {
                c.V0 = a.ReadU32(c.S0 + 44);
                a.WriteU32(c.V0 + 56, c.S1);
            }
            c.V1 = a.ReadU32(c.S0 + 44);
            c.V0 = c.S0;
            a.WriteU32(c.V1 + 32, c.S4);
            c.RA = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Runs only the final stores and the epilogue. V0 must point at the linked object, which
        /// gets S1 at offset 56, and S0 at the result, whose linked object gets S4 at offset 32.
        /// The frame is popped here as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_hh(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            a.WriteU32(c.V0 + 56, c.S1);
            c.V1 = a.ReadU32(c.S0 + 44);
            c.V0 = c.S0;
            a.WriteU32(c.V1 + 32, c.S4);
            c.RA = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// The entry count n is the halfword at offset 24 of *(*(A0+8)+44), and writing starts at
        /// the word at A0+12. T1 starts at 1, so the outer loop fills exactly two blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010208(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.T1 = 1;
            c.T6 = 7;
            c.T5 = 36;
            c.T0 = 4294967295;
            c.T4 = 32;
            c.T3 = 8;
            c.T2 = 58;
            c.V0 = a.ReadU32(c.A0 + 8);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.A3 = a.ReadU32(c.V0 + 44);
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Block header: byte 3 is set to 7, byte 7 to 36, six halfwords to 0xFFFF and the
                // halfword at 22 to 32.
                a.WriteU8(c.V1 + 3, (byte)(c.T6));
                a.WriteU8(c.V1 + 7, (byte)(c.T5));
                a.WriteU16(c.V1 + 8, (ushort)(c.T0));
                a.WriteU16(c.V1 + 10, (ushort)(c.T0));
                a.WriteU16(c.V1 + 16, (ushort)(c.T0));
                a.WriteU16(c.V1 + 18, (ushort)(c.T0));
                a.WriteU16(c.V1 + 24, (ushort)(c.T0));
                a.WriteU16(c.V1 + 26, (ushort)(c.T0));
                a.WriteU16(c.V1 + 22, (ushort)(c.T4));
                c.V0 = a.ReadU16(c.A3 + 24);
                // After the 72-byte header come n-2 entries of 36 bytes. A1 counts down from n-3
                // and the loop exits after the pass that sees 0, so n = 4 writes two entries and n
                // = 2 skips the loop.
                c.A1 = c.V0 - 3;
                c.V0 = c.V0 - 2;
                if (c.V0 == 0x0u) {
                    c.A2 = c.V1 + 72;
                } else {
                    c.A2 = c.V1 + 72;
                    c.A0 = c.V1 + 79;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // A0 sits 7 bytes into each entry. The stores land at entry offsets 3
                        // (byte 8), 4 and 12 (the word at A3+48), 7 (byte 58), and 20 and 28
                        // (zero). A2 tracks the end of the entry just written.
                        c.A2 = c.A2 + 36;
                        c.V0 = a.ReadU32(c.A3 + 48);
                        c.V1 = c.A1;
                        a.WriteU32(c.A0 - 3, c.V0);
                        c.V0 = a.ReadU32(c.A3 + 48);
                        c.A1 = c.A1 - 1;
                        a.WriteU32(c.A0 + 13, 0u);
                        a.WriteU32(c.A0 + 21, 0u);
                        a.WriteU8(c.A0 - 4, (byte)(c.T3));
                        a.WriteU8(c.A0, (byte)(c.T2));
                        a.WriteU32(c.A0 + 5, c.V0);
                        if (c.V1 == 0x0u) break;
                        c.A0 = c.A0 + 36;
                    }
                    c.A0 = c.A0 + 36;
                }
                // The second block starts where the first ended, 72 + 36*(n-2) bytes past its
                // start.
                c.V1 = c.A2;
                c.V0 = c.T1;
                if (c.V0 == 0x0u) break;
                c.T1 = c.T1 - 1;
            }
            c.T1 = c.T1 - 1;
        }

        /// <summary>
        /// Zeroes A0 bytes from the buffer whose address is a global word. The arithmetic shift
        /// turns the byte count into a word count and drops the remainder, so 10 clears 8 bytes and
        /// 0 to 3 clear nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800102BC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 2147614720u;
            c.V1 = a.ReadU32(c.V0 - 15876);
            c.A0 = (uint)((int)(c.A0) >> 2);
            while (true) {
                c.V0 = c.A0;
                if (c.V0 == 0x0u) break;
                c.A0 = c.A0 - 1;
                // Polling once per word lets pending interrupts be serviced during long clears.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                a.WriteU32(c.V1 + 0, 0u);
                c.V1 = c.V1 + 4;
            }
            c.A0 = c.A0 - 1;
        }
    }
}
