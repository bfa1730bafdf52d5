/*
 * Builds screen-space quads for a list of 40-byte elements and links each one into a list indexed
 * by depth. func_800551C0 reads a parent record, a sub-record and a mode record. It stops early on
 * any of three flag tests, then fills a 32-byte block in one of three ways and loads the block
 * into Gte control registers 0 to 7. For each enabled element it projects the element's position,
 * keeps it only inside a depth window and sizes a half-width and half-height by perspective. It
 * then adjusts those sizes with a mode byte shared by the whole call, writes four corner points
 * into the element's output record and links that record. func_80055400 prepares the same loop
 * registers from caller-supplied S2 and S6 and passes control to func_8005541C.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Works on emulated registers: A0 is a record whose word at +8 is the parent record and whose
    /// words from +12 hold output buffers, and A1 is a second object kept in S3. The method returns
    /// nothing in registers. Its effects are the Gte state, the filled 32-byte block, the output
    /// records and the depth lists. Ten saved registers live in an 80-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800551C0(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory; every read and write below
        // goes through a.
        PSMemory a = (PSMemory)m;
        // The word at offset 4 of this fixed base selects the output slot. It is scaled by 4 and
        // added to A0, so slot k is the word at A0 + 12 + 4k.
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 4u);
        // Opens an 80-byte frame. Offsets 40 to 76 hold the saved registers restored at the end.
        // Offsets 16 to 36 are scratch: a packed vector at 16, the projected position at 24, the
        // depth at 32 and the width numerator at 36.
        c.SP = c.SP - 80u;
        a.WriteU32(c.SP + 52u, c.S3);
        // S3 keeps the second argument for the whole call. It is the base for the helper calls (S3
        // + 160) and for the offset table read through the word at S3 + 124.
        c.S3 = c.A1;
        a.WriteU32(c.SP + 76u, c.RA);
        a.WriteU32(c.SP + 72u, c.FP);
        a.WriteU32(c.SP + 68u, c.S7);
        a.WriteU32(c.SP + 64u, c.S6);
        a.WriteU32(c.SP + 60u, c.S5);
        a.WriteU32(c.SP + 56u, c.S4);
        a.WriteU32(c.SP + 48u, c.S2);
        a.WriteU32(c.SP + 44u, c.S1);
        a.WriteU32(c.SP + 40u, c.S0);
        // A1 becomes the parent record. Its flags at +10 and its word at +12 are used below, and
        // its word at +44 is the sub-record S1.
        c.A1 = a.ReadU32(c.A0 + 8u);
        // V1 is the base of a word table read from GP + 1984; it is indexed by the sub-record's
        // word at +48.
        c.V1 = a.ReadU32(c.GP + 1984u);
        c.V0 = (uint)((int)c.V0 << 2);
        c.A0 = c.A0 + c.V0;
        // S1 supplies the element array (word at +32), the element count (halfword at +24), the
        // size scale (+44), the reference halfword at +30 and the mode record (+60).
        c.S1 = a.ReadU32(c.A1 + 44u);
        // S2 is the first output record; it advances 40 bytes per element in step with the element
        // cursor S6.
        c.S2 = a.ReadU32(c.A0 + 12u);
        c.S6 = a.ReadU32(c.S1 + 32u);
        c.V0 = a.ReadU32(c.S1 + 48u);
        c.S5 = a.ReadU16(c.S1 + 24u);
        c.A0 = a.ReadU32(c.S1 + 60u);
        c.V0 = (uint)((int)c.V0 << 2);
        c.V0 = c.V0 + c.V1;
        // A2 holds the mode record's flag halfword. S4 is the mode record + 48: its byte is the
        // mode byte, and S4 + 8 holds a word used by several modes. Both stay fixed for every
        // element.
        c.A2 = a.ReadU16(c.A0);
        c.S7 = a.ReadU32(c.V0);
        c.V1 = c.A2 & 32;
        // Nothing is drawn when mode bit 32 is set, when bit 64 of the parent's halfword at +10 is
        // set, or when bit 4 of the sub-record's halfword at +2 is set. Each of these cases goes
        // straight to the register restore.
        if (c.V1 != 0) {
            c.S4 = c.A0 + 48u;
        } else {
            c.S4 = c.A0 + 48u;
            c.V0 = a.ReadU16(c.A1 + 10u);
            c.V0 = c.V0 & 64;
            if (c.V0 == 0) {
                c.V0 = a.ReadU16(c.S1 + 2u);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0) {
                    c.V1 = c.A2 & 2;
                } else {
                    c.V1 = c.A2 & 2;
                    c.V0 = a.ReadU8(c.S7 + 2u);
                    c.A0 = a.ReadU32(c.S1 + 44u);
                    // Width numerator is (size byte at S7 + 2, plus 2) times the scale at S1 + 44,
                    // kept at SP + 36. For example, byte 6 and scale 100 give 800, which a depth
                    // of 200 later turns into a half-width of 4.
                    c.V0 = c.V0 + 2;
                    long b = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    c.T8 = c.LO;
                    a.WriteU32(c.SP + 36u, c.T8);
                    // Height numerator, kept in FP, is the size byte at S7 + 3 times the same
                    // scale, without the +2 that the width gets.
                    c.V0 = a.ReadU8(c.S7 + 3u);
                    long e = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.FP = c.LO;
                    // Mode bit 2 chooses how the 32-byte block at the pointer in K + 52 is filled.
                    // When it is set, two helper calls build the block. When it is clear, a global
                    // word picks between func_80055954 and a fixed copy.
                    if (c.V1 == 0) {
                        c.S0 = c.S3 + 160u;
                    } else {
                        c.S0 = c.S3 + 160u;
                        // The parent's word at +12 is passed as A1 and also stored at K + 56. This
                        // lets its halfwords at +20, +24 and +28 be read back after func_800A4E3C
                        // returns.
                        c.A1 = a.ReadU32(c.A1 + 12u);
                        c.A2 = 528482304;
                        c.A2 = a.ReadU32(c.A2 + 52u);
                        c.At = 528482304;
                        a.WriteU32(c.At + 56u, c.A1);
                        c.A0 = c.S0;
                        c.RA = 2147832496;
                        func_800A4E3C(c, m);
                        c.A2 = 528482304;
                        c.A2 = a.ReadU32(c.A2 + 56u);
                        c.V1 = a.ReadU32(c.S3 + 124u);
                        // Each component is a record halfword minus the matching halfword at +116,
                        // +120 or +124 of the table that S3 + 124 points to. The three 16-bit
                        // differences form a vector at SP + 16 to 20, which is passed as A1.
                        c.V0 = a.ReadU16(c.A2 + 20u);
                        c.V1 = a.ReadU16(c.V1 + 116u);
                        c.A0 = c.S0;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16(c.SP + 16u, (ushort)c.V0);
                        c.V1 = a.ReadU32(c.S3 + 124u);
                        c.V0 = a.ReadU16(c.A2 + 24u);
                        c.V1 = a.ReadU16(c.V1 + 120u);
                        c.A1 = c.SP + 16u;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16(c.SP + 18u, (ushort)c.V0);
                        c.V1 = a.ReadU32(c.S3 + 124u);
                        c.V0 = a.ReadU16(c.A2 + 28u);
                        c.A2 = 528482304;
                        c.A2 = a.ReadU32(c.A2 + 52u);
                        c.V1 = a.ReadU16(c.V1 + 124u);
                        // A2 points at offset 20 of the block, the part that is later loaded into
                        // control registers 5 to 7; A0 is again S3 + 160.
                        c.A2 = c.A2 + 20u;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16(c.SP + 20u, (ushort)c.V0);
                        c.RA = 2147832588;
                        func_800A4880(c, m);
                        goto L0;
                    }
                    // When the word at GP + 1484 is zero, func_80055954 gets S3 in A0 and the copy
                    // below is skipped. Otherwise a fixed 32-byte record just below 2148466688 is
                    // copied into the block.
                    c.V0 = a.ReadU32(c.GP + 1484u);
                    if (c.V0 != 0) {
                        c.V1 = 2148466688;
                    } else {
                        c.V1 = 2148466688;
                        c.A0 = c.S3;
                        c.RA = 2147832620;
                        func_80055954(c, m);
                        goto L0;
                    }
                    c.A0 = 528482304;
                    c.A0 = a.ReadU32(c.A0 + 52u);
                    c.V0 = a.ReadU32(c.V1 - 4612u);
                    c.V1 = c.V1 - 4612;
                    // The copy moves words at offsets 0, 4, 8, 12, 20, 24 and 28 but only a
                    // halfword at offset 16, so the upper half of the word at 16 keeps what the
                    // block already held.
                    a.WriteU32(c.A0, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 4u);
                    a.WriteU32(c.A0 + 4u, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 8u);
                    a.WriteU32(c.A0 + 8u, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 12u);
                    a.WriteU32(c.A0 + 12u, c.V0);
                    c.V0 = a.ReadU16(c.V1 + 16u);
                    a.WriteU16(c.A0 + 16u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.V1 + 20u);
                    a.WriteU32(c.A0 + 20u, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 24u);
                    a.WriteU32(c.A0 + 24u, c.V0);
                    c.V0 = a.ReadU32(c.V1 + 28u);
                    a.WriteU32(c.A0 + 28u, c.V0);
                    L0: 
                    c.T8 = 528482304;
                    c.T8 = a.ReadU32(c.T8 + 52u);
                    c.T4 = a.ReadU32(c.T8);
                    c.T5 = a.ReadU32(c.T8 + 4u);
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147832752u);
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147832756u);
                    c.T4 = a.ReadU32(c.T8 + 8u);
                    c.T5 = a.ReadU32(c.T8 + 12u);
                    c.T6 = a.ReadU32(c.T8 + 16u);
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147832772u);
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147832776u);
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147832780u);
                    c.T4 = a.ReadU32(c.T8 + 20u);
                    c.T5 = a.ReadU32(c.T8 + 24u);
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147832792u);
                    c.T6 = a.ReadU32(c.T8 + 28u);
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147832800u);
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147832804u);
                    // The loop runs exactly count times. With a count of 3, S5 is 2 before the
                    // first pass, and the bottom test sees 2, then 1, then 0 and breaks after the
                    // third pass. A count of 0 skips the loop entirely.
                    c.V0 = c.S5;
                    if (c.V0 == 0) {
                        c.S5 = c.S5 - 1u;
                    } else {
                        c.S5 = c.S5 - 1u;
                        // T7 is the base of a 15-entry table of code addresses, indexed by the
                        // mode byte times 4.
                        c.V0 = 2148270080;
                        c.T7 = c.V0 + 23700u;
                        c.T3 = c.S4 + 8u;
                        // These constants hold for all passes. T4 = 4096 is the base of the Gte
                        // register 8 value. T5 = 0x00FFFFFF and T6 = 0xFF000000 split a list word
                        // into its low 24-bit link and its top byte.
                        c.T4 = 4096u;
                        c.T5 = 16711680u;
                        c.T5 = c.T5 | 65535;
                        c.T6 = 4278190080u;
                        // Per-element cursors, all stepping by 40: T0 = element + 32, T1 = output
                        // + 26 and T2 = output + 4, so T1 - 22 and T2 both name output + 4.
                        c.T1 = c.S2 + 26u;
                        c.T2 = c.S2 + 4u;
                        c.T0 = c.S6 + 32u;
                        while (true) {
                            // Interrupts are polled once per pass, including passes for elements
                            // that are skipped.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.T0);
                            // Elements whose word at +32 is zero are skipped entirely; their
                            // output record is neither written nor linked.
                            if (c.V0 != 0) {
                                // The element's signed halfwords at +2, +6 and +10 form a 16-bit
                                // vector at SP + 16 to 20. It is loaded as two words into Gte data
                                // registers 0 and 1 for Rtps.
                                c.V0 = (uint)(short)a.ReadU16(c.S6 + 2u);
                                a.WriteU16(c.SP + 16u, (ushort)c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.T0 - 26u);
                                a.WriteU16(c.SP + 18u, (ushort)c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.T0 - 22u);
                                a.WriteU16(c.SP + 20u, (ushort)c.V0);
                                c.V0 = c.SP + 16u;
                                uint n = a.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(0, n);
                                uint p = a.ReadU32(c.V0 + 4u);
                                ZalriVel.Runtime.Gte.Write(1, p);
                                ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 32u;
                                // Data register 19, read after Rtps, is stored at SP + 32. It
                                // serves as the depth for the window test, the divisions, the fade
                                // term and the list index.
                                uint r = ZalriVel.Runtime.Gte.Read(19);
                                a.WriteU32(c.V0, r);
                                c.V1 = a.ReadU32(c.SP + 32u);
                                // Only depths from 111 up to one less than the halfword at K + 142
                                // are drawn. Anything outside that range is skipped without
                                // writing output.
                                c.V0 = (uint)((int)c.V1 < 111 ? 1 : 0);
                                if (c.V0 == 0) {
                                    c.V0 = 528482304;
                                    c.V0 = a.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                    if (c.V0 != 0) {
                                        // Half-width A3 is the width numerator divided by depth,
                                        // and half-height A1 is the height numerator divided by
                                        // depth, both signed. The zero guard never fires here
                                        // because depth is at least 111. For example, 800 / 200 =
                                        // 4.
                                        c.T8 = a.ReadU32(c.SP + 36u);
                                        if (c.V1 != 0) {
                                            if (c.T8 == 2147483648 && c.V1 == 4294967295) {
                                                c.LO = 2147483648;
                                                c.HI = 0;
                                            } else {
                                                c.LO = (uint)((int)c.T8 / (int)c.V1);
                                                c.HI = (uint)((int)c.T8 % (int)c.V1);
                                            }
                                        }
                                        c.A3 = c.LO;
                                        if (c.V1 != 0) {
                                            if (c.FP == 2147483648 && c.V1 == 4294967295) {
                                                c.LO = 2147483648;
                                                c.HI = 0;
                                            } else {
                                                c.LO = (uint)((int)c.FP / (int)c.V1);
                                                c.HI = (uint)((int)c.FP % (int)c.V1);
                                            }
                                        }
                                        c.A1 = c.LO;
                                        c.V0 = c.SP + 24u;
                                        // Data register 14 holds the projected screen position.
                                        // Its low and high halfwords, at SP + 24 and SP + 26, are
                                        // the center used for the corners.
                                        uint v = ZalriVel.Runtime.Gte.Read(14);
                                        a.WriteU32(c.V0, v);
                                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, c.V0, v, false);
                                        // Mode bytes of 15 or more skip the table and go straight
                                        // to the corner step with the plain perspective sizes.
                                        c.V1 = a.ReadU8(c.S4);
                                        c.V0 = (uint)(c.V1 < 15u ? 1 : 0);
                                        if (c.V0 == 0) {
                                            c.V0 = c.V1 << 2;
                                        } else {
                                            c.V0 = c.V1 << 2;
                                            c.V0 = c.V0 + c.T7;
                                            c.V0 = a.ReadU32(c.V0);
                                            // The table entry is matched against the seven handler
                                            // addresses below. Any other entry is handed to the
                                            // dispatcher, and this method then returns at once.
                                            uint y = c.V0;
                                            if (y <= 2147833280) {
                                                if (y == 2147833068) {
                                                    goto L1;
                                                }
                                                if (y == 2147833204) {
                                                    goto L2;
                                                }
                                                if (y == 2147833280) {
                                                    goto L3;
                                                }
                                            } else if (y <= 2147833620) {
                                                if (y == 2147833500) {
                                                    goto L5;
                                                }
                                                if (y == 2147833620) {
                                                    goto L6;
                                                }
                                            } else {
                                                if (y == 2147833752) {
                                                    goto L7;
                                                }
                                                if (y == 2147833892) {
                                                    goto L8;
                                                }
                                            }
                                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                            return;
                                            // Handler: loads the word at S4 + 8 into Gte register
                                            // 6 and a depth-based value into register 8, runs
                                            // Dpcs, shrinks both sizes, and stores data register
                                            // 22 at output + 4.
                                            L1: 
                                            uint z = a.ReadU32(c.T3);
                                            ZalriVel.Runtime.Gte.Write(6, z);
                                            c.A2 = a.ReadU32(c.T0);
                                            c.A0 = a.ReadU32(c.SP + 32u);
                                            // For depths under 366 the subtracted amount is
                                            // ((value << 8) * (depth - 110)) >> 8, which grows
                                            // with depth; from 366 on it is the full value << 8.
                                            // For example, value 8 at depth 238 gives 2048 * 128
                                            // >> 8 = 1024, so register 8 gets 4096 - 1024 = 3072.
                                            c.V0 = (uint)((int)c.A0 < 366 ? 1 : 0);
                                            long @as;
                                            if (c.V0 == 0) {
                                                c.V1 = c.A2 << 8;
                                            } else {
                                                c.V1 = c.A2 << 8;
                                                c.V0 = c.A0 - 110u;
                                                @as = (long)(int)c.V1 * (long)(int)c.V0;
                                                c.LO = (uint)@as;
                                                c.HI = (uint)(@as >> 32);
                                                c.T8 = c.LO;
                                                c.V1 = (uint)((int)c.T8 >> 8);
                                            }
                                            c.V0 = c.T4 - c.V1;
                                            ZalriVel.Runtime.Gte.Write(8, c.V0);
                                            ZalriVel.Runtime.Gte.Dpcs(12, false);
                                            c.V1 = a.ReadU16(c.S1 + 30u);
                                            // Shift count is (3 * reference - 2 * value) >> 5,
                                            // using only its low five bits. For example, reference
                                            // 64 and value 16 give (192 - 32) >> 5 = 5, which
                                            // divides both sizes by 32.
                                            c.V0 = c.V1 << 1;
                                            c.V0 = c.V0 + c.V1;
                                            c.V1 = c.A2 << 1;
                                            c.V0 = c.V0 - c.V1;
                                            c.V0 = c.V0 >> 5;
                                            c.A3 = (uint)((int)c.A3 >> (int)(c.V0 & 31));
                                            // A size that reaches zero or below after the shift is
                                            // raised to 1.
                                            if ((int)c.A3 <= 0) {
                                                c.A3 = 1;
                                            }
                                            c.A1 = (uint)((int)c.A1 >> (int)(c.V0 & 31));
                                            if ((int)c.A1 <= 0) {
                                                c.A1 = 1;
                                            }
                                            uint by = ZalriVel.Runtime.Gte.Read(22);
                                            a.WriteU32(c.T2, by);
                                            goto L9;
                                            // Handler without Gte work: copies the word at S4 + 8
                                            // to output + 4, then applies the same shift and the
                                            // same floor of 1 as the first handler.
                                            L2: 
                                            c.V0 = a.ReadU32(c.S4 + 8u);
                                            a.WriteU32(c.T1 - 22u, c.V0);
                                            c.A0 = a.ReadU16(c.S1 + 30u);
                                            c.V0 = a.ReadU32(c.T0);
                                            c.V1 = c.A0 << 1;
                                            c.V1 = c.V1 + c.A0;
                                            c.V0 = c.V0 << 1;
                                            c.V1 = c.V1 - c.V0;
                                            c.V1 = c.V1 >> 5;
                                            c.A3 = (uint)((int)c.A3 >> (int)(c.V1 & 31));
                                            if ((int)c.A3 <= 0) {
                                                c.A3 = 1;
                                            }
                                            c.A1 = (uint)((int)c.A1 >> (int)(c.V1 & 31));
                                            if ((int)c.A1 > 0) {
                                                goto L9;
                                            }
                                            c.A1 = 1;
                                            goto L9;
                                            // Same Gte step as the first handler, but the value is
                                            // shifted by 5 instead of 8, so the subtracted amount
                                            // is 8 times smaller.
                                            L3: 
                                            uint @do = a.ReadU32(c.T3);
                                            ZalriVel.Runtime.Gte.Write(6, @do);
                                            c.A2 = a.ReadU32(c.T0);
                                            c.A0 = a.ReadU32(c.SP + 32u);
                                            c.V0 = (uint)((int)c.A0 < 366 ? 1 : 0);
                                            long dx;
                                            if (c.V0 == 0) {
                                                c.V1 = c.A2 << 5;
                                            } else {
                                                c.V1 = c.A2 << 5;
                                                c.V0 = c.A0 - 110u;
                                                dx = (long)(int)c.V1 * (long)(int)c.V0;
                                                c.LO = (uint)dx;
                                                c.HI = (uint)(dx >> 32);
                                                c.T8 = c.LO;
                                                c.V1 = (uint)((int)c.T8 >> 8);
                                            }
                                            c.V0 = c.T4 - c.V1;
                                            ZalriVel.Runtime.Gte.Write(8, c.V0);
                                            ZalriVel.Runtime.Gte.Dpcs(12, false);
                                            // Only mode bytes 1 and 2 pass this test, because the
                                            // unsigned compare of byte - 1 < 2 rejects 0 as well.
                                            // Any other byte that reaches this handler adds a
                                            // quarter of (reference - value) to both sizes.
                                            c.V0 = a.ReadU8(c.S4);
                                            c.V0 = c.V0 - 1u;
                                            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                            long dy, dz, fx;
                                            if (c.V0 == 0) {
                                                c.A0 = 6u;
                                            } else {
                                                c.A0 = 6u;
                                                // Ratio is ((reference - value) << 9) / reference,
                                                // unsigned. Each size then becomes (ratio * size) >>
                                                // 7 with a floor of 6. For example, reference 256
                                                // and value 128 give a ratio of 256, which turns a
                                                // half-width of 40 into 80.
                                                c.V1 = a.ReadU16(c.S1 + 30u);
                                                c.V0 = c.V1 - c.A2;
                                                c.V0 = c.V0 << 9;
                                                if (c.V1 != 0) {
                                                    c.LO = c.V0 / c.V1;
                                                    c.HI = c.V0 % c.V1;
                                                }
                                                c.A2 = c.LO;
                                                dy = (long)(int)c.A2 * (long)(int)c.A3;
                                                c.LO = (uint)dy;
                                                c.HI = (uint)(dy >> 32);
                                                c.V1 = c.LO;
                                                c.V1 = (uint)((int)c.V1 >> 7);
                                                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                                if (c.V0 != 0) {
                                                    dz = (long)(int)c.A2 * (long)(int)c.A1;
                                                    c.LO = (uint)dz;
                                                    c.HI = (uint)(dz >> 32);
                                                } else {
                                                    fx = (long)(int)c.A2 * (long)(int)c.A1;
                                                    c.LO = (uint)fx;
                                                    c.HI = (uint)(fx >> 32);
                                                    c.A0 = c.V1;
                                                }
                                                c.V1 = 6u;
                                                c.T8 = c.LO;
                                                c.A2 = (uint)((int)c.T8 >> 7);
                                                c.V0 = (uint)((int)c.A2 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 != 0) {
                                                    c.A3 = c.A0;
                                                } else {
                                                    c.A3 = c.A0;
                                                    c.V1 = c.A2;
                                                }
                                                c.A1 = c.V1;
                                                goto L4;
                                            }
                                            // For example, reference 200 and value 40 give 160 >>
                                            // 2 = 40, which is added to each size.
                                            c.V0 = a.ReadU16(c.S1 + 30u);
                                            c.V0 = c.V0 - c.A2;
                                            c.A2 = c.V0 >> 2;
                                            c.A3 = c.A3 + c.A2;
                                            c.A1 = c.A1 + c.A2;
                                            L4: 
                                            uint fy = ZalriVel.Runtime.Gte.Read(22);
                                            a.WriteU32(c.T2, fy);
                                            goto L9;
                                            // Same Gte step as the first handler. Both sizes are
                                            // then multiplied by ((reference - value) >> 3) + 1;
                                            // for example, reference 100 and value 20 multiply
                                            // them by 11.
                                            L5: 
                                            uint fz = a.ReadU32(c.T3);
                                            ZalriVel.Runtime.Gte.Write(6, fz);
                                            c.A2 = a.ReadU32(c.T0);
                                            c.A0 = a.ReadU32(c.SP + 32u);
                                            c.V0 = (uint)((int)c.A0 < 366 ? 1 : 0);
                                            long gx;
                                            if (c.V0 == 0) {
                                                c.V1 = c.A2 << 8;
                                            } else {
                                                c.V1 = c.A2 << 8;
                                                c.V0 = c.A0 - 110u;
                                                gx = (long)(int)c.V1 * (long)(int)c.V0;
                                                c.LO = (uint)gx;
                                                c.HI = (uint)(gx >> 32);
                                                c.T8 = c.LO;
                                                c.V1 = (uint)((int)c.T8 >> 8);
                                            }
                                            c.V0 = c.T4 - c.V1;
                                            ZalriVel.Runtime.Gte.Write(8, c.V0);
                                            ZalriVel.Runtime.Gte.Dpcs(12, false);
                                            c.V0 = a.ReadU16(c.S1 + 30u);
                                            c.V0 = c.V0 - c.A2;
                                            c.V0 = c.V0 >> 3;
                                            c.A2 = c.V0 + 1u;
                                            long gy = (long)(int)c.A3 * (long)(int)c.A2;
                                            c.LO = (uint)gy;
                                            c.HI = (uint)(gy >> 32);
                                            c.A3 = c.LO;
                                            long gz = (long)(int)c.A1 * (long)(int)c.A2;
                                            c.LO = (uint)gz;
                                            c.HI = (uint)(gz >> 32);
                                            c.A1 = c.LO;
                                            uint id = ZalriVel.Runtime.Gte.Read(22);
                                            a.WriteU32(c.T2, id);
                                            goto L9;
                                            // Gte step uses value << 7 for the depth-based amount.
                                            L6: 
                                            uint @if = a.ReadU32(c.T3);
                                            ZalriVel.Runtime.Gte.Write(6, @if);
                                            c.A2 = a.ReadU32(c.T0);
                                            c.A0 = a.ReadU32(c.SP + 32u);
                                            c.V0 = (uint)((int)c.A0 < 366 ? 1 : 0);
                                            long @in;
                                            if (c.V0 == 0) {
                                                c.V1 = c.A2 << 7;
                                            } else {
                                                c.V1 = c.A2 << 7;
                                                c.V0 = c.A0 - 110u;
                                                @in = (long)(int)c.V1 * (long)(int)c.V0;
                                                c.LO = (uint)@in;
                                                c.HI = (uint)(@in >> 32);
                                                c.T8 = c.LO;
                                                c.V1 = (uint)((int)c.T8 >> 8);
                                            }
                                            c.V0 = c.T4 - c.V1;
                                            ZalriVel.Runtime.Gte.Write(8, c.V0);
                                            ZalriVel.Runtime.Gte.Dpcs(12, false);
                                            c.V0 = a.ReadU16(c.S1 + 30u);
                                            c.V0 = c.V0 - c.A2;
                                            c.V0 = c.V0 << 15;
                                            // Shifting left 15 and then arithmetically right 16
                                            // yields half of the 16-bit difference with its sign.
                                            // A difference of 40 adds 20 to each size, and -40
                                            // subtracts 20; any result below 0 is clamped to 0.
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            c.V1 = c.A3 + c.V0;
                                            if ((int)c.V1 < 0) {
                                                c.V1 = 0;
                                            }
                                            c.V0 = c.A1 + c.V0;
                                            if ((int)c.V0 >= 0) {
                                                c.A3 = c.V1;
                                            } else {
                                                c.A3 = c.V1;
                                                c.V0 = 0;
                                            }
                                            c.A1 = c.V0;
                                            uint @is = ZalriVel.Runtime.Gte.Read(22);
                                            a.WriteU32(c.T2, @is);
                                            goto L9;
                                            // Register 8 gets 4096 - (value << 8) with no depth
                                            // term. The sizes are then recomputed from scratch
                                            // rather than taken from the earlier division.
                                            L7: 
                                            uint kv = a.ReadU32(c.T3);
                                            ZalriVel.Runtime.Gte.Write(6, kv);
                                            c.A2 = a.ReadU32(c.T0);
                                            c.V0 = c.A2 << 8;
                                            c.V0 = c.T4 - c.V0;
                                            ZalriVel.Runtime.Gte.Write(8, c.V0);
                                            ZalriVel.Runtime.Gte.Dpcs(12, false);
                                            // The byte at element + 39 is added to both size
                                            // bytes. For example, bytes 6 and 5, extra 4, scale
                                            // 100 and depth 200 give (6 + 4 + 2) * 100 / 200 = 6
                                            // and (5 + 4) * 100 / 200 = 4; value 16 then adds 2 to
                                            // each.
                                            c.A1 = a.ReadU8(c.T0 + 7u);
                                            c.V0 = a.ReadU8(c.S7 + 2u);
                                            c.A0 = a.ReadU32(c.S1 + 44u);
                                            c.V1 = c.A1 + 2u;
                                            c.V0 = c.V0 + c.V1;
                                            long on = (long)(int)c.V0 * (long)(int)c.A0;
                                            c.LO = (uint)on;
                                            c.HI = (uint)(on >> 32);
                                            c.A3 = c.LO;
                                            c.V1 = a.ReadU32(c.SP + 32u);
                                            if (c.V1 != 0) {
                                                c.LO = c.A3 / c.V1;
                                                c.HI = c.A3 % c.V1;
                                            }
                                            c.A3 = c.LO;
                                            c.V0 = a.ReadU8(c.S7 + 3u);
                                            c.V0 = c.V0 + c.A1;
                                            long @or = (long)(int)c.V0 * (long)(int)c.A0;
                                            c.LO = (uint)@or;
                                            c.HI = (uint)(@or >> 32);
                                            // S0 is reused as scratch here; its saved value is
                                            // restored from the frame at the end.
                                            c.S0 = c.LO;
                                            if (c.V1 != 0) {
                                                c.LO = c.S0 / c.V1;
                                                c.HI = c.S0 % c.V1;
                                            }
                                            c.A1 = c.LO;
                                            c.A2 = c.A2 >> 3;
                                            c.A3 = c.A3 + c.A2;
                                            c.A1 = c.A1 + c.A2;
                                            uint ot = ZalriVel.Runtime.Gte.Read(22);
                                            a.WriteU32(c.T2, ot);
                                            goto L9;
                                            // Handler: copies the word at S4 + 8 to output + 4 and
                                            // scales both sizes by ((value << 1) + 64) / 256. A
                                            // value of 32 gives 128, which halves them, and a
                                            // value of 96 leaves them unchanged.
                                            L8: 
                                            c.V0 = a.ReadU32(c.S4 + 8u);
                                            a.WriteU32(c.T1 - 22u, c.V0);
                                            c.V0 = a.ReadU32(c.T0);
                                            c.V0 = c.V0 << 1;
                                            c.A2 = c.V0 + 64u;
                                            long ox = (long)(int)c.A3 * (long)(int)c.A2;
                                            c.LO = (uint)ox;
                                            c.HI = (uint)(ox >> 32);
                                            c.V1 = c.LO;
                                            long oy = (long)(int)c.A1 * (long)(int)c.A2;
                                            c.LO = (uint)oy;
                                            c.HI = (uint)(oy >> 32);
                                            c.A3 = (uint)((int)c.V1 >> 8);
                                            c.V0 = c.LO;
                                            c.A1 = (uint)((int)c.V0 >> 8);
                                        }
                                        // Corners and linking happen only when bits 8 to 31 of the
                                        // word at output + 4 are nonzero.
                                        L9: 
                                        c.V0 = a.ReadU32(c.T1 - 22u);
                                        c.V1 = 4294967040u;
                                        c.V0 = c.V0 & c.V1;
                                        if (c.V0 != 0) {
                                            // Writes four corner points at 8-byte steps from
                                            // output + 8: (x - w, y - h) at +8, (x + w, y - h) at
                                            // +16, (x - w, y + h) at +24 and (x + w, y + h) at
                                            // +32, each truncated to 16 bits. For example, center
                                            // (160, 120) with w 4 and h 3 spans 156 to 164 by 117
                                            // to 123.
                                            c.V0 = a.ReadU16(c.SP + 24u);
                                            c.V0 = c.V0 - c.A3;
                                            a.WriteU16(c.T1 - 18u, (ushort)c.V0);
                                            a.WriteU16(c.T1 - 2u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.SP + 24u);
                                            c.V0 = c.V0 + c.A3;
                                            a.WriteU16(c.T1 - 10u, (ushort)c.V0);
                                            a.WriteU16(c.T1 + 6u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.SP + 26u);
                                            c.V0 = c.V0 - c.A1;
                                            a.WriteU16(c.T1 - 16u, (ushort)c.V0);
                                            a.WriteU16(c.T1 - 8u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.SP + 26u);
                                            c.V0 = c.V0 + c.A1;
                                            a.WriteU16(c.T1 + 8u, (ushort)c.V0);
                                            a.WriteU16(c.T1, (ushort)c.V0);
                                            // The slot for this element is the word at (word at K
                                            // + 156) + depth * 4, so each depth has its own list
                                            // head.
                                            c.A0 = a.ReadU32(c.SP + 32u);
                                            c.V0 = 528482304;
                                            c.V0 = a.ReadU32(c.V0 + 156u);
                                            c.V1 = a.ReadU32(c.S2);
                                            c.A0 = c.A0 << 2;
                                            c.A0 = c.A0 + c.V0;
                                            c.V0 = a.ReadU32(c.A0);
                                            // The output's low 24 bits take the slot's old link
                                            // while keeping their own top byte. The slot's low 24
                                            // bits then take the output address while keeping the
                                            // slot's top byte. Of two elements at the same depth,
                                            // the one processed later ends up first.
                                            c.V1 = c.V1 & c.T6;
                                            c.V0 = c.V0 & c.T5;
                                            c.V1 = c.V1 | c.V0;
                                            a.WriteU32(c.S2, c.V1);
                                            c.V0 = a.ReadU32(c.A0);
                                            c.V1 = c.S2 & c.T5;
                                            c.V0 = c.V0 & c.T6;
                                            c.V0 = c.V0 | c.V1;
                                            a.WriteU32(c.A0, c.V0);
                                        }
                                    }
                                }
                            }
                            // All five cursors advance by 40, so the next pass reads the next
                            // element and writes the next output record.
                            c.T0 = c.T0 + 40u;
                            c.S6 = c.S6 + 40u;
                            c.T1 = c.T1 + 40u;
                            c.T2 = c.T2 + 40u;
                            c.S2 = c.S2 + 40u;
                            c.V0 = c.S5;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S5 = c.S5 - 1u;
                        }
                        // After the break S5 is 0; this decrement wraps it, and the restore below
                        // overwrites it.
                        c.S5 = c.S5 - 1u;
                    }
                }
            }
        }
        // Saved registers are reloaded from the same offsets used on entry, and then the 80-byte
        // frame is released.
        c.RA = a.ReadU32(c.SP + 76u);
        c.FP = a.ReadU32(c.SP + 72u);
        c.S7 = a.ReadU32(c.SP + 68u);
        c.S6 = a.ReadU32(c.SP + 64u);
        c.S5 = a.ReadU32(c.SP + 60u);
        c.S4 = a.ReadU32(c.SP + 56u);
        c.S3 = a.ReadU32(c.SP + 52u);
        c.S2 = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.SP = c.SP + 80u;
        return;
    }

    /// <summary>
    /// Sets the loop constants and cursors that func_800551C0 prepares before its element loop,
    /// then passes control to func_8005541C. T4, T5 and T6 become 4096, 0x00FFFFFF and 0xFF000000.
    /// T0, T1 and T2 become S6 + 32, S2 + 26 and S2 + 4, so S6 must hold an element address and S2
    /// an output record address on entry. All other registers, including SP, S4 and S5, pass
    /// through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055400(CpuContext c, IMemory m) {
        c.T4 = 4096u;
        c.T5 = 16711680u;
        c.T5 = c.T5 | 65535;
        c.T6 = 4278190080u;
        c.T1 = c.S2 + 26u;
        c.T2 = c.S2 + 4u;
        c.T0 = c.S6 + 32u;
        // T1 - 22 and T2 both name output + 4, matching the layout the per-element code above
        // relies on.
        func_8005541C(c, m);
        return;
    }
}
