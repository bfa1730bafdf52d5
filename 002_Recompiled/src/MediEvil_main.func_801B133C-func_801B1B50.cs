/*
 * Decodes a packed input buffer into an output area, writing from the end of the output back
 * toward its start, and holds two routines that prepare state around calls. func_801B133C and
 * ReadBits share all their state through CpuContext registers: A0 is an input cursor that moves
 * down, T3 is the bit buffer, T2 counts the bits left in it, T1 is the base of a byte lookup
 * table, V1 is the number of bits asked for, and V0 collects the result. func_801B1AC8 runs
 * func_801B1B50, then sets SR bit 30 and writes coprocessor control registers. func_801B1B50
 * overwrites six words behind a pointer it gets from the dispatcher, but only when six other words
 * there match a fixed block.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Gte;
using static ZalriVel.Runtime.Interrupts;

using PSMemory = ZalriVel.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class MediEvil_main
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801B133C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Nine callee-saved registers go into the 52-byte frame at offsets 16 to 48, because
        // ReadBits overwrites S0 to S2 and the decoder keeps constants in S3 to S5. They are
        // restored on both the match and the mismatch paths.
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
        // The first input word must equal the constant built in T5. Otherwise V0 stays 0 and
        // nothing is written; on success V0 ends as 1.
        c.T4 = a.ReadU32(c.A0);
        c.T5 = 808583168u;
        c.T5 = c.T5 | 20560u;
        c.V0 = 0;
        if (c.T4 == c.T5) {
            c.T0 = 2149318656u;
            c.T0 = c.T0 | 2712u;
            c.T4 = a.ReadU32(c.A0 + 4u);
            c.T1 = 2149318656u;
            // The second header word is stored at T0, and its four bytes later act as bit widths
            // chosen by a 2-bit code. T1 points at the byte table just after it, which ReadBits
            // uses when it refills.
            a.WriteU32(c.T0, c.T4);
            c.T1 = c.T1 | 2716u;
            // A0 moves to the last four bytes of the input (A2 is its length). Bytes 0 to 2 form a
            // big-endian 24-bit output size, so 01 02 00 gives 66048, and A3 starts at A1 plus
            // that size.
            c.A0 = c.A0 + c.A2;
            c.A0 = c.A0 - 4u;
            c.T5 = a.ReadU8(c.A0 + 1u);
            c.T4 = a.ReadU8(c.A0 + 2u);
            c.T6 = a.ReadU8(c.A0);
            c.T5 = c.T5 << 8;
            c.T6 = c.T6 << 16;
            c.T4 = c.T4 | c.T5;
            c.T4 = c.T4 | c.T6;
            c.T2 = 0;
            c.T3 = 0;
            c.S3 = 3u;
            c.S4 = 4u;
            c.S5 = 7u;
            c.S6 = 255u;
            // The trailing byte is a count of bits to skip first. Its value is thrown away,
            // because V0 is cleared before the next read.
            c.V1 = a.ReadU8(c.A0 + 3u);
            c.A3 = c.A1 + c.T4;
            c.V0 = 0;
            ReadBits(c, m, a);
            while (true) {
                Poll(c, m);
                c.V1 = 1u;
                c.V0 = 0;
                // V0 is cleared before every ReadBits because ReadBits shifts and ORs into it. A 0
                // flag bit starts a literal run; a 1 goes straight to a back-reference.
                ReadBits(c, m, a);
                c.T7 = 0;
                if (c.V0 == 0) {
                    // The run length is a sum of 2-bit values, read while each one equals 3. For
                    // example, 3 then 1 gives T7 = 4.
                    do {
                        Poll(c, m);
                        c.V1 = 2u;
                        c.V0 = 0;
                        ReadBits(c, m, a);
                        c.T7 = c.T7 + c.V0;
                    } while (c.V0 == c.S3);
                    // The loop breaks before storing the last byte, which the next write stores,
                    // so T7 + 1 bytes are emitted; T7 = 0 gives one byte.
                    while (true) {
                        Poll(c, m);
                        c.V1 = 8u;
                        c.V0 = 0;
                        ReadBits(c, m, a);
                        c.A3 = c.A3 - 1u;
                        c.T7 = c.T7 - 1u;
                        if ((int)c.T7 < 0) break;
                        a.WriteU8(c.A3, (byte)c.V0);
                    }
                    a.WriteU8(c.A3, (byte)c.V0);
                    // This is a signed compare: once A3 reaches A1 or goes below it, the output is
                    // complete.
                    c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                    if (c.At == 0) {
                        c.V1 = 2u;
                        break;
                    }
                }
                c.V1 = 2u;
                c.V0 = 0;
                ReadBits(c, m, a);
                // A 2-bit code V0 gives a copy count of V0 + 1 and selects a width byte from the
                // header table.
                c.T7 = c.V0 + 1u;
                c.T4 = c.T0 + c.V0;
                c.T9 = a.ReadU8(c.T4);
                // Code 3 reads one bit that picks either the table width or a fixed 7 bits. It
                // then extends the count with 3-bit values while each one equals 7.
                if (c.T7 == c.S4) {
                    c.V1 = 1u;
                    c.V0 = 0;
                    ReadBits(c, m, a);
                    c.V1 = c.V0 != 0 ? c.T9 : c.S5;
                    c.V0 = 0;
                    ReadBits(c, m, a);
                    c.T6 = c.V0;
                    do {
                        Poll(c, m);
                        c.V1 = 3u;
                        c.V0 = 0;
                        ReadBits(c, m, a);
                        c.T7 = c.T7 + c.V0;
                    } while (c.V0 == c.S5);
                } else {
                    c.V1 = c.T9;
                    c.V0 = 0;
                    ReadBits(c, m, a);
                    c.T6 = c.V0;
                }
                // Each byte is copied from T6 + 1 bytes above its destination, from output already
                // decoded. T7 + 1 bytes are copied, so code 0 (T7 = 1) copies 2 bytes and lowers
                // A3 by 2.
                while (true) {
                    Poll(c, m);
                    c.T4 = c.A3 + c.T6;
                    c.T5 = a.ReadU8(c.T4);
                    c.T7 = c.T7 - 1u;
                    a.WriteU8(c.A3 - 1u, (byte)c.T5);
                    if ((int)c.T7 < 0) break;
                    c.A3 = c.A3 - 1u;
                }
                c.A3 = c.A3 - 1u;
                c.At = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                if (c.At == 0) break;
            }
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
    /// Appends V1 bits, taken from the top of T3, to V0 and consumes them. V1 = 0 returns at once.
    /// </summary>
    private static void ReadBits(CpuContext c, IMemory m, PSMemory a) {
        while (true) {
            Poll(c, m);
            if (c.V1 == 0) return;
            // The compare is strict, so a request equal to the bits left takes the refill path.
            // After the first refill, T2 stays at least 1, which keeps the shift 32 - T2 below 32.
            c.At = (uint)((int)c.V1 < (int)c.T2 ? 1 : 0);
            c.S0 = 32u;
            if (c.At != 0) {
                c.V0 = c.V0 << (int)(c.V1 & 31);
                c.T2 = c.T2 - c.V1;
                c.S0 = c.S0 - c.V1;
                c.S2 = c.T3 >> (int)(c.S0 & 31);
                c.T3 = c.T3 << (int)(c.V1 & 31);
                c.V0 = c.V0 | c.S2;
                c.V1 = 0;
                continue;
            }
            // The refill takes the remaining T2 bits, then loads the four bytes below A0, each
            // mapped through table T1, with A0+0 going to bits 0-7 and A0+3 to bits 24-31. It sets
            // T2 to 32 and loops for the rest of V1.
            c.S0 = c.S0 - c.T2;
            c.A0 = c.A0 - 4u;
            c.V0 = c.T3 >> (int)(c.S0 & 31);
            c.S0 = a.ReadU8(c.A0);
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

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801B1AC8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.At = 2149384192u;
        // RA is kept in a fixed memory word rather than on the stack and restored after the call,
        // since the call sequence overwrites c.RA.
        a.WriteU32(c.At - 9608u, c.RA);
        c.RA = 2149259992u;
        func_801B1B50(c, m);
        c.RA = 2149384192u;
        c.RA = a.ReadU32(c.RA - 9608u);
        // Bit 30 of SR is set and the other bits are kept. Control registers 24 to 30 are then
        // written; 4294963102 is the 32-bit form of -4194.
        c.V0 = c.SR;
        c.V1 = 1073741824u;
        c.V0 = c.V0 | c.V1;
        c.SR = c.V0;
        c.T0 = 341u;
        WriteControl(29, c.T0);
        c.T0 = 256u;
        WriteControl(30, c.T0);
        c.T0 = 1000u;
        WriteControl(26, c.T0);
        c.T0 = 4294963102u;
        WriteControl(27, c.T0);
        c.T0 = 20971520u;
        WriteControl(28, c.T0);
        WriteControl(24, 0);
        WriteControl(25, 0);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801B1B50(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.At = 2149384192u;
        a.WriteU32(c.At + 3712u, c.RA);
        c.RA = 2149260128u;
        func_801B5C80(c, m);
        c.T1 = 86;
        c.T2 = 176u;
        c.RA = 2149260144u;
        // Adding 40 to the word at offset 24 of the returned V0 gives the target address, which is
        // saved in T7 for the copy.
        Dispatcher.Call(c, m, c.T2);
        c.V0 = a.ReadU32(c.V0 + 24u);
        c.V0 = c.V0 + 40u;
        c.T7 = c.V0;
        c.T2 = 2149253120u;
        c.T2 = c.T2 + 7164u;
        c.T1 = 2149253120u;
        c.T1 = c.T1 + 7188u;
        // Compares up to six words of the block at +7164 with the target and stops at the first
        // mismatch. V1 == T3 afterward only if all six matched.
        do {
            Poll(c, m);
            c.V1 = a.ReadU32(c.T2);
            c.T3 = a.ReadU32(c.V0);
            c.T2 = c.T2 + 4u;
            c.V0 = c.V0 + 4u;
        } while (c.V1 == c.T3 && c.T2 != c.T1);
        if (c.V1 == c.T3) {
            c.V0 = c.T7;
            c.T2 = 2149253120u;
            c.T2 = c.T2 + 7188u;
            c.T1 = 2149253120u;
            c.T1 = c.T1 + 7212u;
            // Copies the next six words, from +7188, over the target.
            do {
                Poll(c, m);
                c.V1 = a.ReadU32(c.T2);
                a.WriteU32(c.V0, c.V1);
                c.T2 = c.T2 + 4u;
                c.V0 = c.V0 + 4u;
            } while (c.T2 != c.T1);
        }
        c.RA = 2149260256u;
        func_801B5C10(c, m);
        c.RA = 2149260264u;
        func_801B5C90(c, m);
        c.RA = 2149384192u;
        c.RA = a.ReadU32(c.RA + 3712u);
        return;
    }
}
