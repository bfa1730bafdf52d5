/*
 * Each method works on a MIPS-style register set in CpuContext and on memory through PSMemory:
 * arguments go in A0–A2, results come back in V0, and RA, S0 and S1 are saved in a stack frame
 * addressed through SP. Much of the shared state sits in the object whose address is stored at
 * 0x1F800000 + 164 and in the record at +144 of that object, which holds a 12-bit halfword at +0,
 * flag bits at +6, three sub-records at +8, +164 and +320, bytes at +478 and +479, and a countdown
 * halfword at +522. func_80011D9C and func_80011DB8_dc update the sub-records and count +522 down.
 * func_80011F50 reads that countdown and the +98 halfword set by func_80011CF4 and func_80011D08
 * to pick which routine runs next. func_80011CC8, func_80011CF4, func_80011D08, func_80011D3C_dc,
 * func_80011DB8_dc and func_8001203C_dc start without a prologue, yet restore registers from a
 * frame and pop it, so they must be entered with that frame and the registers they read already in
 * place.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Builds a three-word argument block at SP+16..SP+24: a fixed word, then the sign-extended
        /// halfword from S0+476, then another fixed word. It passes the block's address in A0, with
        /// A1 = 0, to func_80012B08, then runs an epilogue. It allocates no frame of its own, so
        /// the 40-byte frame with RA at SP+36 and S0 at SP+32 must already exist, and S0 must
        /// already point at the record being read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011CC8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, so every method here
            // needs the PSMemory implementation.
            PSMemory mem = (PSMemory) m;
            c.A0 = c.SP + 16;
            c.A1 = 0;
            c.V0 = 0xFFFFACF7;
            mem.WriteU32(c.SP + 16, c.V0);
            // The halfword is sign-extended, so 0xFFFF lands in the block as 0xFFFFFFFF, not
            // 0x0000FFFF.
            c.V1 = unchecked((uint)(short) mem.ReadU16(c.S0 + 476));
            c.V0 = 0x4FA3;
            mem.WriteU32(c.SP + 24, c.V0);
            mem.WriteU32(c.SP + 20, c.V1);
            c.RA = 0x80011CEC;
            func_80012B08(c, m);
            // Restores RA and S0 and pops the 40 bytes, returning SP to its value from before the
            // frame was built.
            c.RA = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Stores 60 into the halfword at +98 of the object whose address sits at 0x1F800000+164.
        /// It then unwinds the same 40-byte frame as func_80011CC8 without having built it.
        /// func_80011F50 only hands over to func_80012FF4 when this halfword is negative, so after
        /// this store that branch is not taken.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011CF4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = 0x3C;
            mem.WriteU16(c.V1 + 98, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Makes the same store of 60 into +98 as func_80011CF4. It then clears bits in the word at
        /// +80 and calls MediEvil_game.func_80048548 with A0 = 0x7B and A1 = 1, and finally unwinds
        /// the 40-byte frame it did not build.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011D08(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.A0 = 0x7B;
            c.A1 = 0x1;
            c.V0 = 0x1F800000;
            c.A2 = mem.ReadU32(c.V0 + 164);
            c.V0 = 0x3C;
            mem.WriteU16(c.A2 + 98, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A2 + 80);
            // The complement of 0xFFFFF72F is 0x8D0, so the AND clears bits 4, 6, 7 and 11 and
            // keeps every other bit; for example 0x000008FF becomes 0x0000002F.
            c.V1 = 0xFFFFF72F;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A2 + 80, c.V0);
            c.RA = 0x80011D34;
            MediEvil_game.func_80048548(c, m);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Sets the halfword at S0+522 to 300. It writes the byte counter at S0+524 plus 13 into
        /// the word at +20 of the object reached through S0+480 and then +144, and advances the
        /// counter modulo 3. It expects S0 to be set and the 40-byte frame to have been built by
        /// the code that enters it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011D3C_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.V1 = mem.ReadU32(c.S0 + 480);
            c.V0 = 0x12C;
            mem.WriteU16(c.S0 + 522, (ushort)c.V0);
            // The counter is read before it is incremented, so the word written is 13, 14 or 15
            // for a counter of 0, 1 or 2.
            c.V0 = mem.ReadU8(c.S0 + 524);
            c.A0 = mem.ReadU32(c.V1 + 144);
            c.V1 = c.V0 + 1;
            c.V0 = c.V0 & 0xFF;
            c.V0 = c.V0 + 13;
            // The incremented byte is stored and read back, so the remainder step works on its
            // 8-bit value; a counter of 255 becomes 0 here, before the remainder is taken.
            mem.WriteU8(c.S0 + 524, (byte)c.V1);
            mem.WriteU32(c.A0 + 20, c.V0);
            c.A0 = mem.ReadU8(c.S0 + 524);
            c.V0 = 0xAAAA0000;
            c.V0 = c.V0 | 0xAAAB;
            // Multiplying by 0xAAAAAAAB and keeping HI >> 1 divides by 3. For a counter of 5: 5 ×
            // 0xAAAAAAAB = 14,316,557,655, HI = 3, 3 >> 1 = 1, and 5 − 1×3 = 2 is stored. With a
            // counter of 3 the result is 0, so the counter cycles 0, 1, 2.
            ulong _mult_dc_ulong = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)(_mult_dc_ulong >> 0);
            c.HI = (uint)(_mult_dc_ulong >> 32);
            c.A3 = c.HI;
            c.V1 = c.A3 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            mem.WriteU8(c.S0 + 524, (byte)c.A0);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// A full function with its own 32-byte frame. It loads S0 with the record at +144 of the
        /// object at 0x1F800000+164 and runs func_80016D28 on the three sub-records at +8, +164 and
        /// +320, which are 156 bytes apart. It then uses flag bits in the halfword at +6 to update
        /// the halfword at +66 of the object reached through +128. Last, it counts down the
        /// halfword at +522.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011D9C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.SP = c.SP - 32;
            // S1, RA and S0 are stored in the frame and restored at the end; S1 keeps the
            // 0x1F800000 base across the three calls.
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x1F800000;
            c.V0 = mem.ReadU32(c.S1 + 164);
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 8;
            c.RA = 0x80011DC0;
            func_80016D28(c, m);
            c.A0 = c.S0 + 164;
            c.RA = 0x80011DC8;
            func_80016D28(c, m);
            c.A0 = c.S0 + 320;
            c.RA = 0x80011DD0;
            func_80016D28(c, m);
            // Nothing in the flag block runs unless bit 0 is set. Bit 1 then chooses between an
            // immediate copy and a stepped update through func_8003BC2C.
            c.V1 = mem.ReadU16(c.S0 + 6);
            c.V0 = c.V1 & 0x1;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0x2;
            }
            else
            {
                c.V0 = c.V1 & 0x2;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 0x4;
                }
                else
                {
                    // With bit 1 set, the target halfword at S0+4 is copied straight into +66 and
                    // bit 1 is cleared. A later call that still has bit 0 set therefore takes the
                    // stepped path.
                    c.V0 = c.V1 & 0x4;
                    c.V0 = mem.ReadU32(c.S1 + 164);
                    c.V1 = mem.ReadU32(c.V0 + 128);
                    c.V0 = mem.ReadU16(c.S0 + 4);
                    mem.WriteU16(c.V1 + 66, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6);
                    c.V0 = c.V0 & 0xFFFD;
                    mem.WriteU16(c.S0 + 6, (ushort)c.V0);
                    goto L0;
                }
                // Bit 2 sets the third argument for func_8003BC2C: 50 when the bit is clear, 150
                // when it is set.
                if (c.V0 == 0)
                {
                    c.A2 = 0x32;
                }
                else
                {
                    c.A2 = 0x32;
                    c.A2 = 0x96;
                }
                c.V0 = mem.ReadU32(c.S1 + 164);
                c.V0 = mem.ReadU32(c.V0 + 128);
                // func_8003BC2C receives the current value in A0 and the target in A1, both
                // sign-extended from 16 bits. Its V0 result is written back to +66 as a halfword,
                // so only the low 16 bits are kept.
                c.A1 = (uint)(short) mem.ReadU16(c.S0 + 4);
                c.A0 = unchecked((uint)(short) mem.ReadU16(c.V0 + 66));
                c.RA = 0x80011E40;
                MediEvil_game.func_8003BC2C(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164);
                c.V1 = mem.ReadU32(c.V1 + 128);
                mem.WriteU16(c.V1 + 66, (ushort)c.V0);
            L0: ;
                // Both flag paths end here and set bit 17 (0x20000) in the first word of the
                // object reached through +128, leaving its other bits unchanged.
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.A0 = mem.ReadU32(c.V0 + 128);
                c.V0 = mem.ReadU32(c.A0);
                c.V1 = 0x20000;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A0, c.V0);
            }
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            // The countdown at +522 runs on every call except when the signed byte at +92 equals
            // 20. The halfword wraps at 16 bits: 0 minus 1 is stored as 0xFFFF, which
            // func_80011F50 reads as −1 and treats as expired.
            c.V1 = unchecked((uint)(sbyte) mem.ReadU8(c.V0 + 92));
            c.V0 = 0x14;
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU16(c.S0 + 522);
                c.V0 = c.V0 - 1;
                mem.WriteU16(c.S0 + 522, (ushort)c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Performs the same steps as func_80011D9C from its first func_80016D28 call onward, but
        /// builds no frame. It must be entered with the 32-byte frame already saved (S0 at SP+16,
        /// S1 at SP+20, RA at SP+24). S0 must already point at the record, and S1 must already hold
        /// 0x1F800000, because the flag block reads through S1+164.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DB8_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.A0 = c.S0 + 8;
            c.RA = 0x80011DC0;
            func_80016D28(c, m);
            c.A0 = c.S0 + 164;
            c.RA = 0x80011DC8;
            func_80016D28(c, m);
            c.A0 = c.S0 + 320;
            c.RA = 0x80011DD0;
            func_80016D28(c, m);
            c.V1 = mem.ReadU16(c.S0 + 6);
            c.V0 = c.V1 & 0x1;
            if (c.V0 == 0)
            {
                c.V0 = c.V1 & 0x2;
            }
            else
            {
                c.V0 = c.V1 & 0x2;
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 & 0x4;
                }
                else
                {
                    c.V0 = c.V1 & 0x4;
                    c.V0 = mem.ReadU32(c.S1 + 164);
                    c.V1 = mem.ReadU32(c.V0 + 128);
                    c.V0 = mem.ReadU16(c.S0 + 4);
                    mem.WriteU16(c.V1 + 66, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6);
                    c.V0 = c.V0 & 0xFFFD;
                    mem.WriteU16(c.S0 + 6, (ushort)c.V0);
                    goto L0;
                }
                if (c.V0 == 0)
                {
                    c.A2 = 0x32;
                }
                else
                {
                    c.A2 = 0x32;
                    c.A2 = 0x96;
                }
                c.V0 = mem.ReadU32(c.S1 + 164);
                c.V0 = mem.ReadU32(c.V0 + 128);
                c.A1 = (uint)(short) mem.ReadU16(c.S0 + 4);
                c.A0 = unchecked((uint)(short) mem.ReadU16(c.V0 + 66));
                c.RA = 0x80011E40;
                MediEvil_game.func_8003BC2C(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164);
                c.V1 = mem.ReadU32(c.V1 + 128);
                mem.WriteU16(c.V1 + 66, (ushort)c.V0);
            L0: ;
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.A0 = mem.ReadU32(c.V0 + 128);
                c.V0 = mem.ReadU32(c.A0);
                c.V1 = 0x20000;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A0, c.V0);
            }
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V1 = unchecked((uint)(sbyte) mem.ReadU8(c.V0 + 92));
            c.V0 = 0x14;
            if (c.V1 != c.V0)
            {
                c.V0 = mem.ReadU16(c.S0 + 522);
                c.V0 = c.V0 - 1;
                mem.WriteU16(c.S0 + 522, (ushort)c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Builds its own 32-byte frame and passes each of the three sub-records (+8, +164, +320 of
        /// the record at +144) to func_80017118 in A0. A1 is loaded each time from the word at
        /// 0x800F0000 − 9292 = 0x800EDBB4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011EB8_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 is saved before being reused to hold the 0x800F0000 base, which must survive the
            // three calls.
            c.S0 = 0x800F0000;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = mem.ReadU32(c.V0 + 144);
            // The word is read again before each call because A1 is an argument register that the
            // callee is free to overwrite.
            c.A1 = mem.ReadU32((uint)(int)(c.S0 - 9292));
            c.A0 = c.S1 + 8;
            c.RA = 0x80011EE4;
            func_80017118(c, m);
            c.A1 = mem.ReadU32((uint)(int)(c.S0 - 9292));
            c.A0 = c.S1 + 164;
            c.RA = 0x80011EF0;
            func_80017118(c, m);
            c.A1 = mem.ReadU32((uint)(int)(c.S0 - 9292));
            c.A0 = c.S1 + 320;
            c.RA = 0x80011EFC;
            func_80017118(c, m);
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Builds its own 24-byte frame and runs func_80017424 on the same three sub-records, at
        /// +8, +164 and +320 in that order, setting only A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011F10_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.A0 = c.S0 + 8;
            c.RA = 0x80011F30;
            func_80017424(c, m);
            c.A0 = c.S0 + 164;
            c.RA = 0x80011F38;
            func_80017424(c, m);
            c.A0 = c.S0 + 320;
            c.RA = 0x80011F40;
            func_80017424(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Runs a per-call update with its own 24-byte frame and returns 0 in V0 on every path. It
        /// checks three conditions in order, and the first one that holds decides the outcome: a
        /// negative signed byte at +54 of the object reached through 0x800EDB3C and then +1328, an
        /// expired countdown at record +522, and a negative halfword at +98 of the object at
        /// 0x1F800000+164. If none holds, it branches on the byte at +33 of the object reached
        /// through +116.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011F50(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.SP = c.SP - 24;
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 9412);
            c.A2 = 0x1F800000;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.A1 = mem.ReadU32(c.V0 + 1328);
            c.A0 = mem.ReadU32(c.A2 + 164);
            c.V0 = unchecked((uint)(sbyte) mem.ReadU8(c.A1 + 54));
            c.S0 = mem.ReadU32(c.A0 + 144);
            // A negative byte at +54 ends the call with func_80046D74(4, 1) before anything else
            // is examined.
            if ((int)c.V0 < 0)
            {
                c.A0 = 4;
                c.A1 = 0x1;
                c.RA = 0x80011F8C;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
            }
            else
            {
                c.V0 = unchecked((uint)(short) mem.ReadU16(c.S0 + 522));
                // A countdown of zero or less, as left by func_80011D9C, ends the call with
                // func_80046D74(18, 1).
                if ((int)c.V0 <= 0)
                {
                    c.A0 = 18;
                    c.A1 = 0x1;
                    c.RA = 0x80011FB0;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = unchecked((uint)(short) mem.ReadU16(c.A0 + 98));
                    // A negative value at +98 hands over to func_80012FF4.
                    if ((int)c.V0 < 0)
                    {
                        c.RA = 0x80011FD0;
                        func_80012FF4(c, m);
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.A0 + 116);
                        c.V1 = mem.ReadU8(c.V0 + 33);
                        c.V0 = 0x8;
                        // Branch on the byte at +33. A value of 8 skips this block and adds 20 to
                        // record +0, and 9 subtracts 20. A value of 1 runs the distance check. Any
                        // other value goes straight to the final func_8001247C call.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = (int)c.V1 < 0x9 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x1;
                            }
                            else
                            {
                                c.V0 = 0x1;
                                if (c.V1 != c.V0)
                                {
                                    goto L4;
                                }
                                goto L0;
                            }
                            c.V0 = 0x9;
                            if (c.V1 != c.V0)
                            {
                                goto L4;
                            }
                            goto L2;
                        L0: ;
                            c.V0 = mem.ReadU32(c.A1 + 36);
                            c.V1 = mem.ReadU32(c.A0 + 36);
                            c.V0 = c.V0 - c.V1;
                            // Squares the differences of the words at +36 and +44 between the two
                            // objects. Only the low 32 bits of each product (LO) are kept, and the
                            // two are added.
                            long _mult_dc_long = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)(_mult_dc_long >> 0);
                            c.HI = (uint)(_mult_dc_long >> 32);
                            c.V0 = mem.ReadU32(c.A1 + 44);
                            c.V1 = mem.ReadU32(c.A0 + 44);
                            c.A2 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long _mult_dc_long_1 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)(_mult_dc_long_1 >> 0);
                            c.HI = (uint)(_mult_dc_long_1 >> 32);
                            c.V0 = 0x20000;
                            c.V0 = c.V0 | 0x70FF;
                            c.V1 = c.LO;
                            c.V1 = c.A2 + c.V1;
                            // The unsigned test is true when the sum exceeds 0x270FF = 159,999,
                            // that is 400² or more. Offsets of 300 and 300 give 180,000 and
                            // continue below. Offsets of 200 and 200 give 80,000, which instead
                            // stores 4 at record +479 and ends with func_80046D74(16, 1).
                            c.V0 = c.V0 < c.V1 ? 1u : 0u;
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x4;
                            }
                            else
                            {
                                c.V0 = 0x4;
                                mem.WriteU8(c.S0 + 479, (byte)c.V0);
                                c.A0 = 0x10;
                                c.A1 = 0x1;
                                c.RA = 0x80012078;
                                MediEvil_game.func_80046D74(c, m);
                                c.V0 = 0;
                                goto L5;
                            }
                            c.RA = 0x80012088;
                            func_80012F2C(c, m);
                            // Takes the difference of the halfwords at record +2 and +0 as a
                            // signed 16-bit value; the XOR and subtract with the sign mask then
                            // give its absolute value.
                            c.V0 = mem.ReadU16(c.S0 + 2);
                            c.V1 = mem.ReadU16(c.S0 + 0);
                            c.V0 = c.V0 - c.V1;
                            c.A1 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.A0 = unchecked((uint)((int)c.V0 >> 16));
                            c.V0 = unchecked((uint)((int)c.V0 >> 31));
                            c.V1 = c.A0 ^ c.V0;
                            c.V1 = c.V1 - c.V0;
                            // If the magnitude is above 0x800 (2048), 4096 is added or subtracted.
                            // When both halfwords lie in 0..4095 this brings the difference into
                            // −2048..2048, matching the 12-bit wrap applied to record +0. For
                            // example, +2 = 100 and +0 = 4000 give −3900, which becomes 196.
                            c.V1 = (int)c.V1 < 0x801 ? 1u : 0u;
                            if (c.V1 != 0)
                            {
                                c.V1 = c.A1 << 16;
                            }
                            else
                            {
                                c.V1 = c.A1 << 16;
                                if ((int)c.A0 >= 0)
                                {
                                    c.V0 = c.A0 - 0x1000;
                                }
                                else
                                {
                                    c.V0 = c.A0 - 0x1000;
                                    c.V0 = c.A0 + 0x1000;
                                }
                                c.A1 = c.V0;
                                c.V1 = c.A1 << 16;
                            }
                            c.A0 = unchecked((uint)((int)c.V1 >> 16));
                            c.V1 = unchecked((uint)((int)c.V1 >> 31));
                            c.V0 = c.A0 ^ c.V1;
                            c.V0 = c.V0 - c.V1;
                            // Only a corrected difference above 128 in magnitude writes a value
                            // into the byte at +32 of the object reached through +116: 8 if it is
                            // positive, 9 if it is negative. The worked value of 196 stores 8.
                            c.V0 = (int)c.V0 < 0x81 ? 1u : 0u;
                            if (c.V0 == 0)
                            {
                                if ((int)c.A0 <= 0)
                                {
                                    c.V0 = 0x1F800000;
                                }
                                else
                                {
                                    c.V0 = 0x1F800000;
                                    c.V0 = mem.ReadU32(c.V0 + 164);
                                    c.V1 = mem.ReadU32(c.V0 + 116);
                                    c.V0 = 0x8;
                                    goto L1;
                                }
                                c.V0 = mem.ReadU32(c.V0 + 164);
                                c.V1 = mem.ReadU32(c.V0 + 116);
                                c.V0 = 0x9;
                            L1: ;
                                mem.WriteU8(c.V1 + 32, (byte)c.V0);
                            }
                            // The byte at record +478 counts calls that reach this point. When it
                            // reaches 30 it is reset to 0 and func_80012FF4 runs instead of
                            // func_8001247C. The +20 and −20 paths also reset it to 0.
                            c.V0 = mem.ReadU8(c.S0 + 478);
                            c.V1 = 0x1E;
                            c.V0 = c.V0 + 1;
                            mem.WriteU8(c.S0 + 478, (byte)c.V0);
                            c.V0 = c.V0 & 0xFF;
                            if (c.V0 != c.V1)
                            {
                                goto L4;
                            }
                            mem.WriteU8(c.S0 + 478, 0);
                            c.RA = 0x80012140;
                            func_80012FF4(c, m);
                            c.V0 = 0;
                            goto L5;
                        }
                        c.V0 = mem.ReadU16(c.S0);
                        // The halfword at record +0 moves by 20 and is masked to 0..4095, so 4090
                        // + 20 becomes 14 and 10 − 20 becomes 4086.
                        c.V0 = c.V0 + 0x14;
                        goto L3;
                    L2: ;
                        c.V0 = mem.ReadU16(c.S0);
                        c.V0 = c.V0 - 0x14;
                    L3: ;
                        c.V0 = c.V0 & 0xFFF;
                        mem.WriteU16(c.S0, (ushort)c.V0);
                        c.A0 = mem.ReadU32(c.A0 + 116);
                        // When the signed byte at +92 of the +116 object is 16, that byte is
                        // cleared and the byte at +32 of the same object is set to 1.
                        c.V1 = unchecked((uint)(sbyte) mem.ReadU8(c.A0 + 92));
                        c.V0 = 0x10;
                        if (c.V1 == c.V0)
                        {
                            mem.WriteU8(c.A0 + 92, (byte)0);
                            c.V0 = mem.ReadU32(c.A2 + 164);
                            c.V1 = mem.ReadU32(c.V0 + 116);
                            c.V0 = 0x1;
                            mem.WriteU8(c.V1 + 32, (byte)c.V0);
                        }
                        mem.WriteU8(c.S0 + 478, (byte)0);
                    L4: ;
                        c.RA = 0x800121A4;
                        func_8001247C(c, m);
                        c.V0 = 0;
                    }
                }
            }
        L5: ;
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Enters partway into func_80011F50's distance check and has no frame of its own. It
        /// expects LO to hold the first squared difference, V0 and V1 the two words at +44, and S0
        /// the record. It also needs a 24-byte frame with RA at SP+20 and S0 at SP+16. From there
        /// it runs the rest of that check, ending in func_80012FF4 when the +478 count reaches 30
        /// and in func_8001247C otherwise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001203C_dc(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long _mult_dc_long = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)(_mult_dc_long >> 0);
            c.HI = (uint)(_mult_dc_long >> 32);
            c.V0 = 0x20000;
            c.V0 = c.V0 | 0x70FF;
            c.V1 = c.LO;
            c.V1 = c.A2 + c.V1;
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.V0 = 0x4;
            }
            else
            {
                c.V0 = 0x4;
                mem.WriteU8(c.S0 + 479, (byte)c.V0);
                c.A0 = 0x10;
                c.A1 = 0x1;
                c.RA = 0x80012078;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
                goto L1;
            }
            c.RA = 0x80012088;
            func_80012F2C(c, m);
            c.V0 = mem.ReadU16(c.S0 + 2);
            c.V1 = mem.ReadU16(c.S0 + 0);
            c.V0 = c.V0 - c.V1;
            c.A1 = c.V0;
            c.V0 = c.V0 << 16;
            c.A0 = unchecked((uint)((int)c.V0 >> 16));
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            c.V1 = c.A0 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (int)c.V1 < 0x801 ? 1u : 0u;
            if (c.V1 != 0)
            {
                c.V1 = c.A1 << 16;
            }
            else
            {
                c.V1 = c.A1 << 16;
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.A0 - 0x1000;
                }
                else
                {
                    c.V0 = c.A0 - 0x1000;
                    c.V0 = c.A0 + 0x1000;
                }
                c.A1 = c.V0;
                c.V1 = c.A1 << 16;
            }
            c.A0 = unchecked((uint)((int)c.V1 >> 16));
            c.V1 = unchecked((uint)((int)c.V1 >> 31));
            c.V0 = c.A0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (int)c.V0 < 0x81 ? 1u : 0u;
            if (c.V0 == 0)
            {
                if ((int)c.A0 <= 0)
                {
                    c.V0 = 0x1F800000;
                }
                else
                {
                    c.V0 = 0x1F800000;
                    c.V0 = mem.ReadU32(c.V0 + 164);
                    c.V1 = mem.ReadU32(c.V0 + 116);
                    c.V0 = 0x8;
                    goto L0;
                }
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V1 = mem.ReadU32(c.V0 + 116);
                c.V0 = 0x9;
            L0: ;
                mem.WriteU8(c.V1 + 32, (byte)c.V0);
            }
            c.V0 = mem.ReadU8(c.S0 + 478);
            c.V1 = 0x1E;
            c.V0 = c.V0 + 1;
            mem.WriteU8(c.S0 + 478, (byte)c.V0);
            c.V0 = c.V0 & 0xFF;
            if (c.V0 == c.V1)
            {
                mem.WriteU8(c.S0 + 478, 0);
                c.RA = 0x80012140;
                func_80012FF4(c, m);
                c.V0 = 0;
            }
            else
            {
                c.RA = 0x800121A4;
                func_8001247C(c, m);
                c.V0 = 0;
            }
        L1: ;
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Builds its own 32-byte frame and returns 0 on every path. It calls func_80012D0C with A0
        /// pointing at +36 of the object at 0x1F800000+164, and if that call returns non-zero
        /// nothing else happens. Otherwise it measures the squared distance between that object and
        /// the one reached through 0x800EDB3C and then +1328, using the words at +36 and +44. It
        /// then calls func_80046D74 with 16 or 17.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800121B8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.SP = c.SP - 32;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.S0 + 164);
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            // S0 holds the 0x1F800000 base and S1 the record at +144; both are kept in saved
            // registers so they are still available after the call.
            c.S1 = mem.ReadU32(c.V0 + 144);
            // A0 is the address of the +36 field itself, not the value stored there.
            c.A0 = c.V0 + 36;
            c.RA = 0x800121DC;
            func_80012D0C(c, m);
            if (c.V0 != 0)
            {
                c.V0 = 0x800F0000;
            }
            else
            {
                c.V0 = 0x800F0000;
                c.V0 = mem.ReadU32(c.V0 - 9412);
                c.A1 = mem.ReadU32(c.S0 + 164);
                c.A0 = mem.ReadU32(c.V0 + 1328);
                c.V1 = mem.ReadU32(c.A1 + 36);
                c.V0 = mem.ReadU32(c.A0 + 36);
                c.V0 = c.V0 - c.V1;
                long _mult_dc_long = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(_mult_dc_long >> 0);
                c.HI = (uint)(_mult_dc_long >> 32);
                c.V0 = mem.ReadU32(c.A0 + 44);
                c.V1 = mem.ReadU32(c.A1 + 44);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long _mult_dc_long_1 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(_mult_dc_long_1 >> 0);
                c.HI = (uint)(_mult_dc_long_1 >> 32);
                c.V1 = 0x20000;
                c.V1 = c.V1 | 0x49EE;
                c.T0 = c.LO;
                c.V0 = c.A2 + c.T0;
                // Subtracting 10,001 before a single unsigned compare against 0x249EE = 149,998
                // tests 10,001 ≤ sum ≤ 159,999 in one step, because a smaller sum wraps to a huge
                // unsigned value. A sum of 50,000 gives 39,999, so 17 is stored at record +479 and
                // func_80046D74(16, 1) is called. A sum of 5,000 or 200,000 calls
                // func_80046D74(17, 1) with no store.
                c.V0 = c.V0 - 0x2711;
                c.V1 = c.V1 < c.V0 ? 1u : 0u;
                if (c.V1 != 0)
                {
                    c.A0 = 0x11;
                }
                else
                {
                    c.A0 = 0x11;
                    c.V0 = 0x11;
                    mem.WriteU8(c.S1 + 479, (byte)c.V0);
                    c.A0 = 0x10;
                }
                c.A1 = 0x1;
                c.RA = 0x80012250;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            // V0 is cleared after the restores, so the method returns 0 on both paths, whatever
            // func_80046D74 or func_80012D0C left in V0.
            c.V0 = 0;
            c.SP = c.SP + 32;
        }
    }
