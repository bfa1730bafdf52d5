/*
 * Formats integers as text for a format-string walker that reads format bytes through S0 and takes
 * its arguments from a list whose cursor word sits at GP+2100. func_800A6FD0 maps the current
 * format byte through a 54-entry jump table to a handler. Each handler takes a value pointer and a
 * width from the argument list, loads the value with a given size and signedness, and passes it to
 * func_800A7124 with mode byte 48 or 108. func_800A7124 builds the text in a stack buffer, hands
 * the string start to func_800B9B94 together with the word at GP+2096, and then advances that word
 * by what func_800B33E0 returns. Each handler then steps S0 past the format byte and either
 * continues at func_800A6BC4 while the next byte is nonzero or unwinds the shared 32-byte frame.
 */
using System.Runtime;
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
        /// Converts one unsigned 32-bit argument with mode 48, which gives '0' padding across the
        /// full width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6EF8(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            // The argument cursor moves in two steps. With the cursor at X, the value pointer is
            // read from X+4 and the width from X+8. The store here leaves the cursor at X+4, and
            // the store after the call moves it to X+8, so each conversion uses up two words.
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = am.ReadU32(c.V0);
            c.A2 = 48u;
            // S0 moves past the format byte before the call. func_800A7124 saves and restores S0,
            // so the byte read afterwards is the next format byte.
            c.S0 = (uint)(c.S0 + 1);
            // RA holds the emulated return address, which func_800A7124 saves in its frame and
            // reloads before it returns.
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            // A0 is cleared and V0 becomes 1, since 0 < 5, on both paths. func_800A6BC4 receives
            // these as register state when the format string goes on.
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            // A zero byte ends the format string: RA, S1 and S0 are reloaded from the 32-byte
            // frame at SP and the frame is popped.
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Same flow as func_800A6EF8, with mode 48, but the value is 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6F1C(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            // ReadU16 zero-extends, so 0xFFFF is passed on as 65535 and prints without a sign.
            c.A0 = am.ReadU16(c.V0);
            c.A2 = 48u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Same flow as func_800A6EF8, with mode 48, for an unsigned byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6F40(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            // A zero-extended byte: 0xFF becomes 255.
            c.A0 = am.ReadU8(c.V0);
            c.A2 = 48u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Same as func_800A6EF8: a 32-bit value, mode 48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6F64(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = am.ReadU32(c.V0);
            c.A2 = 48u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Same flow with mode 48 for a signed 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6F88(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            // The cast through short sign-extends, so 0xFFFF becomes -1, and func_800A7124 prints
            // it with a minus sign.
            c.A0 = (uint)(short)am.ReadU16(c.V0);
            c.A2 = 48u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Same flow with mode 48 for a signed byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6FAC(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            // The cast through sbyte sign-extends: 0x80 becomes -128.
            c.A0 = (uint)(sbyte)am.ReadU8(c.V0);
            c.A2 = 48u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Dispatches on the current format byte at S0, either to the handler chosen by a jump
        /// table or to func_800A70F8, which skips the byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6FD0(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU8(c.S0);
            // Subtracting 66 and then comparing unsigned accepts only bytes 66 through 119. A byte
            // below 66 wraps to a huge value (65 gives 0xFFFFFFFF) and also fails the test.
            c.V1 = (uint)(c.V0 - 66);
            c.V0 = (uint)(c.V1 < 54 ? 1 : 0);
            if (c.V0 == 0)
            {
                // Bytes outside the range do not touch the argument cursor. They are only skipped
                // by func_800A70F8.
                c.V0 = 2148270080u;
                func_800A70F8(c, m);
                return;
            }

            // The table entry sits at the constant in V0 plus 28588 plus 4*(byte-66). For example,
            // byte 70 reads the word 16 bytes into the table.
            c.V0 = 2148270080u;
            c.V0 = (uint)(c.V0 + 28588);
            c.V1 = (uint)(c.V1 << 2);
            c.V1 = (uint)(c.V1 + (int)c.V0);
            c.V0 = am.ReadU32(c.V1);
            // The table word is a code address. Handlers known here are called directly, and any
            // other address goes through Dispatcher.Call.
            switch (c.V0)
            {
                case 0x800A7004u:
                    func_800A7004(c, m);
                    return;
                case 0x800A7028u:
                    func_800A7028(c, m);
                    return;
                case 0x800A704Cu:
                    func_800A704C(c, m);
                    return;
                case 0x800A7070u:
                    func_800A7070(c, m);
                    return;
                case 0x800A7094u:
                    func_800A7094(c, m);
                    return;
                case 0x800A70B8u:
                    func_800A70B8(c, m);
                    return;
                case 0x800A70F8u:
                    func_800A70F8(c, m);
                    return;
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }

        /// <summary>
        /// Converts a 32-bit argument with mode 108: space padding, and only the text from the
        /// first digit or minus sign is passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7004(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = am.ReadU32(c.V0);
            // 108 is not 48, so func_800A7124 fills with spaces and moves the start pointer past
            // the padding.
            c.A2 = 108u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Mode 108 conversion of a zero-extended 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7028(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = am.ReadU16(c.V0);
            c.A2 = 108u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Mode 108 conversion of a zero-extended byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A704C(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = am.ReadU8(c.V0);
            c.A2 = 108u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Mode 108 conversion of a 32-bit value, the same as func_800A7004.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7070(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = am.ReadU32(c.V0);
            c.A2 = 108u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Mode 108 conversion of a sign-extended 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7094(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = (uint)(short)am.ReadU16(c.V0);
            c.A2 = 108u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Mode 108 conversion of a sign-extended byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A70B8(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V1 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V1);
            c.V0 = am.ReadU32((uint)(c.V0 + 4));
            c.A1 = am.ReadU32((uint)(c.V1 + 4));
            c.A0 = (uint)(sbyte)am.ReadU8(c.V0);
            c.A2 = 108u;
            c.S0 = (uint)(c.S0 + 1);
            c.RA = 2148167904u;
            func_800A7124(c, m);
            c.V0 = am.ReadU32((uint)(c.GP + 2100));
            c.V0 = (uint)(c.V0 + 4);
            am.WriteU32((uint)(c.GP + 2100), c.V0);
            c.A0 = 0;
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Skips a format byte that has no handler. It advances S0 and then continues or unwinds as
        /// the handlers do, without reading arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A70F8(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            c.A0 = 0;
            c.S0 = (uint)(c.S0 + 1);
            c.V0 = am.ReadU8(c.S0);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
                func_800A6BC4(c, m);
                return;
            }

            c.V0 = (uint)(c.A0 < 5 ? 1 : 0);
            c.RA = am.ReadU32((uint)(c.SP + 24));
            c.S1 = am.ReadU32((uint)(c.SP + 20));
            c.S0 = am.ReadU32((uint)(c.SP + 16));
            c.SP = (uint)(c.SP + 32);
        }

        /// <summary>
        /// Writes the signed value in A0 as decimal text of width A1, clamped to 12, into a stack
        /// buffer. Mode A2 chooses the fill and where the string starts. The result is handed to
        /// func_800B9B94 and func_800B33E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7124(CpuContext c, IMemory m)
        {
            PSMemory am = (PSMemory)m;
            // The 40-byte frame holds the character buffer at bytes 16 to 27, with the terminating
            // zero at 16+width, saved S0 at 32 and RA at 36.
            c.SP = (uint)(c.SP - 40);
            c.A3 = c.A0;
            c.V1 = 12u;
            // The width is clamped with an unsigned compare: 5 stays 5, and 20 becomes 12.
            c.V0 = (uint)(c.A1 < 13 ? 1 : 0);
            // RA and S0 are saved because S0 is reused as the string start pointer. Both are
            // reloaded at the end.
            am.WriteU32((uint)(c.SP + 36), c.RA);
            if (c.V0 == 0)
            {
                am.WriteU32((uint)(c.SP + 32), c.S0);
            }
            else
            {
                am.WriteU32((uint)(c.SP + 32), c.S0);
                c.V1 = c.A1;
            }

            // A negative value is negated and T2 records the sign, so -42 becomes 42 with T2 = 1.
            if ((int)c.A3 >= 0)
            {
                c.A1 = c.V1;
                c.T2 = 0u;
            }
            else
            {
                c.A1 = c.V1;
                c.A3 = 0u - c.A3;
                c.T2 = 1u;
            }

            // Only a low byte of 48 selects '0' fill. Every other mode, including 108, fills with
            // spaces (32).
            c.V1 = c.A2 & 255;
            c.V0 = 48u;
            if (c.V1 != c.V0)
            {
                c.A0 = 32u;
            }
            else
            {
                c.A0 = 32u;
                c.A0 = c.V0;
            }

            // All 12 buffer bytes, from SP+27 down to SP+16, get the fill byte whatever the width
            // is.
            c.V1 = 11u;
            c.V0 = (uint)(c.SP + 27);
            while (true)
            {
                // Interrupts.Poll runs on every pass of both loops, before the store.
                Interrupts.Poll(c, m);
                am.WriteU8(c.V0, (byte)c.A0);
                c.V1 = (uint)(c.V1 - 1);
                if ((int)c.V1 < 0)
                {
                    break;
                }

                c.V0 = (uint)(c.V0 - 1);
            }

            c.V0 = (uint)(c.V0 - 1);
            c.V1 = (uint)(c.SP + 16);
            // The terminating zero goes right after the requested width, so before trimming the
            // string is exactly width characters long.
            c.V0 = (uint)(c.V1 + c.A1);
            am.WriteU8(c.V0, (byte)0);
            // A1 becomes the index of the last character. Digits are written from there down
            // toward index 0.
            c.A1 = (uint)(c.A1 - 1);
            c.T0 = c.V1;
            // Division by 10 is done with a multiply by the reciprocal 0x66666667: the high word
            // of the product, shifted right by 2 and minus the sign bit, is the quotient.
            c.T1 = 1717960704u;
            c.T1 = c.T1 | 26215u;
            ulong xt32 = (ulong)(long)(int)c.A3 * (ulong)(long)(int)c.T1;
            c.LO = (uint)xt32;
            c.HI = (uint)(xt32 >> 32);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(c.T0 + c.A1);
                c.A1 = (uint)(c.A1 - 1);
                c.V0 = (uint)((int)(c.A3) >> 31);
                c.T3 = c.HI;
                c.V1 = (uint)((int)c.T3 >> 2);
                c.V1 = (uint)(c.V1 - c.V0);
                // The remainder is value - q*10, where q*10 is computed as ((q<<2)+q)<<1. Adding
                // 48 makes it an ASCII digit. For 123, q is 12 and the digit written is '3'.
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 1);
                c.V0 = (uint)(c.A3 - c.V0);
                c.V0 = (uint)(c.V0 + 48);
                am.WriteU8(c.A0, (byte)c.V0);
                // The loop stops when the width is used up, so high-order digits are dropped:
                // 12345 in width 3 prints 345.
                if ((int)c.A1 < 0)
                {
                    break;
                }

                // The loop stops once the quotient reaches zero. A value of 0 still writes one
                // '0', because this test comes after the first digit. For 123 in width 5 with mode
                // 48, the result is '00123'.
                c.A3 = c.V1;
                if ((int)c.A3 <= 0)
                {
                    xt32 = (ulong)(long)(int)c.A3 * (ulong)(long)(int)c.T1;
                    c.LO = (uint)xt32;
                    c.HI = (uint)(xt32 >> 32);
                    break;
                }

                xt32 = (ulong)(long)(int)c.A3 * (ulong)(long)(int)c.T1;
                c.LO = (uint)xt32;
                c.HI = (uint)(xt32 >> 32);
            }

            // For a non-negative value, mode 108 starts at index A1+1, the first digit; other
            // modes start at the buffer start. For example, 42 in width 5 gives '   42', or '42'
            // with mode 108.
            if (c.T2 == 0)
            {
                c.S0 = c.T0;
                c.V1 = c.A2 & 255;
                c.V0 = 108u;
                if (c.V1 != c.V0)
                {
                    c.V0 = (uint)(c.A1 + 1);
                }
                else
                {
                    c.V0 = (uint)(c.A1 + 1);
                    c.S0 = (uint)(c.S0 + (int)c.V0);
                }
            }
            else
            {
                c.S0 = c.T0;
                // If there is room, the minus sign goes just before the digits, and mode 108
                // starts there: -12 in width 5 gives '  -12', or '-12' with mode 108.
                if ((int)c.A1 >= 0)
                {
                    c.A1 = (uint)(c.S0 + c.A1);
                    c.V0 = 45u;
                    am.WriteU8(c.A1, (byte)c.V0);
                    c.V1 = c.A2 & 255;
                    c.V0 = 108u;
                    if (c.V1 == c.V0)
                    {
                        c.S0 = c.A1;
                    }
                }
                else
                {
                    // If no room is left, the minus sign overwrites index 0, the highest digit
                    // kept: -123 in width 3 prints '-23'.
                    c.A1 = (uint)(c.S0 + c.A1);
                    c.V0 = 45u;
                    am.WriteU8((uint)(c.SP + 16), (byte)c.V0);
                }
            }

            // The word at GP+2096 and the string start S0 are passed to func_800B9B94.
            c.A0 = am.ReadU32((uint)(c.GP + 2096));
            c.A1 = c.S0;
            c.RA = 2148168260u;
            func_800B9B94(c, m);
            // func_800B33E0 gets the same string start, and its result in V0 is added to the word
            // at GP+2096.
            c.A0 = c.S0;
            c.RA = 2148168268u;
            func_800B33E0(c, m);
            c.V1 = am.ReadU32((uint)(c.GP + 2096));
            // RA and S0 are reloaded before the add, which only uses V0, so callers get their own
            // S0 back.
            c.RA = am.ReadU32((uint)(c.SP + 36));
            c.S0 = am.ReadU32((uint)(c.SP + 32));
            c.V1 = (uint)(c.V1 + (int)c.V0);
            am.WriteU32((uint)(c.GP + 2096), c.V1);
            c.SP = (uint)(c.SP + 40);
        }
    }
}
