/*
 * Lays out and draws text for an on-screen text object. func_800A7268 scans a zero-terminated byte
 * string at a fixed address, wraps it by glyph width against the object's width limit, and writes
 * 12-byte line records (start pointer, character count, pixel width, flags) into a fixed table
 * ended by a zero word. func_800A7474 walks those records, aligns each line, and fills 20-byte
 * glyph primitives into one of two buffers, storing how many it wrote at object offset 38.
 * func_800A76C8 reads that count to copy primitives from the other buffer when asked, move them to
 * the object's position and link them into a table slot. func_800A78C0 and func_800A7928 rewrite a
 * flag bit or the colour word of each primitive, counted by the halfword at offset 36.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Builds the line records for the object passed in A0, which is kept in S2. S0–S2 are saved in
    /// a 16-byte frame and restored before returning. Each printable byte adds its glyph's advance
    /// to the running width. When that width goes past the signed halfword at object offset 28, the
    /// line is cut back to the last saved word end. Byte 10 and bytes 0xE0–0xFF are control codes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A7268(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 16;
        a.WriteU32((uint)(c.SP + 8), c.S2);
        c.S2 = c.A0;
        c.A0 = 0;
        // T3 walks the output table of 12-byte records. T5, set to T3+8 before the loop, follows
        // the same record's flag byte, so the halfwords at T5-4 and T5-2 are its count and width.
        c.V0 = 2148466688u;
        c.T3 = c.V0 + 15940;
        c.V0 = 2148466688u;
        // A2 is the read cursor over the source string. If the first byte is zero, the loop is
        // skipped and only the terminating zero word is written.
        c.A2 = c.V0 + 14916;
        // Per-line state starts at zero: T2 asks for a flush, T6 is the current record's flags, T4
        // the pending flags, T1 the width, A3 the count, and T8, T9 and A0 the width, count and
        // position saved at the last word end.
        c.T2 = c.A0;
        c.T6 = c.A0;
        c.T4 = c.A0;
        c.T1 = c.A0;
        c.A3 = c.A0;
        c.T8 = c.A0;
        c.T9 = c.A0;
        c.V0 = a.ReadU8((uint)(c.V0 + 14916));
        c.T7 = c.A2;
        a.WriteU32((uint)(c.SP + 4), c.S1);
        if (c.V0 == 0) {
            a.WriteU32((uint)(c.SP + 0), c.S0);
        } else {
            a.WriteU32((uint)(c.SP + 0), c.S0);
            // S1 = 240 (high nibble of the colour codes) and S0 = 32 (space) stay constant for the
            // whole loop.
            c.S1 = 240;
            c.S0 = 32;
            c.T5 = c.T3 + 8;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = a.ReadU8((uint)(c.A2 + 0));
                c.V0 = 10;
                c.V1 = c.A1 & 255;
                // Byte 10 ends the line at once. The flush at L3 writes the record even when it
                // holds no characters, so consecutive newlines produce empty records.
                if (c.V1 != c.V0) {
                    c.V0 = (uint)(c.V1 < 224 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.V1 < 224 ? 1 : 0);
                    c.T2 = 1;
                    goto L3;
                }
                // Bytes below 224 are ordinary characters and are handled after this block. Bytes
                // from 224 up can only have high nibble 0xE or 0xF.
                if (c.V0 != 0) {
                    c.V1 = c.A1 & 240;
                } else {
                    c.V1 = c.A1 & 240;
                    c.V0 = 224;
                    if (c.V1 != c.V0) {
                        // A 0xFn byte counts as a character of zero width, so it stays inside the
                        // record and can become the record's start pointer.
                        if (c.V1 == c.S1) {
                            c.V0 = c.A3 & 65535;
                            goto L0;
                        }
                        c.V0 = c.A3 & 65535;
                        goto L2;
                    }
                    // A 0xEn byte stores n as the pending flags. If the line already has
                    // characters, it is flushed and bit 16 is added to the pending flags, which
                    // makes func_800A7474 draw the next record on the same y. On an empty line the
                    // flags go straight into the current record.
                    c.T4 = c.A1 & 15;
                    goto L1;
                    L0:
                    if (c.V0 == 0) {
                        c.T7 = c.A2;
                    }
                    c.A3 = (uint)(c.A3 + 1);
                    L1:
                    c.V0 = c.A3 & 65535;
                    L2:
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU8((uint)(c.A2 + 0));
                        c.V0 = c.V0 & 240;
                        if (c.V0 != c.S1) {
                            c.T2 = 1;
                            c.T4 = c.T4 | 16;
                            goto L3;
                        }
                    }
                    c.T6 = c.T4;
                    goto L3;
                }
                // The advance address works out to table + (code - 32) * 4 + 2. For 'A' (65) that
                // is 260 - 126 = table + 134.
                c.V0 = a.ReadU32((uint)(c.S2 + 8));
                c.T0 = a.ReadU8((uint)(c.A2 + 0));
                c.V1 = a.ReadU32((uint)(c.V0 + 4));
                c.V0 = c.T0 << 2;
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = a.ReadU8((uint)(c.V0 - 126));
                c.A1 = (uint)(c.T1 + c.V0);
                c.T1 = c.A1;
                c.V0 = (uint)(short)a.ReadU16((uint)(c.S2 + 28));
                c.V1 = c.T1 & 65535;
                // Overflow happens only when the width is strictly greater than the limit, so a
                // line exactly as wide as the limit is kept.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.A3 & 65535;
                } else {
                    c.V0 = c.A3 & 65535;
                    // Rolls back to the width and count saved at the last word end and restarts
                    // just past the spaces after it. Example with letters 8 wide, space 4 wide and
                    // a limit of 30: "AB CD" saves 16 and 2 after B, and C brings the width to 28.
                    // D reaches 36, so the record becomes start A, count 2, width 16, and scanning
                    // resumes at C.
                    c.T1 = c.T8;
                    c.A3 = c.T9;
                    c.A2 = c.A0;
                    { c.A2 = (uint)(c.A2 + 1); } while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // The loop stops with A2 on the first non-space byte. The net decrement of
                        // one is undone by the increment at the end of the outer loop.
                        c.V0 = a.ReadU8((uint)(c.A2 + 0));
                        if (c.V0 != c.S0) {
                            break;
                        }
                        c.A2 = (uint)(c.A2 + 1);
                    }
                    c.A2 = (uint)(c.A2 + 1);
                    c.A2 = (uint)(c.A2 - 1);
                    c.A2 = (uint)(c.A2 - 1);
                    c.T2 = 1;
                    goto L3;
                }
                // The first character counted on a line sets the record's start pointer T7.
                if (c.V0 != 0) {
                    c.V1 = (uint)(c.A3 + 1);
                } else {
                    c.V1 = (uint)(c.A3 + 1);
                    c.T7 = c.A2;
                }
                // A word end is a non-space byte followed by a space. Its position, the width
                // including it and the count including it are saved for wrapping.
                if (c.T0 == c.S0) {
                    c.A3 = c.V1;
                } else {
                    c.A3 = c.V1;
                    c.V0 = a.ReadU8((uint)(c.A2 + 1));
                    if (c.V0 == c.S0) {
                        c.A0 = c.A2;
                        c.T8 = c.A1;
                        c.T9 = c.V1;
                    }
                }
                L3:
                if (c.T2 != 0) {
                    // Writes the record with start pointer at +0, count at +4, width at +6 and
                    // flags at +8. T6 then takes the pending flags, and T4 keeps them without bit
                    // 16, so later lines inherit the alignment but not the same-line mark.
                    a.WriteU32((uint)(c.T3 + 0), c.T7);
                    a.WriteU16((uint)(c.T5 - 4), (ushort)(c.A3 >> 0));
                    a.WriteU16((uint)(c.T5 - 2), (ushort)(c.T1 >> 0));
                    a.WriteU8((uint)(c.T5 + 0), (byte)(c.T6 >> 0));
                    c.T5 = (uint)(c.T5 + 12);
                    c.T3 = (uint)(c.T3 + 12);
                    c.T6 = c.T4;
                    c.T4 = c.T6 & 239;
                    c.A0 = 0;
                    c.T9 = c.A0;
                    c.A3 = c.A0;
                    c.T8 = c.A0;
                    c.T1 = c.A0;
                    c.T2 = c.A0;
                }
                c.A2 = (uint)(c.A2 + 1);
                c.V0 = a.ReadU8((uint)(c.A2 + 0));
            } while (c.V0 != 0);
        }
        // After the terminator, a last record is written only if it holds characters. The zero
        // start pointer that follows ends the table, and func_800A7474 tests for it.
        c.V0 = c.A3 & 65535;
        if (c.V0 != 0) {
            a.WriteU32((uint)(c.T3 + 0), c.T7);
            a.WriteU16((uint)(c.T3 + 4), (ushort)(c.A3 >> 0));
            a.WriteU16((uint)(c.T3 + 6), (ushort)(c.T1 >> 0));
            a.WriteU8((uint)(c.T3 + 8), (byte)(c.T6 >> 0));
            c.T3 = (uint)(c.T3 + 12);
        }
        a.WriteU32((uint)(c.T3 + 0), 0);
        c.S2 = a.ReadU32((uint)(c.SP + 8));
        c.S1 = a.ReadU32((uint)(c.SP + 4));
        c.S0 = a.ReadU32((uint)(c.SP + 0));
        c.SP = (uint)(c.SP + 16);
    }

    /// <summary>
    /// Fills glyph primitives from the line records for the object in A0, kept in T2. The x origin
    /// is the halfword at offset 24 and the first line's y is at offset 26. Each following record
    /// moves y down by the font's byte at offset 8 plus the halfword at object offset 118. T7
    /// starts as the colour index at offset 122.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A7474(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 16;
        // The word at this fixed address plus 4 picks one of the buffer pointers stored from
        // object offset 40. func_800A76C8 also uses it XORed with 1, so it acts as 0 or 1.
        c.V0 = 528482304u;
        c.V0 = a.ReadU32((uint)(c.V0 + 4));
        c.T2 = c.A0;
        a.WriteU32((uint)(c.SP + 8), c.S2);
        a.WriteU32((uint)(c.SP + 4), c.S1);
        a.WriteU32((uint)(c.SP + 0), c.S0);
        c.T7 = a.ReadU16((uint)(c.T2 + 122));
        c.A0 = a.ReadU32((uint)(c.T2 + 8));
        c.V1 = a.ReadU32((uint)(c.GP + 1984));
        c.T4 = a.ReadU16((uint)(c.T2 + 26));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.T2 + c.V0);
        c.T8 = a.ReadU32((uint)(c.V0 + 40));
        // The font's first word indexes a pointer table at GP+1984. Bytes 4 and 5 of that entry
        // (S1, S0) are added to each glyph's first two bytes. S2 is the glyph table and T9 the
        // line height.
        c.V0 = a.ReadU32((uint)(c.A0 + 0));
        c.T9 = a.ReadU8((uint)(c.A0 + 8));
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = a.ReadU32((uint)(c.V0 + 0));
        c.S2 = a.ReadU32((uint)(c.A0 + 4));
        c.S1 = a.ReadU8((uint)(c.V0 + 4));
        c.S0 = a.ReadU8((uint)(c.V0 + 5));
        c.V1 = 2148466688u;
        // Resets the primitive count that func_800A76C8 reads back from offset 38.
        a.WriteU16((uint)(c.T2 + 38), (ushort)(0 >> 0));
        c.V0 = a.ReadU32((uint)(c.V1 + 15940));
        // A zero start pointer in the first record means there are no lines, so nothing is
        // written.
        if (c.V0 == 0) {
            c.T6 = c.V1 + 15940;
        } else {
            c.T6 = c.V1 + 15940;
            // T1 points 6 bytes into the record, so T1-2 is the count, T1 the width and T1+2 the
            // flags.
            c.T1 = c.T6 + 6;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.T3 = a.ReadU32((uint)(c.T6 + 0));
                c.A0 = a.ReadU8((uint)(c.T1 + 2));
                c.T5 = a.ReadU16((uint)(c.T1 - 2));
                // Bit 16 is cleared in the record itself, and y is moved back by one line step.
                // This cancels the step added after the previous record, so both records share one
                // y.
                c.V0 = c.A0 & 16;
                if (c.V0 == 0) {
                    c.V0 = c.A0 & 239;
                } else {
                    c.V0 = c.A0 & 239;
                    c.V1 = a.ReadU16((uint)(c.T2 + 118));
                    a.WriteU8((uint)(c.T1 + 2), (byte)(c.V0 >> 0));
                    c.V1 = (uint)(c.T9 + c.V1);
                    c.T4 = (uint)(c.T4 - c.V1);
                }
                c.V1 = a.ReadU8((uint)(c.T1 + 2));
                // Flags 1 right-aligns against the limit at offset 28, flags 2 centres, and any
                // other value starts at 0. Example: limit 100 and width 37 give 63 when
                // right-aligned and 31 when centred, because the halving adds the sign bit first
                // to round toward zero.
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    c.V0 = 2;
                } else {
                    c.V0 = 2;
                    c.V1 = a.ReadU16((uint)(c.T2 + 28));
                    c.V0 = a.ReadU16((uint)(c.T1 + 0));
                    c.A3 = (uint)(c.V1 - c.V0);
                    goto L0;
                }
                if (c.V1 != c.V0) {
                    c.A3 = 0;
                } else {
                    c.A3 = 0;
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.T2 + 28));
                    c.V1 = a.ReadU16((uint)(c.T1 + 0));
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V1 = c.V0 >> 31;
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.A3 = c.V0 >> 1;
                }
                L0:
                c.V0 = a.ReadU16((uint)(c.T2 + 24));
                c.A3 = (uint)(c.A3 + c.V0);
                // Only the low 16 bits of the count are tested, and a record with count zero
                // writes nothing.
                c.V0 = c.T5 << 16;
                if (c.V0 != 0) {
                    c.A1 = c.T8 + 6;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // T0 points at the glyph entry for code minus 32, the same entry
                        // func_800A7268 read the width from.
                        c.A0 = a.ReadU8((uint)(c.T3 + 0));
                        c.V0 = c.A0 << 2;
                        c.V0 = (uint)(c.V0 - 128);
                        c.T0 = (uint)(c.S2 + c.V0);
                        c.V1 = c.A0 & 240;
                        c.V0 = 240;
                        // A 0xFn byte sets the colour index to n. The new colour lasts into later
                        // records, and the byte uses no width and writes no primitive.
                        if (c.V1 != c.V0) {
                            c.A2 = c.A0;
                        } else {
                            c.A2 = c.A0;
                            c.V0 = c.A0 & 15;
                            c.T7 = c.V0 & 255;
                            goto L2;
                        }
                        c.V1 = c.A2 & 255;
                        c.V0 = (uint)(c.V1 < 32 ? 1 : 0);
                        // Bytes below 32 are skipped with no output or advance. A space writes no
                        // primitive but still advances x by its glyph width.
                        if (c.V0 != 0) {
                            c.V0 = (uint)(c.T5 - 1);
                            goto L3;
                        }
                        c.V0 = (uint)(c.T5 - 1);
                        c.V0 = 32;
                        if (c.V1 != c.V0) {
                            // The colour index selects a 4-byte entry in the table at GP+1040.
                            // Flag value 4 in the halfword at offset 20 uses the set 60 bytes
                            // further in, and flag value 2 halves each of the three bytes.
                            c.V0 = a.ReadU16((uint)(c.T2 + 20));
                            c.V0 = c.V0 & 4;
                            if (c.V0 == 0) {
                                c.V0 = c.T7 << 16;
                            } else {
                                c.V0 = c.T7 << 16;
                                c.V1 = a.ReadU32((uint)(c.GP + 1040));
                                c.V0 = (uint)((int)c.V0 >> 14);
                                c.V0 = (uint)(c.V0 + c.V1);
                                c.A2 = a.ReadU8((uint)(c.V0 + 60));
                                c.V0 = (uint)(c.V0 + 60);
                                goto L1;
                            }
                            c.V1 = a.ReadU32((uint)(c.GP + 1040));
                            c.V0 = (uint)((int)c.V0 >> 14);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.A2 = a.ReadU8((uint)(c.V0 + 0));
                            L1:
                            c.A0 = a.ReadU8((uint)(c.V0 + 1));
                            c.V1 = a.ReadU8((uint)(c.V0 + 2));
                            c.V0 = a.ReadU16((uint)(c.T2 + 20));
                            c.V0 = c.V0 & 2;
                            if (c.V0 == 0) {
                                c.V0 = c.A2 << 16;
                            } else {
                                c.V0 = c.A2 << 16;
                                c.A2 = (uint)((int)c.V0 >> 17);
                                c.V0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.V0 >> 17);
                                c.V0 = c.V1 << 16;
                                c.V1 = (uint)((int)c.V0 >> 17);
                            }
                            // Layout of each 20-byte primitive: colour bytes at 4–6, x at 8, y at
                            // 10, the two adjusted glyph bytes at 12 and 13, glyph byte 2 at 16
                            // and line height at 18. A1 points 6 bytes in.
                            a.WriteU16((uint)(c.A1 + 2), (ushort)(c.A3 >> 0));
                            a.WriteU16((uint)(c.A1 + 4), (ushort)(c.T4 >> 0));
                            c.V0 = a.ReadU8((uint)(c.T0 + 2));
                            a.WriteU16((uint)(c.A1 + 12), (ushort)(c.T9 >> 0));
                            a.WriteU16((uint)(c.A1 + 10), (ushort)(c.V0 >> 0));
                            c.V0 = a.ReadU8((uint)(c.T0 + 0));
                            c.V0 = (uint)(c.V0 + c.S1);
                            a.WriteU8((uint)(c.A1 + 6), (byte)(c.V0 >> 0));
                            c.V0 = a.ReadU8((uint)(c.T0 + 1));
                            c.T8 = (uint)(c.T8 + 20);
                            a.WriteU8((uint)(c.A1 - 2), (byte)(c.A2 >> 0));
                            a.WriteU8((uint)(c.A1 - 1), (byte)(c.A0 >> 0));
                            a.WriteU8((uint)(c.A1 + 0), (byte)(c.V1 >> 0));
                            c.V0 = (uint)(c.V0 + c.S0);
                            a.WriteU8((uint)(c.A1 + 7), (byte)(c.V0 >> 0));
                            c.V0 = a.ReadU16((uint)(c.T2 + 38));
                            c.A1 = (uint)(c.A1 + 20);
                            c.V0 = (uint)(c.V0 + 1);
                            a.WriteU16((uint)(c.T2 + 38), (ushort)(c.V0 >> 0));
                        }
                        // x advances by glyph byte 2, the same amount func_800A7268 added when
                        // measuring the line.
                        c.V0 = a.ReadU8((uint)(c.T0 + 2));
                        c.A3 = (uint)(c.A3 + c.V0);
                        L2:
                        c.V0 = (uint)(c.T5 - 1);
                        L3:
                        c.T5 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.T3 = (uint)(c.T3 + 1);
                    } while (true);
                    c.T3 = (uint)(c.T3 + 1);
                }
                // Steps to the next 12-byte record. y moves down only when a nonzero start pointer
                // follows.
                c.T1 = (uint)(c.T1 + 12);
                c.T6 = (uint)(c.T6 + 12);
                c.V0 = a.ReadU16((uint)(c.T2 + 118));
                c.V1 = a.ReadU32((uint)(c.T6 + 0));
                c.V0 = (uint)(c.T9 + c.V0);
                if (c.V1 == 0) {
                    break;
                }
                c.T4 = (uint)(c.T4 + c.V0);
            } while (true);
            c.T4 = (uint)(c.T4 + c.V0);
        }
        c.S2 = a.ReadU32((uint)(c.SP + 8));
        c.S1 = a.ReadU32((uint)(c.SP + 4));
        c.S0 = a.ReadU32((uint)(c.SP + 0));
        c.SP = (uint)(c.SP + 16);
    }

    /// <summary>
    /// Prepares the primitives in the selected buffer of the object in A0, kept in T0. T1 is a slot
    /// address: the pointer at this fixed address plus 156, plus four times the halfword at object
    /// offset 22.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A76C8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.T0 = c.A0;
        c.V0 = a.ReadU16((uint)(c.T0 + 22));
        c.V1 = 528482304u;
        c.V1 = a.ReadU32((uint)(c.V1 + 4));
        c.V0 = c.V0 << 2;
        c.A1 = (uint)(c.T0 + c.V1);
        c.V1 = 528482304u;
        c.V1 = a.ReadU32((uint)(c.V1 + 156));
        // The byte at offset 116 plus the selector is a per-buffer copy request. It is cleared and
        // acted on only when the pointer at offset 40 is nonzero.
        c.A0 = a.ReadU8((uint)(c.A1 + 116));
        if (c.A0 == 0) {
            c.T1 = c.V1 + c.V0;
        } else {
            c.T1 = c.V1 + c.V0;
            c.V0 = a.ReadU32((uint)(c.T0 + 40));
            if (c.V0 != 0) {
                a.WriteU8((uint)(c.A1 + 116), (byte)(0 >> 0));
                c.V1 = 528482304u;
                c.V1 = a.ReadU32((uint)(c.V1 + 4));
                c.A2 = (uint)(short)a.ReadU16((uint)(c.T0 + 38));
                c.V0 = c.V1 ^ 1;
                c.V0 = c.V0 << 2;
                c.V0 = (uint)(c.T0 + c.V0);
                c.V1 = c.V1 << 2;
                c.V1 = (uint)(c.T0 + c.V1);
                c.V0 = a.ReadU32((uint)(c.V0 + 40));
                c.V1 = a.ReadU32((uint)(c.V1 + 40));
                if (c.A2 != 0) {
                    // Copies the signed count at offset 38 of 20-byte primitives from the other
                    // buffer. Only the words at offsets 4, 8, 12 and 16 move, so each destination
                    // keeps its own first word.
                    c.A0 = c.V1 + 16;
                    c.V1 = c.V0 + 16;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32((uint)(c.V1 - 12));
                        a.WriteU32((uint)(c.A0 - 12), c.V0);
                        c.V0 = a.ReadU32((uint)(c.V1 - 8));
                        a.WriteU32((uint)(c.A0 - 8), c.V0);
                        c.V0 = a.ReadU32((uint)(c.V1 - 4));
                        c.A2 = (uint)(c.A2 - 1);
                        a.WriteU32((uint)(c.A0 - 4), c.V0);
                        c.V0 = a.ReadU32((uint)(c.V1 + 0));
                        c.V1 = (uint)(c.V1 + 20);
                        a.WriteU32((uint)(c.A0 + 0), c.V0);
                        if (c.A2 == 0) {
                            break;
                        }
                        c.A0 = (uint)(c.A0 + 20);
                    } while (true);
                    c.A0 = (uint)(c.A0 + 20);
                }
            }
        }
        // Moving and linking run only when the word at offset 16 is nonzero.
        c.V0 = a.ReadU32((uint)(c.T0 + 16));
        if (c.V0 != 0) {
            c.V0 = 528482304u;
            c.V0 = a.ReadU32((uint)(c.V0 + 4));
            c.A2 = (uint)(short)a.ReadU16((uint)(c.T0 + 38));
            c.V0 = c.V0 << 2;
            c.V0 = (uint)(c.T0 + c.V0);
            c.V0 = a.ReadU32((uint)(c.V0 + 40));
            // The target x is the sum of the halfwords at 24 and 32, and the target y the sum of
            // those at 26 and 34. The deltas come from the first primitive's x and y, so every
            // primitive shifts by the same amount. For example, a target x of 10 + 5 against a
            // first x of 12 adds 3.
            c.V1 = a.ReadU16((uint)(c.T0 + 32));
            c.A1 = c.V0;
            c.V0 = a.ReadU16((uint)(c.T0 + 24));
            c.A0 = a.ReadU16((uint)(c.A1 + 8));
            c.V0 = (uint)(c.V0 + c.V1);
            c.A3 = (uint)(c.V0 - c.A0);
            c.T6 = c.A3;
            c.V0 = a.ReadU16((uint)(c.T0 + 26));
            c.V1 = a.ReadU16((uint)(c.T0 + 34));
            c.A0 = a.ReadU16((uint)(c.A1 + 10));
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = (uint)(c.V0 - c.A0);
            if (c.A2 == 0) {
                c.T5 = c.V1;
            } else {
                c.T5 = c.V1;
                c.V0 = c.A3 << 16;
                c.T4 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V1 << 16;
                c.T3 = (uint)((int)c.V0 >> 16);
                c.A3 = 16711680u;
                c.A3 = c.A3 | 65535;
                c.T2 = 4278190080u;
                c.A0 = c.A1 + 10;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // A delta whose low 16 bits are zero leaves that coordinate unwritten.
                    if (c.T4 != 0) {
                        c.V0 = a.ReadU16((uint)(c.A0 - 2));
                        c.V0 = (uint)(c.V0 + c.T6);
                        a.WriteU16((uint)(c.A0 - 2), (ushort)(c.V0 >> 0));
                    }
                    if (c.T3 != 0) {
                        c.V0 = a.ReadU16((uint)(c.A0 + 0));
                        c.V0 = (uint)(c.V0 + c.T5);
                        a.WriteU16((uint)(c.A0 + 0), (ushort)(c.V0 >> 0));
                    }
                    c.A0 = (uint)(c.A0 + 20);
                    c.A2 = (uint)(c.A2 - 1);
                    // Puts each primitive at the front of the slot's list. The primitive's first
                    // word takes the slot's low 24 bits, and the slot takes the primitive's
                    // address, with both keeping their top byte. The last primitive ends up first.
                    c.V1 = a.ReadU32((uint)(c.A1 + 0));
                    c.V0 = a.ReadU32((uint)(c.T1 + 0));
                    c.V1 = c.V1 & c.T2;
                    c.V0 = c.V0 & c.A3;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32((uint)(c.A1 + 0), c.V1);
                    c.V1 = c.A1 & c.A3;
                    c.V0 = a.ReadU32((uint)(c.T1 + 0));
                    c.A1 = (uint)(c.A1 + 20);
                    c.V0 = c.V0 & c.T2;
                    c.V0 = c.V0 | c.V1;
                    if (c.A2 == 0) {
                        break;
                    }
                    a.WriteU32((uint)(c.T1 + 0), c.V0);
                } while (true);
                a.WriteU32((uint)(c.T1 + 0), c.V0);
            }
            // The 32-byte block at offset 48 plus 32 times the selector is linked in front of the
            // primitives the same way.
            c.A1 = 16711680u;
            c.A1 = c.A1 | 65535;
            c.A3 = 4278190080u;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32((uint)(c.A0 + 4));
            c.V0 = a.ReadU32((uint)(c.T1 + 0));
            c.A0 = c.A0 << 5;
            c.A2 = (uint)(c.A0 + c.T0);
            c.V0 = c.V0 & c.A1;
            c.A0 = (uint)(c.A0 + 48);
            c.V1 = a.ReadU32((uint)(c.A2 + 48));
            c.A0 = (uint)(c.T0 + c.A0);
            c.V1 = c.V1 & c.A3;
            c.V1 = c.V1 | c.V0;
            a.WriteU32((uint)(c.A2 + 48), c.V1);
            c.V0 = a.ReadU32((uint)(c.T1 + 0));
            c.A0 = c.A0 & c.A1;
            c.V0 = c.V0 & c.A3;
            c.V0 = c.V0 | c.A0;
            a.WriteU32((uint)(c.T1 + 0), c.V0);
        }
    }

    /// <summary>
    /// For buffer index A1 of the object in A0, sets flag value 2 in byte 7 of each primitive if
    /// the low 16 bits of A2 are nonzero, and clears it otherwise. A count at offset 36 of zero or
    /// less changes nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A78C0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A1 = c.A1 & 65535;
        c.A1 = c.A1 << 2;
        c.A1 = (uint)(c.A0 + c.A1);
        c.V0 = (uint)(short)a.ReadU16((uint)(c.A0 + 36));
        c.V1 = a.ReadU32((uint)(c.A1 + 40));
        if ((int)c.V0 <= 0) {
            c.A3 = 0;
            return;
        }
        c.A3 = 0;
        c.A2 = c.A2 & 65535;
        c.A1 = c.V1 + 7;
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            if (c.A2 != 0) {
                c.V0 = a.ReadU8((uint)(c.A1 + 0));
                c.V0 = c.V0 | 2;
            } else {
                c.V0 = a.ReadU8((uint)(c.A1 + 0));
                c.V0 = c.V0 & 253;
            }
            a.WriteU8((uint)(c.A1 + 0), (byte)(c.V0 >> 0));
            c.A3 = (uint)(c.A3 + 1);
            c.V1 = (uint)(short)a.ReadU16((uint)(c.A0 + 36));
            c.V0 = c.A3 & 65535;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A1 = (uint)(c.A1 + 20);
        } while (true);
        c.A1 = (uint)(c.A1 + 20);
    }

    /// <summary>
    /// Gives each primitive in buffer A1 of the object in A0 the colour at index offset 122, scaled
    /// by A2. The lookup and optional halving are the same as in func_800A7474. Each of the three
    /// bytes is multiplied by A2 and shifted right by 7, so 128 keeps a colour unchanged and 200
    /// with A2 = 64 gives 100.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A7928(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.T0 = c.A0;
        c.V0 = a.ReadU16((uint)(c.T0 + 20));
        c.A3 = (uint)(short)a.ReadU16((uint)(c.T0 + 122));
        c.V0 = c.V0 & 4;
        if (c.V0 == 0) {
            c.V0 = c.A3 << 2;
        } else {
            c.V0 = c.A3 << 2;
            c.V1 = a.ReadU32((uint)(c.GP + 1040));
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = a.ReadU8((uint)(c.V0 + 60));
            c.V0 = (uint)(c.V0 + 60);
            goto L0;
        }
        c.V1 = a.ReadU32((uint)(c.GP + 1040));
        c.V0 = (uint)(c.V0 + c.V1);
        c.V1 = a.ReadU8((uint)(c.V0 + 0));
        L0:
        c.A0 = a.ReadU8((uint)(c.V0 + 1));
        c.A3 = a.ReadU8((uint)(c.V0 + 2));
        c.V0 = a.ReadU16((uint)(c.T0 + 20));
        c.V0 = c.V0 & 2;
        if (c.V0 == 0) {
            c.V0 = c.V1 << 16;
        } else {
            c.V0 = c.V1 << 16;
            c.V1 = (uint)((int)c.V0 >> 17);
            c.V0 = c.A0 << 16;
            c.A0 = (uint)((int)c.V0 >> 17);
            c.V0 = c.A3 << 16;
            c.A3 = (uint)((int)c.V0 >> 17);
        }
        c.V0 = c.V1 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        {
            var l = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)l;
            c.HI = (uint)(l >> 32);
        }
        c.V1 = c.LO;
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        {
            var l = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)l;
            c.HI = (uint)(l >> 32);
        }
        c.T2 = c.LO;
        c.V0 = c.A3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        {
            var l = (long)(int)c.V0 * (long)(int)c.A2;
            c.LO = (uint)l;
            c.HI = (uint)(l >> 32);
        }
        // The mask keeps the low 24 bits of the packed red, green and blue bytes.
        c.A0 = 16711680u;
        c.A0 = c.A0 | 65535;
        c.V1 = (uint)((int)c.V1 >> 7);
        c.A2 = 0;
        c.V0 = c.A1 & 65535;
        c.V0 = c.V0 << 2;
        c.V0 = (uint)(c.T0 + c.V0);
        c.A1 = a.ReadU32((uint)(c.V0 + 40));
        c.V0 = (uint)((int)c.T2 >> 7);
        // Green is shifted into byte 1 and, below, blue into byte 2. LO still holds the third
        // product.
        c.V0 = c.V0 << 8;
        c.V1 = c.V1 | c.V0;
        c.A3 = c.LO;
        c.V0 = (uint)((int)c.A3 >> 7);
        c.V0 = c.V0 << 16;
        c.A3 = c.V1 | c.V0;
        c.A0 = c.A3 & c.A0;
        // The top byte is taken from byte 7 of the first primitive only. The same word is then
        // written at offset 4 of each primitive, so all of them get that byte 7.
        c.V0 = a.ReadU8((uint)(c.A1 + 7));
        c.V1 = (uint)(short)a.ReadU16((uint)(c.T0 + 36));
        c.V0 = c.V0 << 24;
        if ((int)c.V1 <= 0) {
            c.A3 = c.A0 + c.V0;
            return;
        }
        c.A3 = c.A0 + c.V0;
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            a.WriteU32((uint)(c.A1 + 4), c.A3);
            c.A2 = (uint)(c.A2 + 1);
            c.V1 = (uint)(short)a.ReadU16((uint)(c.T0 + 36));
            c.V0 = c.A2 & 65535;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A1 = (uint)(c.A1 + 20);
        } while (true);
        c.A1 = (uint)(c.A1 + 20);
    }
}
