/*
 * Routines that run against a CPU context and memory and keep MIPS register conventions: each
 * saves the S registers and RA it uses on a stack in memory, takes arguments in A0–A2 and leaves
 * its result in V0. They share globals in the 0x801D0000 block. These include function pointers at
 * offsets from 1068 to 1116, reached through Dispatcher.Call, and a flag at +1196 that
 * func_801BDC70 sets and two later routines test. They also include a countdown at +1188 that
 * func_801BDD90 sets and func_801BDEC8 spends. func_801BDEC8 is the largest routine: it walks up
 * to four 240-byte slices, drives a state word at +1156 or +1160, and keeps calling
 * func_801BD914/func_801BD704 and func_801BDB8C until the countdown runs out, returning 0 or a
 * negative code. The other routines are thin wrappers and field lookups on a record returned by
 * the pointer at +1088.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled {
    public static partial class MediEvil_main {
        /// <summary>
        /// Takes a record pointer in A0 and runs the function pointer at 0x801D0000+1092 on it,
        /// storing that call's result in the +1196 flag. It then clears the first byte of the
        /// buffer whose address is at record+60 and calls func_801BD704 with the same record and A1
        /// = -2; whatever func_801BD704 leaves in V0 is the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BDC70(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1092);
            a.WriteU32(c.SP + 20, c.RA);
            // S0 keeps the record across the indirect call, since the callee may change A0; it is
            // copied back into A0 before func_801BD704.
            c.S0 = c.A0;
            c.RA = 0x801BDC8C;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            c.V1 = a.ReadU32(c.S0 + 60);
            // 4294967294 is -2 as a 32-bit value.
            c.A1 = 4294967294;
            c.At = 0x801D0000;
            // The flag written here decides whether func_801BDCB8 and func_801BDD90 make their
            // calls through +1092.
            a.WriteU32(c.At + 1196, c.V0);
            a.WriteU8(c.V1, 0);
            c.RA = 0x801BDCA8;
            func_801BD704(c, m);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Record pointer in A0. If the globals at +1132 and +1148 match and +1128 is nonzero, it
        /// calls the pointers at +1116 and then +1112. If +1196 is set, it passes slices at offsets
        /// 0 and 240 of the buffer at record+12 to the pointer at +1092, while func_801BDD90 covers
        /// 480 and 720. It ends with func_801BD914, whose V0 is the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BDCB8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = 0x801D0000;
            c.V1 = a.ReadU32(c.V1 + 1132);
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1148);
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            // Both branches save RA; only the equal case goes on to test +1128.
            if (c.V1 != c.V0) {
                a.WriteU32(c.SP + 20, c.RA);
            }
            else {
                a.WriteU32(c.SP + 20, c.RA);
                c.V0 = 0x801D0000;
                c.V0 = a.ReadU32(c.V0 + 1128);
                if (c.V0 != 0) {
                    c.V0 = 0x801D0000;
                    c.V0 = a.ReadU32(c.V0 + 1116);
                    c.RA = 0x801BDD04;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 0x801D0000;
                    c.V0 = a.ReadU32(c.V0 + 1112);
                    c.RA = 0x801BDD18;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1196);
            if (c.V0 != 0) {
                c.A0 = a.ReadU32(c.S0 + 12);
                c.V0 = 0x801D0000;
                c.V0 = a.ReadU32(c.V0 + 1092);
                c.RA = 0x801BDD44;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = a.ReadU32(c.S0 + 12);
                c.V0 = 0x801D0000;
                c.V0 = a.ReadU32(c.V0 + 1092);
                c.A0 = c.A0 + 240;
                c.RA = 0x801BDD5C;
                Dispatcher.Call(c, m, c.V0);
            }
            // A1 for func_801BD914 is the byte at record+55, or 66 when that byte is zero: a byte
            // of 0 gives A1 = 66, a byte of 5 gives A1 = 5.
            c.V0 = a.ReadU8(c.S0 + 55);
            if (c.V0 != 0) {
                c.A0 = c.S0;
            }
            else {
                c.A0 = c.S0;
                c.A1 = 66;
                goto L_0x801BDD78;
            }
            c.A1 = a.ReadU8(c.S0 + 55);
        L_0x801BDD78:
            c.RA = 0x801BDD80;
            func_801BD914(c, m);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Record pointer in A0. Tests the +1196 flag as func_801BDCB8 does, but passes the slices
        /// at offsets 480 and 720. It then calls func_801BD914; a non-negative result is turned
        /// into the countdown at +1188 and 0 is returned, while a negative result is returned
        /// unchanged and leaves +1188 alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BDD90(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1196);
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (c.V0 == 0) {
                a.WriteU32(c.SP + 20, c.RA);
            }
            else {
                a.WriteU32(c.SP + 20, c.RA);
                c.A0 = a.ReadU32(c.S0 + 12);
                c.V0 = 0x801D0000;
                c.V0 = a.ReadU32(c.V0 + 1092);
                c.A0 = c.A0 + 480;
                c.RA = 0x801BDDC4;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = a.ReadU32(c.S0 + 12);
                c.V0 = 0x801D0000;
                c.V0 = a.ReadU32(c.V0 + 1092);
                c.A0 = c.A0 + 720;
                c.RA = 0x801BDDDC;
                Dispatcher.Call(c, m, c.V0);
            }
            // A1 is 0 when byte record+55 is nonzero, otherwise the global at +1144.
            c.V0 = a.ReadU8(c.S0 + 55);
            if (c.V0 != 0) {
                c.A1 = 0;
            }
            else {
                c.A1 = 0;
                c.A1 = 0x801D0000;
                c.A1 = a.ReadU32(c.A1 + 1144);
            }
            c.A0 = c.S0;
            c.RA = 0x801BDDFC;
            func_801BD914(c, m);
            if ((int)c.V0 >= 0) {
                // The low four bits, doubled, become the countdown: a result of 0x13 gives 3*2 =
                // 6. A result such as 0x10 would give 0, so 32 is stored instead.
                c.V0 = c.V0 & 15;
                c.V0 = c.V0 << 1;
                c.At = 0x801D0000;
                a.WriteU32(c.At + 1188, c.V0);
                if (c.V0 != 0) {
                    c.V0 = 0;
                }
                else {
                    c.V0 = 0;
                    c.V0 = 32;
                    c.At = 0x801D0000;
                    a.WriteU32(c.At + 1188, c.V0);
                    c.V0 = 0;
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Builds a flag in A1, runs the pointer at +1076 with it and feeds the low byte of that
        /// result to func_801BD914. That function's result is folded into a status: 90 and 0 pass
        /// through, any other positive value becomes -4, and negative values pass through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BDE3C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20, c.RA);
            c.V0 = a.ReadU32(c.S0 + 60);
            c.V0 = a.ReadU8(c.V0);
            c.V1 = 8;
            // The flag is 1 only when the high nibble of the first byte at *(record+60) is 8 and
            // byte record+55 is zero; a first byte of 0x83 gives 0x83 >> 4 = 8.
            c.V0 = c.V0 >> 4;
            if (c.V0 != c.V1) {
                c.A1 = 0;
            }
            else {
                c.A1 = 0;
                c.V0 = a.ReadU8(c.S0 + 55);
                c.A1 = (uint)(c.V0 < 1 ? 1 : 0);
            }
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1076);
            c.A0 = c.S0;
            c.RA = 0x801BDE88;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            c.A1 = c.V0 & 255;
            c.RA = 0x801BDE94;
            func_801BD914(c, m);
            // Traces: result 90 returns 90, 7 returns -4 (4294967292), -2 returns -2, 0 returns 0.
            c.V1 = c.V0;
            c.V0 = 90;
            if (c.V1 == c.V0) {
                c.V0 = c.V1;
            }
            else {
                c.V0 = c.V1;
                if (c.V1 != 0) {
                    if ((int)c.V1 >= 0) {
                        c.V0 = 4294967292;
                    }
                    else {
                        c.V0 = 4294967292;
                        c.V0 = c.V1;
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Record in S1; saves S0–S5 and RA in a 48-byte frame and restores them at L_801BE268 on
        /// every exit. It returns 0 after the full sequence and -3 as soon as func_801BDB8C returns
        /// zero. A negative result from func_801BD914 or func_801BD704 is returned at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BDEC8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 48;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1080);
            a.WriteU32(c.SP + 40, c.RA);
            a.WriteU32(c.SP + 36, c.S5);
            a.WriteU32(c.SP + 32, c.S4);
            a.WriteU32(c.SP + 28, c.S3);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x801BDEF8;
            Dispatcher.Call(c, m, c.V0);
            // S4 is the flag func_801BDE3C computes, additionally requiring the global at +1144 to
            // be nonzero. It decides whether the first slice loop runs and is later passed as A1
            // to the pointer at +1076.
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1144);
            if (c.V0 == 0) {
                c.S4 = 0;
            }
            else {
                c.S4 = 0;
                c.V0 = a.ReadU32(c.S1 + 60);
                c.V0 = a.ReadU8(c.V0);
                c.V1 = 8;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (c.V0 == c.V1) {
                    c.V0 = a.ReadU8(c.S1 + 55);
                    c.S4 = (uint)(c.V0 < 1 ? 1 : 0);
                }
            }
            if (c.S4 == 0) {
                // S0 counts passes from -1 and S2 holds the slice offset, starting at -240
                // (4294967056). The first pass skips the +1080 call; later passes use offsets 0,
                // 240, 480 and 720. Trace: S0 goes -1→0 (S2 0), 0→1 (240), 1→2 (480), 2→3 (720),
                // then 3→4 breaks.
                c.S0 = 4294967295;
            }
            else {
                c.S0 = 4294967295;
                c.S2 = 4294967056;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x801D0000;
                    // Each pass spends one count of +1188, and the decremented value is stored
                    // either way; when it reaches zero or below, the loop jumps to the second
                    // phase.
                    c.V0 = a.ReadU32(c.V0 + 1188);
                    c.V0 = c.V0 - 1;
                    c.At = 0x801D0000;
                    if ((int)c.V0 <= 0) {
                        a.WriteU32(c.At + 1188, c.V0);
                        goto L_801BDFCC;
                    }
                    a.WriteU32(c.At + 1188, c.V0);
                    if ((int)c.S0 >= 0) {
                        c.A0 = a.ReadU32(c.S1 + 12);
                        c.V0 = 0x801D0000;
                        c.V0 = a.ReadU32(c.V0 + 1080);
                        c.A0 = c.A0 + c.S2;
                        c.RA = 0x801BDF7C;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.A0 = c.S1;
                    c.V0 = 0x801D0000;
                    c.V0 = a.ReadU32(c.V0 + 1076);
                    c.A1 = 1;
                    c.RA = 0x801BDF94;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 255;
                    c.RA = 0x801BDFA0;
                    func_801BD914(c, m);
                    // A negative result stays in V0 and is returned directly.
                    if ((int)c.V0 < 0) {
                        goto L_801BE268;
                    }
                    c.A0 = 60;
                    c.RA = 0x801BDFB0;
                    func_801BFE90(c, m);
                    c.RA = 0x801BDFB8;
                    func_801BDB8C(c, m);
                    // A zero result from func_801BDB8C ends the whole routine with -3 (4294967293)
                    // through L_801BE1B0.
                    if (c.V0 == 0) {
                        c.S0 = c.S0 + 1;
                        goto L_801BE1B0;
                    }
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S2 = c.S2 + 240;
                }
                c.S2 = c.S2 + 240;
            }
        // The second phase runs only while the countdown is at least 2. A0 is 1 when global +1132
        // is zero and 0 otherwise. It selects the state word S2 (+1156 or +1160) and a 240-byte
        // offset S3 (0 or 240) into the table whose address is at +1120.
        L_801BDFCC:
            c.S0 = 0;
            c.V1 = 0x801D0000;
            c.V1 = a.ReadU32(c.V1 + 1132);
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1188);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = (uint)(c.V1 < 1 ? 1 : 0);
                goto L_801BE238;
            }
            c.A0 = (uint)(c.V1 < 1 ? 1 : 0);
            c.V1 = 0x801D0000;
            c.V1 = c.V1 + 1156;
            c.V0 = c.A0 << 2;
            c.S2 = c.V0 + c.V1;
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            // (A0<<4 − A0)<<4 equals A0*240.
            c.S3 = c.V0 << 4;
            c.S5 = 3;
        L_801BE040:
            Interrupts.Poll(c, m);
            // A negative state ends this phase and moves on to the third.
            c.A0 = a.ReadU32(c.S2);
            if ((int)c.A0 < 0) {
                goto L_801BE238;
            }
            // For a positive state n, S0 = word at (table+S3+12) + 240*(n−1), so n = 2 gives that
            // word plus 240; S0 is passed to the pointer at +1100. A zero state leaves S0
            // unchanged.
            if ((int)c.A0 <= 0) {
                c.V0 = c.A0 << 4;
            }
            else {
                c.V0 = c.A0 << 4;
                c.V1 = 0x801D0000;
                c.V1 = a.ReadU32(c.V1 + 1120);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.S3 + c.V1;
                c.V1 = a.ReadU32(c.V1 + 12);
                c.V0 = c.V0 << 4;
                c.V1 = c.V1 + c.V0;
                c.S0 = c.V1 - 240;
                c.V0 = 0x801D0000;
                c.V0 = a.ReadU32(c.V0 + 1100);
                c.A0 = c.S0;
                c.RA = 0x801BE05C;
                Dispatcher.Call(c, m, c.V0);
            }
            // The state is reread after the call. State 4 becomes 3, and 3 calls +1100 with S0−240
            // and becomes 1. States 0 and 1 go through L_801BE0D4 and become −1, and 2 stays. A
            // chain 4→3→1→−1 takes three passes and exits on the fourth, unless the countdown ends
            // first.
            c.V1 = a.ReadU32(c.S2);
            if (c.V1 != c.S5) {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                }
                else {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = c.S1;
                        goto L_801BE128;
                    }
                    c.A0 = c.S1;
                    if ((int)c.V1 >= 0) {
                        goto L_801BE0D4;
                    }
                    goto L_801BE128;
                }
                c.V0 = 4;
                if (c.V1 != c.V0) {
                    c.A0 = c.S1;
                    goto L_801BE128;
                }
                c.A0 = c.S1;
                a.WriteU32(c.S2, c.S5);
                goto L_801BE128;
            }
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1100);
            c.A0 = c.S0 - 240;
            c.RA = 0x801BE0B8;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 1;
            goto L_801BE124;
        // For states 0 and 1, S0 is the table entry itself (table + S3), handed to the pointers at
        // +1100 and +1104 before the state is set to −1.
        L_801BE0D4:
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1120);
            c.S0 = c.V0 + c.S3;
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1100);
            c.A0 = c.S0;
            c.RA = 0x801BE0E4;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1104);
            c.A0 = c.S0;
            c.RA = 0x801BE0F8;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 4294967295;
        L_801BE124:
            a.WriteU32(c.S2, c.V0);
            c.A0 = c.S1;
        // Each pass runs +1076 with S4 and func_801BD704, followed by the same
        // func_801BFE90(60)/func_801BDB8C check as the first loop.
        L_801BE128:
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1076);
            c.A1 = c.S4;
            c.RA = 0x801BE118;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;
            c.A1 = c.V0 & 255;
            c.RA = 0x801BE124;
            func_801BD704(c, m);
            if ((int)c.V0 < 0) {
                goto L_801BE268;
            }
            c.A0 = 60;
            c.RA = 0x801BE134;
            func_801BFE90(c, m);
            c.RA = 0x801BE13C;
            func_801BDB8C(c, m);
            if (c.V0 != 0) {
                goto L_801BE1B8;
            }
        L_801BE1B0:
            c.V0 = 4294967293;
            goto L_801BE268;
        // The phase repeats while the decremented countdown is still at least 2.
        L_801BE1B8:
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1188);
            c.V0 = c.V0 - 1;
            c.At = 0x801D0000;
            a.WriteU32(c.At + 1188, c.V0);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                goto L_801BE040;
            }
        // The third phase spends whatever countdown remains. S0 = 34 is compared with the halfword
        // at offset 14 of the record pointed to by +1192, and only a mismatch triggers the
        // func_801BFE90/func_801BDB8C check, which can return −3.
        L_801BE238:
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1188);
            c.V0 = c.V0 - 1;
            c.At = 0x801D0000;
            if ((int)c.V0 <= 0) {
                a.WriteU32(c.At + 1188, c.V0);
            }
            else {
                a.WriteU32(c.At + 1188, c.V0);
                c.S0 = 34;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S1;
                    c.V0 = 0x801D0000;
                    c.V0 = a.ReadU32(c.V0 + 1076);
                    c.A1 = c.S4;
                    c.RA = 0x801BE1A8;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    c.A1 = c.V0 & 255;
                    c.RA = 0x801BE1B4;
                    func_801BD704(c, m);
                    if ((int)c.V0 < 0) {
                        goto L_801BE268;
                    }
                    c.V0 = 0x801D0000;
                    c.V0 = a.ReadU32(c.V0 + 1192);
                    c.V0 = a.ReadU16(c.V0 + 14);
                    if (c.V0 != c.S0) {
                        c.A0 = 60;
                        c.RA = 0x801BE1E0;
                        func_801BFE90(c, m);
                        c.RA = 0x801BE1E8;
                        func_801BDB8C(c, m);
                        if (c.V0 == 0) {
                            goto L_801BE1B0;
                        }
                        c.V0 = 4294967293;
                    }
                    c.V0 = 0x801D0000;
                    c.V0 = a.ReadU32(c.V0 + 1188);
                    c.V0 = c.V0 - 1;
                    c.At = 0x801D0000;
                    // Breaking out skips the store inside the loop; the store after the loop
                    // writes the final value.
                    if ((int)c.V0 <= 0) {
                        break;
                    }
                    a.WriteU32(c.At + 1188, c.V0);
                }
                a.WriteU32(c.At + 1188, c.V0);
            }
            c.RA = 0x801BE214;
            // After func_801BDC1C, byte record+68 serves as an index and is incremented (wrapping
            // past 255). The first byte at *(+1192) is then written into the buffer at
            // *(record+60) at the old index: index 3 writes buffer+3 and leaves 4.
            func_801BDC1C(c, m);
            c.V1 = a.ReadU8(c.S1 + 68);
            c.V0 = c.V1 + 1;
            a.WriteU8(c.S1 + 68, (byte)c.V0);
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1192);
            c.A0 = a.ReadU32(c.S1 + 60);
            c.V0 = a.ReadU8(c.V0);
            c.V1 = c.V1 + c.A0;
            a.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 0x801D0000;
            // The pointer at +1068 runs with A0 = 0 before V0 is set to 0.
            c.V0 = a.ReadU32(c.V0 + 1068);
            c.A0 = 0;
            c.RA = 0x801BE250;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = 0;
        L_801BE268:
            c.RA = a.ReadU32(c.SP + 40);
            c.S5 = a.ReadU32(c.SP + 36);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 48;
        }

        /// <summary>
        /// Passes its registers straight to func_801BD1BC and returns its V0; only RA needs saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE280(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x801BE290;
            func_801BD1BC(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Passes its registers straight to func_801BD1D0 and returns its V0; only RA needs saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE2A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x801BE2B0;
            func_801BD1D0(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Passes its registers straight to func_801BD29C and returns its V0; only RA needs saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE2C0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x801BE2D0;
            func_801BD29C(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Returns 0 when global +1144 is zero. Otherwise it uses A0 &gt;&gt; 4 (arithmetic) as an
        /// index into the table at +1120 with 240-byte entries and returns 1 when that entry's byte
        /// at offset 232 is 8, else 0; A0 = 0x25 gives index 2, so the byte at table+480+232 is
        /// tested.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE2E0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1144);
            if (c.V0 != 0) {
                c.V1 = (uint)((int)c.A0 >> 4);
            }
            else {
                c.V1 = (uint)((int)c.A0 >> 4);
                c.V0 = 0;
                return;
            }
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V1 = 0x801D0000;
            c.V1 = a.ReadU32(c.V1 + 1120);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU8(c.V0 + 232);
            // XOR with 8 followed by "< 1" is an equality test against 8.
            c.V0 = c.V0 ^ 8;
            c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
        }

        /// <summary>
        /// Gets a record pointer from the function pointer at +1088 and returns its byte at +73,
        /// remapped in some cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE32C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1088);
            c.SP -= 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x801BE344;
            Dispatcher.Call(c, m, c.V0);
            // The raw byte at +73 is returned only when bytes +55 and +56 are zero, the record
            // equals the word at +16 or byte +57 is zero, and the byte at *(record+48) is zero;
            // any other case goes to the remap.
            c.V1 = c.V0;
            c.V0 = a.ReadU8(c.V1 + 55);
            if (c.V0 == 0) {
                c.V0 = a.ReadU8(c.V1 + 56);
                if (c.V0 == 0) {
                    c.V0 = a.ReadU32(c.V1 + 16);
                    if (c.V1 != c.V0) {
                        c.V0 = a.ReadU8(c.V1 + 57);
                        if (c.V0 != 0) {
                            goto L_801BE384;
                        }
                    }
                    c.V0 = a.ReadU32(c.V1 + 48);
                    c.V0 = a.ReadU8(c.V0);
                    if (c.V0 == 0) {
                        goto L_801BE39C;
                    }
                }
            }
        // Remap: 2 and 3 give 1 and 6 gives 4, while any other value is returned as is; 6 returns
        // 4 and 5 returns 5.
        L_801BE384:
            c.A0 = a.ReadU8(c.V1 + 73);
            c.V0 = 3;
            if (c.A0 == c.V0) {
                c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 2;
                }
                else {
                    c.V0 = 2;
                    if (c.A0 == c.V0) {
                        c.V0 = 1;
                        goto L_801BE3F0;
                    }
                    c.V0 = 1;
                    goto L_801BE39C;
                }
                c.V0 = 6;
                if (c.A0 == c.V0) {
                    c.V0 = 4;
                    goto L_801BE3F0;
                }
                c.V0 = 4;
                goto L_801BE39C;
            }
            c.V0 = 1;
            goto L_801BE3F0;
        L_801BE39C:
            c.V0 = a.ReadU8(c.V1 + 73);
        L_801BE3F0:
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Gets a record from the pointer at +1088 and returns a field chosen by selector A1 and
        /// index A2. Selector 1 gives byte +232, 2 halfword +230, 3 byte +228, 4 an element of a
        /// halfword array, and 100 word +76; any other selector gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BE3F8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x801D0000;
            c.V0 = a.ReadU32(c.V0 + 1088);
            c.SP -= 32;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A1;
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 24, c.RA);
            c.S1 = c.A2;
            c.RA = 0x801BE41C;
            Dispatcher.Call(c, m, c.V0);
            c.V1 = c.V0;
            c.V0 = 3;
            if (c.S0 == c.V0) {
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 1;
                }
                else {
                    c.V0 = 1;
                    if (c.S0 == c.V0) {
                        c.V0 = 2;
                        goto L_801BE484;
                    }
                    c.V0 = 2;
                    if (c.S0 == c.V0) {
                        c.V0 = 0;
                        goto L_801BE49C;
                    }
                    c.V0 = 0;
                    goto L_801BE4B0;
                }
                c.V0 = 4;
                if (c.S0 == c.V0) {
                    c.V0 = 100;
                    goto L_801BE4AC;
                }
                c.V0 = 100;
                if (c.S0 == c.V0) {
                    c.V0 = 0;
                    goto L_801BE4B8;
                }
                c.V0 = 0;
                goto L_801BE4B0;
            L_801BE484:
                c.V0 = a.ReadU8(c.V1 + 232);
                goto L_801BE4B0;
            L_801BE49C:
                c.V0 = a.ReadU16(c.V1 + 230);
                goto L_801BE4B0;
            }
            c.V0 = a.ReadU8(c.V1 + 228);
            goto L_801BE4B0;
        // For selector 4, a negative index returns the count byte at +227. An index below that
        // count returns the halfword at *(record) + 2*index, and any larger index returns 0; with
        // count 5, index 2 reads array+4.
        L_801BE4AC:
            if ((int)c.S1 < 0) {
                c.V0 = a.ReadU8(c.V1 + 227);
                goto L_801BE4B0;
            }
            c.V0 = a.ReadU8(c.V1 + 227);
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = c.S1 << 1;
                goto L_801BE4BC;
            }
            c.V0 = c.S1 << 1;
            c.V1 = a.ReadU32(c.V1);
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU16(c.V0);
            goto L_801BE4B0;
        L_801BE4B8:
            c.V0 = a.ReadU32(c.V1 + 76);
            goto L_801BE4B0;
        L_801BE4BC:
            c.V0 = 0;
        L_801BE4B0:
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 32;
        }
    }
}
