/*
 * Routines on a MIPS-style register context that share words in a data block at 2148466688
 * (offsets below are from that base): two four-word flag sets that can be waited on or polled, a
 * handler stack of up to four entries, a name-keyed hook on an 80-byte entry table, and short
 * stubs into fixed entry points at addresses 160 and 176. Arguments arrive in A0–A2 and results
 * leave in V0, and routines that call out save RA and the S registers they use in a stack frame
 * they pop before returning. The handler stack is reset by func_800BB728, grown by func_800BB738,
 * run and popped by func_800BB7B4, and tested by func_800BB820. func_800BB8E8 must run before
 * func_800BBA84, which relies on the name buffer at +28008 and the saved word at +28000 that
 * func_800BB8E8 writes.
 */
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

#pragma warning disable CS0162 // unreachable code

namespace Recompiled {
    public static partial class MediEvil_game {

        /// <summary>func_800BB500 — @ .text 0x800BB500 (216 bytes, 54 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB500(CpuContext c, IMemory m) {
            // Blocks until word(+27888) + 2*word(+27892) + 4*word(+27896) + 8*word(+27900) is
            // nonzero. It then passes the four words at +27872..+27884 one by one to
            // func_800C1BC8, clears all four flag words, and returns the sum shifted right by one
            // in V0.
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            // The loop body writes none of the four words, so it ends only when a write made
            // elsewhere, such as by a handler run from Interrupts.Poll, gives a nonzero sum; the
            // sum wraps modulo 2^32, so large values can also total zero and keep it waiting.
            do {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 27892u);
                c.A0 = 2148466688u;
                c.A0 = a.ReadU32(c.A0 + 27888u);
                c.V1 = 2148466688u;
                c.V1 = a.ReadU32(c.V1 + 27896u);
                // With 0/1 flags the sum is a 4-bit mask: flags 1,0,1,0 give 1 + 0 + 4 + 0 = 5.
                c.V0 = c.V0 << 1;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.V1 << 2;
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 27900u);
                c.A0 = c.A0 + c.V1;
                c.V0 = c.V0 << 3;
                c.S0 = c.A0 + c.V0;
            } while (c.S0 == 0);
            // S0 holds the sum across the four calls because S registers are kept across calls;
            // each call takes its argument in A0.
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27872u);
            c.RA = 2148250972u;
            func_800C1BC8(c, m);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27876u);
            c.RA = 2148250988u;
            func_800C1BC8(c, m);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27880u);
            c.RA = 2148251004u;
            func_800C1BC8(c, m);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27884u);
            c.RA = 2148251020u;
            func_800C1BC8(c, m);
            c.At = 2148466688u;
            // Zeroes +27900, then copies it down through +27896, +27892 and +27888 by re-reading
            // each just-written word, so all four end as zero.
            a.WriteU32(c.At + 27900u, 0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27900u);
            c.At = 2148466688u;
            a.WriteU32(c.At + 27896u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27896u);
            c.At = 2148466688u;
            a.WriteU32(c.At + 27892u, c.V0);
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 + 27892u);
            // The arithmetic shift drops the first flag: a sum of 5 returns 2, and a sum of 1
            // returns 0 even though the wait ended.
            c.V0 = (uint)((int)c.S0 >> 1);
            c.At = 2148466688u;
            a.WriteU32(c.At + 27888u, c.V1);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>func_800BB5D8 — @ .text 0x800BB5D8 (216 bytes, 54 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB5D8(CpuContext c, IMemory m) {
            // Same wait, call and clear sequence as func_800BB500, but on the second flag set at
            // +27904..+27916 and the words at +27856..+27868; the two sets use separate words, so
            // waiting on one leaves the other untouched.
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            do {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 27908u);
                c.A0 = 2148466688u;
                c.A0 = a.ReadU32(c.A0 + 27904u);
                c.V1 = 2148466688u;
                c.V1 = a.ReadU32(c.V1 + 27912u);
                c.V0 = c.V0 << 1;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.V1 << 2;
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 + 27916u);
                c.A0 = c.A0 + c.V1;
                c.V0 = c.V0 << 3;
                c.S0 = c.A0 + c.V0;
            } while (c.S0 == 0);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27856u);
            c.RA = 2148251188u;
            func_800C1BC8(c, m);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27860u);
            c.RA = 2148251204u;
            func_800C1BC8(c, m);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27864u);
            c.RA = 2148251220u;
            func_800C1BC8(c, m);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27868u);
            c.RA = 2148251236u;
            func_800C1BC8(c, m);
            c.At = 2148466688u;
            // Clearing comes after all four calls, so a flag set while func_800C1BC8 runs is
            // zeroed here too.
            a.WriteU32(c.At + 27916u, 0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27916u);
            c.At = 2148466688u;
            a.WriteU32(c.At + 27912u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27912u);
            c.At = 2148466688u;
            a.WriteU32(c.At + 27908u, c.V0);
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 + 27908u);
            c.V0 = (uint)((int)c.S0 >> 1);
            c.At = 2148466688u;
            a.WriteU32(c.At + 27904u, c.V1);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>func_800BB6B0 — @ .text 0x800BB6B0 (60 bytes, 15 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB6B0(CpuContext c, IMemory m) {
            // Non-blocking read of the first flag set: returns the same weighted sum func_800BB500
            // waits on, unshifted, and clears nothing, so flags 1,1,0,0 give V0 = 3 where
            // func_800BB500 would return 1.
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27892u);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27888u);
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 + 27896u);
            c.V0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27900u);
            c.A0 = c.A0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.A0 + c.V0;
        }

        /// <summary>func_800BB6EC — @ .text 0x800BB6EC (60 bytes, 15 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB6EC(CpuContext c, IMemory m) {
            // Same as func_800BB6B0 for the second flag set at +27904..+27916, the words
            // func_800BB5D8 waits on.
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27908u);
            c.A0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 27904u);
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 + 27912u);
            c.V0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.V1 << 2;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 27916u);
            c.A0 = c.A0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V0 = c.A0 + c.V0;
        }

        /// <summary>func_800BB728 — @ .text 0x800BB728 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB728(CpuContext c, IMemory m) {
            // Sets the stack depth word at base − 13900 to all ones, which the signed tests in
            // func_800BB738, func_800BB7B4 and func_800BB820 read as −1, an empty stack.
            PSMemory a = (PSMemory)m;
            c.V0 = 4294967295u;
            c.At = 2148466688u;
            a.WriteU32(c.At - 13900u, c.V0);
        }

        /// <summary>func_800BB738 — @ .text 0x800BB738 (124 bytes, 31 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB738(CpuContext c, IMemory m) {
            // Pushes the handler address in A0 onto a stack of at most four entries indexed by the
            // depth word at base − 13900; entry i keeps its handler at +27984 + 4*i and a 16-byte
            // state block at +27920 + 16*i.
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 13900u);
            c.SP -= 24u;
            c.A2 = c.V0 + 1u;
            // Signed compare: from the empty value −1 the new index is 0, and an index of 4 or
            // more means the stack is full.
            c.V0 = ((int)c.A2 < 4) ? 1u : 0u;
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 16u, c.RA);
            } else {
                a.WriteU32(c.SP + 16u, c.RA);
                // When full, nothing is stored and the depth word keeps its value; func_800AFEC8
                // is called with a fixed address in A0 instead.
                c.A0 = 2148270080u;
                c.A0 += 31040u;
                c.RA = 2148251488u;
                func_800AFEC8(c, m);
                goto l9c;
            }
            c.A1 = 3u;
            // V1 = +27932 + 16*index, the last word of the new entry's state block; index 2 gives
            // +27964.
            c.V0 = c.A2 << 4;
            c.V1 = 2148466688u;
            c.V1 += 27932u;
            c.V1 = c.V0 + c.V1;
            c.V0 = c.A2 << 2;
            c.At = 2148466688u;
            // The depth is stored before the handler, so after the push the word at base − 13900
            // names the slot just filled.
            a.WriteU32(c.At - 13900u, c.A2);
            c.At = 2148466688u;
            c.At += c.V0;
            a.WriteU32(c.At + 27984u, c.A0);
            // Four stores walking down by 4 bytes (A1 counts 3, 2, 1, 0, then −1 ends it) zero the
            // whole block, e.g. +27952..+27964 for index 2.
            while (true) {
                Interrupts.Poll(c, m);
                a.WriteU32(c.V1, 0);
                c.A1 = c.A1 - 1u;
                if ((int)c.A1 < 0) break;
                c.V1 = c.V1 - 4u;
            }
            c.V1 = c.V1 - 4u;
