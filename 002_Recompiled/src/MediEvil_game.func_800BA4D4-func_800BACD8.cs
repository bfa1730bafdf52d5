/*
 * Unpacks a compressed block. The block is read backwards from its end and written backwards into
 * a destination buffer by a bit reader that refills 32 bits at a time through a byte lookup table.
 * The other routines save registers into a block, forward calls through Bios.Break or
 * Dispatcher.Call, and run a short setup sequence. The decoder keeps all its state in CpuContext
 * registers, and ReadBits shares that state: A0 is the backward source cursor, T2 and T3 are the
 * bit count and bit buffer, T1 is the table base, V1 is the number of bits wanted and V0 is the
 * result. ReadBits therefore only works inside func_800BA4D4, after those registers are set.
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
        /// Takes A0 as the packed data, A1 as the destination start and A2 as the packed length. It
        /// returns V0 = 0 when the first word differs from the constant built in T5, and V0 = 1
        /// after decoding. Output is filled downwards from A1 plus a 24-bit size until the write
        /// cursor A3 is no longer above A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BA4D4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // S0-S7 and FP are saved in a 52-byte frame because ReadBits overwrites S0-S2 and the
            // decoder keeps constants in S3-S6. They are restored from the same slots before
            // returning.
            c.SP = c.SP - 52u;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 32u, c.S4);
            a.WriteU32(c.SP + 36u, c.S5);
            a.WriteU32(c.SP + 40u, c.S6);
            a.WriteU32(c.SP + 44u, c.S7);
            a.WriteU32(c.SP + 48u, c.FP);
            c.T4 = a.ReadU32(c.A0);
            c.T5 = 808583168u;
            c.T5 = c.T5 | 20560u;
            if (c.T4 != c.T5)
            {
                c.V0 = 0u;
            }
            else
            {
                c.T0 = 528482304u;
                c.T0 = c.T0 | 96u;
                // The second header word is copied to a fixed address, and its four bytes later
                // serve as the offset widths chosen by a 2-bit selector.
                c.T4 = a.ReadU32(c.A0 + 4u);
                // T1 is the base of a table indexed by byte, and ReadBits passes every fetched
                // source byte through it.
                c.T1 = 2148466688u;
                a.WriteU32(c.T0, c.T4);
                c.T1 = c.T1 | 16496u;
                // A0 now points at the last four bytes. The first three give the unpacked size,
                // big-endian: bytes 01 02 03 give T4 = 0x010203. The fourth byte is how many bits
                // the first ReadBits call skips.
                c.A0 = c.A0 + c.A2;
                c.A0 = c.A0 - 4u;
                c.T5 = a.ReadU8(c.A0 + 1u);
                c.T4 = a.ReadU8(c.A0 + 2u);
                c.T6 = a.ReadU8(c.A0 + 0u);
                c.T5 = c.T5 << 8;
                c.T6 = c.T6 << 16;
                c.T4 = c.T4 | c.T5;
                c.T4 = c.T4 | c.T6;
                // With an empty bit buffer (T2 = 0, T3 = 0), ReadBits refills on its first call.
                c.T2 = 0u;
                c.T3 = 0u;
                c.S3 = 3u;
                c.S4 = 4u;
                c.S5 = 7u;
                c.S6 = 255u;
                c.V1 = a.ReadU8(c.A0 + 3u);
                // A3 starts one past the end of the output and moves down.
                c.A3 = c.A1 + c.T4;
                c.V0 = 0u;
                ReadBits(c, m, a);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each token starts with one flag bit: 1 goes straight to a back-reference,
                    // and 0 first emits a run of literal bytes.
                    c.V1 = 1u;
                    c.V0 = 0u;
                    ReadBits(c, m, a);
                    if (c.V0 != 0u)
                    {
                        c.T7 = 0u;
                    }
                    else
                    {
                        c.T7 = 0u;
                        // The literal count is a sum of 2-bit values, and each value of 3 adds
                        // another value. For example, 3 then 1 gives T7 = 4.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = 2u;
                            c.V0 = 0u;
                            ReadBits(c, m, a);
                            c.T7 = c.T7 + c.V0;
                            if (c.V0 != c.S3) break;
                            c.V1 = 8u;
                        }
                        // This stores T7 + 1 bytes of 8 bits each, because the byte read when T7
                        // goes negative is stored after the loop. So T7 = 1 stores two bytes.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = 8u;
                            c.V0 = 0u;
                            ReadBits(c, m, a);
                            c.A3 = c.A3 - 1u;
                            c.T7 = c.T7 - 1u;
                            if ((int)c.T7 < 0) break;
                            a.WriteU8(c.A3 + 0u, (byte)c.V0);
                        }
                        a.WriteU8(c.A3 + 0u, (byte)c.V0);
                        // If the output is full after the literals, decoding ends without a
                        // back-reference.
                        c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                        if (c.At == 0u)
                        {
                            c.V1 = 2u;
                            break;
                        }
                    }
                    // A 2-bit selector s gives the length T7 = s + 1 and picks the offset width T9
                    // from byte s of the copied header word.
                    c.V1 = 2u;
                    c.V0 = 0u;
                    ReadBits(c, m, a);
                    c.T7 = c.V0 + 1u;
                    c.T4 = c.T0 + c.V0;
                    c.T9 = a.ReadU8(c.T4 + 0u);
                    if (c.T7 != c.S4)
                    {
                        c.V1 = c.T9;
                        c.V0 = 0u;
                        ReadBits(c, m, a);
                        c.T6 = c.V0;
                    }
                    else
                    {
                        // For selector 3, one more bit chooses the table width (1) or a fixed
                        // 7-bit offset (0). The length is then extended by 3-bit values,
                        // continuing while a value is 7.
                        c.V1 = 1u;
                        c.V0 = 0u;
                        ReadBits(c, m, a);
                        if (c.V0 != 0u)
                        {
                            c.V1 = c.T9;
                        }
                        else
                        {
                            c.V1 = c.S5;
                        }
                        c.V0 = 0u;
                        ReadBits(c, m, a);
                        c.T6 = c.V0;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = 3u;
                            c.V0 = 0u;
                            ReadBits(c, m, a);
                            c.T7 = c.T7 + c.V0;
                        }
                        while (c.V0 == c.S5);
                    }
                    // This copies T7 + 1 bytes downward, each taken from T6 + 1 bytes above the
                    // byte being written, so overlapping copies repeat recent output. Selector 0
                    // copies two bytes.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.T4 = c.A3 + c.T6;
                        c.T5 = a.ReadU8(c.T4 + 0u);
                        c.T7 = c.T7 - 1u;
                        a.WriteU8(c.A3 - 1u, (byte)c.T5);
                        if ((int)c.T7 < 0) break;
                        c.A3 = c.A3 - 1u;
                    }
                    c.A3 = c.A3 - 1u;
                    // Decoding continues while A3 is still above A1 in a signed compare.
                    c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.At == 0u) break;
                    c.V0 = 1u;
                }
                // 1 signals that the output was filled.
                c.V0 = 1u;
            }
            c.S0 = a.ReadU32(c.SP + 16u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S7 = a.ReadU32(c.SP + 44u);
            c.FP = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 52u;
            return;
        }

        /// <summary>
        /// Reads V1 bits, most significant first, into V0 (callers clear V0 first) and leaves V1 =
        /// 0. A request below T2 shifts the bits off the top of T3. Otherwise, including a request
        /// equal to T2, it takes the T2 remaining bits and moves A0 back four bytes. It then
        /// rebuilds T3 little-endian from those four bytes, each mapped through the table at T1,
        /// sets T2 = 32 and loops for the rest. For example, T2 = 5 and V1 = 8 takes 5 bits,
        /// refills, then takes 3 more, leaving T2 = 29.
        /// </summary>
        private static void ReadBits(CpuContext c, IMemory m, PSMemory a)
        {
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.V1 == 0u) return;
                c.At = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
                c.S0 = 32u;
                if (c.At != 0u)
                {
                    c.V0 = c.V0 << ((int)c.V1 & 31);
                    c.T2 = c.T2 - c.V1;
                    c.S0 = c.S0 - c.V1;
                    c.S2 = c.T3 >> ((int)c.S0 & 31);
                    c.T3 = c.T3 << ((int)c.V1 & 31);
                    c.V0 = c.V0 | c.S2;
                    c.V1 = 0u;
                    continue;
                }
                // With T2 = 0 the shift count 32 masks to 0. That happens only while T3 is still
                // zero, so V0 stays 0.
                c.S0 = c.S0 - c.T2;
                c.A0 = c.A0 - 4u;
                c.V0 = c.T3 >> ((int)c.S0 & 31);
                c.S0 = a.ReadU8(c.A0 + 0u);
                c.V1 = c.V1 - c.T2;
                c.S1 = c.T1 + c.S0;
                c.S2 = a.ReadU8(c.S1);
                c.S0 = a.ReadU8(c.A0 + 1u);
                c.T3 = c.S2;
                c.S1 = c.T1 + c.S0;
                c.S2 = a.ReadU8(c.S1);
                c.S0 = a.ReadU8(c.A0 + 2u);
                c.S2 = c.S2 << 8;
                c.S1 = c.T1 + c.S0;
                c.T3 = c.T3 | c.S2;
                c.S2 = a.ReadU8(c.S1);
                c.S0 = a.ReadU8(c.A0 + 3u);
                c.S2 = c.S2 << 16;
                c.S1 = c.T1 + c.S0;
                c.T3 = c.T3 | c.S2;
                c.S2 = a.ReadU8(c.S1);
                c.T2 = 32u;
                c.S2 = c.S2 << 24;
                c.T3 = c.T3 | c.S2;
            }
        }

        /// <summary>
        /// Moves A0-A2 up one argument slot to A1-A3, then calls Bios.Break. If V0 is 0 afterwards,
        /// V1 is returned. Any other V0 returns 0xFFFFFFFF (-1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAC58(CpuContext c, IMemory m)
        {
            c.A3 = c.A2;
            c.A2 = c.A1;
            c.A1 = c.A0;
            Bios.Break(c, m);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1;
                return;
            }
            c.V0 = c.V1;
            c.V0 = 4294967295u;
        }

        /// <summary>
        /// Sets T1 = 68 and passes T2 = 160 to Dispatcher.Call. T1 is not an argument of the call
        /// and stays set in the shared context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAC7C(CpuContext c, IMemory m)
        {
            c.T2 = 160u;
            c.T1 = 68u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Stores RA, SP, FP, S0-S7 and GP into twelve consecutive words at A0 (RA at 0, SP at 4,
        /// FP at 8, S0-S7 at 12-40, GP at 44) and returns 0. The block at A0 must hold 48 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BAC8C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.A0 + 0u, c.RA);
            a.WriteU32(c.A0 + 44u, c.GP);
            a.WriteU32(c.A0 + 4u, c.SP);
            a.WriteU32(c.A0 + 8u, c.FP);
            a.WriteU32(c.A0 + 12u, c.S0);
            a.WriteU32(c.A0 + 16u, c.S1);
            a.WriteU32(c.A0 + 20u, c.S2);
            a.WriteU32(c.A0 + 24u, c.S3);
            a.WriteU32(c.A0 + 28u, c.S4);
            a.WriteU32(c.A0 + 32u, c.S5);
            a.WriteU32(c.A0 + 36u, c.S6);
            a.WriteU32(c.A0 + 40u, c.S7);
            c.V0 = 0u;
        }

        /// <summary>
        /// Follows the same pattern as func_800BAC7C, with T1 = 25 and T2 = 176.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BACC8(CpuContext c, IMemory m)
        {
            c.T2 = 176u;
            c.T1 = 25u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Calls func_800BAF50 with a fixed address and 8, then clears the word pointed to by a
        /// global pointer. It then calls func_800A9220 with 3 and a fixed address. It returns a
        /// fixed address in V0, replacing whatever func_800A9220 left there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BACD8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 24-byte frame saves only RA, because the two calls overwrite it.
            c.SP = c.SP - 24u;
            c.A0 = 2148466688u;
            c.A0 = c.A0 - 13944u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = 8u;
            // RA holds the return point after each call site while the callee runs.
            c.RA = 2148248816u;
            func_800BAF50(c, m);
            c.A0 = 3u;
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 13948u);
            c.A1 = 2148270080u;
            c.A1 = c.A1 - 21212u;
            // Zero is stored through the pointer loaded from the global, not into the global
            // itself.
            a.WriteU32(c.V0, 0u);
            c.RA = 2148248844u;
            func_800A9220(c, m);
            c.V0 = 2148270080u;
            c.V0 = c.V0 - 20828u;
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
