/*
 * Updates per-object records in guest memory through a CpuContext register set, reaching them
 * either through S1 or through the pointer stored at 0x1F8000A4. Many methods here are fragments.
 * They write fields, then restore RA, S1 and S0 from a frame an earlier step built and pop it, so
 * SP must already point at that frame. func_80012600_ac and func_80012858 instead hand control on
 * through Dispatcher.Call. func_800126D8_ac runs a countdown, fills a block at 0x800F170C and
 * repeats calls to func_80013FD4 while an accumulator stays at or above 256; func_80012858 and
 * func_800128D0_ac run the same loop body split in two. func_8001293C and func_800129DC compare a
 * sum of squared position differences against fixed thresholds to choose which calls to make.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ac
    {
        /// <summary>
        /// Resets the S1 record: +0x34 and +0x3C become 0, +0x38 and +0x3A become 5, and +0x2C
        /// becomes +0x24 plus 0x200. It then pops a 0x28-byte frame, so SP must point at a frame
        /// whose RA, S1 and S0 a caller saved at +0x20, +0x1C and +0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012564(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            // +0x24 is read before any write because +0x2C is derived from it.
            c.V1 = _m.ReadU16(c.S1 + 0x24);
            c.V0 = 5;
            _m.WriteU32(c.S1 + 0x34, 0);
            _m.WriteU16(c.S1 + 0x38, (ushort)c.V0);
            _m.WriteU16(c.S1 + 0x3A, (ushort)c.V0);
            _m.WriteU32(c.S1 + 0x3C, 0);
            // The store keeps only 16 bits, so the sum wraps: 0x0100 gives 0x0300, and 0xFF00
            // gives 0x0100.
            c.V1 = c.V1 + 0x200;
            _m.WriteU16(c.S1 + 0x2C, (ushort)c.V1);
            // Epilogue for the 0x28-byte frame. The same layout is restored by func_80012588_ac,
            // func_8001259C, func_80012638, func_80012678 and func_800126C4_ac.
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.S1 = _m.ReadU32(c.SP + 0x1C);
            c.S0 = _m.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// Sets the same 5, 5 and 0 values as func_80012564, but leaves +0x34 and +0x2C unchanged.
        /// It also depends on the caller's 0x28-byte frame being on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012588_ac(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V0 = 5;
            _m.WriteU16(c.S1 + 0x38, (ushort)c.V0);
            _m.WriteU16(c.S1 + 0x3A, (ushort)c.V0);
            _m.WriteU32(c.S1 + 0x3C, 0);
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.S1 = _m.ReadU32(c.SP + 0x1C);
            c.S0 = _m.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// Sets the S1 record's +0x38 to 10 and +0x3A to 30, clears +0x34, and sets +0x2C to +0x24
        /// plus 0x200. It then makes three calls, runs func_80013ADC, and adjusts flags on the
        /// object at 0x1F8000A4 before popping the 0x28-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001259C(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.A0 = 0x00000001;
            c.A1 = 0x00000002;
            // All bits set. With 1 in A0 and 2 in A1, this is the argument set for func_8002EB88.
            c.A2 = unchecked((uint)-1);
            c.V0 = 0xA;
            _m.WriteU16(c.S1 + 0x38, (ushort)c.V0);
            c.V0 = _m.ReadU16(c.S1 + 0x24);
            c.V1 = 0x1E;
            _m.WriteU32(c.S1 + 0x34, 0);
            _m.WriteU16(c.S1 + 0x3A, (ushort)c.V1);
            c.V0 = c.V0 + 0x200;
            _m.WriteU16(c.S1 + 0x2C, (ushort)c.V0);
            c.RA = 0x800125CC;
            MediEvil_game.func_8002EB88(c, m);
            c.A0 = 0x88;
            c.A1 = 1;
            c.RA = 0x800125D8;
            // The two func_80048548 calls differ only in A0 (0x88, then 0x8E). Only the second
            // call's V0 survives to be stored.
            MediEvil_game.func_80048548(c, m);
            c.A0 = 0x8E;
            c.A1 = 1;
            c.RA = 0x800125E4;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 0;
            // Stores that V0 at +0x68. This relies on S1 still addressing the same record after
            // the calls.
            _m.WriteU32(c.S1 + 0x68, c.V0);
            c.RA = 0x800125F0;
            func_80013ADC(c, m);
            c.V0 = 0x1F800000;
            // Pointer chain: object = word at 0x1F8000A4, then the word at its +0x7C, then the
            // word at that +4. The halfword at +0x4E of the last one gets bit 0x80.
            c.A0 = _m.ReadU32(c.V0 + 0x00A4);
            c.V0 = _m.ReadU32(c.A0 + 0x007C);
            c.V1 = _m.ReadU32(c.V0 + 0x0004);
            c.V0 = _m.ReadU16(c.V1 + 0x004E);
            // -3 is a mask with only bit 1 clear. Applied to the object's +0x50 word, it clears
            // that single bit.
            c.A1 = unchecked((uint)-3);
            c.V0 = c.V0 | 0x80;
            _m.WriteU16(c.V1 + 0x004E, (ushort)c.V0);
            c.V0 = _m.ReadU32(c.A0 + 0x0050);
            c.V1 = _m.ReadU8(c.A0 + 0x0034);
            c.V0 = c.V0 & c.A1;
            // Sets bits 2 and 3 (0xC) in the object's byte at +0x34, keeping the other bits.
            c.V1 = c.V1 | 0xC;
            _m.WriteU32(c.A0 + 0x0050, c.V0);
            _m.WriteU8(c.A0 + 0x0034, (byte)c.V1);
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.S1 = _m.ReadU32(c.SP + 0x1C);
            c.S0 = _m.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// Performs the same flag updates as the end of func_8001259C. It expects A0 to already
        /// hold the object and V0 the word at its +0x7C. func_800126C4_ac, reached through the
        /// dispatcher, pops the 0x28-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_ac(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V1 = _m.ReadU32(c.V0 + 0x4);
            c.V0 = _m.ReadU16(c.V1 + 0x4E);
            c.A1 = unchecked((uint)-3);
            c.V0 = c.V0 | 0x80;
            _m.WriteU16(c.V1 + 0x4E, (ushort)c.V0);
            c.V0 = _m.ReadU32(c.A0 + 0x50);
            c.V1 = _m.ReadU8(c.A0 + 0x34);
            c.V0 = c.V0 & c.A1;
            c.V1 = c.V1 | 0xC;
            _m.WriteU32(c.A0 + 0x50, c.V0);
            _m.WriteU8(c.A0 + 0x34, (byte)c.V1);
            // Nothing follows the dispatch here; the frame is restored by the code at 0x800126C4.
            Dispatcher.Call(c, m, 0x800126C4);
        }

        /// <summary>
        /// Sets the S1 record's +0x3A to 0x40 and +0x38 to 0. It then calls func_800482FC(0),
        /// func_80013A84(0xA8B1) and func_8003BDC8(0xB567, 1, 0, 1), stores a halfword and pops the
        /// 0x28-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012638(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.A0 = 0;
            c.V0 = 0x40;
            _m.WriteU16(c.S1 + 0x3A, (ushort)c.V0);
            _m.WriteU16(c.S1 + 0x38, 0);
            c.RA = 0x8001264C;
            MediEvil_game.func_800482FC(c, m);
            c.A0 = 0xA8B1;
            c.RA = 0x80012654;
            func_80013A84(c, m);
            c.A0 = 0xB567;
            c.A1 = 0x00000001;
            c.A2 = 0;
            c.A3 = c.A1;
            c.RA = 0x80012668;
            MediEvil_game.func_8003BDC8(c, m);
            c.V1 = 0x800F0000;
            // The 16-bit store of -32742 writes 0x801A to address 0x800EEEFC.
            c.V0 = unchecked((uint)-32742);
            _m.WriteU16(c.V1 - 0x1104, (ushort)c.V0);
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.S1 = _m.ReadU32(c.SP + 0x1C);
            c.S0 = _m.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// Clears bit 0 of the halfwords at +0x10E and +0x16E in the record reached through the
        /// object at 0x1F8000A4, its +0x7C and then +4. Afterwards it pops the 0x28-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012678(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(c.V0 + 0x00A4);
            c.V0 = _m.ReadU32(c.A0 + 0x007C);
            c.V1 = _m.ReadU32(c.V0 + 0x0004);
            c.V0 = _m.ReadU16(c.V1 + 0x010E);
            // 0xFFFE clears only bit 0, so 0x0003 becomes 0x0002.
            c.V0 = c.V0 & 0xFFFE;
            _m.WriteU16(c.V1 + 0x010E, (ushort)c.V0);
            // The +0x7C and +4 pointers are re-read before the second update rather than reused
            // from V1.
            c.V0 = _m.ReadU32(c.A0 + 0x007C);
            c.V1 = _m.ReadU32(c.V0 + 0x0004);
            c.V0 = _m.ReadU16(c.V1 + 0x016E);
            c.V0 = c.V0 & 0xFFFE;
            _m.WriteU16(c.V1 + 0x016E, (ushort)c.V0);
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.S1 = _m.ReadU32(c.SP + 0x1C);
            c.S0 = _m.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// Only the epilogue of the 0x28-byte frame; this is the target that func_80012600_ac
        /// dispatches to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800126C4_ac(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.S1 = _m.ReadU32(c.SP + 0x1C);
            c.S0 = _m.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// Builds its own 0x40-byte frame, saving RA, S1 and S0 at +0x38, +0x34 and +0x30. SP+0x10
        /// to 0x2C is scratch for the loop. Behaviour depends on the signed byte at the object's
        /// +0x5C, and S0 addresses the record whose pointer is at the object's +0x90.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800126D8_ac(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP = c.SP + 0xFFFFFFC0;
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(c.V0 + 0x00A4);
            c.V0 = 20;
            _m.WriteU32(c.SP + 0x38, c.RA);
            _m.WriteU32(c.SP + 0x34, c.S1);
            _m.WriteU32(c.SP + 0x30, c.S0);
            // Sign-extended, so a byte of 0xFF compares as -1 and matches none of the values 20,
            // 13 or 11.
            c.V1 = (uint)(sbyte)_m.ReadU8(c.A0 + 0x005C);
            c.S0 = _m.ReadU32(c.A0 + 0x0090);
            // For value 20, the whole reload and countdown section is skipped.
            if (c.V1 == c.V0)
            {
                c.V0 = 13;
            }
            else
            {
                c.V0 = 13;
                if (c.V1 == c.V0)
                {
                    c.V0 = 11;
                }
                else
                {
                    c.V0 = 11;
                    // Only values other than 20, 13 and 11 recompute the reload value at S0+0x60.
                    // For 13 and 11, the value already stored there is kept.
                    if (c.V1 != c.V0)
                    {
                        // Computes 45 times the signed halfword at +0x5A, divided by the word at
                        // +0x24 of the record at the object's +8, plus 15. Example: 100 and 300
                        // give 4500/300 = 15, so 30 is stored.
                        c.V0 = (uint)(short)_m.ReadU16(c.A0 + 0x005A);
                        c.A0 = _m.ReadU32(c.A0 + 0x0008);
                        // The shifts build 3v, then 48v, then 48v minus 3v, which is 45v.
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = c.V1 << 4;
                        c.A0 = _m.ReadU32(c.A0 + 0x0024);
                        c.V0 = c.V0 - c.V1;
                        // With a zero divisor LO is left as it was, so +0x60 receives that
                        // leftover value plus 15.
                        if (c.A0 != 0)
                        {
                            // The division is unsigned on 32-bit values.
                            c.LO = c.V0 / c.A0;
                            c.HI = c.V0 % c.A0;
                        }
                        c.V0 = c.LO;
                        c.V0 = c.V0 + 15;
                        _m.WriteU16(c.S0 + 0x60, (ushort)c.V0);
                    }
                }
                // The countdown at S0+0x62 runs for every value except 20.
                c.V0 = _m.ReadU16(c.S0 + 0x62);
                c.V0 = c.V0 - 1;
                _m.WriteU16(c.S0 + 0x62, (ushort)c.V0);
                // Shifting left 16 makes the signed test see the 16-bit counter. Zero or any value
                // with bit 15 set fires; for example, 1 becomes 0 and fires.
                c.V0 = c.V0 << 16;
                if ((int)c.V0 <= 0)
                {
                    c.V0 = 0x1F800000;
                    c.A0 = 126;
                    c.A1 = 1;
                    c.RA = 0x8001276C;
                    // When the counter fires, func_80048548 is called with 126 and 1, and the
                    // counter reloads from +0x60.
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = _m.ReadU16(c.S0 + 0x60);
                    _m.WriteU16(c.S0 + 0x62, (ushort)c.V0);
                }
            }
            // The object and its +0x5C value are re-read because A0 and V1 were reused in the
            // first section.
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(c.V0 + 0x00A4);
            c.V1 = (uint)(sbyte)_m.ReadU8(c.A0 + 0x005C);
            c.V0 = 13;
            // For value 13 nothing further happens, and the frame is popped.
            if (c.V1 == c.V0)
            {
                c.V0 = 11;
            }
            else
            {
                c.V0 = 11;
                if (c.V1 != c.V0 && c.V1 != 20)
                {
                    c.V0 = 20;
                    c.V1 = 0x800F0000;
                    c.V0 = 1;
                    // For values other than 11, 13 and 20, the block at 0x800F170C gets these
                    // fields: word 1; at +4 the signed halfword from +0x5A; at +0x10 the word from
                    // the +8 record's +0x24; and at +0x14 the halfword 0xE9E.
                    _m.WriteU32(c.V1 + 0x170C, c.V0);
                    c.V0 = (uint)(short)_m.ReadU16(c.A0 + 0x005A);
                    c.V1 = c.V1 + 0x170C;
                    _m.WriteU32(c.V1 + 0x0004, c.V0);
                    c.V0 = _m.ReadU32(c.A0 + 0x0008);
                    c.A0 = _m.ReadU32(c.V0 + 0x0024);
                    c.V0 = 0xE9E;
                    _m.WriteU16(c.V1 + 0x0014, (ushort)c.V0);
                    _m.WriteU32(c.V1 + 0x0010, c.A0);
                }
                else
                {
                    c.V0 = 0x800F0000;
                    // For values 11 and 20, only the first word of the block is cleared.
                    _m.WriteU32(c.V0 + 0x170C, 0);
                }
                c.V0 = 0x1F800000;
                c.V0 = _m.ReadU32(c.V0 + 0x00A4);
                c.V1 = (uint)(sbyte)_m.ReadU8(c.V0 + 0x005C);
                c.V0 = 20;
                // The push loop below runs only for values 11 and 20.
                if (c.V1 == 11 || c.V1 == c.V0)
                {
                    c.V0 = (uint)(short)_m.ReadU16(c.S0 + 0x3A);
                    c.A0 = _m.ReadU16(c.S0 + 0x3A);
                    // S0+0x3A is tested as signed, so zero or a negative value skips the loop.
                    if ((int)c.V0 > 0)
                    {
                        c.V0 = _m.ReadU16(c.S0 + 0x38);
                        c.V1 = (uint)(short)_m.ReadU16(c.S0 + 0x3A);
                        // S0+0x38 accumulates +0x3A, truncated to 16 bits.
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.V1 - 16;
                        // +0x3A drops by 16 per call but never below 64: 100 becomes 84, and 70
                        // becomes 64 rather than 54.
                        c.V1 = (int)c.V1 < 64 ? 1u : 0u;
                        _m.WriteU16(c.S0 + 0x38, (ushort)c.V0);
                        c.V0 = c.A0;
                        if (c.V1 != 0)
                        {
                            c.V1 = 64;
                        }
                        else
                        {
                            c.V1 = c.V0 - 16;
                        }
                        c.A0 = _m.ReadU16(c.S0 + 0x38);
                        c.V0 = (uint)(short)_m.ReadU16(c.S0 + 0x38);
                        // The loop runs only while the signed accumulator is at least 256.
                        c.V0 = (int)c.V0 < 256 ? 1u : 0u;
                        _m.WriteU16(c.S0 + 0x3A, (ushort)c.V1);
                        if (c.V0 == 0)
                        {
                            c.S1 = 0x1F800000;
                            do
                            {
                                // Interrupts are polled once per iteration.
                                Interrupts.Poll(c, m);
                                c.V1 = _m.ReadU32(c.S1 + 0x00A4);
                                // Each pass removes 256 from the accumulator. Starting at 600 it
                                // runs twice (600 to 344, then 344 to 88) and stops.
                                c.V0 = c.A0 - 256;
                                _m.WriteU16(c.S0 + 0x38, (ushort)c.V0);
                                // Copies the object's three words at +0x24, +0x28 and +0x2C into
                                // SP+0x20 to 0x28, so the offsets change only the copy.
                                c.V0 = _m.ReadU32(c.V1 + 0x0024);
                                _m.WriteU32(c.SP + 0x20, c.V0);
                                c.V0 = _m.ReadU32(c.V1 + 0x0028);
                                _m.WriteU32(c.SP + 0x24, c.V0);
                                c.V0 = _m.ReadU32(c.V1 + 0x002C);
                                _m.WriteU32(c.SP + 0x28, c.V0);
                                c.RA = 0x80012888;
                                MediEvil_game.func_800A43B8(c, m);
                                c.A1 = _m.ReadU32(c.S1 + 0x00A4);
                                // The low 7 bits of func_800A43B8's result minus 64 give an offset
                                // from -64 to 63. The same offset is used for all three words.
                                c.V0 = c.V0 & 0x7F;
                                c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0x0010);
                                c.V0 = c.V0 - 64;
                                // Each copied word gets the signed halfword factor times the
                                // offset, shifted right 12 with sign. The factors are at the
                                // object's +0x10, +0x16 and +0x1C. Example: factor 4096 with
                                // offset 10 adds 10.
                                long product = (long)(int)c.V1 * (int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = _m.ReadU32(c.SP + 0x20);
                                c.T0 = c.LO;
                                c.A0 = (uint)((int)c.T0 >> 12);
                                c.V1 = c.V1 + c.A0;
                                _m.WriteU32(c.SP + 0x20, c.V1);
                                c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0x0016);
                                product = (long)(int)c.V1 * (int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = _m.ReadU32(c.SP + 0x24);
                                c.T0 = c.LO;
                                c.A0 = (uint)((int)c.T0 >> 12);
                                c.V1 = c.V1 + c.A0;
                                _m.WriteU32(c.SP + 0x24, c.V1);
                                c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0x001C);
                                product = (long)(int)c.V1 * (int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                // A3 ends up as 0x8001B590 and A2 as 1. These are passed to
                                // func_80013FD4 with A0 pointing at the offset copy and A1 at
                                // three zeroed words.
                                c.A3 = 0x80020000;
                                c.A2 = 0x00000001;
                                c.A3 = c.A3 - 0x4A70;
                                c.A0 = c.SP + 32;
                                c.A1 = c.SP + 16;
                                _m.WriteU32(c.SP + 16, 0);
                                _m.WriteU32(c.SP + 20, 0);
                                _m.WriteU32(c.SP + 24, 0);
                                c.V0 = _m.ReadU32(c.SP + 40);
                                c.T0 = c.LO;
                                c.V1 = (uint)((int)c.T0 >> 12);
                                c.V0 = c.V0 + c.V1;
                                _m.WriteU32(c.SP + 40, c.V0);
                                c.RA = 0x80012914;
                                func_80013FD4(c, m);
                                // The accumulator is re-read after the call, and its unsigned
                                // halfword goes to A0 for the next subtraction.
                                c.V0 = (uint)(short)_m.ReadU16(c.S0 + 0x38);
                                c.A0 = _m.ReadU16(c.S0 + 0x38);
                                c.V0 = (int)c.V0 < 256 ? 1u : 0u;
                            } while (c.V0 == 0);
                        }
                    }
                }
            }
            // Epilogue of this method's own 0x40-byte frame.
            c.RA = _m.ReadU32(c.SP + 0x38);
            c.S1 = _m.ReadU32(c.SP + 0x34);
            c.S0 = _m.ReadU32(c.SP + 0x30);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Runs the first half of the push loop body without polling interrupts. It expects S0 to
        /// be the record, S1 0x1F800000, A0 the accumulator and the 0x40-byte frame to be live. It
        /// leaves the offset in V0 and the object in A1 for func_800128D0_ac.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012858(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V1 = _m.ReadU32(c.S1 + 0x00A4);
            c.V0 = c.A0 - 256;
            _m.WriteU16(c.S0 + 0x38, (ushort)c.V0);
            c.V0 = _m.ReadU32(c.V1 + 0x0024);
            _m.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = _m.ReadU32(c.V1 + 0x0028);
            _m.WriteU32(c.SP + 0x24, c.V0);
            c.V0 = _m.ReadU32(c.V1 + 0x002C);
            _m.WriteU32(c.SP + 0x28, c.V0);
            c.RA = 0x80012888;
            MediEvil_game.func_800A43B8(c, m);
            c.A1 = _m.ReadU32(c.S1 + 0x00A4);
            c.V0 = c.V0 & 0x7F;
            c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0x0010);
            c.V0 = c.V0 - 64;
            long product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = _m.ReadU32(c.SP + 0x20);
            c.T0 = c.LO;
            c.A0 = (uint)((int)c.T0 >> 12);
            c.V1 = c.V1 + c.A0;
            _m.WriteU32(c.SP + 0x20, c.V1);
            c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0x0016);
            product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = _m.ReadU32(c.SP + 0x24);
            c.T0 = c.LO;
            c.A0 = (uint)((int)c.T0 >> 12);
            c.V1 = c.V1 + c.A0;
            _m.WriteU32(c.SP + 0x24, c.V1);
            // Control continues in func_800128D0_ac through the dispatcher.
            Dispatcher.Call(c, m, 0x800128D0);
        }

        /// <summary>
        /// Finishes a loop pass using V0 (the offset) and A1 (the object) from func_80012858. It
        /// calls func_80013FD4, then either starts another pass or pops the 0x40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_ac(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0x001C);
            long product = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.A3 = 0x80020000;
            c.A2 = 0x00000001;
            c.A3 = c.A3 - 0x4A70;
            c.A0 = c.SP + 32;
            c.A1 = c.SP + 16;
            _m.WriteU32(c.SP + 16, 0);
            _m.WriteU32(c.SP + 20, 0);
            _m.WriteU32(c.SP + 24, 0);
            c.V0 = _m.ReadU32(c.SP + 40);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.SP + 40, c.V0);
            c.RA = 0x80012914;
            func_80013FD4(c, m);
            c.V0 = (uint)(short)_m.ReadU16(c.S0 + 0x38);
            c.A0 = _m.ReadU16(c.S0 + 0x38);
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 == 0)
            {
                // Each further pass calls back into func_80012858 and goes through the dispatcher
                // again, so the C# stack deepens once per 256 removed from the accumulator.
                func_80012858(c, m);
                return;
            }
            c.RA = _m.ReadU32(c.SP + 0x38);
            c.S1 = _m.ReadU32(c.SP + 0x34);
            c.S0 = _m.ReadU32(c.SP + 0x30);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Compares the object at 0x1F8000A4 with the record at +0x530 of the object whose pointer
        /// is at 0x800EDB3C. It calls func_80046D74(0xE, 1) when the squared differences are within
        /// a threshold, and returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001293C(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V1 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A0 = _m.ReadU32(c.V0 - 0x24C4);
            c.A1 = _m.ReadU32(c.V1 + 0x00A4);
            c.SP = c.SP + 0xFFFFFFD8;
            _m.WriteU32(c.SP + 0x20, c.RA);
            c.V1 = _m.ReadU32(c.A0 + 0x0530);
            c.V0 = _m.ReadU32(c.A1 + 0x0024);
            c.V1 = _m.ReadU32(c.V1 + 0x0024);
            c.V0 = c.V0 - c.V1;
            // Only the +0x24 and +0x2C differences are squared and summed. The +0x28 difference is
            // just stored at SP+0x14.
            long square = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)square;
            c.HI = (uint)(square >> 32);
            _m.WriteU32(c.SP + 0x10, c.V0);
            c.V1 = _m.ReadU32(c.A0 + 0x0530);
            c.V0 = _m.ReadU32(c.A1 + 0x0028);
            c.V1 = _m.ReadU32(c.V1 + 0x0028);
            c.V0 = c.V0 - c.V1;
            _m.WriteU32(c.SP + 0x14, c.V0);
            c.V1 = _m.ReadU32(c.A0 + 0x0530);
            c.V0 = _m.ReadU32(c.A1 + 0x002C);
            c.V1 = _m.ReadU32(c.V1 + 0x002C);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            square = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)square;
            c.HI = (uint)(square >> 32);
            // The threshold is 639999. Example: differences of 600 and 500 give 360000 + 250000 =
            // 610000, which triggers the call.
            c.V1 = 0x00090000;
            c.V1 = c.V1 | 0xC3FF;
            _m.WriteU32(c.SP + 0x18, c.V0);
            c.T0 = c.LO;
            c.V0 = c.A2 + c.T0;
            // The comparison is unsigned on the low 32 bits of the sum.
            c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
            c.A0 = 0xE;
            if (c.V1 == 0)
            {
                c.A1 = 1;
                c.RA = 0x800129CC;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = _m.ReadU32(c.SP + 0x20);
            c.V0 = 0;
            c.SP = c.SP + 0x28;
            return;
        }

        /// <summary>
        /// When the signed halfword at the object's +0x62 is negative, the squared +0x24 and +0x2C
        /// differences from the 0x800EDB3C object's +0x530 record choose between three actions.
        /// Afterwards it always calls func_8003B088, func_8003BCC8 and func_800A7C4C on the record
        /// at the object's +0x90, and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800129DC(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP = c.SP + 0xFFFFFFC8;
            _m.WriteU32(c.SP + 0x28, c.S0);
            c.S0 = 0x1F800000;
            c.A1 = _m.ReadU32(c.S0 + 0x00A4);
            _m.WriteU32(c.SP + 0x30, c.RA);
            _m.WriteU32(c.SP + 0x2C, c.S1);
            c.V0 = (uint)(short)_m.ReadU16(c.A1 + 0x0062);
            c.S1 = _m.ReadU32(c.A1 + 0x0090);
            // A2 is set before the branch for func_8003B088. It is set again after each call
            // inside the branch, because the callee may overwrite A2.
            c.A2 = c.S1 + 0x002C;
            if ((int)c.V0 < 0)
            {
                c.V0 = 0x800F0000;
                c.A0 = _m.ReadU32(c.V0 - 0x24C4);
                c.V1 = _m.ReadU32(c.A0 + 0x0530);
                c.V0 = _m.ReadU32(c.A1 + 0x0024);
                c.V1 = _m.ReadU32(c.V1 + 0x0024);
                c.V0 = c.V0 - c.V1;
                long square = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)square;
                c.HI = (uint)(square >> 32);
                _m.WriteU32(c.SP + 0x18, c.V0);
                c.V1 = _m.ReadU32(c.A0 + 0x0530);
                c.V0 = _m.ReadU32(c.A1 + 0x0028);
                c.V1 = _m.ReadU32(c.V1 + 0x0028);
                c.V0 = c.V0 - c.V1;
                _m.WriteU32(c.SP + 0x1C, c.V0);
                c.V1 = _m.ReadU32(c.A0 + 0x0530);
                c.V0 = _m.ReadU32(c.A1 + 0x002C);
                c.V1 = _m.ReadU32(c.V1 + 0x002C);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                square = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)square;
                c.HI = (uint)(square >> 32);
                // The first threshold is 489999. A sum at or below it calls func_80046D74(0x10,
                // 1).
                c.V1 = 0x00070000;
                c.V1 = c.V1 | 0x7A0F;
                c.T1 = c.LO;
                c.A0 = c.A2 + c.T1;
                c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
                _m.WriteU32(c.SP + 0x20, c.V0);
                if (c.V1 == 0)
                {
                    c.A0 = 0x10;
                    c.A1 = 1;
                    c.RA = 0x80012A88;
                    MediEvil_game.func_80046D74(c, m);
                    c.A2 = c.S1 + 0x002C;
                }
                else
                {
                    // The second threshold is 6249999. A sum above 489999 and at or below this
                    // value plays the next entry of a table.
                    c.V0 = 0x005F0000;
                    c.V0 = c.V0 | 0x5E0F;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        // The byte counter at +0x64 is read, then incremented. The pre-increment
                        // value indexes the signed-byte table at 0x8001B5BC, and its entry becomes
                        // func_80046D74's first argument.
                        c.V1 = _m.ReadU8(c.S1 + 0x0064);
                        c.V0 = c.V1 + 1;
                        _m.WriteU8(c.S1 + 0x0064, (byte)c.V0);
                        c.V0 = 0x80020000;
                        c.V0 = c.V0 - 0x4A44;
                        c.V1 = c.V1 & 0xFF;
                        c.V1 = c.V1 + c.V0;
                        c.A0 = (uint)(sbyte)_m.ReadU8(c.V1 + 0x0000);
                        c.A1 = 1;
                        c.RA = 0x80012AD0;
                        MediEvil_game.func_80046D74(c, m);
                        c.A0 = _m.ReadU8(c.S1 + 0x0064);
                        // Multiplying by 0xAAAAAAAB and shifting the high word right 2 gives
                        // counter/6. Subtracting six times that leaves counter mod 6. For example,
                        // 6 gives a quotient of 1 and is stored as 0, so the index cycles 0 to 5.
                        c.V0 = 0xAAAA0000;
                        c.V0 = c.V0 | 0xAAAB;
                        ulong reciprocal = (ulong)c.A0 * c.V0;
                        c.LO = (uint)reciprocal;
                        c.HI = (uint)(reciprocal >> 32);
                        c.T0 = c.HI;
                        c.V1 = c.T0 >> 2;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 1;
                        c.A0 = c.A0 - c.V0;
                        _m.WriteU8(c.S1 + 0x0064, (byte)c.A0);
                    }
                    else
                    {
                        c.RA = 0x80012B08;
                        MediEvil_game.func_800A43B8(c, m);
                        // Beyond both thresholds, +0x62 is set to func_800A43B8's result modulo
                        // 150. The multiply-high, shift by 4 and sign correction give the
                        // quotient, and the shifts build 150 times it. Example: 400 gives a
                        // quotient of 2, and 400 minus 300 leaves 100.
                        c.V1 = 0x1B4E0000;
                        c.V1 = c.V1 | 0x81B5;
                        long scaled = (long)(int)c.V0 * (int)c.V1;
                        c.LO = (uint)scaled;
                        c.HI = (uint)(scaled >> 32);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.T0 = c.HI;
                        c.A0 = (uint)((int)c.T0 >> 4);
                        c.A0 = c.A0 - c.V1;
                        c.V1 = c.A0 << 2;
                        c.V1 = c.V1 + c.A0;
                        c.A0 = c.V1 << 4;
                        c.A0 = c.A0 - c.V1;
                        c.A0 = c.A0 << 1;
                        c.V1 = _m.ReadU32(c.S0 + 0x00A4);
                        c.V0 = c.V0 - c.A0;
                        // For a nonnegative V0 the stored value is 0 to 149, so the next call
                        // skips this block while the halfword stays nonnegative.
                        _m.WriteU16(c.V1 + 0x0062, (ushort)c.V0);
                    }
                    c.A2 = c.S1 + 0x002C;
                }
            }
            c.A3 = 0;
            c.S0 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.V0 = _m.ReadU32(c.V0 - 0x24C4);
            c.A0 = _m.ReadU32(c.S0 + 0x00A4);
            c.A1 = _m.ReadU32(c.V0 + 0x0530);
            c.A0 = c.A0 + 0x0024;
            c.A1 = c.A1 + 0x0024;
            c.RA = 0x80012B6C;
            // func_8003B088 is called with the object's +0x24, the other record's +0x24, the S1
            // record's +0x2C in A2, and 0.
            MediEvil_game.func_8003B088(c, m);
            c.A2 = 0x14;
            c.V0 = _m.ReadU32(c.S0 + 0x00A4);
            // func_8003BCC8 gets the signed halfwords at S1+0x26 and S1+0x2E, then 0x14. It also
            // gets sixteen times the byte at +0x11 of the record at the object's +0xC, with 0x100
            // as a fifth argument on the stack.
            c.A0 = (uint)(short)_m.ReadU16(c.S1 + 0x0026);
            c.V0 = _m.ReadU32(c.V0 + 0x000C);
            c.A1 = (uint)(short)_m.ReadU16(c.S1 + 0x002E);
            c.A3 = _m.ReadU8(c.V0 + 0x0011);
            c.V0 = 0x0100;
            _m.WriteU32(c.SP + 0x10, c.V0);
            c.A3 = c.A3 << 4;
            c.RA = 0x80012B94;
            MediEvil_game.func_8003BCC8(c, m);
            c.A1 = _m.ReadU32(c.S0 + 0x00A4);
            c.A0 = c.S1 + 0x0024;
            // The func_8003BCC8 result is stored back as the new halfword at S1+0x26.
            _m.WriteU16(c.S1 + 0x0026, (ushort)c.V0);
            c.A1 = c.A1 + 0x0010;
            c.RA = 0x80012BA8;
            // Called with S1+0x24 and the object's +0x10.
            MediEvil_game.func_800A7C4C(c, m);
            c.RA = _m.ReadU32(c.SP + 0x30);
            c.S1 = _m.ReadU32(c.SP + 0x2C);
            c.S0 = _m.ReadU32(c.SP + 0x28);
            // Like func_8001293C, this method returns 0 in V0 on every path.
            c.V0 = 0;
            c.SP = c.SP + 0x38;
            return;
        }
    }
}
