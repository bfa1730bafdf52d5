/*
 * Routines that work on guest registers held in a CpuContext and on guest memory through PSMemory.
 * func_80010180_hr walks a linked list of nodes. Each node's 8-byte entries index a shared table
 * of 8-byte records. For each entry it copies two halfwords from the entry's record and stores a
 * flags word. func_80010258 walks the same list and the same table, found through the same globals
 * at 0x800EDD8C and 0x800EEE7C, and rewrites each record's +2 and +6 halfwords from the base
 * copies and flags that func_80010180_hr stored. func_800101B8_hr, func_800101CC, func_800101D8_hr
 * and func_80010228 enter that walk partway through and depend on the 0x28-byte frame and the
 * S3/S4 values it set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_hr {
    /// <summary>
    /// Loads fifteen sign-extended bytes into At, then continues at 0x80010180 through the
    /// dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010140_hr(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        // Each load replaces At, so when the dispatch runs At holds only the byte read from 29488.
        c.At = (uint)(sbyte)psMemory.ReadU8(29696u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29788u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29668u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29520u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29576u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29488u);
        c.At = (uint)(sbyte)psMemory.ReadU8(29488u);
        Dispatcher.Call(c, m, 0x80010180u);
    }

    /// <summary>
    /// Returns with the caller's S0–S4 and RA restored from the 0x28-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010180_hr(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        // The list head comes from *(0x800EDD8C)+0x14 and the record table from
        // *(*(0x800EEE7C)+0x64)+0x18; func_80010258 reaches both through the same chain.
        c.V1 = 0x800F0000u;
        c.V0 = 0x800F0000u;
        c.V0 = psMemory.ReadU32(c.V0 - 0x1184u);
        c.V1 = psMemory.ReadU32(c.V1 - 0x2274u);
        // Frame layout used by the helpers below: S0–S4 at SP+0x10..0x20, RA at SP+0x24.
        c.SP = c.SP - 0x28u;
        psMemory.WriteU32(c.SP + 0x24u, c.RA);
        psMemory.WriteU32(c.SP + 0x20u, c.S4);
        psMemory.WriteU32(c.SP + 0x1Cu, c.S3);
        psMemory.WriteU32(c.SP + 0x18u, c.S2);
        psMemory.WriteU32(c.SP + 0x14u, c.S1);
        psMemory.WriteU32(c.SP + 0x10u, c.S0);
        c.V0 = psMemory.ReadU32(c.V0 + 0x64u);
        c.S3 = psMemory.ReadU32(c.V1 + 0x14u);
        // S4 is the base of the table of 8-byte records that entries index into.
        c.S4 = psMemory.ReadU32(c.V0 + 0x18u);

        // The first node is read before any null check, so the head at S3 must be non-zero. The
        // walk ends when a node's +0 link is zero.
        do {
            Interrupts.Poll(c, m);
            // A node's entry count sits at +8. A count of zero or less skips its entries.
            c.S1 = psMemory.ReadU32(c.S3 + 0x08u);

            if ((int)(c.S1) <= 0) {
                c.S2 = c.S3 + 0xCu;
            } else {
                // Entries start at node+0xC and are 8 bytes apiece. S0 trails S2 by 6, so S0-4,
                // S0-2 and S0 address entry +2, +4 and +6.
                c.S2 = c.S3 + 0xCu;
                c.S0 = c.S3 + 0x12u;

                while (true) {
                    Interrupts.Poll(c, m);
                    // The entry's first halfword is a signed record index, scaled by 8 to get a
                    // byte offset. Index 3 addresses S4+0x18.
                    c.V0 = (uint)(short)psMemory.ReadU16(c.S2 + 0x00u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = psMemory.ReadU16(c.V0 + 0x6u);
                    // Record +6 is copied to entry +2, and record +2 to entry +4. func_80010258
                    // later uses these copies as base values.
                    psMemory.WriteU16(c.S0 - 0x4u, (ushort)(c.V0 >> 0));
                    c.V0 = (uint)(short)psMemory.ReadU16(c.S2 + 0x00u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = psMemory.ReadU16(c.V0 + 0x2u);
                    c.S2 = c.S2 + 0x8u;
                    psMemory.WriteU16(c.S0 - 0x2u, (ushort)(c.V0 >> 0));
                    // RA is set to the guest address after the call before func_800A43B8 runs.
                    c.RA = 0x80010208u;
                    // jal to 0x800A43B8
                    MediEvil_game.func_800A43B8(c, m);
                    // The flags word is ((result & 0xF) << 1) | (count & 1). The parity is taken
                    // before the decrement, so a node with 3 entries gives them parity bits 1, 0,
                    // 1.
                    c.V1 = c.S1 & 0x1u;
                    c.S1 = c.S1 - 0x1u;
                    c.V0 = c.V0 & 0xFu;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 | c.V1;
                    psMemory.WriteU16(c.S0 + 0x0u, (ushort)(c.V0 >> 0));

                    if ((int)(c.S1) <= 0) {
                        break;
                    }

                    c.S0 = c.S0 + 0x8u;
                }

                c.S0 = c.S0 + 0x8u;
            }

            // Follows the node's link word at +0 to the next node.
            c.S3 = psMemory.ReadU32(c.S3 + 0x0u);
        } while ((c.S3 & 0xFFFFFFFFu) != 0);

        // Restores the registers saved at entry and pops the frame.
        c.RA = psMemory.ReadU32(c.SP + 0x24u);
        c.S4 = psMemory.ReadU32(c.SP + 0x20u);
        c.S3 = psMemory.ReadU32(c.SP + 0x1Cu);
        c.S2 = psMemory.ReadU32(c.SP + 0x18u);
        c.S1 = psMemory.ReadU32(c.SP + 0x14u);
        c.S0 = psMemory.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x28u;
    }

    /// <summary>
    /// Starts one node of the walk inside func_80010180_hr's frame. With no entries it moves on to
    /// the next node. Otherwise it sets the entry pointers and jumps to 0x800101D8 with the first
    /// index already scaled by 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101B8_hr(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        c.S1 = psMemory.ReadU32(c.S3 + 0x08u);

        if ((int)(c.S1) <= 0) {
            c.S2 = c.S3 + 0xCu;
            func_80010228(c, m);
        } else {
            c.S2 = c.S3 + 0xCu;
            c.S0 = c.S3 + 0x12u;
            // Only the sign-extension and scaling are done here. func_800101D8_hr adds the table
            // base S4.
            c.V0 = (uint)(short)psMemory.ReadU16(c.S2 + 0x00u);
            c.V0 = c.V0 << 3;
            // j to 0x800101D8
            Dispatcher.Call(c, m, 0x800101D8u);
        }
    }

    /// <summary>
    /// Scales the next entry's index and continues at 0x800101D8. It expects S2 to already point at
    /// that entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101CC(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        c.V0 = (uint)(short)psMemory.ReadU16(c.S2 + 0x00u);
        c.V0 = c.V0 << 3;
        // j to 0x800101D8
        Dispatcher.Call(c, m, 0x800101D8u);
    }

    /// <summary>
    /// Processes one entry exactly as the inner loop of func_80010180_hr does. It then either
    /// continues with the next entry, moves to the next node, or ends the walk. Each step is a
    /// nested host call, so host call depth grows with the number of entries and nodes walked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_hr(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        c.V0 = c.V0 + c.S4;
        c.V0 = psMemory.ReadU16(c.V0 + 0x6u);
        psMemory.WriteU16(c.S0 - 0x4u, (ushort)(c.V0 >> 0));
        c.V0 = (uint)(short)psMemory.ReadU16(c.S2 + 0x00u);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S4;
        c.V0 = psMemory.ReadU16(c.V0 + 0x2u);
        c.S2 = c.S2 + 0x8u;
        psMemory.WriteU16(c.S0 - 0x2u, (ushort)(c.V0 >> 0));
        c.RA = 0x80010208u;
        // jal to 0x800A43B8
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = c.S1 & 0x1u;
        c.S1 = c.S1 - 0x1u;
        c.V0 = c.V0 & 0xFu;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 | c.V1;
        psMemory.WriteU16(c.S0 + 0x0u, (ushort)(c.V0 >> 0));

        // The count is exhausted when it reaches zero or below. S0 is still advanced, matching the
        // loop form.
        if ((int)(c.S1) <= 0) {
            c.S0 = c.S0 + 0x8u;
            c.S3 = psMemory.ReadU32(c.S3 + 0x0u);

            // A non-zero link restarts at 0x800101B8 for the next node. A zero link ends the walk.
            if ((c.S3 & 0xFFFFFFFFu) != 0) {
                // j to 0x800101B8
                Dispatcher.Call(c, m, 0x800101B8u);
                return;
            }

            // Unwinds the 0x28-byte frame pushed by func_80010180_hr, which must be the active
            // frame here.
            c.RA = psMemory.ReadU32(c.SP + 0x24u);
            c.S4 = psMemory.ReadU32(c.SP + 0x20u);
            c.S3 = psMemory.ReadU32(c.SP + 0x1Cu);
            c.S2 = psMemory.ReadU32(c.SP + 0x18u);
            c.S1 = psMemory.ReadU32(c.SP + 0x14u);
            c.S0 = psMemory.ReadU32(c.SP + 0x10u);
            c.SP = c.SP + 0x28u;
        } else {
            // Entries remain: S2 was advanced by 8 above, and S0 follows here.
            c.S0 = c.S0 + 0x8u;
            func_800101CC(c, m);
        }
    }

    /// <summary>
    /// Moves to the next node for a node with no entries. It either re-enters at 0x800101B8 or
    /// unwinds func_80010180_hr's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010228(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        c.S3 = psMemory.ReadU32(c.S3 + 0x0u);

        if ((c.S3 & 0xFFFFFFFFu) != 0) {
            // j to 0x800101B8
            Dispatcher.Call(c, m, 0x800101B8u);
            return;
        }

        c.RA = psMemory.ReadU32(c.SP + 0x24u);
        c.S4 = psMemory.ReadU32(c.SP + 0x20u);
        c.S3 = psMemory.ReadU32(c.SP + 0x1Cu);
        c.S2 = psMemory.ReadU32(c.SP + 0x18u);
        c.S1 = psMemory.ReadU32(c.SP + 0x14u);
        c.S0 = psMemory.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x28u;
    }

    /// <summary>
    /// Runs only when the word at 0x800EEE70 is zero and *(S6+0x10) equals 1. It then rewrites
    /// record +2 and +6 for entries of flagged nodes, scaled by a 16.16 factor in S3. Callee-saved
    /// registers, FP and RA are kept in a 0x50-byte frame. SP+0x18..0x22 is scratch space.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010258(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        c.SP = c.SP - 0x50u;
        c.V0 = 0x800F0000u;
        c.V1 = 0x800F0000u;
        c.V0 = psMemory.ReadU32(c.V0 - 0x2274u);
        c.V1 = psMemory.ReadU32(c.V1 - 0x1184u);
        c.A0 = 0x1u;
        psMemory.WriteU32(c.SP + 0x4Cu, c.RA);
        psMemory.WriteU32(c.SP + 0x48u, c.FP);
        psMemory.WriteU32(c.SP + 0x44u, c.S7);
        psMemory.WriteU32(c.SP + 0x40u, c.S6);
        psMemory.WriteU32(c.SP + 0x3Cu, c.S5);
        psMemory.WriteU32(c.SP + 0x38u, c.S4);
        psMemory.WriteU32(c.SP + 0x34u, c.S3);
        psMemory.WriteU32(c.SP + 0x30u, c.S2);
        psMemory.WriteU32(c.SP + 0x2Cu, c.S1);
        psMemory.WriteU32(c.SP + 0x28u, c.S0);
        // S4 is the list head and S5 the record table, the same ones func_80010180_hr uses.
        c.S4 = psMemory.ReadU32(c.V0 + 0x14u);
        c.V0 = 0x800F0000u;
        c.V0 = psMemory.ReadU32(c.V0 - 0x24C4u);
        c.V1 = psMemory.ReadU32(c.V1 + 0x64u);
        c.V0 = psMemory.ReadU32(c.V0 + 0x530u);
        c.S5 = psMemory.ReadU32(c.V1 + 0x18u);
        // S7 points 0x24 bytes into the structure whose address is at *(0x800EDB3C)+0x530. Its
        // words +0 and +8 are used later as a reference point.
        c.S7 = c.V0 + 0x24u;
        c.RA = 0x800102B8u;
        // jal to 0x80076550
        MediEvil_game.func_80076550(c, m);

        // A negative result from the first call leaves the factor at full scale, 0x10000.
        if ((int)(c.V0) < 0) {
            c.S3 = 0x00010000u;
        } else {
            c.S3 = 0x00010000u;
            c.A0 = 0x1u;
            c.RA = 0x800102C8u;
            // jal to 0x80076550
            MediEvil_game.func_80076550(c, m);
            // The multiply by 0x78787879 keeps the high word shifted right by 6, and subtracting
            // the sign adds 1 for negative inputs. Together they compute ((0x88 - V0) << 16) /
            // 0x88 rounded toward zero. V0 = 0 gives 0x10000, and V0 = 0x44 gives 0x8000.
            c.A0 = 0x78780000u;
            c.A0 = c.A0 | 0x7879u;
            c.V1 = 0x88u;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 << 16;
            long product = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 6);
            c.S3 = c.V0 - c.V1;
        }

        c.V0 = 0x800F0000u;
        c.V1 = 0x800F0000u;
        c.V1 = psMemory.ReadU32(c.V1 - 0x1190u);
        c.S6 = psMemory.ReadU32(c.V0 - 0x1688u);

        // A non-zero word at 0x800EEE70 skips the whole walk. FP is set in both arms so that
        // 0x800F0000 is ready as the base for the global at 0x800EEE1C.
        if ((c.V1) != 0) {
            c.V0 = 0x1u;
        } else {
            c.V0 = 0x1u;
            // S6 is the structure at *(0x800EE978). Its +0x10 must equal 1 for the walk to run,
            // and its +0x14 is a counter used below.
            c.V1 = psMemory.ReadU32(c.S6 + 0x10u);

            if ((c.V1) != c.V0) {
                c.FP = 0x800F0000u;
            } else {
                c.FP = 0x800F0000u;

                {
                    do {
                        Interrupts.Poll(c, m);
                        // Only nodes whose linked object has bit 0x8000 set in its first halfword
                        // are processed. The rest are passed over.
                        c.V0 = psMemory.ReadU32(c.S4 + 0x4u);
                        c.V0 = psMemory.ReadU16(c.V0 + 0x0u);
                        c.V0 = c.V0 & 0x8000u;

                        if (c.V0 != 0) {
                            c.S2 = psMemory.ReadU32(c.S4 + 0x8u);

                            if ((int)(c.S2) <= 0) {
                                c.S1 = c.S4 + 0xCu;
                            } else {
                                c.S1 = c.S4 + 0xCu;
                                // Same entry layout as in func_80010180_hr: S1 is the entry, and
                                // S0 is entry+6, the flags word.
                                c.S0 = c.S4 + 0x12u;

                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = (uint)(short)psMemory.ReadU16(c.S1 + 0x00u);
                                    c.V0 = c.V0 << 3;
                                    c.A0 = c.V0 + c.S5;
                                    // A record whose +6 halfword is zero is left untouched.
                                    c.V0 = (uint)(short)psMemory.ReadU16(c.A0 + 0x6u);

                                    if ((c.V0) == 0) {
                                        c.T0 = 0x80020000u;
                                    } else {
                                        c.T0 = 0x80020000u;
                                        // The phase is (*(0x800EEE1C) + flags) & 0x1F. It indexes
                                        // a 32-halfword table at 0x8001A040, so each entry's flags
                                        // give it its own offset in the table.
                                        c.V1 = psMemory.ReadU16(c.S0 + 0x0u);
                                        c.V0 = psMemory.ReadU32(c.FP - 0x11E4u);
                                        c.T0 = c.T0 - 0x5FC0u;
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 & 0x1Fu;
                                        c.V0 = c.V0 << 1;
                                        c.V0 = c.V0 + c.T0;
                                        c.V0 = (uint)(short)psMemory.ReadU16(c.V0 + 0x0u);
                                        // Record +2 becomes base + ((sample * S3) >> 16), where
                                        // the base is the copy kept at entry +4. A sample of 0x100
                                        // adds 0x100 at S3 = 0x10000 and 0x80 at S3 = 0x8000.
                                        long scaledWave = (long)(int)c.V0 * (long)(int)c.S3;
                                        c.LO = (uint)scaledWave;
                                        c.HI = (uint)(scaledWave >> 32);
                                        c.V0 = psMemory.ReadU16(c.S0 - 0x2u);
                                        c.T0 = c.LO;
                                        c.V1 = (uint)((int)c.T0 >> 16);
                                        c.V0 = c.V0 + c.V1;
                                        psMemory.WriteU16(c.A0 + 0x2u, (ushort)(c.V0 >> 0));
                                        // Unpacks the base halfword (entry +2) into three bytes
                                        // with the low 3 bits clear. SP+0x18 gets bits 3–7,
                                        // SP+0x19 gets bits 11–15, and SP+0x1A gets bits 8–10 over
                                        // bits 0–1. The repack at the end uses the same layout.
                                        c.V0 = psMemory.ReadU8(c.S0 - 0x4u);
                                        c.T0 = 0x80020000u;
                                        c.V0 = c.V0 & 0xF8u;
                                        psMemory.WriteU8(c.SP + 0x18u, (byte)(c.V0 >> 0));
                                        c.V0 = (uint)(short)psMemory.ReadU16(c.S0 - 0x4u);
                                        c.T0 = c.T0 - 0x6000u;
                                        c.V0 = c.V0 & 0xF800u;
                                        c.V0 = (uint)((int)c.V0 >> 8);
                                        psMemory.WriteU8(c.SP + 0x19u, (byte)(c.V0 >> 0));
                                        c.V1 = psMemory.ReadU16(c.S0 - 0x4u);
                                        c.V0 = psMemory.ReadU8(c.S0 - 0x4u);
                                        c.V1 = c.V1 & 0x700u;
                                        c.V1 = c.V1 >> 3;
                                        c.V0 = c.V0 & 0x3u;
                                        c.V0 = c.V0 << 3;
                                        c.V1 = c.V1 | c.V0;
                                        psMemory.WriteU8(c.SP + 0x1Au, (byte)(c.V1 >> 0));
                                        // A second table, at 0x8001A000 just before the first, is
                                        // indexed with half the global counter. That sample is
                                        // sign-extended, halved and shifted left 4, and its low
                                        // byte becomes the first target channel at SP+0x20. The
                                        // other two targets start at zero.
                                        c.V1 = psMemory.ReadU32(c.FP - 0x11E4u);
                                        c.V0 = psMemory.ReadU16(c.S0 + 0x0u);
                                        c.V1 = c.V1 >> 1;
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 & 0x1Fu;
                                        c.V0 = c.V0 << 1;
                                        c.V0 = c.V0 + c.T0;
                                        c.V0 = psMemory.ReadU16(c.V0 + 0x0u);
                                        psMemory.WriteU8(c.SP + 0x21u, (byte)(0x0u >> 0));
                                        psMemory.WriteU8(c.SP + 0x22u, (byte)(0x0u >> 0));
                                        c.V0 = c.V0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 17);
                                        c.A1 = c.V0 << 4;
                                        psMemory.WriteU8(c.SP + 0x20u, (byte)(c.A1 >> 0));
                                        c.A0 = psMemory.ReadU16(c.S0 + 0x0u);
                                        c.V0 = c.A0 & 0x2u;

                                        // Flag bit 1 clear: nothing more is done to the targets
                                        // except an optional call when the second phase index is
                                        // exactly 0x10.
                                        if ((c.V0) == 0) {
                                            c.V0 = c.A0 & 0x4u;
                                            c.V0 = psMemory.ReadU16(c.S0 + 0x0u);
                                            c.V0 = c.V0 + c.V1;
                                            c.V0 = c.V0 & 0x1Fu;
                                            c.V1 = 0x10u;

                                            if ((c.V0) == c.V1) {
                                                // The call is made only when the phase is 0x10, and
                                                // its low 5 bits must be zero for anything further
                                                // to happen.
                                                c.RA = 0x80010478u;
                                                // jal to 0x800A43B8
                                                MediEvil_game.func_800A43B8(c, m);
                                                c.V0 = c.V0 & 0x1Fu;

                                                if ((c.V0) == 0) {
                                                    // The counter at S6+0x14 caps this branch at 8
                                                    // times. It is incremented only when the distance
                                                    // test below passes.
                                                    c.A1 = psMemory.ReadU32(c.S6 + 0x14u);
                                                    c.V0 = (uint)((((int)(c.A1)) < 0x8) ? 1 : 0);

                                                    if ((c.V0) != 0) {
                                                        // Squared distance in the record's +0 and +4
                                                        // halfwords from S7's words +0 and +8. It is
                                                        // compared unsigned against half the word at
                                                        // *(0x800EE930).
                                                        c.V1 = (uint)(short)psMemory.ReadU16(c.S1 + 0x00u);
                                                        c.A0 = psMemory.ReadU32(c.S7 + 0x0u);
                                                        c.V1 = c.V1 << 3;
                                                        c.V1 = c.V1 + c.S5;
                                                        c.V0 = (uint)(short)psMemory.ReadU16(c.V1 + 0x0u);
                                                        c.V0 = c.V0 - c.A0;
                                                        long dxSquared = (long)(int)c.V0 * (long)(int)c.V0;
                                                        c.LO = (uint)dxSquared;
                                                        c.HI = (uint)(dxSquared >> 32);
                                                        c.V0 = (uint)(short)psMemory.ReadU16(c.V1 + 0x4u);
                                                        c.V1 = psMemory.ReadU32(c.S7 + 0x8u);
                                                        c.A0 = c.LO;
                                                        c.V0 = c.V0 - c.V1;
                                                        long dzSquared = (long)(int)c.V0 * (long)(int)c.V0;
                                                        c.LO = (uint)dzSquared;
                                                        c.HI = (uint)(dzSquared >> 32);
                                                        c.V0 = 0x800F0000u;
                                                        c.V0 = psMemory.ReadU32(c.V0 - 0x16D0u);
                                                        c.V0 = psMemory.ReadU32(c.V0 + 0x0u);
                                                        c.V0 = c.V0 >> 1;
                                                        c.V1 = c.LO;
                                                        c.V1 = c.A0 + c.V1;
                                                        c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);

                                                        if ((c.V1) == 0) {
                                                            c.V0 = c.A1 + 0x1u;
                                                        } else {
                                                            c.V0 = c.A1 + 0x1u;
                                                            psMemory.WriteU32(c.S6 + 0x14u, c.V0);
                                                            c.V0 = (uint)(short)psMemory.ReadU16(c.S1 + 0x00u);
                                                            // Arguments: A0 = 0xF9, A1 = 0, A2/A3 = record +0/+2
                                                            // (with +2 just updated), record +4 at SP+0x10, and
                                                            // zero at SP+0x14. func_800434EC follows.
                                                            c.A0 = 0xF9u;
                                                            c.V0 = c.V0 << 3;
                                                            c.V0 = c.V0 + c.S5;
                                                            c.A2 = psMemory.ReadU16(c.V0 + 0x0u);
                                                            c.A3 = psMemory.ReadU16(c.V0 + 0x2u);
                                                            c.V0 = psMemory.ReadU16(c.V0 + 0x4u);
                                                            c.A1 = 0x0u;
                                                            psMemory.WriteU32(c.SP + 0x14u, (uint)(0x0u >> 0));
                                                            psMemory.WriteU32(c.SP + 0x10u, c.V0);
                                                            c.RA = 0x8001052Cu;
                                                            // jal to 0x80043434
                                                            MediEvil_game.func_80043434(c, m);
                                                            c.RA = 0x80010534u;
                                                            // jal to 0x800434EC
                                                            MediEvil_game.func_800434EC(c, m);
                                                        }
                                                    }
                                                }
                                            }
                                        } else {
                                            // Flag bit 1 set: the second target channel is derived
                                            // from A1 instead. With bit 2 clear it is (A1 & 0xF0)
                                            // >> 1, and with bit 2 set it is A1 - 0x10, truncated
                                            // to a byte.
                                            c.V0 = c.A0 & 0x4u;

                                            if ((c.V0) == 0) {
                                                c.V0 = c.A1 - 0x10u;
                                                c.V0 = c.A1 & 0xF0u;
                                                c.V0 = c.V0 >> 1;
                                                psMemory.WriteU8(c.SP + 0x21u, (byte)(c.V0 >> 0));
                                            } else {
                                                c.V0 = c.A1 - 0x10u;
                                                psMemory.WriteU8(c.SP + 0x21u, (byte)(c.V0 >> 0));
                                            }
                                        }

                                        // Each channel moves by ((target - current) * S3) >> 16.
                                        // S3 = 0x10000 reaches the target, and S3 = 0 keeps the
                                        // current value. For current 0x40, target 0x80 and S3
                                        // 0x8000, the result is 0x60.
                                        c.V0 = psMemory.ReadU8(c.SP + 0x20u);
                                        c.A0 = psMemory.ReadU8(c.SP + 0x18u);
                                        c.V0 = c.V0 - c.A0;
                                        long redStep = (long)(int)c.V0 * (long)(int)c.S3;
                                        c.LO = (uint)redStep;
                                        c.HI = (uint)(redStep >> 32);
                                        c.A2 = psMemory.ReadU8(c.SP + 0x19u);
                                        c.V0 = psMemory.ReadU8(c.SP + 0x21u);
                                        c.A3 = c.LO;
                                        c.V0 = c.V0 - c.A2;
                                        long greenStep = (long)(int)c.V0 * (long)(int)c.S3;
                                        c.LO = (uint)greenStep;
                                        c.HI = (uint)(greenStep >> 32);
                                        c.V1 = psMemory.ReadU8(c.SP + 0x1Au);
                                        c.V0 = psMemory.ReadU8(c.SP + 0x22u);
                                        c.A1 = c.LO;
                                        c.V0 = c.V0 - c.V1;
                                        long blueStep = (long)(int)c.V0 * (long)(int)c.S3;
                                        c.LO = (uint)blueStep;
                                        c.HI = (uint)(blueStep >> 32);
                                        c.V0 = (uint)((int)c.A3 >> 16);
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = (uint)((int)c.A1 >> 16);
                                        c.A2 = c.A2 + c.V0;
                                        // The blended bytes are stored back into the target slots.
                                        // They are then repacked into record +6, with the first
                                        // masked to 0xF8, the second to 0xF8 << 8, and the third
                                        // split as (v & 0xE0) << 3 and (v & 0x18) >> 3.
                                        psMemory.WriteU8(c.SP + 0x20u, (byte)(c.A0 >> 0));
                                        c.A0 = c.A0 & 0xF8u;
                                        psMemory.WriteU8(c.SP + 0x21u, (byte)(c.A2 >> 0));
                                        c.A2 = c.A2 & 0xF8u;
                                        c.A2 = c.A2 << 8;
                                        c.A0 = c.A0 | c.A2;
                                        c.T1 = c.LO;
                                        c.V0 = (uint)((int)c.T1 >> 16);
                                        c.V1 = c.V1 + c.V0;
                                        c.A1 = c.V1 & 0x18u;
                                        c.A1 = c.A1 >> 3;
                                        psMemory.WriteU8(c.SP + 0x22u, (byte)(c.V1 >> 0));
                                        c.V1 = c.V1 & 0xE0u;
                                        c.V1 = c.V1 << 3;
                                        c.A0 = c.A0 | c.V1;
                                        c.V0 = (uint)(short)psMemory.ReadU16(c.S1 + 0x00u);
                                        c.A1 = c.A1 | c.A0;
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.S5;
                                        psMemory.WriteU16(c.V0 + 0x6u, (ushort)(c.A1 >> 0));
                                    }

                                    // S0 advances with every entry, and S1 advances only when
                                    // another entry follows. The after-loop add keeps the two
                                    // aligned.
                                    c.S2 = c.S2 - 0x1u;
                                    c.S0 = c.S0 + 0x8u;

                                    if ((int)(c.S2) <= 0) {
                                        break;
                                    }

                                    c.S1 = c.S1 + 0x8u;
                                }

                                c.S1 = c.S1 + 0x8u;
                            }
                        }

                        // Next node through the +0 link. A zero link ends the walk.
                        c.S4 = psMemory.ReadU32(c.S4 + 0x0u);
                    } while ((c.S4 & 0xFFFFFFFFu) != 0);
                }
            }
        }

        // All three early-exit paths meet here to restore the saved registers and the frame.
        c.RA = psMemory.ReadU32(c.SP + 0x4Cu);
        c.FP = psMemory.ReadU32(c.SP + 0x48u);
        c.S7 = psMemory.ReadU32(c.SP + 0x44u);
        c.S6 = psMemory.ReadU32(c.SP + 0x40u);
        c.S5 = psMemory.ReadU32(c.SP + 0x3Cu);
        c.S4 = psMemory.ReadU32(c.SP + 0x38u);
        c.S3 = psMemory.ReadU32(c.SP + 0x34u);
        c.S2 = psMemory.ReadU32(c.SP + 0x30u);
        c.S1 = psMemory.ReadU32(c.SP + 0x2Cu);
        c.S0 = psMemory.ReadU32(c.SP + 0x28u);
        c.SP = c.SP + 0x50u;
    }

    /// <summary>
    /// Fills fields of the structure whose address is stored at 0x800EDB3C. It does this through
    /// two game calls and a set of fixed stores, saving only S0 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010628(CpuContext c, IMemory m) {
        PSMemory psMemory = (PSMemory)m;

        c.SP = c.SP - 0x18u;
        psMemory.WriteU32(c.SP + 0x10u, c.S0);
        // S0 keeps 0x800F0000 across both calls so the pointer at 0x800EDB3C can be re-read after
        // each one. The caller's S0 is saved at SP+0x10.
        c.S0 = 0x800F0000u;
        c.A1 = psMemory.ReadU32(c.S0 - 0x24C4u);
        c.A2 = 0xACu;
        psMemory.WriteU32(c.SP + 0x14u, c.RA);
        // Calls func_800234C4 with base+0x590, base+0x80 and 0xAC.
        c.A0 = c.A1 + 0x590u;
        c.A1 = c.A1 + 0x80u;
        c.RA = 0x8001064Cu;
        // jal to 0x800234C4
        MediEvil_game.func_800234C4(c, m);
        // The base is reloaded after the call. Its words +0xC, +0x10 and +0x14 are copied to
        // +0x63C, +0x640 and +0x644.
        c.V1 = psMemory.ReadU32(c.S0 - 0x24C4u);
        c.A1 = 0x0u;
        c.V0 = psMemory.ReadU32(c.V1 + 0xCu);
        c.A0 = psMemory.ReadU32(c.V1 + 0x10u);
        c.A3 = psMemory.ReadU32(c.V1 + 0x14u);
        c.A2 = 0x40u;
        psMemory.WriteU32(c.V1 + 0x63Cu, c.V0);
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 - 0x16D4u;
        psMemory.WriteU32(c.V1 + 0x640u, c.A0);
        psMemory.WriteU32(c.V1 + 0x644u, c.A3);
        // Words +0x58 and +0x50 of the block at 0x800EE92C go to base+0x648 and base+0x58C.
        // Base+0x538 is set to 3.
        c.A3 = psMemory.ReadU32(c.V0 + 0x58u);
        c.A0 = c.V1 + 0x54Cu;
        psMemory.WriteU32(c.V1 + 0x648u, c.A3);
        c.A3 = psMemory.ReadU32(c.V0 + 0x50u);
        c.V0 = 0x3u;
        psMemory.WriteU32(c.V1 + 0x538u, c.V0);
        psMemory.WriteU32(c.V1 + 0x58Cu, c.A3);
        // Calls func_8002348C with A0 = base+0x54C, A1 = 0, A2 = 0x40, and A3 still holding word
        // +0x50 of the 0x800EE92C block.
        c.RA = 0x80010698u;
        // jal to 0x8002348C
        MediEvil_game.func_8002348C(c, m);
        // The pointer is re-read before each store. The bytes at +0x553 and +0x560 are set to 1.
        c.V0 = psMemory.ReadU32(c.S0 - 0x24C4u);
        c.V1 = 0x1u;
        psMemory.WriteU8(c.V0 + 0x553u, (byte)(c.V1 >> 0));
        c.V0 = psMemory.ReadU32(c.S0 - 0x24C4u);
        psMemory.WriteU8(c.V0 + 0x560u, (byte)(c.V1 >> 0));
        c.V1 = psMemory.ReadU32(c.S0 - 0x24C4u);
        // Words +0x53C, +0x540 and +0x544 receive fixed negative 32-bit values.
        c.V0 = 0xFFFFEF31u;
        psMemory.WriteU32(c.V1 + 0x53Cu, c.V0);
        c.V0 = 0xFFFFE532u;
        psMemory.WriteU32(c.V1 + 0x540u, c.V0);
        c.V0 = 0xFFFFEA88u;
        psMemory.WriteU32(c.V1 + 0x544u, c.V0);
        // Restores RA and S0 and pops the 0x18-byte frame.
        c.RA = psMemory.ReadU32(c.SP + 0x14u);
        c.S0 = psMemory.ReadU32(c.SP + 0x10u);
        c.SP = c.SP + 0x18u;
    }
}
