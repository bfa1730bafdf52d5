/*
 * Routines that set up objects and run update passes over them. Each method saves the registers it
 * uses on the emulated stack, takes arguments in A0–A3 and returns its result in V0. func_80043434
 * fills a fixed 0x40-byte record. func_800434EC rebuilds that record's flag words through
 * func_8004334C, optionally replaces it with a block from func_800A403C, and passes the result to
 * func_80042F2C, which obtains an object for the record, initialises it and returns it.
 * func_80042E20 repeatedly walks two circular lists, publishing each node in the word at
 * 0x1F800000+0xA4, and func_80042C28 works on the object found through that same word.
 * func_80043590 appends a word to a list whose cursor sits at GP+0x55C.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game {
        /// <summary>
        /// Works on the object P whose pointer is stored at 0x1F800000+0xA4: the record R at P+0xC
        /// gets a position triple and is passed to func_80042458, and func_80043B30(P) runs at the
        /// end. When R's first word is negative, only that final call happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042C28(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = psmem.ReadU32(c.V0 + 0xA4);
            // The 0x20-byte frame holds RA at +0x1C and S0 at +0x18, which are restored before
            // return. Bytes +0x10..+0x15 serve as a temporary 6-byte triple.
            c.SP = c.SP - 0x20;
            psmem.WriteU32(c.SP + 0x1C, c.RA);
            psmem.WriteU32(c.SP + 0x18, c.S0);
            // A0 = R and A1 = R's first word; the signed test below sends negative values straight
            // to l3.
            c.A0 = psmem.ReadU32(c.V0 + 0xC);
            c.A1 = psmem.ReadU32(c.A0 + 0x00);
            if ((int)c.A1 >= 0) {
                // If none of bits 0x8020 of P+0x4C are set, bit 0 of R+0x28 is cleared with mask
                // 0xFFFFFFFE, keeping every other flag, and the code continues at l2.
                c.V0 = psmem.ReadU32(c.V0 + 0x4C);
                c.V0 = c.V0 & 0x8020;
                if (c.V0 == 0) {
                    c.S0 = c.A0;
                } else {
                    c.S0 = c.A0;
                    // With R's bit 0x1000 set, func_8007134C(first word, 1) is called, unless the
                    // word at 0x800F0000-0x11D4 equals 0x11 and the first word equals 0xA969, in
                    // which case the call is skipped.
                    c.V0 = psmem.ReadU32(c.S0 + 0x28);
                    c.V0 = c.V0 & 0x1000;
                    if (c.V0 == 0) {
                        c.V0 = 0x800F0000;
                    } else {
                        c.V0 = 0x800F0000;
                        c.V1 = psmem.ReadU32(c.V0 - 0x11D4);
                        c.V0 = 0x11;
                        if (c.V1 != c.V0) {
                            c.A0 = c.A1;
                        } else {
                            c.A0 = c.A1;
                            c.V0 = 0xA969;
                            if (c.A1 == c.V0) goto l0;
                        }
                        c.A1 = 1;
                        c.RA = 0x80042CA0;
                        func_8007134C(c, m);
                    }
                    // P+0x4C is read again after the optional call. If bits 0x8020 are now clear,
                    // or bits 0x120 are both set, R's bit 0 is cleared and l2 follows; otherwise
                    // l1 runs with V1 = P's 0x20 bit.
                    l0:
                    c.V0 = 0x1F800000;
                    c.V0 = psmem.ReadU32(c.V0 + 0xA4);
                    c.A0 = psmem.ReadU32(c.V0 + 0x4C);
                    c.V0 = c.A0 & 0x8020;
                    if (c.V0 == 0) {
                        c.V1 = c.A0 & 0x120;
                    } else {
                        c.V1 = c.A0 & 0x120;
                        c.V0 = 0x120;
                        if (c.V1 != c.V0) {
                            c.V1 = c.A0 & 0x20;
                            goto l1;
                        }
                        c.V1 = c.A0 & 0x20;
                    }
                }
                c.V0 = psmem.ReadU32(c.S0 + 0x28);
                c.V1 = 0xFFFFFFFE;
                c.V0 = c.V0 & c.V1;
                psmem.WriteU32(c.S0 + 0x28, c.V0);
                goto l2;
                // Sets bit 0x8000 in R+0x2C together with P's 0x20 bit. A first word above 0xFFFF
                // (signed compare, e.g. 0x10000) sends R to func_800A42B4 and jumps to l3; values
                // up to 0xFFFF fall into l2.
                l1:
                c.V0 = psmem.ReadU32(c.S0 + 0x2C);
                c.V0 = c.V0 | 0x8000;
                c.V0 = c.V0 | c.V1;
                c.V1 = psmem.ReadU32(c.S0 + 0x00);
                psmem.WriteU32(c.S0 + 0x2C, c.V0);
                c.V0 = 0xFFFF;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    c.RA = 0x80042D10;
                    func_800A42B4(c, m);
                    goto l3;
                }
                // Builds a 6-byte triple at SP+0x10. With P+0x4C bit 0x80 set it is R's own
                // +0x14..+0x19; otherwise it is the halfwords at P+0x24, P+0x28 and P+0x2C.
                l2:
                c.V1 = 0x1F800000;
                c.V1 = psmem.ReadU32(c.V1 + 0xA4);
                c.V0 = psmem.ReadU32(c.V1 + 0x4C);
                c.V0 = c.V0 & 0x80;
                if (c.V0 != 0) {
                    c.V0 = psmem.ReadU32(c.S0 + 0x14);
                    psmem.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = psmem.ReadU16(c.S0 + 0x18);
                    psmem.WriteU16(c.SP + 0x14, (ushort)(c.V0));
                } else {
                    c.V0 = psmem.ReadU16(c.V1 + 0x24);
                    psmem.WriteU16(c.SP + 0x10, (ushort)(c.V0));
                    c.V0 = psmem.ReadU16(c.V1 + 0x28);
                    psmem.WriteU16(c.SP + 0x12, (ushort)(c.V0));
                    c.V0 = psmem.ReadU16(c.V1 + 0x2C);
                    psmem.WriteU16(c.SP + 0x14, (ushort)(c.V0));
                    // When P+0x80 is non-zero, R+0x22 takes the halfword at offset 0x42 of that
                    // pointer, and bit 0x10000 is set in +0x2C of the record at P+0xC.
                    // func_80042F2C tests that same bit to let +0x22 replace the middle of its
                    // three halfwords.
                    c.V0 = psmem.ReadU32(c.V1 + 0x80);
                    if (c.V0 != 0) {
                        c.V0 = psmem.ReadU16(c.V0 + 0x42);
                        psmem.WriteU16(c.S0 + 0x22, (ushort)(c.V0));
                        c.A0 = psmem.ReadU32(c.V1 + 0xC);
                        c.V0 = psmem.ReadU32(c.A0 + 0x2C);
                        c.V1 = 0x10000;
                        c.V0 = c.V0 | c.V1;
                        psmem.WriteU32(c.A0 + 0x2C, c.V0);
                    }
                }
                // The triple is stored into R+0x1C..+0x21 before func_80042458(R) is called.
                c.V0 = psmem.ReadU32(c.SP + 0x10);
                psmem.WriteU32(c.S0 + 0x1C, c.V0);
                c.V0 = psmem.ReadU16(c.SP + 0x14);
                c.A0 = c.S0;
                psmem.WriteU16(c.S0 + 0x20, (ushort)(c.V0));
                c.RA = 0x80042DC4;
                func_80042458(c, m);
                // On a zero result, and only when P+0x4C bit 0x80 is clear, R+0x1C..+0x21 are
                // reset from R+0x14..+0x19 and func_80042458 is tried once more; its second result
                // is not checked.
                if (c.V0 == 0) {
                    c.V0 = 0x1F800000;
                    c.V0 = psmem.ReadU32(c.V0 + 0xA4);
                    c.V0 = psmem.ReadU32(c.V0 + 0x4C);
                    c.V0 = c.V0 & 0x80;
                    if (c.V0 != 0) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        c.V0 = psmem.ReadU32(c.S0 + 0x14);
                        c.V1 = psmem.ReadU16(c.S0 + 0x18);
                        psmem.WriteU32(c.A0 + 0x1C, c.V0);
                        psmem.WriteU16(c.A0 + 0x20, (ushort)(c.V1));
                        c.RA = 0x80042E00;
                        func_80042458(c, m);
                    }
                }
            }
            // Every path, including the negative-first-word one, ends here. func_80043B30 is
            // called on P re-read from 0x1F800000+0xA4, then RA and S0 are restored.
            l3:
            c.A0 = 0x1F800000;
            c.A0 = psmem.ReadU32(c.A0 + 0xA4);
            c.RA = 0x80042E10;
            func_80043B30(c, m);
            c.RA = psmem.ReadU32(c.SP + 0x1C);
            c.S0 = psmem.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x20;
            return;
        }
        /// <summary>
        /// Sets GP+0x578 to 1, then runs passes until the words at GP+0x53C, GP+0x540 and GP+0x544
        /// are all zero. Each pass visits every node of two circular lists, headed at
        /// 0x800F0000-0x1814 and 0x800F0000-0x177C with the next pointer at +4, then calls
        /// DrawSync_game(0) and func_8004165C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042E20(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 0x28;
            c.V0 = 0x00000001;
            psmem.WriteU32(c.GP + 0x578, c.V0);
            c.V0 = 0x800F0000;
            psmem.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = c.V0 - 0x1814;
            c.V0 = 0x800F0000;
            psmem.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.V0 - 0x177C;
            psmem.WriteU32(c.SP + 0x20, c.RA);
            psmem.WriteU32(c.SP + 0x14, c.S1);
            psmem.WriteU32(c.SP + 0x10, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                // The head's next pointer is published at 0x1F800000+0xA4. If it points back to
                // the head, the list is empty and the walk is skipped.
                c.V0 = psmem.ReadU32(c.S3 + 0x04);
                c.At = 0x1F800000;
                psmem.WriteU32(c.At + 0xA4, c.V0);
                if (c.V0 == c.S3) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.S1 = c.V0 - 0x1814;
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 0x1F800000;
                        c.A0 = psmem.ReadU32(c.A0 + 0xA4);
                        // The next pointer is read into S0 before func_80042A34(node, 0xFFFFFFFD)
                        // runs, so the walk follows the link as it was before the call. The
                        // published slot then advances to that saved node, and the walk stops once
                        // it reaches the head.
                        c.S0 = psmem.ReadU32(c.A0 + 0x04);
                        c.A1 = 0xFFFFFFFD;
                        c.RA = 0x80042E80;
                        func_80042A34(c, m);
                        c.At = 0x1F800000;
                        psmem.WriteU32(c.At + 0xA4, c.S0);
                    } while (c.S0 != c.S1);
                }

                // The second list is walked the same way with the same argument; the published
                // slot ends on its head.
                c.V0 = psmem.ReadU32(c.S2 + 0x04);
                c.At = 0x1F800000;
                psmem.WriteU32(c.At + 0xA4, c.V0);
                if (c.V0 == c.S2) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.S1 = c.V0 - 0x177C;
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 0x1F800000;
                        c.A0 = psmem.ReadU32(c.A0 + 0xA4);
                        c.S0 = psmem.ReadU32(c.A0 + 0x04);
                        c.A1 = 0xFFFFFFFD;
                        c.RA = 0x80042EC0;
                        func_80042A34(c, m);
                        c.At = 0x1F800000;
                        psmem.WriteU32(c.At + 0xA4, c.S0);
                    } while (c.S0 != c.S1);
                }

                c.A0 = 0x00000000;
                c.RA = 0x80042ED8;
                DrawSync_game(c, m);
                c.RA = 0x80042EE0;
                func_8004165C(c, m);
                // The loop exits only when all three words are zero; any non-zero word starts
                // another pass.
                c.V0 = psmem.ReadU32(c.GP + 0x53C);
                if (c.V0 == 0) {
                    c.V0 = psmem.ReadU32(c.GP + 0x540);
                    if (c.V0 == 0) {
                        c.V0 = psmem.ReadU32(c.GP + 0x544);
                        if (c.V0 == 0) break;
                    }
                }
            }

            c.RA = psmem.ReadU32(c.SP + 0x20);
            c.S3 = psmem.ReadU32(c.SP + 0x1C);
            c.S2 = psmem.ReadU32(c.SP + 0x18);
            c.S1 = psmem.ReadU32(c.SP + 0x14);
            c.S0 = psmem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x28;
            return;
        }
        /// <summary>
        /// Takes a record in A0 and a mode in A1 and returns an initialised object in V0, or 0 when
        /// bit 0 of the record's +0x28 is already set. Bit 0 is set here, so a record is skipped on
        /// later calls until that bit is cleared, as func_80042C28 does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042F2C(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 0x28;
            psmem.WriteU32(c.SP + 0x1C, c.S1);
            c.S1 = c.A0;
            psmem.WriteU32(c.SP + 0x20, c.S2);
            c.S2 = c.A1;
            psmem.WriteU32(c.SP + 0x24, c.RA);
            psmem.WriteU32(c.SP + 0x18, c.S0);
            c.V0 = psmem.ReadU32(c.S1 + 0x28);
            c.V0 = c.V0 & 0x1;
            if (c.V0 != 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.RA = 0x80042F64;
                // func_800424F8 receives the record and mode unchanged in A0/A1. The returned
                // object's +0xC is used as the record from here on, and the block at object+0x8 is
                // called D below.
                func_800424F8(c, m);
                c.S0 = c.V0;
                c.S1 = psmem.ReadU32(c.S0 + 0xC);
                c.V0 = psmem.ReadU32(c.S1 + 0x28);
                c.V0 = c.V0 | 0x1;
                psmem.WriteU32(c.S1 + 0x28, c.V0);
                // Fixed defaults: +0x30 = 0x1000, and +0x40 and +0x64 = 0xFFFFFFFF. +0x34 and
                // +0x5A come from D's byte +0xB and halfword +0x24.
                c.V0 = psmem.ReadU32(c.S0 + 0x8);
                c.A0 = psmem.ReadU8(c.V0 + 0xB);
                c.V0 = 0x1000;
                psmem.WriteU16(c.S0 + 0x30, (ushort)(c.V0));
                c.V0 = psmem.ReadU32(c.S0 + 0x8);
                c.V1 = 0xFFFFFFFF;
                psmem.WriteU32(c.S0 + 0x40, c.V1);
                psmem.WriteU8(c.S0 + 0x34, (byte)(c.A0));
                c.V0 = psmem.ReadU16(c.V0 + 0x24);
                c.A0 = psmem.ReadU32(c.S0 + 0x8);
                psmem.WriteU32(c.S0 + 0x64, c.V1);
                psmem.WriteU16(c.S0 + 0x5A, (ushort)(c.V0));
                c.V0 = psmem.ReadU32(c.A0 + 0x18);
                c.V0 = c.V0 & 0x2000;
                // If D+0x18 has bit 0x2000, D+0x7C points to a word table indexed by the record's
                // byte +6 (index 3 reads table+12). Otherwise D+0x7C itself is stored in +0x68.
                if (c.V0 != 0) {
                    c.V0 = psmem.ReadU8(c.S1 + 0x06);
                    c.V1 = psmem.ReadU32(c.A0 + 0x7C);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = psmem.ReadU32(c.V0);
                    psmem.WriteU32(c.S0 + 0x68, c.V0);
                } else {
                    c.V0 = psmem.ReadU32(c.A0 + 0x7C);
                    psmem.WriteU32(c.S0 + 0x68, c.V0);
                }
                // +0x48 gets the record's +0x28 flags (now including bit 0), +0x4C its +0x2C
                // flags, +0x50 gets D+0x14 with bit 0 forced on, and +0x54 gets D+0x18.
                c.V0 = psmem.ReadU32(c.S1 + 0x28);
                c.V1 = psmem.ReadU32(c.S0 + 0x8);
                psmem.WriteU32(c.S0 + 0x48, c.V0);
                c.V0 = psmem.ReadU32(c.S1 + 0x2C);
                psmem.WriteU32(c.S0 + 0x4C, c.V0);
                c.V0 = psmem.ReadU32(c.V1 + 0x14);
                psmem.WriteU32(c.S0 + 0x50, c.V0);
                c.V0 = psmem.ReadU32(c.V1 + 0x18);
                c.V1 = psmem.ReadU32(c.S0 + 0x48);
                psmem.WriteU32(c.S0 + 0x54, c.V0);
                c.V0 = psmem.ReadU32(c.S0 + 0x50);
                c.V1 = c.V1 & 0x20;
                c.V0 = c.V0 | 0x1;
                // When +0x48 lacks bit 0x20, the object is placed at the sign-extended record
                // +0x14/+0x16/+0x18 and func_800361B4(obj, 0, 0) is called. The halfword at +0x10
                // of its result replaces the record's +0x16 and +0x1E, and the record gains bit
                // 0x20 so this step is skipped next time.
                if (c.V1 != 0) {
                    psmem.WriteU32(c.S0 + 0x50, c.V0);
                } else {
                    psmem.WriteU32(c.S0 + 0x50, c.V0);
                    c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x14);
                    c.A0 = c.S0;
                    psmem.WriteU32(c.S0 + 0x24, c.V0);
                    c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x16);
                    c.A1 = 0;
                    psmem.WriteU32(c.S0 + 0x28, c.V0);
                    c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x18);
                    c.A2 = c.A1;
                    psmem.WriteU32(c.S0 + 0x2C, c.V0);
                    c.RA = 0x8004305C;
                    func_800361B4(c, m);
                    c.V1 = psmem.ReadU16(c.V0 + 0x10);
                    c.V0 = psmem.ReadU32(c.S1 + 0x28);
                    c.V0 = c.V0 | 0x20;
                    psmem.WriteU16(c.S1 + 0x1E, (ushort)(c.V1));
                    psmem.WriteU16(c.S1 + 0x16, (ushort)(c.V1));
                    psmem.WriteU32(c.S1 + 0x28, c.V0);
                }
                // The object's +0x24/+0x28/+0x2C then take the sign-extended record
                // +0x1C/+0x1E/+0x20, so 0xFFF0 becomes 0xFFFFFFF0 (-16).
                c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x1C);
                c.V1 = psmem.ReadU32(c.S0 + 0x80);
                psmem.WriteU32(c.S0 + 0x24, c.V0);
                c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x1E);
                psmem.WriteU32(c.S0 + 0x28, c.V0);
                c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x20);
                if (c.V1 == 0) {
                    psmem.WriteU32(c.S0 + 0x2C, c.V0);
                } else {
                    psmem.WriteU32(c.S0 + 0x2C, c.V0);
                    c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x1C);
                    c.V0 = c.V0 << 16;
                    psmem.WriteU32(c.V1 + 0x30, c.V0);
                    c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x1E);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = c.V0 << 16;
                    psmem.WriteU32(c.V1 + 0x34, c.V0);
                    c.V0 = (uint)(short)psmem.ReadU16(c.S1 + 0x20);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = c.V0 << 16;
                    psmem.WriteU32(c.V1 + 0x38, c.V0);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU32(c.V1 + 0x30);
                    psmem.WriteU32(c.V1 + 0x20, c.V0);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU32(c.V1 + 0x34);
                    psmem.WriteU32(c.V1 + 0x24, c.V0);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU32(c.V1 + 0x38);
                    psmem.WriteU32(c.V1 + 0x28, c.V0);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU16(c.S1 + 0x1C);
                    psmem.WriteU16(c.V1 + 0x78, (ushort)(c.V0));
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU16(c.S1 + 0x1E);
                    psmem.WriteU16(c.V1 + 0x7A, (ushort)(c.V0));
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU16(c.S1 + 0x20);
                    psmem.WriteU16(c.V1 + 0x7C, (ushort)(c.V0));
                    // Record bytes +0x10..+0x12 become halfwords times 16 at +0x40..+0x44, so 0x23
                    // gives 0x230. Flag 0x10000 in +0x4C replaces the middle one with the record's
                    // +0x22 halfword.
                    c.V0 = psmem.ReadU8(c.S1 + 0x10);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = c.V0 << 4;
                    psmem.WriteU16(c.V1 + 0x40, (ushort)(c.V0));
                    c.V0 = psmem.ReadU8(c.S1 + 0x11);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = c.V0 << 4;
                    psmem.WriteU16(c.V1 + 0x42, (ushort)(c.V0));
                    c.V0 = psmem.ReadU8(c.S1 + 0x12);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = c.V0 << 4;
                    psmem.WriteU16(c.V1 + 0x44, (ushort)(c.V0));
                    c.V0 = psmem.ReadU32(c.S0 + 0x4C);
                    c.V1 = 0x10000;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0) {
                        c.V1 = psmem.ReadU32(c.S0 + 0x80);
                        c.V0 = psmem.ReadU16(c.S1 + 0x22);
                        psmem.WriteU16(c.V1 + 0x42, (ushort)(c.V0));
                    }
                    // The sub-block's +0x6C is zeroed and its +0x68 takes D+0x34.
                    c.V0 = psmem.ReadU32(c.S0 + 0x80);
                    psmem.WriteU32(c.V0 + 0x6C, 0);
                    c.V0 = psmem.ReadU32(c.S0 + 0x8);
                    c.V1 = psmem.ReadU32(c.S0 + 0x80);
                    c.V0 = psmem.ReadU32(c.V0 + 0x34);
                    psmem.WriteU32(c.V1 + 0x68, c.V0);
                    c.V0 = psmem.ReadU32(c.S0 + 0x48);
                    c.V0 = c.V0 & 0x10;
                    // Flag 0x10 in +0x48 calls func_80069BC0(obj). If the word at
                    // 0x800F0000-0x11B8 has bit 0x80, +0x58 is then set to 0xFFFF.
                    if (c.V0 != 0) {
                        c.A0 = c.S0;
                        c.RA = 0x800431C8;
                        func_80069BC0(c, m);
                        c.V0 = 0x800F0000;
                        c.V0 = psmem.ReadU32(c.V0 - 0x11B8);
                        c.V0 = c.V0 & 0x80;
                        if (c.V0 == 0) {
                            c.V0 = 0xFFFFFFFF;
                        } else {
                            c.V0 = 0xFFFFFFFF;
                            psmem.WriteU16(c.S0 + 0x58, (ushort)(c.V0));
                        }
                    }
                }
                // The same three halfwords, with the same 0x10000 override, are built at SP+0x10
                // and passed with obj+0x10 to func_800A7A3C.
                c.V0 = psmem.ReadU8(c.S1 + 0x10);
                c.V0 = c.V0 << 4;
                psmem.WriteU16(c.SP + 0x10, (ushort)(c.V0));
                c.V0 = psmem.ReadU8(c.S1 + 0x11);
                c.V0 = c.V0 << 4;
                psmem.WriteU16(c.SP + 0x12, (ushort)(c.V0));
                c.V0 = psmem.ReadU8(c.S1 + 0x12);
                c.V0 = c.V0 << 4;
                psmem.WriteU16(c.SP + 0x14, (ushort)(c.V0));
                c.V0 = psmem.ReadU32(c.S0 + 0x4C);
                c.V1 = 0x10000;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    c.A0 = c.SP + 0x10;
                } else {
                    c.A0 = c.SP + 0x10;
                    c.V0 = psmem.ReadU16(c.S1 + 0x22);
                    psmem.WriteU16(c.SP + 0x12, (ushort)(c.V0));
                }
                c.A1 = c.S0 + 0x10;
                c.RA = 0x8004323C;
                func_800A7A3C(c, m);
                // With a block at +0x7C, count = D+0x46 entries of 12 bytes are read, starting at
                // the word at D+0x48 plus (record byte +6 × count) × 12. Each entry's halfword +2
                // goes to +0x4E of consecutive 0x60-byte slots starting at the word at block+4.
                // Byte 2 with count 3 starts at entry 6 (offset 72); a zero count writes nothing.
                c.V0 = psmem.ReadU32(c.S0 + 0x7C);
                if (c.V0 != 0) {
                    c.A0 = psmem.ReadU32(c.S0 + 0x8);
                    c.V1 = psmem.ReadU8(c.S1 + 0x6);
                    c.A1 = psmem.ReadU16(c.A0 + 0x46);
                    long product = (long)(int)c.V1 * (int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A2 = 0;
                    c.A3 = psmem.ReadU32(c.V0 + 0x4);
                    c.V1 = c.LO;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = psmem.ReadU32(c.A0 + 0x48);
                    c.V0 = c.V0 << 2;
                    if (c.A1 == 0) {
                        c.V1 = c.V1 + c.V0;
                    } else {
                        c.V1 = c.V1 + c.V0;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = psmem.ReadU16(c.V1 + 0x2);
                            c.A2 = c.A2 + 0x1;
                            psmem.WriteU16(c.A3 + 0x4E, (ushort)(c.V0));
                            c.V0 = psmem.ReadU32(c.S0 + 0x8);
                            c.V1 = c.V1 + 0xC;
                            c.V0 = psmem.ReadU16(c.V0 + 0x46);
                            c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0);
                            if (c.V0 == 0) break;
                            c.A3 = c.A3 + 0x60;
                        }
                        c.A3 = c.A3 + 0x60;
                    }
                }
                // Mode 1 only sets bit 0x40000 in +0x50 and returns the object, skipping the steps
                // below.
                c.V0 = 0x1;
                if (c.S2 != c.V0) {
                    c.V1 = 0x10000;
                } else {
                    c.V1 = 0x10000;
                    c.V0 = psmem.ReadU32(c.S0 + 0x50);
                    c.V1 = 0x40000;
                    c.V0 = c.V0 | c.V1;
                    psmem.WriteU32(c.S0 + 0x50, c.V0);
                    goto l0;
                }
                // For other modes, bit 0x10000 of +0x50 stores func_8005C20C(obj+0x24) at +0x44.
                // Flag 0x4 in +0x48 then chooses func_800428B0(obj, 1) followed by func_800439A4,
                // instead of func_800428B0(obj, 0) followed by func_80043A98.
                c.V0 = psmem.ReadU32(c.S0 + 0x50);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                    c.A0 = c.S0 + 0x24;
                    c.RA = 0x800432E8;
                    func_8005C20C(c, m);
                    psmem.WriteU32(c.S0 + 0x44, c.V0);
                }
                c.V0 = psmem.ReadU32(c.S0 + 0x48);
                c.V0 = c.V0 & 0x4;
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    c.A1 = 0x1;
                    c.RA = 0x8004330C;
                    func_800428B0(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x80043314;
                    func_800439A4(c, m);
                    c.V0 = c.S0;
                    goto l1;
                }
                c.A0 = c.S0;
                c.A1 = 0;
                c.RA = 0x80043328;
                func_800428B0(c, m);
                c.A0 = c.S0;
                c.RA = 0x80043330;
                func_80043A98(c, m);
            }
            // Both l0 and the 0x4 path return S0, so the early exit returns 0.
            l0:
            c.V0 = c.S0;
            l1:
            c.RA = psmem.ReadU32(c.SP + 0x24);
            c.S2 = psmem.ReadU32(c.SP + 0x20);
            c.S1 = psmem.ReadU32(c.SP + 0x1C);
            c.S0 = psmem.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x28;
            return;
        }
        /// <summary>
        /// Rebuilds the record's two flag words. For each mask in the zero-terminated list at
        /// 0x800E0000-0x7DE0, the record's +0x28 bits under that mask are kept if any are set;
        /// otherwise the same bits of the word at +0xC of the record's table entry are taken. +0x2C
        /// is rebuilt the same way from the list at 0x800E0000-0x7DA8 and the entry's +0x10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004334C(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.T2 = c.A0;
            c.A2 = 0;
            c.A0 = 0x800E0000;
            c.A1 = c.A0 - 0x7DE0;
            c.V1 = 0x800D0000;
            c.V1 = c.V1 + 0x76C8;
            // The table entry is the word at 0x800D76C8 + 8 × (record halfword +4); a halfword of
            // 5 reads 0x800D76F0.
            c.V0 = psmem.ReadU16(c.T2 + 0x4);
            c.T0 = psmem.ReadU32(c.T2 + 0x28);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.T1 = psmem.ReadU32(c.V0);
            c.V0 = psmem.ReadU32(c.A0 - 0x7DE0);
            c.A0 = psmem.ReadU32(c.T1 + 0xC);
            if (c.V0 == 0) {
                c.A3 = c.A2;
            } else {
                c.A3 = c.A2;
                // With mask 0x3, record bits 0x4 and entry bits 0x1, the result is 0x1 because the
                // record has none of the mask's bits; record bits 0x2 would give 0x2. Bits outside
                // every mask are dropped, and an empty list leaves the word 0.
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = psmem.ReadU32(c.A1);
                    c.V0 = c.T0 & c.V1;
                    if (c.V0 == 0) {
                        c.V0 = c.A0 & c.V1;
                    }
                    c.A2 = c.A2 | c.V0;
                    c.A1 = c.A1 + 0x4;
                    c.V0 = psmem.ReadU32(c.A1);
                } while (c.V0 != 0);
            }
            c.V0 = 0x800E0000;
            c.A1 = c.V0 - 0x7DA8;
            c.T0 = psmem.ReadU32(c.T2 + 0x2C);
            c.V0 = psmem.ReadU32(c.V0 - 0x7DA8);
            c.A0 = psmem.ReadU32(c.T1 + 0x10);
            if (c.V0 == 0) {
                c.V0 = 0x00020000;
            } else {
                c.V0 = 0x00020000;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = psmem.ReadU32(c.A1);
                    c.V0 = c.T0 & c.V1;
                    if (c.V0 == 0) {
                        c.V0 = c.A0 & c.V1;
                    }
                    c.A3 = c.A3 | c.V0;
                    c.A1 = c.A1 + 0x4;
                    c.V0 = psmem.ReadU32(c.A1);
                    if (c.V0 == 0) break;
                    c.V0 = 0x00020000;
                }
                c.V0 = 0x00020000;
            }
            // The counter at 0x800F0000-0x11E4+0x1C is incremented and stored. The first word
            // always gains 0x20000, plus 0x10000 when the new count is odd (4 becomes 5, so
            // 0x10000 is set).
            c.A0 = 0x800F0000;
            c.A0 = c.A0 - 0x11E4;
            c.V1 = psmem.ReadU32(c.A0 + 0x1C);
            c.A2 = c.A2 | c.V0;
            c.V1 = c.V1 + 0x1;
            c.V0 = c.V1 & 1;
            c.V0 = c.V0 << 16;
            c.A2 = c.A2 | c.V0;
            psmem.WriteU32(c.A0 + 0x1C, c.V1);
            psmem.WriteU32(c.T2 + 0x28, c.A2);
            psmem.WriteU32(c.T2 + 0x2C, c.A3);
            return;
        }
        /// <summary>
        /// Fills the fixed 0x40-byte record at 0x800F0000-0x1670 from six arguments: A0..A3, plus
        /// the fifth and sixth at the caller's SP+0x10 and SP+0x14, which are read here as SP+0x40
        /// and SP+0x44 after the 0x30-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043434(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 0x30;
            psmem.WriteU32(c.SP + 0x24, c.S5);
            c.S5 = c.A0;
            psmem.WriteU32(c.SP + 0x28, c.S6);
            c.S6 = c.A1;
            psmem.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.A2;
            psmem.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = c.A3;
            psmem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x800F0000;
            c.S0 = c.S0 - 0x1670;
            c.A0 = c.S0;
            psmem.WriteU32(c.SP + 0x20, c.S4);
            c.S4 = psmem.ReadU32(c.SP + 0x40);
            c.A1 = 0;
            psmem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = psmem.ReadU16(c.SP + 0x44);
            psmem.WriteU32(c.SP + 0x2C, c.RA);
            c.A2 = 0x40;
            c.RA = 0x80043488;
            // func_8002348C is called with the record, 0 and 0x40 before any field is written.
            func_8002348C(c, m);
            c.V0 = 0xFFFFFFFF;
            // +4 takes halfword A0, +6 takes byte A1, and bytes +0x10 and +0x12 are zeroed. A2 and
            // A3 each fill two halfword slots (+0x14/+0x1C, +0x16/+0x1E), which are the two
            // triples func_80042F2C reads.
            psmem.WriteU16(c.S0 + 0x4, (ushort)(c.S5));
            psmem.WriteU8(c.S0 + 0x6, (byte)(c.S6));
            psmem.WriteU8(c.S0 + 0x10, 0);
            psmem.WriteU8(c.S0 + 0x12, 0);
            psmem.WriteU16(c.S0 + 0x1C, (ushort)(c.S2));
            psmem.WriteU16(c.S0 + 0x14, (ushort)(c.S2));
            psmem.WriteU16(c.S0 + 0x1E, (ushort)(c.S3));
            psmem.WriteU16(c.S0 + 0x16, (ushort)(c.S3));
            psmem.WriteU32(c.S0 + 0x8, c.V0);
            psmem.WriteU32(c.S0 + 0xC, c.V0);
            // The sixth argument is shifted right 4 and stored as a byte at +0x11, which
            // func_80042F2C shifts back left 4. 0x0800 becomes 0x80 and then 0x800 again, while
            // 0x1230 becomes 0x23 and then 0x230.
            c.S1 = c.S1 >> 4;
            psmem.WriteU8(c.S0 + 0x11, (byte)(c.S1));
            // The fifth argument's low 16 bits fill +0x18 and +0x20.
            psmem.WriteU16(c.S0 + 0x20, (ushort)(c.S4));
            psmem.WriteU16(c.S0 + 0x18, (ushort)(c.S4));
            c.RA = psmem.ReadU32(c.SP + 0x2C);
            c.S6 = psmem.ReadU32(c.SP + 0x28);
            c.S5 = psmem.ReadU32(c.SP + 0x24);
            c.S4 = psmem.ReadU32(c.SP + 0x20);
            c.S3 = psmem.ReadU32(c.SP + 0x1C);
            c.S2 = psmem.ReadU32(c.SP + 0x18);
            c.S1 = psmem.ReadU32(c.SP + 0x14);
            c.S0 = psmem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x30;
            return;
        }
        /// <summary>
        /// Passes the record filled by func_80043434 on to func_80042F2C. Its flags are rebuilt by
        /// func_8004334C first and its first word is taken from the counter at GP+0x54C.
        /// func_80042F2C is called with mode 0, and its V0 is left as this method's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800434EC(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 0x20;
            psmem.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = 0x800F0000;
            psmem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.S2 - 0x1670;
            c.A0 = c.S1;
            psmem.WriteU32(c.SP + 0x1C, c.RA);
            psmem.WriteU32(c.SP + 0x10, c.S0);
            c.RA = 0x80043510;
            func_8004334C(c, m);
            // The counter's current value is stored and then decremented, so successive calls
            // number records n, n-1, n-2.
            c.V0 = psmem.ReadU32(c.GP + 0x54C);
            psmem.WriteU32(c.S2 - 0x1670, c.V0);
            c.V0 = c.V0 - 0x1;
            psmem.WriteU32(c.GP + 0x54C, c.V0);
            // When bit 0x40000 of the rebuilt +0x28 is set, the block from func_800A403C(0x40, 0)
            // is passed with the static record and 0x40 to func_800234C4. The block's first word
            // is then set to 0xFFFF minus the record's number (5 gives 0xFFFA). Otherwise the
            // static record itself is used.
            c.V0 = psmem.ReadU32(c.S1 + 0x28);
            c.V1 = 0x40000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.A0 = 0x40;
                c.S0 = c.S1;
            } else {
                c.A0 = 0x40;
                c.A1 = 0;
                c.RA = 0x80043540;
                func_800A403C(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A1 = c.S1;
                c.A2 = 0x40;
                c.RA = 0x80043554;
                func_800234C4(c, m);
                c.V1 = psmem.ReadU32(c.S2 - 0x1670);
                c.V0 = 0xFFFF;
                c.V0 = c.V0 - c.V1;
                psmem.WriteU32(c.S0 + 0x0, c.V0);
            }
            c.A0 = c.S0;
            c.A1 = 0;
            c.RA = 0x80043578;
            func_80042F2C(c, m);
            c.RA = psmem.ReadU32(c.SP + 0x1C);
            c.S2 = psmem.ReadU32(c.SP + 0x18);
            c.S1 = psmem.ReadU32(c.SP + 0x14);
            c.S0 = psmem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x20;
            return;
        }
        /// <summary>
        /// Appends A0 to a word list: it is stored at the address held in GP+0x55C and that cursor
        /// advances by 4, so consecutive calls fill consecutive words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043590(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            c.V0 = psmem.ReadU32(c.GP + 0x55C);
            psmem.WriteU32(c.V0, c.A0);
            c.V0 = c.V0 + 0x4;
            psmem.WriteU32(c.GP + 0x55C, c.V0);
            return;
        }
    }

}
