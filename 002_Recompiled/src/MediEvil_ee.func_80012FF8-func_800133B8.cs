/*
 * Runs one step of a table-driven state handler. It reads an object pointer from the word at
 * 528482304+164 and subtracts one from that object's byte at offset 92 to pick one of seven words
 * from a table at 2147549184+184. It then switches on that word to update the record whose address
 * is the object's word at offset 144. func_80012FF8 holds every handler inline. Each other method
 * repeats one case, or the tail of one, and finishes by undoing the 56-byte stack frame that
 * func_80012FF8 builds, so they depend on that frame and on c.S0 already being set. All data moves
 * through the CpuContext register fields and the PSMemory image, and calls into MediEvil_game take
 * arguments in A0–A3 plus stack words.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

using static ZalriVel.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class MediEvil_ee
    {
        /// <summary>
        /// Needs only c.SP set by the caller. Bytes outside 1–7 do nothing but tear down the frame.
        /// Table words with no matching case go to Dispatcher.Call. On every other path RA, S1 and
        /// S0 are restored from the frame before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012FF8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory, so every method here
            // requires a PSMemory.
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            c.V1 = a.ReadU32(c.V0 + 164U);
            // Builds a 56-byte frame and saves RA, S1 and S0 at SP+48, +44 and +40. The cases
            // reuse S1 and S0 across calls out, and every sibling method that ends with the
            // teardown assumes exactly this layout.
            c.SP = c.SP - 56U;
            a.WriteU32(c.SP + 48U, c.RA);
            a.WriteU32(c.SP + 44U, c.S1);
            a.WriteU32(c.SP + 40U, c.S0);
            c.V0 = a.ReadU8(c.V1 + 92U);
            // c.S0 holds the record every case writes to; being a saved register it keeps its
            // value across the calls into MediEvil_game.
            c.S0 = a.ReadU32(c.V1 + 144U);
            // Subtracting one, shifting left 24 and then shifting arithmetic-right 24 turns the
            // byte into a signed index. Byte 1 gives 0 and byte 7 gives 6. Byte 0 gives -1, which
            // as a uint is 4294967295 and fails the unsigned < 7 test below, as do bytes 8 and
            // above.
            c.V0 = c.V0 - 1U;
            c.V0 = c.V0 << 24;
            c.A0 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.A0 < 7U ? 1 : 0);
            // Any index of 7 or more, including the wrapped negative ones, skips the switch; V0
            // only receives the table base and control falls to the teardown.
            if (c.V0 == 0U) {
                c.V0 = 2147549184U;
            } else {
                c.V0 = 2147549184U;
                c.V0 = c.V0 + 184U;
                // Each table entry is a 4-byte word, so index 2 reads the word at 2147549184 + 184
                // + 8.
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                // The case values are compared against the loaded table word. Each case body is
                // the same code as one sibling method below, so the two copies must be changed
                // together.
                switch (c.V0) {
                    // Reads three signed halfwords at offsets 20, 22 and 24 of the object found
                    // through the word at offset 12, and passes them to func_800485EC as A0–A2
                    // with A3 = 1. The (short) cast sign-extends, so 0xFFF0 arrives as 4294967280,
                    // that is -16.
                    case 2147561548U:
                        c.V0 = 528482304U;
                        c.V0 = a.ReadU32(c.V0 + 164U);
                        c.V0 = a.ReadU32(c.V0 + 12U);
                        c.A0 = (uint)(short)a.ReadU16(c.V0 + 20U);
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 22U);
                        c.A2 = (uint)(short)a.ReadU16(c.V0 + 24U);
                        c.A3 = 1U;
                        // c.RA is set before each call as the return value the callee sees; this
                        // method's own return address is recovered from SP+48 at the end, so these
                        // writes do not change where it returns.
                        c.RA = 0x80013074U;
                        MediEvil_game.func_800485EC(c, m);
                        break;
                    // Clears the record's word at 4 and copies the object's word at 40 into the
                    // record's word at 16, shifted into the upper halfword (5 becomes 327680). It
                    // also sets bit 4096 of the object's word at 80 and bit 64 of its word at 76
                    // before calling func_8005BB9C with A0 = 44918.
                    case 2147561596U:
                        c.V0 = 528482304U;
                        c.A1 = a.ReadU32(c.V0 + 164U);
                        a.WriteU32(c.S0 + 4U, 0U);
                        c.V0 = a.ReadU32(c.A1 + 40U);
                        c.A0 = 44918U;
                        c.V0 = c.V0 << 16;
                        a.WriteU32(c.S0 + 16U, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 80U);
                        c.V1 = a.ReadU32(c.A1 + 76U);
                        c.V0 = c.V0 | 4096U;
                        c.V1 = c.V1 | 64U;
                        a.WriteU32(c.A1 + 80U, c.V0);
                        a.WriteU32(c.A1 + 76U, c.V1);
                        c.RA = 0x800130B4U;
                        MediEvil_game.func_8005BB9C(c, m);
                        // The result of func_8005BB9C in V0 is used as a pointer, and bit 1024 is
                        // set in its halfword at offset 32.
                        c.A0 = 1744U;
                        c.V1 = a.ReadU16(c.V0 + 32U);
                        c.A1 = 0U;
                        c.V1 = c.V1 | 1024U;
                        a.WriteU16(c.V0 + 32U, (ushort)c.V1);
                        // WriteU16 keeps only the low 16 bits, so 4294934544 is stored as 32784.
                        c.V1 = 2148466688U;
                        c.V0 = 4294934544U;
                        a.WriteU16(c.V1 - 4356U, (ushort)c.V0);
                        c.RA = 0x800130D8U;
                        MediEvil_game.func_800A403C(c, m);
                        // The pointer returned by func_800A403C is kept in S1 because it is needed
                        // by func_8005B078, by the walk below and by func_800A42B4. The words
                        // stored at SP+16 through SP+32 pass the arguments beyond the four in
                        // A0–A3.
                        c.A0 = 98U;
                        c.A1 = 0U;
                        c.A2 = 44940U;
                        c.A3 = c.A1;
                        c.V1 = 1024U;
                        c.S1 = c.V0;
                        c.V0 = 218U;
                        a.WriteU32(c.SP + 16U, c.V1);
                        a.WriteU32(c.SP + 20U, 0U);
                        a.WriteU32(c.SP + 24U, 0U);
                        a.WriteU32(c.SP + 28U, c.S1);
                        a.WriteU32(c.SP + 32U, c.V0);
                        c.RA = 0x8001310CU;
                        MediEvil_game.func_8005B078(c, m);
                        c.A2 = c.S1;
                        // The upper halfword of func_8005B078's result, shifted arithmetically so
                        // its sign is kept, is the number of 8-byte entries to walk from the S1
                        // pointer; zero skips the loop.
                        c.A1 = (uint)((int)c.V0 >> 16);
                        if (c.A1 == 0U) {
                            c.A0 = 0U;
                        } else {
                            c.A0 = 0U;
                            // For each entry the first word is a pointer, and 16384 is subtracted
                            // from the halfword at that pointer plus 2, wrapping through the
                            // ushort cast (100 becomes 49252). With a count of 3 the entries at
                            // S1, S1+8 and S1+16 are touched and A2 ends at S1+24. The unsigned
                            // compare treats a negative count as a very large one.
                            while (true) {
                                // Poll, from the Interrupts class, is called once per pass, so it
                                // keeps running even while the walk is long.
                                Poll(c, m);
                                c.V0 = a.ReadU32(c.A2);
                                c.A0 = c.A0 + 1U;
                                c.V1 = a.ReadU16(c.V0 + 2U);
                                c.V1 = c.V1 - 16384U;
                                a.WriteU16(c.V0 + 2U, (ushort)c.V1);
                                c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
                                if (c.V0 == 0U) {
                                    break;
                                }
                                c.A2 = c.A2 + 8U;
                            }
                            c.A2 = c.A2 + 8U;
                        }
                        c.A0 = c.S1;
                        c.RA = 0x80013148U;
                        MediEvil_game.func_800A42B4(c, m);
                        // func_8004E730 is called twice with the same A1 = 49152 and A2 = 0, first
                        // for 198 and then for 207.
                        c.A0 = 198U;
                        c.A1 = 49152U;
                        c.A2 = 0U;
                        c.RA = 0x80013158U;
                        MediEvil_game.func_8004E730(c, m);
                        c.A0 = 207U;
                        c.A1 = 49152U;
                        c.A2 = 0U;
                        c.RA = 0x80013168U;
                        MediEvil_game.func_8004E730(c, m);
                        // The record's word at 32 counts as empty when it holds uint.MaxValue.
                        // Only then is func_80066E28 called with A0 = 166 and its result stored
                        // there, so a later pass leaves a stored value in place.
                        c.V1 = a.ReadU32(c.S0 + 32U);
                        c.V0 = uint.MaxValue;
                        if (c.V1 == c.V0) {
                            c.A0 = 44920U;
                            c.A0 = 166U;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16U, 0U);
                            c.RA = 0x80013190U;
                            MediEvil_game.func_80066E28(c, m);
                            a.WriteU32(c.S0 + 32U, c.V0);
                            c.A0 = 44920U;
                        } else {
                            c.A0 = 44920U;
                        }
                        // func_80049B64 is called for 44920 and then 44921. Each returned pointer
                        // gets bit 4096 at offset 80 and bit 64 at offset 76 set, the same two
                        // bits set above on the object at 528482304+164.
                        c.A1 = 1U;
                        c.RA = 0x800131A0U;
                        MediEvil_game.func_80049B64(c, m);
                        c.A2 = c.V0;
                        c.A0 = 44921U;
                        c.A1 = 1U;
                        c.V0 = a.ReadU32(c.A2 + 80U);
                        c.V1 = a.ReadU32(c.A2 + 76U);
                        c.V0 = c.V0 | 4096U;
                        c.V1 = c.V1 | 64U;
                        a.WriteU32(c.A2 + 80U, c.V0);
                        a.WriteU32(c.A2 + 76U, c.V1);
                        c.RA = 0x800131C8U;
                        MediEvil_game.func_80049B64(c, m);
                        c.A2 = c.V0;
                        c.V0 = a.ReadU32(c.A2 + 80U);
                        c.V1 = a.ReadU32(c.A2 + 76U);
                        c.V0 = c.V0 | 4096U;
                        c.V1 = c.V1 | 64U;
                        a.WriteU32(c.A2 + 80U, c.V0);
                        a.WriteU32(c.A2 + 76U, c.V1);
                        break;
                    // Works like the first case but subtracts 1400 from the halfword at offset 22,
                    // then sets the byte at 2148466688-5821 to 1. If the record's word at 32 is
                    // not uint.MaxValue, it is passed to func_8006820C with A1 = 1 and the slot is
                    // reset to uint.MaxValue.
                    case 2147561960U:
                        c.V0 = 528482304U;
                        c.V0 = a.ReadU32(c.V0 + 164U);
                        c.V0 = a.ReadU32(c.V0 + 12U);
                        c.A3 = 1U;
                        c.A0 = (uint)(short)a.ReadU16(c.V0 + 20U);
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 22U);
                        c.A2 = (uint)(short)a.ReadU16(c.V0 + 24U);
                        c.A1 = c.A1 - 1400U;
                        c.RA = 0x80013210U;
                        MediEvil_game.func_800485EC(c, m);
                        c.V1 = 2148466688U;
                        c.V0 = 1U;
                        a.WriteU8(c.V1 - 5821U, (byte)c.V0);
                        c.A0 = a.ReadU32(c.S0 + 32U);
                        c.S1 = uint.MaxValue;
                        if (c.A0 != c.S1) {
                            c.A1 = 1U;
                            c.RA = 0x80013234U;
                            MediEvil_game.func_8006820C(c, m);
                            a.WriteU32(c.S0 + 32U, c.S1);
                        }
                        break;
                    // Sets the record's words at 0, 4 and 8 to 1, 0 and 0. It then treats the byte
                    // at (2148466688-5844)+19 as a 1-based index into 4-byte entries at
                    // 2147614720-21268 and copies that entry byte by byte into the record at
                    // 12–15. The & 255 keeps the index in 0–255: byte 1 picks offset 0, byte 3
                    // offset 8, and byte 0 wraps to 255, offset 1020. The byte is cleared
                    // afterwards.
                    case 2147562044U:
                        c.V0 = 1U;
                        c.A2 = 2148466688U;
                        c.A2 = c.A2 - 5844U;
                        c.V1 = 2147614720U;
                        a.WriteU32(c.S0 + 0U, c.V0);
                        a.WriteU32(c.S0 + 4U, 0U);
                        a.WriteU32(c.S0 + 8U, 0U);
                        c.V0 = a.ReadU8(c.A2 + 19U);
                        c.V1 = c.V1 - 21268U;
                        c.V0 = c.V0 - 1U;
                        c.V0 = c.V0 & 255U;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = a.ReadU8(c.V0 + 0U);
                        a.WriteU8(c.S0 + 12U, (byte)c.V1);
                        c.V1 = a.ReadU8(c.V0 + 1U);
                        a.WriteU8(c.S0 + 13U, (byte)c.V1);
                        c.V1 = a.ReadU8(c.V0 + 2U);
                        c.A0 = 49U;
                        a.WriteU8(c.S0 + 14U, (byte)c.V1);
                        c.V0 = a.ReadU8(c.V0 + 3U);
                        c.A1 = 1U;
                        a.WriteU8(c.S0 + 15U, (byte)c.V0);
                        a.WriteU8(c.A2 + 19U, (byte)0);
                        // func_80048548 gets A0 = 49 and A1 = 1. After it, the word at 36 follows
                        // the same empty rule as the word at 32, filled from func_80066E28 with A0
                        // = 167 when it holds uint.MaxValue.
                        c.RA = 0x800132A8;
                        MediEvil_game.func_80048548(c, m);
                        c.V1 = a.ReadU32(c.S0 + 36U);
                        c.V0 = uint.MaxValue;
                        if (c.V1 != c.V0) {
                            c.A0 = 167U;
                        } else {
                            c.A0 = 167U;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16U, 0U);
                            c.RA = 0x800132CCU;
                            MediEvil_game.func_80066E28(c, m);
                            a.WriteU32(c.S0 + 36U, c.V0);
                        }
                        break;
                    // Clears the record's word at 4 and moves the object's word at 40 into the
                    // upper halfword of the record's word at 16, as the second case does. It
                    // writes 90 to the object's halfword at 98 and zeroes the word at
                    // 2148466688+5900. It also writes two halfwords at (2148466688-4508)+152 and
                    // +154, where 4294934554 is stored as its low 16 bits, 32794.
                    case 2147562196U:
                        c.V0 = 528482304U;
                        c.V1 = a.ReadU32(c.V0 + 164U);
                        a.WriteU32(c.S0 + 4U, 0U);
                        c.V0 = a.ReadU32(c.V1 + 40U);
                        c.V0 = c.V0 << 16;
                        a.WriteU32(c.S0 + 16U, c.V0);
                        c.V0 = 90U;
                        a.WriteU16(c.V1 + 98U, (ushort)c.V0);
                        c.V0 = 2148466688U;
                        a.WriteU32(c.V0 + 5900U, 0U);
                        c.V0 = 2148466688U;
                        c.V0 = c.V0 - 4508U;
                        c.V1 = 4294934554U;
                        a.WriteU16(c.V0 + 152U, (ushort)c.V1);
                        c.V1 = 4U;
                        a.WriteU16(c.V0 + 154U, (ushort)c.V1);
                        break;
                    // The masks 4294963199 and 4294967231 equal ~4096 and ~64, so this case clears
                    // exactly the two bits the second case sets on the object at 528482304+164. It
                    // also sets bit 512 in the word at 40 of the object reached through offset 12.
                    case 2147562268U:
                        c.V0 = 528482304U;
                        c.A0 = a.ReadU32(c.V0 + 164U);
                        c.V1 = 4294963199U;
                        c.V0 = a.ReadU32(c.A0 + 80U);
                        c.A1 = a.ReadU32(c.A0 + 12U);
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 80U, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 76U);
                        c.V1 = 4294967231U;
                        c.V0 = c.V0 & c.V1;
                        a.WriteU32(c.A0 + 76U, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 40U);
                        c.V0 = c.V0 | 512U;
                        a.WriteU32(c.A1 + 40U, c.V0);
                        // The position halfwords are read as in the first case, with 2800
                        // subtracted from the one at offset 22, before func_800485EC is called.
                        c.V0 = a.ReadU32(c.A0 + 12U);
                        c.A3 = 1U;
                        c.A0 = (uint)(short)a.ReadU16(c.V0 + 20U);
                        c.A1 = (uint)(short)a.ReadU16(c.V0 + 22U);
                        c.A2 = (uint)(short)a.ReadU16(c.V0 + 24U);
                        c.A1 = c.A1 - 2800U;
                        c.RA = 0x80013374U;
                        MediEvil_game.func_800485EC(c, m);
                        // A non-empty word at 32 is handed to func_800683F4 with A1 = 1, A2 = 127,
                        // A3 = 0 and 10 in the stack argument at SP+16. It is then set back to
                        // uint.MaxValue from S1.
                        c.V0 = a.ReadU32(c.S0 + 32U);
                        c.S1 = uint.MaxValue;
                        if (c.V0 == c.S1) {
                            c.A1 = 1U;
                        } else {
                            c.A1 = 1U;
                            c.A2 = 127U;
                            c.V0 = 10U;
                            a.WriteU32(c.SP + 16U, c.V0);
                            c.A0 = a.ReadU32(c.S0 + 32U);
                            c.A3 = 0U;
                            c.RA = 0x8001339CU;
                            MediEvil_game.func_800683F4(c, m);
                            a.WriteU32(c.S0 + 32U, c.S1);
                        }
                        break;
                    // Clears the record's byte at 28 and the object's halfword at 98, the halfword
                    // that the case at 2147562196 sets to 90.
                    case 2147562404U:
                        c.V0 = 528482304U;
                        a.WriteU8(c.S0 + 28U, (byte)0);
                        c.V0 = a.ReadU32(c.V0 + 164U);
                        a.WriteU16(c.V0 + 98U, (ushort)0);
                        break;
                    // A table word that matches no case goes to Dispatcher.Call with the live
                    // registers. The method then returns straight away, so the teardown below does
                    // not run and the frame built above is not popped here.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Teardown restores RA, S1 and S0 from the frame and pops its 56 bytes; func_800133B8
            // and the end of each sibling method repeat these four steps.
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Same code as the first case of func_80012FF8, followed by the teardown. It builds no
        /// frame of its own, so it must be entered with c.SP at the 56-byte frame that
        /// func_80012FF8 set up, or the restore reads unrelated stack words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001304C_ee(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.V0 = a.ReadU32(c.V0 + 12U);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 20U);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 22U);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 24U);
            c.A3 = 1U;
            c.RA = 0x80013074U;
            MediEvil_game.func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Same code as the second case of func_80012FF8, ending with the teardown. It writes
        /// through c.S0, so c.S0 must already hold the object's word at offset 144, and c.SP must
        /// point at that method's frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001307C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            c.A1 = a.ReadU32(c.V0 + 164U);
            a.WriteU32(c.S0 + 4U, 0U);
            c.V0 = a.ReadU32(c.A1 + 40U);
            c.A0 = 44918U;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 16U, c.V0);
            c.V0 = a.ReadU32(c.A1 + 80U);
            c.V1 = a.ReadU32(c.A1 + 76U);
            c.V0 = c.V0 | 4096U;
            c.V1 = c.V1 | 64U;
            a.WriteU32(c.A1 + 80U, c.V0);
            a.WriteU32(c.A1 + 76U, c.V1);
            c.RA = 0x800130B4U;
            MediEvil_game.func_8005BB9C(c, m);
            c.A0 = 1744U;
            c.V1 = a.ReadU16(c.V0 + 32U);
            c.A1 = 0U;
            c.V1 = c.V1 | 1024U;
            a.WriteU16(c.V0 + 32U, (ushort)c.V1);
            c.V1 = 2148466688U;
            c.V0 = 4294934544U;
            a.WriteU16(c.V1 - 4356U, (ushort)c.V0);
            c.RA = 0x800130D8U;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 98U;
            c.A1 = 0U;
            c.A2 = 44940U;
            c.A3 = c.A1;
            c.V1 = 1024U;
            c.S1 = c.V0;
            c.V0 = 218U;
            a.WriteU32(c.SP + 16U, c.V1);
            a.WriteU32(c.SP + 20U, 0U);
            a.WriteU32(c.SP + 24U, 0U);
            a.WriteU32(c.SP + 28U, c.S1);
            a.WriteU32(c.SP + 32U, c.V0);
            c.RA = 0x8001310CU;
            MediEvil_game.func_8005B078(c, m);
            c.A2 = c.S1;
            c.A1 = (uint)((int)c.V0 >> 16);
            // As in the switch copy, a zero count skips the walk and a non-zero count adjusts one
            // halfword per 8-byte entry, calling Poll each time.
            if (c.A1 == 0U) {
                c.A0 = 0U;
            } else {
                c.A0 = 0U;
                while (true) {
                    Poll(c, m);
                    c.V0 = a.ReadU32(c.A2);
                    c.A0 = c.A0 + 1U;
                    c.V1 = a.ReadU16(c.V0 + 2U);
                    c.V1 = c.V1 - 16384U;
                    a.WriteU16(c.V0 + 2U, (ushort)c.V1);
                    c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.A2 = c.A2 + 8U;
                }
                c.A2 = c.A2 + 8U;
            }
            c.A0 = c.S1;
            c.RA = 0x80013148U;
            MediEvil_game.func_800A42B4(c, m);
            c.A0 = 198U;
            c.A1 = 49152U;
            c.A2 = 0U;
            c.RA = 0x80013158U;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 207U;
            c.A1 = 49152U;
            c.A2 = 0U;
            c.RA = 0x80013168U;
            MediEvil_game.func_8004E730(c, m);
            c.V1 = a.ReadU32(c.S0 + 32U);
            c.V0 = uint.MaxValue;
            if (c.V1 == c.V0) {
                c.A0 = 44920U;
                c.A0 = 166U;
                c.A1 = 0U;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16U, 0U);
                c.RA = 0x80013190U;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S0 + 32U, c.V0);
                c.A0 = 44920U;
            } else {
                c.A0 = 44920U;
            }
            c.A1 = 1U;
            c.RA = 0x800131A0U;
            MediEvil_game.func_80049B64(c, m);
            c.A2 = c.V0;
            c.A0 = 44921U;
            c.A1 = 1U;
            c.V0 = a.ReadU32(c.A2 + 80U);
            c.V1 = a.ReadU32(c.A2 + 76U);
            c.V0 = c.V0 | 4096U;
            c.V1 = c.V1 | 64U;
            a.WriteU32(c.A2 + 80U, c.V0);
            a.WriteU32(c.A2 + 76U, c.V1);
            c.RA = 0x800131C8U;
            MediEvil_game.func_80049B64(c, m);
            c.A2 = c.V0;
            c.V0 = a.ReadU32(c.A2 + 80U);
            c.V1 = a.ReadU32(c.A2 + 76U);
            c.V0 = c.V0 | 4096U;
            c.V1 = c.V1 | 64U;
            a.WriteU32(c.A2 + 80U, c.V0);
            a.WriteU32(c.A2 + 76U, c.V1);
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Copy of the third case. It shifts the halfword at offset 22 down by 1400, sets the byte
        /// at 2148466688-5821 to 1, and passes a non-empty word at 32 to func_8006820C. It needs
        /// the same frame and c.S0 as its siblings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800131E8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            c.V0 = a.ReadU32(c.V0 + 164U);
            c.V0 = a.ReadU32(c.V0 + 12U);
            c.A3 = 1U;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 20U);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 22U);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 24U);
            c.A1 = c.A1 - 1400U;
            c.RA = 0x80013210U;
            MediEvil_game.func_800485EC(c, m);
            c.V1 = 2148466688U;
            c.V0 = 1U;
            a.WriteU8(c.V1 - 5821U, (byte)c.V0);
            c.A0 = a.ReadU32(c.S0 + 32U);
            c.S1 = uint.MaxValue;
            if (c.A0 != c.S1) {
                c.A1 = 1U;
                c.RA = 0x80013234U;
                MediEvil_game.func_8006820C(c, m);
                a.WriteU32(c.S0 + 32U, c.S1);
            }
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Copy of the fourth case that needs only c.S0 and the frame; unlike func_800132A4_ee it
        /// computes the base in A2 itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001323C_ee(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 1U;
            c.A2 = 2148466688U;
            c.A2 = c.A2 - 5844U;
            c.V1 = 2147614720U;
            a.WriteU32(c.S0 + 0U, c.V0);
            a.WriteU32(c.S0 + 4U, 0U);
            a.WriteU32(c.S0 + 8U, 0U);
            c.V0 = a.ReadU8(c.A2 + 19U);
            c.V1 = c.V1 - 21268U;
            c.V0 = c.V0 - 1U;
            c.V0 = c.V0 & 255U;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.V0 + 0U);
            a.WriteU8(c.S0 + 12U, (byte)c.V1);
            c.V1 = a.ReadU8(c.V0 + 1U);
            a.WriteU8(c.S0 + 13U, (byte)c.V1);
            c.V1 = a.ReadU8(c.V0 + 2U);
            c.A0 = 49U;
            a.WriteU8(c.S0 + 14U, (byte)c.V1);
            c.V0 = a.ReadU8(c.V0 + 3U);
            c.A1 = 1U;
            a.WriteU8(c.S0 + 15U, (byte)c.V0);
            a.WriteU8(c.A2 + 19U, (byte)0);
            c.RA = 0x800132A8;
            MediEvil_game.func_80048548(c, m);
            c.V1 = a.ReadU32(c.S0 + 36U);
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0) {
                c.A0 = 167U;
            } else {
                c.A0 = 167U;
                c.A1 = 0U;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16U, 0U);
                c.RA = 0x800132CCU;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S0 + 36U, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Starts partway into the fourth case, at the clearing of the byte at A2+19. So c.A2 must
        /// already hold 2148466688-5844 as set earlier in that case, along with c.S0 and the frame.
        /// It finishes through func_800133B8 rather than repeating the teardown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800132A4_ee(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            a.WriteU8(c.A2 + 19U, (byte)0);
            c.V1 = a.ReadU32(c.S0 + 36U);
            c.V0 = uint.MaxValue;
            // When the word at 36 is already filled, only A0 is set and the frame is torn down;
            // otherwise func_80066E28 is called and its result is stored at 36.
            if (c.V1 != c.V0) {
                c.A0 = 167U;
                func_800133B8(c, m);
                return;
            }
            c.A0 = 167U;
            c.A1 = 0U;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16U, 0U);
            c.RA = 0x800132CCU;
            MediEvil_game.func_80066E28(c, m);
            a.WriteU32(c.S0 + 36U, c.V0);
            func_800133B8(c, m);
        }
        
        /// <summary>
        /// Copy of the fifth case followed by the teardown. It reloads the object pointer from
        /// 528482304+164 itself, so only c.S0 and the frame must be set up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800132D4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            c.V1 = a.ReadU32(c.V0 + 164U);
            a.WriteU32(c.S0 + 4U, 0U);
            c.V0 = a.ReadU32(c.V1 + 40U);
            c.V0 = c.V0 << 16;
            a.WriteU32(c.S0 + 16U, c.V0);
            c.V0 = 90U;
            a.WriteU16(c.V1 + 98U, (ushort)c.V0);
            c.V0 = 2148466688U;
            a.WriteU32(c.V0 + 5900U, 0U);
            c.V0 = 2148466688U;
            c.V0 = c.V0 - 4508U;
            c.V1 = 4294934554U;
            a.WriteU16(c.V0 + 152U, (ushort)c.V1);
            c.V1 = 4U;
            a.WriteU16(c.V0 + 154U, (ushort)c.V1);
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Copy of the sixth case. It clears bits 4096 and 64 that func_8001307C sets and sets bit
        /// 512 in the word at 40 of the object reached through offset 12. It also releases a
        /// non-empty word at 32 through func_800683F4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001331C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            c.A0 = a.ReadU32(c.V0 + 164U);
            c.V1 = 4294963199U;
            c.V0 = a.ReadU32(c.A0 + 80U);
            c.A1 = a.ReadU32(c.A0 + 12U);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 80U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 76U);
            c.V1 = 4294967231U;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 76U, c.V0);
            c.V0 = a.ReadU32(c.A1 + 40U);
            c.V0 = c.V0 | 512U;
            a.WriteU32(c.A1 + 40U, c.V0);
            c.V0 = a.ReadU32(c.A0 + 12U);
            c.A3 = 1U;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 20U);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 22U);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 24U);
            c.A1 = c.A1 - 2800U;
            c.RA = 0x80013374U;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = a.ReadU32(c.S0 + 32U);
            c.S1 = uint.MaxValue;
            if (c.V0 == c.S1) {
                c.A1 = 1U;
            } else {
                c.A1 = 1U;
                c.A2 = 127U;
                c.V0 = 10U;
                a.WriteU32(c.SP + 16U, c.V0);
                c.A0 = a.ReadU32(c.S0 + 32U);
                c.A3 = 0U;
                c.RA = 0x8001339CU;
                MediEvil_game.func_800683F4(c, m);
                a.WriteU32(c.S0 + 32U, c.S1);
            }
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Enters the sixth case at its release branch. So c.A1 must already be 1, and c.S1 must
        /// hold the value written back to the word at 32, which is uint.MaxValue in func_8001331C.
        /// It ends through func_800133B8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013384_ee(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.A2 = 127U;
            c.V0 = 10U;
            a.WriteU32(c.SP + 16U, c.V0);
            c.A0 = a.ReadU32(c.S0 + 32U);
            c.A3 = 0U;
            c.RA = 0x8001339CU;
            MediEvil_game.func_800683F4(c, m);
            a.WriteU32(c.S0 + 32U, c.S1);
            func_800133B8(c, m);
        }
        
        /// <summary>
        /// Copy of the seventh case. It clears the record's byte at 28 and zeroes the halfword at
        /// 98 that func_800132D4 sets to 90, then tears down the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800133A4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.V0 = 528482304U;
            a.WriteU8(c.S0 + 28U, (byte)0);
            c.V0 = a.ReadU32(c.V0 + 164U);
            a.WriteU16(c.V0 + 98U, (ushort)0);
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
        
        /// <summary>
        /// Only the shared teardown: restores RA, S1 and S0 from SP+48, +44 and +40 and adds 56 to
        /// SP, matching the prologue of func_80012FF8. On a frame with any other layout it restores
        /// wrong values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800133B8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory) m;
            c.RA = a.ReadU32(c.SP + 48U);
            c.S1 = a.ReadU32(c.SP + 44U);
            c.S0 = a.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }
    }
}
