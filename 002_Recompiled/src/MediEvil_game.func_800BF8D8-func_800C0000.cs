/*
 * Formats numbers for a printf-style routine and manages a table of 240-byte records, all working
 * on a CpuContext register set and PSMemory. func_800BF8D8 turns one argument into base-16 digits
 * and emits padding, prefix, fill and digits one code at a time through func_800C1994, keeping its
 * count and options in the caller's stack frame. func_800BFBA8 emits literal format bytes and
 * func_800BFB94 returns the final count. func_800BFFAC sets up the records and flags in the
 * 0x800ED0D0–0x800ED104 area, after which func_800BFE1C updates two saturating counters and feeds
 * records to func_800C0078 and func_800C03AC. Several methods are entry points into the middle of
 * others and expect their registers and frame to be prepared already.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Formats one integer argument in base 16 inside a printf-style loop whose state lives in
    /// registers and the caller's frame: S1 walks the argument list, S3 holds flag bits, S7 points
    /// at the current format byte, SP+56 is the running character count, SP+60 the minimum body
    /// length (from S4), SP+64 a count of extra 48 codes after the digits and SP+68 the field
    /// width. Each character goes to func_800C1994 in A0, and control then continues in
    /// func_800BF5B4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF8D8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // Address of a byte lookup table indexed by each remainder; it is parked at SP+72 because
        // A3 is reused before the digit loop.
        c.A3 = 0x800C0000u;
        c.A3 = c.A3 + 0x7A0Cu;
        ram.WriteU32(c.SP + 72u, c.A3);
        bool halfWord = false;
        // A sign-extended 16-bit value is read only when flag 4 is set and flag 1 is clear; every
        // other combination reads a full 32-bit word. S1 advances by 4 either way, so each
        // argument takes one word slot.
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0) {
            c.V0 = c.S3 & 4u;
        } else {
            c.V0 = c.S3 & 4u;
            if (c.V0 == 0) {
                c.A1 = 16u;
            } else {
                c.A1 = 16u;
                c.S1 = c.S1 + 4u;
                c.V1 = (uint)(short)ram.ReadU16(c.S1 - 4u);
                c.V0 = c.S3 & 8u;
                halfWord = true;
            }
        }
        if (!halfWord) {
            c.S1 = c.S1 + 4u;
            c.V1 = ram.ReadU32(c.S1 - 4u);
            c.A1 = 16u;
            c.V0 = c.S3 & 8u;
        }
        // Flag 8 with a nonzero value sets flag 64, which later adds a two-character prefix; a
        // zero value gets no prefix. FP holds an optional leading character and is 0 on every path
        // here.
        if (c.V0 == 0) {
            c.FP = 0u;
        } else {
            c.FP = 0u;
            if (c.V1 != 0) {
                c.S3 = c.S3 | 64u;
                c.FP = 0u;
            }
        }
        // SP+60 receives S4; a non-negative S4 clears flag 32 (the mask is every bit except 32),
        // so 48-fill padding survives only when S4 is negative.
        if ((int)c.S4 < 0) {
            ram.WriteU32(c.SP + 60u, c.S4);
        } else {
            ram.WriteU32(c.SP + 60u, c.S4);
            c.V0 = 4294967263u;
            c.S3 = c.S3 & c.V0;
        }
        bool digits = true;
        // A zero value with SP+60 equal to 0 skips the digit loop: V0 = SP - S2 = -56, so S6
        // becomes 0 and no digits are emitted.
        if (c.V1 != 0) {
            c.S2 = c.SP + 56u;
        } else {
            c.S2 = c.SP + 56u;
            c.A3 = ram.ReadU32(c.SP + 60u);
            if (c.A3 == 0) {
                c.V0 = c.SP - c.S2;
                digits = false;
            } else {
                c.V0 = c.SP - c.S2;
            }
        }
        if (digits) {
            // Digits are built backwards below SP+56: each pass divides by A1 (16 on every path),
            // looks up the remainder and steps S2 down. Example: 0x2F gives remainder 15 stored at
            // SP+55, then quotient 2 gives remainder 2 stored at SP+54 with quotient 0 ending the
            // loop, leaving S2 = SP+54 and a digit count of 2.
            while (true) {
                Interrupts.Poll(c, m);
                if (c.A1 != 0) {
                    c.LO = c.V1 / c.A1;
                    c.HI = c.V1 % c.A1;
                } else {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.V0 = c.HI;
                c.A3 = ram.ReadU32(c.SP + 72u);
                c.V0 = c.A3 + c.V0;
                c.A0 = ram.ReadU8(c.V0);
                c.S2 = c.S2 - 1u;
                if (c.V1 == 0) {
                    break;
                }
                ram.WriteU8(c.S2, (byte)c.A0);
            }
            // The last digit is stored after the loop because the break skips the in-loop store.
            ram.WriteU8(c.S2, (byte)c.A0);
            // SP+72 is overwritten with a second address once the digit loop no longer needs the
            // first table.
            c.A3 = 0x800C0000u;
            c.A3 = c.A3 + 0x79F0u;
            c.V0 = c.S3 & 8u;
            if (c.V0 == 0) {
                ram.WriteU32(c.SP + 72u, c.A3);
                c.V0 = c.SP - c.S2;
            } else {
                ram.WriteU32(c.SP + 72u, c.A3);
                c.V0 = 8u;
                if (c.A1 != c.V0) {
                    c.V0 = c.SP - c.S2;
                } else {
                    c.V0 = c.SP - c.S2;
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = 48u;
                    if (c.V0 == c.V1) {
                        c.V0 = c.SP - c.S2;
                    } else {
                        c.V0 = c.SP - c.S2;
                        c.S2 = c.S2 - 1u;
                        ram.WriteU8(c.S2, (byte)c.V1);
                        c.V0 = c.SP - c.S2;
                    }
                }
            }
        }
        // S6 = SP - S2 + 56 is the number of digits written. S4 then totals the body: digits, the
        // SP+64 count, one for a nonzero FP and two for the prefix. Example: 2 digits, SP+64 = 0
        // and flag 64 give S4 = 4.
        c.S6 = c.V0 + 56u;
        c.A3 = ram.ReadU32(c.SP + 64u);
        if (c.FP == 0) {
            c.S4 = c.S6 + c.A3;
        } else {
            c.S4 = c.S6 + c.A3;
            c.S4 = c.S4 + 1u;
        }
        c.V0 = c.S3 & 64u;
        if (c.V0 != 0) {
            c.S4 = c.S4 + 2u;
        }
        // S5 becomes the larger of SP+60 and S4 under a signed compare; it is the length the width
        // at SP+68 is padded against.
        c.S5 = ram.ReadU32(c.SP + 60u);
        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = c.S3 & 48u;
        } else {
            c.V0 = c.S3 & 48u;
            c.S5 = c.S4;
        }
        // With neither flag 16 nor flag 32 the field is right-aligned: 32 (the ASCII space code)
        // is emitted once for each position from S5 up to the width. Example: width 8 and S5 = 4
        // give four spaces before anything else.
        if (c.V0 != 0) {
            c.A0 = c.FP;
        } else {
            c.A0 = c.FP;
            c.A3 = ram.ReadU32(c.SP + 68u);
            if (c.A3 == 0) {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0) {
                    c.S0 = c.S5;
                } else {
                    c.S0 = c.S5;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = 32u;
                        c.RA = 0x800BFA30u;
                        func_800C1994(c, m);
                        c.A3 = ram.ReadU32(c.SP + 68u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A0 = c.FP;
                    }
                    c.A0 = c.FP;
                }
            }
        }
        // A nonzero FP is emitted first; then, under flag 64, the prefix is 48 (ASCII '0')
        // followed by the current format byte at S7.
        if (c.A0 == 0) {
            c.V0 = c.S3 & 64u;
        } else {
            c.V0 = c.S3 & 64u;
            c.RA = 0x800BFA54u;
            func_800C1994(c, m);
            c.V0 = c.S3 & 64u;
        }
        if (c.V0 == 0) {
            c.V1 = c.S3 & 48u;
        } else {
            c.V1 = c.S3 & 48u;
            c.A0 = 48u;
            c.RA = 0x800BFA68u;
            func_800C1994(c, m);
            c.A0 = (uint)(sbyte)ram.ReadU8(c.S7);
            c.RA = 0x800BFA74u;
            func_800C1994(c, m);
            c.V1 = c.S3 & 48u;
        }
        // When the flag pair equals 32 alone, the width is filled with 48 codes after the prefix,
        // so the fill sits between prefix and digits.
        c.V0 = 32u;
        if (c.V1 == c.V0) {
            c.A3 = ram.ReadU32(c.SP + 68u);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48u;
                    c.RA = 0x800BFAA0u;
                    func_800C1994(c, m);
                    c.A3 = ram.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // Emits 48 codes from S4 up to SP+60 so the body reaches the requested length; nothing is
        // emitted when S4 already reaches it.
        c.A3 = ram.ReadU32(c.SP + 60u);
        c.S0 = c.S4;
        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48u;
                c.RA = 0x800BFAD0u;
                func_800C1994(c, m);
                c.A3 = ram.ReadU32(c.SP + 60u);
                c.S0 = c.S0 + 1u;
                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
            } while (c.V0 != 0);
        }
        // Emits the S6 digits in reading order, walking S2 upward from the most significant digit.
        c.S0 = c.S6 - 1u;
        if ((int)c.S0 >= 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)ram.ReadU8(c.S2);
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 - 1u;
                c.RA = 0x800BFB00u;
                func_800C1994(c, m);
            } while ((int)c.S0 >= 0);
        }
        // Emits one 48 code per unit of SP+64 while counting it down; the slot ends one below its
        // last value, -1 when it started at 0 or more.
        while (true) {
            c.A3 = ram.ReadU32(c.SP + 64u);
            c.A3 = c.A3 - 1u;
            if ((int)c.A3 < 0) {
                break;
            }
            ram.WriteU32(c.SP + 64u, c.A3);
            Interrupts.Poll(c, m);
            c.A0 = 48u;
            c.RA = 0x800BFB18u;
            func_800C1994(c, m);
        }
        ram.WriteU32(c.SP + 64u, c.A3);
        // Flag 16 left-aligns: spaces are emitted after the digits from S5 up to the width.
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0) {
            c.A3 = ram.ReadU32(c.SP + 68u);
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32u;
                    c.RA = 0x800BFB54u;
                    func_800C1994(c, m);
                    c.A3 = ram.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0);
            }
        }
        // The count at SP+56 grows by the larger of width and S5 under a signed compare; S7 then
        // steps past the format byte before func_800BF5B4 resumes.
        c.V1 = ram.ReadU32(c.SP + 68u);
        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = c.S5;
        }
        c.A3 = ram.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        ram.WriteU32(c.SP + 56u, c.A3);
        c.S7 = c.S7 + 1u;
        func_800BF5B4(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFB94(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.RA = 0x800BFB9Cu;
        func_800C1A90(c, m);
        c.V0 = ram.ReadU32(c.SP + 56u);
        c.RA = ram.ReadU32(c.SP + 116u);
        c.FP = ram.ReadU32(c.SP + 112u);
        c.S7 = ram.ReadU32(c.SP + 108u);
        c.S6 = ram.ReadU32(c.SP + 104u);
        c.S5 = ram.ReadU32(c.SP + 100u);
        c.S4 = ram.ReadU32(c.SP + 96u);
        c.S3 = ram.ReadU32(c.SP + 92u);
        c.S2 = ram.ReadU32(c.SP + 88u);
        c.S1 = ram.ReadU32(c.SP + 84u);
        c.S0 = ram.ReadU32(c.SP + 80u);
        c.SP = c.SP + 120u;
    }

    /// <summary>
    /// Emits the format byte at S7 as a literal, sign-extended, adds one to the count at SP+56 and
    /// advances S7 before resuming func_800BF5B4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFBA8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A3 = ram.ReadU32(c.SP + 56u);
        c.A0 = (uint)(sbyte)ram.ReadU8(c.S7);
        c.A3 = c.A3 + 1u;
        ram.WriteU32(c.SP + 56u, c.A3);
        c.RA = 0x800BFBC0u;
        func_800C1994(c, m);
        c.S7 = c.S7 + 1u;
        func_800BF5B4(c, m);
    }

    /// <summary>
    /// Entry into the tail of func_800BFBA8 that emits whatever A0 already holds, without touching
    /// the count at SP+56.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFBB8(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.RA = 0x800BFBC0u;
        func_800C1994(c, m);
        c.S7 = c.S7 + 1u;
        func_800BF5B4(c, m);
    }

    /// <summary>
    /// Zeroes the first word of A1 consecutive 32-byte records starting at index A0, in the table
    /// whose base is re-read from 0x800F69EC on each pass. Example: A0 = 3, A1 = 2 clears base+96
    /// and base+128. A2 returns the number cleared; A1 = 0 writes nothing, and the loop test is
    /// unsigned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void init_ring_status_game(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        if (c.A1 == 0) {
            c.A2 = 0u;
            return;
        }

        c.A2 = 0u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = c.A2 + c.A0;
            c.A2 = c.A2 + 1u;
            c.V1 = 0x800F0000u;
            c.V1 = ram.ReadU32(c.V1 + 0x69ECu);
            c.V0 = c.V0 << 5;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(c.A2 < c.A1 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }

            ram.WriteU32(c.V1, 0u);
        }

        ram.WriteU32(c.V1, 0u);
    }

    /// <summary>
    /// Activates the record chosen by the index at 0x800F69F4: sets its first halfword to 2, copies
    /// its word at +28 to 0x800F7F8C and its word at +8 to 0x800F7F90, then makes the index at
    /// 0x800F69F0 current. A nonzero function address at 0x800F69B4 is called after that, and
    /// 0x800F69E4 is cleared last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFC44(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 + 0x69F4u);
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 + 0x69ECu);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = c.V0 << 5;
        c.V1 = c.V1 + c.V0;
        c.V0 = 2u;
        ram.WriteU16(c.V1, (ushort)c.V0);
        c.A2 = 0x800F0000u;
        c.A2 = c.A2 + 0x7F8Cu;
        // The left/right load and store pairs move a word that need not be 4-byte aligned.
        c.V0 = ram.ReadWordLeft(c.V0, c.V1 + 31u);
        c.V0 = ram.ReadWordRight(c.V0, c.V1 + 28u);
        ram.WriteWordLeft(c.A2 + 3u, c.V0);
        ram.WriteWordRight(c.A2, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 8u);
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 + 0x69F0u);
        c.A0 = 0x800F0000u;
        c.A0 = ram.ReadU32(c.A0 + 0x69B4u);
        c.At = 0x800F0000u;
        ram.WriteU32(c.At + 0x7F90u, c.V0);
        c.At = 0x800F0000u;
        if (c.A0 == 0) {
            ram.WriteU32(c.At + 0x69F4u, c.V1);
        } else {
            ram.WriteU32(c.At + 0x69F4u, c.V1);
            c.RA = 0x800BFCB8u;
            Dispatcher.Call(c, m, c.A0);
        }
        c.At = 0x800F0000u;
        ram.WriteU32(c.At + 0x69E4u, 0u);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Swaps the word at 0x800F7FA0 with A0 and returns the previous value in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFCD0(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V1 = 0x800F0000u;
        c.V1 = c.V1 + 0x7FA0u;
        c.V0 = ram.ReadU32(c.V1);
        ram.WriteU32(c.V1, c.A0);
    }

    /// <summary>
    /// Calls func_800A9250 with 3 in A0 and the caller's A0 moved to A1; the 24-byte frame only
    /// keeps RA across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFCE4(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.A1 = c.A0;
        c.A0 = 3u;
        c.RA = 0x800BFCF8u;
        func_800A9250(c, m);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StSetMask_game(CpuContext c, IMemory m) {
        LibCdStream.StSetMask(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StClearRing_game(CpuContext c, IMemory m) {
        LibCdStream.StClearRing(c, m);
    }

    /// <summary>
    /// Fills the block at 0x800F7FA8 that func_800BFFAC passes on: 0x800F7FAC gets 0x800C0000 -
    /// 0x1E4 = 0x800BFE1C and 0x800F7FB0 gets 0x800C0000 - 0x24C = 0x800BFDB4, the addresses of
    /// func_800BFE1C and func_800BFDB4, while 0x800F7FA8 and 0x800F7FB4 are zeroed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFD88(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 + 0x7FACu;
        c.V1 = 0x800C0000u;
        c.V1 = c.V1 - 0x1E4u;
        ram.WriteU32(c.V0, c.V1);
        c.V1 = 0x800C0000u;
        c.V1 = c.V1 - 0x24Cu;
        ram.WriteU32(c.V0 + 4u, c.V1);
        ram.WriteU32(c.V0 - 4u, 0u);
        ram.WriteU32(c.V0 + 8u, 0u);
    }

    /// <summary>
    /// Returns 1 only when bit 0 is set in both the second and the first word of the structure
    /// pointed to by 0x800ED0FC, first calling the function at 0x800ED0C4 if that address is
    /// nonzero; otherwise returns 0. func_800BFFAC clears bit 0 of the first word, so this returns
    /// 0 until that bit is set again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFDB4(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x2F04u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0) {
            c.V0 = 0u;
        } else {
            c.V0 = 0u;
            c.V0 = ram.ReadU32(c.V1);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0) {
                c.V0 = 0u;
            } else {
                c.V0 = 0u;
                c.V0 = 0x800F0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x2F3Cu);
                if (c.V0 != 0) {
                    c.RA = 0x800BFE08u;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = 1u;
            }
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Shared tail of func_800BFDB4: calls the address in V0, returns 1 and pops the 24-byte frame
    /// that func_800BFDB4 pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFE00(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.RA = 0x800BFE08u;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 1u;
        c.RA = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Returns 0 on every path. Bit 2 of the halfword at +10 of the structure pointed to by
    /// 0x800ED100 is answered by clearing that halfword and doing nothing else; otherwise
    /// 0x800ED104 is set to 1, the two counters are updated and, once func_800BFFAC has set
    /// 0x800ED0D4, records are processed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFE1C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x2F00u);
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 16u, c.RA);
        c.V0 = ram.ReadU16(c.V1 + 10u);
        c.V0 = c.V0 & 2u;
        if (c.V0 != 0) {
            ram.WriteU16(c.V1 + 10u, (ushort)0);
        } else {
            c.V1 = 0x800F0000u;
            c.V1 = ram.ReadU32(c.V1 - 0x2F14u);
            c.V0 = 1u;
            c.At = 0x800F0000u;
            if (c.V1 == 0) {
                ram.WriteU32(c.At - 0x2EFCu, c.V0);
            } else {
                ram.WriteU32(c.At - 0x2EFCu, c.V0);
                c.A0 = 0x800F0000u;
                c.A0 = c.A0 + 0x7FB8u;
                c.V1 = ram.ReadU32(c.A0);
                // The counter increments only while below 150, so it saturates at 150; 0x800F7FB8
                // counts calls with 0x800ED0EC nonzero and 0x800F7FBC below counts calls with
                // 0x800ED0F0 zero.
                c.V0 = (uint)((int)c.V1 < 150 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.V1 + 1u;
                } else {
                    c.V0 = c.V1 + 1u;
                    ram.WriteU32(c.A0, c.V0);
                }
            }
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F10u);
            if (c.V0 == 0) {
                c.A0 = 0x800F0000u;
                c.A0 = c.A0 + 0x7FBCu;
                c.V1 = ram.ReadU32(c.A0);
                c.V0 = (uint)((int)c.V1 < 150 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.V1 + 1u;
                } else {
                    c.V0 = c.V1 + 1u;
                    ram.WriteU32(c.A0, c.V0);
                }
            }
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 0x2F2Cu);
            // Records run only when 0x800ED0D4 is set and 0x800ED0F0 >= 0x800ED0EC (signed).
            // Offsets are 240 bytes per index: ((n << 4) - n) << 4, so n = 2 gives 32 - 2 = 30,
            // then 480 bytes past the base read from 0x800ED0D0.
            if (c.V0 != 0) {
                c.V1 = 0x800F0000u;
                c.V1 = ram.ReadU32(c.V1 - 0x2F14u);
                c.V0 = 0x800F0000u;
                c.V0 = ram.ReadU32(c.V0 - 0x2F10u);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = c.V1 << 4;
                } else {
                    c.A0 = c.V1 << 4;
                    c.A0 = c.A0 - c.V1;
                    c.V0 = 0x800F0000u;
                    c.V0 = ram.ReadU32(c.V0 - 0x2F30u);
                    c.A0 = c.A0 << 4;
                    c.At = 0x800F0000u;
                    ram.WriteU32(c.At - 0x2F20u, 0u);
                    c.At = 0x800F0000u;
                    ram.WriteU32(c.At - 0x2F24u, c.V1);
                    c.A0 = c.V0 + c.A0;
                    // func_800C0078 receives the record at index 0x800ED0EC after 0x800ED0E0 is
                    // cleared and that index is copied to 0x800ED0DC; a zero result calls the
                    // function at 0x800ED09C with A0 = 65535.
                    c.RA = 0x800BFF10u;
                    func_800C0078(c, m);
                    if (c.V0 == 0) {
                        c.V0 = 0x800F0000u;
                        c.V0 = ram.ReadU32(c.V0 - 0x2F64u);
                        c.A0 = 65535u;
                        c.RA = 0x800BFF2Cu;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V1 = 0x800F0000u;
                    c.V1 = ram.ReadU32(c.V1 - 0x2F24u);
                    c.V0 = 0x800F0000u;
                    c.V0 = ram.ReadU32(c.V0 - 0x2F10u);
                    c.At = 0x800F0000u;
                    ram.WriteU32(c.At - 0x2F1Cu, 0u);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    // Calls func_800C03AC on the record at index 0x800ED0DC while 0x800ED0F0 >=
                    // 0x800ED0DC; nothing in this method changes either value, so the loop ends
                    // only through func_800C03AC. Afterwards halfword +14 of the structure at
                    // 0x800ED100 is set to 136.
                    if (c.V0 == 0) {
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = c.V1 << 4;
                            c.A0 = c.A0 - c.V1;
                            c.V0 = 0x800F0000u;
                            c.V0 = ram.ReadU32(c.V0 - 0x2F30u);
                            c.A0 = c.A0 << 4;
                            c.A0 = c.V0 + c.A0;
                            c.RA = 0x800BFF6Cu;
                            func_800C03AC(c, m);
                            c.V1 = 0x800F0000u;
                            c.V1 = ram.ReadU32(c.V1 - 0x2F24u);
                            c.V0 = 0x800F0000u;
                            c.V0 = ram.ReadU32(c.V0 - 0x2F10u);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        } while (c.V0 == 0);
                    }
                    c.V1 = 0x800F0000u;
                    c.V1 = ram.ReadU32(c.V1 - 0x2F00u);
                    c.V0 = 136u;
                    ram.WriteU16(c.V1 + 14u, (ushort)c.V0);
                }
            }
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// One pass of the record loop of func_800BFE1C as its own entry: processes the record at index
    /// 0x800ED0DC, reloads both bounds and continues in func_800BFF80, which calls back here, so
    /// each further record nests one call deeper. It expects the 24-byte frame of func_800BFE1C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFF50(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x2F30u);
        c.A0 = c.A0 << 4;
        c.A0 = c.V0 + c.A0;
        c.RA = 0x800BFF6Cu;
        func_800C03AC(c, m);
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x2F24u);
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x2F10u);
        func_800BFF80(c, m);
    }

    /// <summary>
    /// Loop test paired with func_800BFF50: while V0 &gt;= V1 another record is processed;
    /// otherwise it writes 136 to halfword +14 of the structure at 0x800ED100, returns 0 and pops
    /// the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFF80(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            func_800BFF50(c, m);
            return;
        }
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x2F00u);
        c.V0 = 136u;
        ram.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.RA = ram.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Starts record handling: clears the run flag at 0x800ED0D4 so func_800BFE1C skips records
    /// meanwhile, calls func_800B5858, then passes A0 = 2 and the block at 0x800F7FA8 to
    /// func_800C3708 and func_800C3718.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BFFAC(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.SP = c.SP - 24u;
        ram.WriteU32(c.SP + 20u, c.RA);
        ram.WriteU32(c.SP + 16u, c.S0);
        c.At = 0x800F0000u;
        ram.WriteU32(c.At - 0x2F2Cu, 0u);
        c.RA = 0x800BFFC4u;
        func_800B5858(c, m);
        c.A0 = 2u;
        c.S0 = 0x800F0000u;
        c.S0 = c.S0 + 0x7FA8u;
        c.A1 = c.S0;
        c.RA = 0x800BFFD8u;
        func_800C3708(c, m);
        c.A0 = 2u;
        c.A1 = c.S0;
        c.RA = 0x800BFFE4u;
        func_800C3718(c, m);
        // A0 = 3 and A1 = 0 are the arguments for func_800B9B84; writing 0xFFFFFFFE clears bit 0
        // of the first word, which func_800BFDB4 tests, and bit 0 of the second word is set.
        c.A0 = 3u;
        c.V1 = 0x800F0000u;
        c.V1 = ram.ReadU32(c.V1 - 0x2F04u);
        c.V0 = 4294967294u;
        ram.WriteU32(c.V1, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 4u);
        c.A1 = 0u;
        c.V0 = c.V0 | 1u;
        ram.WriteU32(c.V1 + 4u, c.V0);
        c.RA = 0x800C000Cu;
        func_800B9B84(c, m);
        c.RA = 0x800C0014u;
        func_800B5728(c, m);
        // The function at 0x800ED0A0 is called for the first two 240-byte records (base and base +
        // 0xF0); both counters are zeroed and the run flag set to 1 only afterwards, so
        // func_800BFE1C handles records only once both calls are done.
        c.A0 = 0x800F0000u;
        c.A0 = ram.ReadU32(c.A0 - 0x2F30u);
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x2F60u);
        c.RA = 0x800C0030u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = 0x800F0000u;
        c.A0 = ram.ReadU32(c.A0 - 0x2F30u);
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x2F60u);
        c.A0 = c.A0 + 0xF0u;
        c.RA = 0x800C004Cu;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 + 0x7FB8u;
        ram.WriteU32(c.V0 + 4u, 0u);
        ram.WriteU32(c.V0, 0u);
        c.V0 = 1u;
        c.At = 0x800F0000u;
        ram.WriteU32(c.At - 0x2F2Cu, c.V0);
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Entry into the tail of func_800BFFAC: expects V1 to hold the structure pointer, V0 its
    /// second word, A0 and A1 the func_800B9B84 arguments, and the 24-byte frame with RA at SP+20
    /// and S0 at SP+16 already in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C0000(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = c.V0 | 1u;
        ram.WriteU32(c.V1 + 4u, c.V0);
        c.RA = 0x800C000Cu;
        func_800B9B84(c, m);
        c.RA = 0x800C0014u;
        func_800B5728(c, m);
        c.A0 = 0x800F0000u;
        c.A0 = ram.ReadU32(c.A0 - 0x2F30u);
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x2F60u);
        c.RA = 0x800C0030u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = 0x800F0000u;
        c.A0 = ram.ReadU32(c.A0 - 0x2F30u);
        c.V0 = 0x800F0000u;
        c.V0 = ram.ReadU32(c.V0 - 0x2F60u);
        c.A0 = c.A0 + 0xF0u;
        c.RA = 0x800C004Cu;
        Dispatcher.Call(c, m, c.V0);
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 + 0x7FB8u;
        ram.WriteU32(c.V0 + 4u, 0u);
        ram.WriteU32(c.V0, 0u);
        c.V0 = 1u;
        c.At = 0x800F0000u;
        ram.WriteU32(c.At - 0x2F2Cu, c.V0);
        c.RA = ram.ReadU32(c.SP + 20u);
        c.S0 = ram.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
