/*
 * Seven routines act on emulated CPU state c and memory m, passing arguments and results in
 * registers (A0, A1, V0) and reaching shared globals at fixed addresses near 2148466688.
 * func_800C0078 and func_800C049C drive a structure whose address is stored at 2148466688-12032:
 * they write its 16-bit fields, write bytes at its offset 0 and busy-wait on status bits, calling
 * Interrupts.Poll on each pass, and many of those waits end when func_800C3748 returns nonzero.
 * func_800C03AC steps a counter at 2148466688-12064 through a table of handlers and reports
 * failures through a function pointer at 2148466688-12132. func_800C0014, func_800C0018,
 * func_800C0030 and func_800C0400 push no frame of their own; they run on registers and a stack
 * frame set up earlier, and the last three repeat later parts of func_800C0014 or func_800C03AC.
 * Indirect calls go through Dispatcher.Call to function addresses loaded from memory, with RA set
 * first to the address the callee returns to.
 */
#pragma warning disable CS0219
#pragma warning disable CS0103
#pragma warning disable CS8625
#pragma warning disable CS0169
#nullable disable
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C0014(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            // The memory object is cast to PSMemory for its typed reads and writes; the cast needs
            // m to be a PSMemory.
            PSMemory @at = (PSMemory)m;
            // A0 becomes the word stored at 2148466688-12080 and V0 the word at 2148466688-12128;
            // V0 is then the address Dispatcher.Call runs, so the first call receives that stored
            // word as its argument.
            c.A0 = (uint)(2148466688);
            c.A0 = (uint)@at.ReadU32(c.A0 - 12080);
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12128);
            // RA holds the address execution resumes at after the call, so it is set before each
            // Dispatcher.Call.
            c.RA = 2148270128;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = (uint)(2148466688);
            c.A0 = (uint)@at.ReadU32(c.A0 - 12080);
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12128);
            // The second call goes to the same stored function pointer, reloaded after the first
            // call, with the argument moved 240 bytes past the stored word.
            c.A0 = c.A0 + 240;
            c.RA = 2148270156;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            // Clears the two words at 2148466688+32696 and +32700, then sets the word at
            // 2148466688-12076 to 1.
            c.V0 = (uint)(2148466688);
            c.V0 = c.V0 + 32696;
            @at.WriteU32(c.V0 + 4, (uint)0);
            @at.WriteU32(c.V0 + 0, (uint)0);
            c.V0 = 1;
            c.At = (uint)(2148466688);
            @at.WriteU32(c.At - 12076, (uint)c.V0);
            // No frame is pushed here: SP must already point at a 24-byte frame holding saved S0
            // at +16 and RA at +20, which this restores and pops.
            c.RA = (uint)@at.ReadU32(c.SP + 20);
            c.S0 = (uint)@at.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C0018(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory @at = (PSMemory)m;
            // A0 must already hold the base that the word is read relative to; with 2148466688
            // this is the same first call func_800C0014 makes. It returns right after that call,
            // without the later steps.
            c.A0 = (uint)@at.ReadU32(c.A0 - 12080);
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12128);
            c.RA = 2148270128;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C0030(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory @at = (PSMemory)m;
            c.A0 = (uint)(2148466688);
            c.A0 = (uint)@at.ReadU32(c.A0 - 12080);
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12128);
            c.A0 = c.A0 + 240;
            c.RA = 2148270156;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.V0 = (uint)(2148466688);
            c.V0 = c.V0 + 32696;
            @at.WriteU32(c.V0 + 4, (uint)0);
            @at.WriteU32(c.V0 + 0, (uint)0);
            c.V0 = 1;
            c.At = (uint)(2148466688);
            @at.WriteU32(c.At - 12076, (uint)c.V0);
            // Relies on the same frame layout as func_800C0014, with saved S0 at SP+16 and RA at
            // SP+20.
            c.RA = (uint)@at.ReadU32(c.SP + 20);
            c.S0 = (uint)@at.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C0078(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory @at = (PSMemory)m;
            // Pushes a 32-byte frame saving S0, S1 and RA. S0 keeps the incoming A0 structure
            // pointer for the whole routine, because A0 is reused as the argument of every call
            // below.
            c.SP = c.SP - 32;
            @at.WriteU32(c.SP + 16, (uint)c.S0);
            c.S0 = c.A0;
            c.V1 = (uint)(2148466688);
            c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
            c.V0 = 64;
            @at.WriteU32(c.SP + 24, (uint)c.RA);
            @at.WriteU32(c.SP + 20, (uint)c.S1);
            // Writes 64 and then 0 to the 16-bit field at offset 10 of the structure whose address
            // is the word at 2148466688-12032, then 13 to offset 8 and 136 to offset 14.
            @at.WriteU16(c.V1 + 10, (ushort)c.V0);
            c.V0 = 13;
            @at.WriteU16(c.V1 + 10, (ushort)0);
            @at.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.V0 = 136;
            @at.WriteU16(c.V1 + 14, (ushort)c.V0);
            // The argument to func_800C3728 is 80 when the byte at S0+232 is 8, and 145 otherwise.
            c.V1 = @at.ReadU8(c.S0 + 232);
            c.V0 = 8;
            if (c.V1 != c.V0) {
                c.A0 = 145;
            } else {
                c.A0 = 145;
                c.A0 = 80;
            }
            c.RA = 2148270284;
            func_800C3728(c, m);
            // The word at 2148466688-12068 chooses the value written to offset 10 (4099 when it is
            // 0, 12291 otherwise). It also chooses the entry of the word table at 2148466688-12044
            // used below; index 1, for example, reads the word at 2148466688-12040.
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12068);
            c.A0 = (uint)(2148466688);
            c.A0 = (uint)@at.ReadU32(c.A0 - 12032);
            if (c.V0 == 0) {
                c.V1 = 4099;
            } else {
                c.V1 = 4099;
                c.V1 = 12291;
            }
            c.V0 = c.V0 << 2;
            @at.WriteU16(c.A0 + 10, (ushort)c.V1);
            c.At = (uint)(2148466688);
            c.At = c.At + c.V0;
            c.V0 = (uint)@at.ReadU32(c.At - 12044);
            c.V1 = (uint)(2148466688);
            // A negative table entry skips all the counter work, and a positive one is counted
            // down to zero.
            if ((int)c.V0 < 0) {
                c.V1 = c.V1 - 12044;
            } else {
                c.V1 = c.V1 - 12044;
                if ((int)c.V0 > 0) {
                    c.S1 = c.V1;
                    // Each pass re-reads the index, decrements the entry and calls the pointer at
                    // 2148466688-12100. The argument is the word at S0+12 plus 240 times the new
                    // count, computed as ((n<<4)-n)<<4. Starting from 2, the calls get S0[12]+240
                    // and then S0[12]+0, and the loop stops once the entry is no longer positive.
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V1 = (uint)(2148466688);
                        c.V1 = (uint)@at.ReadU32(c.V1 - 12068);
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.S1;
                        c.V0 = (uint)@at.ReadU32(c.V1 + 0);
                        c.V0 = c.V0 - 1;
                        c.A0 = c.V0 << 4;
                        c.A0 = c.A0 - c.V0;
                        c.A0 = c.A0 << 4;
                        @at.WriteU32(c.V1 + 0, (uint)c.V0);
                        c.V0 = (uint)@at.ReadU32(c.S0 + 12);
                        c.V1 = (uint)(2148466688);
                        c.V1 = (uint)@at.ReadU32(c.V1 - 12100);
                        c.A0 = c.V0 + c.A0;
                        c.RA = 2148270428;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                        c.V0 = (uint)(2148466688);
                        c.V0 = (uint)@at.ReadU32(c.V0 - 12068);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S1;
                        c.V0 = (uint)@at.ReadU32(c.V0 + 0);
                    } while ((int)c.V0 > 0);
                }
                c.V0 = (uint)(2148466688);
                c.V0 = (uint)@at.ReadU32(c.V0 - 12068);
                c.V1 = (uint)(2148466688);
                c.V1 = c.V1 - 12044;
                c.V0 = c.V0 << 2;
                c.A1 = c.V0 + c.V1;
                c.V0 = (uint)@at.ReadU32(c.A1 + 0);
                // A zero entry is set to -1, so later calls take the negative path and skip this
                // block. Then the pointers at 2148466688-12100 and 2148466688-12096 are each
                // called with S0.
                if (c.V0 != 0) {
                    c.V1 = 4294967295;
                } else {
                    c.V1 = 4294967295;
                    c.A0 = c.S0;
                    c.V0 = (uint)(2148466688);
                    c.V0 = (uint)@at.ReadU32(c.V0 - 12100);
                    @at.WriteU32(c.A1 + 0, (uint)c.V1);
                    c.RA = 2148270528;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.V0 = (uint)(2148466688);
                    c.V0 = (uint)@at.ReadU32(c.V0 - 12096);
                    c.A0 = c.S0;
                    c.RA = 2148270548;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                }
            }
            // Bit 512 of the 16-bit field at offset 4 chooses the path. If it is clear, the
            // routine goes straight to the result computed from S0; if it is set, bit 16 is ORed
            // into offset 10 and bit 512 is read again.
            c.V1 = (uint)(2148466688);
            c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
            c.V0 = (uint)@at.ReadU16(c.V1 + 4);
            c.V0 = c.V0 & 512;
            if (c.V0 != 0) {
                c.V0 = (uint)@at.ReadU16(c.V1 + 10);
                c.V0 = c.V0 | 16;
                @at.WriteU16(c.V1 + 10, (ushort)c.V0);
                c.V0 = (uint)@at.ReadU16(c.V1 + 4);
                c.V0 = c.V0 & 512;
                // If bit 512 has cleared after that write, -129 (every bit but 128) is stored in
                // the word pointed to by 2148466688-12036, and the routine falls through to the
                // S0-based result.
                if (c.V0 == 0) {
                    c.V0 = 4294967167;
                } else {
                    c.V0 = 4294967167;
                    // While bit 512 stays set, the routine first repeats func_800C3748 until it
                    // returns nonzero. It then runs three rounds, each writing a byte to offset 0
                    // (1, then 66, then 1) and calling func_800C3728 and func_800C0924.
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.RA = 2148270624;
                        func_800C3748(c, m);
                        if (c.V0 != 0) break;
                        c.A0 = 100;
                    }
                    c.A0 = 100;
                    c.V1 = (uint)(2148466688);
                    c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
                    c.V0 = 1;
                    @at.WriteU8(c.V1 + 0, (byte)c.V0);
                    c.RA = 2148270652;
                    func_800C3728(c, m);
                    c.RA = 2148270660;
                    func_800C0924(c, m);
                    // A zero result from func_800C0924 ends the routine at once with result 0.
                    // Otherwise func_800C09B4 runs, and the byte at offset 0 is read back before
                    // func_800C3728 is called with 430.
                    if (c.V0 == 0) {
                        c.V0 = 0;
                        goto L4;
                    }
                    c.V0 = 0;
                    c.RA = 2148270676;
                    func_800C09B4(c, m);
                    c.V0 = (uint)(2148466688);
                    c.V0 = (uint)@at.ReadU32(c.V0 - 12032);
                    c.A0 = 430;
                    c.V0 = (uint)@at.ReadU8(c.V0 + 0);
                    c.RA = 2148270700;
                    func_800C3728(c, m);
                    // Waits for bit 128 of the word pointed to by 2148466688-12036. If
                    // func_800C3748 returns nonzero first, the routine stops with result 0.
                    while (true) {
                        c.V0 = (uint)(2148466688);
                        c.V0 = (uint)@at.ReadU32(c.V0 - 12036);
                        c.V0 = (uint)@at.ReadU32(c.V0 + 0);
                        c.V0 = c.V0 & 128;
                        if (c.V0 != 0) break;
                        c.A0 = 60;
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.RA = 2148270716;
                        func_800C3748(c, m);
                        if (c.V0 != 0) {
                            c.V0 = 0;
                            goto L4;
                        }
                        c.V0 = 0;
                    }
                    // Second round: writes 66 to offset 0, then makes the same calls and the same
                    // wait as the first round.
                    c.A0 = 60;
                    c.V1 = (uint)(2148466688);
                    c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
                    c.V0 = 66;
                    @at.WriteU8(c.V1 + 0, (byte)c.V0);
                    c.RA = 2148270776;
                    func_800C3728(c, m);
                    c.RA = 2148270784;
                    func_800C0924(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 0;
                        goto L4;
                    }
                    c.V0 = 0;
                    c.RA = 2148270800;
                    func_800C09B4(c, m);
                    c.V0 = (uint)(2148466688);
                    c.V0 = (uint)@at.ReadU32(c.V0 - 12032);
                    c.A0 = 430;
                    c.V0 = (uint)@at.ReadU8(c.V0 + 0);
                    c.RA = 2148270824;
                    func_800C3728(c, m);
                    while (true) {
                        c.V0 = (uint)(2148466688);
                        c.V0 = (uint)@at.ReadU32(c.V0 - 12036);
                        c.V0 = (uint)@at.ReadU32(c.V0 + 0);
                        c.V0 = c.V0 & 128;
                        if (c.V0 != 0) break;
                        c.A0 = 60;
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.RA = 2148270840;
                        func_800C3748(c, m);
                        if (c.V0 != 0) {
                            c.V0 = 0;
                            goto L4;
                        }
                        c.V0 = 0;
                    }
                    // Third round writes 1 again. After it the result is 0 whatever func_800C0924
                    // returned, so every path through this sequence returns 0.
                    c.A0 = 60;
                    c.V1 = (uint)(2148466688);
                    c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
                    c.V0 = 1;
                    @at.WriteU8(c.V1 + 0, (byte)c.V0);
                    c.RA = 2148270900;
                    func_800C3728(c, m);
                    c.RA = 2148270908;
                    func_800C0924(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 0;
                        goto L4;
                    }
                    c.V0 = 0;
                    c.RA = 2148270924;
                    func_800C09B4(c, m);
                    c.V1 = (uint)(2148466688);
                    c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
                    c.V0 = 0;
                    c.V1 = (uint)@at.ReadU8(c.V1 + 0);
                    goto L4;
                }
                c.V1 = (uint)(2148466688);
                c.V1 = (uint)@at.ReadU32(c.V1 - 12036);
                @at.WriteU32(c.V1 + 0, (uint)c.V0);
            }
            // The result in V0 is 1 when the byte at S0+80 is 0, or when that byte is nonzero and
            // the byte at S0+55 is 0. It is 0 only when both bytes are nonzero.
            c.V0 = (uint)@at.ReadU8(c.S0 + 80);
            if (c.V0 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V1 = (uint)@at.ReadU8(c.S0 + 55);
                if (c.V1 != 0) {
                    c.V0 = 0;
                } else {
                    c.V0 = 0;
                    c.V0 = 1;
                }
            }
        // The common exit restores S1, S0 and RA and pops the 32-byte frame.
        L4:
            c.RA = (uint)@at.ReadU32(c.SP + 24);
            c.S1 = (uint)@at.ReadU32(c.SP + 20);
            c.S0 = (uint)@at.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C03AC(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory @at = (PSMemory)m;
            c.SP = c.SP - 24;
            @at.WriteU32(c.SP + 16, (uint)c.S0);
            c.S0 = c.A0;
            // The word at 2148466688-12064 is a step counter. Its value picks a handler from the
            // word table at 2148466688-11120, and it is incremented before the handler runs, so a
            // counter of 2 calls the entry at 2148466688-11112 and leaves 3 behind.
            c.A1 = (uint)(2148466688);
            c.A1 = c.A1 - 12064;
            @at.WriteU32(c.SP + 20, (uint)c.RA);
            c.V1 = (uint)@at.ReadU32(c.A1 + 0);
            c.V0 = c.V1 << 2;
            c.At = (uint)(2148466688);
            c.At = c.At + c.V0;
            c.V0 = (uint)@at.ReadU32(c.At - 11120);
            c.V1 = c.V1 + 1;
            @at.WriteU32(c.A1 + 0, (uint)c.V1);
            c.RA = 2148271080;
            // The handler receives S0 (the incoming A0) and returns a signed status in V0.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            c.A0 = c.V0;
            // A negative status is passed as the argument to the function pointer at
            // 2148466688-12132, and the counter stays incremented.
            if ((int)c.A0 >= 0) {
                c.V1 = (uint)(2148466688);
                c.V1 = (uint)@at.ReadU32(c.V1 - 12064);
                // A counter of 0 here skips the extra check. At 3, the check runs only when the
                // first byte of the buffer at S0+60 is not 128; at any other nonzero value it
                // always runs.
                if (c.V1 == 0) {
                    c.V0 = 3;
                } else {
                    c.V0 = 3;
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)@at.ReadU32(c.S0 + 60);
                        c.V1 = (uint)@at.ReadU8(c.V0 + 0);
                        c.V0 = 128;
                    }
                    if (c.V1 != c.V0) {
                        // The check calls func_800C3728 with 60 and then func_800C0924. When
                        // func_800C0924 returns 0, the pointer at 2148466688-12132 is called with
                        // -3.
                        c.A0 = 60;
                        c.RA = 2148271152;
                        func_800C3728(c, m);
                        c.RA = 2148271160;
                        func_800C0924(c, m);
                        if (c.V0 == 0) {
                            c.V0 = (uint)(2148466688);
                            c.V0 = (uint)@at.ReadU32(c.V0 - 12132);
                            c.A0 = 4294967293;
                            c.RA = 2148271188;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        }
                    }
                    c.V1 = (uint)(2148466688);
                    c.V1 = (uint)@at.ReadU32(c.V1 - 12064);
                }
                // V0 returns the counter minus one either way, but that value is stored back only
                // when the counter is 5 or more. A counter of 5 is stepped back to 4, so the next
                // call runs handler 4 again.
                c.V0 = (int)c.V1 < 5 ? 1u : 0u;
                if (c.V0 != 0) {
                    c.V0 = c.V1 - 1;
                } else {
                    c.V0 = c.V1 - 1;
                    c.At = (uint)(2148466688);
                    @at.WriteU32(c.At - 12064, (uint)c.V0);
                }
            } else {
                c.V0 = (uint)(2148466688);
                c.V0 = (uint)@at.ReadU32(c.V0 - 12132);
                c.RA = 2148271244;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            c.RA = (uint)@at.ReadU32(c.SP + 20);
            c.S0 = (uint)@at.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C0400(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory @at = (PSMemory)m;
            if (c.V1 == 0) {
                c.V0 = 3;
            } else {
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)@at.ReadU32(c.S0 + 60);
                    c.V1 = (uint)@at.ReadU8(c.V0 + 0);
                    c.V0 = 128;
                }
                if (c.V1 != c.V0) {
                    c.A0 = 60;
                    c.RA = 2148271152;
                    func_800C3728(c, m);
                    c.RA = 2148271160;
                    func_800C0924(c, m);
                    if (c.V0 == 0) {
                        c.V0 = (uint)(2148466688);
                        c.V0 = (uint)@at.ReadU32(c.V0 - 12132);
                        c.A0 = 4294967293;
                        c.RA = 2148271188;
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    }
                }
                c.V1 = (uint)(2148466688);
                c.V1 = (uint)@at.ReadU32(c.V1 - 12064);
            }
            // Returns counter-1 in V0 and stores it back only for counters of 5 or more, as
            // func_800C03AC does.
            c.V0 = (int)c.V1 < 5 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 - 1;
            } else {
                c.V0 = c.V1 - 1;
                c.At = (uint)(2148466688);
                @at.WriteU32(c.At - 12064, (uint)c.V0);
            }
            c.RA = (uint)@at.ReadU32(c.SP + 20);
            c.S0 = (uint)@at.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800C049C(ZalriVel.Runtime.Context.CpuContext c, IMemory m) {
            PSMemory @at = (PSMemory)m;
            // Pushes a 40-byte frame saving S0 to S3 and RA. S0 keeps the structure pointer from
            // A0 and S3 the value from A1, whose sign picks one of two modes.
            c.SP = c.SP - 40;
            @at.WriteU32(c.SP + 16, (uint)c.S0);
            c.S0 = c.A0;
            @at.WriteU32(c.SP + 28, (uint)c.S3);
            c.S3 = c.A1;
            @at.WriteU32(c.SP + 32, (uint)c.RA);
            @at.WriteU32(c.SP + 24, (uint)c.S2);
            // For a negative A1, the byte at offset 0 of the shared structure is read first. Then
            // the index byte S0+68 is set to 255, the count byte S0+69 to 1, and the complement of
            // A1 goes into the first byte of the buffer at S0+64; A1 = -2, for example, stores 1.
            if ((int)c.S3 >= 0) {
                @at.WriteU32(c.SP + 20, (uint)c.S1);
            } else {
                @at.WriteU32(c.SP + 20, (uint)c.S1);
                c.V0 = (uint)(2148466688);
                c.V0 = (uint)@at.ReadU32(c.V0 - 12032);
                c.V1 = (uint)@at.ReadU32(c.S0 + 64);
                c.A0 = (uint)@at.ReadU8(c.V0 + 0);
                c.V0 = 255;
                @at.WriteU8(c.S0 + 68, (byte)c.V0);
                c.V0 = 1;
                @at.WriteU8(c.S0 + 69, (byte)c.V0);
                c.V0 = ~(0 | c.S3);
                @at.WriteU8(c.V1 + 0, (byte)c.V0);
                c.V1 = (uint)(2148466688);
                c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
                c.V0 = (uint)@at.ReadU16(c.V1 + 4);
                c.V0 = c.V0 & 1;
                // Waits for bit 1 of the 16-bit field at offset 4, then until func_800C3748
                // returns nonzero. It then writes the same complement to offset 0 and returns the
                // byte read at the start.
                if (c.V0 != 0) {
                    c.S2 = c.A0 & 255;
                } else {
                    c.S2 = c.A0 & 255;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = (uint)@at.ReadU16(c.V1 + 4);
                        c.V0 = c.V0 & 1;
                    } while (c.V0 == 0);
                }
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2148271396;
                    func_800C3748(c, m);
                    if (c.V0 != 0) break;
                    c.V0 = ~(0 | c.S3);
                }
                c.V0 = ~(0 | c.S3);
                c.V1 = (uint)(2148466688);
                c.V1 = (uint)@at.ReadU32(c.V1 - 12032);
                @at.WriteU8(c.V1 + 0, (byte)c.V0);
                c.V0 = c.S2;
                goto L1;
            }
            // For a non-negative A1, S1 is the value later written to offset 14. It is 34 when the
            // first byte at *(S0+60), shifted right by 4, is 8 and the index at S0+68 is 9 or
            // more, and 136 otherwise; a first byte of 130 with index 9 gives 34.
            c.V0 = (uint)@at.ReadU32(c.S0 + 60);
            c.V0 = (uint)@at.ReadU8(c.V0 + 0);
            c.V1 = 8;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (c.V0 != c.V1) {
                c.S1 = 136;
            } else {
                c.S1 = 136;
                c.V0 = (uint)@at.ReadU8(c.S0 + 68);
                c.V0 = c.V0 < 9 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.S1 = 34;
                }
            }
            // Reads a 16-bit value from the fixed address 528482304|4384 and stores 430 at
            // 2148532224-32504 and that value at 2148532224-32500.
            c.V0 = 528482304;
            c.V0 = c.V0 | 4384;
            c.A1 = (uint)(2148466688);
            c.A1 = (uint)@at.ReadU32(c.A1 - 12032);
            c.A0 = (uint)@at.ReadU16(c.V0 + 0);
            c.V1 = (uint)@at.ReadU16(c.A1 + 4);
            c.V0 = 430;
            c.At = (uint)(2148532224);
            @at.WriteU32(c.At - 32504, (uint)c.V0);
            c.At = (uint)(2148532224);
            @at.WriteU32(c.At - 32500, (uint)c.A0);
            // Waits for bit 2 of offset 4 before reading the byte at offset 0 into S2 and writing
            // S1 to offset 14.
            c.V1 = c.V1 & 2;
            if (c.V1 != 0) {
                c.V1 = c.A1;
            } else {
                c.V1 = c.A1;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)@at.ReadU16(c.V1 + 4);
                    c.V0 = c.V0 & 2;
                } while (c.V0 == 0);
            }
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12032);
            c.V1 = (uint)(2148466688);
            c.V1 = (uint)@at.ReadU32(c.V1 - 12036);
            c.A0 = (uint)@at.ReadU8(c.V0 + 0);
            @at.WriteU16(c.V0 + 14, (ushort)c.S1);
            // Then waits for bit 128 of the word pointed to by 2148466688-12036. If func_800C3748
            // returns nonzero first, the routine returns -20 without writing A1 or touching the
            // buffer.
            c.V0 = (uint)@at.ReadU32(c.V1 + 0);
            c.V0 = c.V0 & 128;
            if (c.V0 != 0) {
                c.S2 = c.A0 & 255;
            } else {
                c.S2 = c.A0 & 255;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2148271608;
                    func_800C3748(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 4294967276;
                        goto L1;
                    }
                    c.V0 = 4294967276;
                    c.V0 = (uint)(2148466688);
                    c.V0 = (uint)@at.ReadU32(c.V0 - 12036);
                    c.V0 = (uint)@at.ReadU32(c.V0 + 0);
                    c.V0 = c.V0 & 128;
                } while (c.V0 == 0);
            }
            // Writes the low byte of A1 to offset 0.
            c.V0 = (uint)(2148466688);
            c.V0 = (uint)@at.ReadU32(c.V0 - 12032);
            @at.WriteU8(c.V0 + 0, (byte)c.S3);
            c.V0 = 34;
            // With S1 = 34, the word behind 2148466688-12036 is set to -129 and bit 16 is ORed
            // into offset 10, the same two writes func_800C0078 makes.
            if (c.S1 != c.V0) {
                c.V0 = 4294967167;
            } else {
                c.V0 = 4294967167;
                c.V1 = (uint)(2148466688);
                c.V1 = (uint)@at.ReadU32(c.V1 - 12036);
                c.A0 = (uint)(2148466688);
                c.A0 = (uint)@at.ReadU32(c.A0 - 12032);
                @at.WriteU32(c.V1 + 0, (uint)c.V0);
                c.V0 = (uint)@at.ReadU16(c.A0 + 10);
                c.V0 = c.V0 | 16;
                @at.WriteU16(c.A0 + 10, (ushort)c.V0);
            }
            // Appends the byte read into S2 to the buffer at S0+60, at the index held in S0+68,
            // then increments that index and the count at S0+69. Both are byte writes, so 255
            // wraps to 0; an index of 2 stores at buffer+2 and leaves 3.
            c.V0 = (uint)@at.ReadU8(c.S0 + 69);
            c.A0 = (uint)@at.ReadU8(c.S0 + 68);
            c.V1 = (uint)@at.ReadU32(c.S0 + 60);
            c.V0 = c.V0 + 1;
            c.V1 = c.V1 + c.A0;
            @at.WriteU8(c.S0 + 69, (byte)c.V0);
            @at.WriteU8(c.V1 + 0, (byte)c.S2);
            c.V0 = (uint)@at.ReadU8(c.S0 + 68);
            c.V0 = c.V0 + 1;
            @at.WriteU8(c.S0 + 68, (byte)c.V0);
            // Both modes return the byte read from offset 0 in V0; only the abandoned wait returns
            // -20.
            c.V0 = c.S2;
        // The common exit restores S0 to S3 and RA and pops the 40-byte frame.
        L1:
            c.RA = (uint)@at.ReadU32(c.SP + 32);
            c.S3 = (uint)@at.ReadU32(c.SP + 28);
            c.S2 = (uint)@at.ReadU32(c.SP + 24);
            c.S1 = (uint)@at.ReadU32(c.SP + 20);
            c.S0 = (uint)@at.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
    }
}
#pragma warning restore CS0219
#pragma warning restore CS0103
#pragma warning restore CS8625
#pragma warning restore CS0169
