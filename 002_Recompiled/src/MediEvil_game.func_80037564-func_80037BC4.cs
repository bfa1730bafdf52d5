/*
 * Two routines that work on emulated CPU registers and memory through CpuContext and PSMemory;
 * each saves its callee-saved registers in a stack frame on entry and restores them before
 * returning. func_80037564 scans a table of entry pointers at 0x800F0000 - 7352 against the record
 * at 0x800F0000 - 7288 (called B below). It gets the entry count from func_800342B0, calls
 * func_80037DD4 on the entries it handles, and returns an accumulated bit set in V0. func_80037BC4
 * turns a record of halfword indices into addresses of 8-byte elements, fills one 20-byte record
 * per index pair, and calls func_800380EC on each, stopping at the first call that returns 1.
 * Every loop pass calls Interrupts.Poll.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Returns in V0 a bit set built up in S3, which starts at zero. Entries in the table point at
    /// objects with a signed halfword at +16 and a flag halfword at +18. B is read at offsets 0, 4,
    /// 8, 12, 64 and 76 to 82. Bit 0x20 is added whenever no path sets the local finished flag,
    /// including when the entry count is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037564(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        bool finished = false;
        // Reserves 48 bytes. S0 to S6 and RA are stored at offsets 16 to 44 and reloaded from the
        // same slots at the end, so any newly used saved register needs its own free slot and a
        // matching restore.
        c.SP -= 48;
        mem.WriteU32(c.SP + 20, c.S1);
        // S1 keeps the 0x800F0000 base, so B can be reached again at S1 - 7288 after the call
        // below.
        c.S1 = 0x800F0000;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.S1 - 7288;
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        // Bit 0x4 of B.word4 selects copying B's three signed halfwords at 76, 78 and 80,
        // sign-extended to words, into offsets 36, 40 and 44 of the object whose pointer sits at
        // 0x1F800000 + 164.
        c.V0 = mem.ReadU32(c.S0 + 4);
        c.V0 = c.V0 & 4;
        if (c.V0 == 0) {
            c.S3 = 0;
        } else {
            c.S3 = 0;
            c.V1 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 76);
            mem.WriteU32(c.V1 + 36, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 78);
            mem.WriteU32(c.V1 + 40, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 80);
            mem.WriteU32(c.V1 + 44, c.V0);
        }
        // func_800342B0 gets B+76 in A0 and B.word4 in A1. The low 16 bits of its V0 are the entry
        // count, and S5 holds count - 1, the index of the last entry. A count of 0 makes S5 = -1,
        // so every scan is skipped and only bit 0x20 and the closing check apply.
        c.A1 = mem.ReadU32(c.S0 + 4);
        c.A0 = c.S0 + 76;
        c.RA = 0x800375DC;
        func_800342B0(c, m);
        c.S5 = c.V0 & 0xFFFF;
        c.S5 = c.S5 - 1;
        if ((int)c.S5 >= 0) {
            // Bit 0x100 of B.word0 enables two backward passes first. Without it, S1 = S5 and
            // control goes straight to the forward passes.
            c.V0 = mem.ReadU32(c.S1 - 7288);
            c.V0 = c.V0 & 0x100;
            if (c.V0 == 0) {
                c.S1 = c.S5;
            } else {
                c.S1 = c.S5;
                c.V1 = 0x800F0000;
                c.V1 = c.V1 - 7352;
                c.A1 = c.S1 << 2;
                // A2 is the midpoint (B.word8 + B.word12) >> 1, using an arithmetic shift. For
                // example, 100 and 300 give 200, and -3 and 0 give -2.
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.A0 = mem.ReadU32(c.S0 + 12);
                c.A1 = c.A1 + c.V1;
                c.V0 = c.V0 + c.A0;
                c.A2 = (uint)((int)c.V0 >> 1);
                // Walks from the last entry down until an entry's signed +16 value is below the
                // midpoint. S1 ends at that index, or at -1 if no entry qualifies. A1 steps back 4
                // bytes per index in step with S1.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A1);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = 0x800F0000;
                        break;
                    }
                    c.V0 = 0x800F0000;
                    c.S1 = c.S1 - 1;
                    c.A1 = c.A1 - 4;
                    if ((int)c.S1 < 0) {
                        break;
                    }
                }
                // The second backward pass starts at the index found above and continues only
                // while B.word12 is below the entry's +16 value. It stops at the first such entry
                // whose +18 bit 0 is set. If it finishes without setting 0x200, the forward passes
                // still run.
                c.S2 = c.V0 - 7288;
                c.V0 = 0x800F0000;
                c.V0 = c.V0 - 7352;
                c.V1 = c.S1 << 2;
                c.S0 = c.V1 + c.V0;
                while (true) {
                    Interrupts.Poll(c, m);
                    if ((int)c.S1 < 0) {
                        break;
                    }
                    c.V0 = c.S3 & 0x200;
                    c.A0 = mem.ReadU32(c.S0);
                    c.V0 = mem.ReadU32(c.S2 + 12);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = c.S3 & 0x200;
                    c.V0 = mem.ReadU16(c.A0 + 18);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0) {
                        // func_80037DD4 runs with A0 still holding that entry's pointer, loaded
                        // above. Then, if B.word64 is at least 1537, B.word8, B.word12 and B.h78
                        // are each shifted by delta = the entry's +16 value minus B.word12; for
                        // example, an entry value of 500 with B.word12 at 420 adds 80 to each.
                        // Otherwise, bit 0x200 is set.
                        c.RA = 0x800376A0;
                        func_80037DD4(c, m);
                        c.V0 = mem.ReadU32(c.S2 + 64);
                        c.V0 = (uint)((int)c.V0 < 1537 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.S0);
                            c.A0 = mem.ReadU32(c.S2 + 12);
                            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 16);
                            c.V1 = mem.ReadU32(c.S2 + 8);
                            c.A2 = c.V0 - c.A0;
                            c.V1 = c.V1 + c.A2;
                            c.V0 = mem.ReadU16(c.S2 + 78);
                            c.A0 = c.A0 + c.A2;
                            mem.WriteU32(c.S2 + 8, c.V1);
                            mem.WriteU32(c.S2 + 12, c.A0);
                            c.V0 = c.V0 + c.A2;
                            mem.WriteU16(c.S2 + 78, (ushort)c.V0);
                            break;
                        }
                        c.S3 = c.S3 | 0x200;
                        break;
                    }
                    c.S0 = c.S0 - 4;
                    c.S1 = c.S1 - 1;
                }
                // Bit 0x200 marks the scan as finished, which skips the forward passes and keeps
                // 0x20 out of the result.
                c.V0 = c.S3 & 0x200;
                if (c.V0 != 0) {
                    c.V1 = 0x800F0000;
                    finished = true;
                } else {
                    c.V1 = 0x800F0000;
                }
            }
            if (!finished) {
                // The first forward pass covers indices 0 to S5 - 1 (none when S5 is 0) and stops
                // early at an entry whose +16 value exceeds B.word12, which is cached in T0. An
                // entry's kind byte is found through a chain: entry.word0 points to an object
                // whose halfword at +8 indexes the pointer array at GP+1984. Bits 12 to 14 (0 to
                // 7) of the halfword that pointer leads to select a byte from the table at
                // 0x800F0000 - 10300. A kind byte with bit 0x2 copies the entry's +16 value into
                // B.h82 and sets 0xC0.
                if ((int)c.S5 <= 0) {
                    c.S1 = 0;
                } else {
                    c.S1 = 0;
                    c.T1 = 0x800F0000;
                    c.T1 = c.T1 - 10300;
                    c.V0 = 0x800F0000;
                    c.A1 = c.V0 - 7352;
                    c.V0 = 0x800F0000;
                    c.A2 = c.V0 - 7288;
                    c.T0 = mem.ReadU32(c.A2 + 12);
                    c.A3 = mem.ReadU32(c.GP + 1984);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.A1);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 16);
                        c.A0 = mem.ReadU16(c.V1 + 16);
                        c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0) {
                            break;
                        }
                        c.V0 = mem.ReadU32(c.V1);
                        c.V0 = mem.ReadU16(c.V0 + 8);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.A3;
                        c.V0 = mem.ReadU32(c.V0);
                        c.V0 = mem.ReadU16(c.V0);
                        c.V0 = c.V0 & 0x7000;
                        c.V0 = (uint)((int)c.V0 >> 12);
                        c.V0 = c.V0 + c.T1;
                        c.V0 = mem.ReadU8(c.V0);
                        c.V0 = c.V0 & 2;
                        if (c.V0 != 0) {
                            mem.WriteU16(c.A2 + 82, (ushort)c.A0);
                            c.S3 = c.S3 | 0xC0;
                        }
                        c.S1 = c.S1 + 1;
                        c.V0 = (uint)((int)c.S1 < (int)c.S5 ? 1 : 0);
                        c.A1 = c.A1 + 4;
                        if (c.V0 == 0) {
                            break;
                        }
                    }
                }
                // S4 is B, and S6 is a fixed address compared against each entry's first word. S2
                // is the table slot for S1, which is where the first forward pass stopped. The
                // outer loop runs while S1 <= S5.
                c.V0 = 0x800F0000;
                c.S4 = c.V0 - 7288;
                c.V0 = 0x800D0000;
                c.S6 = c.V0 + 20404;
                c.V0 = 0x800F0000;
                c.V0 = c.V0 - 7352;
                c.V1 = c.S1 << 2;
                c.S2 = c.V1 + c.V0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)c.S5 < (int)c.S1 ? 1 : 0);
                    if (c.V0 != 0) {
                        break;
                    }
                    bool skipEntry = false;
                    bool lastEntry = false;
                    // Entries with +18 bit 0 set are skipped. The first entry whose kind byte
                    // lacks 0x2 goes to the final pass. A kind with 0x2 sets 0x10. If B.word8 is
                    // not below that entry's +16 value, it also copies that value into B.h82 and
                    // sets 0x40.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU32(c.S2);
                        c.V0 = mem.ReadU16(c.A0 + 18);
                        c.V0 = c.V0 & 1;
                        if (c.V0 != 0) {
                            skipEntry = true;
                            break;
                        }
                        c.V0 = mem.ReadU32(c.A0);
                        c.V0 = mem.ReadU16(c.V0 + 8);
                        c.V1 = mem.ReadU32(c.GP + 1984);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU32(c.V0);
                        c.V0 = mem.ReadU16(c.V0);
                        c.V1 = 0x800F0000;
                        c.V1 = c.V1 - 10300;
                        c.V0 = c.V0 & 0x7000;
                        c.V0 = (uint)((int)c.V0 >> 12);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU8(c.V0);
                        c.V0 = c.V0 & 2;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 16);
                        c.V0 = mem.ReadU32(c.S4 + 8);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = mem.ReadU16(c.A0 + 16);
                        if (c.V0 != 0) {
                            c.S3 = c.S3 | 0x10;
                        } else {
                            c.S3 = c.S3 | 0x10;
                            mem.WriteU16(c.S4 + 82, (ushort)c.V1);
                            c.S3 = c.S3 | 0x40;
                        }
                        // At the last index, the scan ends without the final pass, so 0x20 is
                        // added later. It also sets 0x80 if this entry's +16 value does not exceed
                        // B.word12.
                        if (c.S1 == c.S5) {
                            c.V0 = mem.ReadU32(c.S2);
                            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 16);
                            c.V0 = mem.ReadU32(c.S4 + 12);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.S3 = c.S3 | 0x80;
                            }
                            lastEntry = true;
                            break;
                        }
                        // Bit 0x200 in word 84 of the object at 0x1F800000 + 164 sends the current
                        // 0x2-kind entry to the final pass instead of moving on.
                        c.V0 = 0x1F800000;
                        c.V0 = mem.ReadU32(c.V0 + 164);
                        c.V0 = mem.ReadU32(c.V0 + 84);
                        c.V0 = c.V0 & 0x200;
                        if (c.V0 != 0) {
                            break;
                        }
                        c.S2 = c.S2 + 4;
                        c.S1 = c.S1 + 1;
                    }
                    // skipEntry advances one slot and lets the outer loop re-check S1 against S5,
                    // so a trailing run of flagged entries ends the scan unfinished.
                    if (skipEntry) {
                        c.S2 = c.S2 + 4;
                        c.S1 = c.S1 + 1;
                        continue;
                    }
                    if (lastEntry) {
                        break;
                    }
                    // From here the scan counts as finished, so the result never gets 0x20.
                    finished = true;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.S0 = mem.ReadU32(c.S2);
                        c.V0 = mem.ReadU32(c.S0);
                        c.V0 = mem.ReadU16(c.V0 + 8);
                        c.V1 = mem.ReadU32(c.GP + 1984);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU32(c.V0);
                        c.V0 = mem.ReadU16(c.V0);
                        c.V1 = 0x800F0000;
                        c.V1 = c.V1 - 10300;
                        c.V0 = c.V0 & 0x7000;
                        c.V0 = (uint)((int)c.V0 >> 12);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU8(c.V0);
                        // A kind byte with 0x10 adds 120 to the entry's +16 halfword in memory,
                        // and the change persists. After that, func_80037DD4 is called on the
                        // entry.
                        c.V0 = c.V0 & 0x10;
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU16(c.S0 + 16);
                            c.V0 = c.V0 + 120;
                            mem.WriteU16(c.S0 + 16, (ushort)c.V0);
                        }
                        c.A0 = c.S0;
                        c.RA = 0x8003792C;
                        func_80037DD4(c, m);
                        // A0 becomes a threshold. It is B.h78 minus the signed halfword at +122 of
                        // the object pointed to by word 128, floored at 0, when bit 0x100000 is
                        // set in word 80 of the 0x1F800000 + 164 object and the entry's first word
                        // differs from S6. In every other case it is 90.
                        c.A0 = 0x1F800000;
                        c.A0 = mem.ReadU32(c.A0 + 164);
                        c.V0 = mem.ReadU32(c.A0 + 80);
                        c.V1 = 0x100000;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU32(c.S0);
                            if (c.V0 != c.S6) {
                                c.V0 = mem.ReadU32(c.A0 + 128);
                                c.V1 = (uint)(short)mem.ReadU16(c.S4 + 78);
                                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 122);
                                c.A0 = c.V1 - c.V0;
                                if ((int)c.A0 < 0) {
                                    c.A0 = 0;
                                }
                            } else {
                                c.A0 = 90;
                            }
                        } else {
                            c.A0 = 90;
                        }
                        // A2 = B.h78 minus the entry's +16 value, both signed. advance is chosen
                        // when A2 exceeds the threshold and either B.word64 is at most 512 or A2
                        // is at least 120. For example, a threshold of 90, A2 of 100 and B.word64
                        // of 600 give no advance.
                        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 78);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 16);
                        c.A2 = c.V0 - c.V1;
                        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                        bool advance = false;
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU32(c.S4 + 64);
                            c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                            if (c.V0 != 0) {
                                c.V0 = (uint)((int)c.A2 < 120 ? 1 : 0);
                                advance = true;
                            } else {
                                c.V0 = (uint)((int)c.A2 < 120 ? 1 : 0);
                                if (c.V0 == 0) {
                                    advance = true;
                                }
                            }
                        }
                        // Without advance, if B.word64 exceeds 512 and bit 0x4000 of word 80 is
                        // clear, the pass ends with 0x9 when A2 <= 0, 0x400 when A2 is 1 to 59, or
                        // 0xC00 when A2 is 60 or more. In the example above, A2 of 100 yields
                        // 0xC00.
                        if (!advance) {
                            c.V0 = mem.ReadU32(c.S4 + 64);
                            c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = 0x1F800000;
                                c.V0 = mem.ReadU32(c.V0 + 164);
                                c.V0 = mem.ReadU32(c.V0 + 80);
                                c.V0 = c.V0 & 0x4000;
                                if (c.V0 == 0) {
                                    if ((int)c.A2 <= 0) {
                                        c.V0 = (uint)((int)c.A2 < 60 ? 1 : 0);
                                        c.S3 = c.S3 | 0x9;
                                    } else {
                                        c.V0 = (uint)((int)c.A2 < 60 ? 1 : 0);
                                        if (c.V0 != 0) {
                                            c.S3 = c.S3 | 0x400;
                                        } else {
                                            c.S3 = c.S3 | 0xC00;
                                        }
                                    }
                                    break;
                                }
                            }
                            // Otherwise, bit 0x1 is set. When bit 0x100000 is clear and the word
                            // at +76 of the word-128 object is positive, A2 gains 20 before the
                            // sign test, so -15 becomes 5 and passes. When A2 >= 0, B.h78 takes
                            // the entry's +16 value, and 0x2 is set if that +76 word is not
                            // negative.
                            c.A0 = 0x1F800000;
                            c.A0 = mem.ReadU32(c.A0 + 164);
                            c.V0 = mem.ReadU32(c.A0 + 80);
                            c.V1 = 0x100000;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0) {
                                c.S3 = c.S3 | 0x1;
                            } else {
                                c.S3 = c.S3 | 0x1;
                                c.V0 = mem.ReadU32(c.A0 + 128);
                                c.V0 = mem.ReadU32(c.V0 + 76);
                                if ((int)c.V0 > 0) {
                                    c.A2 = c.A2 + 20;
                                }
                            }
                            c.V1 = 0x800F0000;
                            if ((int)c.A2 >= 0) {
                                c.V0 = mem.ReadU16(c.S0 + 16);
                                c.V1 = 0x1F800000;
                                c.V1 = mem.ReadU32(c.V1 + 164);
                                mem.WriteU16(c.S4 + 78, (ushort)c.V0);
                                c.V0 = mem.ReadU32(c.V1 + 128);
                                c.V0 = mem.ReadU32(c.V0 + 76);
                                c.V1 = 0x800F0000;
                                if ((int)c.V0 >= 0) {
                                    c.S3 = c.S3 | 0x2;
                                }
                            }
                            break;
                        }
                        // With advance, the pass moves to the next entry only if three things
                        // hold: the current first word equals S6, the current index is not the
                        // last, and the next entry lacks +18 bit 0. If any of these fails, the
                        // pass ends with 0x800.
                        c.V0 = mem.ReadU32(c.S0);
                        if (c.V0 != c.S6) {
                            c.V0 = (uint)((int)c.S1 < (int)c.S5 ? 1 : 0);
                            c.S3 = c.S3 | 0x800;
                            break;
                        }
                        c.V0 = (uint)((int)c.S1 < (int)c.S5 ? 1 : 0);
                        c.S2 = c.S2 + 4;
                        if (c.V0 == 0) {
                            c.S3 = c.S3 | 0x800;
                            break;
                        }
                        c.V0 = mem.ReadU32(c.S2);
                        c.V0 = mem.ReadU16(c.V0 + 18);
                        c.V0 = c.V0 & 1;
                        if (c.V0 != 0) {
                            c.S1 = c.S1 + 1;
                            c.S3 = c.S3 | 0x800;
                            break;
                        }
                        c.S1 = c.S1 + 1;
                    }
                    break;
                }
            }
        }
        if (!finished) {
            c.S3 = c.S3 | 0x20;
        }
        // This check runs regardless of how the scans ended. It applies when B.word0 has 0x100 and
        // the word at 0x800F0000 - 4564 equals 0x16. It computes A1 = -2546 - B.h76 and A0 = 1002
        // - B.h80, each truncated to a signed 16-bit value. These are written, with a zero between
        // them, to the halfwords at 0x1F800000 + 128, 130 and 132.
        c.V1 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V1 - 7288);
        c.V0 = c.V0 & 0x100;
        if (c.V0 == 0) {
            c.A3 = c.V1 - 7288;
        } else {
            c.A3 = c.V1 - 7288;
            c.V0 = 0x800F0000;
            c.V1 = mem.ReadU32(c.V0 - 4564);
            c.V0 = 0x16;
            if (c.V1 != c.V0) {
                c.V0 = c.S3;
            } else {
                c.V0 = c.S3;
                c.V0 = mem.ReadU16(c.A3 + 76);
                c.A1 = 0xFFFFF60E;
                c.A1 = c.A1 - c.V0;
                c.V0 = c.A1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // Each square is formed as a 64-bit product split into LO and HI, and only the LO
                // parts are summed. The sum of squares is compared against 0x375590 (3626384,
                // about 1904 squared). For example, 2000 and 0 give 4000000, which exceeds it.
                long m1 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)m1;
                c.HI = (uint)(m1 >> 32);
                c.V0 = mem.ReadU16(c.A3 + 80);
                c.A0 = 0x3EA;
                c.A0 = c.A0 - c.V0;
                c.A2 = c.LO;
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                long m2 = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)m2;
                c.HI = (uint)(m2 >> 32);
                c.V1 = 0x370000;
                c.V1 = c.V1 | 0x1590;
                c.At = 0x1F800000;
                mem.WriteU16(c.At + 130, (ushort)0);
                c.At = 0x1F800000;
                mem.WriteU16(c.At + 128, (ushort)c.A1);
                c.At = 0x1F800000;
                mem.WriteU16(c.At + 132, (ushort)c.A0);
                c.T0 = c.LO;
                c.V0 = c.A2 + c.T0;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                // Applies only when the sum exceeds the limit and B.h78 is non-negative. In that
                // case 0x40 is set, plus 0x80 unless B.h78 is below the signed halfword at
                // 0x800D0000 + 20744, and B.h82 is cleared to zero.
                if (c.V1 == 0) {
                    c.V0 = c.S3;
                } else {
                    c.V0 = c.S3;
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 78);
                    if ((int)c.V1 < 0) {
                        c.V0 = 0x800D0000;
                    } else {
                        c.V0 = 0x800D0000;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 20744);
                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.S3 = c.S3 | 0x40;
                        } else {
                            c.S3 = c.S3 | 0x40;
                            c.S3 = c.S3 | 0x80;
                        }
                        mem.WriteU16(c.A3 + 82, (ushort)0);
                    }
                }
            }
        }
        // The result is copied into V0 before S3 is reloaded from the frame, because that reload
        // overwrites the accumulated bits.
        c.V0 = c.S3;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S6 = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// A0 and A1 are kept in S6 and S7 and passed unchanged to func_800380EC, while A2 points to a
    /// record of halfword indices. The indices at 0, 2 and 4, plus 6 when bit 0 of halfword +10 is
    /// set, become base + index * 8, where base is the word at GP+1448. These addresses fill a slot
    /// array at SP+16. GP+1284 receives the record pointer. GP+1288 is cleared, then set to the
    /// matching 20-byte output record if a call returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80037BC4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 72;
        mem.WriteU32(c.SP + 56, c.S6);
        c.S6 = c.A0;
        mem.WriteU32(c.SP + 64, c.RA);
        mem.WriteU32(c.SP + 60, c.S7);
        mem.WriteU32(c.SP + 52, c.S5);
        mem.WriteU32(c.SP + 48, c.S4);
        mem.WriteU32(c.SP + 44, c.S3);
        mem.WriteU32(c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        c.V0 = mem.ReadU16(c.A2);
        c.A0 = mem.ReadU32(c.GP + 1448);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 + c.V0;
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = mem.ReadU16(c.A2 + 2);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 + c.V0;
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = mem.ReadU16(c.A2 + 4);
        c.V0 = c.V0 << 3;
        c.V0 = c.A0 + c.V0;
        mem.WriteU32(c.SP + 24, c.V0);
        c.V0 = mem.ReadU16(c.A2 + 10);
        mem.WriteU32(c.GP + 1284, c.A2);
        c.V0 = c.V0 & 1;
        // Bit 0 selects 3 or 4 slots. S5 becomes the highest pair index (2 or 3), and S1 points to
        // the pair table at 0x800D0000 + 20248 or + 20272. With S5 = 3, the shift by S5 is the
        // same multiply by 8 used for the other slots.
        if (c.V0 == 0) {
            c.S7 = c.A1;
            c.S5 = 2;
            c.V0 = 0x800D0000;
            c.S1 = c.V0 + 20248;
        } else {
            c.S7 = c.A1;
            c.S5 = 3;
            c.V1 = 0x800D0000;
            c.V0 = mem.ReadU16(c.A2 + 6);
            c.S1 = c.V1 + 20272;
            c.V0 = c.V0 << ((int)c.S5 & 31);
            c.V0 = c.A0 + c.V0;
            mem.WriteU32(c.SP + 28, c.V0);
        }
        mem.WriteU32(c.GP + 1288, 0);
        // S1 is moved to the last 8-byte pair (offset S5 * 8). S4 is moved to the last 20-byte
        // output record at 0x800F0000 - 7204 (offset ((S5*4)+S5)*4 = S5 * 20). For example, S5 = 3
        // gives offsets 24 and 60. S3 follows the pair's second word and S2 the record's +4.
        c.V0 = c.S5 << 3;
        c.S1 = c.S1 + c.V0;
        c.V1 = c.S5 << 2;
        c.V1 = c.V1 + c.S5;
        c.V1 = c.V1 << 2;
        c.V0 = 0x800F0000;
        c.V0 = c.V0 - 7204;
        if ((int)c.S5 < 0) {
            c.S4 = c.V1 + c.V0;
        } else {
            c.S4 = c.V1 + c.V0;
            c.S0 = c.SP + 16;
            c.S2 = c.S4 + 4;
            c.S3 = c.S1 + 4;
            while (true) {
                Interrupts.Poll(c, m);
                // Each pair (a, b) holds slot indices. The record gets slot[a] at +0, and at +4,
                // +6 and +8 the 16-bit differences of element b's three halfwords minus element
                // a's, wrapping modulo 65536.
                c.V0 = mem.ReadU32(c.S1);
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                c.V0 = mem.ReadU32(c.V0);
                mem.WriteU32(c.S4, c.V0);
                c.V1 = mem.ReadU32(c.S3);
                c.V0 = mem.ReadU32(c.S1);
                c.V1 = c.V1 << 2;
                c.V1 = c.S0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                c.V1 = mem.ReadU32(c.V1);
                c.A0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.V1);
                c.V1 = mem.ReadU16(c.A0);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.S2, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S3);
                c.V0 = mem.ReadU32(c.S1);
                c.V1 = c.V1 << 2;
                c.V1 = c.S0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                c.V1 = mem.ReadU32(c.V1);
                c.A0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.V1 + 2);
                c.V1 = mem.ReadU16(c.A0 + 2);
                c.A1 = c.S7;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.S2 + 2, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S3);
                c.V0 = mem.ReadU32(c.S1);
                c.V1 = c.V1 << 2;
                c.V1 = c.S0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.S0 + c.V0;
                c.V1 = mem.ReadU32(c.V1);
                c.A0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.V1 + 4);
                c.V1 = mem.ReadU16(c.A0 + 4);
                c.A3 = c.S2;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.S2 + 4, (ushort)c.V0);
                c.V1 = mem.ReadU32(c.S1);
                c.V1 = c.V1 << 2;
                c.V1 = c.S0 + c.V1;
                // The call receives A2 = slot[a] and A3 = the record's difference triple, with
                // GP+1108 set to the record's +12 beforehand.
                c.A2 = mem.ReadU32(c.V1);
                c.V0 = c.S4 + 12;
                mem.WriteU32(c.GP + 1108, c.V0);
                c.A0 = c.S6;
                c.RA = 0x80037D88;
                func_800380EC(c, m);
                c.V1 = 1;
                // A return of exactly 1 stops the loop and stores the current record's address in
                // GP+1288. Any other value steps back one pair and one record, until index 0 has
                // been tried.
                if (c.V0 == c.V1) {
                    c.S5 = c.S5 - 1;
                    Interrupts.Poll(c, m);
                    mem.WriteU32(c.GP + 1288, c.S4);
                    break;
                }
                c.S5 = c.S5 - 1;
                c.S3 = c.S3 - 8;
                c.S1 = c.S1 - 8;
                c.S2 = c.S2 - 20;
                c.S4 = c.S4 - 20;
                if ((int)c.S5 < 0) {
                    break;
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 64);
        c.S7 = mem.ReadU32(c.SP + 60);
        c.S6 = mem.ReadU32(c.SP + 56);
        c.S5 = mem.ReadU32(c.SP + 52);
        c.S4 = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 72;
    }
}
