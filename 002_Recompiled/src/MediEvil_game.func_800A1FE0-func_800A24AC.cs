/*
 * These methods run on a CpuContext register set and PSMemory. They pass values in the A and V
 * registers and keep saved registers and locals in stack frames addressed from SP. A doubly linked
 * list hangs off the node whose address is stored at GP+2048, with the previous link at offset 0
 * and the next link at offset 4. The halfword at GP+2052 counts the nodes built by func_800A21BC
 * and is lowered by func_800A23B0. func_800A2378 inserts nodes, and func_800A24AC walks the list
 * in three passes that advance counters and call per-node handlers. func_800A1FE0, func_800A203C
 * and func_800A2048 enter one shared sequence at successively later points, each working on the
 * same 264-byte frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Calls one of two routines, then either hands off to func_800A1C68 or func_800A18D4, or
        /// finishes the 264-byte frame set up by its caller and returns. The choice depends on S0
        /// and on a 16-bit pass counter kept in that frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A1FE0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // Both branches pass A0=S5, A1=S4 and A2=S1, with S6 and FP as stack arguments at
            // SP+16 and SP+20. When S7 is nonzero it also goes in as a third stack argument at
            // SP+24, and func_800B906C is called instead of func_800B7224.
            if (c.S7 == 0) {
                a.WriteU32(c.SP + (uint)116, c.S0);
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 528482304;
                // A3 is read fresh from the word at 528482304+16 on each call, not kept in a
                // register.
                c.A3 = a.ReadU32(c.A3 + (uint)16);
                c.A2 = c.S1;
                a.WriteU32(c.SP + (uint)16, c.S6);
                a.WriteU32(c.SP + (uint)20, c.FP);
                c.RA = (uint)2148147208;
                func_800B7224(c, m);
            } else {
                a.WriteU32(c.SP + (uint)116, c.S0);
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 528482304;
                c.A3 = a.ReadU32(c.A3 + (uint)16);
                c.A2 = c.S1;
                a.WriteU32(c.SP + (uint)16, c.S6);
                a.WriteU32(c.SP + (uint)20, c.FP);
                a.WriteU32(c.SP + (uint)24, c.S7);
                c.RA = (uint)2148147252;
                func_800B906C(c, m);
            }
            // S0 is reloaded from the frame slot at SP+116 rather than kept in the register. A
            // nonzero value there transfers control to func_800A1C68 and ends this method.
            c.S1 = a.ReadU32(c.SP + (uint)112);
            c.S0 = a.ReadU32(c.SP + (uint)116);
            if (c.S0 != 0) {
                func_800A1C68(c, m); return;
            }
            // The word at SP+188 grows by 44 on every pass. The word at SP+184 grows by 32 only
            // when bit 16 is set in the halfword at offset 10 of the object whose address is at
            // SP+160.
            c.T1 = a.ReadU32(c.SP + (uint)160);
            c.T2 = a.ReadU32(c.SP + (uint)188);
            c.V0 = a.ReadU16(c.T1 + (uint)10);
            c.T2 = c.T2 + 44;
            c.V0 = c.V0 & 16;
            if (c.V0 == 0) {
                a.WriteU32(c.SP + (uint)188, c.T2);
            } else {
                a.WriteU32(c.SP + (uint)188, c.T2);
                c.T3 = a.ReadU32(c.SP + (uint)184);
                c.T3 = c.T3 + 32;
                a.WriteU32(c.SP + (uint)184, c.T3);
            }
            // The pass counter at SP+200 is incremented and stored before the test. Shifting both
            // values left by 16 compares their low halves as signed numbers: with a limit of 5 at
            // SP+176, a counter of 3 becomes 4 and loops through func_800A18D4, while a counter of
            // 4 becomes 5 and falls through.
            c.T7 = a.ReadU16(c.SP + (uint)200);
            c.T1 = a.ReadU16(c.SP + (uint)176);
            c.V0 = c.T7 + 1;
            a.WriteU16(c.SP + (uint)200, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                func_800A18D4(c, m); return;
            }
            // When bit 1 of the word at SP+208 is set, five consecutive words starting at offset
            // 332 of the object at SP+268 are written in order to Gte control registers 16 to 20.
            c.T2 = a.ReadU32(c.SP + (uint)208);
            c.V0 = c.T2 & 1;
            if (c.V0 != 0) {
                c.T3 = a.ReadU32(c.SP + (uint)268);
                c.V0 = c.T3 + 332;
                c.T4 = a.ReadU32(c.V0 + (uint)0);
                c.T5 = a.ReadU32(c.V0 + (uint)4);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + (uint)8);
                c.T5 = a.ReadU32(c.V0 + (uint)12);
                c.T6 = a.ReadU32(c.V0 + (uint)16);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            // When bit 2 is set, the three bytes at offsets 364 to 366 are each multiplied by 16
            // and written to control registers 13 to 15, so a byte of 200 becomes 3200.
            c.T7 = a.ReadU32(c.SP + (uint)208);
            c.V0 = c.T7 & 2;
            if (c.V0 != 0) {
                c.T1 = a.ReadU32(c.SP + (uint)268);
                c.T2 = a.ReadU8(c.T1 + (uint)364);
                c.T3 = a.ReadU8(c.T1 + (uint)365);
                c.T1 = a.ReadU8(c.T1 + (uint)366);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            // Restores the registers saved at SP+224 through SP+260 and releases 264 bytes. The
            // object pointer read from SP+268 therefore lies 4 bytes into the caller's area, above
            // this frame.
            c.RA = a.ReadU32(c.SP + (uint)260);
            c.FP = a.ReadU32(c.SP + (uint)256);
            c.S7 = a.ReadU32(c.SP + (uint)252);
            c.S6 = a.ReadU32(c.SP + (uint)248);
            c.S5 = a.ReadU32(c.SP + (uint)244);
            c.S4 = a.ReadU32(c.SP + (uint)240);
            c.S3 = a.ReadU32(c.SP + (uint)236);
            c.S2 = a.ReadU32(c.SP + (uint)232);
            c.S1 = a.ReadU32(c.SP + (uint)228);
            c.S0 = a.ReadU32(c.SP + (uint)224);
            c.SP = c.SP + (uint)264;
            return;
        }

        /// <summary>
        /// Runs the same steps that follow the call in func_800A1FE0, starting at the S0 test. It
        /// relies on S0 and the 264-byte frame holding the values that path would leave.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A203C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            if (c.S0 != 0) {
                func_800A1C68(c, m); return;
            }
            c.T1 = a.ReadU32(c.SP + (uint)160);
            c.T2 = a.ReadU32(c.SP + (uint)188);
            c.V0 = a.ReadU16(c.T1 + (uint)10);
            c.T2 = c.T2 + 44;
            c.V0 = c.V0 & 16;
            if (c.V0 == 0) {
                a.WriteU32(c.SP + (uint)188, c.T2);
            } else {
                a.WriteU32(c.SP + (uint)188, c.T2);
                c.T3 = a.ReadU32(c.SP + (uint)184);
                c.T3 = c.T3 + 32;
                a.WriteU32(c.SP + (uint)184, c.T3);
            }
            c.T7 = a.ReadU16(c.SP + (uint)200);
            c.T1 = a.ReadU16(c.SP + (uint)176);
            c.V0 = c.T7 + 1;
            a.WriteU16(c.SP + (uint)200, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            // While the counter stays below the limit, control leaves through func_800A18D4. So
            // the Gte writes and the frame release happen only on the pass where the counter
            // reaches the limit.
            if (c.V0 != 0) {
                func_800A18D4(c, m); return;
            }
            c.T2 = a.ReadU32(c.SP + (uint)208);
            c.V0 = c.T2 & 1;
            if (c.V0 != 0) {
                c.T3 = a.ReadU32(c.SP + (uint)268);
                c.V0 = c.T3 + 332;
                c.T4 = a.ReadU32(c.V0 + (uint)0);
                c.T5 = a.ReadU32(c.V0 + (uint)4);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + (uint)8);
                c.T5 = a.ReadU32(c.V0 + (uint)12);
                c.T6 = a.ReadU32(c.V0 + (uint)16);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.T7 = a.ReadU32(c.SP + (uint)208);
            c.V0 = c.T7 & 2;
            if (c.V0 != 0) {
                c.T1 = a.ReadU32(c.SP + (uint)268);
                c.T2 = a.ReadU8(c.T1 + (uint)364);
                c.T3 = a.ReadU8(c.T1 + (uint)365);
                c.T1 = a.ReadU8(c.T1 + (uint)366);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.RA = a.ReadU32(c.SP + (uint)260);
            c.FP = a.ReadU32(c.SP + (uint)256);
            c.S7 = a.ReadU32(c.SP + (uint)252);
            c.S6 = a.ReadU32(c.SP + (uint)248);
            c.S5 = a.ReadU32(c.SP + (uint)244);
            c.S4 = a.ReadU32(c.SP + (uint)240);
            c.S3 = a.ReadU32(c.SP + (uint)236);
            c.S2 = a.ReadU32(c.SP + (uint)232);
            c.S1 = a.ReadU32(c.SP + (uint)228);
            c.S0 = a.ReadU32(c.SP + (uint)224);
            c.SP = c.SP + (uint)264;
            return;
        }

        /// <summary>
        /// Enters the shared sequence at the pointer-advance and counter step, with no S0 test.
        /// Apart from func_800A18D4, its only exit restores the saved registers and pops the
        /// caller's 264-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A2048(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.T1 = a.ReadU32(c.SP + (uint)160);
            c.T2 = a.ReadU32(c.SP + (uint)188);
            c.V0 = a.ReadU16(c.T1 + (uint)10);
            c.T2 = c.T2 + 44;
            c.V0 = c.V0 & 16;
            if (c.V0 == 0) {
                a.WriteU32(c.SP + (uint)188, c.T2);
            } else {
                a.WriteU32(c.SP + (uint)188, c.T2);
                c.T3 = a.ReadU32(c.SP + (uint)184);
                c.T3 = c.T3 + 32;
                a.WriteU32(c.SP + (uint)184, c.T3);
            }
            c.T7 = a.ReadU16(c.SP + (uint)200);
            c.T1 = a.ReadU16(c.SP + (uint)176);
            c.V0 = c.T7 + 1;
            a.WriteU16(c.SP + (uint)200, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                func_800A18D4(c, m); return;
            }
            c.T2 = a.ReadU32(c.SP + (uint)208);
            c.V0 = c.T2 & 1;
            if (c.V0 != 0) {
                c.T3 = a.ReadU32(c.SP + (uint)268);
                c.V0 = c.T3 + 332;
                c.T4 = a.ReadU32(c.V0 + (uint)0);
                c.T5 = a.ReadU32(c.V0 + (uint)4);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + (uint)8);
                c.T5 = a.ReadU32(c.V0 + (uint)12);
                c.T6 = a.ReadU32(c.V0 + (uint)16);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.T7 = a.ReadU32(c.SP + (uint)208);
            c.V0 = c.T7 & 2;
            if (c.V0 != 0) {
                c.T1 = a.ReadU32(c.SP + (uint)268);
                c.T2 = a.ReadU8(c.T1 + (uint)364);
                c.T3 = a.ReadU8(c.T1 + (uint)365);
                c.T1 = a.ReadU8(c.T1 + (uint)366);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.RA = a.ReadU32(c.SP + (uint)260);
            c.FP = a.ReadU32(c.SP + (uint)256);
            c.S7 = a.ReadU32(c.SP + (uint)252);
            c.S6 = a.ReadU32(c.SP + (uint)248);
            c.S5 = a.ReadU32(c.SP + (uint)244);
            c.S4 = a.ReadU32(c.SP + (uint)240);
            c.S3 = a.ReadU32(c.SP + (uint)236);
            c.S2 = a.ReadU32(c.SP + (uint)232);
            c.S1 = a.ReadU32(c.SP + (uint)228);
            c.S0 = a.ReadU32(c.SP + (uint)224);
            c.SP = c.SP + (uint)264;
            return;
        }

        /// <summary>
        /// Calls func_800B36CC once for each word in an array, with the count and the array address
        /// both taken from the object at A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A2150(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)-32);
            c.V1 = 65535;
            a.WriteU32(c.SP + (uint)28, c.RA);
            a.WriteU32(c.SP + (uint)24, c.S2);
            a.WriteU32(c.SP + (uint)20, c.S1);
            a.WriteU32(c.SP + (uint)16, c.S0);
            // The loop count is the halfword at offset 14 and the array address is the word at
            // offset 24. S0 walks the array and S1 counts down.
            c.S1 = a.ReadU16(c.A0 + (uint)14);
            c.S0 = a.ReadU32(c.A0 + (uint)24);
            c.V0 = c.S1 + unchecked((uint)-1);
            c.S1 = c.V0;
            c.V0 = c.V0 & 65535;
            // The count is decremented before each test, and the loop stops when its low 16 bits
            // become 65535. A count of 3 runs with 2, 1 and 0 and makes three calls, while a count
            // of 0 makes none.
            if (c.V0 != c.V1) {
                c.S2 = c.V1;
                do {
                    Interrupts.Poll(c, m);
                    // Interrupts.Poll runs first on each pass. Then the next array word becomes A0
                    // and S0 moves on by 4 bytes.
                    c.A0 = a.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = (uint)2148147600;
                    func_800B36CC(c, m);
                    c.V0 = c.S1 + unchecked((uint)-1);
                    c.S1 = c.V0;
                    c.V0 = c.V0 & 65535;
                } while (c.V0 != c.S2);
            }
            c.RA = a.ReadU32(c.SP + (uint)28);
            c.S2 = a.ReadU32(c.SP + (uint)24);
            c.S1 = a.ReadU32(c.SP + (uint)20);
            c.S0 = a.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
            return;
        }

        /// <summary>
        /// Gets an 80-byte block from func_800A403C (A0=80, A1=0), fills in every field shown
        /// below, and returns the same block in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A21BC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)-24);
            c.A0 = 80;
            a.WriteU32(c.SP + (uint)16, c.RA);
            c.A1 = 0;
            c.RA = (uint)2148147664;
            func_800A403C(c, m);
            // The halfword at offset 8 is set to 7168 and the one at offset 14 to 1. Words 0, 4,
            // 20 and 24 and halfwords 10, 12 and 16 are zeroed.
            c.V1 = 7168;
            a.WriteU16(c.V0 + (uint)8, (ushort)c.V1);
            c.V1 = 1;
            a.WriteU16(c.V0 + (uint)14, (ushort)c.V1);
            // A sub-record starts 36 bytes into the block and its address is kept at offset 32.
            // Its last field, a word at offset 40, ends at 36+44=80, which is exactly the
            // requested size.
            c.V1 = c.V0 + (uint)36;
            c.A0 = 65535;
            a.WriteU32(c.V0 + (uint)0, 0);
            a.WriteU32(c.V0 + (uint)4, 0);
            a.WriteU16(c.V0 + (uint)10, (ushort)0);
            a.WriteU16(c.V0 + (uint)12, (ushort)0);
            a.WriteU16(c.V0 + (uint)16, (ushort)0);
            a.WriteU32(c.V0 + (uint)20, 0);
            a.WriteU32(c.V0 + (uint)24, 0);
            a.WriteU32(c.V0 + (uint)32, c.V1);
            // Each sub-record field is reached by reloading the pointer at offset 32. Halfwords
            // 16, 18, 12, 14 and 10 are set to 65535, and the words at 20 through 40 are set to
            // zero.
            a.WriteU16(c.V1 + (uint)16, (ushort)c.A0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU16(c.V1 + (uint)18, (ushort)c.A0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU16(c.V1 + (uint)12, (ushort)c.A0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU16(c.V1 + (uint)14, (ushort)c.A0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU16(c.V1 + (uint)10, (ushort)c.A0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU32(c.V1 + (uint)20, 0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU32(c.V1 + (uint)24, 0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU32(c.V1 + (uint)28, 0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU32(c.V1 + (uint)32, 0);
            c.V1 = a.ReadU32(c.V0 + (uint)32);
            a.WriteU32(c.V1 + (uint)36, 0);
            c.A0 = a.ReadU32(c.V0 + (uint)32);
            // The node count at GP+2052 is raised by one with a 16-bit store, so 65535 wraps to 0.
            // func_800A23B0 lowers it again.
            c.V1 = a.ReadU16(c.GP + 2052);
            a.WriteU32(c.A0 + (uint)40, 0);
            c.RA = a.ReadU32(c.SP + (uint)16);
            c.V1 = c.V1 + 1;
            a.WriteU16(c.GP + 2052, (ushort)c.V1);
            c.SP = c.SP + (uint)24;
            return;
        }

        /// <summary>
        /// Points the record at A0 at one entry of the table at A1, and points its sub-record at an
        /// element selected by A3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A2298(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.A2 = c.A2 & 65535;
            // A2 is cut to 16 bits and scaled by 20 as (A2*4+A2)*4. It then indexes the array
            // whose address is the word at A1+16, so A2=2 selects the entry 40 bytes in.
            c.V0 = c.A2 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 2;
            c.A3 = c.A3 & 65535;
            c.V1 = a.ReadU32(c.A1 + (uint)16);
            c.T0 = a.ReadU32(c.A0 + (uint)32);
            c.V1 = c.V1 + c.V0;
            // A3 is cut to 16 bits and scaled by 24 as (A3*2+A3)*8. With A3=3, the sub-record's
            // word 0 becomes the entry's word at offset 8 plus 72.
            c.V0 = c.A3 << 1;
            c.V0 = c.V0 + c.A3;
            c.A2 = a.ReadU32(c.V1 + (uint)8);
            c.V0 = c.V0 << 3;
            // The record keeps A1 at offset 20 and the chosen entry at offset 24. The sub-record's
            // words at 4 and 24 are cleared.
            a.WriteU32(c.A0 + (uint)20, c.A1);
            a.WriteU32(c.A0 + (uint)24, c.V1);
            a.WriteU32(c.T0 + (uint)4, 0);
            a.WriteU32(c.T0 + (uint)24, 0);
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.T0 + (uint)0, c.A2);
            return;
        }

        /// <summary>
        /// Builds an object through func_800A8DC0 and links it with the record at A0 in both
        /// directions. It reads the record's offset 20 and its sub-record's word 0, which
        /// func_800A2298 sets, so that method must run first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A22E4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)-32);
            a.WriteU32(c.SP + (uint)16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + (uint)24, c.RA);
            a.WriteU32(c.SP + (uint)20, c.S1);
            c.S1 = a.ReadU32(c.S0 + (uint)32);
            c.A2 = c.A2 & 65535;
            c.V0 = a.ReadU32(c.S1 + (uint)0);
            c.V1 = a.ReadU32(c.S0 + (uint)20);
            // The halfword at offset 6 of the object addressed by the sub-record's word 0 is an
            // index. It is scaled by 4 into the pointer table whose address sits at offset 24 of
            // the object at record+20, so index 5 reads the word 20 bytes in.
            c.V0 = a.ReadU16(c.V0 + (uint)6);
            c.V1 = a.ReadU32(c.V1 + (uint)24);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = a.ReadU32(c.V0 + (uint)0);
            // func_800A8DC0 receives the table entry in A0, the caller's A1 unchanged, A2 cut to
            // 16 bits, and A3=1.
            c.A3 = 1;
            c.RA = (uint)2148148004;
            func_800A8DC0(c, m);
            // The result is stored at sub-record offset 4, and the record is stored at the
            // result's offset 40. Through the pointer at result+44 and then its word at offset 4,
            // that object gets the record in word 0 and zero in word 4.
            a.WriteU32(c.S1 + (uint)4, c.V0);
            a.WriteU32(c.V0 + (uint)40, c.S0);
            c.V0 = a.ReadU32(c.S1 + (uint)4);
            c.V0 = a.ReadU32(c.V0 + (uint)44);
            c.V0 = a.ReadU32(c.V0 + (uint)4);
            a.WriteU32(c.V0 + (uint)0, c.S0);
            c.V0 = a.ReadU32(c.S1 + (uint)4);
            c.V0 = a.ReadU32(c.V0 + (uint)44);
            c.V0 = a.ReadU32(c.V0 + (uint)4);
            a.WriteU32(c.V0 + (uint)4, 0);
            c.RA = a.ReadU32(c.SP + (uint)24);
            c.S1 = a.ReadU32(c.SP + (uint)20);
            c.S0 = a.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
            return;
        }

        /// <summary>
        /// Inserts the node at A0 directly after the node whose address is stored at GP+2048, which
        /// acts as a head that is never itself processed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A2378(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V1 = a.ReadU32(c.GP + 2048);
            c.V0 = a.ReadU32(c.V1 + (uint)4);
            // The old first node's previous link is set to A0 only if such a node exists. In the
            // empty case, A0's next link is simply zero.
            if (c.V0 == 0) {
                a.WriteU32(c.A0 + (uint)4, c.V0);
            } else {
                a.WriteU32(c.A0 + (uint)4, c.V0);
                c.V0 = a.ReadU32(c.V1 + (uint)4);
                a.WriteU32(c.V0 + (uint)0, c.A0);
            }
            c.V0 = a.ReadU32(c.GP + 2048);
            a.WriteU32(c.V0 + (uint)4, c.A0);
            a.WriteU32(c.A0 + (uint)0, c.V0);
            return;
        }

        /// <summary>
        /// Unlinks the node at A0 and passes it, along with any buffers its flags mark, to
        /// func_800A42B4. It also lowers the node count at GP+2052.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A23B0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)-32);
            a.WriteU32(c.SP + (uint)20, c.S1);
            c.S1 = c.A0;
            a.WriteU32(c.SP + (uint)24, c.RA);
            a.WriteU32(c.SP + (uint)16, c.S0);
            // The next node's back link is patched only inside the test for a previous node. Nodes
            // inserted by func_800A2378 always have the head as their previous node. The node's
            // own links are left as they are.
            c.V1 = a.ReadU32(c.S1 + (uint)0);
            if (c.V1 != 0) {
                c.V0 = a.ReadU32(c.S1 + (uint)4);
                a.WriteU32(c.V1 + (uint)4, c.V0);
                c.V1 = a.ReadU32(c.S1 + (uint)4);
                if (c.V1 != 0) {
                    c.V0 = a.ReadU32(c.S1 + (uint)0);
                    a.WriteU32(c.V1 + (uint)0, c.V0);
                }
            }
            c.V0 = a.ReadU16(c.S1 + (uint)10);
            c.S0 = a.ReadU32(c.S1 + (uint)32);
            // The halfword at offset 10 chooses what is passed on, and only nonzero pointers from
            // the sub-record are used. Mask 33 (bits 1 and 32) selects the word at 20, bit 16
            // selects the word at 28, and bit 32 selects the word at 32, so bit 32 alone sends
            // both 20 and 32.
            c.V0 = c.V0 & 33;
            if (c.V0 != 0) {
                c.A0 = a.ReadU32(c.S0 + (uint)20);
                if (c.A0 != 0) {
                    c.RA = (uint)2148148264;
                    func_800A42B4(c, m);
                }
            }
            c.V0 = a.ReadU16(c.S1 + (uint)10);
            c.V0 = c.V0 & 16;
            if (c.V0 != 0) {
                c.A0 = a.ReadU32(c.S0 + (uint)28);
                if (c.A0 != 0) {
                    c.RA = (uint)2148148308;
                    func_800A42B4(c, m);
                }
            }
            c.V0 = a.ReadU16(c.S1 + (uint)10);
            c.V0 = c.V0 & 32;
            if (c.V0 != 0) {
                c.A0 = a.ReadU32(c.S0 + (uint)32);
                if (c.A0 != 0) {
                    c.RA = (uint)2148148352;
                    func_800A42B4(c, m);
                }
            }
            // The sub-record address was read into S0 earlier. The node itself goes to
            // func_800A42B4 last, after the count is lowered.
            c.V0 = a.ReadU16(c.GP + 2052);
            c.V0 = c.V0 + unchecked((uint)-1);
            a.WriteU16(c.GP + 2052, (ushort)c.V0);
            c.A0 = c.S1;
            c.RA = (uint)2148148376;
            func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + (uint)24);
            c.S1 = a.ReadU32(c.SP + (uint)20);
            c.S0 = a.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
            return;
        }

        /// <summary>
        /// Walks the list from GP+2048 three times. The first pass advances per-node counters. The
        /// second calls func_800A292C on nodes with one flag pattern. The third calls the address
        /// stored in each node with another flag pattern.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A24AC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP + unchecked((uint)-32);
            a.WriteU32(c.SP + (uint)16, c.S0);
            // S0 starts at the head and moves to the next link before each test, so the head
            // itself is skipped and a zero next link ends the pass.
            c.S0 = a.ReadU32(c.GP + 2048);
            a.WriteU32(c.SP + (uint)28, c.RA);
            a.WriteU32(c.SP + (uint)24, c.S2);
            a.WriteU32(c.SP + (uint)20, c.S1);
            while (true) {
                Interrupts.Poll(c, m);
                c.S0 = a.ReadU32(c.S0 + (uint)4);
                if (c.S0 == 0) {
                    break;
                }
                c.V1 = a.ReadU16(c.S0 + (uint)8);
                // A node is skipped if its halfword at offset 8 has either bit of 8193 (8192 or 1)
                // set, or if bit 1024 is clear.
                c.V0 = c.V1 & 8193;
                if (c.V0 != 0) {
                    c.V0 = c.V1 & 1024;
                    continue;
                }
                c.V0 = c.V1 & 1024;
                if (c.V0 == 0) {
                    c.A2 = 0;
                    continue;
                }
                c.A2 = 0;
                // T0 holds the sub-record, and A2 holds the index or stop marker. In the do-while
                // loop, each continue jumps to the test with V0 equal to A2<<16.
                c.T0 = a.ReadU32(c.S0 + (uint)32);
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU16(c.S0 + (uint)8);
                    c.V0 = c.V0 & 4;
                    // With flag 4 clear there is a single counter at sub-record+16 and its limit
                    // at +10, used only if the gate halfword at +18 is not negative. Setting A2 to
                    // -1 makes this path run at most once.
                    if (c.V0 == 0) {
                        c.V0 = c.A2 << 16;
                        c.V1 = a.ReadU32(c.S0 + (uint)32);
                        c.V0 = (uint)(short)a.ReadU16(c.V1 + (uint)18);
                        if ((int)c.V0 < 0) {
                            c.A2 = unchecked((uint)-1);
                            c.V0 = c.A2 << 16;
                            continue;
                        }
                        c.A2 = unchecked((uint)-1);
                        c.A1 = c.V1 + (uint)16;
                        c.A3 = c.V1 + (uint)10;
                    } else {
                        // With flag 4 set, A2 counts from 0. The loop stops at the byte count
                        // stored at T0+8, or at the first zero entry in the pointer array at T0+0.
                        c.V0 = c.A2 << 16;
                        c.V1 = a.ReadU8(c.T0 + (uint)8);
                        c.A0 = (uint)((int)c.V0 >> 16);
                        if (c.A0 == c.V1) {
                            c.V1 = c.A0 << 2;
                            break;
                        }
                        c.V1 = c.A0 << 2;
                        c.V0 = a.ReadU32(c.T0 + (uint)0);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1 + (uint)0);
                        if (c.V0 == 0) {
                            c.A0 = c.A0 << 1;
                            break;
                        }
                        // The index is doubled to address halfword arrays: a gate at T0+28, a
                        // counter at T0+24 and a limit at T0+12. Index 3 uses byte offset 6, and a
                        // negative gate skips that index.
                        c.A0 = c.A0 << 1;
                        c.V0 = a.ReadU32(c.T0 + (uint)28);
                        c.V0 = c.A0 + c.V0;
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + (uint)0);
                        if ((int)c.V0 < 0) {
                            c.A2 = c.A2 + 1;
                            c.V0 = c.A2 << 16;
                            continue;
                        }
                        c.A2 = c.A2 + 1;
                        c.V0 = a.ReadU32(c.T0 + (uint)24);
                        c.V1 = a.ReadU32(c.T0 + (uint)12);
                        c.A1 = c.V0 + c.A0;
                        c.A3 = c.V1 + c.A0;
                    }
                    // The node's tick at offset 12 rises once for each counter visited and is
                    // compared, unsigned, with the period at offset 14. With a period of 3, the
                    // tick runs 1, 2, 3, and the visit that reaches 3 advances the counter. A
                    // period of 0 advances it on every visit.
                    c.V0 = a.ReadU16(c.S0 + (uint)12);
                    c.V1 = a.ReadU16(c.S0 + (uint)14);
                    c.V0 = c.V0 + 1;
                    a.WriteU16(c.S0 + (uint)12, (ushort)c.V0);
                    c.V0 = c.V0 & 65535;
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = unchecked((uint)-1);
                    } else {
                        c.V0 = unchecked((uint)-1);
                        // Below the period, a counter is advanced only when it holds -1, so a -1
                        // counter moves to 0 at once.
                        c.V1 = (uint)(short)a.ReadU16(c.A1 + (uint)0);
                        if (c.V1 != c.V0) {
                            c.V0 = c.A2 << 16;
                            continue;
                        }
                        c.V0 = c.A2 << 16;
                    }
                    // The tick is reset, and the counter is incremented and compared, signed, with
                    // its limit. If it is still below the limit, this index is done.
                    a.WriteU16(c.S0 + (uint)12, (ushort)0);
                    c.A0 = a.ReadU16(c.A1 + (uint)0);
                    c.V0 = c.A0 + 1;
                    a.WriteU16(c.A1 + (uint)0, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + (uint)0);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.A2 << 16;
                        continue;
                    }
                    c.V0 = c.A2 << 16;
                    c.V1 = a.ReadU16(c.S0 + (uint)8);
                    c.V0 = c.V1 & 512;
                    // When a counter reaches its limit, flag 512 passes the node to func_800A394C
                    // and ends this node's loop. Otherwise flag 256 writes back the value from
                    // before the increment, so a limit of 4 holds at 3, and without either flag
                    // the counter restarts at 0.
                    if (c.V0 != 0) {
                        c.V0 = c.V1 & 256;
                        c.A0 = c.S0;
                        c.RA = (uint)2148148744;
                        func_800A394C(c, m);
                        break;
                    }
                    c.V0 = c.V1 & 256;
                    if (c.V0 != 0) {
                        a.WriteU16(c.A1 + (uint)0, (ushort)c.A0);
                    } else {
                        a.WriteU16(c.A1 + (uint)0, (ushort)0);
                    }
                    // The inner loop continues while the low 16 bits of A2, read as signed, are
                    // not negative.
                    c.V0 = c.A2 << 16;
                } while ((int)c.V0 >= 0);
            }
            // Second pass: a 32-bit read at offset 8 masked with 10241 must equal 2048, meaning
            // bit 2048 is set and bits 8192 and 1 are clear, before the node goes to
            // func_800A292C.
            c.S0 = a.ReadU32(c.GP + 2048);
            c.S0 = a.ReadU32(c.S0 + (uint)4);
            if (c.S0 == 0) {
                c.S1 = 2048;
            } else {
                c.S1 = 2048;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0 + (uint)8);
                    c.V0 = c.V0 & 10241;
                    if (c.V0 == c.S1) {
                        c.A0 = c.S0;
                        c.RA = (uint)2148148844;
                        func_800A292C(c, m);
                    }
                    c.S0 = a.ReadU32(c.S0 + (uint)4);
                } while (c.S0 != 0);
            }
            // Third pass: the mask 524288|8193 must leave exactly 524288. Then the address in the
            // word at offset 28 is called through Dispatcher.Call with the node in A0, and the
            // next link is read only after that call returns.
            c.S0 = a.ReadU32(c.GP + 2048);
            c.S0 = a.ReadU32(c.S0 + (uint)4);
            if (c.S0 == 0) {
                c.S1 = 524288;
            } else {
                c.S1 = 524288;
                c.S1 = c.S1 | 8193;
                c.S2 = 524288;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0 + (uint)8);
                    c.V0 = c.V0 & c.S1;
                    if (c.V0 == c.S2) {
                        c.V0 = a.ReadU32(c.S0 + (uint)28);
                        c.A0 = c.S0;
                        c.RA = (uint)2148148928;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.S0 = a.ReadU32(c.S0 + (uint)4);
                } while (c.S0 != 0);
            }
            c.RA = a.ReadU32(c.SP + (uint)28);
            c.S2 = a.ReadU32(c.SP + (uint)24);
            c.S1 = a.ReadU32(c.SP + (uint)20);
            c.S0 = a.ReadU32(c.SP + (uint)16);
            c.SP = c.SP + (uint)32;
            return;
        }
    }
}
