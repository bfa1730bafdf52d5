/*
 * Builds tables and linked 32-byte blocks in a memory area reached through the base pointer read
 * at offset 20376 from 0x80010000. func_80013828 first blends 27 three-byte source colours into a
 * 768-entry gradient table. It then initializes six records spaced 5452 bytes apart, each with two
 * headers, two 80-block chains and a 40-halfword array filled from func_800A43B8, and finally
 * calls func_800143FC. func_80013CCC and func_80013D04_landmap call each other for 40 passes per
 * record, writing point coordinates into block pairs, then splice the chain into another list and
 * move on through func_80013C08. Both halves use the same 88-byte frame, with registers saved at
 * SP+48..84.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_landmap {
        /// <summary>
        /// Runs two setup phases, then calls func_800143FC. Phase one writes 3 × 8 × 32 = 768
        /// four-byte entries; phase two initializes six 5452-byte records. S0–S7, FP and RA are
        /// saved in the frame and restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013828(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // SP+16..40 are scratch slots for registers that must survive the call to
            // func_800A43B8.
            c.SP = (uint)(c.SP - 88);
            c.V0 = 2147549184;
            // T1 and T2 point at consecutive 4-byte source entries (T2 = T1 + 4); each 32-step
            // segment blends from the entry at T1 towards the one at T2.
            c.T1 = (uint)(c.V0 + 20160);
            c.T2 = (uint)(c.T1 + 4);
            a.WriteU32((c.SP + 64), c.S4);
            // S4 counts the outer loop down from 2, testing for zero before decrementing, so the
            // loop runs 3 times. T4 = 32 is the blend denominator and T3 = 90 is the fourth byte
            // of every output entry.
            c.S4 = 2;
            c.T4 = 32;
            c.T3 = 90;
            c.V0 = 2147549184;
            c.V1 = a.ReadU32(c.V0 + 20376);
            c.V0 = 32920;
            a.WriteU32((c.SP + 84), c.RA);
            a.WriteU32((c.SP + 80), c.FP);
            a.WriteU32((c.SP + 76), c.S7);
            a.WriteU32((c.SP + 72), c.S6);
            a.WriteU32((c.SP + 68), c.S5);
            a.WriteU32((c.SP + 60), c.S3);
            a.WriteU32((c.SP + 56), c.S2);
            a.WriteU32((c.SP + 52), c.S1);
            a.WriteU32((c.SP + 48), c.S0);
            // V1 is the output cursor, the loaded base pointer plus 32920.
            c.V1 = (uint)(c.V1 + c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                // S6 = 7 with the same test-then-decrement pattern gives 8 segments per outer
                // pass. T0 and A3 point at byte 2 of the T2 and T1 entries, so T0 − 1 and A3 − 1
                // address byte 1.
                c.S6 = 7;
                c.T0 = (uint)(c.T2 + 2);
                c.A3 = (uint)(c.T1 + 2);
                while (true) {
                    Interrupts.Poll(c, m);
                    // S2 runs 0..31. A2 points at byte 3 of the current output entry, so A2 − 2
                    // and A2 − 1 are bytes 1 and 2.
                    c.S2 = 0;
                    c.A2 = (uint)(c.V1 + 3);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU8(c.T2);
                        {
                            // Channel 0 is (to × S2 + from × (32 − S2)) / 32. Example: from = 200,
                            // to = 40 and S2 = 8 give (320 + 4800) >> 5 = 160.
                            long tos = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                        }
                        c.A0 = c.LO;
                        c.V0 = a.ReadU8(c.T1);
                        c.A1 = (uint)(c.T4 - c.S2);
                        {
                            long tos = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                        }
                        c.T6 = c.LO;
                        c.V0 = (uint)(c.A0 + c.T6);
                        // Adding 31 before the arithmetic shift makes the divide by 32 round
                        // toward zero for a negative sum; with byte inputs and positive weights
                        // the sum is not negative.
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(c.V0 + 31);
                        }
                        c.V0 = (uint)((int)c.V0 >> 5);
                        a.WriteU8(c.V1, (byte)c.V0);
                        c.V0 = a.ReadU8(c.T0 - 1);
                        {
                            long tos = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                        }
                        c.A0 = c.LO;
                        c.V0 = a.ReadU8(c.A3 - 1);
                        {
                            long tos = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                        }
                        c.T6 = c.LO;
                        c.V0 = (uint)(c.A0 + c.T6);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(c.V0 + 31);
                        }
                        c.V0 = (uint)((int)c.V0 >> 5);
                        a.WriteU8((c.A2 - 2), (byte)c.V0);
                        c.V0 = a.ReadU8(c.T0);
                        {
                            long tos = (long)(int)c.V0 * (long)(int)c.S2; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                        }
                        c.A0 = c.LO;
                        c.V0 = a.ReadU8(c.A3);
                        {
                            long tos = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                        }
                        c.A1 = c.LO;
                        c.V0 = (uint)(c.A0 + c.A1);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(c.V0 + 31);
                        }
                        c.V0 = (uint)((int)c.V0 >> 5);
                        a.WriteU8((c.A2 - 1), (byte)c.V0);
                        a.WriteU8(c.A2, (byte)c.T3);
                        c.A2 = (uint)(c.A2 + 4);
                        c.S2 = (uint)(c.S2 + 1);
                        c.V0 = (uint)((int)c.S2 < 32 ? 1 : 0);
                        // The cursor step is skipped on the last pass and applied after the loop
                        // instead, so V1 still advances exactly 4 bytes per entry.
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V1 = (uint)(c.V1 + 4);
                    }
                    // After 32 entries every source pointer moves on one entry, so the next
                    // segment starts from the previous target colour.
                    c.V1 = (uint)(c.V1 + 4);
                    c.A3 = (uint)(c.A3 + 4);
                    c.T1 = (uint)(c.T1 + 4);
                    c.T0 = (uint)(c.T0 + 4);
                    c.T2 = (uint)(c.T2 + 4);
                    c.V0 = c.S6;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S6 = (uint)(c.S6 - 1);
                }
                c.S6 = (uint)(c.S6 - 1);
                // Between outer passes T1 and T2 skip one more entry, so each pass reads 9 source
                // entries and no segment spans two passes.
                c.T1 = (uint)(c.T1 + 4);
                c.T2 = (uint)(c.T2 + 4);
                c.V0 = c.S4;
                if (c.V0 == 0) {
                    break;
                }
                c.S4 = (uint)(c.S4 - 1);
            }
            c.S4 = (uint)(c.S4 - 1);
            // Phase two: S6 = 5 gives six records. A3 gives 0xFFFF in halfword writes, FP =
            // 0x00FFFFFF selects a 24-bit link field, and T2 = 0xFF000000 keeps a link word's top
            // byte.
            c.S6 = 5;
            c.T3 = 7;
            c.A3 = 4294967295;
            c.FP = 16711680;
            c.FP = (uint)(c.FP | 65535);
            c.V0 = 2147549184;
            c.V0 = a.ReadU32(c.V0 + 20376);
            c.T2 = 4278190080;
            // A2 is the current record base (base pointer + 208) and T1 = A2 + 20; both advance
            // 5452 bytes per record.
            c.A2 = (uint)(c.V0 + 208);
            c.T1 = (uint)(c.V0 + 228);
            while (true) {
                Interrupts.Poll(c, m);
                // S7 walks two 32-byte headers from A2 + 28, S0 walks blocks from A2 + 92, S1 =
                // header + 22 addresses header fields, and T0 = 0x55555555 fills each block's last
                // word.
                c.S7 = (uint)(c.A2 + 28);
                c.S0 = (uint)(c.A2 + 92);
                c.S2 = 0;
                c.T4 = 88;
                c.T0 = 1431633920;
                c.T0 = (uint)(c.T0 | 21845);
                c.S1 = (uint)(c.A2 + 50);
                c.V0 = 2;
                // For each record the word at T1 is set to 2 and the word after it to 0.
                a.WriteU32((c.T1 + 4), 0);
                a.WriteU32(c.T1, c.V0);
                c.V0 = 36;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Header fields: byte +7 gets 36 and byte +3 gets 7. Halfwords +8, +10, +16,
                    // +18, +24 and +26 get 0xFFFF, and +22 gets 32.
                    a.WriteU8((c.S1 - 15), (byte)c.V0);
                    c.V0 = 32;
                    a.WriteU8((c.S1 - 19), (byte)c.T3);
                    a.WriteU16((c.S1 - 14), (ushort)c.A3);
                    a.WriteU16((c.S1 - 12), (ushort)c.A3);
                    a.WriteU16((c.S1 - 6), (ushort)c.A3);
                    a.WriteU16((c.S1 - 4), (ushort)c.A3);
                    a.WriteU16((c.S1 + 2), (ushort)c.A3);
                    a.WriteU16((c.S1 + 4), (ushort)c.A3);
                    a.WriteU16(c.S1, (ushort)c.V0);
                    c.S1 = (uint)(c.S1 + 32);
                    c.S4 = 0;
                    c.S3 = 96;
                    c.S5 = c.A2;
                    // The header word keeps its top byte and takes the low 24 bits of the first
                    // block's address, so it heads the chain. S7 then moves to the second header.
                    c.V0 = a.ReadU32(c.S7);
                    c.V1 = (uint)(c.S0 & c.FP);
                    c.V0 = (uint)(c.V0 & c.T2);
                    c.V0 = (uint)(c.V0 | c.V1);
                    a.WriteU32(c.S7, c.V0);
                    c.S7 = (uint)(c.S7 + 32);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Each pass writes two blocks in the same way, so 40 passes make an
                        // 80-block chain of 2560 bytes. A0 is the following block; its low 24 bits
                        // become this block's link, while the block's existing top byte is kept.
                        c.A0 = (uint)(c.S0 + 32);
                        c.V1 = (uint)(c.A0 & c.FP);
                        // Byte +7 is written as 88 and later overwritten with 88 | 2 = 90. Byte +3
                        // gets 7, bytes +12..14 get 96 from S3, bytes +4..6 and +20..23 are
                        // cleared, and word +28 gets 0x55555555.
                        a.WriteU8((c.S0 + 7), (byte)c.T4);
                        c.V0 = c.T4;
                        a.WriteU8((c.S0 + 3), (byte)c.T3);
                        c.A1 = a.ReadU32(c.S0);
                        c.V0 = (uint)(c.V0 | 2);
                        a.WriteU32((c.S0 + 28), c.T0);
                        a.WriteU8((c.S0 + 23), 0);
                        a.WriteU8((c.S0 + 4), 0);
                        a.WriteU8((c.S0 + 5), 0);
                        a.WriteU8((c.S0 + 6), 0);
                        a.WriteU8((c.S0 + 12), (byte)c.S3);
                        a.WriteU8((c.S0 + 13), (byte)c.S3);
                        a.WriteU8((c.S0 + 14), (byte)c.S3);
                        a.WriteU8((c.S0 + 20), 0);
                        a.WriteU8((c.S0 + 21), 0);
                        a.WriteU8((c.S0 + 22), 0);
                        a.WriteU8((c.S0 + 7), (byte)c.V0);
                        c.A1 = (uint)(c.A1 & c.T2);
                        c.A1 = (uint)(c.A1 | c.V1);
                        a.WriteU32(c.S0, c.A1);
                        c.S0 = c.A0;
                        c.A0 = (uint)(c.S0 + 32);
                        c.V1 = (uint)(c.A0 & c.FP);
                        a.WriteU8((c.S0 + 7), (byte)c.T4);
                        c.V0 = c.T4;
                        a.WriteU8((c.S0 + 3), (byte)c.T3);
                        c.A1 = a.ReadU32(c.S0);
                        c.V0 = (uint)(c.V0 | 2);
                        a.WriteU32((c.S0 + 28), c.T0);
                        a.WriteU8((c.S0 + 23), 0);
                        a.WriteU8((c.S0 + 4), 0);
                        a.WriteU8((c.S0 + 5), 0);
                        a.WriteU8((c.S0 + 6), 0);
                        a.WriteU8((c.S0 + 12), (byte)c.S3);
                        a.WriteU8((c.S0 + 13), (byte)c.S3);
                        a.WriteU8((c.S0 + 14), (byte)c.S3);
                        a.WriteU8((c.S0 + 20), 0);
                        a.WriteU8((c.S0 + 21), 0);
                        a.WriteU8((c.S0 + 22), 0);
                        a.WriteU8((c.S0 + 7), (byte)c.V0);
                        c.A1 = (uint)(c.A1 & c.T2);
                        c.A1 = (uint)(c.A1 | c.V1);
                        a.WriteU32(c.S0, c.A1);
                        // The halfword array is filled only while the first chain is built (S2 ==
                        // 0); the second chain leaves it untouched.
                        if (c.S2 != 0) {
                            c.S0 = c.A0;
                        }
                        else 
                        {
                            c.S0 = c.A0;
                            // A2, A3 and T0–T4 are parked in the scratch slots around the call and
                            // reloaded afterwards.
                            a.WriteU32((c.SP + 16), c.A2);
                            a.WriteU32((c.SP + 20), c.A3);
                            a.WriteU32((c.SP + 24), c.T0);
                            a.WriteU32((c.SP + 28), c.T1);
                            a.WriteU32((c.SP + 32), c.T2);
                            a.WriteU32((c.SP + 36), c.T3);
                            a.WriteU32((c.SP + 40), c.T4);
                            c.RA = 2147564288;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V1 = c.V0;
                            c.A2 = a.ReadU32((c.SP + 16));
                            c.A3 = a.ReadU32((c.SP + 20));
                            c.T0 = a.ReadU32((c.SP + 24));
                            c.T1 = a.ReadU32((c.SP + 28));
                            c.T2 = a.ReadU32((c.SP + 32));
                            c.T3 = a.ReadU32((c.SP + 36));
                            c.T4 = a.ReadU32((c.SP + 40));
                            // Computes V1 % 8, truncated toward zero, then adds 2, so a
                            // non-negative V1 gives 2..9. Example: V1 = 29 gives 29 − 24 + 2 = 7.
                            // For V1 = −13, (−13 + 7) >> 3 = −1, so the result is −13 + 8 + 2 =
                            // −3.
                            if ((int)c.V1 >= 0) 
                            {
                                c.V0 = (uint)((int)c.V0 >> 3);
                            }
                            else 
                            {
                                c.V0 = (uint)((int)c.V0 >> 3);
                                c.V0 = (uint)(c.V1 + 7);
                                c.V0 = (uint)((int)c.V0 >> 3);
                            }
                            c.V0 = (uint)(c.V0 << 3);
                            c.V0 = (uint)(c.V1 - c.V0);
                            c.V0 = (uint)(c.V0 + 2);
                            // S5 starts at A2 and advances 2 per pass, so the 40 halfwords fill A2
                            // + 5372 .. A2 + 5451, ending exactly where the next record's A2
                            // begins.
                            a.WriteU16((c.S5 + 5372), (ushort)c.V0);
                        }
                        c.S4 = (uint)(c.S4 + 1);
                        c.V0 = (uint)((int)c.S4 < 40 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S5 = (uint)(c.S5 + 2);
                    }
                    c.S5 = (uint)(c.S5 + 2);
                    // S0 is one block past the end here, so S0 − 32 is the last block. Its link
                    // field is set to 0xFFFFFF instead of the address of a following block.
                    c.V0 = a.ReadU32(c.S0 - 32);
                    c.S2 = (uint)(c.S2 + 1);
                    c.V0 = (uint)(c.V0 | c.FP);
                    a.WriteU32((c.S0 - 32), c.V0);
                    c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = 36;
                }
                c.V0 = 36;
                // Move both record pointers on to the next record, 5452 bytes later.
                c.T1 = (uint)(c.T1 + 5452);
                c.A2 = (uint)(c.A2 + 5452);
                c.V0 = c.S6;
                if (c.V0 == 0) {
                    break;
                }
                c.S6 = (uint)(c.S6 - 1);
            }
            c.S6 = (uint)(c.S6 - 1);
            c.RA = 2147564424;
            // After all six records, func_800143FC is called, the saved registers are reloaded and
            // the 88-byte frame is released.
            MediEvil_landmap.func_800143FC(c, m);
            c.RA = a.ReadU32((c.SP + 84));
            c.FP = a.ReadU32((c.SP + 80));
            c.S7 = a.ReadU32((c.SP + 76));
            c.S6 = a.ReadU32((c.SP + 72));
            c.S5 = a.ReadU32((c.SP + 68));
            c.S4 = a.ReadU32((c.SP + 64));
            c.S3 = a.ReadU32((c.SP + 60));
            c.S2 = a.ReadU32((c.SP + 56));
            c.S1 = a.ReadU32((c.SP + 52));
            c.S0 = a.ReadU32((c.SP + 48));
            c.SP = (uint)(c.SP + 88);
        }

        /// <summary>
        /// Forwards the context and memory unchanged to LandMapPatch.func_80013BB8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013BB8(CpuContext c, IMemory m) {
            LandMapPatch.func_80013BB8(c, m);
        }

        /// <summary>
        /// Forwards the context and memory unchanged to LandMapPatch.func_80013C08.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C08(CpuContext c, IMemory m) {
            LandMapPatch.func_80013C08(c, m);
        }

        /// <summary>
        /// Starts one pass of the loop shared with func_80013D04_landmap, inside the caller's
        /// 88-byte frame. FP &amp; 255 selects a 4-byte slot in the table whose base is at SP+32,
        /// and the slot address is saved at SP+28 for rereading. FP rises by 16 per pass, so slots
        /// repeat every 16 passes: FP = 0xF0 uses offset 960, and the next value, 0x100, wraps to
        /// slot 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013CCC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.FP = (uint)(c.FP & 255);
            c.V0 = 16711680;
            c.T1 = a.ReadU32((c.SP + 32));
            c.V1 = (uint)(c.FP << 2);
            c.V1 = (uint)(c.T1 + c.V1);
            a.WriteU32((c.SP + 28), c.V1);
            c.V1 = a.ReadU32(c.V1);
            c.V0 = (uint)(c.V0 | 65535);
            c.V1 = (uint)(c.V1 & c.V0);
            // A slot whose low 24 bits are zero skips the rest of this pass and goes to
            // func_80013D0C instead.
            if (c.V1 == 0) {
                func_80013D0C(c, m);
                return;
            }
            // Otherwise V0 carries bit 1 of the word at S3, and control goes through
            // Dispatcher.Call to a fixed target.
            c.V0 = a.ReadU32(c.S3);
            c.V0 = (uint)(c.V0 & 2);
            Dispatcher.Call(c, m, 2147564804);
        }

        /// <summary>
        /// When V0 is nonzero, builds a new point from three func_800A43B8 results and clears bit 1
        /// of the word at S3. Then it writes coordinates into two consecutive 32-byte blocks at S2,
        /// relative to the origin held at the base pointer. Finally it either starts another pass
        /// through func_80013CCC or finishes the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D04_landmap(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.V0 == 0) {
                c.V0 = 2147549184;
            }
            else 
            {
                c.V0 = 2147549184;
                // T0 is saved at SP+40 across the three calls and reloaded before it is used as a
                // halfword address.
                a.WriteU32((c.SP + 40), c.T0);
                c.RA = 2147564820;
                MediEvil_game.func_800A43B8(c, m);
                // The first result & 4095 indexes a table of 4096 four-byte entries at T1, each
                // read as two signed 16-bit halves.
                c.S0 = (uint)(c.V0 & 4095);
                c.RA = 2147564828;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = (uint)(c.V0 & 2047);
                c.V1 = a.ReadU32((c.S3 - 12));
                // (r & 2047) + 3276 lies in 3276..5323, so after the later >> 13 it scales the
                // word at S3 − 12 by about 0.40..0.65. The third result gives 2048..4095, which
                // scales the word at S3 − 8 by 0.25..0.50.
                c.V0 = (uint)(c.V0 + 3276);
                {
                    long tos = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.V1 = c.LO;
                c.S1 = (uint)((int)c.V1 >> 13);
                c.RA = 2147564856;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = (uint)(c.V0 & 2047);
                c.V1 = a.ReadU32((c.S3 - 8));
                c.V0 = (uint)(c.V0 + 2048);
                {
                    long tos = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.S0 = (uint)(c.S0 << 2);
                c.T1 = 2148401152;
                c.T1 = (uint)(c.T1 + 4576);
                c.S0 = (uint)(c.S0 + c.T1);
                c.A1 = c.LO;
                // The first entry's halves turn the two scaled lengths into a vector: a = (high ×
                // S1) >> 12 and b = (low × (A1 >> 13)) >> 12.
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 2);
                {
                    long tos = (long)(int)c.V0 * (long)(int)c.S1; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.A0 = c.LO;
                c.V1 = (uint)(short)a.ReadU16(c.S0);
                c.V0 = (uint)((int)c.A1 >> 13);
                {
                    long tos = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.T1 = 2148401152;
                // A second entry, indexed by (word at S3 − 4) & 4095, combines (a, b) as a
                // fixed-point 2D rotation. x = (high·a − low·b) >> 12 plus the halfword at the
                // saved T0 goes to S7. y = (low·a + high·b) >> 12 plus the halfword at S3 − 16
                // goes to S4. Example: high = 4096 and low = 0 give x = a and y = b.
                c.V0 = a.ReadU32((c.S3 - 4));
                c.T1 = (uint)(c.T1 + 4576);
                c.V0 = (uint)(c.V0 & 4095);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.T1);
                c.A2 = c.LO;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 2);
                c.A1 = (uint)((int)c.A0 >> 12);
                {
                    long tos = (long)(int)c.V1 * (long)(int)c.A1; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.A0 = (uint)((int)c.A2 >> 12);
                {
                    long tos = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.T0 = a.ReadU32((c.SP + 40));
                c.T1 = 2148401152;
                c.A2 = c.LO;
                c.V0 = (uint)(c.V1 - c.A2);
                c.V1 = a.ReadU16(c.T0);
                c.V0 = (uint)((int)c.V0 >> 12);
                c.V1 = (uint)(c.V1 + c.V0);
                a.WriteU16(c.S7, (ushort)c.V1);
                c.V0 = a.ReadU32((c.S3 - 4));
                c.T1 = (uint)(c.T1 + 4576);
                c.V0 = (uint)(c.V0 & 4095);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.T1);
                c.V1 = (uint)(short)a.ReadU16(c.V0);
                {
                    long tos = (long)(int)c.V1 * (long)(int)c.A1; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.V1 = c.LO;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                {
                    long tos = (long)(int)c.V0 * (long)(int)c.A0; c.LO = (uint)tos; c.HI = (uint)(tos >> 32);
                }
                c.A0 = c.LO;
                c.V0 = (uint)(c.V1 + c.A0);
                c.V1 = a.ReadU16((c.S3 - 16));
                c.V0 = (uint)((int)c.V0 >> 12);
                c.V1 = (uint)(c.V1 + c.V0);
                a.WriteU16(c.S4, (ushort)c.V1);
                // Bit 1 of the word at S3 is cleared once the new point is stored.
                c.V0 = a.ReadU32(c.S3);
                c.V1 = 4294967293;
                c.V0 = (uint)(c.V0 & c.V1);
                a.WriteU32(c.S3, c.V0);
                c.V0 = 2147549184;
            }
            // Both paths reload the base pointer and make the point at S7/S4 relative to the
            // origin halfwords at base + 0 and base + 4.
            c.A1 = a.ReadU32((c.V0 + 20376));
            c.V0 = a.ReadU16(c.S7);
            c.V1 = a.ReadU16(c.A1);
            c.V0 = (uint)(c.V0 - c.V1);
            // For the block at S2, with h the halfword at S5: (x, y) goes to +4/+6, (x, y − h) to
            // −4/−2 and (x + h, y) to +12/+14. Example: x = 100, y = 50 and h = 8 give (100, 42),
            // (100, 50) and (108, 50).
            a.WriteU16((c.S2 + 4), (ushort)c.V0);
            c.V0 = a.ReadU16(c.S4);
            c.V1 = a.ReadU16((c.A1 + 4));
            c.A0 = a.ReadU16((c.S2 + 4));
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU16((c.S2 + 6), (ushort)c.V0);
            a.WriteU16((c.S2 - 4), (ushort)c.A0);
            c.V1 = a.ReadU16(c.S5);
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU16((c.S2 - 2), (ushort)c.V0);
            c.V0 = c.A0;
            c.A0 = a.ReadU16(c.S5);
            c.V1 = a.ReadU16((c.S2 + 6));
            c.V0 = (uint)(c.V0 + c.A0);
            a.WriteU16((c.S2 + 14), (ushort)c.V1);
            a.WriteU16((c.S2 + 12), (ushort)c.V0);
            c.T1 = a.ReadU32((c.SP + 28));
            // S6 advances 64 bytes (one block pair) and FP 16 per pass. The pass counter at SP+24
            // is incremented, and the slot value read through SP+28 becomes the block's first
            // word.
            c.S6 = (uint)(c.S6 + 64);
            c.V0 = a.ReadU32(c.T1);
            c.T1 = a.ReadU32((c.SP + 24));
            c.FP = (uint)(c.FP + 16);
            c.T1 = (uint)(c.T1 + 1);
            a.WriteU32((c.SP + 24), c.T1);
            a.WriteU32(c.S2, c.V0);
            c.V0 = a.ReadU16(c.S7);
            c.V1 = a.ReadU16(c.A1);
            // The block 32 bytes on mirrors the first, with (x, y + h) at −4/−2 and (x − h, y) at
            // +12/+14; the example gives (100, 58) and (92, 50). S7 and S4 then step to the next
            // point and S5 to the next halfword.
            c.S2 = (uint)(c.S2 + 32);
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU16((c.S2 + 4), (ushort)c.V0);
            c.V0 = a.ReadU16(c.S4);
            c.V1 = a.ReadU16((c.A1 + 4));
            c.A0 = a.ReadU16((c.S2 + 4));
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU16((c.S2 + 6), (ushort)c.V0);
            a.WriteU16((c.S2 - 4), (ushort)c.A0);
            c.V1 = a.ReadU16(c.S5);
            c.S7 = (uint)(c.S7 + 4);
            c.V0 = (uint)(c.V0 + c.V1);
            a.WriteU16((c.S2 - 2), (ushort)c.V0);
            c.V0 = c.A0;
            c.V1 = a.ReadU16(c.S5);
            c.A0 = a.ReadU16((c.S2 + 6));
            c.V0 = (uint)(c.V0 - c.V1);
            a.WriteU16((c.S2 + 12), (ushort)c.V0);
            a.WriteU16((c.S2 + 14), (ushort)c.A0);
            c.T1 = a.ReadU32((c.SP + 28));
            c.S4 = (uint)(c.S4 + 4);
            c.V0 = a.ReadU32(c.T1);
            c.S5 = (uint)(c.S5 + 2);
            a.WriteU32(c.S2, c.V0);
            c.T1 = a.ReadU32((c.SP + 24));
            c.V0 = (uint)((int)c.T1 < 40 ? 1 : 0);
            // Below 40 passes, S2 moves to the next pair and func_80013CCC runs the next pass as a
            // tail call.
            if (c.V0 != 0) {
                c.S2 = (uint)(c.S2 + 32);
                MediEvil_landmap.func_80013CCC(c, m);
                return;
            }
            c.S2 = (uint)(c.S2 + 32);
            // After 40 passes the chain is spliced in. The block at S6 − 32 takes the link field
            // of word +36 of the object named by offset 120 of the pointer at 528482304 + 136.
            // That word then links to the chain head saved at SP+16, and both words keep their top
            // bytes.
            c.A0 = 16711680;
            c.A0 = (uint)(c.A0 | 65535);
            c.V0 = 528482304;
            c.A1 = a.ReadU32((c.V0 + 136));
            c.A2 = 4278190080;
            c.V0 = a.ReadU32((c.A1 + 120));
            c.V1 = a.ReadU32((c.S6 - 32));
            c.V0 = a.ReadU32((c.V0 + 36));
            c.V1 = (uint)(c.V1 & c.A2);
            c.V0 = (uint)(c.V0 & c.A0);
            c.V1 = (uint)(c.V1 | c.V0);
            a.WriteU32((c.S6 - 32), c.V1);
            c.V1 = a.ReadU32((c.A1 + 120));
            c.T1 = a.ReadU32((c.SP + 16));
            c.V0 = a.ReadU32((c.V1 + 36));
            c.A0 = (uint)(c.T1 & c.A0);
            c.V0 = (uint)(c.V0 & c.A2);
            c.V0 = (uint)(c.V0 | c.A0);
            a.WriteU32((c.V1 + 36), c.V0);
            // S3 and T0 step to the next record. SP+20 counts the remaining records and is
            // decremented either way: a nonzero count continues in func_80013C08, while zero
            // restores the shared frame's registers and releases it.
            c.S3 = (uint)(c.S3 + 5452);
            c.V0 = a.ReadU32((c.SP + 20));
            c.T0 = (uint)(c.T0 + 5452);
            c.T1 = (uint)(c.V0 - 1);
            if (c.V0 != 0) {
                a.WriteU32((c.SP + 20), c.T1);
                MediEvil_landmap.func_80013C08(c, m);
                return;
            }
            a.WriteU32((c.SP + 20), c.T1);
            c.RA = a.ReadU32((c.SP + 84));
            c.FP = a.ReadU32((c.SP + 80));
            c.S7 = a.ReadU32((c.SP + 76));
            c.S6 = a.ReadU32((c.SP + 72));
            c.S5 = a.ReadU32((c.SP + 68));
            c.S4 = a.ReadU32((c.SP + 64));
            c.S3 = a.ReadU32((c.SP + 60));
            c.S2 = a.ReadU32((c.SP + 56));
            c.S1 = a.ReadU32((c.SP + 52));
            c.S0 = a.ReadU32((c.SP + 48));
            c.SP = (uint)(c.SP + 88);
        }
    }
}
