/*
 * Manages a table of 32-byte entries, reached through the pointer stored at 2148466688+16888 and
 * indexed by the caller's A0 shifted left by 5, and includes three vector helpers that run on the
 * geometry coprocessor. All methods work on an emulated register context: arguments arrive in
 * A0–A2, results leave in V0, and S registers and RA are saved in a stack frame before any call
 * and restored after it. func_800A8338 reports the progress of a CD read for an entry and flags
 * failures. func_800A83E0 hands an entry's data to per-type handlers, and func_800A8564 clears the
 * pointers it set and frees the block. Words at GP+2108, GP+2112, GP+2124 and GP+2128 are shared
 * flags and counters across these methods and the small setters. func_800A8690 checks the drive
 * and, after repeated failed checks, replaces the game with a centred full-screen image.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
public static partial class MediEvil_game {
    /// <summary>
    /// Returns the state of an entry's pending read in V0: 0 when there is no read or the read
    /// finished with good data, the CdReadSync count when the read is still going, and -1 on
    /// failure, which also sets GP+2108 to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8338(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 2148466688u;
        // Each entry is 32 bytes, so index 3 gives the entry at table+96; S0 keeps that address
        // for the data check further down.
        c.V0 = a.ReadU32(c.V0 + 16888u);
        c.V1 = a.ReadU32(c.GP + 2128u);
        c.A0 = c.A0 << 5;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        // A zero word at GP+2128 means there is no read to check, so GP+2124 is cleared and the
        // method returns 0 without calling into the CD library.
        if (c.V1 == 0u) {
            c.S0 = c.V0 + c.A0;
            a.WriteU32(c.GP + 2124u, 0u);
            c.V0 = 0u;
        } else {
            c.S0 = c.V0 + c.A0;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 8680u;
            c.A0 = 1u;
            c.RA = 2148172652u;
            // A0=1 and A1 pointing 8680 bytes below the base are the CdReadSync arguments; V0
            // holds its result, which the branches below classify.
            CdReadSync_game(c, m);
            c.V1 = a.ReadU8(c.GP + 2116u);
            // Bits 0 and 2 of the status byte at GP+2116 force the failure path whatever
            // CdReadSync returned.
            c.V1 = c.V1 & 5u;
            bool failed = true;
            if (c.V1 != 0u) {
                c.A0 = c.V0;
            } else {
                c.A0 = c.V0;
                c.V0 = uint.MaxValue;
                // A result of -1 fails; any other nonzero result, for example 5, is passed back
                // unchanged as the pending count. The 1 written to V0 here is always overwritten
                // before the method returns.
                if (c.A0 != c.V0) {
                    c.V0 = 1u;
                    if (c.A0 != 0u) {
                        c.V0 = c.A0;
                        failed = false;
                    } else {
                        c.V0 = c.A0;
                        // The read reports completion, so the first word of the block that
                        // entry+16 points to is compared with a constant built from an upper half
                        // (3735879680) OR'd with a lower half (48879).
                        c.V0 = a.ReadU32(c.S0 + 16u);
                        c.V1 = 3735879680u;
                        c.V0 = a.ReadU32(c.V0);
                        c.V1 = c.V1 | 48879u;
                        // A first word that differs from the constant counts as a good load:
                        // GP+2124 is cleared and 0 is returned. A first word equal to the constant
                        // falls through to failure.
                        if (c.V0 != c.V1) {
                            a.WriteU32(c.GP + 2124u, 0u);
                            c.V0 = c.A0;
                            failed = false;
                        }
                    }
                }
            }
            // The failure path is shared by the status-bit, -1 and constant-match cases.
            if (failed) {
                c.V0 = 1u;
                a.WriteU32(c.GP + 2108u, c.V0);
                c.V0 = uint.MaxValue;
            }
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    } }
    /// <summary>
    /// Hands the data of entry A0 to the handlers for its type, chosen by flag bits in the word at
    /// entry+4. Data is used from entry+16, or from the shifted copy at entry+20 when bit 16 is
    /// set. A handler gets A0 as the entry index, A1 as the data pointer and A2 as the size from
    /// entry+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A83E0(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 + 16888u);
        c.V0 = c.S2 << 5;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S1 = c.V1 + c.V0;
        // Bit 16 first moves the data: the destination is src + 4 × (byte at entry+31), so a byte
        // of 2 puts it 8 bytes past src. The destination is saved at entry+20 before func_800BA4D4
        // is called with source, destination and size.
        c.V0 = a.ReadU32(c.S1 + 4u);
        c.V0 = c.V0 & 16u;
        if (c.V0 != 0u) {
            c.A0 = a.ReadU32(c.S1 + 16u);
            c.A2 = a.ReadU32(c.S1 + 24u);
            c.V0 = a.ReadU8(c.S1 + 31u);
            c.A1 = c.A0;
            c.V0 = c.V0 << 2;
            c.A1 = c.A1 + c.V0;
            a.WriteU32(c.S1 + 20u, c.A1);
            c.RA = 2148172864u;
            func_800BA4D4(c, m);
            c.S0 = a.ReadU32(c.S1 + 20u);
        } else {
            c.S0 = a.ReadU32(c.S1 + 16u);
        }
        c.V1 = a.ReadU32(c.S1 + 4u);
        c.V0 = c.V1 & 32u;
        // Bit 32 set means no handler is called at all; the value placed in V0 here has no effect.
        if (c.V0 != 0u) {
            c.V0 = c.V1 & 4u;
        } else {
            c.V0 = c.V1 & 4u;
            // Bit 4 clear: one handler. Its address is at offset 4 of the 8-byte slot selected by
            // the type word at entry+8, in the table at base+16752; a zero address skips the call.
            if (c.V0 == 0u) {
                c.V0 = uint.MaxValue;
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 + 16752u;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.V0;
                c.V1 = a.ReadU32(c.V1 + 4u);
                if (c.V1 == 0u) {
                    c.A0 = c.S2;
                } else {
                    c.A0 = c.S2;
                    c.A2 = a.ReadU32(c.S1 + 24u);
                    c.A1 = c.S0;
                    c.RA = 2148173128u;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                }
            } else {
                // Bit 4 set: the data is a chain of records, each with a 16-byte header (index,
                // type, length) and its payload right after. A first word of -1 ends the chain, so
                // a chain that starts with -1 does nothing.
                c.V0 = uint.MaxValue;
                c.V1 = a.ReadU32(c.S0);
                if (c.V1 == c.V0) {
                    c.S1 = c.S0;
                } else {
                    c.S1 = c.S0;
                    c.V0 = 2148466688u;
                    c.S3 = c.V0 + 16752u;
                    c.V0 = 2148466688u;
                    // S2+8 is base+16888, the same table pointer read at the start; the loop reads
                    // it again on each pass.
                    c.S2 = c.V0 + 16880u;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.S0 = c.S0 + 16u;
                        c.V0 = a.ReadU32(c.S1 + 0u);
                        c.V1 = a.ReadU32(c.S2 + 8u);
                        c.A0 = a.ReadU32(c.S1 + 4u);
                        c.V0 = c.V0 << 5;
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.A0 << 3;
                        // The payload address is stored at offset 16 of the entry named by the
                        // record's index, which attaches the record to that entry. func_800A8564
                        // later zeroes this same field.
                        a.WriteU32(c.V0 + 16u, c.S0);
                        c.A2 = a.ReadU32(c.S1 + 0u);
                        c.V1 = a.ReadU32(c.S2 + 8u);
                        c.V0 = c.A2 << 5;
                        c.A1 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.A1 + 4u);
                        c.V0 = c.V0 & 32u;
                        // A target entry with flag 32 is skipped; otherwise the handler for the
                        // record's type gets the target index, the payload and the target's size
                        // at +24.
                        if (c.V0 != 0u) {
                            c.V1 = c.A0 + c.S3;
                        } else {
                            c.V1 = c.A0 + c.S3;
                            c.V1 = a.ReadU32(c.V1 + 4u);
                            if (c.V1 == 0u) {
                                c.A0 = c.A2;
                            } else {
                                c.A0 = c.A2;
                                c.A2 = a.ReadU32(c.A1 + 24u);
                                c.A1 = c.S0;
                                c.RA = 2148173036u;
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                            }
                        }
                        // Moves on by the record length rounded up to a multiple of 4, counted
                        // from the payload. For example, length 10 becomes 12, so the next record
                        // starts 28 bytes after the current header.
                        c.V0 = a.ReadU32(c.S1 + 8u);
                        c.V1 = 4294967292u;
                        c.V0 = c.V0 + 3u;
                        c.V0 = c.V0 & c.V1;
                        c.S0 = c.S0 + c.V0;
                        c.V1 = a.ReadU32(c.S0 + 0u);
                        c.V0 = uint.MaxValue;
                        if (c.V1 == c.V0) {
                            break;
                        }
                        c.S1 = c.S0;
                    }
                    c.S1 = c.S0;
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    } }
    /// <summary>
    /// Undoes func_800A83E0 for entry A0: picks the same data pointer it used (entry+20 when flag
    /// 16 is set, and then clears that field), zeroes the pointers of the attached records, frees
    /// the block at entry+16 with func_800A42B4, and zeroes entry+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8564(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 + 16888u);
        c.A0 = c.A0 << 5;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.S0 + 4u);
        c.V0 = c.V0 & 16u;
        if (c.V0 != 0u) {
            c.A1 = a.ReadU32(c.S0 + 20u);
            a.WriteU32(c.S0 + 20u, 0u);
        } else {
            c.A1 = a.ReadU32(c.S0 + 16u);
        }
        c.V0 = a.ReadU32(c.S0 + 4u);
        c.V1 = 4u;
        // The record chain is walked only when bit 4 is set and bit 32 is clear; the comparison
        // with 4 checks both bits at once.
        c.V0 = c.V0 & 36u;
        if (c.V0 != c.V1) {
            c.A0 = c.A1;
        } else {
            c.A0 = c.A1;
            c.V1 = a.ReadU32(c.A0);
            c.V0 = uint.MaxValue;
            if (c.V1 == c.V0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.T0 = c.V0 + 16880u;
                c.A3 = 4294967292u;
                c.A2 = uint.MaxValue;
                // On the first pass V0 is the first record's index; on later passes it is the word
                // read at the next record, which is that record's index.
                c.V0 = a.ReadU32(c.A0);
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.T0 + 8u);
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V0 + c.V1;
                    // Clears offset 16 of each record's target entry, so none keeps a pointer into
                    // the block freed below.
                    a.WriteU32(c.V0 + 16u, 0u);
                    c.V0 = a.ReadU32(c.A0 + 8u);
                    c.A1 = c.A1 + 16u;
                    // The step is the same length rounded up to 4 that func_800A83E0 uses, so both
                    // walks visit the same records.
                    c.V0 = c.V0 + 3u;
                    c.V0 = c.V0 & c.A3;
                    c.A0 = c.A1 + c.V0;
                    c.V0 = a.ReadU32(c.A0);
                    if (c.V0 == c.A2) {
                        break;
                    }
                    c.A1 = c.A0;
                }
                c.A1 = c.A0;
            }
        }
        // Frees the block read from entry+16 instead of the A1 pointer chosen above, then clears
        // the field.
        c.A0 = a.ReadU32(c.S0 + 16u);
        c.RA = 2148173336u;
        func_800A42B4(c, m);
        a.WriteU32(c.S0 + 16u, 0u);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    } }
    /// <summary>
    /// Sets GP+2124 to 2; func_800A863C and func_800A8338 set it back to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A862C(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.V0 = 2u;
        a.WriteU32(c.GP + 2124u, c.V0);
    } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A863C(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        a.WriteU32(c.GP + 2124u, 0u);
    } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8648(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 + 16888u);
        c.A0 = c.A0 << 5;
        c.V1 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 & 48u;
        if (c.V0 == 0u) {
            c.V0 = a.ReadU32(c.V1 + 16u);
            return;
        }
        c.V0 = a.ReadU32(c.V1 + 20u);
    } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8684(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        a.WriteU32(c.GP + 2112u, 0u);
    } }
    /// <summary>
    /// Sends a CdControl command (A0=1, no parameter) and tests bit 4 of the first result byte.
    /// When the bit is set, it uses func_800AF41C and func_800AFEC8 and waits for 2. When it is
    /// clear, it counts the failed check, and the sixth one in a row shows a full-screen image and
    /// never returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8690(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.SP = c.SP - 184u;
        c.A0 = 1u;
        c.A1 = 0u;
        c.A2 = c.SP + 152u;
        a.WriteU32(c.SP + 176u, c.RA);
        a.WriteU32(c.SP + 172u, c.S3);
        a.WriteU32(c.SP + 168u, c.S2);
        a.WriteU32(c.SP + 164u, c.S1);
        a.WriteU32(c.SP + 160u, c.S0);
        c.RA = 2148173496u;
        CdControl_game(c, m);
        c.V0 = a.ReadU8(c.SP + 152u);
        c.V0 = c.V0 & 16u;
        if (c.V0 != 0u) {
            c.A0 = 1u;
            c.RA = 2148173524u;
            func_800AF41C(c, m);
            c.V1 = 2u;
            // If func_800AF41C(1) does not return 2, func_800AFEC8 is called with the address
            // 2148270080+28804 before waiting.
            if (c.V0 == c.V1) {
                c.A0 = 2148270080u;
            } else {
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 28804u;
                c.RA = 2148173544u;
                func_800AFEC8(c, m);
            }
            c.S0 = 2u;
            // Polls func_800AF41C(0) with no limit on tries until it returns 2.
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = 0u;
                c.RA = 2148173556u;
                func_800AF41C(c, m);
            } while (c.V0 != c.S0);
        } else {
            c.V0 = a.ReadU32(c.GP + 2112u);
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.GP + 2112u, c.V0);
            // The counter is compared as signed: values 1 to 5 return at once, and the sixth call
            // runs the screen path. func_800A8684 resets the counter.
            c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 0u;
                c.RA = 2148173608u;
                // Waits for drawing and vertical sync before ResetGraph so nothing is in flight
                // when the graphics state is reset.
                DrawSync_game(c, m);
                c.A0 = 0u;
                c.RA = 2148173616u;
                VSync_game(c, m);
                c.A0 = 0u;
                c.RA = 2148173624u;
                ResetGraph_game(c, m);
                c.S1 = c.SP + 48u;
                c.A0 = c.S1;
                c.A1 = 0u;
                c.A2 = c.A1;
                // Sets up draw and display environments for a 256×240 area at the origin; S2 keeps
                // 240 for the centring maths below.
                c.A3 = 256u;
                c.S2 = 240u;
                a.WriteU32(c.SP + 16u, c.S2);
                c.RA = 2148173656u;
                func_800B5768(c, m);
                c.A0 = c.SP + 24u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = 256u;
                a.WriteU32(c.SP + 16u, c.S2);
                c.RA = 2148173680u;
                func_800B581C(c, m);
                c.S3 = c.SP + 144u;
                c.A0 = c.S3;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.S0 = 256u;
                // The 256×240 rectangle at sp+144 is cleared to black, with A1–A3 all 0, before
                // the environments are applied.
                a.WriteU16(c.SP + 144u, (ushort)(0u));
                a.WriteU16(c.SP + 146u, (ushort)(0u));
                a.WriteU16(c.SP + 148u, (ushort)(c.S0));
                a.WriteU16(c.SP + 150u, (ushort)(c.S2));
                c.RA = 2148173724u;
                ClearImage_game(c, m);
                c.A0 = c.S1;
                c.RA = 2148173732u;
                PutDrawEnv_game(c, m);
                c.A0 = c.SP + 24u;
                c.RA = 2148173740u;
                PutDispEnv_game(c, m);
                c.A1 = 0u;
                c.S1 = 2148466688u;
                c.V1 = 2148466688u;
                // The word at base-26096 is used as a byte offset into the table at base-28004.
                // Three bytes from there are combined big-endian into one 24-bit value for
                // func_800A403C, which returns the block pointer now held in S1.
                c.V1 = a.ReadU32(c.V1 - 26096u);
                c.S1 = c.S1 - 28004u;
                c.V1 = c.V1 + c.S1;
                c.A0 = a.ReadU8(c.V1);
                c.V0 = a.ReadU8(c.V1 + 1u);
                c.V1 = a.ReadU8(c.V1 + 2u);
                c.A0 = c.A0 << 16;
                c.V0 = c.V0 << 8;
                c.A0 = c.A0 | c.V0;
                c.A0 = c.A0 | c.V1;
                c.RA = 2148173796u;
                func_800A403C(c, m);
                c.A0 = c.S1 + 4u;
                c.S1 = c.V0;
                c.A2 = 2148466688u;
                c.A2 = a.ReadU32(c.A2 - 26096u);
                c.A1 = c.S1;
                c.RA = 2148173820u;
                // func_800BA4D4 is called with source table+4, destination S1 and the size from
                // the word at base-26096.
                func_800BA4D4(c, m);
                c.A0 = c.S3;
                c.A1 = c.S1 + 20u;
                // Width and height come from the image header at +16 and +18, and pixels start at
                // +20. Dividing by 2 after adding the sign bit rounds toward zero. For example,
                // w=200 and h=100 give x=(256-200)/2=28 and y=(240-100)/2=70.
                c.V0 = (uint)((int)(short)a.ReadU16(c.S1 + 16u));
                c.A2 = a.ReadU16(c.S1 + 18u);
                c.V1 = a.ReadU16(c.S1 + 16u);
                c.S0 = c.S0 - c.V0;
                c.V0 = c.S0 >> 31;
                c.S0 = c.S0 + c.V0;
                c.S0 = (uint)((int)c.S0 >> 1);
                c.V0 = c.A2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S2 = c.S2 - c.V0;
                c.V0 = c.S2 >> 31;
                c.S2 = c.S2 + c.V0;
                c.S2 = (uint)((int)c.S2 >> 1);
                a.WriteU16(c.SP + 144u, (ushort)(c.S0));
                a.WriteU16(c.SP + 146u, (ushort)(c.S2));
                a.WriteU16(c.SP + 148u, (ushort)(c.V1));
                a.WriteU16(c.SP + 150u, (ushort)(c.A2));
                c.RA = 2148173900u;
                // The image is uploaded into the centred rectangle, then drawing and sync are
                // waited for before the display is turned on with SetDispMask(1).
                LoadImage_game(c, m);
                c.A0 = 0u;
                c.RA = 2148173908u;
                DrawSync_game(c, m);
                c.A0 = 0u;
                c.RA = 2148173916u;
                VSync_game(c, m);
                c.A0 = 1u;
                c.RA = 2148173924u;
                SetDispMask_game(c, m);
                c.A0 = c.S1;
                c.RA = 2148173932u;
                func_800A42B4(c, m);
                // After freeing the block with func_800A42B4, the method loops on VSync with no
                // exit, so this path never returns to its caller.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = 0u;
                    c.RA = 2148173940u;
                    VSync_game(c, m);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 176u);
        c.S3 = a.ReadU32(c.SP + 172u);
        c.S2 = a.ReadU32(c.SP + 168u);
        c.S1 = a.ReadU32(c.SP + 164u);
        c.S0 = a.ReadU32(c.SP + 160u);
        c.SP = c.SP + 184u;
    } }
    /// <summary>
    /// Takes two 3-word vectors at A0 and A1 and writes a three-word result to A2, computed by the
    /// coprocessor's Cross operation. The A0 words go into control registers 0, 2 and 4, the A1
    /// words into data registers 9–11, and the result is read from registers 25–27. The caller's
    /// control registers are saved first and restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8898(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.T5 = ZalriVel.Runtime.Gte.ReadControl(0);
        c.T6 = ZalriVel.Runtime.Gte.ReadControl(2);
        c.T7 = ZalriVel.Runtime.Gte.ReadControl(4);
        c.T0 = a.ReadU32(c.A0 + 0u);
        c.T1 = a.ReadU32(c.A0 + 4u);
        c.T2 = a.ReadU32(c.A0 + 8u);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T0, 2148174000u);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T1, 2148174004u);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T2, 2148174008u);
        var t21 = a.ReadU32(c.A1 + 8u);
        ZalriVel.Runtime.Gte.Write(11, t21);
        var t22 = a.ReadU32(c.A1 + 0u);
        ZalriVel.Runtime.Gte.Write(9, t22);
        var t23 = a.ReadU32(c.A1 + 4u);
        ZalriVel.Runtime.Gte.Write(10, t23);
        ZalriVel.Runtime.Gte.Cross(12, false);
        var t24 = ZalriVel.Runtime.Gte.Read(25);
        a.WriteU32(c.A2 + 0u, t24);
        var t25 = ZalriVel.Runtime.Gte.Read(26);
        a.WriteU32(c.A2 + 4u, t25);
        var t26 = ZalriVel.Runtime.Gte.Read(27);
        a.WriteU32(c.A2 + 8u, t26);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T5, 2148174044u);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T6, 2148174048u);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T7, 2148174052u);
    } }
    /// <summary>
    /// Same steps as func_800A8898 except that Cross gets 0 instead of 12 as its first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A88F0(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.T5 = ZalriVel.Runtime.Gte.ReadControl(0);
        c.T6 = ZalriVel.Runtime.Gte.ReadControl(2);
        c.T7 = ZalriVel.Runtime.Gte.ReadControl(4);
        c.T0 = a.ReadU32(c.A0 + 0u);
        c.T1 = a.ReadU32(c.A0 + 4u);
        c.T2 = a.ReadU32(c.A0 + 8u);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T0, 2148174088u);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T1, 2148174092u);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T2, 2148174096u);
        var t21 = a.ReadU32(c.A1 + 8u);
        ZalriVel.Runtime.Gte.Write(11, t21);
        var t22 = a.ReadU32(c.A1 + 0u);
        ZalriVel.Runtime.Gte.Write(9, t22);
        var t23 = a.ReadU32(c.A1 + 4u);
        ZalriVel.Runtime.Gte.Write(10, t23);
        ZalriVel.Runtime.Gte.Cross(0, false);
        var t24 = ZalriVel.Runtime.Gte.Read(25);
        a.WriteU32(c.A2 + 0u, t24);
        var t25 = ZalriVel.Runtime.Gte.Read(26);
        a.WriteU32(c.A2 + 4u, t25);
        var t26 = ZalriVel.Runtime.Gte.Read(27);
        a.WriteU32(c.A2 + 8u, t26);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T5, 2148174132u);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T6, 2148174136u);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T7, 2148174140u);
    } }
    /// <summary>
    /// Multiplies the 32-bit vector at A1 by the 3×3 matrix of signed halfwords at A0 and writes
    /// the three words to A2, also returned in V0. The halfwords are paired so that control
    /// registers 0–4 get the columns of the stored matrix in row order, which loads its transpose.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A8948(CpuContext c, IMemory m) { unchecked {
        var a = (PSMemory)m;
        c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 6u));
        c.T0 = (uint)((int)(short)a.ReadU16(c.A0 + 0u));
        c.V0 = c.V0 << 16;
        c.T0 = c.T0 & 65535u;
        c.T0 = c.T0 | c.V0;
        c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 2u));
        c.T1 = (uint)((int)(short)a.ReadU16(c.A0 + 12u));
        c.V0 = c.V0 << 16;
        c.T1 = c.T1 & 65535u;
        c.T1 = c.T1 | c.V0;
        c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 14u));
        c.T2 = (uint)((int)(short)a.ReadU16(c.A0 + 8u));
        c.V0 = c.V0 << 16;
        c.T2 = c.T2 & 65535u;
        c.T2 = c.T2 | c.V0;
        c.V0 = (uint)((int)(short)a.ReadU16(c.A0 + 10u));
        c.T3 = (uint)((int)(short)a.ReadU16(c.A0 + 4u));
        c.V0 = c.V0 << 16;
        c.T3 = c.T3 & 65535u;
        c.T3 = c.T3 | c.V0;
        // Offset 16 is the ninth element; its whole word goes into control register 4.
        c.T4 = a.ReadU32(c.A0 + 16u);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T0, 2148174236u);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T1, 2148174240u);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T2, 2148174244u);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T3, 2148174248u);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T4, 2148174252u);
        c.T0 = a.ReadU32(c.A1 + 0u);
        c.T1 = a.ReadU32(c.A1 + 4u);
        c.T2 = a.ReadU32(c.A1 + 8u);
        // Each component is split into a high part (magnitude >> 15) and the low 15 bits, both
        // carrying the sign. For example, -70000 becomes -2 and -4464, and -2 × 32768 - 4464 =
        // -70000.
        if ((int)c.T0 < 0) {
            c.T0 = 0u - c.T0;
            c.T3 = (uint)((int)c.T0 >> 15);
            c.T3 = 0u - c.T3;
            c.T0 = c.T0 & 32767u;
            c.T0 = 0u - c.T0;
        } else {
            c.T3 = (uint)((int)c.T0 >> 15);
            c.T0 = c.T0 & 32767u;
        }
        if ((int)c.T1 < 0) {
            c.T1 = 0u - c.T1;
            c.T4 = (uint)((int)c.T1 >> 15);
            c.T4 = 0u - c.T4;
            c.T1 = c.T1 & 32767u;
            c.T1 = 0u - c.T1;
        } else {
            c.T4 = (uint)((int)c.T1 >> 15);
            c.T1 = c.T1 & 32767u;
        }
        if ((int)c.T2 < 0) {
            c.T2 = 0u - c.T2;
            c.T5 = (uint)((int)c.T2 >> 15);
            c.T5 = 0u - c.T5;
            c.T2 = c.T2 & 32767u;
            c.T2 = 0u - c.T2;
        } else {
            c.T5 = (uint)((int)c.T2 >> 15);
            c.T2 = c.T2 & 32767u;
        }
        c.T3 = c.T3 & 65535u;
        c.T4 = c.T4 << 16;
        c.T3 = c.T3 | c.T4;
        // The three high parts go through a first MVMVA (first argument 0); their results are read
        // back before the low parts are loaded.
        ZalriVel.Runtime.Gte.Write(0, c.T3);
        ZalriVel.Runtime.Gte.Write(1, c.T5);
        ZalriVel.Runtime.Gte.MvmvaOp(0, false, 0, 0, 3);
        c.T3 = ZalriVel.Runtime.Gte.Read(25);
        c.T4 = ZalriVel.Runtime.Gte.Read(26);
        c.T5 = ZalriVel.Runtime.Gte.Read(27);
        c.T0 = c.T0 & 65535u;
        c.T1 = c.T1 << 16;
        c.T0 = c.T0 | c.T1;
        ZalriVel.Runtime.Gte.Write(0, c.T0);
        ZalriVel.Runtime.Gte.Write(1, c.T2);
        // The low parts go through a second MVMVA with first argument 12.
        ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
        // Each high-part product is multiplied by 8 through its magnitude so that negatives scale
        // the same way. It is then added to the matching low-part product, and each sum gives one
        // of the three output words.
        if ((int)c.T3 < 0) {
            c.T3 = 0u - c.T3;
            c.T3 = c.T3 << 3;
            c.T3 = 0u - c.T3;
        } else {
            c.T3 = c.T3 << 3;
        }
        if ((int)c.T4 < 0) {
            c.T4 = 0u - c.T4;
            c.T4 = c.T4 << 3;
            c.T4 = 0u - c.T4;
        } else {
            c.T4 = c.T4 << 3;
        }
        if ((int)c.T5 < 0) {
            c.T5 = 0u - c.T5;
            c.T5 = c.T5 << 3;
            c.T5 = 0u - c.T5;
        } else {
            c.T5 = c.T5 << 3;
        }
        c.T0 = ZalriVel.Runtime.Gte.Read(25);
        c.T1 = ZalriVel.Runtime.Gte.Read(26);
        c.T2 = ZalriVel.Runtime.Gte.Read(27);
        c.T0 = c.T0 + c.T3;
        c.T1 = c.T1 + c.T4;
        c.T2 = c.T2 + c.T5;
        a.WriteU32(c.A2 + 0u, c.T0);
        a.WriteU32(c.A2 + 4u, c.T1);
        a.WriteU32(c.A2 + 8u, c.T2);
        c.V0 = c.A2;
    } }
}
