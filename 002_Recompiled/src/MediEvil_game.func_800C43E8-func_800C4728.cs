/*
 * Steps per-slot byte streams and turns their bytes into calls to handler routines. A table of
 * record-array pointers at 0x800F77F4 is indexed by the sign-extended low half of A0. The
 * sign-extended low half of A1 picks a 176-byte record in that array. func_800C43E8 is the
 * per-tick driver: it counts down or accumulates timing in the record and calls func_800C4728 for
 * each event it consumes. func_800C4728 reads one status byte (plus its data) through the record's
 * cursor at +0 and dispatches through handler pointers stored at 0x800F7760 to 0x800F7770.
 * func_800C44E4 resets or finishes a stream. All arguments and results pass through the CpuContext
 * registers, and S registers are saved to and restored from the emulated stack.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Advances one record by one tick, comparing the u32 at +144 with the signed halfword at
        /// +84. When +144 has not passed +84, events are consumed until their accumulated +144
        /// values reach +84, and the overshoot is kept in +144. Otherwise the halfword at +82 is
        /// counted down, with +144 dropping by one on each reload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C43E8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40;
            c.A3 = c.A0 << 16;
            // Sign-extends the low 16 bits and multiplies by 4 in one step, giving the byte offset
            // of a table entry: A0 = 2 gives 8, and A0 = 0xFFFF gives -4.
            c.A0 = (uint)((int)c.A3 >> 14);
            c.A1 = c.A1 << 16;
            c.V1 = (uint)((int)c.A1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            // 3v shifted left by 2 and minus v gives 11v. The shift by 4 at the next use makes it
            // 176v, the record stride: slot 3 gives offset 528.
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V1 = 2148466688 + c.A0;
            // Reads the record-array pointer for this A0 from the table at 0x800F77F4.
            c.V1 = mem.ReadU32(c.V1 + 30708);
            c.V0 = c.V0 << 4;
            c.S1 = c.V1 + c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 84);
            c.V1 = mem.ReadU32(c.S1 + 144);
            c.A0 = mem.ReadU16(c.S1 + 84);
            // A2 is +144 minus the signed +84. Its sign chooses between consuming events and
            // counting down.
            c.A2 = c.V1 - c.V0;
            if ((int)c.A2 <= 0) {
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                // With A2 <= 0, V0 < V1 can hold only when the subtraction overflowed. In that
                // case nothing in the record changes.
                if (c.V0 != 0u) {
                    c.S0 = c.V1;
                }
                else {
                    c.S0 = c.V1;
                    c.S3 = c.A3;
                    c.S2 = c.A1;
                    // S3 and S2 keep the arguments shifted left by 16, so each pass can rebuild
                    // the sign-extended A0 and A1 that func_800C4728 overwrites.
                    c.A0 = (uint)((int)c.S3 >> 16);
                    while (true) {
                        // Runs once per pass, so a long run of events still lets pending interrupt
                        // work happen.
                        Interrupts.Poll(c, m);
                        c.A1 = (uint)((int)c.S2 >> 16);
                        c.RA = 2148287648;
                        // Consumes one event. For 0x90 events it refreshes +144, which is read on
                        // the next line.
                        func_800C4728(c, m);
                        c.V0 = mem.ReadU32(c.S1 + 144);
                        // A zero +144 adds nothing to the sum, so the next event is processed
                        // straight away.
                        if (c.V0 == 0u) {
                            c.A0 = (uint)((int)c.S3 >> 16);
                        }
                        else {
                            c.A0 = (uint)((int)c.S3 >> 16);
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 84);
                            c.S0 = c.S0 + c.V0;
                            // S0 starts at the old +144 and grows by each new +144. Example: with
                            // +84 = 8 and a start of 3, events leaving 4 and then 5 give sums of 7
                            // and then 12. At 12 the loop stops.
                            c.V0 = ((int)c.S0 < (int)c.V1) ? 1u : 0u;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V0 = c.S0 - c.V1;
                        }
                    }
                    c.V0 = c.S0 - c.V1;
                    // Stores the overshoot. In the example above, 12 - 8 = 4 is left in +144 for
                    // the next tick.
                    mem.WriteU32(c.S1 + 144, c.V0);
                }
            }
            else {
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 82);
                c.V0 = mem.ReadU16(c.S1 + 82);
                // A positive +82 is simply decremented as an unsigned halfword.
                if ((int)c.V1 > 0) {
                    c.V0 = c.V0 - 1;
                    mem.WriteU16(c.S1 + 82, (ushort)c.V0);
                }
                else {
                    c.V0 = c.V0 - 1;
                    // When +82 reaches exactly zero it is reloaded from the raw +84 halfword and
                    // +144 drops by one. Example: +84 = 4, +144 = 10 gives +82 = 4 and +144 = 9.
                    if (c.V1 == 0u) {
                        c.V0 = mem.ReadU32(c.S1 + 144);
                        mem.WriteU16(c.S1 + 82, (ushort)c.A0);
                        c.V0 = c.V0 - 1;
                        mem.WriteU32(c.S1 + 144, c.V0);
                    }
                    else {
                        // A negative +82 leaves the counter alone and subtracts +84 from +144
                        // instead.
                        mem.WriteU32(c.S1 + 144, c.A2);
                    }
                }
            }
            // Restores the callee-saved registers and frame in reverse of the prologue.
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Handles reaching the end of a record's stream. The byte at +33 counts passes and the
        /// signed byte at +32 is the limit. Below the limit, or with a zero limit, the cursor is
        /// rewound and playback counters are cleared. At the limit the record's flags are changed,
        /// its +8 pointer is reset and func_800C50C0 is called with an id made from both arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C44E4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            c.V0 = c.A0 << 16;
            c.V1 = 2148466688 + 30708;
            c.V0 = (uint)((int)c.V0 >> 14);
            // A3 is the address of the table entry itself, not its contents, so each later read
            // through A3 picks up the current pointer.
            c.A3 = c.V0 + c.V1;
            c.V1 = c.A1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            // Record byte offset, 176 times the sign-extended slot.
            c.A2 = c.V0 << 4;
            mem.WriteU32(c.SP + 24, c.S2);
            // S2 and S1 keep the raw A0 and A1 across the calls below, to build the id later.
            c.S2 = c.A0;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V1 = mem.ReadU32(c.A3);
            c.S1 = c.A1;
            c.S0 = c.V1 + c.A2;
            c.V0 = mem.ReadU8(c.S0 + 33);
            c.V1 = (uint)((int)(sbyte)mem.ReadU8(c.S0 + 32));
            // The pass count plus one. Its 8-bit wrap is undone by the sign extension before the
            // comparison.
            c.V0 = c.V0 + 1;
            // A zero limit at +32 takes the final else branch, so such a stream always rewinds.
            if (c.V1 != 0) {
                mem.WriteU8(c.S0 + 33, (byte)c.V0);
                c.V0 = c.V0 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                // The limit is reached when the new count is not below +32. Example: +32 = 2 and
                // +33 = 0 rewinds on the first call, then takes this branch on the second call,
                // when the count becomes 2.
                if (c.V0 == 0u) {
                    c.A0 = 4294967294u;
                    c.V1 = mem.ReadU32(c.A3);
                    c.V1 = c.A2 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 152);
                    c.V0 = c.V0 & c.A0;
                    // Clears bit 0, then bit 3 and bit 1, then sets bits 9 and 2 of the flag word
                    // at +152. Clearing bit 0 stops func_800C4728's rewind check, which needs bits
                    // 0 and 10 together.
                    mem.WriteU32(c.V1 + 152, c.V0);
                    c.V1 = mem.ReadU32(c.A3);
                    c.V1 = c.A2 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 152);
                    c.A0 = 4294967287u;
                    c.V0 = c.V0 & c.A0;
                    mem.WriteU32(c.V1 + 152, c.V0);
                    c.V1 = mem.ReadU32(c.A3);
                    c.V1 = c.A2 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 152);
                    c.A0 = 4294967293u;
                    c.V0 = c.V0 & c.A0;
                    mem.WriteU32(c.V1 + 152, c.V0);
                    c.V1 = mem.ReadU32(c.A3);
                    c.V1 = c.A2 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 152);
                    c.V0 = c.V0 | 512u;
                    mem.WriteU32(c.V1 + 152, c.V0);
                    c.V1 = mem.ReadU32(c.A3);
                    c.V1 = c.A2 + c.V1;
                    c.V0 = mem.ReadU32(c.V1 + 152);
                    c.V0 = c.V0 | 4u;
                    mem.WriteU32(c.V1 + 152, c.V0);
                    mem.WriteU8(c.S0 + 20, (byte)0);
                    c.V0 = mem.ReadU32(c.A3);
                    c.V0 = c.A2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0 + 152);
                    c.V0 = c.V0 & 1024u;
                    // Bit 10 of the flags selects whether +12 or +4 is the stream start copied
                    // into +8.
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.S0 + 12);
                        mem.WriteU32(c.S0 + 8, c.V0);
                    }
                    else {
                        c.V0 = mem.ReadU32(c.S0 + 4);
                        mem.WriteU32(c.S0 + 8, c.V0);
                    }
                    c.V1 = (uint)((int)(sbyte)mem.ReadU8(c.S0 + 34));
                    c.V0 = 4294967295u;
                    // A signed -1 at +34 skips the extra calls. Otherwise +34 and +35 are passed
                    // to func_800C5188 first.
                    if (c.V1 != c.V0) {
                        c.A0 = (uint)((int)(sbyte)mem.ReadU8(c.S0 + 34));
                        c.A1 = (uint)((int)(sbyte)mem.ReadU8(c.S0 + 35));
                        mem.WriteU8(c.S0 + 20, (byte)0);
                        c.RA = 2148288220;
                        func_800C5188(c, m);
                        c.A0 = c.S1 << 8;
                        c.A0 = c.S2 | c.A0;
                        c.A0 = c.A0 << 16;
                        // Builds the id with the slot in the high byte and the table index in the
                        // low byte, then sign-extends it to 16 bits. Example: A0 = 1 and A1 = 3
                        // give 0x0301 = 769.
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.RA = 2148288240;
                        func_800C50C0(c, m);
                    }
                    c.A0 = c.S1 << 8;
                    c.A0 = c.S2 | c.A0;
                    c.A0 = c.A0 << 16;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.RA = 2148288260;
                    func_800C50C0(c, m);
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 84);
                    // Loads +144 with the signed +84, so func_800C43E8 sees it as already past the
                    // threshold and counts down.
                    mem.WriteU32(c.S0 + 144, c.V0);
                }
                else {
                    c.A0 = 4294967294u;
                    // Below the limit, the counters at +136 and +28 and the timing at +144 are
                    // zeroed before rewinding.
                    mem.WriteU32(c.S0 + 136, 0);
                    mem.WriteU8(c.S0 + 28, (byte)0);
                    mem.WriteU32(c.S0 + 144, 0);
                    c.V0 = mem.ReadU32(c.A3);
                    c.V0 = c.A2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0 + 152);
                    c.V0 = c.V0 & 1024u;
                    // Rewinds the cursor at +0 to the start at +12 or +4, chosen by flag bit 10,
                    // and mirrors that start into +8.
                    if (c.V0 != 0u) {
                        c.V0 = mem.ReadU32(c.S0 + 12);
                        c.V1 = mem.ReadU32(c.S0 + 12);
                        mem.WriteU32(c.S0, c.V0);
                    }
                    else {
                        c.V0 = mem.ReadU32(c.S0 + 4);
                        c.V1 = mem.ReadU32(c.S0 + 4);
                        mem.WriteU32(c.S0, c.V0);
                    }
                    mem.WriteU32(c.S0 + 8, c.V1);
                }
            }
            else {
                // Unlimited-repeat path: it stores the new count and rewinds +0 the same way but
                // leaves +8 untouched.
                mem.WriteU8(c.S0 + 33, (byte)c.V0);
                mem.WriteU32(c.S0 + 136, 0);
                mem.WriteU8(c.S0 + 28, (byte)0);
                mem.WriteU32(c.S0 + 144, 0);
                c.V0 = mem.ReadU32(c.A3);
                c.V0 = c.A2 + c.V0;
                c.V0 = mem.ReadU32(c.V0 + 152);
                c.V0 = c.V0 & 1024u;
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.S0 + 12);
                    mem.WriteU32(c.S0, c.V0);
                }
                else {
                    c.V0 = mem.ReadU32(c.S0 + 4);
                    mem.WriteU32(c.S0, c.V0);
                }
            }
            // Restores the registers saved in the prologue.
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Reads one event from the record's byte cursor and dispatches on its high nibble. With
        /// bit 7 clear, the byte is data and the status saved at +22 chooses the branch. On return,
        /// V0 is 0 after a normal event, 1 after the 47 meta type, or -1 when the stream was
        /// rewound at its loop point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C4728(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48;
            c.V0 = c.A0 << 16;
            c.T1 = (uint)((int)c.V0 >> 16);
            c.V0 = 2148466688 + 30708;
            c.A2 = c.T1 << 2;
            // A2 is the table entry address, computed as in the other two routines.
            c.A2 = c.A2 + c.V0;
            c.V0 = c.A1 << 16;
            c.T0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.T0 << 1;
            c.V0 = c.V0 + c.T0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.T0;
            // Record offset, 176 times the slot, the same as in func_800C43E8.
            c.V0 = c.V0 << 4;
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V1 = mem.ReadU32(c.A2);
            c.S3 = c.V1 + c.V0;
            c.A3 = mem.ReadU32(c.S3);
            c.S2 = mem.ReadU8(c.A3);
            c.A3 = c.A3 + 1;
            // Reads the next byte through the cursor at +0 and stores the advanced cursor back.
            mem.WriteU32(c.S3, c.A3);
            c.V1 = mem.ReadU32(c.A2);
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0 + 152);
            c.V1 = 1025;
            c.V0 = c.V0 & 1025u;
            bool trackRestarted = false;
            // The loop check applies only when bits 0 and 10 of the flags are both set.
            if (c.V0 != c.V1) {
                c.S5 = 0;
                c.V0 = c.S2 & 128u;
            }
            else {
                c.S5 = 0;
                c.V1 = mem.ReadU32(c.S3 + 16);
                c.V0 = c.V1 + 1;
                // Matches when the byte just read sat at the address held in +16.
                if (c.A3 != c.V0) {
                    c.V0 = c.S2 & 128u;
                }
                else {
                    c.V0 = c.S2 & 128u;
                    c.A0 = c.T1;
                    // The byte after that position is passed as A2, and func_800C44E4 then rewinds
                    // the stream.
                    c.A2 = mem.ReadU8(c.V1 + 1);
                    c.A1 = c.T0;
                    c.RA = 2148288480;
                    func_800C44E4(c, m);
                    c.V0 = 4294967295u;
                    // Returning -1 and skipping dispatch means the byte just read is not treated
                    // as an event.
                    trackRestarted = true;
                }
            }
            if (!trackRestarted) {
                // Bit 7 set: a new status byte.
                if (c.V0 != 0u) {
                    c.V0 = c.S2 & 15u;
                    // The low nibble goes to +23 and the high nibble is tested below.
                    mem.WriteU8(c.S3 + 23, (byte)c.V0);
                    c.A2 = c.S2 & 240;
                    c.V0 = 192;
                    if (c.A2 == c.V0) {
                        c.V0 = ((int)c.A2 < 193) ? 1u : 0u;
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.A1 = c.A1 << 16;
                        c.V0 = mem.ReadU32(c.S3);
                        // +22 remembers the status so that later bytes with bit 7 clear reuse it.
                        mem.WriteU8(c.S3 + 22, (byte)c.A2);
                        c.A2 = mem.ReadU8(c.V0);
                        c.V0 = c.V0 + 1;
                        mem.WriteU32(c.S3, c.V0);
                        c.V0 = 2148466688;
                        // Loads a handler pointer from 0x800F7764. A2 carries one data byte and A0
                        // and A1 are sign-extended.
                        c.V0 = mem.ReadU32(c.V0 + 30564);
                        c.A1 = (uint)((int)c.A1 >> 16);
                        CallHandler(2148289196);
                    }
                    else {
                        c.V0 = ((int)c.A2 < 193) ? 1u : 0u;
                        if (c.V0 != 0u) {
                            c.V0 = 144;
                            // 0x90 reads two data bytes, into S2 and S4.
                            if (c.A2 == c.V0) {
                                c.V0 = 176;
                                c.S1 = c.A0 << 16;
                                c.S1 = (uint)((int)c.S1 >> 16);
                                c.A0 = c.S1;
                                c.S0 = c.A1 << 16;
                                c.S0 = (uint)((int)c.S0 >> 16);
                                c.V0 = mem.ReadU32(c.S3);
                                c.A1 = c.S0;
                                mem.WriteU8(c.S3 + 22, (byte)c.A2);
                                c.S2 = mem.ReadU8(c.V0);
                                c.V0 = c.V0 + 1;
                                mem.WriteU32(c.S3, c.V0);
                                c.S4 = mem.ReadU8(c.V0);
                                c.V0 = c.V0 + 1;
                                mem.WriteU32(c.S3, c.V0);
                                c.RA = 2148288640;
                                func_800C5288(c, m);
                                c.A0 = c.S1;
                                c.A1 = c.S0;
                                // func_800C5288's result becomes +144, the value func_800C43E8
                                // accumulates.
                                mem.WriteU32(c.S3 + 144, c.V0);
                                c.V0 = 2148466688;
                                c.V0 = mem.ReadU32(c.V0 + 30560);
                                c.A2 = c.S2;
                                c.A3 = c.S4;
                                // Dispatches through the pointer at 0x800F7760 with both data
                                // bytes in A2 and A3.
                                CallHandler(2148289000);
                            }
                            else {
                                c.V0 = 176;
                                // 0xB0 reads one data byte and dispatches through 0x800F7770.
                                if (c.A2 == c.V0) {
                                    c.V0 = c.S5;
                                    c.A0 = c.A0 << 16;
                                    c.A0 = (uint)((int)c.A0 >> 16);
                                    c.A1 = c.A1 << 16;
                                    c.V0 = mem.ReadU32(c.S3);
                                    mem.WriteU8(c.S3 + 22, (byte)c.A2);
                                    c.A2 = mem.ReadU8(c.V0);
                                    c.V0 = c.V0 + 1;
                                    mem.WriteU32(c.S3, c.V0);
                                    c.V0 = 2148466688;
                                    c.V0 = mem.ReadU32(c.V0 + 30576);
                                    c.A1 = (uint)((int)c.A1 >> 16);
                                    CallHandler(2148289196);
                                }
                                else {
                                    // The remaining high nibbles below 0xC1, 0x80 and 0xA0,
                                    // consume no data and dispatch nothing.
                                    c.V0 = c.S5;
                                }
                            }
                        }
                        else {
                            c.V0 = 224;
                            if (c.A2 == c.V0) {
                                c.V0 = 240;
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 16);
                                c.V0 = mem.ReadU32(c.S3);
                                c.A1 = c.A1 << 16;
                                mem.WriteU8(c.S3 + 22, (byte)c.A2);
                                c.V0 = c.V0 + 1;
                                mem.WriteU32(c.S3, c.V0);
                                // 0xE0 advances the cursor past one byte without loading it, so A2
                                // still holds the masked status.
                                PitchBendEvent();
                            }
                            else {
                                c.V0 = 240;
                                if (c.A2 == c.V0) {
                                    c.V0 = c.S5;
                                    c.V0 = mem.ReadU32(c.S3);
                                    c.V1 = 255;
                                    // Any 0xF0-nibble status is stored as 255 in +22.
                                    mem.WriteU8(c.S3 + 22, (byte)c.V1);
                                    c.A2 = mem.ReadU8(c.V0);
                                    c.V0 = c.V0 + 1;
                                    mem.WriteU32(c.S3, c.V0);
                                    c.V0 = 47;
                                    c.A2 = c.A2 & 255;
                                    // Type 47 ends the stream through func_800C44E4. Any other
                                    // type goes to the handler at 0x800F776C.
                                    if (c.A2 == c.V0) {
                                        EndOfTrack();
                                    }
                                    else {
                                        c.A0 = c.A0 << 16;
                                        MetaEvent();
                                    }
                                }
                                else {
                                    // A 0xD0 status dispatches nothing.
                                    c.V0 = c.S5;
                                }
                            }
                        }
                    }
                }
                else {
                    c.V0 = c.S2 & 15u;
                    // Data byte: the branch is chosen by the last status saved in +22, and S2 is
                    // already the first data byte.
                    c.V1 = mem.ReadU8(c.S3 + 22);
                    c.V0 = 192;
                    if (c.V1 == c.V0) {
                        c.V0 = ((int)c.V1 < 193) ? 1u : 0u;
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 16);
                        c.A1 = c.A1 << 16;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        c.V0 = 2148466688;
                        c.V0 = mem.ReadU32(c.V0 + 30564);
                        // The data byte read at the top becomes A2.
                        c.A2 = c.S2;
                        CallHandler(2148289196);
                    }
                    else {
                        c.V0 = ((int)c.V1 < 193) ? 1u : 0u;
                        if (c.V0 != 0u) {
                            c.V0 = 144;
                            if (c.V1 == c.V0) {
                                c.V0 = 176;
                                c.S1 = c.A0 << 16;
                                c.S1 = (uint)((int)c.S1 >> 16);
                                c.A0 = c.S1;
                                c.S0 = c.A1 << 16;
                                c.S0 = (uint)((int)c.S0 >> 16);
                                c.V0 = mem.ReadU32(c.S3);
                                c.A1 = c.S0;
                                // Only the second data byte is read here, because the first was
                                // the byte read at the top.
                                c.S4 = mem.ReadU8(c.V0);
                                c.V0 = c.V0 + 1;
                                mem.WriteU32(c.S3, c.V0);
                                c.RA = 2148288964;
                                func_800C5288(c, m);
                                c.A0 = c.S1;
                                c.A1 = c.S0;
                                c.A2 = c.S2;
                                mem.WriteU32(c.S3 + 144, c.V0);
                                c.V0 = 2148466688;
                                c.V0 = mem.ReadU32(c.V0 + 30560);
                                c.A3 = c.S4;
                                CallHandler(2148289000);
                            }
                            else {
                                c.V0 = 176;
                                if (c.V1 == c.V0) {
                                    c.V0 = c.S5;
                                    c.A0 = c.A0 << 16;
                                    c.A0 = (uint)((int)c.A0 >> 16);
                                    c.A1 = c.A1 << 16;
                                    c.A1 = (uint)((int)c.A1 >> 16);
                                    c.V0 = 2148466688;
                                    c.V0 = mem.ReadU32(c.V0 + 30576);
                                    c.A2 = c.S2;
                                    CallHandler(2148289196);
                                }
                                else {
                                    c.V0 = c.S5;
                                }
                            }
                        }
                        else {
                            c.V0 = 224;
                            if (c.V1 == c.V0) {
                                // 0xE0 with a reused status reads nothing further from the stream.
                                c.V0 = 255;
                                c.A0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.A0 >> 16);
                                c.A1 = c.A1 << 16;
                                PitchBendEvent();
                            }
                            else {
                                c.V0 = 255;
                                // A stored 255 treats this data byte as the meta type, with 47
                                // again meaning the end of the stream.
                                if (c.V1 == c.V0) {
                                    c.V0 = c.S5;
                                    c.A2 = c.S2 & 255;
                                    c.V0 = 47;
                                    if (c.A2 != c.V0) {
                                        c.A0 = c.A0 << 16;
                                        MetaEvent();
                                    }
                                    else {
                                        EndOfTrack();
                                    }
                                }
                                else {
                                    c.V0 = c.S5;
                                }
                            }
                        }
                    }
                }
            }
            // V0 already holds the result described above.
            c.RA = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;

            // Calls the routine whose address is in V0, then sets V0 to S5, which is 0 here.
            void CallHandler(uint returnAddress) {
                c.RA = returnAddress;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = c.S5;
            }

            void PitchBendEvent() {
                c.V0 = 2148466688;
                // Uses the handler pointer at 0x800F7768, with A1 sign-extended.
                c.V0 = mem.ReadU32(c.V0 + 30568);
                c.A1 = (uint)((int)c.A1 >> 16);
                CallHandler(2148289104);
            }

            void EndOfTrack() {
                // S5 = 1 makes the return value 1. A2 = 47 is passed to func_800C44E4.
                c.S5 = 1;
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A1 = c.A1 << 16;
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 = 47;
                c.RA = 2148289156;
                func_800C44E4(c, m);
                c.V0 = c.S5;
            }

            void MetaEvent() {
                c.A0 = (uint)((int)c.A0 >> 16);
                c.A1 = c.A1 << 16;
                c.V0 = 2148466688;
                // Dispatches the meta type in A2 through 0x800F776C, with A0 and A1 sign-extended.
                c.V0 = mem.ReadU32(c.V0 + 30572);
                c.A1 = (uint)((int)c.A1 >> 16);
                CallHandler(2148289196);
            }
        }
    }
}
