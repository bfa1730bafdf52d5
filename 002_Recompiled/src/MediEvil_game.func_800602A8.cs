/*
 * Builds and fills a block of size and position data from three inputs: a descriptor, a list of
 * 12-byte entries and an array of 24-byte records, all reached through pointers in the caller's
 * stack frame. The block's address is kept in the word at GP+1552. A measuring pass finds the
 * largest entry count and the largest per-record object byte, then clamps sizes held in the stack
 * halfwords at SP+136, SP+192 and SP+200. From these it sums a total size, gets the block from
 * func_800A403C, carves it into regions, places each record in its entry's row, creates objects
 * through func_800A6758 and func_800A78C0, and hands the results to several helpers. On exit it
 * restores saved registers from SP+232..SP+268 and pops 272 bytes.
 */
namespace Recompiled;

using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {


    /// <summary>
    /// The method never lowers SP, so it must be entered with a 272-byte frame already in place.
    /// That frame holds the saved registers at SP+232..SP+264, the return address at SP+268, and
    /// the inputs read here: pointers at SP+84, SP+88, SP+92, SP+96 and SP+220, halfwords from
    /// SP+128 to SP+200, and the word at SP+216. S5 must point at a structure whose word at 8 and
    /// halfwords at 68..106 are read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800602A8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The descriptor at SP+96 holds a signed count at +4 and a running maximum at +8, and
        // receives a quotient at +12. With a count of zero or less, the whole measuring pass is
        // skipped and the sizes already on the stack are used unchanged.
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T3 + 4);
        if ((int)(c.V0) <= 0) {
            c.A1 = 0;
        } else {
            // A1 will hold the largest signed halfword count found at offset 8 of the entries.
            // Entries are 12 bytes long and run from the start pointer at SP+88 to the end pointer
            // at SP+92; they are visited from the last one back to the first.
            c.A1 = 0;
            c.V0 = mem.ReadU32(c.SP + 92);
            c.T3 = mem.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            // When start equals end the list is empty, so only the end pointer is moved back one
            // entry and the loop is skipped.
            if (c.V0 == c.T3) {
                mem.WriteU32(c.SP + 92, c.T2);
            } else {
                mem.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                // Each pass handles the entry at A0 and stores the end pointer moved back one more
                // entry, so afterwards SP+92 sits 12 bytes before the start. The second entry pass
                // below relies on this when it adds 20 to reach offset 8 of the first entry.
                while (true) {
                    // Interrupts.Poll is called at the top of every loop iteration in this method,
                    // giving the runtime a polling point during long walks.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Both values are compared as signed 16-bit numbers. The new maximum is kept
                    // as the raw halfword and sign-extended again at the next comparison.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)((short)mem.ReadU16(c.A0 + 8));
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)((short)mem.ReadU16(c.A0 + 8));
                    c.V1 = (uint)((short)mem.ReadU16(c.A0 + 10));
                    c.T2 = mem.ReadU32(c.SP + 84);
                    // The halfword at entry+10 indexes the 24-byte record array at SP+84, and
                    // count minus one is the entry's last record. index*3<<3 is index*24, so index
                    // 5 gives base+120, and with a count of 3 the inner loop starts at base+168.
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    // A count of zero makes S3 equal -1, so none of the entry's records are
                    // visited.
                    if ((int)(c.S3) < 0) {
                        mem.WriteU32(c.SP + 76, c.V1);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // For each record, the byte at offset 2 of the object pointed to by
                            // record+16 can only raise descriptor+8. After the pass, descriptor+8
                            // holds the largest such byte, or its earlier value if that was
                            // larger.
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = (uint)(((int)(c.V0) < (int)(c.S1)) ? 1 : 0);
                            if (c.V0 != 0) {
                                mem.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)(c.S3) < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T3 = mem.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                mem.WriteU32(c.SP + 92, c.T2);
            }
            // S1 is descriptor+8 times the largest count; for example, 10 and 4 give 40.
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            // The product is formed in 64 bits and split into LO and HI; only LO is read
            // afterwards.
            long _mult_0 = (long)(int)(c.A0) * (int)(c.V0);
            c.LO = (uint)(_mult_0);
            c.HI = (uint)(_mult_0 >> 32);
            c.T2 = mem.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            // SP+136 is replaced only when it is below that product, and only then is SP+192
            // checked against the same product. The <<16 shifts make these signed 16-bit
            // comparisons.
            c.V0 = (uint)(((int)(c.V0) < (int)(c.S1)) ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                if (c.V0 == 0) {
                    mem.WriteU16(c.SP + 136, (ushort)c.S1);
                } else {
                    mem.WriteU16(c.SP + 136, (ushort)c.S1);
                    // When SP+192 is below the product, it is rounded up to a multiple of the step
                    // at descriptor+8 whose quotient is odd: (step + value - 1) / step is the
                    // ceiling, and |1 makes it odd. With step 10, 50 gives 5 and stays 50; 45
                    // gives 5 and becomes 50; 55 gives 6, made 7, so 70.
                    c.T2 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A zero divisor skips the division and leaves LO and HI as they were. The
                    // 0x80000000 divided by -1 case is written out because C# integer division
                    // throws on it; here it yields 0x80000000 with remainder 0.
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                            c.LO = (uint)(0x80000000);
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    long _mult_1 = (long)(int)(c.S1) * (int)(c.A0);
                    c.LO = (uint)(_mult_1);
                    c.HI = (uint)(_mult_1 >> 32);
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // Whenever the measuring pass ran, SP+200 starts as the S5+72 halfword plus 15.
            c.V0 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            mem.WriteU16(c.SP + 200, (ushort)c.V0);
        }
        // SP+192 is lowered to SP+136 when it is larger, so from here on it never exceeds it. A0
        // is the product of the SP+144 and S5+72 halfwords.
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 144);
        long _mult_2 = (long)(int)(c.T2) * (int)(c.A2);
        c.LO = (uint)(_mult_2);
        c.HI = (uint)(_mult_2 >> 32);
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = mem.ReadU16(c.SP + 136);
            mem.WriteU16(c.SP + 192, (ushort)c.T3);
        }
        // SP+200 is lowered to that product when the product is smaller, again comparing signed
        // 16-bit values.
        c.T2 = mem.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            mem.WriteU16(c.SP + 200, (ushort)c.A0);
        }
        // S6 is the ceiling of SP+200 divided by S5+72; for example, 100 and 16 give (100 - 1 +
        // 16) / 16 = 7. S6 later sizes a region and sets loop counts.
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = (uint)(0x80000000);
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // When bit 0 of S5+68 is set, the halfword at S5+90 is rewritten as the product in A1
        // times 4096, divided by a derived value. A nonzero S5+90 is itself the source of the
        // divisor after scaling by 15/64; for example, 64 gives 960 >> 6 = 15.
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)((short)mem.ReadU16(c.S5 + 90));
            if (c.A0 == 0) {
                c.V1 = c.A1 << 12;
            } else {
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = (uint)(0x80000000);
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.V1);
                goto L_800604BC;
            }
            // With S5+90 zero, the divisor comes from the SP+128 halfword as (v*75 >> 10) * 60.
            // For example, 100 gives 7500 >> 10 = 7, then 420; with a product of 84 the result is
            // 344064 / 420 = 819, stored as a halfword.
            c.T2 = mem.ReadU16(c.SP + 128);
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if (c.V0 != 0) {
                if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                    c.LO = (uint)(0x80000000);
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            mem.WriteU16(c.S5 + 90, (ushort)c.A1);
        }
        L_800604BC:
        c.T2 = mem.ReadU16(c.SP + 184);
        c.T3 = mem.ReadU16(c.SP + 176);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.S3 = c.V0 << 2;
        c.V1 = c.S3 + 196;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = mem.ReadU16(c.SP + 168);
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4);
        // Example: SP+184 = 2, SP+176 = 1, S6 = 3, SP+168 = 0 and count 0 give 196 + 48 + 56 + 24
        // + 4 + 64 = 392 bytes.
        if ((int)(c.A0) <= 0) {
            c.S1 = c.V1 + 64;
        } else {
            c.S1 = c.V1 + 64;
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        // func_800A403C receives the size in A0 with A1 = 0. Its V0 result is kept as the block
        // pointer at GP+1552 and is passed, with S5 and 196, to func_800234C4.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        // Region pointers are set in size order: +32 at the end of the 196-byte header, +44 after
        // 24 bytes per SP+184 record, +36 after the 56-byte units, +40 after S6+3 words, and +24
        // after SP+168+1 words. The tail beginning at +24 is split further once the entries are
        // known.
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << ((int)(c.A2) & 31);
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        mem.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int)(c.A2) & 31);
        c.V0 = c.V0 + 4;
        mem.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 24, c.V1);
        // The clamped sizes at SP+192 and SP+200 go to +84 and +86. func_8009EFC4 then gets
        // block+80 with A1 and A3 zero and A2 still 2, and its result goes to +28.
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        mem.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 1552);
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        // The halfword at +86 grows by 4 plus the S5+104 and S5+106 halfwords. It grows by a
        // further 40 when the word at block+8 equals the fixed address built from 0x800F0000.
        c.A0 = c.A0 + 4;
        mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800F0000u;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0) {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        } else {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)c.V0);
        }
        // +80 is set to 256 minus half of SP+192; for example, 200 gives 156.
        c.V0 = 256;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)c.V0);
        // +82 depends on the word at SP+216. When it is nonzero, +82 is 120 minus half of +86 (60
        // gives 90); when it is zero, +82 is 208 minus the full +86 value (60 gives 148).
        c.T3 = mem.ReadU32(c.SP + 216);
        if (c.T3 != 0) {
            c.V0 = 120;
        } else {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 208;
            goto L_800606B8;
        }
        c.V1 = mem.ReadU16(c.A0 + 86);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        L_800606B8:
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)c.V0);
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        // The second entry pass runs only with a positive count. descriptor+12 receives SP+192
        // divided by the step at descriptor+8.
        if ((int)(c.V0) > 0) {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                    c.LO = (uint)(0x80000000);
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)(c.V1) <= 0) {
                mem.WriteU32(c.T2 + 12, c.V0);
            } else {
                mem.WriteU32(c.T2 + 12, c.V0);
                // A3 starts at the count halfword of the first entry (SP+92 + 20, since SP+92 now
                // sits one entry before the start) and moves forward 12 bytes per entry, while S3
                // counts entries from 0.
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // A row's used width is count times step, truncated to 16 bits. Half the slack
                    // left in SP+192 becomes the row margin at SP+136, or 0 when the row is wider;
                    // for example, 100 with count 3 and step 10 gives (100 - 30) / 2 = 35.
                    c.V1 = (uint)((short)mem.ReadU16(c.A3));
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    long _mult_3 = (long)(int)(c.V1) * (int)(c.V0);
                    c.LO = (uint)(_mult_3);
                    c.HI = (uint)(_mult_3 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)(((int)(c.T1) < (int)(c.V1)) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.T1 - c.V1;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        // This is a logical shift; on this path the slack is not negative.
                        c.V0 = c.V0 >> 1;
                        goto L_8006073C;
                    }
                    c.V0 = 0;
                    L_8006073C:
                    mem.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)((short)mem.ReadU16(c.A3));
                    c.V1 = (uint)((short)mem.ReadU16(c.A3 + 2));
                    c.T3 = mem.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)(c.A1) < 0) {
                        mem.WriteU32(c.SP + 76, c.V0);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V0);
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // The entry's records are visited from last to first. Each gets its entry
                        // number in byte +11, and a position at +4 and +8 of margin + slot*step +
                        // (step - object byte)/2. For example, margin 35, slot 2, step 10 and byte
                        // 6 give 35 + 20 + 2 = 57.
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            long _mult_4 = (long)(int)(c.A1) * (int)(c.A0);
                            c.LO = (uint)(_mult_4);
                            c.HI = (uint)(_mult_4 >> 32);
                            c.V1 = mem.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.V1 + 11, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4, (ushort)c.S1);
                            if ((int)(c.A1) < 0) {
                                break;
                            }
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                    }
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)(((int)(c.S3) < (int)(c.V0)) ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // +48 and +52 point 64 and 80 bytes into the tail. 16 bytes of the descriptor are
            // passed with the +48 pointer to func_800234C4. Then count*12 bytes of entries from
            // SP+88 are passed with the +52 pointer, matching the 80 plus 12 per entry reserved in
            // the size.
            c.A3 = mem.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = mem.ReadU32(c.A3 + 24);
            c.A1 = mem.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            mem.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            mem.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88);
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.A0 = mem.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // +134 takes S6, and +136 takes the SP+168 halfword.
        c.V1 = mem.ReadU32(c.GP + 1552);
        mem.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 0x800F0000u;
        mem.WriteU16(c.V1 + 136, (ushort)c.T3);
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        // Unless SP+220 holds the fixed address built from 0x800F0000, three bytes read through it
        // become +128..+130. Each byte is inverted and doubled, capped at 255: 200 becomes 55,
        // then 110; 50 becomes 205, then 410, so 255.
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 130, (byte)c.V0);
        }
        // Several fields are fixed here: +124 = 128, +180 = 6, +96 comes from GP+2008, and +100
        // comes from the masked word at 0x80100000+6444.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = 128;
        mem.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x80100000u;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = mem.ReadU32(c.V0 + 6444);
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        // This loop makes S6+1 objects through func_800A6758, with A0 zero, stack arguments at
        // SP+16..SP+28, A2 the pointer at +28 and A3 the SP+152 halfword. Each result is stored in
        // the next word of the +36 region and has its halfword +22 cleared. func_800A78C0 is then
        // called on it with (0,1) and then (1,1). A negative S6 skips the loop.
        if ((int)(c.S3) < 0) {
            mem.WriteU32(c.A0 + 100, c.V0);
        } else {
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 0x800E0000u - 6928;
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.T3 = mem.ReadU16(c.SP + 152);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)((short)mem.ReadU16(c.V1 + 84));
                c.S3 = c.S3 - 1;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)((short)mem.ReadU16(c.S5 + 72));
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)(c.S3) < 0) {
                    break;
                }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // Two more optional objects follow, from the stack halfwords at SP+34 then SP+32, paired
        // with S5+106 then S5+104. A zero halfword is skipped; bit 15 selects which fixed address
        // goes in A1, and the low 15 bits go in A3. With the earlier loop this fills at most S6+3
        // words, the size reserved for the +36 region, and +120 counts the objects made.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)c.V0);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)((short)mem.ReadU16(c.S1));
            if (c.V0 == 0) {
                c.V0 = c.V0 & 32768;
            } else {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0) {
                    c.V0 = 0x800E0000u;
                } else {
                    c.V0 = 0x800E0000u;
                    c.A1 = c.V0 - 6916;
                    goto L_80060CB4;
                }
                c.V0 = 0x800E0000u;
                c.A1 = c.V0 - 6928;
                L_80060CB4:
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)((short)mem.ReadU16(c.V0 + 84));
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                // Stack argument SP+28 is S5+72 times the paired S5 halfword, truncated to signed
                // 16 bits; A2 comes from GP+1504.
                long _mult_5 = (long)(int)(c.V1) * (int)(c.V0);
                c.LO = (uint)(_mult_5);
                c.HI = (uint)(_mult_5 >> 32);
                c.A0 = 0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)(c.S3) < 0) {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // This pass walks the SP+184 records from SP+84. Only records with bit 0 of the halfword
        // at +2 set are handled, and each consumes two 28-byte items from the +44 region; the
        // first item's address goes to record+12.
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        if ((int)(c.S3) <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 228, c.V0);
            // FP, S7 and SP+228 (half of SP+192) stay fixed through the loop. S6 is zeroed here
            // and added into each position.
            c.FP = 1;
            c.S7 = 0xE1000000u;
            c.S7 = c.S7 | 512;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    // record+6 becomes S5+74 minus half of byte +3 of the record's object. Bits 1
                    // and 2 of the record flags then choose record+4. Bit 1 centres it on half of
                    // SP+192, and bit 2 places it at SP+192 minus the object byte. With neither
                    // bit set, record+4 is shifted by half of the object byte's remainder modulo
                    // 10.
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0) {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                    } else {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        goto L_80060F28;
                    }
                    c.V0 = c.A0 & 4;
                    if (c.V0 == 0) {
                        goto L_80060F14;
                    }
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.T3 = mem.ReadU16(c.SP + 192);
                    c.V0 = mem.ReadU8(c.V0 + 2);
                    c.V0 = c.T3 - c.V0;
                    L_80060F28:
                    c.V0 = c.S6 + c.V0;
                    mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                    goto L_80060F6C;
                    L_80060F14:
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU8(c.V0 + 2);
                    // Multiplying by 0xCCCCCCCD and taking HI >> 3 divides the byte by 10, so the
                    // following lines leave its remainder. For example, 37 gives 3, and 37 - 30 =
                    // 7, so +4 grows by 7 >> 1 = 3.
                    c.V0 = 0xCCCD0000u;
                    c.V0 = c.V0 | 52429;
                    long _mult_6 = (long)((ulong)(c.V1) * (ulong)(c.V0));
                    c.LO = (uint)(_mult_6);
                    c.HI = (uint)(_mult_6 >> 32);
                    c.T2 = c.HI;
                    c.A0 = c.T2 >> 3;
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 1;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 & 255;
                    c.V0 = mem.ReadU16(c.S1 + 4);
                    c.V1 = c.V1 >> 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.S6 + c.V1;
                    mem.WriteU16(c.S1 + 4, (ushort)c.V1);
                    L_80060F6C:
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    // For each of the two items, the bytes at +3, +11 and +15 and the word at +4
                    // are set before func_800A4CBC gets the item and item+8. Afterwards bit 1 of
                    // byte +15 is set, and halfword +16 copies record+4. func_80062178 then
                    // receives the record and its object pointer.
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        mem.WriteU8(c.S0 - 5, (byte)c.V0);
                        c.V0 = 100;
                        mem.WriteU8(c.S0 - 13, (byte)c.FP);
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = (uint)(((int)(c.V0) < 2) ? 1 : 0);
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)(c.S3) <= 0) {
                    break;
                }
                mem.WriteU32(c.SP + 76, c.V0);
            }
            mem.WriteU32(c.SP + 76, c.V0);
        }
        // The SP+184 records from SP+84 are passed with the +32 region pointer and a length of 24
        // bytes each to func_800234C4, matching the space reserved for them.
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A1 = mem.ReadU32(c.SP + 84);
        c.T3 = mem.ReadU16(c.SP + 184);
        c.A0 = mem.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        // func_80060DB8 gets block+80 and a stack buffer at SP+40, which is then passed with 4 to
        // func_80025BD8. Before that call, the block+128 word is stored at the fixed address built
        // from 0x800F0000, and A2 is set to that address minus 8.
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800F0000u;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        mem.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = mem.ReadU32(c.GP + 1552);
        // The result goes to +60, and +88 becomes its halfword +26 minus +82.
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S5 + 8);
        // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run.
        // func_800A42B4 then receives S5.
        if (c.V0 == 0) {
            mem.WriteU32(c.A0 + 56, 0);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // The saved registers and RA come back from the frame, and SP is popped by 272.
        c.RA = mem.ReadU32(c.SP + 268);
        c.FP = mem.ReadU32(c.SP + 264);
        c.S7 = mem.ReadU32(c.SP + 260);
        c.S6 = mem.ReadU32(c.SP + 256);
        c.S5 = mem.ReadU32(c.SP + 252);
        c.S4 = mem.ReadU32(c.SP + 248);
        c.S3 = mem.ReadU32(c.SP + 244);
        c.S2 = mem.ReadU32(c.SP + 240);
        c.S1 = mem.ReadU32(c.SP + 236);
        c.S0 = mem.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
    }
}
