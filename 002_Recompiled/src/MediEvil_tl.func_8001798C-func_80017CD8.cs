/*
 * Runs a backwards loop over records 24 bytes apart, plus a state setter, a two-slot flag search
 * and a buffer builder, all working on the CPU register state in CpuContext and on memory reached
 * through PSMemory. func_8001798C, func_800179AC and func_800179E0 each compute call arguments
 * their own way, then fall into the same tail, which also stands alone in func_80017A24 and
 * func_80017AE8; those entry addresses match the return-address constants the longer methods set.
 * The tail may call func_80016D34 with values scaled from a record, and may call func_80017B24 to
 * set a record's state. It then steps S4, S0 and S3 back one entry and either dispatches to
 * 0x80017690 for the next one or restores the saved registers and frees the 64-byte frame.
 * func_80017B24 indexes its own table of 24-byte records, and func_80017CD8 fills a new buffer and
 * shifts bytes around the first 0x3A byte it finds.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_tl {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001798C(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Passes the word stored 8 bytes before the current S0 record, with A1 = 4, to the
            // routine at 0x800173D0. RA is set first to the address this code resumes from.
            c.A0 = memory.ReadU32((uint)(c.S0 - 8));
            c.A1 = 4;
            c.RA = 0x80017998;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800173D0);
            // Sets bit 0 of the word 12 bytes before the record. S2 is left at 1 for the later
            // comparison with S5.
            c.V0 = memory.ReadU32((uint)(c.S0 - 12));
            c.S2 = 1;
            c.V0 = c.V0 | c.S2;
            memory.WriteU32((uint)(c.S0 - 12), c.V0);
            // Only when S1 equals S5 does the record reached through S3 feed a func_80016D34 call.
            // S1 is cleared afterwards, so this block runs at most once until S1 is set again.
            if (c.S1 == c.S5) {
                c.V0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU32(c.V0 + 12);
                c.V0 = c.V0 & (uint)2;
                // Bit 1 of the flag word at +12 of the S3 record adds 127 to the signed halfword
                // at S0+6 before scaling; e.g. a halfword of 1 becomes 128.
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                    c.A1 = (uint)((c.V0 + 127u) & 0xFFFFFFFF);
                } else {
                    c.A1 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                }
                c.A0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU8(c.A0 + 8);
                // Each of the three bytes at +8, +9 and +10 is multiplied by that signed value as
                // a 64-bit signed product. Only the low 32 bits in LO are used afterwards, and HI
                // is filled as the multiply would leave it.
                long product_1 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_1;
                c.HI = (uint)(product_1 >> 32);
                c.T1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 9);
                long product_2 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_2;
                c.HI = (uint)(product_2 >> 32);
                c.V1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 10);
                long product_3 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_3;
                c.HI = (uint)(product_3 >> 32);
                // Shifting left 8 and then arithmetic right 16 keeps bits 8..23 of the product,
                // sign-extended, which is the product divided by 256 and wrapped to 16 bits. For
                // 128 * 200 = 25600 (0x6400) the result is 0x64 = 100.
                c.V0 = c.T1 << 8;
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 << 8;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = memory.ReadU32(c.A0 + 12);
                c.V0 = c.V0 & (uint)1;
                c.A3 = c.LO;
                c.V1 = c.A3 << 8;
                // Bit 0 of the flag word picks the fifth argument at SP+16: S5 when set, 0
                // otherwise. A3 gets the third scaled value on both paths.
                if (c.V0 != 0u) {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), c.S5);
                } else {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), 0);
                }
                // The word at S0-8 is the first argument again, the same one passed to 0x800173D0
                // above.
                c.A0 = memory.ReadU32((uint)(c.S0 - 8));
                c.S1 = 0;
                c.RA = 0x80017AD0;
                func_80016D34(c, m);
            }
            // When S2 equals S5, func_80017B24 is called with the loop index S4, the word at the
            // record start as the new state, and A2 = 1, which makes it apply the state
            // unconditionally. S2 is then cleared.
            if (c.S2 != c.S5) {
                c.A0 = c.S4;
            } else {
                c.A0 = c.S4;
                c.A1 = memory.ReadU32(c.S0);
                c.A2 = 1;
                c.S2 = 0;
                c.RA = 0x80017AE8;
                func_80017B24(c, m);
            }
            // Steps to the previous entry: S4 counts down and S0 and S3 move back 24 bytes. While
            // S4 stays non-negative as a signed value, the body at 0x80017690 is dispatched and
            // this method returns without touching the frame; e.g. S4 = 0 becomes -1 and ends the
            // loop.
            c.S4 = (uint)((c.S4 - 1) & 0xFFFFFFFF);
            c.S0 = (uint)((c.S0 - 24) & 0xFFFFFFFF);
            if ((int)c.S4 >= 0) {
                c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017690);
                return;
            }
            c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
            // Loop finished: restores RA and S0..S7 from the 64-byte frame at SP and pops it.
            c.RA = memory.ReadU32((uint)(c.SP + 56));
            c.S7 = memory.ReadU32((uint)(c.SP + 52));
            c.S6 = memory.ReadU32((uint)(c.SP + 48));
            c.S5 = memory.ReadU32((uint)(c.SP + 44));
            c.S4 = memory.ReadU32((uint)(c.SP + 40));
            c.S3 = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 64) & 0xFFFFFFFF);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800179AC(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Reads a global word, keeps its low 8 bits and multiplies them by 32 (shift 5, mask
            // 0x1FE0) to get a byte offset into the halfword table at S6; e.g. a word of 3 selects
            // S6+96.
            c.V0 = 0x800F0000u;
            c.V0 = memory.ReadU32(c.V0 - 8788u);
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 8160u;
            c.V0 = c.V0 + c.S6;
            c.V0 = memory.ReadU16(c.V0);
            // The fifth argument for func_80016D34 is S5, written before the call.
            memory.WriteU32((uint)(c.SP + 16), c.S5);
            c.A0 = memory.ReadU32((uint)(c.S0 - 8));
            // The shift pair sign-extends the halfword and divides it by 16, rounding toward
            // negative infinity. Then 180 is added, A3 = A1 >> 2 and A2 = 3 * A3. Example: a
            // halfword of 256 gives 16, so A1 = 196, A3 = 49 and A2 = 147.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 20);
            c.A1 = (uint)((c.V0 + 180) & 0xFFFFFFFF);
            c.A3 = (uint)((int)c.A1 >> 2);
            c.A2 = c.A3 << 1;
            c.A2 = c.A2 + c.A3;
            c.RA = 0x80017A24;
            func_80016D34(c, m);
            // From here on the code is the same tail as in func_8001798C: an optional scaled call,
            // an optional state change, then either the step to the next entry or the frame
            // restore.
            if (c.S1 == c.S5) {
                c.V0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU32(c.V0 + 12);
                c.V0 = c.V0 & (uint)2;
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                    c.A1 = (uint)((c.V0 + 127u) & 0xFFFFFFFF);
                } else {
                    c.A1 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                }
                c.A0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU8(c.A0 + 8);
                long product_1 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_1;
                c.HI = (uint)(product_1 >> 32);
                c.T1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 9);
                long product_2 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_2;
                c.HI = (uint)(product_2 >> 32);
                c.V1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 10);
                long product_3 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_3;
                c.HI = (uint)(product_3 >> 32);
                c.V0 = c.T1 << 8;
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 << 8;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = memory.ReadU32(c.A0 + 12);
                c.V0 = c.V0 & (uint)1;
                c.A3 = c.LO;
                c.V1 = c.A3 << 8;
                if (c.V0 != 0u) {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), c.S5);
                } else {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), 0);
                }
                c.A0 = memory.ReadU32((uint)(c.S0 - 8));
                c.S1 = 0;
                c.RA = 0x80017AD0;
                func_80016D34(c, m);
            }
            if (c.S2 != c.S5) {
                c.A0 = c.S4;
            } else {
                c.A0 = c.S4;
                c.A1 = memory.ReadU32(c.S0);
                c.A2 = 1;
                c.S2 = 0;
                c.RA = 0x80017AE8;
                func_80017B24(c, m);
            }
            c.S4 = (uint)((c.S4 - 1) & 0xFFFFFFFF);
            c.S0 = (uint)((c.S0 - 24) & 0xFFFFFFFF);
            if ((int)c.S4 >= 0) {
                c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017690);
                return;
            }
            c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
            c.RA = memory.ReadU32((uint)(c.SP + 56));
            c.S7 = memory.ReadU32((uint)(c.SP + 52));
            c.S6 = memory.ReadU32((uint)(c.SP + 48));
            c.S5 = memory.ReadU32((uint)(c.SP + 44));
            c.S4 = memory.ReadU32((uint)(c.SP + 40));
            c.S3 = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 64) & 0xFFFFFFFF);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800179E0(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Same pattern as func_800179AC, but the table offset is the low 6 bits times 128
            // (shift 7, mask 0x1F80) and 200 is added instead of 180; e.g. a halfword of -160
            // gives -10, so A1 = 190, A3 = 47 and A2 = 141.
            c.V0 = 0x800F0000u;
            c.V0 = memory.ReadU32(c.V0 - 8788u);
            c.V0 = c.V0 << 7;
            c.V0 = c.V0 & 8064u;
            c.V0 = c.V0 + c.S6;
            c.V0 = memory.ReadU16(c.V0);
            memory.WriteU32((uint)(c.SP + 16), c.S5);
            c.A0 = memory.ReadU32((uint)(c.S0 - 8));
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 20);
            c.A1 = (uint)((c.V0 + 200) & 0xFFFFFFFF);
            c.A3 = (uint)((int)c.A1 >> 2);
            c.A2 = c.A3 << 1;
            c.A2 = c.A2 + c.A3;
            c.RA = 0x80017A24;
            func_80016D34(c, m);
            // Same tail as in func_8001798C, resting on S0..S5 as set by the loop.
            if (c.S1 == c.S5) {
                c.V0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU32(c.V0 + 12);
                c.V0 = c.V0 & (uint)2;
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                    c.A1 = (uint)((c.V0 + 127u) & 0xFFFFFFFF);
                } else {
                    c.A1 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                }
                c.A0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU8(c.A0 + 8);
                long product_1 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_1;
                c.HI = (uint)(product_1 >> 32);
                c.T1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 9);
                long product_2 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_2;
                c.HI = (uint)(product_2 >> 32);
                c.V1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 10);
                long product_3 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_3;
                c.HI = (uint)(product_3 >> 32);
                c.V0 = c.T1 << 8;
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 << 8;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = memory.ReadU32(c.A0 + 12);
                c.V0 = c.V0 & (uint)1;
                c.A3 = c.LO;
                c.V1 = c.A3 << 8;
                if (c.V0 != 0u) {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), c.S5);
                } else {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), 0);
                }
                c.A0 = memory.ReadU32((uint)(c.S0 - 8));
                c.S1 = 0;
                c.RA = 0x80017AD0;
                func_80016D34(c, m);
            }
            if (c.S2 != c.S5) {
                c.A0 = c.S4;
            } else {
                c.A0 = c.S4;
                c.A1 = memory.ReadU32(c.S0);
                c.A2 = 1;
                c.S2 = 0;
                c.RA = 0x80017AE8;
                func_80017B24(c, m);
            }
            c.S4 = (uint)((c.S4 - 1) & 0xFFFFFFFF);
            c.S0 = (uint)((c.S0 - 24) & 0xFFFFFFFF);
            if ((int)c.S4 >= 0) {
                c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017690);
                return;
            }
            c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
            c.RA = memory.ReadU32((uint)(c.SP + 56));
            c.S7 = memory.ReadU32((uint)(c.SP + 52));
            c.S6 = memory.ReadU32((uint)(c.SP + 48));
            c.S5 = memory.ReadU32((uint)(c.SP + 44));
            c.S4 = memory.ReadU32((uint)(c.SP + 40));
            c.S3 = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 64) & 0xFFFFFFFF);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017A24(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Entry at the point where the other methods resume after their first func_80016D34
            // call. It needs S0..S5 and SP set exactly as those methods leave them, including the
            // 64-byte frame still on the stack.
            if (c.S1 == c.S5) {
                c.V0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU32(c.V0 + 12);
                c.V0 = c.V0 & (uint)2;
                if (c.V0 != 0u) {
                    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                    c.A1 = (uint)((c.V0 + 127u) & 0xFFFFFFFF);
                } else {
                    c.A1 = (uint)(short)memory.ReadU16((uint)(c.S0 + 6));
                }
                c.A0 = memory.ReadU32(c.S3);
                c.V0 = memory.ReadU8(c.A0 + 8);
                long product_1 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_1;
                c.HI = (uint)(product_1 >> 32);
                c.T1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 9);
                long product_2 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_2;
                c.HI = (uint)(product_2 >> 32);
                c.V1 = c.LO;
                c.V0 = memory.ReadU8(c.A0 + 10);
                long product_3 = (long)((int)c.A1) * (long)((int)c.V0);
                c.LO = (uint)product_3;
                c.HI = (uint)(product_3 >> 32);
                c.V0 = c.T1 << 8;
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 << 8;
                c.A2 = (uint)((int)c.V0 >> 16);
                c.V0 = memory.ReadU32(c.A0 + 12);
                c.V0 = c.V0 & (uint)1;
                c.A3 = c.LO;
                c.V1 = c.A3 << 8;
                if (c.V0 != 0u) {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), c.S5);
                } else {
                    c.A3 = (uint)((int)c.V1 >> 16);
                    memory.WriteU32((uint)(c.SP + 16), 0);
                }
                c.A0 = memory.ReadU32((uint)(c.S0 - 8));
                c.S1 = 0;
                c.RA = 0x80017AD0;
                func_80016D34(c, m);
            }
            if (c.S2 != c.S5) {
                c.A0 = c.S4;
            } else {
                c.A0 = c.S4;
                c.A1 = memory.ReadU32(c.S0);
                c.A2 = 1;
                c.S2 = 0;
                c.RA = 0x80017AE8;
                func_80017B24(c, m);
            }
            c.S4 = (uint)((c.S4 - 1) & 0xFFFFFFFF);
            c.S0 = (uint)((c.S0 - 24) & 0xFFFFFFFF);
            if ((int)c.S4 >= 0) {
                c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017690);
                return;
            }
            c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
            c.RA = memory.ReadU32((uint)(c.SP + 56));
            c.S7 = memory.ReadU32((uint)(c.SP + 52));
            c.S6 = memory.ReadU32((uint)(c.SP + 48));
            c.S5 = memory.ReadU32((uint)(c.SP + 44));
            c.S4 = memory.ReadU32((uint)(c.SP + 40));
            c.S3 = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 64) & 0xFFFFFFFF);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017AE8(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Entry after the func_80017B24 call point: only the step to the previous entry and,
            // once S4 goes negative, the frame restore.
            c.S4 = (uint)((c.S4 - 1) & 0xFFFFFFFF);
            c.S0 = (uint)((c.S0 - 24) & 0xFFFFFFFF);
            if ((int)c.S4 >= 0) {
                c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80017690);
                return;
            }
            c.S3 = (uint)((c.S3 - 24) & 0xFFFFFFFF);
            c.RA = memory.ReadU32((uint)(c.SP + 56));
            c.S7 = memory.ReadU32((uint)(c.SP + 52));
            c.S6 = memory.ReadU32((uint)(c.SP + 48));
            c.S5 = memory.ReadU32((uint)(c.SP + 44));
            c.S4 = memory.ReadU32((uint)(c.SP + 40));
            c.S3 = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 64) & 0xFFFFFFFF);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017B24(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Opens a 40-byte frame saving S0, S1 and RA; every path restores them at the single
            // exit at the end.
            c.SP = (uint)((c.SP - 40) & 0xFFFFFFFF);
            memory.WriteU32((uint)(c.SP + 28), c.S1);
            c.S1 = c.A1;
            // Record address = A0 * 24 + table base (0x80020000 - 28760), computed as (A0*2 + A0)
            // << 3; e.g. A0 = 2 gives base + 48.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 3;
            c.V1 = 0x80020000u;
            c.V1 = c.V1 - 28760u;
            memory.WriteU32((uint)(c.SP + 24), c.S0);
            c.S0 = c.V0 + c.V1;
            c.V0 = 1;
            bool keepState = false;
            // A2 == 1 forces the new state. Otherwise, when the current state at +12 is nonzero,
            // the new state is only stored as pending at +16, unless the current state is 3 and
            // the new one differs. A current state of 0 also takes the full path.
            if (c.A2 != c.V0) {
                memory.WriteU32((uint)(c.SP + 32), c.RA);
                c.V1 = memory.ReadU32((uint)(c.S0 + 12));
                if (c.V1 != 0u) {
                    c.V0 = 3;
                    if (c.V1 != c.V0 || c.S1 == c.V1) {
                        keepState = true;
                    }
                } else {
                    c.V0 = 3;
                }
            } else {
                memory.WriteU32((uint)(c.SP + 32), c.RA);
            }
            if (keepState) {
                memory.WriteU32((uint)(c.S0 + 16), c.S1);
            } else {
                // Full path: the new state goes to +12 and +16 is reset to 0. The test against 6
                // is unsigned, so any value of 6 or more, including ones with the top bit set,
                // takes the first branch. States 7, 3–5 and 1 do extra work; 0, 2, 6 and values
                // from 8 upward stop after these writes.
                c.V0 = ((uint)(c.S1 < 6u ? 1 : 0));
                memory.WriteU32((uint)(c.S0 + 12), c.S1);
                if (c.V0 == 0u) {
                    memory.WriteU32((uint)(c.S0 + 16), 0);
                    c.V0 = 7;
                    if (c.S1 == c.V0) {
                        // State 7 caps the signed halfword at +22 at 255 (e.g. 300 becomes 255,
                        // 100 stays). It then passes the word at +8 with 512 to 0x800173D0 and
                        // sets +16 to 9.
                        c.V0 = (uint)(short)memory.ReadU16((uint)(c.S0 + 22));
                        c.V0 = ((uint)((int)c.V0 < (int)256 ? 1 : 0));
                        if (c.V0 != 0u) {
                            c.V0 = 255;
                        } else {
                            c.V0 = 255;
                            memory.WriteU16((uint)(c.S0 + 22), (ushort)c.V0);
                        }
                        c.A0 = memory.ReadU32((uint)(c.S0 + 8));
                        c.A1 = 512;
                        c.RA = 0x80017C10;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800173D0);
                        c.V0 = 9;
                        memory.WriteU32((uint)(c.S0 + 16), c.V0);
                    }
                } else {
                    memory.WriteU32((uint)(c.S0 + 16), 0);
                    c.V0 = ((uint)(c.S1 < 3u ? 1 : 0));
                    if (c.V0 == 0u) {
                        c.V0 = 1;
                        // States 3 to 5 test bit 0 of the word at +4. If it is set, the word at +8
                        // goes to 0x800173D0 with 512 and to func_80016D34 with A1–A3 zero and
                        // fifth argument 1, then +22 is cleared and bits 0 and 1 of +4 are
                        // cleared. If it is not set, bit 1 of +4 is set instead. Both branches
                        // clear +20.
                        c.V1 = memory.ReadU32((uint)(c.S0 + 4));
                        c.V0 = c.V1 & (uint)1;
                        if (c.V0 != 0u) {
                            c.A0 = memory.ReadU32((uint)(c.S0 + 8));
                            c.A1 = 512;
                            c.RA = 0x80017C3C;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800173D0);
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.V0 = 1;
                            memory.WriteU32((uint)(c.SP + 16), c.V0);
                            c.A0 = memory.ReadU32((uint)(c.S0 + 8));
                            c.A3 = c.A1;
                            c.RA = 0x80017C58;
                            func_80016D34(c, m);
                            // The word at +4 is read again after the calls rather than reusing the
                            // copy in V1, so any change the calls made to it is kept.
                            c.V0 = memory.ReadU32((uint)(c.S0 + 4));
                            c.V1 = 4294967292u;
                            memory.WriteU16((uint)(c.S0 + 22), 0);
                            c.V0 = c.V0 & c.V1;
                        } else {
                            c.V0 = c.V1 | (uint)2;
                        }
                        memory.WriteU32((uint)(c.S0 + 4), c.V0);
                        memory.WriteU16((uint)(c.S0 + 20), 0);
                    } else {
                        c.V0 = 1;
                        // State 1 does the same 0x800173D0 and func_80016D34 pair, clearing +20
                        // and +22 before the second call; the fifth argument is S1, which is 1
                        // here.
                        if (c.S1 == c.V0) {
                            c.A0 = memory.ReadU32((uint)(c.S0 + 8));
                            c.A1 = 512;
                            c.RA = 0x80017BC4;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800173D0);
                            c.A1 = 0;
                            c.A2 = c.A1;
                            memory.WriteU16((uint)(c.S0 + 20), 0);
                            memory.WriteU16((uint)(c.S0 + 22), 0);
                            memory.WriteU32((uint)(c.SP + 16), c.S1);
                            c.A0 = memory.ReadU32((uint)(c.S0 + 8));
                            c.A3 = c.A1;
                            c.RA = 0x80017BE4;
                            func_80016D34(c, m);
                        }
                    }
                }
            }
            c.RA = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 40) & 0xFFFFFFFF);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017C94_tl(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Checks two consecutive words, at offsets 1236 and 1240 from the pointer held in a
            // global word, polling interrupts on each pass. It returns in V0 the index (0 or 1) of
            // the first one with bit 4 (value 16) set.
            c.V1 = 0;
            c.V0 = 0x800F0000u;
            c.A0 = memory.ReadU32(c.V0 - 8948u);
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                {
                    c.V0 = memory.ReadU32(c.A0 + 1236);
                    {
                        c.V0 = c.V0 & 16;
                        {
                            if (c.V0 != 0u) {
                                // Found: V0 is the index before it is incremented.
                                c.V0 = c.V1;
                                return;
                            }
                            c.V0 = c.V1;
                            c.V1 = (uint)((c.V1 + 1) & 0xFFFFFFFF);
                            // Only two slots: once the count reaches 2 the loop ends.
                            c.V0 = ((uint)((int)c.V1 < (int)2 ? 1 : 0));
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.A0 = (uint)((c.A0 + 4) & 0xFFFFFFFF);
                        }
                    }
                }
            }
            // No slot matched: V0 = 0xFFFFFFFF (-1 as signed), and A0 ends 8 bytes past its
            // starting pointer.
            c.A0 = (uint)((c.A0 + 4) & 0xFFFFFFFF);
            c.V0 = 0xFFFFFFFF;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017CD8(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            // Opens a 40-byte frame saving S0, S1, S2 and RA. S1 keeps the caller's A0 for the
            // later address computation.
            c.SP = (uint)((c.SP - 40) & 0xFFFFFFFF);
            memory.WriteU32((uint)(c.SP + 28), c.S1);
            c.S1 = c.A0;
            // MediEvil_game.func_800A403C is called with 512 and 0. Its V0 result is kept in S2,
            // stored in the SP+16 slot, and returned at the end.
            c.A0 = 512;
            c.A1 = 0;
            memory.WriteU32((uint)(c.SP + 36), c.RA);
            memory.WriteU32((uint)(c.SP + 32), c.S2);
            memory.WriteU32((uint)(c.SP + 24), c.S0);
            c.RA = 0x80017CFC;
            MediEvil_game.func_800A403C(c, m);
            // Passes the address of the SP+16 slot, not its value, to func_800234EC, along with
            // 0x80020000 - 28920 and 0.
            c.S0 = (uint)((c.SP + 16) & 0xFFFFFFFF);
            c.A0 = c.S0;
            c.A1 = 0x80020000u;
            c.A1 = (uint)((c.A1 - 28920) & 0xFFFFFFFF);
            c.S2 = c.V0;
            c.A2 = 0;
            memory.WriteU32((uint)(c.SP + 16), c.S2);
            c.RA = 0x80017D1C;
            MediEvil_game.func_800234EC(c, m);
            c.V0 = 0x800F0000u;
            // The first argument is S1 + 3 * (signed global halfword + 1); e.g. a halfword of 4
            // gives S1 + 15. The slot value is decremented by one before func_8006FC30 receives
            // that address and a pointer to the slot.
            c.V0 = (uint)(short)memory.ReadU16(c.V0 - 8944u);
            c.A1 = c.S0;
            c.V0 = (uint)((c.V0 + 1) & 0xFFFFFFFF);
            c.A0 = c.V0 << 1;
            c.A0 = (uint)((c.A0 + c.V0) & 0xFFFFFFFF);
            c.V0 = memory.ReadU32((uint)(c.SP + 16));
            c.A0 = (uint)((c.S1 + c.A0) & 0xFFFFFFFF);
            c.V0 = (uint)((c.V0 - 1) & 0xFFFFFFFF);
            memory.WriteU32((uint)(c.SP + 16), c.V0);
            c.RA = 0x80017D48;
            MediEvil_game.func_8006FC30(c, m);
            // A zero byte is written where the slot now points, and byte 10 at S2+5. The slot is
            // then reset to S2 to serve as a scan cursor.
            c.V0 = memory.ReadU32((uint)(c.SP + 16));
            memory.WriteU8(c.V0, (byte)0);
            c.V0 = 10;
            memory.WriteU8((uint)(c.S2 + 5), (byte)c.V0);
            memory.WriteU32((uint)(c.SP + 16), c.S2);
            // Scans from S2 for the byte 0x3A and leaves the cursor on it. A zero byte met first
            // ends the scan with no further changes. If S2 itself holds 0x3A, the loop is skipped
            // and the cursor stays at S2.
            c.V1 = memory.ReadU8(c.S2);
            c.V0 = 0x3A;
            bool reachedEnd = false;
            if (c.V1 != c.V0) {
                c.A0 = c.V0;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = memory.ReadU32((uint)(c.SP + 16));
                    c.V0 = memory.ReadU8(c.V1);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)((c.V1 + 1) & 0xFFFFFFFF);
                        reachedEnd = true;
                        break;
                    }
                    c.V0 = (uint)((c.V1 + 1) & 0xFFFFFFFF);
                    memory.WriteU32((uint)(c.SP + 16), c.V0);
                    c.V0 = memory.ReadU8(c.V1 + 1);
                } while (c.V0 != c.A0);
            }
            if (!reachedEnd) {
                c.V1 = memory.ReadU32((uint)(c.SP + 16));
                c.V0 = memory.ReadU8(c.V1);
                if (c.V0 == 0u) {
                    c.V1 = (uint)((c.V1 - 2) & 0xFFFFFFFF);
                } else {
                    // With cursor p on the 0x3A byte, byte 10 goes to p-7, and the six bytes
                    // p-2..p+3 are copied four places earlier to p-6..p-1. The copy runs lowest
                    // first, so each source byte is read before anything overwrites it, and the
                    // cursor ends at p+4. Example: p = S2+10 copies S2+8..S2+13 to S2+4..S2+9 and
                    // writes 10 at S2+3.
                    c.V1 = (uint)((c.V1 - 2) & 0xFFFFFFFF);
                    c.V0 = 10;
                    memory.WriteU32((uint)(c.SP + 16), c.V1);
                    memory.WriteU8((uint)((c.V1) - 5), (byte)c.V0);
                    c.V1 = memory.ReadU32((uint)(c.SP + 16));
                    c.V0 = memory.ReadU8(c.V1);
                    c.A1 = (uint)((c.V1 + 1) & 0xFFFFFFFF);
                    memory.WriteU8((uint)((c.V1) - 4), (byte)c.V0);
                    memory.WriteU32((uint)(c.SP + 16), c.A1);
                    c.V0 = memory.ReadU8(c.V1 + 1);
                    c.A0 = (uint)((c.V1 + 2) & 0xFFFFFFFF);
                    memory.WriteU8((uint)((c.A1) - 4), (byte)c.V0);
                    memory.WriteU32((uint)(c.SP + 16), c.A0);
                    c.V0 = memory.ReadU8(c.A1 + 1);
                    memory.WriteU8((uint)((c.A0) - 4), (byte)c.V0);
                    c.A0 = (uint)((c.V1 + 3) & 0xFFFFFFFF);
                    memory.WriteU32((uint)(c.SP + 16), c.A0);
                    c.V0 = memory.ReadU8(c.A1 + 2);
                    memory.WriteU8((uint)((c.A0) - 4), (byte)c.V0);
                    c.A0 = (uint)((c.V1 + 4) & 0xFFFFFFFF);
                    memory.WriteU32((uint)(c.SP + 16), c.A0);
                    c.V0 = memory.ReadU8(c.A1 + 3);
                    memory.WriteU8((uint)((c.A0) - 4), (byte)c.V0);
                    c.A0 = (uint)((c.V1 + 5) & 0xFFFFFFFF);
                    memory.WriteU32((uint)(c.SP + 16), c.A0);
                    c.V0 = memory.ReadU8(c.A1 + 4);
                    c.V1 = (uint)((c.V1 + 6) & 0xFFFFFFFF);
                    memory.WriteU8((uint)((c.A0) - 4), (byte)c.V0);
                    memory.WriteU32((uint)(c.SP + 16), c.V1);
                }
            }
            // Returns S2, the buffer from func_800A403C, in V0 on every path, then restores the
            // saved registers.
            c.V0 = c.S2;
            c.RA = memory.ReadU32((uint)(c.SP + 36));
            c.S2 = memory.ReadU32((uint)(c.SP + 32));
            c.S1 = memory.ReadU32((uint)(c.SP + 28));
            c.S0 = memory.ReadU32((uint)(c.SP + 24));
            c.SP = (uint)((c.SP + 40) & 0xFFFFFFFF);
            return;
        }
    }
}
