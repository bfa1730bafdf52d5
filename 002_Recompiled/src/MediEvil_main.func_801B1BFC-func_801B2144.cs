/*
 * Runs graphics-setup routines on a CpuContext register set and PSMemory: arguments arrive in
 * A0–A3 and in stack words from SP+16, results leave in V0, and S registers and RA are saved in a
 * stack frame and restored before return. Most routines share a state block at 0x801D0000 - 9512,
 * called B below. ResetGraph_main fills byte B+0, byte B+1 and halfwords B+4 and B+6, which
 * checkRECT_main later compares against. SetGraphDebug_main sets byte B+2, which decides whether
 * the other routines call the function pointer stored at B-4. The word at B-8 points to a table
 * whose entries at offsets 16 and 52 are called through Dispatcher.Call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled
{
    public static partial class MediEvil_main
    {
        /// <summary>
        /// Takes a mode in A1, values in A2 and A3, and three stack arguments. It packs A3, the
        /// fifth argument, a mode-scaled sixth argument and the seventh argument as four 16-bit
        /// fields at SP+16 of its own frame. It passes that record and the caller's A0 to
        /// LoadImage_main, then calls func_801B4EE0 and returns the low 16 bits of its V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B1BFC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // After all the stores through K0 in this method, the slots hold: K0+4 = At, K0+8 =
            // the entry V0, K0+12 = EPC and K0+124 = RA.
            mem.WriteU32(c.K0 + 4, c.At);
            mem.WriteU32(c.K0 + 8, c.V0);
            mem.WriteU32(c.K0 + 12, c.V1);
            mem.WriteU32(c.K0 + 124, c.RA);
            c.V1 = c.EPC;
            mem.WriteU32(c.K0 + 4, c.At);
            mem.WriteU32(c.K0 + 8, c.V0);
            c.V0 = c.Cause;
            mem.WriteU32(c.K0 + 12, c.V1);
            c.V1 = c.EPC;
            mem.WriteU32(c.K0 + 124, c.RA);
            // Opens a 48-byte frame. Because SP moves first, SP+64, +68 and +72 are the caller's
            // SP+16, +20 and +24, which are the fifth, sixth and seventh arguments.
            c.SP = c.SP - 48;
            mem.WriteU32(c.SP + 36, c.S3);
            c.S3 = mem.ReadU32(c.SP + 64);
            c.V1 = mem.ReadU32(c.SP + 68);
            c.V0 = mem.ReadU32(c.SP + 72);
            // The entry arguments are parked so they survive both calls: A0 goes to T0 until it
            // becomes LoadImage_main's A1, A1 to S0, A2 to S2 and A3 to S1.
            c.T0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 32, c.S2);
            c.S2 = c.A2;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A3;
            mem.WriteU32(c.SP + 40, c.RA);
            // Record layout at SP+16: halfword +0 = A3, +2 = fifth argument, +4 = sixth argument
            // scaled by mode, +6 = seventh argument. Each field keeps only the low 16 bits.
            mem.WriteU16(c.SP + 16, (ushort)(uint)c.S1);
            mem.WriteU16(c.SP + 22, (ushort)(uint)c.V0);
            c.V0 = 1;
            if (c.S0 == c.V0)
            {
                mem.WriteU16(c.SP + 18, (ushort)(uint)c.S3);
                // Mode 1 is a signed halving that rounds toward zero. Adding the sign bit turns -5
                // into (-5+1)>>1 = -2 rather than -3, while 7 gives 3.
                c.V0 = c.V1 >> 31;
                c.V0 = c.V1 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                mem.WriteU16(c.SP + 20, (ushort)(uint)c.V0);
                c.A0 = c.SP + 16;
            }
            else
            {
                mem.WriteU16(c.SP + 18, (ushort)(uint)c.S3);
                // This compare is signed, so negative modes also enter this branch. Only mode 0
                // writes the field; negative modes leave SP+20 unwritten, holding whatever the
                // stack had.
                c.V0 = (uint)((int)c.S0 < (int)2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A0 = c.SP + 16;
                    if (c.S0 == 0)
                    {
                        // Mode 0 is a signed division by 4 that rounds toward zero. A bias of 3 is
                        // added only to negative values, so -7 gives (-7+3)>>2 = -1 and 10 gives
                        // 2.
                        if ((int)((int)c.V1) >= 0)
                        {
                            c.V0 = c.V1;
                        }
                        else
                        {
                            c.V0 = c.V1;
                            c.V0 = c.V1 + 3;
                        }

                        c.V0 = (uint)((int)c.V0 >> 2);
                        mem.WriteU16(c.SP + 20, (ushort)(uint)c.V0);
                        c.A0 = c.SP + 16;
                    }
                }
                else
                {
                    // For modes 2 and above, only mode 2 stores the sixth argument unchanged;
                    // larger modes leave SP+20 unwritten.
                    c.V0 = 2;
                    c.A0 = c.SP + 16;
                    if (c.S0 == c.V0)
                    {
                        mem.WriteU16(c.SP + 20, (ushort)(uint)c.V1);
                        c.A0 = c.SP + 16;
                    }
                }
            }

            // LoadImage_main receives the record address in A0 and the caller's original A0 in A1.
            c.A1 = c.T0;
            c.RA = 0x801B1CE4;
            LoadImage_main(c, m);
            // The saved arguments are passed on in shifted order: the mode, A2, A3 and the fifth
            // argument.
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S1;
            c.A3 = c.S3;
            c.RA = 0x801B1CF8;
            func_801B4EE0(c, m);
            c.V0 = c.V0 & 65535;
            // Restores RA and S3 to S0 from the frame, then releases the 48 bytes.
            c.RA = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Takes the same arguments, builds the same record with the same mode scaling, and makes
        /// the same two calls as func_801B1BFC. It stores At, the entry V0, the entry V1 and RA
        /// through K0 only once, so K0+12 holds the entry V1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B1C14(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            mem.WriteU32(c.K0 + 4, c.At);
            mem.WriteU32(c.K0 + 8, c.V0);
            c.V0 = c.Cause;
            mem.WriteU32(c.K0 + 12, c.V1);
            c.V1 = c.EPC;
            mem.WriteU32(c.K0 + 124, c.RA);
            c.SP = c.SP - 48;
            mem.WriteU32(c.SP + 36, c.S3);
            c.S3 = mem.ReadU32(c.SP + 64);
            c.V1 = mem.ReadU32(c.SP + 68);
            c.V0 = mem.ReadU32(c.SP + 72);
            c.T0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 32, c.S2);
            c.S2 = c.A2;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A3;
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU16(c.SP + 16, (ushort)(uint)c.S1);
            mem.WriteU16(c.SP + 22, (ushort)(uint)c.V0);
            c.V0 = 1;
            if (c.S0 == c.V0)
            {
                mem.WriteU16(c.SP + 18, (ushort)(uint)c.S3);
                c.V0 = c.V1 >> 31;
                c.V0 = c.V1 + c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                mem.WriteU16(c.SP + 20, (ushort)(uint)c.V0);
                c.A0 = c.SP + 16;
            }
            else
            {
                mem.WriteU16(c.SP + 18, (ushort)(uint)c.S3);
                c.V0 = (uint)((int)c.S0 < (int)2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.A0 = c.SP + 16;
                    if (c.S0 == 0)
                    {
                        if ((int)((int)c.V1) >= 0)
                        {
                            c.V0 = c.V1;
                        }
                        else
                        {
                            c.V0 = c.V1;
                            c.V0 = c.V1 + 3;
                        }

                        c.V0 = (uint)((int)c.V0 >> 2);
                        mem.WriteU16(c.SP + 20, (ushort)(uint)c.V0);
                        c.A0 = c.SP + 16;
                    }
                }
                else
                {
                    c.V0 = 2;
                    c.A0 = c.SP + 16;
                    if (c.S0 == c.V0)
                    {
                        mem.WriteU16(c.SP + 20, (ushort)(uint)c.V1);
                        c.A0 = c.SP + 16;
                    }
                }
            }

            c.A1 = c.T0;
            c.RA = 0x801B1CE4;
            LoadImage_main(c, m);
            c.A0 = c.S0;
            c.A1 = c.S2;
            c.A2 = c.S1;
            c.A3 = c.S3;
            c.RA = 0x801B1CF8;
            func_801B4EE0(c, m);
            // The caller receives only the low 16 bits of func_801B4EE0's result.
            c.V0 = c.V0 & 65535;
            c.RA = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Builds a four-halfword record at SP+16 holding A1, A2, the constant 256 and 1. It passes
        /// the record and the caller's A0 to LoadImage_main, then calls func_801B4F20 with A1 and
        /// A2 and returns the low 16 bits of its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B1D18(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40;
            // A0 is copied to V0 first because A0 is reused for the record address; the copy
            // reaches LoadImage_main as A1.
            c.V0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A2;
            c.A0 = c.SP + 16;
            c.A1 = c.V0;
            c.V0 = 256;
            mem.WriteU16(c.SP + 20, (ushort)(uint)c.V0);
            c.V0 = 1;
            mem.WriteU32(c.SP + 32, c.RA);
            // Fields +0 and +2 come from A1 and A2 as saved in S0 and S1. The same registers are
            // then passed to func_801B4F20 after LoadImage_main returns.
            mem.WriteU16(c.SP + 16, (ushort)(uint)c.S0);
            mem.WriteU16(c.SP + 18, (ushort)(uint)c.S1);
            mem.WriteU16(c.SP + 22, (ushort)(uint)c.V0);
            c.RA = 0x801B1D58;
            LoadImage_main(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x801B1D64;
            func_801B4F20(c, m);
            c.V0 = c.V0 & 65535;
            c.RA = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Follows the same steps as func_801B1D18, except that the record's field +4 is 16 instead
        /// of 256.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B1D7C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40;
            c.V0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            mem.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.A2;
            c.A0 = c.SP + 16;
            c.A1 = c.V0;
            c.V0 = 16;
            mem.WriteU16(c.SP + 20, (ushort)(uint)c.V0);
            c.V0 = 1;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU16(c.SP + 16, (ushort)(uint)c.S0);
            mem.WriteU16(c.SP + 18, (ushort)(uint)c.S1);
            mem.WriteU16(c.SP + 22, (ushort)(uint)c.V0);
            c.RA = 0x801B1DBC;
            LoadImage_main(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1;
            c.RA = 0x801B1DC8;
            func_801B4F20(c, m);
            c.V0 = c.V0 & 65535;
            c.RA = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Fills a record at A0 from A1, A2, A3 and a fifth stack argument, after first calling
        /// func_801B5BE4. That call's V0 chooses the limit for the flag byte at +23. The record
        /// address is returned in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B1DE0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 24, c.S2);
            // With the 40-byte frame open, SP+56 is the caller's SP+16, which holds the fifth
            // argument.
            c.S2 = mem.ReadU32(c.SP + 56);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 28, c.S3);
            c.S3 = c.A1;
            mem.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A2;
            mem.WriteU32(c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 36, c.RA);
            c.S0 = c.A3;
            c.RA = 0x801B1E14;
            // A0–A3 still hold the caller's values here, so func_801B5BE4 receives the same
            // arguments. Copies survive the call in S1, S3, S4 and S0.
            func_801B5BE4(c, m);
            c.V1 = 1;
            // Layout written: halfwords +0 and +8 = A1, +2 and +10 = A2, +4 = A3, +6 = fifth
            // argument, +12 to +18 = 0, +20 = 10. Bytes: +22 = 1, +23 = limit flag, +24 to +27 =
            // 0.
            mem.WriteU16(c.S1 + 0, (ushort)(uint)c.S3);
            mem.WriteU16(c.S1 + 2, (ushort)(uint)c.S4);
            mem.WriteU16(c.S1 + 4, (ushort)(uint)c.S0);
            mem.WriteU16(c.S1 + 12, 0);
            mem.WriteU16(c.S1 + 14, 0);
            mem.WriteU16(c.S1 + 16, 0);
            mem.WriteU16(c.S1 + 18, 0);
            mem.WriteU8(c.S1 + 25, 0);
            mem.WriteU8(c.S1 + 26, 0);
            mem.WriteU8(c.S1 + 27, 0);
            mem.WriteU8(c.S1 + 22, (byte)c.V1);
            // The flag is 1 when the fifth argument, compared as a signed 32-bit value, is below
            // 257 (if func_801B5BE4 returned 0) or below 289 (otherwise). For example, 288 gives 0
            // in the first case and 1 in the second.
            if (c.V0 == 0)
            {
                mem.WriteU16(c.S1 + 6, (ushort)(uint)c.S2);
                c.V0 = (uint)((int)c.S2 < (int)257 ? 1 : 0);
            }
            else
            {
                mem.WriteU16(c.S1 + 6, (ushort)(uint)c.S2);
                c.V0 = (uint)((int)c.S2 < (int)289 ? 1 : 0);
            }

            mem.WriteU8(c.S1 + 23, (byte)c.V0);
            c.V0 = c.S1;
            c.V1 = 10;
            mem.WriteU16(c.V0 + 8, (ushort)(uint)c.S3);
            mem.WriteU16(c.V0 + 10, (ushort)(uint)c.S4);
            mem.WriteU16(c.V0 + 20, (ushort)(uint)c.V1);
            mem.WriteU8(c.V0 + 24, 0);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// A leaf routine that opens no frame, so SP+16 is directly the fifth argument. It writes
        /// A1, A2 and A3 at +0, +2 and +4 and the fifth argument at +6, zeroes halfwords +8 to +14
        /// and bytes +16 to +19, and returns A0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B1E94(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = mem.ReadU32(c.SP + 16);
            c.V0 = c.A0;
            mem.WriteU16(c.V0 + 0, (ushort)(uint)c.A1);
            mem.WriteU16(c.V0 + 2, (ushort)(uint)c.A2);
            mem.WriteU16(c.V0 + 4, (ushort)(uint)c.A3);
            mem.WriteU16(c.V0 + 8, 0);
            mem.WriteU16(c.V0 + 10, 0);
            mem.WriteU16(c.V0 + 12, 0);
            mem.WriteU16(c.V0 + 14, 0);
            mem.WriteU8(c.V0 + 17, 0);
            mem.WriteU8(c.V0 + 16, 0);
            mem.WriteU8(c.V0 + 19, 0);
            mem.WriteU8(c.V0 + 18, 0);
            mem.WriteU16(c.V0 + 6, (ushort)(uint)c.V1);
        }

        /// <summary>
        /// The low three bits of A0 choose the work. Values 0 and 3 run the setup call and the
        /// reset sequence; 5 runs only the reset sequence. Values 1, 2, 4, 6 and 7 call through B-4
        /// when byte B+2 is at least 2, then call table entry 52 with A0 = 1. The reset path
        /// returns the byte stored at B+0; the other path returns whatever the table call leaves in
        /// V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ResetGraph_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            // Only bits 0–2 select the case. The full A0 is kept in S1 and passed on to
            // func_801B45D0 or to the call through B-4.
            c.V1 = c.S1 & 7;
            c.V0 = 3;
            mem.WriteU32(c.SP + 24, c.RA);
            bool initialize;
            bool reset;
            if (c.V1 == c.V0)
            {
                mem.WriteU32(c.SP + 16, c.S0);
                initialize = true;
                reset = true;
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.S0);
                // V1 is 0 to 7 here, so this signed test separates 4–7 (where only 5 resets) from
                // 0–2 (where only 0 initializes). Initialize is never set without reset.
                c.V0 = (uint)((int)c.V1 < (int)4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 5;
                    initialize = false;
                    reset = c.V1 == c.V0;
                }
                else
                {
                    c.V0 = 5;
                    initialize = c.V1 == 0;
                    reset = initialize;
                }
            }

            if (initialize)
            {
                // These are the three addresses passed to func_801B5F90. The third is the state
                // block B that the reset sequence works on next.
                c.A0 = 0x801C0000;
                c.A0 = c.A0 - 80;
                c.A1 = 0x801D0000;
                c.A1 = c.A1 - 9584;
                c.A2 = 0x801D0000;
                c.A2 = c.A2 - 9512;
                c.RA = 0x801B1F38;
                func_801B5F90(c, m);
            }

            if (reset)
            {
                // S0 holds B for the rest of the reset. The first func_801B4EB4 call receives B, 0
                // and 128.
                c.S0 = 0x801D0000;
                c.S0 = c.S0 - 9512;
                c.A0 = c.S0;
                c.A1 = 0;
                c.A2 = 128;
                c.RA = 0x801B1F50;
                func_801B4EB4(c, m);
                c.RA = 0x801B1F58;
                func_801B5150(c, m);
                c.V0 = 0xFF0000;
                // Keeps only the low 24 bits of the table pointer at B-8 as func_801B5C20's
                // argument; for example, 0x80012345 becomes 0x00012345.
                c.A0 = 0x801D0000;
                c.A0 = mem.ReadU32(c.A0 - 9520);
                c.V0 = c.V0 | 65535;
                c.A0 = c.A0 & c.V0;
                c.RA = 0x801B1F70;
                func_801B5C20(c, m);
                c.A0 = c.S1;
                c.RA = 0x801B1F78;
                func_801B45D0(c, m);
                // The low byte of func_801B45D0's result goes to B+0, and B+1 is set to 1. That
                // byte times 4 indexes two tables of 4-byte entries at B+128 and B+140, and their
                // first halfwords land in B+4 and B+6. For example, byte 1 reads B+132 and B+144.
                c.A0 = c.S0 + 16;
                mem.WriteU8(c.S0 + 0, (byte)c.V0);
                c.V0 = mem.ReadU8(c.S0 + 0);
                c.V1 = 1;
                mem.WriteU8(c.S0 + 1, (byte)c.V1);
                c.V0 = c.V0 << 2;
                c.V1 = 0x801D0000;
                c.V1 = c.V1 + c.V0;
                c.V1 = mem.ReadU16(c.V1 - 9384);
                c.V0 = mem.ReadU8(c.S0 + 0);
                c.A1 = 0xFFFFFFFF;
                c.V0 = c.V0 << 2;
                mem.WriteU16(c.S0 + 4, (ushort)(uint)c.V1);
                c.At = 0x801D0000;
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU16(c.At - 9372);
                // The next two func_801B4EB4 calls both pass 0xFFFFFFFF, with start and third
                // argument B+16 and 92, then B+108 and 20. Note that 16 + 92 = 108, and 108 + 20 =
                // 128, the third argument of the first call.
                c.A2 = 92;
                mem.WriteU16(c.S0 + 6, (ushort)(uint)c.V0);
                c.RA = 0x801B1FC4;
                func_801B4EB4(c, m);
                c.A0 = c.S0 + 108;
                c.A1 = 0xFFFFFFFF;
                c.A2 = 20;
                c.RA = 0x801B1FD4;
                func_801B4EB4(c, m);
                // Returns the byte written at B+0, read back as an unsigned byte.
                c.V0 = mem.ReadU8(c.S0 + 0);
            }
            else
            {
                // If byte B+2 (the value SetGraphDebug_main stores) is 2 or more, the pointer at
                // B-4 is called with an address in the 0x801C0000 area and the full argument.
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU8(c.V0 - 9510);
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = 0x801C0000;
                    c.A0 = c.A0 - 48;
                    c.V0 = 0x801D0000;
                    c.V0 = mem.ReadU32(c.V0 - 9516);
                    c.A1 = c.S1;
                    c.RA = 0x801B2014;
                    Dispatcher.Call(c, m, c.V0);
                }

                // Calls the entry at offset 52 of the table whose address is stored at B-8, with
                // A0 = 1; its V0 becomes this path's result.
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9520);
                c.V0 = mem.ReadU32(c.V0 + 52);
                c.A0 = 1;
                c.RA = 0x801B2030;
                Dispatcher.Call(c, m, c.V0);
            }

            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Stores the low byte of A0 into B+2 and returns the previous byte. When the new value is
        /// nonzero, it also calls the pointer at B-4 with the new value, byte B+0 and byte B+3 as
        /// A1–A3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetGraphDebug_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 9510;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            // The old value is read before the store so it can be returned. For example, old 0 and
            // new 2 returns 0 and leaves 2 at B+2.
            c.S0 = mem.ReadU8(c.V1 + 0);
            mem.WriteU8(c.V1 + 0, (byte)c.A0);
            c.A0 = c.A0 & 255;
            // The test is made after masking, so an argument of 0x100 counts as zero: it skips the
            // call but still stores 0.
            if (c.A0 == 0)
            {
                c.V0 = c.S0;
            }
            else
            {
                c.V0 = c.S0;
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9516);
                c.A1 = mem.ReadU8(c.V1 + 0);
                c.A2 = mem.ReadU8(c.V1 - 2);
                c.A3 = mem.ReadU8(c.V1 + 1);
                c.A0 = 0x801C0000;
                c.A0 = c.A0 - 28;
                c.RA = 0x801B208C;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = c.S0;
            }

            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Sets byte B+1 from A0 and returns its previous value; with S1 = B+1, S1+1 is byte B+2.
        /// If byte B+2 is 2 or more, the pointer at B-4 is called with the argument first. If the
        /// argument differs from the stored byte, table entry 52 is called with 1, the new byte is
        /// written, and then func_801B51B0 runs with 2 and 0. An equal argument changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetGraphQueue(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x801D0000;
            c.S1 = c.S1 - 9511;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            c.V0 = mem.ReadU8(c.S1 + 1);
            c.S2 = mem.ReadU8(c.S1 + 0);
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S0 = c.A0;
            }
            else
            {
                c.S0 = c.A0;
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 16;
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9516);
                c.A1 = c.S0;
                c.RA = 0x801B20EC;
                Dispatcher.Call(c, m, c.V0);
            }

            // The full 32-bit argument is compared with a byte. So 0x101 against a stored 1 counts
            // as unequal, runs both calls and stores 1 again.
            c.V0 = mem.ReadU8(c.S1 + 0);
            if (c.S0 == c.V0)
            {
                c.V0 = c.S2;
            }
            else
            {
                c.V0 = c.S2;
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9520);
                c.V0 = mem.ReadU32(c.V0 + 52);
                c.A0 = 1;
                c.RA = 0x801B2118;
                Dispatcher.Call(c, m, c.V0);
                // The store to B+1 happens after the table call and before func_801B51B0. Only
                // func_801B51B0 runs with the new value already in memory.
                c.A0 = 2;
                c.A1 = 0;
                mem.WriteU8(c.S1 + 0, (byte)c.S0);
                c.RA = 0x801B2128;
                func_801B51B0(c, m);
                c.V0 = c.S2;
            }

            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Returns byte B+2, the value SetGraphDebug_main stores, in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801B2144(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU8(c.V0 - 9510);
        }

        /// <summary>
        /// Swaps A0 into the word at B+12 (S0 = B+2, plus 0xA) and returns the word it replaces. If
        /// byte B+2 is 2 or more, the pointer at B-4 is first called with the new value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSyncCallback(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x801D0000;
            c.S0 = c.S0 - 9510;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            c.V0 = mem.ReadU8(c.S0 + 0);
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S1 = c.A0;
            }
            else
            {
                c.S1 = c.A0;
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9516);
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 36;
                c.A1 = c.S1;
                c.RA = 0x801B2198;
                Dispatcher.Call(c, m, c.V0);
            }

            // The read comes before the write, so the caller receives the previous word, not the
            // one just passed in.
            c.V0 = mem.ReadU32(c.S0 + 0xA);
            mem.WriteU32(c.S0 + 0xA, c.S1);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Calls through B-4 with A0 when byte B+2 is 2 or more, then calls table entry 16 (table
        /// address at B-8). A zero argument also calls func_801B4EB4 with B+108, 0xFFFFFFFF and 20,
        /// the same arguments ResetGraph_main uses for that range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetDispMask_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x801D0000;
            c.S1 = c.S1 - 9510;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU8(c.S1 + 0);
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S0 = c.A0;
            }
            else
            {
                c.S0 = c.A0;
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 64;
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9516);
                c.A1 = c.S0;
                c.RA = 0x801B21FC;
                Dispatcher.Call(c, m, c.V0);
            }

            // S1 + 106 equals B+108. A0 is set on both paths, but only a zero argument makes the
            // call.
            if (c.S0 != 0)
            {
                c.A0 = c.S1 + 106;
            }
            else
            {
                c.A0 = c.S1 + 106;
                c.A1 = 0xFFFFFFFF;
                c.A2 = 20;
                c.RA = 0x801B2210;
                func_801B4EB4(c, m);
            }

            c.A0 = 0x3000000;
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 - 9520);
            // The net word passed to the table call is 0x03000001 for a zero argument and
            // 0x03000000 for any other; for example, A0 = 1 gives 0x03000000.
            if (c.S0 == 0)
            {
                c.A0 = c.A0 | 1;
            }
            else
            {
                c.A0 = c.A0 | 1;
                c.A0 = 0x3000000;
            }

            c.V0 = mem.ReadU32(c.V0 + 16);
            c.RA = 0x801B2238;
            Dispatcher.Call(c, m, c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }
        
        /// <summary>
        /// Forwards the same context and memory unchanged to LibGpu.DrawSync.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawSync_main(CpuContext c, IMemory m)
        {
            LibGpu.DrawSync(c, m);
        }

        /// <summary>
        /// Checks the four signed 16-bit fields of the record at A1 against halfwords B+4 and B+6,
        /// which ResetGraph_main set, depending on byte B+2. At 1 it calls out only for records
        /// that do not fit; at 2 it calls out for every record; at any other value it does nothing.
        /// A call-out invokes the pointer at B-4 twice: first with an address and the original A0,
        /// then with the four fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void checkRECT_main(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32;
            // The caller's A0 is kept in T0 because A0 is reused for B+2 and then for an address
            // in the 0x801C0000 area; T0 becomes the first call-out's A1.
            c.T0 = c.A0;
            mem.WriteU32(c.SP + 24, c.S0);
            c.A0 = 0x801D0000;
            c.A0 = c.A0 - 9510;
            mem.WriteU32(c.SP + 28, c.RA);
            c.V1 = mem.ReadU8(c.A0 + 0);
            c.V0 = 1;
            bool report;
            if (c.V1 == c.V0)
            {
                c.S0 = c.A1;
                // Naming the fields f0, f2, f4 and f6 by offset, a record fits when: B+4 is at
                // least f4 and at least f0 + f4; B+6 is at least f2 and at least f2 + f6; f4 and
                // f6 are positive; f0 and f2 are non-negative. Any failed step leaves inside
                // false.
                bool inside = false;
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 4);
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 2);
                c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A3 = (uint)(short)mem.ReadU16(c.S0 + 0);
                    c.V0 = c.A1 + c.A3;
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 2);
                        c.A0 = (uint)(short)mem.ReadU16(c.A0 + 4);
                        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.A2 = (uint)(short)mem.ReadU16(c.S0 + 6);
                            c.V0 = c.V1 + c.A2;
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                            // Example: with B+4 = 1024 and B+6 = 512, fields 0, 0, 320, 240 fit.
                            // Fields 800, 0, 320, 240 fail because 800 + 320 = 1120 exceeds 1024.
                            inside = c.V0 == 0 && (int)c.A1 > 0 && (int)c.A3 >= 0 && (int)c.V1 >= 0 && (int)c.A2 > 0;
                        }
                    }
                }

                report = !inside;
                if (report)
                {
                    c.A0 = 0x801C0000;
                    c.A0 = c.A0 + 104;
                }
            }
            else
            {
                // At value 2 every call produces a call-out, using a different 0x801C0000-area
                // address. Values 0 and 3 and above produce none.
                c.S0 = c.A1;
                c.V0 = 2;
                report = c.V1 == c.V0;
                if (report)
                {
                    c.A0 = 0x801C0000;
                    c.A0 = c.A0 + 136;
                }
            }

            if (report)
            {
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9516);
                c.A1 = c.T0;
                c.RA = 0x801B2398;
                Dispatcher.Call(c, m, c.V0);
                // The second call passes fields +0, +2 and +4 in A1–A3 and field +6 in the
                // outgoing SP+16 slot, each sign-extended from 16 bits.
                c.A1 = (uint)(short)mem.ReadU16(c.S0 + 0);
                c.A2 = (uint)(short)mem.ReadU16(c.S0 + 2);
                c.A3 = (uint)(short)mem.ReadU16(c.S0 + 4);
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 6);
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 9516);
                c.A0 = 0x801C0000;
                c.A0 = c.A0 + 116;
                mem.WriteU32(c.SP + 16, c.V1);
                c.RA = 0x801B23C0;
                Dispatcher.Call(c, m, c.V0);
            }

            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }
    }
}