l9c:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>func_800BB7B4 — @ .text 0x800BB7B4 (108 bytes, 27 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB7B4(CpuContext c, IMemory m) {
            // Runs the handler on top of the stack with A0 pointing at its state block, and pops
            // it when the handler returns nonzero in V0; a negative depth returns at once with
            // nothing called.
            PSMemory a = (PSMemory)m;
            c.V1 = 2148466688u;
            c.V1 = a.ReadU32(c.V1 - 13900u);
            c.SP -= 24u;
            if ((int)c.V1 < 0) {
                a.WriteU32(c.SP + 16u, c.RA);
            } else {
                a.WriteU32(c.SP + 16u, c.RA);
                // Index i selects handler +27984 + 4*i and state block +27920 + 16*i, the layout
                // func_800BB738 fills; i = 1 gives +27988 and +27936.
                c.V0 = c.V1 << 2;
                c.V1 = c.V1 << 4;
                c.A0 = 2148466688u;
                c.A0 += 27920u;
                c.At = 2148466688u;
                c.At += c.V0;
                c.V0 = a.ReadU32(c.At + 27984u);
                c.A0 = c.V1 + c.A0;
                c.RA = 2148251632u;
                // A zero result keeps the entry on the stack, so the same handler and block are
                // used on the next call.
                Dispatcher.Call(c, m, c.V0);
                if (c.V0 != 0u) {
                    // The depth is re-read after the call rather than reusing i, so if the handler
                    // pushed or popped entries itself, the decrement applies to the depth it left.
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 13900u);
                    c.V0 = c.V0 - 1u;
                    c.At = 2148466688u;
                    a.WriteU32(c.At - 13900u, c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>func_800BB820 — @ .text 0x800BB820 (24 bytes, 6 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB820(CpuContext c, IMemory m) {
            // Returns 1 when the depth word is negative (empty, e.g. −1 after func_800BB728) and 0
            // for depths 0 through 3, by keeping only its sign bit.
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 13900u);
            c.V0 = c.V0 >> 31;
        }

        /// <summary>func_800BB838 — @ .text 0x800BB838 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB838(CpuContext c, IMemory m) {
            // Transfers to the fixed entry at address 160 with selector 171 in T1; A0–A3 pass
            // through untouched and RA is not changed, so the callee returns straight to this
            // stub's caller with its own V0.
            c.T2 = 160u;
            c.T1 = 171u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB848 — @ .text 0x800BB848 (64 bytes, 16 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB848(CpuContext c, IMemory m) {
            // Keeps the caller's A0 in S0 so both calls get the same first argument: func_800BBBA8
            // first, then func_800BBBB8 with A1 = 63 and A2 = 0.
            PSMemory a = (PSMemory)m;
            c.SP -= 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.RA);
            c.S0 = c.A0;
            c.RA = 2148251740u;
            func_800BBBA8(c, m);
            c.A0 = c.S0;
            c.A1 = 63u;
            c.A2 = 0u;
            c.RA = 2148251756u;
            func_800BBBB8(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        /// <summary>func_800BB888 — @ .text 0x800BB888 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB888(CpuContext c, IMemory m) {
            // Same entry at 160 with selector 172.
            c.T2 = 160u;
            c.T1 = 172u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB898 — @ .text 0x800BB898 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB898(CpuContext c, IMemory m) {
            // Same pattern through the entry at address 176, selector 50; the stubs for 176 below
            // differ only in the value placed in T1.
            c.T2 = 176u;
            c.T1 = 50u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB8A8 — @ .text 0x800BB8A8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB8A8(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 54u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB8B8 — @ .text 0x800BB8B8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB8B8(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 51u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB8C8 — @ .text 0x800BB8C8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB8C8(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 52u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB8D8 — @ .text 0x800BB8D8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB8D8(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 53u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BB8E8 — @ .text 0x800BB8E8 (412 bytes, 103 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BB8E8(CpuContext c, IMemory m) {
            // Hooks a named table entry: copies the leading name of the string at A0 into a buffer
            // at +28008 and finds the first 80-byte entry whose name matches. It saves that
            // entry's word at offset 52 in +28000, replaces it with the address of func_800BBA84,
            // then calls func_800C1BD8 with the original A0 and A1. With no match it returns 0 and
            // calls nothing further.
            PSMemory a = (PSMemory)m;
            c.SP -= 40u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 28u, c.S3);
            c.S3 = c.A1;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // Bytes are copied while their signed value is at least 59 and copying stops before
            // the first smaller one, so digits, bytes of 128 and up and the zero terminator all
            // end the name; "ab1" yields "ab", and a first byte below 59 yields an empty name.
            c.V0 = (uint)(sbyte)a.ReadU8(c.S2);
            c.A0 = 2148466688u;
            c.A0 += 28008u;
            c.V0 = ((int)c.V0 < 59) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V1 = c.S2;
            } else {
                c.V1 = c.S2;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8(c.V1);
                    c.V1 = c.V1 + 1;
                    a.WriteU8(c.A0, (byte)c.V0);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.V1);
                    c.V0 = ((int)c.V0 < 59) ? 1u : 0u;
                    if (c.V0 != 0u) break;
                    c.A0 = c.A0 + 1u;
                }
                c.A0 = c.A0 + 1u;
            }
            // The buffer is zero-terminated whether or not any byte was copied.
            a.WriteU8(c.A0, 0);
            // The table starts at the word stored at address 336 and its byte size is at 340;
            // multiplying by 3435921408|52429 and shifting the high word right 6 gives size / 80,
            // and ×5 then ×16 turn the count back into bytes. For size 410 that is five entries
            // ending at start + 400.
            c.V1 = a.ReadU32(340u);
            c.V0 = 3435921408u;
            c.V0 = c.V0 | 52429u;
            ulong w0 = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)w0;
            c.HI = (uint)(w0 >> 32);
            c.S0 = a.ReadU32(336u);
            c.A2 = c.HI;
            c.V1 = c.A2 >> 6;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V1 = c.S0 + c.V0;
            c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
            // A table smaller than 80 bytes skips the scan and returns 0.
            if (c.V0 != 0) {
                c.S1 = c.V1;
loop0:
                Interrupts.Poll(c, m);
                // Entries whose first word is zero are skipped; otherwise that word and the buffer
                // go to func_800AFF08, and a zero result counts as a match.
                c.A0 = a.ReadU32(c.S0);
                if (c.A0 != 0u) {
                    c.A1 = 2148466688u;
                    c.A1 += 28008u;
                    c.RA = 2148252060u;
                    func_800AFF08(c, m);
                    if (c.V0 == 0u) {
                        // Only the first match is used; its offset-52 word is saved at +28000,
                        // where func_800BBA84 reads it.
                        c.V0 = a.ReadU32(c.S0 + 52u);
                        c.At = 2148466688u;
                        a.WriteU32(c.At + 28000u, c.V0);
                        c.V1 = 1u;
                        goto l1;
                    }
                }
                c.S0 = c.S0 + 80u;
                c.V0 = (uint)(c.S0 < c.S1 ? 1 : 0);
                if (c.V0 != 0) {
                    goto loop0;
                }
            }
            c.V1 = 0u;
l1:
            Interrupts.Poll(c, m);
            // V0 is 0 on both paths; the no-match path returns it as the result.
            if (c.V1 != 0u) {
                c.V0 = 0u;
                goto l2;
            }
            c.V0 = 0u;
            goto l3;
l2:
            c.V1 = a.ReadU32(340u);
            c.V0 = 3435921408u;
            c.V0 = c.V0 | 52429u;
            ulong w1 = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)w1;
            c.HI = (uint)(w1 >> 32);
            c.S0 = a.ReadU32(336u);
            c.A2 = c.HI;
            c.V1 = c.A2 >> 6;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V1 = c.S0 + c.V0;
            c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.S2;
                goto l4;
            }
            c.A0 = c.S2;
            c.S1 = c.V1;
loop1:
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.S0);
            if (c.A0 != 0u) {
                c.A1 = 2148466688u;
                c.A1 += 28008u;
                c.RA = 2148252228u;
                func_800AFF08(c, m);
                if (c.V0 == 0u) {
                    Interrupts.Poll(c, m);
                    // 2148270080 − 17788 equals 0x800BBA84, the address given for func_800BBA84.
                    // Running this twice for one name before func_800BBA84 runs would read that
                    // address back from offset 52 and save it at +28000 in place of the earlier
                    // word.
                    c.V0 = 2148270080u;
                    c.V0 = c.V0 - 17788u;
                    a.WriteU32(c.S0 + 52u, c.V0);
                    c.A0 = c.S2;
                    goto l4;
                }
            }
            c.S0 = c.S0 + 80u;
            c.V0 = (uint)(c.S0 < c.S1 ? 1 : 0);
            if (c.V0 != 0) {
                goto loop1;
            }
            // If the second scan finds nothing, func_800C1BD8 is still called.
            c.A0 = c.S2;
l4:
            c.A1 = c.S3;
            c.RA = 2148252264u;
            func_800C1BD8(c, m);
l3:
            c.RA = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 40u;
        }

        /// <summary>func_800BBA84 — @ .text 0x800BBA84 (260 bytes, 65 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBA84(CpuContext c, IMemory m) {
            // Reverses the hook set by func_800BB8E8 and forwards to the saved word. It sets the
            // word at A0 to 1 if that word is zero, then writes the value saved at +28000 back
            // into offset 52 of the entry named by the buffer at +28008. Finally it calls that
            // saved value with the caller's A0–A2 and returns its V0.
            PSMemory a = (PSMemory)m;
            c.SP -= 48u;
            a.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            a.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A1;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S5);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // A0 must point at a readable word; only a zero there is changed, to 1.
            c.V0 = a.ReadU32(c.S2);
            if (c.V0 != 0u) {
                c.S5 = c.A2;
            } else {
                c.S5 = c.A2;
                c.V0 = 1u;
                a.WriteU32(c.S2, c.V0);
            }
            // Same table bounds as func_800BB8E8: size/80 entries starting at the word stored at
            // 336.
            c.V1 = a.ReadU32(340u);
            c.V0 = 3435921408u;
            c.V0 = c.V0 | 52429u;
            ulong r0 = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)r0;
            c.HI = (uint)(r0 >> 32);
            c.S0 = a.ReadU32(336u);
            c.S3 = 2148466688u;
            // The saved value is read before the scan so it can be written back into the matching
            // entry.
            c.S3 = a.ReadU32(c.S3 + 28000u);
            c.A3 = c.HI;
            c.V1 = c.A3 >> 6;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V1 = c.S0 + c.V0;
            c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.S2;
                goto l1;
            }
            c.A0 = c.S2;
            c.S1 = c.V1;
loop3:
            Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.S0);
            if (c.A0 != 0u) {
                c.A1 = 2148466688u;
                c.A1 += 28008u;
                c.RA = 2148252452u;
                // Matching needs the buffer to still hold the name func_800BB8E8 copied; once
                // restored, offset 52 holds the saved word again instead of this function's
                // address.
                func_800AFF08(c, m);
                if (c.V0 == 0u) {
                    a.WriteU32(c.S0 + 52u, c.S3);
                    c.A0 = c.S2;
                    goto l1;
                }
            }
            c.S0 = c.S0 + 80u;
            c.V0 = (uint)(c.S0 < c.S1 ? 1 : 0);
            if (c.V0 != 0) {
                goto loop3;
            }
            // With no match the table is left as it is, but the forwarding call still happens.
            c.A0 = c.S2;
