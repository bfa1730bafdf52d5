/*
 * Per-frame routines on the emulated CPU state. Each one looks up a shared record through the
 * pointer stored at 0x1F800000 + 164, branches on the byte at offset 6 of the block that record
 * points to at +12, and calls into other routines with arguments placed in the register fields of
 * CpuContext. Each method that makes calls builds a 24-byte stack frame, saves RA (and S0 when it
 * uses it), and restores them before returning. func_800981D0 picks a handler from a table of code
 * addresses; func_80098278 and func_80098280 repeat its tail from two of those entry points and
 * depend on the frame, S0 and A2 it has already set up. func_800983F4 clears the signed counter at
 * record+98 that func_80097E30 tests.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Advances three phase counters in the object held at record+144, fills the X/Y/zero
        /// halfwords of a strided element array from a 16-bit table, then calls func_800967F4 and
        /// either func_80096848 or func_8004847C, depending on the signed counter at record+98. The
        /// full body runs only when the selector byte is 1 or 2. Every other value goes straight to
        /// the func_80096848 call. V0 is 0 on every return path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80097E30(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            bool skipToTail = false;
            // 528482304 is 0x1F800000, the same base the other methods load as a hex literal, so
            // V0 becomes the record pointer stored at base+164.
            c.V0 = 528482304;
            c.V0 = mem.ReadU32(c.V0 + 164);
            // Builds the 24-byte frame: RA at SP+20 and S0 at SP+16, both restored on each return
            // path below.
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V1 = mem.ReadU32(c.V0 + 12);
            c.A0 = 1;
            c.V1 = mem.ReadU8(c.V1 + 6);
            // S0 holds the object pointer from record+144 for the rest of the method and survives
            // the calls because the callees here save and restore S0.
            c.S0 = mem.ReadU32(c.V0 + 144);
            // Selector cases: 1 runs the body directly; 0 is below 2 and skips to the tail; 3 and
            // above skip too; 2 first calls func_800A43B8 and then runs the body. The V0
            // comparison on the equal branch is not read again.
            if (c.V1 == c.A0)
            {
                c.V0 = (int)c.V1 < 2 ? (uint)1 : 0;
            }
            else
            {
                c.V0 = (int)c.V1 < 2 ? (uint)1 : 0;
                if (c.V0 != 0)
                {
                    c.A1 = 1;
                    skipToTail = true;
                }
                else
                {
                    c.A1 = 1;
                    c.V0 = 2;
                    if (c.V1 != c.V0)
                    {
                        skipToTail = true;
                    }
                    else
                    {
                        c.RA = 0x80097E78;
                        func_800A43B8(c, m);
                        // Only when the low three bits of func_800A43B8's result are all zero is
                        // func_80048548 called with 70 and 1; for example, a result of 8 triggers
                        // it and 9 does not.
                        c.V0 = c.V0 & 7;
                        if (c.V0 != 0)
                        {
                            c.A0 = 70;
                        }
                        else
                        {
                            c.A0 = 70;
                            c.A1 = 1;
                            c.RA = 0x80097E8C;
                            func_80048548(c, m);
                        }
                    }
                }
            }
            if (!skipToTail)
            {
                c.V0 = mem.ReadU32(c.S0 + 40);
                c.A0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.S0 + 48);
                // The words at object+40, +44 and +48 advance by 7, 13 and 33 each time through.
                // A3, A1 and A2 keep the new values and are used to seed the phases below.
                c.A3 = c.V0 + 7;
                c.V0 = mem.ReadU32(c.S0 + 44);
                c.A2 = c.V1 + 33;
                mem.WriteU32(c.S0 + 40, c.A3);
                mem.WriteU32(c.S0 + 48, c.A2);
                c.A1 = c.V0 + 13;
                mem.WriteU32(c.S0 + 44, c.A1);
                c.V0 = mem.ReadU32(c.A0 + 8);
                c.V0 = mem.ReadU8(c.V0 + 3);
                c.T2 = 1;
                // T2 is the element index, starting at 1. The count is the byte at offset 3 of the
                // block pointed to by word 8 of S0[0], so a count of 0 or 1 writes nothing.
                c.V0 = c.T2 < c.V0 ? (uint)1 : 0;
                if (c.V0 == 0)
                {
                    c.V0 = 0x800E0000;
                }
                else
                {
                    c.V0 = 0x800E0000;
                    // T3 is a table at 0x800E11E0 of 4-byte entries, of which only the low
                    // halfword is read.
                    c.T3 = c.V0 + 0x11E0;
                    // Five phases are formed from the counters scaled by 16: T5 and T8 from the
                    // +13 counter, T6 and T7 from the +33 counter, T4 from the +7 counter. T4, T5
                    // and T7 step by 32 per element, and T6 and T8 by 64.
                    c.V1 = c.A1 << 4;
                    c.T8 = c.V1 + 64;
                    c.V0 = c.A2 << 4;
                    c.T7 = c.V0 + 32;
                    c.T6 = c.V0 + 64;
                    c.T5 = c.V1 + 32;
                    c.V0 = c.A3 << 4;
                    c.T4 = c.V0 + 32;
                    // T1 is the byte offset of the element being written, starting at 48, so
                    // element 0 of the 48-byte-stride array is never touched.
                    c.T1 = 48;
                    while (true)
                    {
                        // Polls pending interrupts once per element so long loops still let them
                        // be serviced.
                        Interrupts.Poll(c, m);
                        // Each phase is masked to 0..4095 before it is scaled by 4 into the table,
                        // so the index wraps. For example, a +7 counter that was 0 becomes 7,
                        // giving T4 = 7*16+32 = 144 and byte offset 576.
                        c.T0 = c.T8 & 0xFFF;
                        c.T8 = c.T8 + 64;
                        c.A3 = c.T7 & 0xFFF;
                        c.T7 = c.T7 + 32;
                        c.A2 = c.T4 & 0xFFF;
                        c.A2 = c.A2 << 2;
                        c.A2 = c.A2 + c.T3;
                        c.V0 = c.T5 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T3;
                        c.V1 = mem.ReadU16(c.V0);
                        c.V0 = c.T6 & 0xFFF;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.T3;
                        c.A3 = c.A3 << 2;
                        c.A3 = c.A3 + c.T3;
                        c.T0 = c.T0 << 2;
                        c.T0 = c.T0 + c.T3;
                        // The array base must be read from S0[0]+44 before A0 is overwritten on
                        // the next line with a table value.
                        c.A1 = mem.ReadU32(c.A0 + 44);
                        c.A0 = mem.ReadU16(c.A2);
                        c.V0 = mem.ReadU16(c.V0);
                        c.A1 = c.T1 + c.A1;
                        // Shifting left 16 and then arithmetically right 21 or 20 sign-extends
                        // each 16-bit entry and divides it by 32 or 16. X is T4/32 + T5/32 +
                        // T6/16, stored at element+32.
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 21);
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 21);
                        c.A0 = c.A0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 20);
                        c.A0 = c.A0 + c.V0;
                        mem.WriteU16(c.A1 + 32, (ushort)c.A0);
                        c.V0 = mem.ReadU32(c.S0);
                        c.V1 = mem.ReadU16(c.A3);
                        c.A0 = mem.ReadU16(c.A2);
                        // Y is T7/32 + T4/32 + T8/16, built the same way and stored at element+34.
                        // Its T4 entry is the same one used for X.
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 21);
                        c.A0 = c.A0 << 16;
                        c.A0 = (uint)((int)c.A0 >> 21);
                        c.V1 = c.V1 + c.A0;
                        c.A1 = mem.ReadU32(c.V0 + 44);
                        c.V0 = mem.ReadU16(c.T0);
                        c.A1 = c.T1 + c.A1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 20);
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU16(c.A1 + 34, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S0);
                        c.T6 = c.T6 + 64;
                        c.V0 = mem.ReadU32(c.V0 + 44);
                        c.T5 = c.T5 + 32;
                        c.V0 = c.T1 + c.V0;
                        // The halfword at element+36 is cleared for every element written.
                        mem.WriteU16(c.V0 + 36, (ushort)0);
                        c.A0 = mem.ReadU32(c.S0);
                        c.T4 = c.T4 + 32;
                        // The count is read again from memory on every pass instead of being
                        // cached, so the loop follows its current value.
                        c.V0 = mem.ReadU32(c.A0 + 8);
                        c.T2 = c.T2 + 1;
                        c.V0 = mem.ReadU8(c.V0 + 3);
                        c.V0 = c.T2 < c.V0 ? (uint)1 : 0;
                        if (c.V0 == 0) break;
                        c.T1 = c.T1 + 48;
                    }
                    c.T1 = c.T1 + 48;
                }
                c.A0 = 0x1F800000;
                c.A0 = mem.ReadU32(c.A0 + 164);
                c.V0 = mem.ReadU32(c.A0 + 12);
                c.V1 = mem.ReadU8(c.V0 + 6);
                c.V0 = 2;
                // For any selector other than 2, the object at record+128 gets its halfword at +68
                // advanced by 16 and wrapped to 0..4095 (4090 becomes 10), and bit 0x20000 is set
                // in its first word.
                if (c.V1 != c.V0)
                {
                    c.V1 = mem.ReadU32(c.A0 + 128);
                    c.V0 = mem.ReadU16(c.V1 + 68);
                    c.V0 = c.V0 + 16;
                    c.V0 = c.V0 & 0xFFF;
                    mem.WriteU16(c.V1 + 68, (ushort)c.V0);
                    c.A0 = mem.ReadU32(c.A0 + 128);
                    c.V0 = mem.ReadU32(c.A0);
                    c.V1 = 0x20000;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A0, c.V0);
                }
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 164);
                // A1 = v*1092 from the signed short v at record+98, built as ((v*16+v)*16+v)*4.
                // For example, v = 3 gives 3276. It is passed with S0[0] to func_800967F4.
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98);
                c.A0 = mem.ReadU32(c.S0);
                c.A1 = c.V0 << 4;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 4;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 2;
                c.RA = 0x80098070;
                func_800967F4(c, m);
                c.A0 = 0x1F800000;
                c.A0 = mem.ReadU32(c.A0 + 164);
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 98);
                // The counter is read again after the call. Only a positive value reaches the
                // shared tail; zero or negative calls func_8004847C with A0 still holding the
                // record pointer and A1 = 3, then returns.
                if ((int)c.V0 > 0)
                {
                    c.A1 = 1;
                }
                else
                {
                    c.A1 = 1;
                    c.A1 = 3;
                    c.RA = 0x80098094;
                    func_8004847C(c, m);
                    c.V0 = 0;
                    c.RA = mem.ReadU32(c.SP + 20);
                    c.S0 = mem.ReadU32(c.SP + 16);
                    c.SP = c.SP + 24;
                    return;
                }
            }
            // Shared tail: func_80096848 gets S0[0], A1 = 1 (set on every path that arrives here)
            // and A2 = record+16.
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2 + 164);
            c.A0 = mem.ReadU32(c.S0);
            c.A2 = c.A2 + 16;
            c.RA = 0x800980B0;
            func_80096848(c, m);
            c.V0 = 0;
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Calls func_80096034 with the first word of the object at record+144, A1 = 1 and A2 =
        /// record+16, saving and restoring only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800980C4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = mem.ReadU32(c.A2 + 144);
            c.A1 = 1;
            c.A0 = mem.ReadU32(c.V0);
            c.A2 = c.A2 + 16;
            c.RA = 0x800980E8;
            func_80096034(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Forwards to func_80048214 with the caller's argument registers unchanged, inside its own
        /// frame so RA is restored afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800980F8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x80098108;
            func_80048214(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Runs an optional per-selector handler, then calls func_80095FE8 on S0[0], func_800A42B4
        /// on each of the two words of the block at record+124, and func_8003C3F4 on S0+4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098118(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = 0x1F800000;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.V0 = mem.ReadU32(c.A0 + 12);
            c.V1 = mem.ReadU8(c.V0 + 6);
            // The selector byte is scaled by 36 (shift 3 plus self, then shift 2) into a table at
            // 0x800E0638. The handler word sits at offset 32 of each entry, so selector 2 reads
            // 0x800E0638+104.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = 0x800E0000;
            c.V1 = c.V1 + 0x638;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0 + 32);
            c.S0 = mem.ReadU32(c.A0 + 144);
            // A zero handler word means no handler; any other value is called through
            // Dispatcher.Call as a code address.
            if (c.V0 != 0)
            {
                c.RA = 0x8009816C;
                Dispatcher.Call(c, m, c.V0);
            }
            c.A0 = mem.ReadU32(c.S0);
            c.RA = 0x80098178;
            func_80095FE8(c, m);
            // The record pointer is loaded again after each call because the callees reuse V0 and
            // A0.
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 124);
            c.A0 = mem.ReadU32(c.V0);
            c.RA = 0x80098198;
            func_800A42B4(c, m);
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 124);
            c.A0 = mem.ReadU32(c.V0 + 4);
            c.RA = 0x800981B8;
            func_800A42B4(c, m);
            c.A0 = c.S0 + 4;
            c.RA = 0x800981C0;
            func_8003C3F4(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Prepares the object at record+144 and the block at record+128 after calling
        /// func_80047FC8 and func_80046D74(1, 1). Selector-dependent setup comes next, then two
        /// func_800989CC calls on sub-blocks at S0+20 and S0+0x30C, and finally a conditional
        /// func_80046D74(13, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800981D0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            mem.WriteU32(c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144);
            c.RA = 0x800981F0;
            func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x800981FC;
            func_80046D74(c, m);
            c.V1 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            // Copies the three words at record+36, +40 and +44 into S0+0, +4 and +8.
            c.V0 = mem.ReadU32(c.V1 + 36);
            mem.WriteU32(c.S0, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40);
            mem.WriteU32(c.S0 + 4, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44);
            mem.WriteU32(c.S0 + 8, c.V0);
            c.A2 = mem.ReadU32(c.V1 + 128);
            // Clears the three halfwords at +64..+68 of the block at record+128 before any case
            // writes +64. A2 keeps this block pointer until func_800A7A3C.
            mem.WriteU16(c.A2 + 64, (ushort)0);
            mem.WriteU16(c.A2 + 66, (ushort)0);
            mem.WriteU16(c.A2 + 68, (ushort)0);
            c.V0 = mem.ReadU32(c.V1 + 12);
            c.V1 = mem.ReadU8(c.V0 + 6);
            // Only selectors below 23 index the word table at 0x800C69A4. From 23 up, no case runs
            // and the block keeps its zeros.
            c.V0 = c.V1 < 23 ? (uint)1 : 0;
            if (c.V0 == 0)
            {
                c.V0 = 0x800C0000;
            }
            else
            {
                c.V0 = 0x800C0000;
                c.V0 = c.V0 + 0x69A4;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = mem.ReadU32(c.V1);
                // The table holds code addresses. Four known targets are handled inline, and
                // matching entries get the same effect as entering func_80098278, func_80098280 or
                // the tail.
                switch (c.V0)
                {
                    case 0x80098278:
                        // The constant truncates to 0xFC00, so +64 holds -1024 as a signed
                        // halfword; the 0x80098280 and 0x80098300 cases store +1024.
                        c.V0 = 4294966272;
                        mem.WriteU16(c.A2 + 64, (ushort)c.V0);
                        break;
                    case 0x80098280:
                        // Through the block at record+112 and its word at +4, this case sets bit 0
                        // of the halfword at +30 and writes 0, 128 and 0 to the bytes at +20, +21
                        // and +22.
                        c.A0 = 0x1F800000;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V0 = mem.ReadU32(c.A0 + 112);
                        c.V1 = mem.ReadU32(c.V0 + 4);
                        c.V0 = mem.ReadU16(c.V1 + 30);
                        c.V0 = c.V0 | 1;
                        mem.WriteU16(c.V1 + 30, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.A0 + 112);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        mem.WriteU8(c.V0 + 20, (byte)0);
                        c.V0 = 0x1F800000;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 112);
                        c.V1 = mem.ReadU32(c.V0 + 4);
                        c.V0 = 128;
                        mem.WriteU8(c.V1 + 21, (byte)c.V0);
                        c.V0 = 0x1F800000;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 112);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        mem.WriteU8(c.V0 + 22, (byte)0);
                        c.V0 = 1024;
                        mem.WriteU16(c.A2 + 64, (ushort)c.V0);
                        break;
                    case 0x80098300:
                        c.V0 = 1024;
                        mem.WriteU16(c.A2 + 64, (ushort)c.V0);
                        break;
                    // This target does nothing but fall into the common tail.
                    case 0x80098308:
                        break;
                    default:
                        // Any other table value is run through the dispatcher, and the method
                        // returns at once, skipping the rest of this method's common tail.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.A1 = 0x1F800000;
            c.A1 = mem.ReadU32(c.A1 + 164);
            // func_800A7A3C gets the three-halfword group at block+64 and record+16.
            c.A0 = c.A2 + 64;
            c.A1 = c.A1 + 16;
            c.RA = 0x8009831C;
            func_800A7A3C(c, m);
            c.V1 = 0x800E0000;
            c.V1 = c.V1 + 0x9D4;
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2 + 164);
            c.A3 = 1;
            c.V0 = mem.ReadU32(c.A2 + 12);
            c.A1 = mem.ReadU32(c.S0 + 4);
            c.V0 = mem.ReadU8(c.V0 + 6);
            c.A0 = mem.ReadU32(c.A2 + 36);
            // A signed short is read from the table at 0x800E09D4 at index selector*2 and
            // subtracted from S0[4]. func_800485EC receives the result with record words +36 and
            // +44 and A3 = 1.
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            c.A2 = mem.ReadU32(c.A2 + 44);
            c.A1 = c.A1 - c.V0;
            c.RA = 0x80098358;
            func_800485EC(c, m);
            // The block reached through the word at GP+0x7C0 supplies a word at +972 (0x3CC) that
            // both sub-blocks receive.
            c.V0 = mem.ReadU32(c.GP + 0x7C0);
            c.A0 = c.S0 + 20;
            c.V1 = mem.ReadU32(c.V0 + 972);
            c.V0 = 170;
            // The sub-blocks begin at S0+20 and S0+0x30C, 760 bytes apart, and get matching
            // fields: a halfword at +754 (170, then 120), the shared word at +756, and a halfword
            // at +750 (0, then 2048).
            mem.WriteU16(c.S0 + 774, (ushort)c.V0);
            mem.WriteU32(c.S0 + 776, c.V1);
            c.RA = 0x80098374;
            func_800989CC(c, m);
            c.V1 = mem.ReadU32(c.GP + 0x7C0);
            c.V0 = mem.ReadU16(c.S0 + 0x5F4);
            c.A0 = c.S0 + 0x30C;
            mem.WriteU16(c.S0 + 0x302, (ushort)0);
            c.V1 = mem.ReadU32(c.V1 + 0x3CC);
            // Bit 0 is also set at +744 of the second sub-block (S0+0x5F4) before its
            // func_800989CC call; the first sub-block gets no such write.
            c.V0 = c.V0 | 1;
            mem.WriteU16(c.S0 + 0x5F4, (ushort)c.V0);
            c.V0 = 120;
            mem.WriteU16(c.S0 + 0x5FE, (ushort)c.V0);
            mem.WriteU32(c.S0 + 0x600, c.V1);
            c.RA = 0x800983A0;
            func_800989CC(c, m);
            c.V1 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 = 2048;
            mem.WriteU16(c.S0 + 0x5FA, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 72);
            // Only when bit 0x8000 of record+72 is set and the byte at +48 of the record's +12
            // block equals 4 is func_80046D74(13, 1) called; otherwise A0 = 13 is left with no
            // call.
            c.V0 = c.V0 & 0x8000;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.V1 + 12);
                c.V1 = mem.ReadU8(c.V0 + 48);
                c.V0 = 4;
                if (c.V1 != c.V0)
                {
                    c.A0 = 13;
                }
                else
                {
                    c.A0 = 13;
                    c.A1 = 1;
                    c.RA = 0x800983E4;
                    func_80046D74(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Repeats func_800981D0 from its -1024 case onward. It allocates no frame, yet it ends by
        /// restoring RA and S0 from SP+20 and SP+16 and releasing 24 bytes. It therefore needs that
        /// frame already built, S0 already holding the record+144 object and A2 the record+128
        /// block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098278(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 4294966272;
            mem.WriteU16(c.A2 + 64, (ushort)c.V0);
            c.A1 = 0x1F800000;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.A0 = c.A2 + 64;
            c.A1 = c.A1 + 16;
            c.RA = 0x8009831C;
            func_800A7A3C(c, m);
            c.V1 = 0x800E0000;
            c.V1 = c.V1 + 0x9D4;
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2 + 164);
            c.A3 = 1;
            c.V0 = mem.ReadU32(c.A2 + 12);
            c.A1 = mem.ReadU32(c.S0 + 4);
            c.V0 = mem.ReadU8(c.V0 + 6);
            c.A0 = mem.ReadU32(c.A2 + 36);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            c.A2 = mem.ReadU32(c.A2 + 44);
            c.A1 = c.A1 - c.V0;
            c.RA = 0x80098358;
            func_800485EC(c, m);
            c.V0 = mem.ReadU32(c.GP + 0x7C0);
            c.A0 = c.S0 + 20;
            c.V1 = mem.ReadU32(c.V0 + 972);
            c.V0 = 170;
            mem.WriteU16(c.S0 + 774, (ushort)c.V0);
            mem.WriteU32(c.S0 + 776, c.V1);
            c.RA = 0x80098374;
            func_800989CC(c, m);
            c.V1 = mem.ReadU32(c.GP + 0x7C0);
            c.V0 = mem.ReadU16(c.S0 + 0x5F4);
            c.A0 = c.S0 + 0x30C;
            mem.WriteU16(c.S0 + 0x302, (ushort)0);
            c.V1 = mem.ReadU32(c.V1 + 0x3CC);
            c.V0 = c.V0 | 1;
            mem.WriteU16(c.S0 + 0x5F4, (ushort)c.V0);
            c.V0 = 120;
            mem.WriteU16(c.S0 + 0x5FE, (ushort)c.V0);
            mem.WriteU32(c.S0 + 0x600, c.V1);
            c.RA = 0x800983A0;
            func_800989CC(c, m);
            c.V1 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 = 2048;
            mem.WriteU16(c.S0 + 0x5FA, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 & 0x8000;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.V1 + 12);
                c.V1 = mem.ReadU8(c.V0 + 48);
                c.V0 = 4;
                if (c.V1 != c.V0)
                {
                    c.A0 = 13;
                }
                else
                {
                    c.A0 = 13;
                    c.A1 = 1;
                    c.RA = 0x800983E4;
                    func_80046D74(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Repeats func_800981D0 from the case that sets up the record+112 block and stores 1024,
        /// with the same need for the caller's frame, S0 and A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80098280(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = 0x1F800000;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.V0 = mem.ReadU32(c.A0 + 112);
            c.V1 = mem.ReadU32(c.V0 + 4);
            c.V0 = mem.ReadU16(c.V1 + 30);
            c.V0 = c.V0 | 1;
            mem.WriteU16(c.V1 + 30, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 112);
            c.V0 = mem.ReadU32(c.V0 + 4);
            mem.WriteU8(c.V0 + 20, (byte)0);
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 112);
            c.V1 = mem.ReadU32(c.V0 + 4);
            c.V0 = 128;
            mem.WriteU8(c.V1 + 21, (byte)c.V0);
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 112);
            c.V0 = mem.ReadU32(c.V0 + 4);
            mem.WriteU8(c.V0 + 22, (byte)0);
            c.V0 = 1024;
            mem.WriteU16(c.A2 + 64, (ushort)c.V0);
            c.A1 = 0x1F800000;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.A0 = c.A2 + 64;
            c.A1 = c.A1 + 16;
            c.RA = 0x8009831C;
            func_800A7A3C(c, m);
            c.V1 = 0x800E0000;
            c.V1 = c.V1 + 0x9D4;
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2 + 164);
            c.A3 = 1;
            c.V0 = mem.ReadU32(c.A2 + 12);
            c.A1 = mem.ReadU32(c.S0 + 4);
            c.V0 = mem.ReadU8(c.V0 + 6);
            c.A0 = mem.ReadU32(c.A2 + 36);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(short)mem.ReadU16(c.V0);
            c.A2 = mem.ReadU32(c.A2 + 44);
            c.A1 = c.A1 - c.V0;
            c.RA = 0x80098358;
            func_800485EC(c, m);
            c.V0 = mem.ReadU32(c.GP + 0x7C0);
            c.A0 = c.S0 + 20;
            c.V1 = mem.ReadU32(c.V0 + 972);
            c.V0 = 170;
            mem.WriteU16(c.S0 + 774, (ushort)c.V0);
            mem.WriteU32(c.S0 + 776, c.V1);
            c.RA = 0x80098374;
            func_800989CC(c, m);
            c.V1 = mem.ReadU32(c.GP + 0x7C0);
            c.V0 = mem.ReadU16(c.S0 + 0x5F4);
            c.A0 = c.S0 + 0x30C;
            mem.WriteU16(c.S0 + 0x302, (ushort)0);
            c.V1 = mem.ReadU32(c.V1 + 0x3CC);
            c.V0 = c.V0 | 1;
            mem.WriteU16(c.S0 + 0x5F4, (ushort)c.V0);
            c.V0 = 120;
            mem.WriteU16(c.S0 + 0x5FE, (ushort)c.V0);
            mem.WriteU32(c.S0 + 0x600, c.V1);
            c.RA = 0x800983A0;
            func_800989CC(c, m);
            c.V1 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 = 2048;
            mem.WriteU16(c.S0 + 0x5FA, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 & 0x8000;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.V1 + 12);
                c.V1 = mem.ReadU8(c.V0 + 48);
                c.V0 = 4;
                if (c.V1 != c.V0)
                {
                    c.A0 = 13;
                }
                else
                {
                    c.A0 = 13;
                    c.A1 = 1;
                    c.RA = 0x800983E4;
                    func_80046D74(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Clears the signed halfword at record+98. func_80097E30 treats a counter of 0 as not
        /// positive and takes its func_8004847C path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800983F4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            mem.WriteU16(c.V0 + 98, (ushort)0);
            return;
        }
    }
}
