/*
 * Two routines update an object reached through S1 on each call. They advance four 12-bit wrapping
 * counters at S1+0x24..0x2A, then run a setup pass when the word at S1+4 equals 1 and S5+0x10 is
 * zero; otherwise they copy fields of the object at [0x1F800000+0xA4] into a global block at
 * 0x800F170C. After that they may recompute the three words at S1+0x50..0x58 and keep a streak
 * counter at S1+0x12 that hands control to 0x80014844 once it reaches 121. func_80014320 also
 * calls func_800A43B8 and calls func_80048548 when that result is a multiple of 35, while
 * func_800143AC uses smaller counter steps and has no such check. func_80014368_ps performs only
 * the multiple-of-35 test and then dispatches to 0x800143EC; all data moves through the shared
 * CpuContext registers and emulated memory.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Needs S1 and S5 pointing at their objects and SP at a 0x50-byte frame that already holds RA
    /// and S0–S5 at SP+0x30..0x48, because the method never allocates that frame but restores from
    /// it and pops 0x50 bytes on exit. Its effects are memory writes and calls only; no register is
    /// set as a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014320(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is an IMemory implementation other than
        // PSMemory.
        var mem = (PSMemory)m;
        // Each counter is read as an unsigned halfword, advanced and masked with 0xFFF, so it
        // wraps within 0..4095, e.g. 0xFA0 + 0x88 = 0x1028 becomes 0x028. The fields at 0x28 and
        // 0x2A come from the freshly stored 0x24 and 0x26 plus 0x88 and 0x44, not from their own
        // old values.
        c.V0 = mem.ReadU16(c.S1 + 0x24);
        c.V1 = mem.ReadU16(c.S1 + 0x26);
        c.V0 = c.V0 + 0x88;
        c.V0 = c.V0 & 0xFFF;
        c.V1 = c.V1 + 0x222;
        mem.WriteU16(c.S1 + 0x24, (ushort)c.V0);
        c.A0 = c.V0;
        c.V1 = c.V1 & 0xFFF;
        c.A0 = c.A0 + 0x88;
        mem.WriteU16(c.S1 + 0x26, (ushort)c.V1);
        c.V0 = c.V1;
        c.A0 = c.A0 & 0xFFF;
        c.V0 = c.V0 + 0x44;
        c.V0 = c.V0 & 0xFFF;
        mem.WriteU16(c.S1 + 0x28, (ushort)c.A0);
        mem.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
        c.RA = 0x80014364U; MediEvil_game.func_800A43B8(c, m);
        // V1 is built as 0xEA0EA0EB and the signed multiply keeps the high word, the usual
        // multiply-by-reciprocal form of signed division; adding V0, shifting by 5 and subtracting
        // the sign bit in V1 gives the quotient in A0.
        c.V1 = 0xEA0E0000U;
        c.V1 = c.V1 | 0xA0EBU;
        var multHiLo0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)multHiLo0; c.HI = (uint)((ulong)multHiLo0 >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T2 = c.HI;
        c.A0 = c.T2 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 5);
        c.A0 = c.A0 - c.V1;
        // V1 becomes ((q<<3)+q)<<2 - q = 36q - q = 35q, so the call runs only when V0 equals 35·q.
        // For example, V0 = 70 gives q = 2 and V1 = 70, so func_80048548 is called with A0 = 0x82
        // and A1 = 1; V0 = 71 also gives q = 2 and V1 = 70, so the call is skipped.
        c.V1 = c.A0 << 3;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.A0;
        if (c.V0 != c.V1) {
            c.A0 = 0x82;
        } else {
            c.A0 = 0x82;
            c.A1 = 0x1;
            c.RA = 0x800143A4U; MediEvil_game.func_80048548(c, m);
        }
        // Setup runs only when the word at S1+4 equals 1. Because setup clears that word, it runs
        // once per time it is set to 1. If S5+0x10 is nonzero the setup is skipped but S1+4 stays
        // 1, so the setup is tried again on the next call.
        c.V0 = mem.ReadU32(c.S1 + 0x4);
        c.A1 = 0x1;
        if (c.V0 != c.A1) {
            c.V0 = 0x1F800000;
        } else {
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.S5 + 0x10);
            if (c.V0 != 0) {
                c.A0 = 0x80020000;
                goto AfterSetup;
            }
            c.A0 = 0x80020000;
            // A0 becomes 0x80020000 - 0x5468 = 0x8001AB98, and func_80064148 receives it with A1 =
            // 0.
            c.A0 = c.A0 - 0x5468;
            c.A1 = 0x0;
            c.RA = 0x80014418U; MediEvil_game.func_80064148(c, m);
            c.A0 = 0xA9A0;
            c.A1 = 0xC000;
            c.A2 = 0x0;
            c.S0 = 0x1F800000;
            // A3 holds the object pointer from 0x1F800000+0xA4. Bit 1 of its word at +0x50 is
            // cleared by the mask 0xFFFFFFFD before the pointer goes to func_8004E730 as the
            // fourth argument. Storing 2 at S5+0xC is what the later S5+0xC check tests, so that
            // path can run on this same call.
            c.A3 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = 0x2;
            mem.WriteU32(c.S5 + 0xC, c.V0);
            mem.WriteU32(c.S1 + 0x4, 0x0);
            c.V0 = mem.ReadU32(c.A3 + 0x50);
            c.V1 = 0xFFFFFFFD;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A3 + 0x50, c.V0);
            c.RA = 0x8001444CU; MediEvil_game.func_8004E730(c, m);
            c.A0 = 0xD;
            c.A1 = 0x1;
            c.RA = 0x80014458U; MediEvil_game.func_80046D74(c, m);
            c.A0 = 0x86;
            c.A1 = 0x0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            // SP+0x10 is the fifth-argument stack slot, after A0–A3; both func_80066E28 calls
            // receive 0 there.
            mem.WriteU32(c.SP + 0x10, 0x0);
            c.RA = 0x80014470U; MediEvil_game.func_80066E28(c, m);
            c.A0 = 0x85;
            c.A1 = 0x0;
            c.A3 = c.A1;
            // The second func_80066E28 call gets A0 = 0x85 and A2 = object pointer + 0x24. The
            // halfword at S1+0x10 is set to 0x2D0 (720) between the two calls.
            c.A2 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = 0x2D0;
            mem.WriteU16(c.S1 + 0x10, (ushort)c.V0);
            mem.WriteU32(c.SP + 0x10, 0x0);
            c.A2 = c.A2 + 0x24;
            c.RA = 0x80014494U; MediEvil_game.func_80066E28(c, m);
            // The list head is at 0x800F0000 - 0x177C = 0x800EE884. The list is circular with its
            // next pointer at +4, so an empty list (head.next == head) skips the loop, and the
            // walk stops when it returns to the head kept in S2.
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 0x177C;
            c.S0 = mem.ReadU32(c.V0 + 0x4);
            if (c.S0 != c.V0) {
                c.S4 = 0xE;
                c.S3 = 0x35;
                c.S2 = c.V0;
                // For each node, the descriptor pointer at +0xC gives a halfword type at +4 and a
                // byte subtype at +6. A node is selected when its type is 0xE, or when its type is
                // 0x35 and its subtype is 0x10, 8 or 9. Interrupts.Poll runs once per node so
                // pending interrupts are serviced during long walks.
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S0 + 0xC);
                    c.V0 = mem.ReadU16(c.V1 + 0x4);
                    if (c.V0 == c.S4) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        if (c.V0 != c.S3) {
                            c.V0 = 0x10;
                            goto NextFirst;
                        }
                        c.V0 = 0x10;
                        c.V1 = mem.ReadU8(c.V1 + 0x6);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x8;
                        } else {
                            c.V0 = 0x8;
                            if (c.V1 == c.V0) {
                                c.V0 = 0x9;
                            } else {
                                c.V0 = 0x9;
                                if (c.V1 != c.V0) {
                                    goto NextFirst;
                                }
                            }
                        }
                    }
                    // A selected node gets bit 0x8000 set in its word at +0x4C and is passed in A0
                    // to func_80042A34 with A1 = 0xFFFFFFFE (-2). The next pointer is read from
                    // the node after that call returns.
                    c.V0 = mem.ReadU32(c.S0 + 0x4C);
                    c.A1 = 0xFFFFFFFE;
                    c.V0 = c.V0 | 0x8000;
                    mem.WriteU32(c.S0 + 0x4C, c.V0);
                    c.RA = 0x8001450CU; MediEvil_game.func_80042A34(c, m);
                NextFirst:
                    c.S0 = mem.ReadU32(c.S0 + 0x4);
                } while (c.S0 != c.S2);
            }
            // The second list head is at 0x800F0000 - 0x1814 = 0x800EE7EC. It uses the same
            // circular walk and selection test, but selected nodes go to func_8004847C with A1 =
            // 3.
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 0x1814;
            c.S0 = mem.ReadU32(c.V0 + 0x4);
            if (c.S0 != c.V0) {
                c.S4 = 0xE;
                c.S3 = 0x35;
                c.S2 = c.V0;
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S0 + 0xC);
                    c.V0 = mem.ReadU16(c.V1 + 0x4);
                    if (c.V0 == c.S4) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        if (c.V0 != c.S3) {
                            c.V0 = 0x10;
                            goto NextSecond;
                        }
                        c.V0 = 0x10;
                        c.V1 = mem.ReadU8(c.V1 + 0x6);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x8;
                        } else {
                            c.V0 = 0x8;
                            if (c.V1 == c.V0) {
                                c.V0 = 0x9;
                            } else {
                                c.V0 = 0x9;
                                if (c.V1 != c.V0) {
                                    goto NextSecond;
                                }
                            }
                        }
                    }
                    c.V0 = mem.ReadU32(c.S0 + 0x4C);
                    c.A1 = 0x3;
                    c.V0 = c.V0 | 0x8000;
                    mem.WriteU32(c.S0 + 0x4C, c.V0);
                    c.RA = 0x80014594U; MediEvil_game.func_8004847C(c, m);
                NextSecond:
                    c.S0 = mem.ReadU32(c.S0 + 0x4);
                } while (c.S0 != c.S2);
            }
            // The pointer chain [0x800EEE7C] → +0x54 gives a record with a halfword entry count at
            // +8 and an array base at +0xC. Entries are 0x40 bytes apart, and V1 starts at base +
            // 0x28 so that the type (entry+4), the subtype (entry+6) and the flag word
            // (entry+0x28) are all addressed from V1.
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x1184);
            c.V0 = mem.ReadU32(c.V0 + 0x54);
            c.A0 = mem.ReadU16(c.V0 + 0x8);
            c.V0 = mem.ReadU32(c.V0 + 0xC);
            c.V1 = c.A0;
            // A count of 0 skips the array entirely.
            if (c.V1 == 0) {
                c.A0 = c.A0 - 1;
                goto AfterSetup;
            }
            c.A0 = c.A0 - 1;
            c.T1 = 0xE;
            c.T0 = 0x35;
            c.A3 = 0x10;
            c.A2 = 0x8;
            c.A1 = 0x9;
            c.V1 = c.V0 + 0x28;
            // A0 starts at count - 1 and is tested after each entry, so exactly count entries are
            // visited. For count 3: entry 0 (A0 2 → 1), entry 1 (1 → 0), entry 2, then A0 == 0
            // breaks.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 - 0x24);
                if (c.V0 != c.T1) {
                    if (c.V0 != c.T0) {
                        goto NextEntry;
                    }
                    c.V0 = mem.ReadU8(c.V1 - 0x22);
                    // This is the same selection rule as the lists: type 0xE, or type 0x35 with
                    // subtype 0x10, 8 or 9.
                    if (c.V0 != c.A3 && c.V0 != c.A2 && c.V0 != c.A1) {
                        goto NextEntry;
                    }
                }
                // Selected entries get bit 0 set in their word at entry+0x28, with no call.
                c.V0 = mem.ReadU32(c.V1 + 0x0);
                c.V0 = c.V0 | 0x1;
                mem.WriteU32(c.V1 + 0x0, c.V0);
            NextEntry:
                c.V1 = c.V1 + 0x40;
                c.V0 = c.A0;
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 - 1;
            }
            c.A0 = c.A0 - 1;
            goto AfterSetup;
        }
        // On this path V0 still holds 0x1F800000, so A0 is the object pointer at +0xA4. If its
        // signed byte at +0x5C is 0xB, nothing is written.
        c.A0 = mem.ReadU32(c.V0 + 0xA4);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5C);
        c.V0 = 0xB;
        if (c.V1 == c.V0) {
            c.V1 = 0x800F0000;
        } else {
            c.V1 = 0x800F0000;
            // The writes fill the block at 0x800F170C: +0 = 1 (the value in A1), +4 = the
            // sign-extended halfword at object+0x5A, +0x10 = the word at [object+8]+0x24, and
            // +0x14 = the halfword 0xEA7.
            mem.WriteU32(c.V1 + 0x170C, c.A1);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x5A);
            c.V1 = c.V1 + 0x170C;
            mem.WriteU32(c.V1 + 0x4, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x8);
            c.A0 = mem.ReadU32(c.V0 + 0x24);
            c.V0 = 0xEA7;
            mem.WriteU16(c.V1 + 0x14, (ushort)c.V0);
            mem.WriteU32(c.V1 + 0x10, c.A0);
        }
    AfterSetup:
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x6A);
        if ((int)c.V0 <= 0) {
            c.A1 = c.SP + 0x18;
        } else {
            c.A1 = c.SP + 0x18;
            // A three-halfword vector is built at SP+0x18: 0, 0, and the halfword at S1+0x1E
            // shifted right by 1 (e.g. 0x0301 → 0x0180). func_800A4880 receives A0 = [S1+0x2C], A1
            // = that vector and A2 = S1+0x50 as the output.
            mem.WriteU16(c.SP + 0x18, 0x0);
            mem.WriteU16(c.SP + 0x1A, 0x0);
            c.V0 = mem.ReadU16(c.S1 + 0x1E);
            c.V0 = c.V0 >> 1;
            mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.S1 + 0x2C);
            c.A2 = c.S1 + 0x50;
            c.RA = 0x800146B8U; MediEvil_game.func_800A4880(c, m);
            // The words at [S1+0x2C]+0x14, +0x18 and +0x1C are added to S1+0x50, +0x54 and +0x58
            // respectively, offsetting each component of the first result.
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.S1 + 0x50);
            c.V1 = mem.ReadU32(c.V1 + 0x14);
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.A1 = c.S1 + 0x34;
            mem.WriteU32(c.S1 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x54);
            c.V1 = mem.ReadU32(c.V1 + 0x18);
            c.S0 = c.SP + 0x20;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.A2 = c.S0;
            mem.WriteU32(c.S1 + 0x54, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x58);
            c.V1 = mem.ReadU32(c.V1 + 0x1C);
            c.A0 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1 + 0x58, c.V0);
            // The second func_800A4880 call uses A1 = S1+0x34 and writes to SP+0x20; the same
            // three offsets are then added to SP+0x20..0x28.
            c.RA = 0x8001470CU; MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 0x3C;
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.SP + 0x20);
            c.V1 = mem.ReadU32(c.V1 + 0x14);
            c.A1 = c.S0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x20, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.SP + 0x24);
            c.V1 = mem.ReadU32(c.V1 + 0x18);
            c.A2 = 0x800E0000;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x24, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.SP + 0x28);
            c.V1 = mem.ReadU32(c.V1 + 0x1C);
            c.A2 = c.A2 - 0x78B4;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x28, c.V0);
            // func_800A0C3C receives A0 = S1+0x3C, A1 = SP+0x20 and A2 = 0x800E0000 - 0x78B4 =
            // 0x800D874C. Afterwards SP+0x20..0x28 are copied over S1+0x50..0x58, replacing the
            // values stored earlier in this block.
            c.RA = 0x8001475CU; MediEvil_game.func_800A0C3C(c, m);
            c.V0 = mem.ReadU32(c.SP + 0x20);
            mem.WriteU32(c.S1 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x24);
            mem.WriteU32(c.S1 + 0x54, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x28);
            mem.WriteU32(c.S1 + 0x58, c.V0);
        }
        // func_8008C830 is called with S1+0x5C on every path.
        c.A0 = c.S1 + 0x5C;
        c.RA = 0x80014788U; MediEvil_game.func_8008C830(c, m);
        // The streak test runs only while S5+0xC equals 2, the value the setup pass stores.
        c.V1 = mem.ReadU32(c.S5 + 0xC);
        c.V0 = 0x2;
        if (c.V1 != c.V0) {
            c.S0 = 0x1F800000;
        } else {
            c.S0 = 0x1F800000;
            // func_80048DB8 receives A0 = 4, A1 = [object+0x8C]+0x28, A2 = object+0x10 and A3 =
            // object+0x24, where object is the pointer at 0x1F800000+0xA4.
            c.A3 = mem.ReadU32(c.S0 + 0xA4);
            c.A0 = 0x4;
            c.A2 = c.A3 + 0x10;
            c.A1 = mem.ReadU32(c.A3 + 0x8C);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x800147B4U; MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(c.S0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0x8C);
                // The value at [[object+0x8C]+0x48]+4 must be unsigned-greater than 0x225510 for
                // the streak counter to advance.
                c.V1 = mem.ReadU32(c.V0 + 0x48);
                c.V0 = 0x220000;
                c.V1 = mem.ReadU32(c.V1 + 0x4);
                c.V0 = c.V0 | 0x5510;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    // The counter at S1+0x12 is incremented, stored, and sign-extended from 16
                    // bits. Values below 0x79 (121) just exit, so with 120 stored it becomes 121,
                    // is reset to 0, and code at 0x80014844 is reached through Dispatcher.Call.
                    // Every path that fails a condition falls to the reset below, so only
                    // consecutive qualifying calls build the count.
                    c.V0 = mem.ReadU16(c.S1 + 0x12);
                    c.V0 = c.V0 + 0x1;
                    mem.WriteU16(c.S1 + 0x12, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 0x79 ? 1 : 0);
                    if (c.V0 != 0) {
                        goto Epilogue;
                    }
                    mem.WriteU16(c.S1 + 0x12, 0x0);
                    c.RA = 0x80014814U; Dispatcher.Call(c, m, 0x80014844U);
                    goto Epilogue;
                }
            }
        }
        mem.WriteU16(c.S1 + 0x12, 0x0);
    Epilogue:
        c.RA = mem.ReadU32(c.SP + 0x48);
        c.S5 = mem.ReadU32(c.SP + 0x44);
        c.S4 = mem.ReadU32(c.SP + 0x40);
        c.S3 = mem.ReadU32(c.SP + 0x3C);
        c.S2 = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x50;
    }

    /// <summary>
    /// Only the low half 0xA0EB is ORed into V1, so V1 must already hold 0xEA0E0000 and V0 the
    /// value to test for the quotient step to match func_80014320's. If V0 is a multiple of 35,
    /// func_80048548 is called with A0 = 0x82 and A1 = 1. Either way, control then passes to the
    /// code at 0x800143EC through Dispatcher.Call with A0 = 0x82.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_ps(CpuContext c, IMemory m)
    {
        c.V1 = c.V1 | 0xA0EBU;
        var multHiLo0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)multHiLo0; c.HI = (uint)((ulong)multHiLo0 >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T2 = c.HI;
        c.A0 = c.T2 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 3;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 - c.A0;
        if (c.V0 != c.V1) {
            c.A0 = 0x82;
            Dispatcher.Call(c, m, 0x800143ECU);
            return;
        }
        c.A0 = 0x82;
        c.A1 = 0x1;
        c.RA = 0x800143A4U; MediEvil_game.func_80048548(c, m);
        Dispatcher.Call(c, m, 0x800143ECU);
    }

    /// <summary>
    /// Expects the same S1, S5 and 0x50-byte frame as func_80014320 and follows the same flow from
    /// the S1+4 check on. It differs in its counter steps: +0x22 for S1+0x24 and +0x88 for S1+0x26,
    /// then derived values of new 0x24 + 0x22 and new 0x26 + 0x11. It makes no func_800A43B8 call
    /// and has no multiple-of-35 check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800143AC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Wrapping works as before, e.g. 0xFF0 + 0x22 = 0x1012 masks to 0x012 and then gives 0x034
        // at S1+0x28.
        c.V0 = mem.ReadU16(c.S1 + 0x24);
        c.V1 = mem.ReadU16(c.S1 + 0x26);
        c.V0 = c.V0 + 0x22;
        c.V0 = c.V0 & 0xFFF;
        c.V1 = c.V1 + 0x88;
        mem.WriteU16(c.S1 + 0x24, (ushort)c.V0);
        c.A0 = c.V0;
        c.V1 = c.V1 & 0xFFF;
        c.A0 = c.A0 + 0x22;
        mem.WriteU16(c.S1 + 0x26, (ushort)c.V1);
        c.V0 = c.V1;
        c.A0 = c.A0 & 0xFFF;
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0xFFF;
        mem.WriteU16(c.S1 + 0x28, (ushort)c.A0);
        mem.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
        // The setup pass runs only when S1+4 is 1 and S5+0x10 is zero. It clears S1+4 and stores 2
        // at S5+0xC.
        c.V0 = mem.ReadU32(c.S1 + 0x4);
        c.A1 = 0x1;
        if (c.V0 != c.A1) {
            c.V0 = 0x1F800000;
        } else {
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.S5 + 0x10);
            if (c.V0 != 0) {
                c.A0 = 0x80020000;
                goto AfterSetup;
            }
            c.A0 = 0x80020000;
            c.A0 = c.A0 - 0x5468;
            c.A1 = 0x0;
            c.RA = 0x80014418U; MediEvil_game.func_80064148(c, m);
            c.A0 = 0xA9A0;
            c.A1 = 0xC000;
            c.A2 = 0x0;
            c.S0 = 0x1F800000;
            c.A3 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = 0x2;
            mem.WriteU32(c.S5 + 0xC, c.V0);
            mem.WriteU32(c.S1 + 0x4, 0x0);
            c.V0 = mem.ReadU32(c.A3 + 0x50);
            c.V1 = 0xFFFFFFFD;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A3 + 0x50, c.V0);
            c.RA = 0x8001444CU; MediEvil_game.func_8004E730(c, m);
            c.A0 = 0xD;
            c.A1 = 0x1;
            c.RA = 0x80014458U; MediEvil_game.func_80046D74(c, m);
            c.A0 = 0x86;
            c.A1 = 0x0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            mem.WriteU32(c.SP + 0x10, 0x0);
            c.RA = 0x80014470U; MediEvil_game.func_80066E28(c, m);
            c.A0 = 0x85;
            c.A1 = 0x0;
            c.A3 = c.A1;
            c.A2 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = 0x2D0;
            mem.WriteU16(c.S1 + 0x10, (ushort)c.V0);
            mem.WriteU32(c.SP + 0x10, 0x0);
            c.A2 = c.A2 + 0x24;
            c.RA = 0x80014494U; MediEvil_game.func_80066E28(c, m);
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 0x177C;
            // This walk uses the first circular list at 0x800EE884 and passes selected nodes to
            // func_80042A34 with A1 = -2.
            c.S0 = mem.ReadU32(c.V0 + 0x4);
            if (c.S0 != c.V0) {
                c.S4 = 0xE;
                c.S3 = 0x35;
                c.S2 = c.V0;
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S0 + 0xC);
                    c.V0 = mem.ReadU16(c.V1 + 0x4);
                    if (c.V0 == c.S4) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        if (c.V0 != c.S3) {
                            c.V0 = 0x10;
                            goto NextFirst;
                        }
                        c.V0 = 0x10;
                        c.V1 = mem.ReadU8(c.V1 + 0x6);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x8;
                        } else {
                            c.V0 = 0x8;
                            if (c.V1 == c.V0) {
                                c.V0 = 0x9;
                            } else {
                                c.V0 = 0x9;
                                if (c.V1 != c.V0) {
                                    goto NextFirst;
                                }
                            }
                        }
                    }
                    c.V0 = mem.ReadU32(c.S0 + 0x4C);
                    c.A1 = 0xFFFFFFFE;
                    c.V0 = c.V0 | 0x8000;
                    mem.WriteU32(c.S0 + 0x4C, c.V0);
                    c.RA = 0x8001450CU; MediEvil_game.func_80042A34(c, m);
                NextFirst:
                    c.S0 = mem.ReadU32(c.S0 + 0x4);
                } while (c.S0 != c.S2);
            }
            c.V0 = 0x800F0000;
            c.V0 = c.V0 - 0x1814;
            // This walk uses the second circular list at 0x800EE7EC and passes selected nodes to
            // func_8004847C with A1 = 3.
            c.S0 = mem.ReadU32(c.V0 + 0x4);
            if (c.S0 != c.V0) {
                c.S4 = 0xE;
                c.S3 = 0x35;
                c.S2 = c.V0;
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S0 + 0xC);
                    c.V0 = mem.ReadU16(c.V1 + 0x4);
                    if (c.V0 == c.S4) {
                        c.A0 = c.S0;
                    } else {
                        c.A0 = c.S0;
                        if (c.V0 != c.S3) {
                            c.V0 = 0x10;
                            goto NextSecond;
                        }
                        c.V0 = 0x10;
                        c.V1 = mem.ReadU8(c.V1 + 0x6);
                        if (c.V1 == c.V0) {
                            c.V0 = 0x8;
                        } else {
                            c.V0 = 0x8;
                            if (c.V1 == c.V0) {
                                c.V0 = 0x9;
                            } else {
                                c.V0 = 0x9;
                                if (c.V1 != c.V0) {
                                    goto NextSecond;
                                }
                            }
                        }
                    }
                    c.V0 = mem.ReadU32(c.S0 + 0x4C);
                    c.A1 = 0x3;
                    c.V0 = c.V0 | 0x8000;
                    mem.WriteU32(c.S0 + 0x4C, c.V0);
                    c.RA = 0x80014594U; MediEvil_game.func_8004847C(c, m);
                NextSecond:
                    c.S0 = mem.ReadU32(c.S0 + 0x4);
                } while (c.S0 != c.S2);
            }
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x1184);
            c.V0 = mem.ReadU32(c.V0 + 0x54);
            c.A0 = mem.ReadU16(c.V0 + 0x8);
            c.V0 = mem.ReadU32(c.V0 + 0xC);
            c.V1 = c.A0;
            // The array loop visits exactly count entries and skips when the count is 0, setting
            // bit 0 of the flag word on selected entries.
            if (c.V1 == 0) {
                c.A0 = c.A0 - 1;
                goto AfterSetup;
            }
            c.A0 = c.A0 - 1;
            c.T1 = 0xE;
            c.T0 = 0x35;
            c.A3 = 0x10;
            c.A2 = 0x8;
            c.A1 = 0x9;
            c.V1 = c.V0 + 0x28;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.V1 - 0x24);
                if (c.V0 != c.T1) {
                    if (c.V0 != c.T0) {
                        goto NextEntry;
                    }
                    c.V0 = mem.ReadU8(c.V1 - 0x22);
                    if (c.V0 != c.A3 && c.V0 != c.A2 && c.V0 != c.A1) {
                        goto NextEntry;
                    }
                }
                c.V0 = mem.ReadU32(c.V1 + 0x0);
                c.V0 = c.V0 | 0x1;
                mem.WriteU32(c.V1 + 0x0, c.V0);
            NextEntry:
                c.V1 = c.V1 + 0x40;
                c.V0 = c.A0;
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 - 1;
            }
            c.A0 = c.A0 - 1;
            goto AfterSetup;
        }
        // Block 0x800F170C is filled only when the object's byte at +0x5C is not 0xB.
        c.A0 = mem.ReadU32(c.V0 + 0xA4);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5C);
        c.V0 = 0xB;
        if (c.V1 == c.V0) {
            c.V1 = 0x800F0000;
        } else {
            c.V1 = 0x800F0000;
            mem.WriteU32(c.V1 + 0x170C, c.A1);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x5A);
            c.V1 = c.V1 + 0x170C;
            mem.WriteU32(c.V1 + 0x4, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x8);
            c.A0 = mem.ReadU32(c.V0 + 0x24);
            c.V0 = 0xEA7;
            mem.WriteU16(c.V1 + 0x14, (ushort)c.V0);
            mem.WriteU32(c.V1 + 0x10, c.A0);
        }
    AfterSetup:
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x6A);
        if ((int)c.V0 <= 0) {
            c.A1 = c.SP + 0x18;
        } else {
            c.A1 = c.SP + 0x18;
            mem.WriteU16(c.SP + 0x18, 0x0);
            mem.WriteU16(c.SP + 0x1A, 0x0);
            c.V0 = mem.ReadU16(c.S1 + 0x1E);
            c.V0 = c.V0 >> 1;
            mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.S1 + 0x2C);
            c.A2 = c.S1 + 0x50;
            c.RA = 0x800146B8U; MediEvil_game.func_800A4880(c, m);
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.S1 + 0x50);
            c.V1 = mem.ReadU32(c.V1 + 0x14);
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.A1 = c.S1 + 0x34;
            mem.WriteU32(c.S1 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x54);
            c.V1 = mem.ReadU32(c.V1 + 0x18);
            c.S0 = c.SP + 0x20;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.A2 = c.S0;
            mem.WriteU32(c.S1 + 0x54, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x58);
            c.V1 = mem.ReadU32(c.V1 + 0x1C);
            c.A0 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S1 + 0x58, c.V0);
            c.RA = 0x8001470CU; MediEvil_game.func_800A4880(c, m);
            c.A0 = c.S1 + 0x3C;
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.SP + 0x20);
            c.V1 = mem.ReadU32(c.V1 + 0x14);
            c.A1 = c.S0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x20, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.SP + 0x24);
            c.V1 = mem.ReadU32(c.V1 + 0x18);
            c.A2 = 0x800E0000;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x24, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 0x2C);
            c.V0 = mem.ReadU32(c.SP + 0x28);
            c.V1 = mem.ReadU32(c.V1 + 0x1C);
            c.A2 = c.A2 - 0x78B4;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 0x28, c.V0);
            c.RA = 0x8001475CU; MediEvil_game.func_800A0C3C(c, m);
            c.V0 = mem.ReadU32(c.SP + 0x20);
            mem.WriteU32(c.S1 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x24);
            mem.WriteU32(c.S1 + 0x54, c.V0);
            c.V0 = mem.ReadU32(c.SP + 0x28);
            mem.WriteU32(c.S1 + 0x58, c.V0);
        }
        c.A0 = c.S1 + 0x5C;
        c.RA = 0x80014788U; MediEvil_game.func_8008C830(c, m);
        c.V1 = mem.ReadU32(c.S5 + 0xC);
        c.V0 = 0x2;
        if (c.V1 != c.V0) {
            c.S0 = 0x1F800000;
        } else {
            c.S0 = 0x1F800000;
            c.A3 = mem.ReadU32(c.S0 + 0xA4);
            c.A0 = 0x4;
            c.A2 = c.A3 + 0x10;
            c.A1 = mem.ReadU32(c.A3 + 0x8C);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x800147B4U; MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(c.S0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0x8C);
                c.V1 = mem.ReadU32(c.V0 + 0x48);
                c.V0 = 0x220000;
                c.V1 = mem.ReadU32(c.V1 + 0x4);
                c.V0 = c.V0 | 0x5510;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    // The streak counter reaching 121 resets it to 0 and dispatches to 0x80014844;
                    // any failed condition resets it through the store below.
                    c.V0 = mem.ReadU16(c.S1 + 0x12);
                    c.V0 = c.V0 + 0x1;
                    mem.WriteU16(c.S1 + 0x12, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < 0x79 ? 1 : 0);
                    if (c.V0 != 0) {
                        goto Epilogue;
                    }
                    mem.WriteU16(c.S1 + 0x12, 0x0);
                    c.RA = 0x80014814U; Dispatcher.Call(c, m, 0x80014844U);
                    goto Epilogue;
                }
            }
        }
        mem.WriteU16(c.S1 + 0x12, 0x0);
    Epilogue:
        c.RA = mem.ReadU32(c.SP + 0x48);
        c.S5 = mem.ReadU32(c.SP + 0x44);
        c.S4 = mem.ReadU32(c.SP + 0x40);
        c.S3 = mem.ReadU32(c.SP + 0x3C);
        c.S2 = mem.ReadU32(c.SP + 0x38);
        c.S1 = mem.ReadU32(c.SP + 0x34);
        c.S0 = mem.ReadU32(c.SP + 0x30);
        c.SP = c.SP + 0x50;
    }
}