l1:
            c.A1 = c.S4;
            c.V0 = 2148466688u;
            // The target is re-read from +28000 rather than taken from S3; A1 and A2 come from S4
            // and S5, the caller's original values.
            c.V0 = a.ReadU32(c.V0 + 28000u);
            c.A2 = c.S5;
            c.RA = 2148252512u;
            Dispatcher.Call(c, m, c.V0);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP += 48u;
        }

        /// <summary>func_800BBB88 — @ .text 0x800BBB88 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBB88(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 67u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BBB98 — @ .text 0x800BBB98 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBB98(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 65u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BBBA8 — @ .text 0x800BBBA8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBBA8(CpuContext c, IMemory m) {
            // func_800BB848 calls this stub first, with its own A0 unchanged.
            c.T2 = 176u;
            c.T1 = 80u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BBBB8 — @ .text 0x800BBBB8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBBB8(CpuContext c, IMemory m) {
            // func_800BB848 calls this one second, with A1 = 63 and A2 = 0.
            c.T2 = 176u;
            c.T1 = 78u;
            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>func_800BBBC8 — @ .text 0x800BBBC8 (16 bytes, 4 instructions)</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BBBC8(CpuContext c, IMemory m) {
            c.T2 = 176u;
            c.T1 = 7u;
            Dispatcher.Call(c, m, c.T2);
        }
    }
}
