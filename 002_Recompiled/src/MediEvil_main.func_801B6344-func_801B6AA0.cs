/*
 * Formats and writes console text through a 32-byte output buffer, plus several small helpers.
 * func_801B6344 renders one hexadecimal conversion and emits every character through
 * func_801B6730, then continues at func_801B6020. That formatter's state lives in registers and
 * stack slots: flags in S3, argument pointer in S1, format pointer in S7, and the character count
 * at SP+0x38. func_801B6600 ends such a run by flushing and returning the count. func_801B6730
 * keeps a column counter and a fill count in fixed globals and hands full buffers to
 * func_801B6990, which func_801B682C also uses to drain what is left. The rest do table-driven
 * case shifts, a bounded byte search, string output, register save and restore, and a routine that
 * runs setup calls and zeroes a block of globals.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static unsafe partial class MediEvil_main {[MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6344(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Digit lookup table; its address is parked at SP+0x48 and read back on every pass of the
        // digit loop.
        c.A3 = 0x801C0000;
        c.A3 = c.A3 + 0x264;
        mem.WriteU32(c.SP + 0x48, c.A3);
        c.V0 = c.S3 & 0x1;
        // A sign-extended halfword is read only when flag 0x1 is clear and 0x4 is set; every other
        // flag mix reads a full 32-bit word. Either way the value comes from where S1 pointed
        // before its 4-byte advance, so each argument takes 4 bytes.
        bool halfword = c.V0 == 0 && (c.S3 & 0x4) != 0;
        c.V0 = c.S3 & 0x4;
        // Base 16; A1 is not changed before the digit loop, so every remainder is in 0..15.
        c.A1 = 0x10;
        c.S1 = c.S1 + 4;
        if (halfword) {
            c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
        } else {
            c.V1 = mem.ReadU32(c.S1 - 4);
        }
        c.V0 = c.S3 & 0x8;
        // FP holds a sign character to emit; it is zero here, so no sign is printed and none is
        // counted in the length.
        c.FP = 0;
        // Flag 0x8 with a nonzero value sets flag 0x40, which asks for a two-character prefix; a
        // zero value never gets one.
        if (c.V0 != 0 && c.V1 != 0) {
            c.S3 = c.S3 | 0x40;
        }
        // SP+0x3C holds the precision; a non-negative precision clears flag 0x20, so zero fill is
        // dropped when a precision is given.
        mem.WriteU32(c.SP + 0x3C, c.S4);
        if ((int)c.S4 >= 0) {
            c.V0 = 0xFFFFFFDF;
            c.S3 = c.S3 & c.V0;
        }
        // Digits are written backwards into the bytes just below SP+0x38, so S2 ends at the most
        // significant digit.
        c.S2 = c.SP + 0x38;
        // A zero value with precision exactly 0 produces no digits; a zero value with any other
        // precision, negative included, still produces one.
        bool emitDigits = c.V1 != 0;
        if (!emitDigits) {
            c.A3 = mem.ReadU32(c.SP + 0x3C);
            emitDigits = c.A3 != 0;
        }
        if (emitDigits) {
            do {
                Interrupts.Poll(c, m);
                if (c.A1 != 0) {
                    // Example: 0x2A gives remainder 10, whose table byte lands at SP+0x37;
                    // quotient 2 then gives remainder 2 at SP+0x36, and the loop ends when the
                    // quotient reaches 0.
                    c.LO = c.V1 / c.A1;
                    c.HI = c.V1 % c.A1;
                }
                if (c.A1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.V0 = c.HI;
                c.A3 = mem.ReadU32(c.SP + 0x48);
                c.V0 = c.A3 + c.V0;
                c.A0 = mem.ReadU8(c.V0);
                c.S2 = c.S2 - 1;
                mem.WriteU8(c.S2, (byte)c.A0);
            } while (c.V1 != 0);
            c.A3 = 0x801C0000;
            c.A3 = c.A3 + 0x248;
            c.V0 = c.S3 & 0x8;
            mem.WriteU32(c.SP + 0x48, c.A3);
            // The extra leading '0' applies only when flag 0x8 is set, the base is 8 and the top
            // digit is not already '0'.
            if (c.V0 != 0) {
                c.V0 = 0x8;
                if (c.A1 == c.V0) {
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = 0x30;
                    if (c.V0 != c.V1) {
                        c.S2 = c.S2 - 1;
                        mem.WriteU8(c.S2, (byte)c.V1);
                    }
                }
            }
        }
        // S6 is the digit count, the distance from S2 up to SP+0x38; it is 2 for 0x2A.
        c.V0 = c.SP - c.S2;
        c.S6 = c.V0 + 0x38;
        // S4 is the body length: digits plus the SP+0x40 trailing-zero count, plus 1 for a sign
        // and 2 for a prefix.
        c.A3 = mem.ReadU32(c.SP + 0x40);
        c.S4 = c.S6 + c.A3;
        if (c.FP != 0) {
            c.S4 = c.S4 + 1;
        }
        c.V0 = c.S3 & 0x40;
        if (c.V0 != 0) {
            c.S4 = c.S4 + 2;
        }
        // S5 becomes the larger of precision and body length, compared as signed values; padding
        // is measured from it against the width at SP+0x44.
        c.S5 = mem.ReadU32(c.SP + 0x3C);
        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
        if (c.V0 != 0) {
            c.S5 = c.S4;
        }
        // Leading spaces apply only when neither flag 0x10 nor 0x20 is set, and a zero width skips
        // them. Example: width 5 with S5 of 2 emits three spaces.
        c.V0 = c.S3 & 0x30;
        c.A0 = c.FP;
        if (c.V0 == 0) {
            c.A3 = mem.ReadU32(c.SP + 0x44);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.A3 != 0) {
                c.S0 = c.S5;
                if (c.V0 != 0) {
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 0x20;
                        c.RA = 0x801B649C;
                        func_801B6730(c, m);
                        c.A3 = mem.ReadU32(c.SP + 0x44);
                        c.S0 = c.S0 + 1;
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                    } while (c.V0 != 0);
                    c.A0 = c.FP;
                }
            }
        }
        c.V0 = c.S3 & 0x40;
        // A0 still holds FP here, so a sign is emitted only when FP is nonzero.
        if (c.A0 != 0) {
            c.RA = 0x801B64C0;
            func_801B6730(c, m);
            c.V0 = c.S3 & 0x40;
        }
        c.V1 = c.S3 & 0x30;
        // The prefix follows the sign: '0', then the sign-extended format character at S7.
        if (c.V0 != 0) {
            c.A0 = 0x30;
            c.RA = 0x801B64D4;
            func_801B6730(c, m);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
            c.RA = 0x801B64E0;
            func_801B6730(c, m);
            c.V1 = c.S3 & 0x30;
        }
        c.V0 = 0x20;
        // Zero fill happens only when 0x20 is set without 0x10; it pads with '0' from S5 up to the
        // width, after the sign and prefix.
        if (c.V1 == c.V0) {
            c.A3 = mem.ReadU32(c.SP + 0x44);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            c.S0 = c.S5;
            if (c.V0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x30;
                    c.RA = 0x801B650C;
                    func_801B6730(c, m);
                    c.A3 = mem.ReadU32(c.SP + 0x44);
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // Precision zeros run from the body length up to the precision, so precision 4 with two
        // digits and no sign or prefix adds two zeros.
        c.A3 = mem.ReadU32(c.SP + 0x3C);
        c.S0 = c.S4;
        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 0x30;
                c.RA = 0x801B653C;
                func_801B6730(c, m);
                c.A3 = mem.ReadU32(c.SP + 0x3C);
                c.S0 = c.S0 + 1;
                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
            } while (c.V0 != 0);
        }
        // Copies the S6 digits forward from the most significant one, with S0 counting from S6-1
        // down to -1.
        c.S0 = c.S6 - 1;
        if ((int)c.S0 >= 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)mem.ReadU8(c.S2);
                c.S2 = c.S2 + 1;
                c.S0 = c.S0 - 1;
                c.RA = 0x801B656C;
                func_801B6730(c, m);
            } while ((int)c.S0 >= 0);
        }
        // Emits SP+0x40 trailing zeros by decrementing the slot in place; when it started at zero
        // or more, it ends at -1.
        while (true) {
            c.A3 = mem.ReadU32(c.SP + 0x40);
            c.A3 = c.A3 - 1;
            mem.WriteU32(c.SP + 0x40, c.A3);
            if ((int)c.A3 < 0) {
                break;
            }
            Interrupts.Poll(c, m);
            c.A0 = 0x30;
            c.RA = 0x801B6584;
            func_801B6730(c, m);
        }
        // Flag 0x10 pads with trailing spaces from S5 up to the width instead.
        c.V0 = c.S3 & 0x10;
        if (c.V0 != 0) {
            c.A3 = mem.ReadU32(c.SP + 0x44);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            c.S0 = c.S5;
            if (c.V0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x20;
                    c.RA = 0x801B65C0;
                    func_801B6730(c, m);
                    c.A3 = mem.ReadU32(c.SP + 0x44);
                    c.S0 = c.S0 + 1;
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // The running count at SP+0x38 grows by the larger of width and S5. The digit bytes sit
        // below this word, so they never overlap it.
        c.V1 = mem.ReadU32(c.SP + 0x44);
        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.S5;
        }
        c.A3 = mem.ReadU32(c.SP + 0x38);
        c.A3 = c.A3 + c.V1;
        mem.WriteU32(c.SP + 0x38, c.A3);
        // Steps past the conversion character and continues at func_801B6020 instead of returning.
        c.S7 = c.S7 + 1;
        func_801B6020(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6600(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Drains the output buffer before the count is read, so every buffered character reaches
        // func_801B6990 first.
        c.RA = 0x801B6608;
        func_801B682C(c, m);
        // Returns the count from SP+0x38 in V0, then reloads RA, FP and S0..S7 from SP+0x50..0x74
        // and drops a 0x78-byte frame, so it only fits a frame with that layout.
        c.V0 = mem.ReadU32(c.SP + 0x38);
        c.RA = mem.ReadU32(c.SP + 0x74);
        c.FP = mem.ReadU32(c.SP + 0x70);
        c.S7 = mem.ReadU32(c.SP + 0x6C);
        c.S6 = mem.ReadU32(c.SP + 0x68);
        c.S5 = mem.ReadU32(c.SP + 0x64);
        c.S4 = mem.ReadU32(c.SP + 0x60);
        c.S3 = mem.ReadU32(c.SP + 0x5C);
        c.S2 = mem.ReadU32(c.SP + 0x58);
        c.S1 = mem.ReadU32(c.SP + 0x54);
        c.S0 = mem.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x78;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6614(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Emits the byte at S7 as a literal character and counts it at SP+0x38, then steps past it
        // and resumes at func_801B6020.
        c.A3 = mem.ReadU32(c.SP + 0x38);
        c.A0 = (uint)(sbyte)mem.ReadU8(c.S7);
        c.A3 = c.A3 + 1;
        mem.WriteU32(c.SP + 0x38, c.A3);
        c.RA = 0x801B662C;
        func_801B6730(c, m);
        c.S7 = c.S7 + 1;
        func_801B6020(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6624(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Emits whatever is already in A0 without touching the count at SP+0x38, then advances S7
        // and resumes at func_801B6020.
        c.RA = 0x801B662C;
        func_801B6730(c, m);
        c.S7 = c.S7 + 1;
        func_801B6020(c, m);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6670(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = c.A0;
        // Looks up the low byte in the class table at 0x801D0000-0x121B. If bit 0x2 of the entry
        // is set, the character is lowered by 0x20, so 0x61 becomes 0x41; otherwise it passes
        // through.
        c.V0 = c.V1 & 0xFF;
        c.At = 0x801D0000;
        c.At = c.At + c.V0;
        c.V0 = mem.ReadU8(c.At - 0x121B);
        c.V0 = c.V0 & 0x2;
        if (c.V0 != 0) {
            c.V1 = c.A0 - 0x20;
        }
        // The result is sign-extended from 8 bits, so bytes 0x80 and above come back negative.
        c.V0 = c.V1 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B66A4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = c.A0;
        // Mirror of func_801B6670: bit 0x1 of the same table entry raises the character by 0x20,
        // e.g. 0x41 to 0x61, with the same sign extension.
        c.V0 = c.V1 & 0xFF;
        c.At = 0x801D0000;
        c.At = c.At + c.V0;
        c.V0 = mem.ReadU8(c.At - 0x121B);
        c.V0 = c.V0 & 0x1;
        if (c.V0 != 0) {
            c.V1 = c.A0 + 0x20;
        }
        c.V0 = c.V1 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B66E0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Searches A2 bytes from A0 for the low byte of A1 and returns the first match's address
        // in V0, or 0. A null pointer or a count of zero or less returns 0 without reading.
        if (c.A0 == 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        if ((int)c.A2 <= 0) {
            return;
        }
        // A2 now holds the count minus one and the loop stops once it goes negative, so a count of
        // 3 checks exactly three bytes.
        c.A2 = c.A2 - 1;
        if ((int)c.A2 < 0) {
            c.V0 = 0;
            return;
        }
        c.V0 = 0;
        c.A1 = c.A1 & 0xFF;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8(c.A0);
            if (c.V0 == c.A1) {
                c.A0 = c.A0 + 1;
                Interrupts.Poll(c, m);
                // A0 was already advanced past the match, so subtracting 1 gives the matching
                // byte's address.
                c.V0 = c.A0 - 1;
                return;
            }
            c.A0 = c.A0 + 1;
            c.A2 = c.A2 - 1;
            if ((int)c.A2 < 0) {
                break;
            }
            c.V0 = 0;
        }
        c.V0 = 0;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6730(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Buffers one character from A0. It keeps a column counter at 0x801D0000-0x118C and a fill
        // count at -0x1188 for the 32-byte buffer at 0x801D27E0; S0 keeps the original byte across
        // recursive calls.
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A0 << 24;
        c.A0 = (uint)((int)c.A0 >> 24);
        c.V0 = 0x9;
        mem.WriteU32(c.SP + 0x14, c.RA);
        // A tab is expanded into spaces and never stored itself. The loop runs at least once and
        // stops when the counter's low three bits are zero, so if each space advances the counter,
        // column 5 gets three spaces and column 8 gets eight.
        if (c.A0 == c.V0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 0x20;
                c.RA = 0x801B6778;
                func_801B6730(c, m);
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 0x118C);
                c.V0 = c.V0 & 0x7;
            } while (c.V0 != 0);
        } else {
            c.V0 = 0xA;
            bool newline = c.A0 == c.V0;
            c.V0 = c.S0 & 0xFF;
            // A newline first writes a carriage return through a recursive call and then zeroes
            // the column; the newline byte itself is buffered below.
            if (newline) {
                c.A0 = 0xD;
                c.RA = 0x801B6764;
                func_801B6730(c, m);
                c.At = 0x801D0000;
                mem.WriteU32(c.At - 0x118C, 0);
            } else {
                c.At = 0x801D0000;
                c.At = c.At + c.V0;
                c.V0 = (uint)(sbyte)mem.ReadU8(c.At - 0x121B);
                c.V0 = c.V0 & 0x97;
                // Only characters whose class entry has any of bits 0x97 set advance the column.
                if (c.V0 != 0) {
                    c.V0 = 0x801D0000;
                    c.V0 = mem.ReadU32(c.V0 - 0x118C);
                    c.V0 = c.V0 + 0x1;
                    c.At = 0x801D0000;
                    mem.WriteU32(c.At - 0x118C, c.V0);
                }
            }
            c.A2 = 0x801D0000;
            c.A2 = mem.ReadU32(c.A2 - 0x1188);
            c.V0 = (uint)((int)c.A2 < 0x20 ? 1 : 0);
            // When the count is 32 or more, the buffer goes to func_801B6990 with A0 = 1, A1 =
            // buffer, A2 = count, and the count is reset, so the store below stays within the 32
            // bytes.
            if (c.V0 == 0) {
                c.A1 = 0x801D0000;
                c.A1 = c.A1 + 0x27E0;
                c.A0 = 0x1;
                c.RA = 0x801B67F4;
                func_801B6990(c, m);
                c.At = 0x801D0000;
                mem.WriteU32(c.At - 0x1188, 0);
            }
            c.V1 = 0x801D0000;
            c.V1 = c.V1 - 0x1188;
            c.V0 = mem.ReadU32(c.V1);
            c.At = 0x801D0000;
            c.At = c.At + c.V0;
            mem.WriteU8(c.At + 0x27E0, (byte)c.S0);
            c.V0 = c.V0 + 0x1;
            mem.WriteU32(c.V1, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B682C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A2 = 0x801D0000;
        c.A2 = mem.ReadU32(c.A2 - 0x1188);
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        // Flushes only a non-empty buffer, using the same A0 = 1 call as func_801B6730, and then
        // resets the count.
        if ((int)c.A2 > 0) {
            c.A1 = 0x801D0000;
            c.A1 = c.A1 + 0x27E0;
            c.A0 = 0x1;
            c.RA = 0x801B6850;
            func_801B6990(c, m);
            c.At = 0x801D0000;
            mem.WriteU32(c.At - 0x1188, 0);
        }
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6868(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Repeats func_801B6730's tab, newline, column and buffering steps but flushes at the end
        // of every call, so each character goes out at once. Tab spaces and carriage returns still
        // go through func_801B6730 and are flushed here as well.
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A0 << 24;
        c.A0 = (uint)((int)c.A0 >> 24);
        c.V0 = 0x9;
        mem.WriteU32(c.SP + 0x14, c.RA);
        if (c.A0 == c.V0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 0x20;
                c.RA = 0x801B68B0;
                func_801B6730(c, m);
                c.V0 = 0x801D0000;
                c.V0 = mem.ReadU32(c.V0 - 0x118C);
                c.V0 = c.V0 & 0x7;
            } while (c.V0 != 0);
        } else {
            c.V0 = 0xA;
            bool newline = c.A0 == c.V0;
            c.V0 = c.S0 & 0xFF;
            if (newline) {
                c.A0 = 0xD;
                c.RA = 0x801B689C;
                func_801B6730(c, m);
                c.At = 0x801D0000;
                mem.WriteU32(c.At - 0x118C, 0);
            } else {
                c.At = 0x801D0000;
                c.At = c.At + c.V0;
                c.V0 = (uint)(sbyte)mem.ReadU8(c.At - 0x121B);
                c.V0 = c.V0 & 0x97;
                if (c.V0 != 0) {
                    c.V0 = 0x801D0000;
                    c.V0 = mem.ReadU32(c.V0 - 0x118C);
                    c.V0 = c.V0 + 0x1;
                    c.At = 0x801D0000;
                    mem.WriteU32(c.At - 0x118C, c.V0);
                }
            }
            c.A2 = 0x801D0000;
            c.A2 = mem.ReadU32(c.A2 - 0x1188);
            c.V0 = (uint)((int)c.A2 < 0x20 ? 1 : 0);
            if (c.V0 == 0) {
                c.A1 = 0x801D0000;
                c.A1 = c.A1 + 0x27E0;
                c.A0 = 0x1;
                c.RA = 0x801B692C;
                func_801B6990(c, m);
                c.At = 0x801D0000;
                mem.WriteU32(c.At - 0x1188, 0);
            }
            c.V0 = 0x801D0000;
            c.V0 = mem.ReadU32(c.V0 - 0x1188);
            c.At = 0x801D0000;
            c.At = c.At + c.V0;
            mem.WriteU8(c.At + 0x27E0, (byte)c.S0);
            c.V0 = c.V0 + 0x1;
            c.At = 0x801D0000;
            mem.WriteU32(c.At - 0x1188, c.V0);
        }
        // Per-call flush, identical to func_801B682C.
        c.A2 = 0x801D0000;
        c.A2 = mem.ReadU32(c.A2 - 0x1188);
        if ((int)c.A2 > 0) {
            c.A1 = 0x801D0000;
            c.A1 = c.A1 + 0x27E0;
            c.A0 = 0x1;
            c.RA = 0x801B6978;
            func_801B6990(c, m);
            c.At = 0x801D0000;
            mem.WriteU32(c.At - 0x1188, 0);
        }
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6990(CpuContext c, IMemory m) {
        // Passes the call to Dispatcher with table address 0xB0 in T2 and function number 0x35 in
        // T1, and the callers' A0..A2 as arguments.
        c.T2 = 0xB0;
        c.T1 = 0x35;
        Dispatcher.Call(c, m, c.T2);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B69A0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 0x14, c.RA);
        // A null string pointer is replaced by the fixed string at 0x801C0468.
        if (c.S0 == 0) {
            c.S0 = 0x801C0000;
            c.S0 = c.S0 + 0x468;
        }
        while (true) {
            // Each byte is tested after the shift into the top bits, so a zero byte ends the loop;
            // other bytes are sign-extended before func_801B6730 buffers them. No newline is
            // added.
            c.A0 = mem.ReadU8(c.S0);
            c.A0 = c.A0 << 24;
            c.S0 = c.S0 + 0x1;
            if (c.A0 == 0) {
                break;
            }
            Interrupts.Poll(c, m);
            c.A0 = (uint)((int)c.A0 >> 24);
            c.RA = 0x801B69C8;
            func_801B6730(c, m);
        }
        // Flushes so the whole string is written before returning.
        c.RA = 0x801B69E4;
        func_801B682C(c, m);
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6A00(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Saves RA, SP, FP, S0..S7 and GP into a 48-byte block at A0: RA at 0, SP at 4, FP at 8,
        // S0..S7 at 0xC..0x28, GP at 0x2C. It returns 0.
        mem.WriteU32(c.A0, c.RA);
        mem.WriteU32(c.A0 + 0x2C, c.GP);
        mem.WriteU32(c.A0 + 0x4, c.SP);
        mem.WriteU32(c.A0 + 0x8, c.FP);
        mem.WriteU32(c.A0 + 0xC, c.S0);
        mem.WriteU32(c.A0 + 0x10, c.S1);
        mem.WriteU32(c.A0 + 0x14, c.S2);
        mem.WriteU32(c.A0 + 0x18, c.S3);
        mem.WriteU32(c.A0 + 0x1C, c.S4);
        mem.WriteU32(c.A0 + 0x20, c.S5);
        mem.WriteU32(c.A0 + 0x24, c.S6);
        mem.WriteU32(c.A0 + 0x28, c.S7);
        c.V0 = 0;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6A3C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Reloads the registers from a block written by func_801B6A00 at the same offsets and
        // returns A1 in V0, so both methods must agree on the layout.
        c.RA = mem.ReadU32(c.A0);
        c.GP = mem.ReadU32(c.A0 + 0x2C);
        c.SP = mem.ReadU32(c.A0 + 0x4);
        c.FP = mem.ReadU32(c.A0 + 0x8);
        c.S0 = mem.ReadU32(c.A0 + 0xC);
        c.S1 = mem.ReadU32(c.A0 + 0x10);
        c.S2 = mem.ReadU32(c.A0 + 0x14);
        c.S3 = mem.ReadU32(c.A0 + 0x18);
        c.S4 = mem.ReadU32(c.A0 + 0x1C);
        c.S5 = mem.ReadU32(c.A0 + 0x20);
        c.S6 = mem.ReadU32(c.A0 + 0x24);
        c.S7 = mem.ReadU32(c.A0 + 0x28);
        c.V0 = c.A1;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6A80(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        // Runs func_801B6AA0 with argument 0, which takes its halfword fill path.
        c.A0 = 0;
        c.RA = 0x801B6A90;
        func_801B6AA0(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6AA0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 0x18;
        mem.WriteU32(c.SP + 0x10, c.S0);
        mem.WriteU32(c.SP + 0x14, c.RA);
        // S0 keeps the argument across the two setup calls because it decides whether the fill
        // below runs.
        c.S0 = c.A0;
        c.RA = 0x801B6AB4;
        func_801B5150(c, m);
        c.A0 = c.S0;
        c.RA = 0x801B6ABC;
        func_801B6C20(c, m);
        c.A0 = 0xC000;
        // With a zero argument, 24 halfwords are set to 0xC000, walking down from
        // 0x801D0000-0x1102 to -0x1130 as V1 counts from 23 to 0.
        if (c.S0 == 0) {
            c.V1 = 0x17;
            c.V0 = 0x801D0000;
            c.V0 = c.V0 - 0x1102;
            do {
                Interrupts.Poll(c, m);
                mem.WriteU16(c.V0, (ushort)c.A0);
                c.V1 = c.V1 - 0x1;
                c.V0 = c.V0 - 0x2;
            } while ((int)c.V1 >= 0);
        }
        c.RA = 0x801B6AE8;
        func_801B6B88(c, m);
        // A0 = 0xD1 and A1, loaded from the word at 0x801D0000-0x107C, are the arguments for
        // func_801B752C below; that word is also copied to -0x1150.
        c.A0 = 0xD1;
        c.V0 = 0x801D0000;
        c.V0 = c.V0 - 0x1148;
        c.A1 = 0x801D0000;
        c.A1 = mem.ReadU32(c.A1 - 0x107C);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1158, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1154, 0);
        // Clears a 16-byte record at -0x1148: a word, two halfwords and two words.
        mem.WriteU32(c.V0, 0);
        mem.WriteU16(c.V0 + 0x4, 0);
        mem.WriteU16(c.V0 + 0x6, 0);
        mem.WriteU32(c.V0 + 0x8, 0);
        mem.WriteU32(c.V0 + 0xC, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1150, c.A1);
        c.A2 = 0;
        c.RA = 0x801B6B30;
        func_801B752C(c, m);
        // After func_801B752C returns, nine more global words are zeroed.
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x108C, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1088, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1084, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x115C, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x10D0, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1160, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1134, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1138, 0);
        c.At = 0x801D0000;
        mem.WriteU32(c.At - 0x1100, 0);
        c.RA = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }
}
}
