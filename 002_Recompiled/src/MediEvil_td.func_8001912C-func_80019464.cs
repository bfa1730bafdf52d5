/*
 * Six routines work on a shared state block; every routine except the first (which only sets V0 to
 * 0) reads the block's address from the word at 528482304 + 0xa4. Values pass through CpuContext
 * registers and an emulated stack carved from SP. func_800191FC fills a record through the block's
 * +0x8c pointer, gets an object from func_80055BA0, stores it through the +0x90 pointer and writes
 * -1 at that pointer's +4. func_80019464 tests that word, resets parts of the +0x80 structure and
 * runs a handler chosen by the byte at block+0x5c. func_80019134 and func_8001919C count down a
 * word reached through +0x90, and func_80019370 copies coordinates into the object before calling
 * func_8005605C.
 */
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_td {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001912C(CpuContext ctx, IMemory mem) {
            ctx.V0 = 0;
        }

        /// <summary>
        /// Counts down the word at the address stored at block+0x90. If the old value is already 0,
        /// the decrement wraps to 0xFFFFFFFF, that is stored, and func_80046D74 is called with A0 =
        /// 2 and A1 = 1. Otherwise the new count sets a halfword at +0x12 of the object pointed to
        /// by the word at +4. V0 is 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019134(CpuContext ctx, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            ctx.V0 = 528482304;
            ctx.V0 = m.ReadU32(ctx.V0 + 0xa4);
            // Reserves 0x18 bytes of emulated stack and parks RA at SP+0x10 so it survives the
            // nested call; it is reloaded before SP is restored.
            ctx.SP -= 0x18;
            m.WriteU32(ctx.SP + 0x10, ctx.RA);
            ctx.A0 = m.ReadU32(ctx.V0 + 0x90);
            ctx.V0 = m.ReadU32(ctx.A0);
            // V1 keeps the value before the decrement, so the zero test sees the old count, not
            // the new one.
            ctx.V1 = ctx.V0;
            ctx.V0 -= 1;
            if (ctx.V1 == 0) {
                m.WriteU32(ctx.A0, ctx.V0);
                ctx.A0 = 2;
                ctx.A1 = 1;
                ctx.RA = 0x8001918c;
                MediEvil_game.func_80046D74(ctx, mem);
            }
            else {
                m.WriteU32(ctx.A0, ctx.V0);
                ctx.V1 = 40;
                // Reads the halfword at the counter's own address, which is 16 bits of the count
                // just written, not the pointer at +4.
                ctx.V0 = m.ReadU16(ctx.A0);
                ctx.A0 = m.ReadU32(ctx.A0 + 4);
                ctx.V0 = (uint)((int)ctx.V0 << 1); // sll
                // Stores 40 minus twice the count. For example, old count 5 becomes 4, which
                // writes 40 - 8 = 32. Counts above 20 give a negative difference that is truncated
                // to 16 bits (21 gives 0xFFFE).
                ctx.V1 -= ctx.V0;
                m.WriteU16(ctx.A0 + 0x12, (ushort)ctx.V1);
            }
            ctx.RA = m.ReadU32(ctx.SP + 0x10);
            // V0 is cleared on both paths, so the caller sees 0 whatever func_80046D74 returned.
            ctx.V0 = 0;
            ctx.SP += 0x18;
        }

        /// <summary>
        /// Same countdown as func_80019134, with two differences: the expiry call passes 1 in both
        /// A0 and A1, and the live path writes twice the count instead of 40 minus twice the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001919C(CpuContext ctx, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            ctx.V0 = 528482304;
            ctx.V0 = m.ReadU32(ctx.V0 + 0xa4);
            ctx.SP -= 0x18;
            m.WriteU32(ctx.SP + 0x10, ctx.RA);
            ctx.A0 = m.ReadU32(ctx.V0 + 0x90);
            ctx.V0 = m.ReadU32(ctx.A0);
            ctx.V1 = ctx.V0;
            ctx.V0 -= 1;
            if (ctx.V1 == 0) {
                m.WriteU32(ctx.A0, ctx.V0);
                ctx.A0 = 1;
                // A1 copies A0, so both arguments are 1.
                ctx.A1 = ctx.A0;
                ctx.RA = 0x800191ec;
                MediEvil_game.func_80046D74(ctx, mem);
            }
            else {
                m.WriteU32(ctx.A0, ctx.V0);
                ctx.V0 = m.ReadU16(ctx.A0);
                ctx.V1 = m.ReadU32(ctx.A0 + 4);
                ctx.V0 = (uint)((int)ctx.V0 << 1); // sll
                // For example, old count 5 becomes 4, which writes 8 to +0x12.
                m.WriteU16(ctx.V1 + 0x12, (ushort)ctx.V0);
            }
            ctx.RA = m.ReadU32(ctx.SP + 0x10);
            ctx.V0 = 0;
            ctx.SP += 0x18;
        }

        /// <summary>
        /// Calls func_80047FC8 and then func_80046D74(2, 1), then fills the record at the block's
        /// +0x8c pointer with fixed and copied values. It builds a small argument buffer on the
        /// stack for func_80055BA0 and stores the returned pointer through the block's +0x90
        /// pointer. S0 and S1 are saved because they hold the block address and the +0x8 pointer
        /// across the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800191FC(CpuContext ctx, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            ctx.SP -= 0x30;
            m.WriteU32(ctx.SP + 0x20, ctx.S0);
            // S0 holds 528482304 across both calls so the block pointer can be read again
            // afterwards.
            ctx.S0 = 528482304;
            ctx.V0 = m.ReadU32(ctx.S0 + 0xa4);
            m.WriteU32(ctx.SP + 0x28, ctx.RA);
            m.WriteU32(ctx.SP + 0x24, ctx.S1);
            // S1 = pointer at block+0x8; its fields +0x5a to +0x64 supply the record values below.
            ctx.S1 = m.ReadU32(ctx.V0 + 0x8);
            ctx.RA = 0x80019220;
            MediEvil_game.func_80047FC8(ctx, mem);
            ctx.A0 = 2;
            ctx.A1 = 1;
            ctx.RA = 0x8001922c;
            MediEvil_game.func_80046D74(ctx, mem);
            // The block pointer is read again because V0 no longer holds it after the calls.
            ctx.A2 = m.ReadU32(ctx.S0 + 0xa4);
            ctx.V0 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.S0 = m.ReadU32(ctx.A2 + 0x90);
            // Record layout at block+0x8c: word +0 is cleared, +0x28 = 32, +0x2c = 0, +0x30 is
            // copied from S1+0x64, and +0x34 = 62500.
            m.WriteU32(ctx.V0, 0);
            ctx.V1 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.V0 = 32;
            m.WriteU32(ctx.V1 + 0x28, ctx.V0);
            ctx.V0 = m.ReadU32(ctx.A2 + 0x8c);
            // A1 becomes 0x800e11e0, the base of a table of 4-byte entries that func_80019464 also
            // indexes through S5.
            ctx.A1 = 0x800e0000;
            m.WriteU32(ctx.V0 + 0x2c, 0);
            ctx.V1 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.V0 = m.ReadU32(ctx.S1 + 0x64);
            ctx.A1 += 0x11e0;
            m.WriteU32(ctx.V1 + 0x30, ctx.V0);
            ctx.V1 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.V0 = 62500;
            m.WriteU32(ctx.V1 + 0x34, ctx.V0);
            ctx.V1 = m.ReadU16(ctx.S1 + 0x5e);
            ctx.V0 = m.ReadU16(ctx.S1 + 0x60);
            // (h << 1) & 0x3ffc equals ((h >> 1) & 0xfff) * 4, so each halfword from S1+0x5e or
            // S1+0x60 picks the first 16 bits of entry h >> 1, wrapping after 4096 entries. For
            // example, h = 0x101 gives offset 0x200, which is entry 0x80.
            ctx.V1 = (uint)((int)ctx.V1 << 1); // sll
            ctx.V1 &= 0x3ffc;
            ctx.V0 = (uint)((int)ctx.V0 << 1); // sll
            ctx.V0 &= 0x3ffc;
            ctx.V0 += ctx.A1;
            ctx.V1 += ctx.A1;
            ctx.A0 = m.ReadU16(ctx.V0);
            ctx.V0 = m.ReadU16(ctx.V1);
            ctx.V1 = m.ReadU32(ctx.A2 + 0x8c);
            // The value picked by S1+0x60 goes to the high half and the one picked by S1+0x5e to
            // the low half of the word stored at record+0x38.
            ctx.A0 = (uint)((int)ctx.A0 << 16); // sll
            ctx.V0 |= ctx.A0;
            // record+0x3c = halfword S1+0x62 OR-ed with the fixed upper bits 0x0930.
            ctx.A0 = 0x09300000;
            m.WriteU32(ctx.V1 + 0x38, ctx.V0);
            ctx.V0 = m.ReadU16(ctx.S1 + 0x62);
            ctx.V1 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.V0 |= ctx.A0;
            m.WriteU32(ctx.V1 + 0x3c, ctx.V0);
            ctx.V1 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.V0 = m.ReadU8(ctx.S1 + 0x5a);
            m.WriteU32(ctx.V1 + 0x40, ctx.V0);
            ctx.V0 = m.ReadU32(ctx.A2 + 0x8c);
            ctx.V1 = 4;
            m.WriteU32(ctx.V0 + 0x44, 0);
            ctx.V0 = 0x800f0000;
            // A1 = pointer read from the global word at 0x800edd94; its words at +0x49c and
            // +0x4488 go into the stack buffer.
            ctx.A1 = m.ReadU32(ctx.V0 - 0x226c);
            ctx.V0 = 1;
            // Stack buffer at SP+0x10, passed in A0: bytes 4, 1, 4 at +0 to +2, then two words at
            // +4 and +8. A1 = 0x18 is the second argument to func_80055BA0.
            m.WriteU8(ctx.SP + 0x10, (byte)(ctx.V1 & 0xFF));
            m.WriteU8(ctx.SP + 0x11, (byte)(ctx.V0 & 0xFF));
            m.WriteU8(ctx.SP + 0x12, (byte)(ctx.V1 & 0xFF));
            ctx.V0 = m.ReadU32(ctx.A1 + 0x49c);
            ctx.A0 = ctx.SP + 0x10;
            m.WriteU32(ctx.SP + 0x14, ctx.V0);
            ctx.V0 = m.ReadU32(ctx.A1 + 0x4488);
            ctx.A1 = 0x18;
            m.WriteU32(ctx.SP + 0x18, ctx.V0);
            ctx.RA = 0x80019310;
            MediEvil_game.func_80055BA0(ctx, mem);
            ctx.V1 = 0x80020000;
            // The pointer returned in V0 is kept at [S0]. The word at its +8 is itself an address,
            // and the word read from 0x8001cef0 is stored there.
            m.WriteU32(ctx.S0, ctx.V0);
            ctx.A0 = m.ReadU32(ctx.V0 + 0x8);
            ctx.V0 = m.ReadU32(ctx.V1 - 0x3110);
            m.WriteU32(ctx.A0, ctx.V0);
            ctx.V0 = m.ReadU32(ctx.S0);
            ctx.V1 = m.ReadU32(ctx.V0 + 0x20);
            ctx.V0 = m.ReadU16(ctx.V1 + 0x1c);
            // Sets bit 2 of the halfword at object->+0x20->+0x1c; func_80019464 clears bit 0 of
            // the same halfword.
            ctx.V0 |= 0x4;
            m.WriteU16(ctx.V1 + 0x1c, (ushort)ctx.V0);
            ctx.V0 = m.ReadU32(ctx.S0);
            m.WriteU16(ctx.V0 + 0x16, (ushort)0);
            // func_80019464 treats -1 at S0+4 as the value that skips its func_8006820C call.
            ctx.V0 = 0xffffffff;
            m.WriteU32(ctx.S0 + 0x4, ctx.V0);
            ctx.RA = m.ReadU32(ctx.SP + 0x28);
            ctx.S1 = m.ReadU32(ctx.SP + 0x24);
            ctx.S0 = m.ReadU32(ctx.SP + 0x20);
            ctx.SP += 0x30;
        }

        /// <summary>
        /// If the signed byte at block+0x5c equals 5, it fills six words of the structure at
        /// object+0x20, where the object is the pointer stored at the block's +0x90 pointer. Words
        /// +0x3c, +0x40 and +0x44 get the block's words +0x24, +0x28 and +0x2c; words +0x5c, +0x60
        /// and +0x64 get three words reached from the global at 0x800edb3c. In every case it then
        /// calls func_8005605C with that object in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019370(CpuContext ctx, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            ctx.SP -= 0x18;
            ctx.V0 = 528482304;
            ctx.A1 = m.ReadU32(ctx.V0 + 0xa4);
            ctx.V1 = 5;
            m.WriteU32(ctx.SP + 0x10, ctx.RA);
            // The read is sign-extended, so a byte of 0xFF reads as 0xFFFFFFFF and cannot match 5.
            ctx.V0 = (uint)(sbyte)m.ReadU8(ctx.A1 + 0x5c);
            ctx.A2 = m.ReadU32(ctx.A1 + 0x90);
            if (ctx.V0 == ctx.V1) {
                ctx.V0 = m.ReadU32(ctx.A2);
                ctx.V1 = m.ReadU32(ctx.V0 + 0x20);
                ctx.V0 = m.ReadU32(ctx.A1 + 0x24);
                m.WriteU32(ctx.V1 + 0x3c, ctx.V0);
                ctx.V0 = m.ReadU32(ctx.A2);
                ctx.V1 = m.ReadU32(ctx.V0 + 0x20);
                ctx.V0 = m.ReadU32(ctx.A1 + 0x28);
                m.WriteU32(ctx.V1 + 0x40, ctx.V0);
                ctx.V0 = m.ReadU32(ctx.A2);
                ctx.V1 = 0x800f0000;
                ctx.A0 = m.ReadU32(ctx.V0 + 0x20);
                ctx.V0 = m.ReadU32(ctx.A1 + 0x2c);
                ctx.A1 = m.ReadU32(ctx.V1 - 0x24c4);
                m.WriteU32(ctx.A0 + 0x44, ctx.V0);
                // Pointer chain: [0x800edb3c] +0x530, then +0x90, then +0x11c; that structure's
                // words +0x14, +0x18 and +0x1c are copied. The chain is walked again for each
                // word.
                ctx.V0 = m.ReadU32(ctx.A1 + 0x530);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x90);
                ctx.V1 = m.ReadU32(ctx.A2);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x11c);
                ctx.V1 = m.ReadU32(ctx.V1 + 0x20);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x14);
                m.WriteU32(ctx.V1 + 0x5c, ctx.V0);
                ctx.V0 = m.ReadU32(ctx.A1 + 0x530);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x90);
                ctx.V1 = m.ReadU32(ctx.A2);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x11c);
                ctx.V1 = m.ReadU32(ctx.V1 + 0x20);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x18);
                m.WriteU32(ctx.V1 + 0x60, ctx.V0);
                ctx.V0 = m.ReadU32(ctx.A1 + 0x530);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x90);
                ctx.V1 = m.ReadU32(ctx.A2);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x11c);
                ctx.V1 = m.ReadU32(ctx.V1 + 0x20);
                ctx.V0 = m.ReadU32(ctx.V0 + 0x1c);
                m.WriteU32(ctx.V1 + 0x64, ctx.V0);
            }
            // A2 holds the block's +0x90 pointer on both paths, so func_8005605C receives the same
            // object that was written above.
            ctx.A0 = m.ReadU32(ctx.A2);
            ctx.RA = 0x80019454;
            MediEvil_game.func_8005605C(ctx, mem);
            ctx.RA = m.ReadU32(ctx.SP + 0x10);
            ctx.SP += 0x18;
        }

        /// <summary>
        /// Clears bit 0 of the flag halfword at object-&gt;+0x20-&gt;+0x1c. Unless the word at +4
        /// of the +0x90 record is -1, it passes that word to func_8006820C. It zeroes +0x6c of the
        /// block's +0x80 structure and copies word +0x34 of the +0x8 structure into its +0x68.
        /// Finally it runs the case picked by the byte at block+0x5c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019464(CpuContext ctx, IMemory mem) {
            PSMemory m = (PSMemory)mem;
            ctx.SP -= 0x38;
            m.WriteU32(ctx.SP + 0x20, ctx.S2);
            ctx.S2 = 528482304;
            ctx.V0 = m.ReadU32(ctx.S2 + 0xa4);
            m.WriteU32(ctx.SP + 0x30, ctx.RA);
            m.WriteU32(ctx.SP + 0x2c, ctx.S5);
            m.WriteU32(ctx.SP + 0x28, ctx.S4);
            m.WriteU32(ctx.SP + 0x24, ctx.S3);
            m.WriteU32(ctx.SP + 0x1c, ctx.S1);
            m.WriteU32(ctx.SP + 0x18, ctx.S0);
            // S0 = the block+0x90 pointer. [S0] is the object, and S0+4 is the word func_800191FC
            // sets to -1.
            ctx.S0 = m.ReadU32(ctx.V0 + 0x90);
            ctx.V0 = m.ReadU32(ctx.S0);
            ctx.V1 = m.ReadU32(ctx.V0 + 0x20);
            ctx.V0 = m.ReadU16(ctx.V1 + 0x1c);
            ctx.V0 &= 0xfffe;
            m.WriteU16(ctx.V1 + 0x1c, (ushort)ctx.V0);
            ctx.A0 = m.ReadU32(ctx.S0 + 4);
            // S1 keeps -1 across func_8006820C so it can be stored back afterwards.
            ctx.S1 = 0xffffffff;
            if (ctx.A0 != ctx.S1) {
                ctx.A1 = 1;
                ctx.RA = 0x800194cc;
                MediEvil_game.func_8006820C(ctx, mem);
                // Resetting to -1 means a later run skips the call.
                m.WriteU32(ctx.S0 + 4, ctx.S1);
            }
            ctx.V1 = m.ReadU32(ctx.S2 + 0xa4);
            ctx.V0 = m.ReadU32(ctx.V1 + 0x80);
            m.WriteU32(ctx.V0 + 0x6c, 0);
            ctx.V0 = m.ReadU32(ctx.V1 + 0x8);
            ctx.A0 = m.ReadU32(ctx.V1 + 0x80);
            ctx.V0 = m.ReadU32(ctx.V0 + 0x34);
            m.WriteU32(ctx.A0 + 0x68, ctx.V0);
            // The byte at block+0x5c minus 1 is sign-extended from 8 bits and compared unsigned
            // with 11. Bytes 1 to 11 give indexes 0 to 10; a byte of 0 gives 0xFFFFFFFF, and bytes
            // 12 to 255 give 11 or more, so those all skip the switch. For example, byte 3 gives
            // index 2, which reads the word at 0x80010168.
            ctx.V0 = m.ReadU8(ctx.V1 + 0x5c);
            ctx.V0 -= 1;
            ctx.V0 = (uint)((int)ctx.V0 << 24); // sll
            ctx.V1 = (uint)((int)ctx.V0 >> 24);
            ctx.V0 = (uint)(ctx.V1 < 0xb ? 1 : 0);
            if (ctx.V0 == 0) {
                ctx.V0 = 0x80010000;
            }
            else {
                ctx.V0 = 0x80010000;
                ctx.V0 += 0x160;
                ctx.V1 = (uint)((int)ctx.V1 << 2); // sll
                ctx.V1 += ctx.V0;
                // The table word is a code address. Addresses listed below run their case; any
                // other address is handed to Dispatcher.Call, and the method returns right after.
                ctx.V0 = m.ReadU32(ctx.V1);
                uint _sw = ctx.V0;
                switch (_sw) {
                    // Repeatedly builds a random candidate around the block's words +0x24 to +0x2c
                    // until func_80049420 returns 0. It then sets block+0x62 to 30 and +0x6c of
                    // the block's +0x80 structure to 0x10000.
                    case 0x80019534:
                        ctx.S0 = 0x800f0000;
                        // S2 = 0x41c64e6d. Each "multiply by S2, add 0x3039, store" sequence is
                        // one linear congruential step on the seed word at 0x800ed9d0, and (seed
                        // >> 16) masked gives the random value.
                        ctx.S2 = 0x41c60000;
                        ctx.S2 |= 0x4E6D;
                        ctx.V0 = 528482304;
                        ctx.S4 = ctx.V0;
                        ctx.V0 = m.ReadU32(ctx.S4 + 0xa4);
                        ctx.V1 = 0x800e0000;
                        ctx.V0 = m.ReadU32(ctx.V0 + 0x8c);
                        // S5 = the 0x800e11e0 table of pairs of signed 16-bit values. S1 = the
                        // record at block+0x8c plus 8, which receives the candidate's three words
                        // at +0, +4 and +8.
                        ctx.S5 = ctx.V1 + 0x11e0;
                        ctx.S1 = ctx.V0 + 0x8;
                        while (true) {
                            // Interrupts are polled on every pass because the loop has no fixed
                            // bound.
                            ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
                            ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                            {
                                long mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S2; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                ctx.T0 = ctx.LO;
                                ctx.V0 = ctx.T0 + 0x3039;
                                m.WriteU32(ctx.S0 - 0x2630, ctx.V0);
                                ctx.V1 = m.ReadU32(ctx.S0 - 0x2630);
                                ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                                mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S2; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                            }
                            // (seed >> 16) & 0x1ff is 0 to 511, so S3 = that + 0x140 ranges from
                            // 320 to 831; S3 is the scale applied to the table entry.
                            ctx.V1 = (uint)((int)ctx.V1 >> 16);
                            ctx.V1 &= 0x1ff;
                            {
                                ctx.T0 = ctx.LO;
                                ctx.V0 = ctx.T0 + 0x3039;
                                m.WriteU32(ctx.S0 - 0x2630, ctx.V0);
                                ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                                ctx.V0 = (uint)((int)ctx.V0 >> 16);
                                ctx.V0 &= 0x7;
                                // Bits 16 to 18 of a second step choose the path: 0 to 3 take the
                                // first, 4 to 7 the second.
                                ctx.V0 = (uint)((int)ctx.V0 < 4 ? 1 : 0);
                            }
                            if (ctx.V0 != 0) {
                                ctx.S3 = ctx.V1 + 0x140;
                                ctx.A2 = ctx.SP + 0x10;
                                ctx.A3 = 0;
                                ctx.V0 = 0x800f0000;
                                ctx.V0 = m.ReadU32(ctx.V0 - 0x24c4);
                                ctx.A0 = m.ReadU32(ctx.S4 + 0xa4);
                                ctx.A1 = m.ReadU32(ctx.V0 + 0x530);
                                // A0 and A1 point at +0x24 of the block and of the object at
                                // [0x800edb3c]+0x530; func_8003B088 also gets A2 = SP+0x10 and A3
                                // = 0.
                                ctx.A0 += 0x24;
                                ctx.A1 += 0x24;
                                ctx.RA = 0x80019604;
                                MediEvil_game.func_8003B088(ctx, mem);
                                ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                                {
                                    long mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S2; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                    ctx.V1 = 0x1b4e0000;
                                    ctx.T1 = ctx.LO;
                                    ctx.V0 = ctx.T1 + 0x3039;
                                    m.WriteU32(ctx.S0 - 0x2630, ctx.V0);
                                    ctx.A1 = m.ReadU32(ctx.S0 - 0x2630);
                                    ctx.V1 |= 0x81b5;
                                    ctx.A1 = (uint)((int)ctx.A1 >> 16);
                                    ctx.A1 &= 0x7fff;
                                    // The high multiply by 0x1b4e81b5, the shift right by 6 and
                                    // the sign fix give q. The shifts then form q * 600 (q*5, then
                                    // *15, then *8), so A1 becomes the 15-bit random value mod
                                    // 600. For example, 1300 gives q = 2 and 1300 - 1200 = 100.
                                    mulRes = (long)(int)ctx.A1 * (long)(int)ctx.V1; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                    ctx.V0 = (uint)((int)ctx.A1 >> 31);
                                    ctx.V1 = ctx.HI;
                                    ctx.A0 = (uint)((int)ctx.V1 >> 6);
                                    ctx.A0 -= ctx.V0;
                                    ctx.V1 = ctx.A0 << 2;
                                    ctx.V1 += ctx.A0;
                                    ctx.V0 = ctx.V1 << 4;
                                    ctx.V0 -= ctx.V1;
                                    ctx.V0 = ctx.V0 << 3;
                                    ctx.A1 -= ctx.V0;
                                    ctx.V0 = m.ReadU16(ctx.SP + 0x12);
                                    // Subtracting 300 gives -300 to 299, which is added to the
                                    // halfword at SP+0x12 of the buffer passed to func_8003B088.
                                    // The sum becomes the table index below.
                                    ctx.A1 -= 0x12c;
                                    ctx.V0 += ctx.A1;
                                }
                            }
                            else {
                                ctx.S3 = ctx.V1 + 0x140;
                                ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                                {
                                    long mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S2; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                    ctx.T0 = ctx.LO;
                                    ctx.V0 = ctx.T0 + 0x3039;
                                    m.WriteU32(ctx.S0 - 0x2630, ctx.V0);
                                    ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                                }
                                // On the second path the index is just a random 12-bit value, 0 to
                                // 4095.
                                ctx.V0 = (uint)((int)ctx.V0 >> 16);
                                ctx.V0 &= 0xfff;
                            }
                            // The 12-bit mask wraps the index into the 4096-entry table. Each
                            // entry is 4 bytes: the first halfword feeds word +0 and the second
                            // feeds word +8.
                            ctx.A0 = ctx.V0 & 0xfff;
                            ctx.A0 <<= 2;
                            ctx.A0 += ctx.S5;
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0);
                            {
                                // Each offset is entry * S3 >> 12, an arithmetic shift. For
                                // example, entry 2048 with S3 = 512 gives 2048*512 >> 12 = 256,
                                // added to block+0x24.
                                long mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S3; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                ctx.A3 = m.ReadU32(ctx.S4 + 0xa4);
                                ctx.V0 = m.ReadU32(ctx.A3 + 0x24);
                                ctx.T0 = ctx.LO;
                                ctx.V1 = (uint)((int)ctx.T0 >> 12);
                                ctx.V0 += ctx.V1;
                                m.WriteU32(ctx.S1, ctx.V0);
                                ctx.V0 = m.ReadU32(ctx.A3 + 0x28);
                                // This provisional middle word (block+0x28 minus 10000) is
                                // replaced on both branches after func_800361B4 returns.
                                ctx.V0 -= 0x2710;
                                m.WriteU32(ctx.S1 + 0x4, ctx.V0);
                            }
                            ctx.V0 = (uint)(short)m.ReadU16(ctx.A0 + 0x2);
                            {
                                long mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S3; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                ctx.A1 = ctx.S1;
                                ctx.A0 = 0;
                                ctx.A2 = ctx.A0;
                                ctx.V0 = m.ReadU32(ctx.A3 + 0x2c);
                                ctx.T0 = ctx.LO;
                                ctx.V1 = (uint)((int)ctx.T0 >> 12);
                                ctx.V0 += ctx.V1;
                                m.WriteU32(ctx.S1 + 0x8, ctx.V0);
                                ctx.RA = 0x800196dc;
                                // Called with A0 = 0, A1 = the candidate and A2 = 0. A non-zero V0
                                // is used as a pointer whose signed halfword at +0x10 sets the
                                // middle word.
                                MediEvil_game.func_800361B4(ctx, mem);
                            }
                            ctx.A1 = ctx.V0;
                            if (ctx.A1 != 0) {
                                ctx.V0 = m.ReadU32(ctx.S0 - 0x2630);
                                {
                                    long mulRes = (long)(int)ctx.V0 * (long)(int)ctx.S2; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                    ctx.V1 = 0x66660000;
                                    ctx.T1 = ctx.LO;
                                    ctx.V0 = ctx.T1 + 0x3039;
                                    m.WriteU32(ctx.S0 - 0x2630, ctx.V0);
                                    ctx.A0 = m.ReadU32(ctx.S0 - 0x2630);
                                    ctx.V1 |= 0x6667;
                                    ctx.A0 = (uint)((int)ctx.A0 >> 16);
                                    ctx.A0 &= 0x7fff;
                                    // Same remainder method with 0x66666667: q*5*32 = q*160, so A0
                                    // becomes the random value mod 160 (for example, 500 gives q =
                                    // 3 and remainder 20). The middle word becomes halfword(+0x10)
                                    // - 180 - that remainder, which lands 180 to 339 below it.
                                    mulRes = (long)(int)ctx.A0 * (long)(int)ctx.V1; ctx.LO = (uint)mulRes; ctx.HI = (uint)(mulRes >> 32);
                                    ctx.A1 = (uint)(short)m.ReadU16(ctx.A1 + 0x10);
                                    ctx.A1 -= 0xb4;
                                    ctx.V0 = (uint)((int)ctx.A0 >> 31);
                                    ctx.V1 = ctx.HI;
                                    ctx.V1 = (uint)((int)ctx.V1 >> 6);
                                    ctx.V1 -= ctx.V0;
                                    ctx.V0 = ctx.V1 << 2;
                                    ctx.V0 += ctx.V1;
                                    ctx.V0 = ctx.V0 << 5;
                                    ctx.A0 -= ctx.V0;
                                    ctx.A1 -= ctx.A0;
                                    m.WriteU32(ctx.S1 + 0x4, ctx.A1);
                                }
                            }
                            else {
                                // With a zero result, the middle word falls back to block+0x28
                                // unchanged.
                                ctx.V0 = m.ReadU32(ctx.S4 + 0xa4);
                                ctx.V0 = m.ReadU32(ctx.V0 + 0x28);
                                m.WriteU32(ctx.S1 + 0x4, ctx.V0);
                            }
                            ctx.A1 = ctx.S1;
                            ctx.A2 = 0;
                            ctx.A0 = m.ReadU32(ctx.S4 + 0xa4);
                            ctx.A3 = 1;
                            ctx.A0 += 0x24;
                            ctx.RA = 0x8001977c;
                            // func_80049420 gets A0 = block+0x24, A1 = the candidate, A2 = 0 and
                            // A3 = 1. A zero return ends the search; any other value makes the
                            // loop pick a new candidate.
                            MediEvil_game.func_80049420(ctx, mem);
                            if (ctx.V0 == 0) {
                                break;
                            }
                            ctx.V0 = 528482304;
                        }
                        ctx.V0 = 528482304;
                        ctx.V1 = m.ReadU32(ctx.V0 + 0xa4);
                        ctx.V0 = 30;
                        m.WriteU16(ctx.V1 + 0x62, (ushort)ctx.V0);
                        ctx.V1 = m.ReadU32(ctx.V1 + 0x80);
                        ctx.V0 = 0x10000;
                        m.WriteU32(ctx.V1 + 0x6c, ctx.V0);
                        break;
                    case 0x800197a0:
                        ctx.V0 = 528482304;
                        ctx.A0 = m.ReadU32(ctx.V0 + 0xa4);
                        ctx.V0 = m.ReadU32(ctx.A0 + 0x50);
                        // The mask 0xffffff3f clears bits 6 and 7 of the word at block+0x50 and
                        // keeps all other bits.
                        ctx.V1 = 0xffffff3f;
                        ctx.V0 &= ctx.V1;
                        m.WriteU32(ctx.A0 + 0x50, ctx.V0);
                        break;
                    case 0x800197c0:
                        ctx.V0 = 528482304;
                        ctx.V1 = m.ReadU32(ctx.V0 + 0xa4);
                        // Sets block+0x62 to 60 and word +0x68 of the +0x80 structure to 40,
                        // replacing the value copied from the +0x8 structure earlier in this
                        // method.
                        ctx.V0 = 0x3c;
                        m.WriteU16(ctx.V1 + 0x62, (ushort)ctx.V0);
                        ctx.V1 = m.ReadU32(ctx.V1 + 0x80);
                        ctx.V0 = 0x28;
                        m.WriteU32(ctx.V1 + 0x68, ctx.V0);
                        break;
                    case 0x800197e0:
                        ctx.V0 = 528482304;
                        ctx.V1 = m.ReadU32(ctx.V0 + 0xa4);
                        // Only block+0x62 changes, to 90.
                        ctx.V0 = 0x5a;
                        m.WriteU16(ctx.V1 + 0x62, (ushort)ctx.V0);
                        break;
                    // This case keeps everything as it was set before the switch.
                    case 0x800197f0:
                        break;
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(ctx, mem, ctx.V0);
                        return;
                }
            }
            ctx.RA = m.ReadU32(ctx.SP + 0x30);
            ctx.S5 = m.ReadU32(ctx.SP + 0x2c);
            ctx.S4 = m.ReadU32(ctx.SP + 0x28);
            ctx.S3 = m.ReadU32(ctx.SP + 0x24);
            ctx.S2 = m.ReadU32(ctx.SP + 0x20);
            ctx.S1 = m.ReadU32(ctx.SP + 0x1c);
            ctx.S0 = m.ReadU32(ctx.SP + 0x18);
            ctx.SP += 0x38;
        }
    }
}
