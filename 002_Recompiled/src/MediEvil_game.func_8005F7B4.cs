/*
 * Lays out a text box from a byte string. A cursor in stack slot SP+72 walks the bytes, and each
 * line's width (S6) and character count (S3) are summed from a width table. Lines are cut by
 * zeroing their break bytes, and a line that grows too long is wrapped back at its last byte 32. A
 * byte 64 starts a control code whose meaning depends on the mode in SP+80: settings stored into
 * the object at S5, line starts and inline calls, or items emitted through func_80060D04 into an
 * array of 24-byte entries between SP+84 and SP+76. After the zero byte, the totals fix the width
 * and height limits, the visible lines and the item positions; one block is obtained from
 * func_800A403C, kept at GP+1552 and split into areas, and control leaves through Dispatcher.Call.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

public static partial class MediEvil_game
{
    /// <summary>
    /// Register roles: S5 is the object the control codes configure, FP counts finished lines (code
    /// 110 resets it), and S7 walks 12-byte group records in step with the pointer at SP+92. SP+96
    /// points to a small object whose +4 counts those records, +8 holds a cell width and +12 a
    /// column count. Many stack slots are read before this method writes them, so the caller must
    /// fill the frame first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F7B4(CpuContext c, IMemory m)
    {
        // All memory access goes through this PSMemory view; the explicit cast throws if m is some
        // other IMemory implementation.
        PSMemory mem = (PSMemory)m;
        uint j;
        long mul;
        long rm;

        // One pass per source byte. The loop ends after a pass that leaves zero in S4, but an
        // escape or a wrap backtrack can replace S4 before the test.
        do {
            Interrupts.Poll(c, m);
            // The byte under the cursor is read and the cursor advanced by one before anything
            // else happens on the pass.
            c.V0 = mem.ReadU32((c.SP + 72u) + 0u);
            c.T3 = mem.ReadU32((c.SP + 100u) + 0u);
            c.S4 = mem.ReadU8((c.V0 + 0u) + 0u);
            c.V0 = c.V0 + 1u;
            // SP+100 holds the address of the last line-break byte. That same byte has just been
            // read into S4, so zeroing it now splits the string into separate lines without losing
            // the code stored there.
            if (c.T3 == 0u)
            {
                mem.WriteU32((c.SP + 72u) + 0u, c.V0);
            }
            else
            {
                mem.WriteU32((c.SP + 72u) + 0u, c.V0);
                mem.WriteU8((c.T3 + 0u) + 0u, (byte)(0u));
                mem.WriteU32((c.SP + 100u) + 0u, 0u);
            }
            // Only byte value 64 starts an escape. Every other byte goes to the plain-byte
            // handling further down, with T3 already set to 1.
            c.V1 = (c.S4 & 255u);
            c.V0 = 64u;
            if (c.V1 != c.V0)
            {
                c.T3 = 1u;
            }
            else
            {
                c.T3 = 1u;
                // SP+116 is set when a line was wrapped at a byte 32 that was then overwritten
                // with 64. In that case the 64 stands alone for code 62 and no following byte is
                // consumed; clearing the flag makes the next real 64 read its code byte.
                c.T2 = mem.ReadU32((c.SP + 116u) + 0u);
                if (c.T2 != c.T3)
                {
                    c.S4 = 62u;
                }
                else
                {
                    c.S4 = 62u;
                    mem.WriteU32((c.SP + 116u) + 0u, 0u);
                    goto afterEscape;
                }
                // Normal escape: the code is the byte after the 64, and the cursor moves past it.
                c.V0 = mem.ReadU32((c.SP + 72u) + 0u);
                c.S4 = mem.ReadU8((c.V0 + 0u) + 0u);
                c.V0 = c.V0 + 1u;
                mem.WriteU32((c.SP + 72u) + 0u, c.V0);
            afterEscape:
                c.T2 = mem.ReadU32((c.SP + 80u) + 0u);
                c.T3 = 1u;
                if (c.T2 == c.T3)
                {
                    c.V1 = (c.S4 & 255u);
                }
                else
                {
                    c.V1 = (c.S4 & 255u);
                    if (c.T2 == 0u)
                    {
                        c.V0 = 2u;
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (c.T2 == c.V0)
                        {
                            c.V1 = c.S4 - 66u;
                            goto modeTwo;
                        }
                        c.V1 = c.S4 - 66u;
                        goto BB_80060084;
                    }
                    // Mode 0 accepts codes 40 to 120. Subtracting 40 and testing below 81 unsigned
                    // rejects everything else, because smaller codes wrap to huge values. Example:
                    // code 60 gives index 20, the word at table base + 80.
                    c.V1 = (c.S4 - 40u) & 0xFFFFFFFF;
                    c.V0 = (uint)(c.V1 < 81u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.V1 << 2;
                        goto BB_80060084;
                    }
                    c.V1 = c.V1 << 2;
                    c.V0 = (2148270080u + 24140u);
                    c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                    c.V0 = mem.ReadU32((c.V1 + 0u) & 0xFFFFFFFF);
                    // The word read from the table is a code address. Each known address jumps to
                    // its handler here; the address of the shared end-of-pass code skips the code.
                    j = c.V0;
                    if (j <= 2147875124u) {
                        if (j <= 2147874992u) {
                            if (j <= 2147874932u) {
                                if (j == 2147874916u) {
                                    goto BB_8005F864;
                                }
                                if (j == 2147874932u) {
                                    goto BB_8005F874;
                                }
                            } else {
                                if (j == 2147874976u) {
                                    goto BB_8005F8A0;
                                }
                                if (j == 2147874992u) {
                                    goto BB_8005F8B0;
                                }
                            }
                        } else if (j <= 2147875060u) {
                            if (j == 2147875044u) {
                                goto BB_8005F8E4;
                            }
                            if (j == 2147875060u) {
                                goto BB_8005F8F4;
                            }
                        } else {
                            if (j == 2147875092u) {
                                goto BB_8005F914;
                            }
                            if (j == 2147875104u) {
                                goto BB_8005F920;
                            }
                            if (j == 2147875124u) {
                                goto BB_8005F934;
                            }
                        }
                    } else if (j <= 2147875308u) {
                        if (j <= 2147875276u) {
                            if (j == 2147875248u) {
                                goto BB_8005F9B0;
                            }
                            if (j == 2147875276u) {
                                goto BB_8005F9CC;
                            }
                        } else {
                            if (j == 2147875292u) {
                                goto BB_8005F9DC;
                            }
                            if (j == 2147875300u) {
                                goto BB_8005F9E4;
                            }
                            if (j == 2147875308u) {
                                goto BB_8005F9EC;
                            }
                        }
                    } else if (j <= 2147875604u) {
                        if (j == 2147875436u) {
                            goto BB_8005FA6C;
                        }
                        if (j == 2147875604u) {
                            goto BB_8005FB14;
                        }
                    } else {
                        if (j == 2147875708u) {
                            goto BB_8005FB7C;
                        }
                        if (j == 2147875820u) {
                            goto BB_8005FBEC;
                        }
                        if (j == 2147876996u) {
                            goto BB_80060084;
                        }
                    }
                    // A table word that matches none of the handlers is handed to the runtime
                    // dispatcher as a call target, and this method returns without finishing the
                    // layout.
                    Dispatcher.Call(c, m, c.V0);
                    return;

                // Each argument-taking handler calls func_80060D48 with A0 = SP+72, the cursor
                // slot's address, and uses its V0 as the code's argument. This one stores the
                // argument as the width limit at SP+192.
                BB_8005F864:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147874924u;
                    func_80060D48(c, m);
                    mem.WriteU16((c.SP + 192u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Height limit: the argument, rounded down to a multiple of the line height at
                // S5+72, is stored at SP+200.
                BB_8005F874:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147874940u;
                    func_80060D48(c, m);
                    c.V1 = c.V0 << 16;
                    c.A0 = (uint)((short)mem.ReadU16((c.S5 + 72u) + 0u));
                    c.V1 = (uint)(((int)c.V1) >> 16);
                    // Division happens only for a nonzero line height. The
                    // minimum-value-by-minus-one case gets fixed results so the C# division cannot
                    // throw.
                    if (c.A0 != 0u)
                    {
                        if (c.V1 == 2147483648u && c.A0 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                        else { c.LO = (uint)((int)c.V1 / (int)c.A0); c.HI = (uint)((int)c.V1 % (int)c.A0); }
                    }

                    // HI is the remainder, so V0 − HI rounds down. Example: argument 100 with line
                    // height 16 leaves remainder 4 and stores 96.
                    c.A0 = c.HI;
                    c.V0 = c.V0 - c.A0;
                    mem.WriteU16((c.SP + 200u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Minimum character count per line, kept at SP+208. After the scan it can raise
                // SP+152 and the widest-line width.
                BB_8005F8A0:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147874984u;
                    func_80060D48(c, m);
                    mem.WriteU16((c.SP + 208u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Multiplies the argument by 15 (x<<4 − x) and stores twice that at S5+90. S5+156
                // gets the same doubled product as a signed 16-bit value, and flag bit 2 is set in
                // S5+68. Example: argument 3 gives 45, so both fields get 90.
                BB_8005F8B0:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875000u;
                    func_80060D48(c, m);
                    c.V1 = c.V0 << 4;
                    c.V1 = (c.V1 - c.V0) & 0xFFFFFFFF;
                    c.V0 = c.V1 << 1;
                    // Shifting left 17 and then arithmetically right 16 leaves twice the product,
                    // reduced to a signed 16-bit value.
                    c.V1 = c.V1 << 17;
                    mem.WriteU16((c.S5 + 90u) + 0u, (ushort)(c.V0));
                    c.V0 = mem.ReadU16((c.S5 + 68u) + 0u);
                    c.V1 = (uint)(((int)c.V1) >> 16);
                    mem.WriteU32((c.S5 + 156u) + 0u, c.V1);
                    c.V0 = c.V0 | 2u;
                    mem.WriteU16((c.S5 + 68u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Stores the argument at S5+126.
                BB_8005F8E4:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875052u;
                    func_80060D48(c, m);
                    mem.WriteU16((c.S5 + 126u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Stores table base + argument × 4 at SP+220. That address is loaded into T2 when
                // control leaves at the end.
                BB_8005F8F4:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875068u;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 2;
                    c.V1 = (2148401152u + 21028u);
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    mem.WriteU32((c.SP + 220u) + 0u, c.V0);
                    goto BB_80060084;

                // Sets SP+216, which later changes vertical placement from 208 minus the height to
                // 120 minus half the height.
                BB_8005F914:
                    c.T2 = 1u;
                    mem.WriteU32((c.SP + 216u) + 0u, c.T2);
                    goto BB_80060084;

                // Sets flag bit 1 of S5+68. After the scan, that bit makes S5+90 be recomputed
                // from the text height.
                BB_8005F920:
                    c.V0 = mem.ReadU16((c.S5 + 68u) + 0u);
                    c.V0 = c.V0 | 1u;
                    mem.WriteU16((c.S5 + 68u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Puts 1 into S5+64 when it is still zero, then reads a sub-code that selects a
                // target from a second five-word table.
                BB_8005F934:
                    c.V0 = mem.ReadU32((c.S5 + 64u) + 0u);
                    if (c.V0 != 0u)
                    {
                        c.T3 = 1u;
                    }
                    else
                    {
                        c.T3 = 1u;
                        mem.WriteU32((c.S5 + 64u) + 0u, c.T3);
                    }
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875152u;
                    func_80060D48(c, m);
                    c.V1 = c.V0;
                    // Sub-codes 0 to 4 index the table. Larger values, including negative ones
                    // seen as unsigned, fall through to the end of the pass.
                    c.V0 = (uint)(c.V1 < 5u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = c.V1 << 2;
                        goto BB_80060084;
                    }
                    c.V1 = c.V1 << 2;
                    c.V0 = (2148270080u + 24468u);
                    c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                    c.V0 = mem.ReadU32((c.V1 + 0u) & 0xFFFFFFFF);
                    j = c.V0;
                    if (j <= 2147875204u) {
                        if (j == 2147875196u) {
                            goto BB_8005F97C;
                        }
                        if (j == 2147875204u) {
                            goto BB_8005F984;
                        }
                    } else {
                        if (j == 2147875216u) {
                            goto BB_8005F990;
                        }
                        if (j == 2147875236u) {
                            goto BB_8005F9A4;
                        }
                        if (j == 2147876996u) {
                            goto BB_80060084;
                        }
                    }
                    // Same fallback as the main table: an unknown target is dispatched and this
                    // method returns.
                    Dispatcher.Call(c, m, c.V0);
                    return;

                // Clears S5+164.
                BB_8005F97C:
                    mem.WriteU32((c.S5 + 164u) + 0u, 0u);
                    goto BB_80060084;

                // Sets bits 2 and 9 (value 516) in S5+68. The next handler does the same and also
                // clears S5+164; both share the store below.
                BB_8005F984:
                    c.V0 = mem.ReadU16((c.S5 + 68u) + 0u);
                    c.V0 = c.V0 | 516u;
                    goto storeFlags;

                BB_8005F990:
                    c.V0 = mem.ReadU16((c.S5 + 68u) + 0u);
                    mem.WriteU32((c.S5 + 164u) + 0u, 0u);
                    c.V0 = c.V0 | 516u;

                storeFlags:
                    mem.WriteU16((c.S5 + 68u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Sets S5+164 to 1048576, which is 1 << 20.
                BB_8005F9A4:
                    c.V0 = 1048576u;
                    mem.WriteU32((c.S5 + 164u) + 0u, c.V0);
                    goto BB_80060084;

                // Line height: the argument goes to S5+72 and half of it, signed, to S5+74.
                // Example: 16 stores 16 and 8.
                BB_8005F9B0:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875256u;
                    func_80060D48(c, m);
                    mem.WriteU16((c.S5 + 72u) + 0u, (ushort)(c.V0));
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)(((int)c.V0) >> 17);
                    mem.WriteU16((c.S5 + 74u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Stores the full 32-bit argument at S5+192.
                BB_8005F9CC:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875284u;
                    func_80060D48(c, m);
                    mem.WriteU32((c.S5 + 192u) + 0u, c.V0);
                    goto BB_80060084;

                // These four entries share one path. S2 = 32768 puts the top bit on the first
                // value of the pair read below. The entry point picks slot 0, where S5+108 is
                // chosen from S5+8, or slot 1, where S5+112 is fixed.
                BB_8005F9DC:
                    c.S2 = 32768u;
                    goto selectGlyphSet;

                BB_8005F9E4:
                    c.S2 = 32768u;
                    goto setSecondScale;

                BB_8005F9EC:
                    c.S2 = 0u;

                // Slot 0: the word at S5+8 is compared with three fixed addresses. A match takes
                // the word at offset 1400, 1404 or 1408 of one table; no match stores a fixed
                // address.
                selectGlyphSet:
                    c.V1 = mem.ReadU32((c.S5 + 8u) + 0u);
                    c.V0 = (2148401152u - 11076u);
                    if (c.V1 != c.V0)
                    {
                        c.S1 = 0u;
                    }
                    else
                    {
                        c.S1 = 0u;
                        c.T2 = (2148401152u - 26436u);
                        c.V0 = mem.ReadU32((c.T2 + 1400u) & 0xFFFFFFFF);
                        mem.WriteU32((c.S5 + 108u) + 0u, c.V0);
                        goto clearScale;
                    }
                    c.V0 = (2148401152u - 23720u);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148401152u;
                    }
                    else
                    {
                        c.V0 = 2148401152u;
                        c.T3 = (2148401152u - 26436u);
                        c.V0 = mem.ReadU32((c.T3 + 1404u) & 0xFFFFFFFF);
                        mem.WriteU32((c.S5 + 108u) + 0u, c.V0);
                        goto clearScale;
                    }
                    c.V0 = c.V0 - 23524u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.T2 = (2148401152u - 26436u);
                        c.V0 = mem.ReadU32((c.T2 + 1408u) & 0xFFFFFFFF);
                        mem.WriteU32((c.S5 + 108u) + 0u, c.V0);
                        goto clearScale;
                    }
                    c.V0 = c.V0 - 10360u;
                    mem.WriteU32((c.S5 + 108u) + 0u, c.V0);

                // S5+116 is cleared for slot 0, as S5+118 is for slot 1.
                clearScale:
                    mem.WriteU16((c.S5 + 116u) + 0u, (ushort)(0u));
                    goto readScalePair;

                BB_8005FA6C:
                    c.S2 = 0u;

                // Slot 1 stores the same fixed address the slot 0 search falls back to.
                setSecondScale:
                    c.S1 = 1u;
                    c.V0 = (2148466688u - 10360u);
                    mem.WriteU32((c.S5 + 112u) + 0u, c.V0);
                    mem.WriteU16((c.S5 + 118u) + 0u, (ushort)(0u));

                // Reads a pair. The first value, OR'ed with S2, goes to the 16-bit stack slot
                // SP+32 + S1×2, and the second goes to S5+104 + S1×2. A0 here comes from the
                // pointer held at SP+224, not from the SP+72 address used elsewhere.
                readScalePair:
                    c.A0 = mem.ReadU32((c.SP + 224u) + 0u);
                    c.S0 = c.S1 << 1;
                    c.RA = 2147875472u;
                    func_80060D48(c, m);
                    c.A1 = c.SP + c.S0;
                    c.A0 = mem.ReadU32((c.SP + 224u) + 0u);
                    c.V1 = mem.ReadU32((c.SP + 72u) + 0u);
                    c.V0 = c.V0 | c.S2;
                    mem.WriteU16((c.A1 + 32u) + 0u, (ushort)(c.V0));
                    // Skips one byte between the two values, advancing the SP+72 cursor directly.
                    c.V1 = (c.V1 + 1) & 0xFFFFFFFF;
                    mem.WriteU32((c.SP + 72u) + 0u, c.V1);
                    c.RA = 2147875504u;
                    func_80060D48(c, m);
                    c.V1 = (c.S5 + c.S0) & 0xFFFFFFFF;
                    mem.WriteU16((c.V1 + 104u) + 0u, (ushort)(c.V0));
                    c.V0 = c.V0 << 16;
                    // The second value is scaled by a byte from the structure that also holds the
                    // character-width table: offset 8 for an unflagged pair, offset 20 when S2
                    // carries 32768. Only the low 16 bits of the product are stored.
                    if (c.S2 != 0u)
                    {
                        c.A0 = (uint)((int)c.V0 >> 16);
                    }
                    else
                    {
                        c.A0 = (uint)((int)c.V0 >> 16);
                        c.T3 = (2148335616u - 6928u);
                        c.V0 = (uint)mem.ReadU8((c.T3 + 8u) & 0xFFFFFFFF);
                        mul = (long)((int)(c.A0)) * (int)c.V0; c.LO = (uint)mul; c.HI = (uint)((unchecked((ulong)mul)) >> 32);
                        goto storeScaled;
                    }
                    c.V0 = 2148335616u;
                    c.V0 = (uint)mem.ReadU8((c.V0 - 6908u) & 0xFFFFFFFF);
                    mul = (long)((int)(c.A0)) * (int)c.V0; c.LO = (uint)mul; c.HI = (uint)((unchecked((ulong)mul)) >> 32);

                storeScaled:
                    c.T2 = c.LO;
                    mem.WriteU16((c.V1 + 104u) + 0u, (ushort)(c.T2));
                    c.V0 = mem.ReadU16((c.S5 + 68u) + 0u);
                    // Flag bit 3 in S5+68 marks slot 0 as set, and bit 4 marks slot 1.
                    if (c.S1 == 0u)
                    {
                        c.V0 = c.V0 | 8u;
                        mem.WriteU16((c.S5 + 68u) + 0u, (ushort)(c.V0));
                        goto BB_80060084;
                    }
                    c.V0 = c.V0 | 16u;
                    mem.WriteU16((c.S5 + 68u) + 0u, (ushort)(c.V0));
                    goto BB_80060084;

                // Argument 0 sets S5+0 and S5+188, and 1 sets only S5+188. Argument 2 sets S5+0 to
                // a different fixed address. Any other value, negative included, changes nothing.
                BB_8005FB14:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875612u;
                    func_80060D48(c, m);
                    c.V1 = c.V0;
                    c.T3 = 1u;
                    if (c.V1 == c.T3)
                    {
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            if (c.V1 == 0u)
                            {
                                c.V0 = 2147942400u;
                                goto setPrimaryHandler;
                            }
                            c.V0 = 2147942400u;
                            goto BB_80060084;
                        }
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2147942400u;
                            goto setAltHandler;
                        }
                        c.V0 = 2147942400u;
                        goto BB_80060084;

                    // Falls on into the S5+188 store, so argument 0 updates both fields.
                    setPrimaryHandler:
                        c.V0 = c.V0 - 3620u;
                        mem.WriteU32((c.S5 + 0u) + 0u, c.V0);
                    }
                    c.V0 = 2147942400u;
                    c.V0 = c.V0 - 3248u;
                    mem.WriteU32((c.S5 + 188u) + 0u, c.V0);
                    goto BB_80060084;

                setAltHandler:
                    c.V0 = c.V0 + 4520u;
                    mem.WriteU32((c.S5 + 0u) + 0u, c.V0);
                    goto BB_80060084;

                // Stores the argument at S5+70, first calling func_8006D960 when the word at
                // GP+1804 is nonzero, then calls func_8006DB4C with that value sign-extended. Its
                // 16-bit result minus 128 becomes S5+90, floored at 1. Example: a result of 200
                // gives 72, and 100 gives 1.
                BB_8005FB7C:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147875716u;
                    func_80060D48(c, m);
                    c.V1 = mem.ReadU32((c.GP + 1804u) + 0u);
                    if (c.V1 == 0u)
                    {
                        mem.WriteU16((c.S5 + 70u) + 0u, (ushort)(c.V0));
                    }
                    else
                    {
                        mem.WriteU16((c.S5 + 70u) + 0u, (ushort)(c.V0));
                        c.RA = 2147875740u;
                        func_8006D960(c, m);
                    }
                    c.A0 = (uint)((short)mem.ReadU16((c.S5 + 70u) + 0u));
                    c.RA = 2147875752u;
                    func_8006DB4C(c, m);
                    c.V1 = c.V0;
                    c.V0 = c.V1 << 16;
                    c.V0 = (uint)(((int)c.V0) >> 16);
                    c.V0 = c.V0 - 128u;
                    if ((int)c.V0 <= 0)
                    {
                        mem.WriteU16((c.S5 + 90u) + 0u, (ushort)(c.V1));
                    }
                    else
                    {
                        mem.WriteU16((c.S5 + 90u) + 0u, (ushort)(c.V1));
                        c.V0 = c.V1 - 128u;
                        goto storeWidth;
                    }
                    c.V0 = 1u;

                storeWidth:
                    mem.WriteU16((c.S5 + 90u) + 0u, (ushort)(c.V0));
                    // Also puts a fixed address in S5+0 and sets flag bit 0 of S5+68.
                    c.V0 = 2147876864u;
                    c.V1 = mem.ReadU16((c.S5 + 68u) + 0u);
                    c.V0 = c.V0 + 16148u;
                    mem.WriteU32((c.S5 + 0u) + 0u, c.V0);
                    c.V1 = c.V1 | 1u;
                    mem.WriteU16((c.S5 + 68u) + 0u, (ushort)(c.V1));
                    goto BB_80060084;

                // Switches to mode 1 and steps the cursor back two bytes. For a normal two-byte
                // escape, the next pass re-reads the 64 and its code under the new mode.
                BB_8005FBEC:
                    c.V0 = mem.ReadU32((c.SP + 72u) + 0u);
                    c.T2 = 1u;
                    mem.WriteU32((c.SP + 80u) + 0u, c.T2);
                    c.V0 = c.V0 - 2u;
                    mem.WriteU32((c.SP + 72u) + 0u, c.V0);
                    goto BB_80060084;
                }
                // Mode 1 codes: 100 runs an inline call, and 62 requests a new line start. 110
                // does the same as 62 and also resets FP to 0. Any other code is skipped.
                c.V0 = 100u;
                if (c.V1 == c.V0)
                {
                    c.V0 = (uint)((int)c.V1 < 101 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 101 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 62u;
                    }
                    else
                    {
                        c.V0 = 62u;
                        if (c.V1 == c.V0)
                        {
                            c.T3 = 1u;
                            goto setPending;
                        }
                        c.T3 = 1u;
                        goto BB_80060084;
                    }
                    c.V0 = 110u;
                    if (c.V1 == c.V0)
                    {
                        c.T3 = 1u;
                        goto resetColumn;
                    }
                    c.T3 = 1u;
                    goto BB_80060084;
                }
                // Code 100: the argument, sign-extended from 16 bits and times 4, indexes a word
                // table of call targets. Example: argument 3 reads offset 12.
                c.A0 = c.SP + 72u;
                c.RA = 2147875908u;
                func_80060D48(c, m);
                c.V1 = (2148401152u - 23560u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)(((int)c.V0) >> 14);
                c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                c.T3 = mem.ReadU16((c.SP + 160u) + 0u);
                c.V1 = mem.ReadU32((c.SP + 76u) + 0u);
                c.V0 = mem.ReadU32((c.V0 + 0u) & 0xFFFFFFFF);
                // The call gets A0 = current output entry at SP+76 + 12 + SP+160×4, a word slot of
                // that entry.
                c.S0 = c.T3 << 16;
                c.S0 = (uint)(((int)c.S0) >> 16);
                c.A0 = c.S0 << 2;
                c.A0 = (c.A0 + 12u) & 0xFFFFFFFF;
                c.A0 = (c.V1 + c.A0) & 0xFFFFFFFF;
                c.RA = 2147875964u;
                // The callee's V0 is a unit count. It is added to the character count S3 and,
                // times 12, to the width S6. Example: 2 adds 2 and 24.
                Dispatcher.Call(c, m, c.V0);
                c.S3 = (c.S3 + c.V0) & 0xFFFFFFFF;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)(((int)c.V0) >> 16);
                c.V1 = c.V0 << 1;
                c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                c.V1 = c.V1 << 2;
                // If the callee left its slot nonzero, SP+160 advances past every following
                // nonzero slot to the first zero one. If the slot is still zero, the index stays.
                c.S0 = (c.S0 + 1u) & 0xFFFFFFFF;
                c.A0 = mem.ReadU32((c.SP + 76u) + 0u);
                c.S0 = c.S0 << 2;
                c.S0 = (c.A0 + c.S0) & 0xFFFFFFFF;
                c.V0 = mem.ReadU32((c.S0 + 8u) + 0u);
                if (c.V0 == 0u)
                {
                    c.S6 = (c.S6 + c.V1) & 0xFFFFFFFF;
                    goto BB_80060084;
                }
                c.S6 = (c.S6 + c.V1) & 0xFFFFFFFF;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T2 = mem.ReadU16((c.SP + 160u) + 0u);
                    c.V0 = (c.T2 + 1) & 0xFFFFFFFF;
                    c.V1 = c.V0 << 16;
                    c.V1 = (uint)(((int)c.V1) >> 14);
                    c.V1 = (c.V1 + c.A0) & 0xFFFFFFFF;
                    c.V1 = mem.ReadU32((c.V1 + 12u) & 0xFFFFFFFF);
                    if (c.V1 == 0u)
                    {
                        break;
                    }
                    mem.WriteU16((c.SP + 160u) + 0u, (ushort)(c.V0));
                }
                mem.WriteU16((c.SP + 160u) + 0u, (ushort)(c.V0));
                goto BB_80060084;

            // Code 110 clears FP and falls into the code 62 path.
            resetColumn:
                c.FP = 0u;

            // SP+108 = 1 asks for a new line-start entry. It is acted on at the end of this pass
            // when no line is being finished.
            setPending:
                mem.WriteU32((c.SP + 108u) + 0u, c.T3);
                goto BB_80060084;

            // Mode 2 codes run from 66 to 118: 66 is subtracted and the result must be below 53
            // unsigned. Example: code 70 gives index 4.
            modeTwo:
                c.V0 = (uint)(c.V1 < 53u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 2148270080u;
                }
                else
                {
                    c.V0 = 2148270080u;
                    c.V0 = c.V0 + 24492u;
                    c.V1 = c.V1 << 2;
                    c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                    c.V0 = mem.ReadU32((c.V1 + 0u) & 0xFFFFFFFF);
                    // An index of 53 or more skips this block and falls into the end-line code
                    // below, so it ends the current line.
                    j = c.V0;
                    if (j <= 2147876216u) {
                        if (j == 2147876120u) {
                            goto BB_8005FD18;
                        }
                        if (j == 2147876156u) {
                            goto BB_8005FD3C;
                        }
                        if (j == 2147876216u) {
                            goto BB_8005FD78;
                        }
                    } else if (j <= 2147876304u) {
                        if (j == 2147876252u) {
                            goto BB_8005FD9C;
                        }
                        if (j == 2147876304u) {
                            goto BB_8005FDD0;
                        }
                    } else {
                        if (j == 2147876400u) {
                            goto BB_8005FE30;
                        }
                        if (j == 2147876724u) {
                            goto BB_8005FF74;
                        }
                    }
                    Dispatcher.Call(c, m, c.V0);
                    return;

                // Looks the argument up in the first halfword table and emits an item of kind 1.
                BB_8005FD18:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147876128u;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = (2148401152u - 23596u);
                    c.V0 = (c.V0 + c.T2) & 0xFFFFFFFF;
                    c.S1 = (uint)((short)mem.ReadU16((c.V0 + 0u) & 0xFFFFFFFF));
                    c.S2 = 1u;
                    goto useIndex;

                // Selects a row by the halfword at a fixed address (4 bytes per row) and reads a
                // signed byte from it at the argument's column. That byte, doubled as a halfword
                // offset, indexes the first item table; the item is kind 1.
                BB_8005FD3C:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147876164u;
                    func_80060D48(c, m);
                    c.A0 = 2148401152u;
                    c.V1 = 2148466688u;
                    c.A0 = c.A0 - 23572u;
                    c.S2 = 1u;
                    c.V1 = mem.ReadU16((c.V1 - 4514u) & 0xFFFFFFFF);
                    c.T3 = 2148401152u;
                    c.V1 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)((sbyte)mem.ReadU8((c.V0 + 0u) & 0xFFFFFFFF));
                    c.T3 = c.T3 - 23596u;
                    c.V0 = c.V0 << ((int)c.S2 & 31);
                    goto lookupIndex;

                // Same as the first handler, but with the second halfword table and kind 3.
                BB_8005FD78:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147876224u;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = (2148401152u - 23692u);
                    c.V0 = (c.V0 + c.T2) & 0xFFFFFFFF;
                    c.S1 = (uint)((short)mem.ReadU16((c.V0 + 0u) & 0xFFFFFFFF));
                    c.S2 = 3u;
                    goto useIndex;

                // Kind 9: also records the raw argument in byte 10 of the current output entry
                // before the second-table lookup.
                BB_8005FD9C:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147876260u;
                    func_80060D48(c, m);
                    c.S1 = c.V0;
                    c.S2 = 9u;
                    c.T3 = 2148401152u;
                    c.V0 = mem.ReadU32((c.SP + 76u) + 0u);
                    c.T3 = c.T3 - 23692u;
                    mem.WriteU8((c.V0 + 10u) & 0xFFFFFFFF, (byte)(c.S1));
                    c.V0 = c.S1 << 1;

                lookupIndex:
                    c.V0 = (c.V0 + c.T3) & 0xFFFFFFFF;
                    c.S1 = (uint)((short)mem.ReadU16((c.V0 + 0u) & 0xFFFFFFFF));
                    c.A0 = c.S1;
                    goto emitItem;

                // Second table with kind 1, or kind 5 when SP+104 was set by the 37, 106, 114 byte
                // sequence.
                BB_8005FDD0:
                    c.A0 = c.SP + 72u;
                    c.RA = 2147876312u;
                    func_80060D48(c, m);
                    c.V0 = c.V0 << 1;
                    c.T2 = (2148401152u - 23692u);
                    c.V0 = (c.V0 + c.T2) & 0xFFFFFFFF;
                    c.S2 = 1u;
                    c.T3 = mem.ReadU32((c.SP + 104u) + 0u);
                    c.S1 = (uint)((short)mem.ReadU16((c.V0 + 0u) & 0xFFFFFFFF));
                    if (c.T3 != c.S2)
                    {
                        c.A0 = c.S1;
                        goto emitItem;
                    }
                    c.A0 = c.S1;
                    c.S2 = 5u;

                useIndex:
                    c.A0 = c.S1;

                // All item paths meet here. func_80060D04 gets the index in A0, the output slot
                // address SP+76 in A1, the kind in A2, the line width S6 as a signed 16-bit value
                // in A3, and FP in the stack argument at SP+16. SP+176 then counts one more item.
                emitItem:
                    c.A1 = c.SP + 76u;
                    c.A2 = c.S2;
                    c.A3 = c.S6 << 16;
                    c.A3 = (uint)(((int)c.A3) >> 16);
                    mem.WriteU32((c.SP + 16u) + 0u, c.FP);
                    c.RA = 2147876380u;
                    func_80060D04(c, m);
                    c.T2 = mem.ReadU16((c.SP + 176u) + 0u);
                    c.T2 = (c.T2 + 1) & 0xFFFFFFFF;
                    mem.WriteU16((c.SP + 176u) + 0u, (ushort)(c.T2));
                    goto BB_80060084;

                // Closes a group: the output pointer steps back one 24-byte entry, and the
                // argument is stored in the current 12-byte record at SP+92. The record at S7 gets
                // zeros, FP and the index of that entry.
                BB_8005FE30:
                    c.V0 = mem.ReadU32((c.SP + 76u) + 0u);
                    c.A0 = c.SP + 72u;
                    c.V0 = (c.V0 - 24u) & 0xFFFFFFFF;
                    mem.WriteU32((c.SP + 76u) + 0u, c.V0);
                    c.RA = 2147876420u;
                    func_80060D48(c, m);
                    c.T3 = mem.ReadU32((c.SP + 92u) + 0u);
                    c.A1 = mem.ReadU32((c.SP + 72u) + 0u);
                    c.V1 = mem.ReadU32((c.SP + 76u) + 0u);
                    mem.WriteU16((c.T3 + 0u) & 0xFFFFFFFF, (ushort)(c.V0));
                    mem.WriteU16((c.S7 - 6u) + 0u, (ushort)(0u));
                    mem.WriteU16((c.S7 - 4u) + 0u, (ushort)(0u));
                    mem.WriteU16((c.S7 - 2u) + 0u, (ushort)(c.FP));
                    mem.WriteU16((c.S7 + 0u) + 0u, (ushort)(0u));
                    c.T2 = mem.ReadU32((c.SP + 84u) + 0u);
                    // Index = (SP+76 − SP+84) / 24, computed without a divide. The shifts and adds
                    // build 0x55555555, and negating gives 0xAAAAAAAB, the inverse of 3 modulo
                    // 2^32; the arithmetic shift by 3 removes the factor 8. Example: a difference
                    // of 72 gives 24, then 3.
                    c.V1 = (c.V1 - c.T2) & 0xFFFFFFFF;
                    c.V0 = c.V1 << 2;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V1 = c.V0 << 4;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V1 = c.V0 << 8;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V1 = c.V0 << 16;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V0 = (0u - c.V0) & 0xFFFFFFFF;
                    c.V0 = (uint)(((int)c.V0) >> 3);
                    mem.WriteU16((c.S7 + 2u) + 0u, (ushort)(c.V0));
                    // Each following byte 118 adds one member. Its argument goes to byte 10 of the
                    // current entry and selects a 20-byte row of the table in S0; that row's byte
                    // 5 indexes the second halfword table for a kind-73 item. The count at S7
                    // grows by one per member.
                    c.V1 = (uint)mem.ReadU8((c.A1 + 0u) & 0xFFFFFFFF);
                    c.V0 = 118u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148401152u;
                    }
                    else
                    {
                        c.V0 = 2148401152u;
                        c.S0 = c.V0 - 24760u;
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = c.SP + 72u;
                            c.V0 = (c.A1 + 1u) & 0xFFFFFFFF;
                            mem.WriteU32((c.SP + 72u) + 0u, c.V0);
                            c.RA = 2147876544u;
                            func_80060D48(c, m);
                            c.S1 = c.V0;
                            c.A1 = c.SP + 76u;
                            c.A2 = 73u;
                            c.A3 = c.S6 << 16;
                            c.A3 = (uint)(((int)c.A3) >> 16);
                            c.T3 = 2148401152u;
                            c.V0 = mem.ReadU32((c.SP + 76u) + 0u);
                            c.T3 = c.T3 - 23692u;
                            mem.WriteU8((c.V0 + 10u) & 0xFFFFFFFF, (byte)(c.S1));
                            c.V0 = c.S1 << 2;
                            c.V0 = c.V0 + c.S1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S0;
                            c.V0 = (uint)mem.ReadU8((c.V0 + 5u) & 0xFFFFFFFF);
                            c.T2 = mem.ReadU16((c.SP + 176u) + 0u);
                            c.V0 = c.V0 << 1;
                            c.V0 = (c.V0 + c.T3) & 0xFFFFFFFF;
                            c.S1 = (uint)((short)mem.ReadU16((c.V0 + 0u) & 0xFFFFFFFF));
                            c.T2 = (c.T2 + 1) & 0xFFFFFFFF;
                            mem.WriteU16((c.SP + 176u) + 0u, (ushort)(c.T2));
                            mem.WriteU32((c.SP + 16u) + 0u, c.FP);
                            c.A0 = c.S1;
                            c.RA = 2147876636u;
                            func_80060D04(c, m);
                            c.V0 = mem.ReadU16((c.S7 + 0u) + 0u);
                            c.A1 = mem.ReadU32((c.SP + 72u) + 0u);
                            c.V0 = (c.V0 + 1) & 0xFFFFFFFF;
                            mem.WriteU16((c.S7 + 0u) + 0u, (ushort)(c.V0));
                            c.V1 = (uint)mem.ReadU8((c.A1 + 0u) & 0xFFFFFFFF);
                            c.V0 = 118u;
                        } while (c.V1 == c.V0);
                    }
                    // Then both record pointers advance by 12 and the line is ended through
                    // SP+112. The record count at the SP+96 object's +4 grows by one, and the
                    // cursor skips two bytes.
                    c.S7 = c.S7 + 12u;
                    c.T3 = mem.ReadU32((c.SP + 92u) + 0u);
                    c.V1 = mem.ReadU32((c.SP + 72u) + 0u);
                    c.T3 = c.T3 + 12u;
                    mem.WriteU32((c.SP + 92u) + 0u, c.T3);
                    c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
                    c.T2 = 1u;
                    mem.WriteU32((c.SP + 112u) + 0u, c.T2);
                    c.V0 = mem.ReadU32((c.T3 + 4u) + 0u);
                    c.V1 = c.V1 + 2u;
                    c.V0 = c.V0 + c.T2;
                    mem.WriteU32((c.T3 + 4u) + 0u, c.V0);
                    mem.WriteU32((c.SP + 72u) + 0u, c.V1);
                    goto BB_80060084;
                }

            // Ends the current line at the end of this pass.
            BB_8005FF74:
                c.T2 = 1u;
                mem.WriteU32((c.SP + 112u) + 0u, c.T2);
                goto BB_80060084;
            }
            // Plain bytes: 37 starts a two- or three-byte sequence, 0 ends the text, and every
            // other value is measured as a character.
            c.V0 = 37u;
            if (c.V1 != c.V0)
            {
                c.V0 = 35u;
            }
            else
            {
                c.V0 = 35u;
                // The cursor is read and advanced through the slot address held at SP+224. A
                // following 35 counts as one character 24 wide, and 106 then 114 sets SP+104 for
                // the kind choice. Anything else is consumed and ignored.
                c.T3 = mem.ReadU32((c.SP + 224u) + 0u);
                c.V1 = mem.ReadU32((c.T3 + 0u) & 0xFFFFFFFF);
                c.A0 = mem.ReadU8((c.V1 + 0u) & 0xFFFFFFFF);
                c.V1 = (c.V1 + 1) & 0xFFFFFFFF;
                if (c.A0 == c.V0)
                {
                    mem.WriteU32((c.T3 + 0u) + 0u, c.V1);
                }
                else
                {
                    mem.WriteU32((c.T3 + 0u) + 0u, c.V1);
                    c.V0 = 106u;
                    if (c.A0 != c.V0)
                    {
                        goto BB_80060084;
                    }
                    c.V0 = mem.ReadU8((c.V1 + 0u) & 0xFFFFFFFF);
                    c.V1 = (c.V1 + 1) & 0xFFFFFFFF;
                    mem.WriteU32((c.T3 + 0u) + 0u, c.V1);
                    c.V1 = 114u;
                    if (c.V0 != c.V1)
                    {
                        c.T2 = 1u;
                        goto BB_80060084;
                    }
                    c.T2 = 1u;
                    mem.WriteU32((c.SP + 104u) + 0u, c.T2);
                    goto BB_80060084;
                }
                c.S3 = (c.S3 + 1) & 0xFFFFFFFF;
                c.S6 = (c.S6 + 24u) & 0xFFFFFFFF;
                goto BB_80060084;
            }
            // Byte 0 ends the line, with mark value 16 in SP+120.
            if (c.V1 != 0u)
            {
                c.T3 = 2148335616u;
            }
            else
            {
                c.T3 = 2148335616u;
                c.T3 = 16u;
                c.T2 = 1u;
                mem.WriteU32((c.SP + 120u) + 0u, c.T3);
                mem.WriteU32((c.SP + 112u) + 0u, c.T2);
                goto BB_80060084;
            }
            // A character's width is the byte at table pointer + byte×4 − 126, where the table
            // pointer is the word at +4 of the same structure as the scale bytes. The width is
            // added to S6, and S3 counts one more character.
            c.T3 = (c.T3 - 6928u) & 0xFFFFFFFF;
            c.V0 = c.V1 << 2;
            c.A0 = mem.ReadU32((c.T3 + 4u) & 0xFFFFFFFF);
            c.T2 = mem.ReadU16((c.SP + 192u) + 0u);
            c.V0 = (c.V0 + c.A0) & 0xFFFFFFFF;
            c.V1 = (uint)mem.ReadU8((c.V0 - 126u) & 0xFFFFFFFF);
            c.V0 = c.T2 << 16;
            c.V1 = (c.S6 + c.V1) & 0xFFFFFFFF;
            c.S6 = c.V1;
            c.V1 = c.V1 << 16;
            // The line wraps when the width limit SP+192 is less than the new width, both compared
            // as signed 16-bit values.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S3 = (c.S3 + 1) & 0xFFFFFFFF;
            }
            else
            {
                c.S3 = (c.S3 + 1) & 0xFFFFFFFF;
                c.A1 = 32u;
                // Backtracks one byte at a time, removing each byte's width and count, until a
                // byte 32 is read. The cursor is left on that byte, and its own width and count
                // are removed too.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32((c.SP + 72u) + 0u);
                    c.V0 = (c.V1 - 1) & 0xFFFFFFFF;
                    mem.WriteU32((c.SP + 72u) + 0u, c.V0);
                    c.S4 = (uint)mem.ReadU8((c.V1 - 1) & 0xFFFFFFFF);
                    c.V1 = (c.S4 & 255u);
                    c.V0 = c.V1 << 2;
                    c.V0 = (c.V0 + c.A0) & 0xFFFFFFFF;
                    c.V0 = (uint)mem.ReadU8((c.V0 - 126u) & 0xFFFFFFFF);
                    c.S3 = (c.S3 - 1) & 0xFFFFFFFF;
                    if (c.V1 == c.A1)
                    {
                        break;
                    }
                    c.S6 = (c.S6 - c.V0) & 0xFFFFFFFF;
                }
                c.S6 = (c.S6 - c.V0) & 0xFFFFFFFF;
                // Marks the break: SP+120 = 32 for the entry mark, SP+116 so the byte 32 is
                // rewritten as 64, and SP+112 to end the line. S4 is 32, so the scan continues.
                c.T3 = 32u;
                c.T2 = 1u;
                mem.WriteU32((c.SP + 120u) + 0u, c.T3);
                c.T3 = c.T2;
                mem.WriteU32((c.SP + 116u) + 0u, c.T2);
                mem.WriteU32((c.SP + 112u) + 0u, c.T3);
            }

        // End of every pass: with SP+112 = 1 the line is finished; otherwise only a pending line
        // start is checked.
        BB_80060084:
            c.T2 = mem.ReadU32((c.SP + 112u) + 0u);
            c.T3 = 1u;
            if (c.T2 != c.T3)
            {
                c.T2 = 1u;
                goto checkPending;
            }
            c.T2 = 1u;
            // For a wrap, the byte under the cursor, the byte 32, is overwritten with 64, so the
            // next pass reads it as an escape. Otherwise the cursor steps back two bytes.
            c.T2 = mem.ReadU32((c.SP + 116u) + 0u);
            if (c.T2 != c.T3)
            {
                c.V0 = 64u;
            }
            else
            {
                c.V0 = 64u;
                c.V1 = mem.ReadU32((c.SP + 72u) + 0u);
                mem.WriteU8((c.V1 + 0u) + 0u, (byte)(c.V0));
                goto measureLine;
            }
            c.V0 = mem.ReadU32((c.SP + 72u) + 0u);
            c.V0 = c.V0 - 2u;
            mem.WriteU32((c.SP + 72u) + 0u, c.V0);

        // Keeps per-text maxima as signed 16-bit values: the widest line at SP+136 and the most
        // characters at SP+152. SP+128 accumulates SP+152 after that update, and SP+144 keeps the
        // largest FP reached.
        measureLine:
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16((c.SP + 136u) + 0u);
            c.T3 = mem.ReadU32((c.SP + 72u) + 0u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                mem.WriteU32((c.SP + 100u) + 0u, c.T3);
            }
            else
            {
                mem.WriteU32((c.SP + 100u) + 0u, c.T3);
                mem.WriteU16((c.SP + 136u) + 0u, (ushort)(c.S6));
            }
            c.T3 = mem.ReadU16((c.SP + 152u) + 0u);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                mem.WriteU16((c.SP + 152u) + 0u, (ushort)(c.S3));
            }
            c.T2 = mem.ReadU16((c.SP + 128u) + 0u);
            c.T3 = mem.ReadU16((c.SP + 152u) + 0u);
            c.T2 = c.T2 + c.T3;
            mem.WriteU16((c.SP + 128u) + 0u, (ushort)(c.T2));
            c.T2 = mem.ReadU16((c.SP + 144u) + 0u);
            c.FP = c.FP + 1u;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.S6 = 0u;
            }
            else
            {
                c.S6 = 0u;
                mem.WriteU16((c.SP + 144u) + 0u, (ushort)(c.FP));
            }
            // The next line starts empty, in mode 1, with slot index 0 and no end request.
            c.S3 = c.S6;
            c.T3 = 1u;
            mem.WriteU16((c.SP + 160u) + 0u, (ushort)(0u));
            mem.WriteU32((c.SP + 80u) + 0u, c.T3);
            mem.WriteU32((c.SP + 112u) + 0u, 0u);
            goto checkWrap;

        // Reached only from the wrap scan: ORs the mark in SP+120 into the flags halfword at +2 of
        // the entry found.
        markEntry:
            Interrupts.Poll(c, m);
            c.T2 = mem.ReadU32((c.SP + 120u) + 0u);
            c.V0 = c.A0 | c.T2;
            mem.WriteU16((c.V1 + 2u) + 0u, (ushort)(c.V0));
            goto endWrap;

        // A pending line start writes a fresh 24-byte entry at SP+76: FP, three zero halfwords and
        // the cursor. It clears the word slot at SP+160, bumps the line-start count SP+168,
        // switches to mode 2 and moves SP+76 to the next entry.
        checkPending:
            c.T3 = mem.ReadU32((c.SP + 108u) + 0u);
            if (c.T3 == c.T2)
            {
                c.T3 = mem.ReadU16((c.SP + 168u) + 0u);
                c.V0 = mem.ReadU32((c.SP + 76u) + 0u);
                c.V1 = mem.ReadU32((c.SP + 72u) + 0u);
                mem.WriteU32((c.SP + 104u) + 0u, 0u);
                mem.WriteU32((c.SP + 108u) + 0u, 0u);
                c.T3 = (c.T3 + c.T2) & 0xFFFFFFFF;
                c.T2 = 2u;
                mem.WriteU16((c.SP + 168u) + 0u, (ushort)(c.T3));
                mem.WriteU32((c.SP + 80u) + 0u, c.T2);
                mem.WriteU16((c.V0 + 0u) + 0u, (ushort)(c.FP));
                mem.WriteU16((c.V0 + 2u) + 0u, (ushort)(0u));
                mem.WriteU16((c.V0 + 4u) + 0u, (ushort)(0u));
                mem.WriteU16((c.V0 + 6u) + 0u, (ushort)(0u));
                mem.WriteU32((c.V0 + 8u) + 0u, c.V1);
                c.T3 = mem.ReadU16((c.SP + 160u) + 0u);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)(((int)c.V1) >> 14);
                c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
                c.V0 = (c.V0 + 24u) & 0xFFFFFFFF;
                mem.WriteU32((c.V1 + 12u) + 0u, 0u);
                mem.WriteU32((c.SP + 76u) + 0u, c.V0);
                mem.WriteU16((c.V0 + 2u) + 0u, (ushort)(0u));
            }

        // With a mark pending, entries are scanned backwards from the last written one down to
        // SP+84, and the first whose flags lack bit 0 gets the mark. If none qualifies, the mark
        // is dropped when SP+120 is cleared.
        checkWrap:
            c.T2 = mem.ReadU32((c.SP + 120u) + 0u);
            if (c.T2 == 0u)
            {
                continue;
            }
            c.V1 = mem.ReadU32((c.SP + 76u) + 0u);
            c.T3 = mem.ReadU32((c.SP + 84u) + 0u);
            c.V1 = (c.V1 - 24u) & 0xFFFFFFFF;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0u)
            {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16((c.V1 + 2u) + 0u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u)
                    {
                        goto markEntry;
                    }
                    c.T2 = mem.ReadU32((c.SP + 84u) + 0u);
                    c.V1 = (c.V1 - 24u) & 0xFFFFFFFF;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0u);
            }

        endWrap:
            mem.WriteU32((c.SP + 120u) + 0u, 0u);
        } while (c.S4 != 0u);

        // After the text, SP+184 = number of entries + 1, using the same multiply for the divide
        // by 24. A terminator entry with 65535 and zero flags is written at SP+76.
        c.A0 = mem.ReadU32((c.SP + 76u) + 0u);
        c.T3 = mem.ReadU32((c.SP + 84u) + 0u);
        c.V1 = (c.A0 - c.T3) & 0xFFFFFFFF;
        c.V0 = c.V1 << 2;
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        c.V1 = c.V0 << 4;
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        c.V1 = c.V0 << 8;
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        c.V1 = c.V0 << 16;
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        c.V0 = (0u - c.V0) & 0xFFFFFFFF;
        c.V0 = (uint)(((int)c.V0) >> 3);
        c.V0 = (c.V0 + 1) & 0xFFFFFFFF;
        mem.WriteU16((c.SP + 184u) + 0u, (ushort)(c.V0));
        // Only the low 16 bits, 65535, reach memory.
        c.V0 = (65535u & 65535u) << 16;
        c.V0 = c.V0 | 65535u;
        mem.WriteU16((c.A0 + 0u) + 0u, (ushort)(c.V0));
        mem.WriteU16((c.A0 + 2u) + 0u, (ushort)(0u));
        // A minimum from the SP+208 code raises the most-characters count and sets the widest
        // width to 13 per character. Example: a minimum of 10 gives 130.
        c.T2 = mem.ReadU16((c.SP + 152u) + 0u);
        c.T3 = mem.ReadU16((c.SP + 208u) + 0u);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A0 = (uint)((int)c.V1 >> 16);
        }
        else
        {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16((c.SP + 152u) + 0u, (ushort)(c.T2));
            c.V0 = c.A0 << 1;
            c.V0 = (c.V0 + c.A0) & 0xFFFFFFFF;
            c.V0 = c.V0 << 2;
            c.V0 = (c.V0 + c.A0) & 0xFFFFFFFF;
            mem.WriteU16((c.SP + 136u) + 0u, (ushort)(c.V0));
        }
        // Groups from the 118 sequences: with a positive record count, A1 collects the largest
        // member count (+8 of any record). The SP+96 object's +8 collects the largest byte 2 found
        // through any member's +16 pointer.
        c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
        c.V0 = mem.ReadU32((c.T3 + 4u) & 0xFFFFFFFF);
        if ((int)c.V0 <= 0)
        {
            c.A1 = 0u;
        }
        else
        {
            // SP+92 is stepped back one record first. If it already equalled SP+88, the record
            // walk is skipped.
            c.A1 = 0u;
            c.V0 = mem.ReadU32((c.SP + 92u) + 0u);
            c.T3 = mem.ReadU32((c.SP + 88u) + 0u);
            c.T2 = c.V0;
            c.T2 = (c.T2 - 12u) & 0xFFFFFFFF;
            if (c.V0 == c.T3)
            {
                mem.WriteU32((c.SP + 92u) + 0u, c.T2);
            }
            else
            {
                mem.WriteU32((c.SP + 92u) + 0u, c.T2);
                c.A0 = c.T2;
                // Records are walked from the last one back to the one at SP+88.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)((short)mem.ReadU16((c.A0 + 8u) & 0xFFFFFFFF));
                    c.V0 = (uint)(((int)c.V0) >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = mem.ReadU16((c.A0 + 8u) & 0xFFFFFFFF);
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)((short)mem.ReadU16((c.A0 + 8u) & 0xFFFFFFFF));
                    c.V1 = (uint)((short)mem.ReadU16((c.A0 + 10u) & 0xFFFFFFFF));
                    c.T2 = mem.ReadU32((c.SP + 84u) + 0u);
                    // Each record's +10 field is an entry index (24 bytes each from SP+84), and +8
                    // is its member count. SP+76 is left pointing at the group's first entry.
                    c.S3 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V0 = c.V0 << 3;
                    c.V1 = (c.T2 + c.V0) & 0xFFFFFFFF;
                    // A zero member count makes S3 negative and skips the member scan.
                    if ((int)c.S3 < 0)
                    {
                        mem.WriteU32((c.SP + 76u) + 0u, c.V1);
                    }
                    else
                    {
                        mem.WriteU32((c.SP + 76u) + 0u, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = (c.V0 + c.S3) & 0xFFFFFFFF;
                        c.V0 = c.V0 << 3;
                        c.V1 = (c.V0 + c.V1) & 0xFFFFFFFF;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32((c.V1 + 16u) & 0xFFFFFFFF);
                            c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
                            c.S1 = (uint)mem.ReadU8((c.V0 + 2u) & 0xFFFFFFFF);
                            c.V0 = mem.ReadU32((c.T3 + 8u) & 0xFFFFFFFF);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0u)
                            {
                                mem.WriteU32((c.T3 + 8u) + 0u, c.S1);
                            }
                            c.S3 = (c.S3 - 1) & 0xFFFFFFFF;
                            if ((int)c.S3 < 0)
                            {
                                break;
                            }
                            c.V1 = (c.V1 - 24u) & 0xFFFFFFFF;
                        }
                        c.V1 = (c.V1 - 24u) & 0xFFFFFFFF;
                    }
                    c.V0 = c.A0;
                    c.A0 = (c.A0 - 12u) & 0xFFFFFFFF;
                    c.T2 = mem.ReadU32((c.SP + 92u) + 0u);
                    c.T3 = mem.ReadU32((c.SP + 88u) + 0u);
                    c.T2 = (c.T2 - 12u) & 0xFFFFFFFF;
                    if (c.V0 == c.T3)
                    {
                        break;
                    }
                    mem.WriteU32((c.SP + 92u) + 0u, c.T2);
                }
                mem.WriteU32((c.SP + 92u) + 0u, c.T2);
            }
            // Grid width = largest cell byte × largest member count. If it exceeds the widest line
            // it replaces it, and if it also exceeds the width limit, the limit is rounded up to
            // an odd number of cells.
            c.T2 = mem.ReadU32((c.SP + 96u) + 0u);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32((c.T2 + 8u) & 0xFFFFFFFF);
            c.V0 = (uint)(((int)c.V0) >> 16);
            mul = (long)((int)(c.A0)) * (int)c.V0; c.LO = (uint)mul; c.HI = (uint)((unchecked((ulong)mul)) >> 32);
            c.T2 = mem.ReadU16((c.SP + 136u) + 0u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V1 = c.S1 << 16;
            }
            else
            {
                c.V1 = c.S1 << 16;
                c.T3 = mem.ReadU16((c.SP + 192u) + 0u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    mem.WriteU16((c.SP + 136u) + 0u, (ushort)(c.S1));
                }
                else
                {
                    mem.WriteU16((c.SP + 136u) + 0u, (ushort)(c.S1));
                    c.T2 = mem.ReadU32((c.SP + 96u) + 0u);
                    c.V0 = mem.ReadU16((c.T2 + 8u) & 0xFFFFFFFF);
                    // Example: a limit of 100 and cell width 12 give (12 + 99) / 12 = 9, already
                    // odd, so the limit becomes 108. A limit of 96 gives 8, made 9, also 108.
                    c.V1 = (c.T3 - 1) & 0xFFFFFFFF;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)(((int)c.V0) >> 16);
                    if (c.A0 != 0u)
                    {
                        if (c.V0 == 2147483648u && c.A0 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                        else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
                    }

                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1u;
                    rm = (long)((int)(c.S1)) * (int)c.A0; c.LO = (uint)rm; c.HI = (uint)((unchecked((ulong)rm)) >> 32);
                    c.T2 = c.LO;
                    mem.WriteU16((c.SP + 192u) + 0u, (ushort)(c.T2));
                }
            }
            // With groups present, the height limit becomes line height + 15, replacing any value
            // set by a code.
            c.V0 = mem.ReadU16((c.S5 + 72u) + 0u);
            c.V0 = (c.V0 + 15) & 0xFFFFFFFF;
            mem.WriteU16((c.SP + 200u) + 0u, (ushort)(c.V0));
        }
        // Text height is lines (SP+144) × S5+72. The width limit is lowered to the widest line and
        // SP+200 to that height, so neither ends larger than the content.
        c.T2 = mem.ReadU16((c.SP + 136u) + 0u);
        c.A2 = mem.ReadU16((c.S5 + 72u) + 0u);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16((c.SP + 144u) + 0u);
        mul = (long)((int)(c.T2)) * (int)c.A2; c.LO = (uint)mul; c.HI = (uint)((unchecked((ulong)mul)) >> 32);
        c.T3 = mem.ReadU16((c.SP + 192u) + 0u);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0u)
        {
            c.T3 = mem.ReadU16((c.SP + 136u) + 0u);
            mem.WriteU16((c.SP + 192u) + 0u, (ushort)(c.T3));
        }
        c.T2 = mem.ReadU16((c.SP + 200u) + 0u);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)(((int)c.V0) >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V1 = c.A2 << 16;
        }
        else
        {
            c.V1 = c.A2 << 16;
            mem.WriteU16((c.SP + 200u) + 0u, (ushort)(c.A0));
        }
        // Visible lines S6 = ceiling of height limit / line height. Example: (200 − 1 + 16) / 16 =
        // 13 for a limit of 200 and line height 16.
        c.T3 = mem.ReadU16((c.SP + 200u) + 0u);
        c.V1 = (uint)(((int)c.V1) >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)(((int)c.V0) >> 16);
        c.V0 = c.V0 - 1u;
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        if (c.V1 != 0u)
        {
            if (c.V0 == 2147483648u && c.V1 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
            else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
        }

        c.V0 = c.LO;
        // With flag bit 1 of S5+68 set, S5+90 becomes text height × 4096 divided by S5+90 × 15 /
        // 64. When S5+90 is 0, the divisor is built from SP+128 instead. Example: height 48 and
        // S5+90 of 64 give 196608 / 15 = 13107.
        c.V1 = mem.ReadU16((c.S5 + 68u) + 0u);
        c.V1 = c.V1 & 1u;
        if (c.V1 == 0u)
        {
            c.S6 = c.V0;
        }
        else
        {
            c.S6 = c.V0;
            c.A0 = (uint)((short)mem.ReadU16((c.S5 + 90u) + 0u));
            if (c.A0 == 0u)
            {
                c.V1 = c.A1 << 12;
            }
            else
            {
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = (c.V0 - c.A0) & 0xFFFFFFFF;
                c.V0 = (uint)(((int)c.V0) >> 6);
                if (c.V0 != 0u)
                {
                    if (c.V1 == 2147483648u && c.V0 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                    else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                }

                c.V1 = c.LO;
                mem.WriteU16((c.S5 + 90u) + 0u, (ushort)(c.V1));
                goto layoutBox;
            }
            // Example for the zero case: SP+128 = 100 gives 7500 >> 10 = 7, then 7 × 60 = 420, so
            // a height of 48 yields 196608 / 420 = 468.
            c.T2 = mem.ReadU16((c.SP + 128u) + 0u);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)(((int)c.V0) >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = (c.A0 + c.V0) & 0xFFFFFFFF;
            c.V1 = c.A0 << 4;
            c.V1 = (c.V1 - c.A0) & 0xFFFFFFFF;
            c.V1 = (uint)(((int)c.V1) >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
            c.V0 = c.V0 << 2;
            if (c.V0 != 0u)
            {
                if (c.A1 == 2147483648u && c.V0 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0); }
            }

            c.A1 = c.LO;
            mem.WriteU16((c.S5 + 90u) + 0u, (ushort)(c.A1));
        }

    // Block size: 196 header bytes, 24 per entry (SP+184), 56 per item (SP+176), 4 × (visible
    // lines + 3) and 4 × (line starts + 1). Then come 64 bytes, or 80 plus 12 per group record
    // when groups exist.
    layoutBox:
        c.T2 = mem.ReadU16((c.SP + 184u) + 0u);
        c.T3 = mem.ReadU16((c.SP + 176u) + 0u);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)(((int)c.V1) >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)(((int)c.V0) >> 16);
        // Items take 56 bytes each: (n×16 − n×2) × 4. Example: 3 items need 168.
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
        c.S3 = c.V0 << 2;
        c.V1 = (c.S3 + 196u) & 0xFFFFFFFF;
        c.V1 = (c.S4 + c.V1) & 0xFFFFFFFF;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)(((int)c.V0) >> 16);
        c.V0 = c.S2 + 3u;
        c.V0 = c.V0 << 2;
        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
        c.T2 = mem.ReadU16((c.SP + 168u) + 0u);
        c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)(((int)c.V0) >> 16);
        c.V0 = c.S0 + 1u;
        c.V0 = c.V0 << 2;
        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
        c.A0 = mem.ReadU32((c.T3 + 4u) & 0xFFFFFFFF);
        if ((int)c.A0 <= 0)
        {
            c.S1 = c.V1 + 64u;
        }
        else
        {
            c.S1 = c.V1 + 64u;
            c.V1 = c.V1 + 80u;
            c.V0 = c.A0 << 1;
            c.V0 = (c.V0 + c.A0) & 0xFFFFFFFF;
            c.V0 = c.V0 << 2;
            c.S1 = (c.V1 + c.V0) & 0xFFFFFFFF;
        }
        c.A0 = c.S1;
        c.A1 = 0u;
        c.RA = 2147878320u;
        // func_800A403C gets the size with A1 = 0. Its V0 is kept at GP+1552, and every later
        // field write goes through that pointer.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32((c.GP + 1552u) + 0u, c.A0);
        c.A2 = 196u;
        c.RA = 2147878340u;
        // func_800234C4 is called with the block, S5 and 196, the size of the header that precedes
        // the block+196 area.
        func_800234C4(c, m);
        c.A1 = 0u;
        c.A2 = 2u;
        // Splits the block into consecutive areas in the same order as the size sum: +32 entries
        // at block+196, +44 items, +36 the line area (S2×4 + 12 bytes), +40 the line-start area
        // (S0×4 + 4), and +24 the tail.
        c.V0 = c.S2 << ((int)c.A2 & 31);
        c.T0 = mem.ReadU32((c.GP + 1552u) + 0u);
        c.V0 = (c.V0 + 12u) & 0xFFFFFFFF;
        c.V1 = (c.T0 + 196u) & 0xFFFFFFFF;
        mem.WriteU32((c.T0 + 32u) + 0u, c.V1);
        c.V1 = (c.V1 + c.S4) & 0xFFFFFFFF;
        mem.WriteU32((c.T0 + 44u) + 0u, c.V1);
        c.V1 = (c.V1 + c.S3) & 0xFFFFFFFF;
        mem.WriteU32((c.T0 + 36u) + 0u, c.V1);
        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 = (c.V0 + 4u) & 0xFFFFFFFF;
        mem.WriteU32((c.T0 + 40u) + 0u, c.V1);
        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFF;
        mem.WriteU32((c.T0 + 24u) + 0u, c.V1);
        // The width and height limits go to +84 and +86. Then func_8009EFC4 is called with
        // block+80, A1 = 0, A2 = 2 and A3 = 0, and its V0 is stored at +28.
        c.T2 = mem.ReadU16((c.SP + 192u) + 0u);
        c.A3 = c.A1;
        mem.WriteU16((c.T0 + 84u) + 0u, (ushort)(c.T2));
        c.T3 = mem.ReadU16((c.SP + 200u) + 0u);
        c.A0 = c.T0 + 80u;
        mem.WriteU16((c.T0 + 86u) + 0u, (ushort)(c.T3));
        c.RA = 2147878436u;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32((c.GP + 1552u) + 0u);
        c.A0 = mem.ReadU16((c.A1 + 86u) + 0u);
        mem.WriteU32((c.A1 + 28u) + 0u, c.V0);
        // The height at +86 grows by 4 and by both scaled values at S5+104 and S5+106. It grows by
        // 40 more when the word at block+8 equals the third fixed address tested for slot 0.
        c.A0 = (c.A0 + 4u) & 0xFFFFFFFF;
        mem.WriteU16((c.A1 + 86u) + 0u, (ushort)(c.A0));
        c.V0 = mem.ReadU16((c.S5 + 104u) + 0u);
        c.V1 = mem.ReadU16((c.S5 + 106u) + 0u);
        c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
        c.A0 = (c.A0 + c.V0) & 0xFFFFFFFF;
        c.V0 = 2148401152u;
        c.V1 = mem.ReadU32((c.A1 + 8u) + 0u);
        c.V0 = c.V0 - 23524u;
        if (c.V1 != c.V0)
        {
            mem.WriteU16((c.A1 + 86u) + 0u, (ushort)(c.A0));
        }
        else
        {
            mem.WriteU16((c.A1 + 86u) + 0u, (ushort)(c.A0));
            c.V0 = (c.A0 + 40u) & 0xFFFFFFFF;
            mem.WriteU16((c.A1 + 86u) + 0u, (ushort)(c.V0));
        }
        // Horizontal position +80 = 256 − width / 2. Example: width 200 gives 156.
        c.V0 = 256u;
        c.T2 = mem.ReadU16((c.SP + 192u) + 0u);
        c.A0 = mem.ReadU32((c.GP + 1552u) + 0u);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)(((int)c.V1) >> 17);
        c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
        mem.WriteU16((c.A0 + 80u) + 0u, (ushort)(c.V0));
        // Vertical position +82 is 208 − height without the SP+216 code, or 120 − height / 2 with
        // it. Example: height 100 gives 108 or 70.
        c.T3 = mem.ReadU32((c.SP + 216u) + 0u);
        if (c.T3 != 0u)
        {
            c.V0 = 120u;
        }
        else
        {
            c.V0 = 120u;
            c.V1 = mem.ReadU16((c.A0 + 86u) + 0u);
            c.V0 = 208u;
            goto storeOffset;
        }
        c.V1 = mem.ReadU16((c.A0 + 86u) + 0u);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)(((int)c.V1) >> 17);

    storeOffset:
        c.V0 = (c.V0 - c.V1) & 0xFFFFFFFF;
        mem.WriteU16((c.A0 + 82u) + 0u, (ushort)(c.V0));
        // Groups are laid out as centered rows. Columns = width limit / cell width goes to the
        // SP+96 object's +12, and each record is handled in order through A3, which points at its
        // +8 count field.
        c.T2 = mem.ReadU32((c.SP + 96u) + 0u);
        c.V0 = mem.ReadU32((c.T2 + 4u) & 0xFFFFFFFF);
        if ((int)c.V0 > 0)
        {
            c.T3 = mem.ReadU16((c.SP + 192u) + 0u);
            c.V0 = mem.ReadU32((c.T2 + 8u) & 0xFFFFFFFF);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)(((int)c.V1) >> 16);
            if (c.V0 != 0u)
            {
                if (c.A0 == 2147483648u && c.V0 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); }
            }

            c.V0 = c.LO;
            c.V1 = mem.ReadU32((c.T2 + 4u) & 0xFFFFFFFF);
            c.S3 = 0u;
            if ((int)c.V1 <= 0)
            {
                mem.WriteU32((c.T2 + 12u) + 0u, c.V0);
            }
            else
            {
                mem.WriteU32((c.T2 + 12u) + 0u, c.V0);
                c.T2 = mem.ReadU32((c.SP + 92u) + 0u);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8u;
                c.A3 = (c.A3 + 12u) & 0xFFFFFFFF;
                c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Left margin SP+136 = (width limit − count × cell width) / 2, or 0 when the
                    // row is wider than the limit.
                    c.V1 = (uint)((short)mem.ReadU16((c.A3 + 0u) & 0xFFFFFFFF));
                    c.V0 = mem.ReadU32((c.T3 + 8u) & 0xFFFFFFFF);
                    mul = (long)((int)(c.V1)) * (int)c.V0; c.LO = (uint)mul; c.HI = (uint)((unchecked((ulong)mul)) >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)(((int)c.V0) >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = (c.T1 - c.V1) & 0xFFFFFFFF;
                    }
                    else
                    {
                        c.V0 = (c.T1 - c.V1) & 0xFFFFFFFF;
                        c.V0 = c.V0 >> 1;
                        goto storeMargin;
                    }
                    c.V0 = 0u;

                storeMargin:
                    mem.WriteU16((c.SP + 136u) + 0u, (ushort)(c.V0));
                    // Members are visited last to first. Member k gets k × cell width + (cell
                    // width − its own byte-2 width) / 2 + margin, written to entry +4 and +8, and
                    // byte 11 records the row number S3. Example: cell 20, member width 12, k = 2
                    // and margin 10 give 54.
                    c.V0 = (uint)((short)mem.ReadU16((c.A3 + 0u) & 0xFFFFFFFF));
                    c.V1 = (uint)((short)mem.ReadU16((c.A3 + 2u) & 0xFFFFFFFF));
                    c.T3 = mem.ReadU32((c.SP + 84u) + 0u);
                    c.A1 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = (c.V0 + c.V1) & 0xFFFFFFFF;
                    c.V0 = c.V0 << 3;
                    c.V0 = (c.T3 + c.V0) & 0xFFFFFFFF;
                    if ((int)c.A1 < 0)
                    {
                        mem.WriteU32((c.SP + 76u) + 0u, c.V0);
                    }
                    else
                    {
                        mem.WriteU32((c.SP + 76u) + 0u, c.V0);
                        c.T2 = mem.ReadU16((c.SP + 136u) + 0u);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)(((int)c.V0) >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = (c.V0 + c.A1) & 0xFFFFFFFF;
                        c.A2 = c.V0 << 3;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
                            c.A0 = mem.ReadU32((c.T3 + 8u) & 0xFFFFFFFF);
                            mul = (long)((int)(c.A1)) * (int)c.A0; c.LO = (uint)mul; c.HI = (uint)((unchecked((ulong)mul)) >> 32);
                            c.V1 = mem.ReadU32((c.SP + 76u) + 0u);
                            c.V1 = (c.A2 + c.V1) & 0xFFFFFFFF;
                            c.V0 = mem.ReadU32((c.V1 + 16u) & 0xFFFFFFFF);
                            c.A2 = (c.A2 - 24u) & 0xFFFFFFFF;
                            c.V0 = (uint)mem.ReadU8((c.V0 + 2u) & 0xFFFFFFFF);
                            c.A1 = (c.A1 - 1) & 0xFFFFFFFF;
                            mem.WriteU8((c.V1 + 11u) & 0xFFFFFFFF, (byte)(c.S3));
                            c.A0 = (c.A0 - c.V0) & 0xFFFFFFFF;
                            c.S1 = (uint)(((int)c.A0) >> 1);
                            c.T2 = c.LO;
                            c.V0 = (c.T2 + c.S1) & 0xFFFFFFFF;
                            c.S1 = (c.V0 + c.T0) & 0xFFFFFFFF;
                            mem.WriteU16((c.V1 + 4u) + 0u, (ushort)(c.S1));
                            if ((int)c.A1 < 0)
                            {
                                break;
                            }
                            mem.WriteU16((c.V1 + 8u) + 0u, (ushort)(c.S1));
                        }
                        mem.WriteU16((c.V1 + 8u) + 0u, (ushort)(c.S1));
                    }
                    c.T3 = mem.ReadU32((c.SP + 96u) + 0u);
                    c.V0 = mem.ReadU32((c.T3 + 4u) & 0xFFFFFFFF);
                    c.S3 = (c.S3 + 1) & 0xFFFFFFFF;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A3 = c.A3 + 12u;
                }
                c.A3 = (c.A3 + 12u) & 0xFFFFFFFF;
            }
            // Tail pointers: +48 = tail + 64 and +52 = tail + 80. func_800234C4 is then called for
            // 16 bytes from the SP+96 object and for count × 12 bytes from the records at SP+88,
            // matching the space reserved in the tail.
            c.A3 = mem.ReadU32((c.GP + 1552u) + 0u);
            c.A2 = 16u;
            c.V1 = mem.ReadU32((c.A3 + 24u) + 0u);
            c.A1 = mem.ReadU32((c.SP + 96u) + 0u);
            c.V0 = c.V1 + 64u;
            mem.WriteU32((c.A3 + 48u) + 0u, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80u;
            mem.WriteU32((c.A3 + 52u) + 0u, c.V1);
            c.RA = 2147878948u;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32((c.SP + 88u) + 0u);
            c.T2 = mem.ReadU32((c.SP + 96u) + 0u);
            c.V0 = mem.ReadU32((c.GP + 1552u) + 0u);
            c.V1 = mem.ReadU32((c.T2 + 4u) & 0xFFFFFFFF);
            c.A0 = mem.ReadU32((c.V0 + 52u) + 0u);
            c.A2 = c.V1 << 1;
            c.A2 = (c.A2 + c.V1) & 0xFFFFFFFF;
            c.A2 = c.A2 << 2;
            c.RA = 2147878984u;
            func_800234C4(c, m);
        }
        // Visible lines go to +134 and the line-start count to +136. Control then passes through
        // the dispatcher to a fixed address, with the SP+220 value loaded in T2.
        c.V1 = mem.ReadU32((c.GP + 1552u) + 0u);
        mem.WriteU16((c.V1 + 134u) + 0u, (ushort)(c.S6));
        c.T3 = mem.ReadU16((c.SP + 168u) + 0u);
        c.V0 = 2148401152u;
        mem.WriteU16((c.V1 + 136u) + 0u, (ushort)(c.T3));
        c.T2 = mem.ReadU32((c.SP + 220u) + 0u);
        Dispatcher.Call(c, m, 2147879012u);
    }
}
