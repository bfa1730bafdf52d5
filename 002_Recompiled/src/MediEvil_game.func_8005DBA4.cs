/*
 * Emits one group of table entries for the bit mask in A0 and advances three caller-owned cursors
 * passed by address: a byte list (A1), 24-byte records (A2) and text (A3). An entry joins the
 * group when every mask bit is set in its word, its paired halfword is non-negative, and a lookup
 * chain through its +5 byte gives a nonzero word. Each member adds one fixed byte and its index to
 * the text, and its index to the byte list. With at least one member it appends a string and a
 * 6-byte header, advances the cursors and returns 1; otherwise it returns 0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Recompiled;

namespace Recompiled {
public static partial class MediEvil_game {
    /// <summary>
    /// Function at RAM 0x8005dba4 (<i>according to the original code</i>) <para />
    /// This function is automatically generated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005DBA4(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // The frame is 64 bytes. A1 and A2 are spilled to the caller's argument slots at SP+68 and
        // SP+72 and are read back only at the end.
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 52u, c.S7);
        c.S7 = c.A0;
        a.WriteU32(c.SP + 56u, c.FP);
        c.FP = c.A3;
        c.V0 = 2148401152u;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.V0 - 24760u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 0u;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.S0;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.S0;
        a.WriteU32(c.SP + 60u, c.RA);
        a.WriteU32(c.SP + 48u, c.S6);
        a.WriteU32(c.SP + 44u, c.S5);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 68u, c.A1);
        a.WriteU32(c.SP + 72u, c.A2);
        c.S4 = a.ReadU32(c.A1);
        c.S5 = a.ReadU32(c.A2);
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.V0 = a.ReadU32(c.FP);
        c.S6 = c.V1 + 128u;
        c.V0 = c.V0 + 6u;
        // Writing starts 6 bytes past the caller's text position, and the header written at the
        // end fills exactly those 6 bytes.
        a.WriteU32(c.SP + 16u, c.V0);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = a.ReadU32(c.S1);
            // An entry matches only if all bits of the mask are set in its word, not just some of
            // them.
            c.V0 = c.V1 & c.S7;
            if (c.V0 != c.S7) {
                c.V0 = 4194304u;
            } else {
                c.V0 = 4194304u;
                c.V0 = c.V1 & c.V0;
                // A marked entry sets S3 to the current member count, which is its 0-based
                // position if it is then emitted, and loses the mark. When several entries are
                // marked, the last one wins.
                if (c.V0 == 0u) {
                    c.V0 = 4290707456u;
                } else {
                    c.V0 = 4290707456u;
                    c.S3 = c.S2;
                    c.V0 = c.V0 | 65535u;
                    c.V0 = c.V1 & c.V0;
                    a.WriteU32(c.S1, c.V0);
                }
                c.V0 = (uint)(short)a.ReadU16(c.S6);
                if ((int)c.V0 < 0) {
                    c.T0 = 2148401152u;
                    // A skipped entry while S3 still equals S2 moves the position back to the
                    // previous member; a mark seen at count 3 and then skipped leaves S3 = 2. At
                    // count 0 it stays 0.
                    if (c.S3 == c.S2 && (int)c.S3 > 0) {
                        c.S3 = c.S3 - 1u;
                    }
                } else {
                    c.T0 = 2148401152u;
                    // Byte +5 indexes a halfword table at 0x800E0000 - 23692, and that halfword
                    // indexes the word table at *(GP+1984). A zero word there skips the entry.
                    c.V0 = a.ReadU8(c.S1 + 5u);
                    c.T0 = c.T0 - 23692u;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.T0;
                    c.V0 = (uint)(short)a.ReadU16(c.V0);
                    c.V1 = a.ReadU32(c.GP + 1984u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = a.ReadU32(c.V0);
                    if (c.V0 == 0u) {
                        c.A0 = c.SP + 16u;
                        if (c.S3 == c.S2 && (int)c.S3 > 0) {
                            c.S3 = c.S3 - 1u;
                        }
                    } else {
                        c.A0 = c.SP + 16u;
                        c.A1 = c.S0;
                        c.A2 = 3u;
                        c.V0 = a.ReadU32(c.SP + 16u);
                        c.V1 = 118u;
                        // A member writes one fixed byte, bumps the member count S2, then passes
                        // the local cursor's address, its index S0 and 3 to func_8005C5D8.
                        a.WriteU8(c.V0, (byte)c.V1);
                        c.V0 = a.ReadU32(c.SP + 16u);
                        c.S2 = c.S2 + 1u;
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.SP + 16u, c.V0);
                        c.RA = 0x8005dca8;
                        func_8005C5D8(c, m);
                        // The entry index is also appended as a single byte to the byte list.
                        a.WriteU8(c.S4, (byte)c.S0);
                        c.S4 = c.S4 + 1u;
                    }
                }
            }
            c.S0 = c.S0 + 1u;
            c.S1 = c.S1 + 20u;
            // S0 runs from 0 to 42, while S1 moves by 20-byte entries and S6 by 4-byte halfword
            // slots in step.
            c.V0 = (uint)((int)c.S0 < 43 ? 1 : 0);
            if (c.V0 == 0u) break;
            c.S6 = c.S6 + 4u;
        }
        c.S6 = c.S6 + 4u;
        // With no members nothing has been written, and no cursor is stored back.
        if ((int)c.S2 <= 0) {
            c.V0 = 2148401152u;
            c.V0 = 0u;
        } else {
            c.V0 = 2148401152u;
            // Copies the zero-terminated string at 0x800E0000 - 23732 without its terminator; an
            // empty string copies nothing.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 - 23732u);
            if (c.V1 == 0u) {
                c.A1 = c.V0 - 23732u;
            } else {
                c.A1 = c.V0 - 23732u;
                c.A0 = c.SP + 16u;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A0);
                    c.V1 = a.ReadU8(c.A1);
                    c.A1 = c.A1 + 1u;
                    a.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = c.V0 + 1u;
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.A1);
                } while (c.V0 != 0u);
            }
            c.A0 = c.S5;
            c.A1 = 0u;
            c.A2 = 48u;
            c.RA = 0x8005dd30;
            // func_8002348C gets the record cursor, 0 and 48. The cursor then moves on by two
            // 24-byte records, and word +20 of the second record is set to 8.
            func_8002348C(c, m);
            c.S5 = c.S5 + 24u;
            c.V0 = 8u;
            a.WriteU32(c.S5 + 20u, c.V0);
            c.S5 = c.S5 + 24u;
            c.A0 = 1717960704u;
            // 0x66666667 is a reciprocal multiplier: HI shifted right by 2, minus the sign bit of
            // S3, gives S3/10 truncated toward zero.
            c.A0 = c.A0 | 26215u;
            c.A1 = a.ReadU32(c.FP);
            c.T0 = a.ReadU32(c.SP + 68u);
            c.V0 = 1u;
            // The byte-list cursor and the record cursor go back to the saved A1 and A2 targets,
            // and the text cursor goes to the end of the copied string.
            a.WriteU32(c.T0, c.S4);
            c.T0 = a.ReadU32(c.SP + 72u);
            {
                long b = (long)(int)c.S3 * (long)(int)c.A0;
                c.LO = (uint)b; c.HI = (uint)(b >> 32);
            }
            a.WriteU32(c.T0, c.S5);
            c.V1 = a.ReadU32(c.SP + 16u);
            c.A0 = 64u;
            a.WriteU32(c.FP, c.V1);
            // The header at the old text position is four fixed bytes followed by the tens and
            // ones digits of S3 as character codes (48 + digit).
            a.WriteU8(c.A1, (byte)c.A0);
            c.A1 = c.A1 + c.V0;
            c.V1 = 62u;
            a.WriteU8(c.A1, (byte)c.V1);
            c.A1 = c.A1 + c.V0;
            a.WriteU8(c.A1, (byte)c.A0);
            c.A1 = c.A1 + c.V0;
            c.V1 = 111u;
            a.WriteU8(c.A1, (byte)c.V1);
            c.A1 = c.A1 + c.V0;
            c.V1 = (uint)((int)c.S3 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 2);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 + 48u;
            a.WriteU8(c.A1, (byte)c.V1);
            // A0*5 shifted left by 1 is A0*10, so the last byte encodes S3 - 10*(S3/10); S3 = 27
            // gives bytes 50 and 55. S3 is at most 42, so both bytes are digits.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << ((int)c.V0 & 31);
            c.V1 = c.S3 - c.V1;
            c.V1 = c.V1 + 48u;
            a.WriteU8(c.A1 + 1u, (byte)c.V1);
        }
        c.RA = a.ReadU32(c.SP + 60u);
        c.FP = a.ReadU32(c.SP + 56u);
        c.S7 = a.ReadU32(c.SP + 52u);
        c.S6 = a.ReadU32(c.SP + 48u);
        c.S5 = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
    }
}
}
