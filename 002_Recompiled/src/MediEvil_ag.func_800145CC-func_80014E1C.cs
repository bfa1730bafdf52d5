/*
 * Runs proximity and overlap checks for the current object, which is the structure pointed to by
 * the word at offset 164 of a fixed base address. Each function reads the object's position from
 * its words at offsets 36, 40 and 44, and its per-object block from the pointer at offset 144.
 * func_800146F0 drives the checks: it may call func_80014BAC, then tests the object's four probe
 * points with func_800148C8 and, if needed, with func_80014988, and keeps a copy of three
 * coordinates in the per-object block. func_800145CC sets bit 512 in the flag word that
 * func_800146F0 tests first, so once it fires, later runs of func_800146F0 do nothing.
 * func_80014E1C sets up the first word and halfword of the per-object block. The functions share
 * state only through memory and CpuContext registers, and func_800148C8 and func_80014988 return
 * their result in V0.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;
public static partial class MediEvil_ag {
    /// <summary>
    /// For each of three entries, measures the squared planar distance between the entry's point
    /// and the current object. When that distance is under 1024 and the entry's latch word is still
    /// zero, it calls func_80048548 with 88 and 1, sets the latch to 1, sets bit 512 in the flag
    /// word, and calls func_800485EC with the object's three position words and 1. Each entry
    /// therefore fires at most once while its latch at offset 220 stays nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800145CC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Saves RA and S0–S4 in a 40-byte frame because the calls below may overwrite them; they
        // are restored from the same slots before returning.
        c.SP -= 40;
        c.V1 = 528482304U;
        c.V1 = a.ReadU32(c.V1 + 164);
        c.V0 = 2148466688U;
        a.WriteU32(c.SP + 32, c.S4);
        // S4 is the base of a table of 4-byte latch words read from a fixed global; entry i's
        // latch is at S4 + i*4 + 220.
        c.S4 = a.ReadU32(c.V0 - 5768);
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0U;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 28, c.S3);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 16, c.S0);
        c.S2 = c.V1 + 36U;
        c.S3 = a.ReadU32(c.V1 + 144);
        // S1 is the loop index. Shifting it left 16 and then arithmetic right 14 gives the
        // sign-extended index times 4, which is the byte offset of the entry in both the pointer
        // table and the latch table. Example: index 2 gives 0x20000 >> 14 = 8.
        c.V1 = c.S1 << 16;
        while (true) {
            Interrupts.Poll(c, m);
            // The entry's point comes from a pointer array at offset 36 of the per-object block;
            // its signed halfwords at offsets 20 and 24 are compared with the object's words at
            // offsets 36 and 44.
            c.V0 = a.ReadU32(c.S3 + 36);
            c.A2 = (uint)((int)c.V1 >> 14);
            c.V0 = c.V0 + c.A2;
            c.A0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.S2);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 20);
            c.V0 = c.V0 - c.V1;
            {
                // Only LO of each product is kept, and the sum of the two squares is tested as a
                // signed 32-bit value.
                long p = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 24);
            c.V1 = a.ReadU32(c.S2 + 8);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long p = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)p;
                c.HI = (uint)(p >> 32);
            }
            c.V1 = c.LO;
            c.V0 = c.A1 + c.V1;
            // The entry is in range when dx²+dz² < 1024. For example, dx=20, dz=24 gives 976 and
            // passes, while dx=20, dz=25 gives 1025 and fails.
            c.V0 = ((int)c.V0 < 1024) ? 1U : 0U;
            if (c.V0 == 0) {
                c.V0 = c.S1 + 1U;
            } else {
                c.V0 = c.S1 + 1U;
                c.S0 = c.S4 + c.A2;
                c.V0 = a.ReadU32(c.S0 + 220);
                // A nonzero latch means this entry already fired, so only the index is advanced.
                if (c.V0 != 0) {
                    c.V0 = c.S1 + 1U;
                } else {
                    c.V0 = c.S1 + 1U;
                    c.A0 = 88U;
                    c.A1 = 1U;
                    c.RA = 0x80014678;
                    MediEvil_game.func_80048548(c, m);
                    // The object pointer is reloaded from the fixed base after the call instead of
                    // reusing S2, so the writes below go to whatever that word holds after
                    // func_80048548 returns.
                    c.V0 = 528482304U;
                    c.A2 = a.ReadU32(c.V0 + 164);
                    c.V0 = 1U;
                    a.WriteU32(c.S0 + 220, c.V0);
                    c.V1 = a.ReadU32(c.A2 + 12);
                    c.V0 = a.ReadU32(c.V1 + 40);
                    // This is the same bit that func_800146F0 tests first; once it is set here,
                    // that function skips all its work.
                    c.V0 = c.V0 | 512U;
                    a.WriteU32(c.V1 + 40, c.V0);
                    c.A0 = a.ReadU32(c.A2 + 36);
                    c.A1 = a.ReadU32(c.A2 + 40);
                    c.A2 = a.ReadU32(c.A2 + 44);
                    c.A3 = 1U;
                    c.RA = 0x800146B4;
                    MediEvil_game.func_800485EC(c, m);
                    c.V0 = c.S1 + 1U;
                }
            }
            c.S1 = c.V0;
            // The index is sign-extended from 16 bits before the < 3 test, so the loop visits
            // indexes 0, 1 and 2.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 3) ? 1U : 0U;
            if (c.V0 == 0) {
                break;
            }
            c.V1 = c.S1 << 16;
        }
        c.V1 = c.S1 << 16;
        c.RA = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Does nothing when bit 512 of the flag word is set. Otherwise it may run func_80014BAC, then
    /// asks func_800148C8 for a hit, and asks func_80014988 only if that call did not return 1. On
    /// a 1 from either, it calls func_800485EC with the signed halfwords at offsets 120, 122 and
    /// 124 of the structure at offset 128, plus 1. It then compares those halfwords with the copy
    /// at offsets 44, 48 and 52 of the per-object block and refreshes that copy.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800146F0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304U;
        c.A1 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 28, c.S1);
        a.WriteU32(c.SP + 24, c.S0);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V0 = a.ReadU32(c.V0 + 40);
        c.S1 = a.ReadU32(c.A1 + 144);
        c.V0 = c.V0 & 512U;
        if (c.V0 == 0) {
            // When bit 16 of the word at offset 80 is set, the record scan is skipped, but the
            // overlap tests below still run.
            c.V0 = a.ReadU32(c.A1 + 80);
            c.V0 = c.V0 & 16U;
            if (c.V0 != 0) {
                c.V0 = 2148466688U;
            } else {
                c.V0 = 2148466688U;
                // A second object is reached through a global pointer and that structure's word at
                // offset 1328. The scan runs only if bit 8 is set in the byte at offset 164 of the
                // second object's structure at offset 128.
                c.V0 = a.ReadU32(c.V0 - 9412);
                c.V1 = a.ReadU32(c.V0 + 1328);
                c.V0 = a.ReadU32(c.V1 + 128);
                c.V0 = a.ReadU8(c.V0 + 164);
                c.V0 = c.V0 & 8U;
                if (c.V0 != 0) {
                    c.V0 = a.ReadU32(c.V1 + 8);
                    c.V1 = a.ReadU32(c.V1 + 124);
                    // The record count is the halfword at offset 70 of the structure at offset 8;
                    // a count of zero skips the scan.
                    c.V0 = a.ReadU16(c.V0 + 70);
                    c.V1 = a.ReadU32(c.V1 + 4);
                    if (c.V0 == 0) {
                        c.A0 = 0U;
                    } else {
                        c.A0 = 0U;
                        c.A2 = c.A1;
                        c.A1 = c.V0;
                        // Walks 96-byte records, starting at the pointer at offset 4 of the
                        // structure at offset 124, looking for one whose word at offset 72 equals
                        // the current object pointer. The first match calls func_80014BAC and ends
                        // the scan, and at most count records are checked.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1 + 72);
                            if (c.V0 == c.A2) {
                                c.A0 = c.A0 + 1U;
                                c.RA = 0x800147C0;
                                func_80014BAC(c, m);
                                break;
                            }
                            c.A0 = c.A0 + 1U;
                            c.V0 = (c.A0 < c.A1) ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.V1 = c.V1 + 96U;
                                break;
                            }
                            c.V1 = c.V1 + 96U;
                        }
                    }
                }
            }
            Interrupts.Poll(c, m);
            c.S0 = 1U;
            c.RA = 0x800147A8;
            func_800148C8(c, m);
            // S0 holds 1, so only a return value of exactly 1 counts as a hit. func_80014988 is
            // skipped when func_800148C8 has already reported one.
            bool relocate = c.V0 == c.S0;
            c.V0 = 528482304U;
            if (!relocate) {
                c.RA = 0x800147D0;
                func_80014988(c, m);
                relocate = c.V0 == c.S0;
                c.V0 = 528482304U;
            }
            if (relocate) {
                c.V0 = a.ReadU32(c.V0 + 164);
                c.V0 = a.ReadU32(c.V0 + 128);
                // These three signed halfwords are passed as the first three arguments with A3 =
                // 1, the same pattern func_800145CC uses with the object's position words.
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 120);
                c.A1 = (uint)(short)a.ReadU16(c.V0 + 122);
                c.A2 = (uint)(short)a.ReadU16(c.V0 + 124);
                c.A3 = 1U;
                c.RA = 0x800147FC;
                MediEvil_game.func_800485EC(c, m);
                c.V0 = 528482304U;
            }
            c.V0 = a.ReadU32(c.V0 + 164);
            c.A0 = a.ReadU32(c.V0 + 128);
            // The halfwords are read again here, after any func_800485EC call above.
            c.V0 = a.ReadU32(c.S1 + 44);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 120);
            bool unchanged = false;
            // unchanged is true only when all three cached words match; a difference in any one of
            // them triggers the two calls below.
            if (c.V0 == c.V1) {
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 122);
                c.V0 = a.ReadU32(c.S1 + 48);
                if (c.V0 == c.V1) {
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 124);
                    c.V0 = a.ReadU32(c.S1 + 52);
                    unchanged = c.V0 == c.V1;
                    c.V0 = 528482304U;
                }
            }
            if (!unchanged) {
                // The zero at SP+16 is the fifth argument to func_80066E28, passed on the stack
                // after A0–A3.
                a.WriteU32(c.SP + 16, 0U);
                c.A0 = 163U;
                c.A1 = 0U;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 0x80014860;
                MediEvil_game.func_80066E28(c, m);
                c.A0 = 17U;
                c.A1 = 0U;
                c.RA = 0x8001486C;
                MediEvil_game.func_80023058(c, m);
                c.V0 = 528482304U;
            }
            // The copy is refreshed whether or not the halfwords changed, so the two calls above
            // run only on the first pass after a change.
            c.V1 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 120);
            a.WriteU32(c.S1 + 44, c.V0);
            c.V0 = a.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 122);
            a.WriteU32(c.S1 + 48, c.V0);
            c.V0 = a.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 124);
            a.WriteU32(c.S1 + 52, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
    /// <summary>
    /// Tests the current object's four probe points. It returns 1 in V0 for the first probe point
    /// for which func_800344A0 returns 1, and 0 if none of the four does.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800148C8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304U;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 48;
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S2);
        a.WriteU32(c.SP + 36, c.S1);
        a.WriteU32(c.SP + 32, c.S0);
        c.A0 = a.ReadU32(c.V0 + 144);
        // The halfword at the start of each position word at offsets 36, 40 and 44 is copied to
        // the stack; the probe sums below are also stored as 16-bit values, so they wrap.
        c.V1 = a.ReadU16(c.V0 + 36);
        c.S1 = 0U;
        a.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V1 = a.ReadU16(c.V0 + 40);
        c.S2 = 1U;
        a.WriteU16(c.SP + 18, (ushort)c.V1);
        c.V0 = a.ReadU16(c.V0 + 44);
        c.S0 = c.A0;
        a.WriteU16(c.SP + 20, (ushort)c.V0);
        bool found = false;
        while (true) {
            Interrupts.Poll(c, m);
            // Each probe is the position plus the entry's three halfword offsets at S0, S0+2 and
            // S0+4. Entries are 8 bytes apart, so the four of them cover 32 bytes of the
            // per-object block. A0 points at the 6-byte probe on the stack, and A1=0, A2=49152 and
            // A3=2048 are passed the same way for every probe.
            c.A0 = c.SP + 24;
            c.V0 = a.ReadU16(c.SP + 16);
            c.V1 = a.ReadU16(c.S0);
            c.A1 = 0U;
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.SP + 24, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 18);
            c.V1 = a.ReadU16(c.S0 + 2);
            c.A2 = 49152U;
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.SP + 26, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 20);
            c.V1 = a.ReadU16(c.S0 + 4);
            c.A3 = 2048U;
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.SP + 28, (ushort)c.V0);
            c.RA = 0x80014950;
            MediEvil_game.func_800344A0(c, m);
            // S2 holds 1, so only a return value of exactly 1 from func_800344A0 counts as a hit.
            if (c.V0 != c.S2) {
                c.S1 = c.S1 + 1U;
            } else {
                c.S1 = c.S1 + 1U;
                c.V0 = 1U;
                found = true;
                break;
            }
            c.V0 = (c.S1 < 4U) ? 1U : 0U;
            if (c.V0 == 0) {
                break;
            }
            c.S0 = c.S0 + 8U;
        }
        if (!found) {
            c.S0 = c.S0 + 8U;
            c.V0 = 0U;
        }
        c.RA = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Tests the current object against every other object on a circular list. Both objects' probe
    /// points are tried in each direction, and the function returns 1 in V0 at the first hit, or 0
    /// after the whole list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014988(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 2148466688U;
        // The list head is at a fixed global, and nodes are followed through their word at offset
        // 4 until the walk comes back to the head. An empty list, where the head points to itself,
        // returns 0 without entering the loop.
        c.A3 = c.V1 - 6012;
        c.V0 = 528482304U;
        c.V1 = c.V1 - 6012;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.A3 = a.ReadU32(c.A3 + 4);
        c.T4 = a.ReadU32(c.V0 + 144);
        bool hit = false;
        if (c.A3 == c.V1) {
            c.SP = c.SP - 16;
        } else {
            c.SP = c.SP - 16;
            c.T1 = c.V0;
            c.T7 = c.V1;
            do {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A3 + 12);
                c.V1 = a.ReadU16(c.V0 + 4);
                c.V0 = 229U;
                // A node is tested only if the halfword at offset 4 of its structure at offset 12
                // equals 229 and the node is not the current object itself.
                if (c.V1 == c.V0 && c.A3 != c.T1) {
                    c.T0 = 0U;
                    c.T2 = a.ReadU32(c.A3 + 144);
                    c.V0 = a.ReadU16(c.T1 + 36);
                    c.A2 = c.T4;
                    a.WriteU16(c.SP, (ushort)c.V0);
                    c.V1 = a.ReadU16(c.T1 + 40);
                    c.T6 = c.V0;
                    a.WriteU16(c.SP + 2, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.T1 + 44);
                    c.T5 = c.V1;
                    c.T3 = c.V0;
                    a.WriteU16(c.SP + 4, (ushort)c.V0);
                    // First pass: each of the current object's four probe points is taken relative
                    // to the other object's position. It is then tested against the limits at
                    // offsets 32 and 34 of the other object's per-object block in T2.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = a.ReadU16(c.A2);
                        c.V1 = c.T6 + c.V1;
                        a.WriteU16(c.SP + 8, (ushort)c.V1);
                        c.A0 = a.ReadU16(c.A2 + 2);
                        c.A0 = c.T5 + c.A0;
                        a.WriteU16(c.SP + 10, (ushort)c.A0);
                        c.A1 = a.ReadU16(c.A2 + 4);
                        c.A1 = c.T3 + c.A1;
                        a.WriteU16(c.SP + 12, (ushort)c.A1);
                        c.V0 = a.ReadU16(c.A3 + 36);
                        c.V1 = c.V1 - c.V0;
                        a.WriteU16(c.SP + 8, (ushort)c.V1);
                        c.V0 = a.ReadU16(c.A3 + 40);
                        c.A0 = c.A0 - c.V0;
                        a.WriteU16(c.SP + 10, (ushort)c.A0);
                        c.V0 = a.ReadU16(c.A3 + 44);
                        // The difference is sign-extended from 16 bits and made absolute with xor
                        // and subtract. For -5, the sign mask is -1, -5 ^ -1 gives 4, and 4 - (-1)
                        // gives 5.
                        c.V1 = c.V1 << 16;
                        c.A1 = c.A1 - c.V0;
                        c.V0 = (uint)((int)c.V1 >> 16);
                        c.V1 = (uint)((int)c.V1 >> 31);
                        c.V0 = c.V0 ^ c.V1;
                        a.WriteU16(c.SP + 12, (ushort)c.A1);
                        c.A0 = a.ReadU16(c.T2 + 32);
                        c.V0 = c.V0 - c.V1;
                        // A hit needs the absolute first difference below the limit at offset 32
                        // and the absolute third difference below the limit at offset 34. Both
                        // comparisons are strict, so a difference of 16 against a limit of 16
                        // fails.
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.V0 = c.A1 << 16;
                        } else {
                            c.V0 = c.A1 << 16;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.V1 ^ c.V0;
                            c.A0 = a.ReadU16(c.T2 + 34);
                            c.V1 = c.V1 - c.V0;
                            c.V1 = ((int)c.V1 < (int)c.A0) ? 1U : 0U;
                            if (c.V1 != 0) {
                                c.V0 = 1U;
                                hit = true;
                                break;
                            }
                            c.V0 = 1U;
                        }
                        c.T0 = c.T0 + 1U;
                        c.V0 = (c.T0 < 4U) ? 1U : 0U;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A2 = c.A2 + 8U;
                    }
                    if (hit) {
                        break;
                    }
                    // Second pass reverses the roles: the other object's four probe points, taken
                    // from its own offset table, are measured relative to the current object. They
                    // are tested against the current object's limits at offsets 32 and 34 of T4.
                    c.A2 = c.A2 + 8U;
                    c.T0 = 0U;
                    c.V0 = a.ReadU16(c.A3 + 36);
                    c.A2 = c.T2;
                    a.WriteU16(c.SP, (ushort)c.V0);
                    c.V1 = a.ReadU16(c.A3 + 40);
                    c.T5 = c.V0;
                    a.WriteU16(c.SP + 2, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.A3 + 44);
                    c.T3 = c.V1;
                    c.T2 = c.V0;
                    a.WriteU16(c.SP + 4, (ushort)c.T2);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = a.ReadU16(c.A2);
                        c.V1 = c.T5 + c.V1;
                        a.WriteU16(c.SP + 8, (ushort)c.V1);
                        c.A0 = a.ReadU16(c.A2 + 2);
                        c.A0 = c.T3 + c.A0;
                        a.WriteU16(c.SP + 10, (ushort)c.A0);
                        c.A1 = a.ReadU16(c.A2 + 4);
                        c.A1 = c.T2 + c.A1;
                        a.WriteU16(c.SP + 12, (ushort)c.A1);
                        c.V0 = a.ReadU16(c.T1 + 36);
                        c.V1 = c.V1 - c.V0;
                        a.WriteU16(c.SP + 8, (ushort)c.V1);
                        c.V0 = a.ReadU16(c.T1 + 40);
                        c.A0 = c.A0 - c.V0;
                        a.WriteU16(c.SP + 10, (ushort)c.A0);
                        c.V0 = a.ReadU16(c.T1 + 44);
                        c.V1 = c.V1 << 16;
                        c.A1 = c.A1 - c.V0;
                        c.V0 = (uint)((int)c.V1 >> 16);
                        c.V1 = (uint)((int)c.V1 >> 31);
                        c.V0 = c.V0 ^ c.V1;
                        a.WriteU16(c.SP + 12, (ushort)c.A1);
                        c.A0 = a.ReadU16(c.T4 + 32);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1U : 0U;
                        if (c.V0 == 0) {
                            c.V0 = c.A1 << 16;
                        } else {
                            c.V0 = c.A1 << 16;
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = (uint)((int)c.V0 >> 31);
                            c.V1 = c.V1 ^ c.V0;
                            c.A0 = a.ReadU16(c.T4 + 34);
                            c.V1 = c.V1 - c.V0;
                            c.V1 = ((int)c.V1 < (int)c.A0) ? 1U : 0U;
                            if (c.V1 != 0) {
                                c.V0 = 1U;
                                hit = true;
                                break;
                            }
                            c.V0 = 1U;
                        }
                        c.T0 = c.T0 + 1U;
                        c.V0 = (c.T0 < 4U) ? 1U : 0U;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A2 = c.A2 + 8U;
                    }
                    if (hit) {
                        break;
                    }
                    c.A2 = c.A2 + 8U;
                }
                // Moves to the next node through the link at offset 4.
                c.A3 = a.ReadU32(c.A3 + 4);
            } while (c.A3 != c.T7);
        }
        if (!hit) {
            c.V0 = 0U;
        }
        c.SP = c.SP + 16;
    }
    /// <summary>
    /// Uses the offset from the current object to the second object reached through the global
    /// pointer. From it, the function picks one of four values (0, 1024, 2048 or 3072) and a signed
    /// three-halfword vector, then adds the second object's halfword at offset 66 to the value. If
    /// the result of func_8005C6CC is small enough, it stores the vector scaled by 320 on the
    /// second object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014BAC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64;
        a.WriteU32(c.SP + 52, c.S1);
        c.S1 = 2148466688U;
        c.A1 = a.ReadU32(c.S1 - 9412);
        a.WriteU32(c.SP + 56, c.RA);
        a.WriteU32(c.SP + 48, c.S0);
        c.V1 = a.ReadU32(c.A1 + 1328);
        c.V0 = a.ReadU32(c.V1 + 128);
        c.V0 = a.ReadU32(c.V0 + 4);
        c.V0 = c.V0 & 1U;
        // Does nothing unless bit 0 is set in the word at offset 4 of the second object's
        // structure at offset 128.
        if (c.V0 == 0) {
            c.S0 = 528482304U;
        } else {
            c.S0 = 528482304U;
            c.A0 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            // The difference (second object minus current object) of the position words at offsets
            // 36, 40 and 44 is built on the stack at SP+16, +20 and +24.
            c.V1 = a.ReadU32(c.A0 + 36);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = a.ReadU32(c.A1 + 1328);
            c.V1 = a.ReadU32(c.A0 + 40);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = a.ReadU32(c.A1 + 1328);
            c.A1 = c.SP + 16;
            c.V1 = a.ReadU32(c.A0 + 44);
            // func_800A8948 gets the current object's data at offset 16 in A0, and the difference
            // vector as both input A1 and output A2, so the vector is rewritten in place before it
            // is read back.
            c.A0 = c.A0 + 16U;
            c.V0 = a.ReadU32(c.V0 + 44);
            c.A2 = c.A1;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x80014C3C;
            MediEvil_game.func_800A8948(c, m);
            c.V1 = a.ReadU32(c.SP + 16);
            c.V0 = a.ReadU32(c.SP + 24);
            c.A0 = (uint)((int)c.V1 >> 31);
            c.V1 = c.V1 ^ c.A0;
            c.V1 = c.V1 - c.A0;
            c.A0 = (uint)((int)c.V0 >> 31);
            c.V0 = c.V0 ^ c.A0;
            c.V0 = c.V0 - c.A0;
            // The larger of the absolute first and third components picks the branch, and a tie
            // goes to the third. Example: (100, y, -300) has |-300| ≥ 100, so this branch runs;
            // the component is negative, so the value is 0 and the halfwords at offsets 20, 26 and
            // 32 are used unchanged.
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U;
            bool turned = false;
            if (c.V0 == 0) {
                c.V1 = a.ReadU32(c.S0 + 164);
                c.A0 = a.ReadU32(c.S1 - 9412);
                // Three signed halfwords are read at a 6-byte stride starting at offset 20 of the
                // current object; the other branch starts at offset 16.
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 20);
                a.WriteU32(c.SP + 32, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 26);
                a.WriteU32(c.SP + 36, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 32);
                a.WriteU32(c.SP + 40, c.V0);
                a.WriteU16(c.A0 + 1694, (ushort)0);
                c.V0 = a.ReadU32(c.SP + 24);
                // When the chosen component is not negative, all three halfwords are negated and
                // the value becomes 2048 instead of 0; in the other branch it becomes 3072 instead
                // of 1024.
                if ((int)c.V0 < 0) {
                    c.S0 = 2148466688U;
                } else {
                    c.S0 = 2148466688U;
                    c.V0 = a.ReadU32(c.SP + 32);
                    c.V1 = a.ReadU32(c.SP + 40);
                    c.V0 = 0U - c.V0;
                    a.WriteU32(c.SP + 32, c.V0);
                    c.V0 = a.ReadU32(c.SP + 36);
                    c.V1 = 0U - c.V1;
                    a.WriteU32(c.SP + 40, c.V1);
                    c.V0 = 0U - c.V0;
                    a.WriteU32(c.SP + 36, c.V0);
                    c.V0 = 2048U;
                    turned = true;
                }
            } else {
                c.V1 = a.ReadU32(c.S0 + 164);
                c.A0 = a.ReadU32(c.S1 - 9412);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 16);
                a.WriteU32(c.SP + 32, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 22);
                a.WriteU32(c.SP + 36, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 28);
                a.WriteU32(c.SP + 40, c.V0);
                c.V0 = 1024U;
                a.WriteU16(c.A0 + 1694, (ushort)c.V0);
                c.V0 = a.ReadU32(c.SP + 16);
                if ((int)c.V0 < 0) {
                    c.S0 = 2148466688U;
                } else {
                    c.S0 = 2148466688U;
                    c.V0 = a.ReadU32(c.SP + 32);
                    c.V1 = a.ReadU32(c.SP + 40);
                    c.V0 = 0U - c.V0;
                    a.WriteU32(c.SP + 32, c.V0);
                    c.V0 = a.ReadU32(c.SP + 36);
                    c.V1 = 0U - c.V1;
                    a.WriteU32(c.SP + 40, c.V1);
                    c.V0 = 0U - c.V0;
                    a.WriteU32(c.SP + 36, c.V0);
                    c.V0 = 3072U;
                    turned = true;
                }
            }
            // The branches that negate the vector write their value here; the other branches have
            // already written 0 or 1024 at offset 1694.
            if (turned) {
                a.WriteU16(c.A0 + 1694, (ushort)c.V0);
                c.S0 = 2148466688U;
            }
            c.S1 = 528482304U;
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V1 = a.ReadU32(c.S0 - 9412);
            c.V0 = a.ReadU32(c.V0 + 128);
            c.A0 = a.ReadU16(c.V1 + 1694);
            c.V0 = a.ReadU16(c.V0 + 66);
            // Adding the second object's halfword at offset 66 and masking with 4095 keeps the
            // value in 0..4095. For example, 3072 + 2000 = 5072 wraps to 976.
            c.A0 = c.A0 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 1328);
            c.A0 = c.A0 & 4095U;
            a.WriteU16(c.V1 + 1694, (ushort)c.A0);
            c.V0 = a.ReadU32(c.V0 + 128);
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 66);
            c.RA = 0x80014D88;
            // func_8005C6CC gets the new value in A0 and the signed halfword at offset 66 in A1.
            // Its result is sign-extended from 16 bits, and its magnitude must be below 512 for
            // the stores below to run.
            MediEvil_game.func_8005C6CC(c, m);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = ((int)c.V1 < 512) ? 1U : 0U;
            if (c.V1 == 0) {
                c.V0 = 10U;
            } else {
                c.V0 = 10U;
                c.V1 = a.ReadU32(c.S0 - 9412);
                a.WriteU16(c.V1 + 1692, (ushort)c.V0);
                c.V1 = a.ReadU32(c.SP + 32);
                c.A0 = a.ReadU32(c.S1 + 164);
                // Before these stores, 10 is written to the halfword at offset 1692 of the global
                // structure. Each vector component is then scaled by 320 using shifts: (v<<2)+v
                // gives 5v, and <<6 gives 320v, so v = -4096 stores -1310720.
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.A0 + 128);
                c.V0 = c.V0 << 6;
                a.WriteU32(c.V1 + 188, c.V0);
                c.V1 = a.ReadU32(c.SP + 36);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.A0 + 128);
                c.V0 = c.V0 << 6;
                a.WriteU32(c.V1 + 192, c.V0);
                c.V1 = a.ReadU32(c.SP + 40);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.A0 + 128);
                c.V0 = c.V0 << 6;
                a.WriteU32(c.V1 + 196, c.V0);
            }
        }
        c.RA = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.SP = c.SP + 64;
    }
    /// <summary>
    /// Sets up the per-object block. It picks 3 or 1 for func_80046D74 from a global byte and runs
    /// two more calls. It then stores the result of func_800A48D0 in the block's first word, passes
    /// that result with a global word to func_8009F530, and clears the halfword at offset 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014E1C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304U;
        c.V1 = 2148466688U;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = a.ReadU8(c.V1 - 5824);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 20, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        // A nonzero global byte selects 3 and zero selects 1; A1 is 1 in both cases.
        if (c.V1 != 0) {
            c.A0 = 3U;
        } else {
            c.A0 = 3U;
            c.A0 = 1U;
        }
        c.A1 = 1U;
        c.RA = 0x80014E50;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80014E58;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 0x80014E60;
        MediEvil_game.func_8004BABC(c, m);
        // func_800A48D0 receives an address built from two constants, then 0, 128 and 0. Its V0
        // result is stored at the start of the block and also passed as A0 to func_8009F530.
        c.A0 = 2147549184U;
        c.A0 = c.A0 + 27288U;
        c.A1 = 0U;
        c.A2 = 128U;
        c.A3 = c.A1;
        c.RA = 0x80014E78;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;
        c.V0 = 2148466688U;
        c.A1 = a.ReadU32(c.V0 - 9292);
        c.A2 = 0U;
        a.WriteU32(c.S0, c.A0);
        c.RA = 0x80014E90;
        MediEvil_game.func_8009F530(c, m);
        // This halfword is cleared after func_8009F530 returns, so it holds 0 whatever that call
        // wrote there.
        a.WriteU16(c.S0 + 4, (ushort)0);
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
