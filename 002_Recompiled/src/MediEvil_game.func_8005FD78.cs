/*
 * Finishes a pass over a list of 24-byte records that is reached through frame slots. It then
 * allocates one block and fills it with a description of the result. It first closes or extends
 * the current record, marks flag bits, appends a terminator, and derives counts, maxima and a row
 * count from slots such as [SP+136], [SP+144], [SP+152] and [SP+192]. It sizes a block from those
 * counts and gets it from func_800A403C, keeping its address at [GP+1552]. It then lays out the
 * block's sub-areas, creates handles with func_800A6758, sets up two 28-byte elements for each
 * flagged record, and passes the tables to helper routines. All state lives in a 272-byte stack
 * frame that is already live on entry and in S3–S6/FP; a nonzero S4 diverts to func_8005F7B4
 * partway through, otherwise the frame is popped at the end.
 */
using System.Runtime;
using System.Runtime.Intrinsics;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;


namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005FD78(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory pS = (PSMemory)m;
        // func_80060D48 receives the address of slot [SP+72], a pointer that is read and moved
        // further down; its return value V0 is used as a halfword index.
        c.A0 = c.SP + 72;
        c.RA = 0x8005FD80;
            func_80060D48(c, m);
        // V0 is doubled and added to the table base 0x800E0000-0x5C8C (0x800DA374), so S1 is the
        // sign-extended 16-bit entry at index V0; e.g. V0=5 reads the halfword at 0x800DA37E.
        c.V0 = c.V0 << 1;
        c.T2 = 0x800E0000;
        c.T2 = c.T2 - 0x5C8C;
        c.V0 = c.V0 + c.T2;
        c.S1 = (uint)(short)pS.ReadU16(c.V0);
        // func_80060D04 gets the entry, the slot address SP+76, the value 3 and the low half of S6
        // sign-extended (shift left 16, arithmetic shift right 16); FP goes to [SP+16], the stack
        // slot for a fifth argument.
        c.S2 = 3;
        c.A0 = c.S1;
        c.A1 = c.SP + 76;
        c.A2 = c.S2;
        c.A3 = c.S6 << 16;
        c.A3 = (uint)((int)c.A3 >> 16);
        pS.WriteU32(c.SP + 16, c.FP);
        c.RA = 0x8005FE1C;
            func_80060D04(c, m);
        // The halfword counter [SP+176] rises by one on every entry; later each unit of it
        // reserves 56 bytes of the block.
        c.T2 = pS.ReadU16(c.SP + 176);
        c.T2 = c.T2 + 1;
        pS.WriteU16(c.SP + 176, (ushort)(c.T2));
        // When [SP+112] is not 1, a record is appended only if [SP+108] is 1; when it is 1, the
        // else branch closes the current run and folds its values into running maxima.
        c.T2 = pS.ReadU32(c.SP + 112);
        c.T3 = 1;
        if (c.T2 != c.T3) {
            c.T2 = 1;
            c.T3 = pS.ReadU32(c.SP + 108);
            if (c.T3 == c.T2) {
                // Appending: [SP+168] is incremented, [SP+104] and [SP+108] are cleared and
                // [SP+80] is set to 2; the record at [SP+76] gets FP as its first halfword, zeros
                // at +2..+6 and the pointer from [SP+72] at +8.
                c.T3 = pS.ReadU16(c.SP + 168);
                c.V0 = pS.ReadU32(c.SP + 76);
                c.V1 = pS.ReadU32(c.SP + 72);
                pS.WriteU32(c.SP + 104, 0);
                pS.WriteU32(c.SP + 108, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                pS.WriteU16(c.SP + 168, (ushort)(c.T3));
                pS.WriteU32(c.SP + 80, c.T2);
                pS.WriteU16(c.V0, (ushort)(c.FP));
                pS.WriteU16(c.V0 + 2, (ushort)(0));
                pS.WriteU16(c.V0 + 4, (ushort)(0));
                pS.WriteU16(c.V0 + 6, (ushort)(0));
                pS.WriteU32(c.V0 + 8, c.V1);
                // [SP+160] is sign-extended and scaled by 4 in one step (shift left 16, arithmetic
                // shift right 14), so the word at record+12 plus that offset is cleared; e.g.
                // [SP+160]=3 clears the word at record+24.
                c.T3 = pS.ReadU16(c.SP + 160);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // [SP+76] moves on one 24-byte record, and the new record's flag halfword at +2 is
                // zeroed so the backward flag scan below sees it as unset.
                c.V0 = c.V0 + 24;
                pS.WriteU32(c.V1 + 12, 0);
                pS.WriteU32(c.SP + 76, c.V0);
                pS.WriteU16(c.V0 + 2, (ushort)(0));
            }
        } else {
            // If [SP+116] is not 1, the pointer in [SP+72] steps back 2 bytes; otherwise the byte
            // 64 is stored where it points.
            c.T2 = 1;
            c.T2 = pS.ReadU32(c.SP + 116);
            if (c.T2 != c.T3) {
                c.V0 = 64;
                c.V0 = pS.ReadU32(c.SP + 72);
                c.V0 = c.V0 - 2;
                pS.WriteU32(c.SP + 72, c.V0);
            } else {
                c.V0 = 64;
                c.V1 = pS.ReadU32(c.SP + 72);
                pS.WriteU8(c.V1, (byte)(c.V0));
            }
            // A comparison of values shifted left by 16 compares their low halfwords as signed
            // 16-bit numbers. Here [SP+136] becomes the larger of itself and S6, and [SP+100]
            // receives [SP+72] on both paths.
            c.V1 = c.S6 << 16;
            c.T2 = pS.ReadU16(c.SP + 136);
            c.T3 = pS.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                pS.WriteU32(c.SP + 100, c.T3);
            } else {
                pS.WriteU32(c.SP + 100, c.T3);
                pS.WriteU16(c.SP + 136, (ushort)(c.S6));
            }
            // [SP+152] likewise takes the maximum with S3, and [SP+128] then adds the updated
            // [SP+152], so it sums those maxima over the closed runs.
            c.T3 = pS.ReadU16(c.SP + 152);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                pS.WriteU16(c.SP + 152, (ushort)(c.S3));
            }
            c.T2 = pS.ReadU16(c.SP + 128);
            c.T3 = pS.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            pS.WriteU16(c.SP + 128, (ushort)(c.T2));
            // FP counts closed runs and [SP+144] keeps the largest FP seen. S6 and S3 restart at
            // 0, [SP+160] is cleared, [SP+80] is set to 1 and [SP+112] to 0.
            c.T2 = pS.ReadU16(c.SP + 144);
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                pS.WriteU16(c.SP + 144, (ushort)(c.FP));
            }
            c.S3 = c.S6;
            c.T3 = 1;
            pS.WriteU16(c.SP + 160, (ushort)(0));
            pS.WriteU32(c.SP + 80, c.T3);
            pS.WriteU32(c.SP + 112, 0);
        }
        // When [SP+120] holds bits, records are scanned backward in 24-byte steps from the one
        // before [SP+76], never going below [SP+84]. The first record whose flag halfword has bit
        // 0 clear gets the bits ORed in, and the scan stops. If no record qualifies, nothing
        // changes; [SP+120] is cleared either way.
        c.T2 = pS.ReadU32(c.SP + 120);
        if (c.T2 != 0) {
            c.V1 = pS.ReadU32(c.SP + 76);
            c.T3 = pS.ReadU32(c.SP + 84);
            c.V1 = c.V1 - 24;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0) {
                do {
                    Poll(c, m);
                    c.A0 = pS.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0) {
                        Poll(c, m);
                        c.T2 = pS.ReadU32(c.SP + 120);
                        c.V0 = c.A0 | c.T2;
                        pS.WriteU16(c.V1 + 2, (ushort)(c.V0));
                        break;
                    }
                    c.T2 = pS.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0);
            }
            pS.WriteU32(c.SP + 120, 0);
        }
        // Nonzero S4 transfers to func_8005F7B4 and returns at once, skipping the block
        // construction and the frame restore below.
        if (c.S4 != 0) {
            func_8005F7B4(c, m);
            return;
        }
        // The byte distance from [SP+84] is multiplied by 0x55555555, built as 5*17*257*65537.
        // Modulo 2^32 that factor is -1/3, so negating, shifting right by 3 and adding 1 gives
        // distance/24 + 1. E.g. distance 48: the product is -16, negated 16, >>3 gives 2, +1 gives
        // 3 records counting the terminator written next.
        c.A0 = pS.ReadU32(c.SP + 76);
        c.T3 = pS.ReadU32(c.SP + 84);
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 + 1;
        pS.WriteU16(c.SP + 184, (ushort)(c.V0));
        // The record at [SP+76] becomes the terminator, with 0xFFFF as its first halfword and a
        // zero flag halfword.
        c.V0 = uint.MaxValue;
        pS.WriteU16(c.A0, (ushort)(c.V0));
        pS.WriteU16(c.A0 + 2, (ushort)(0));
        // [SP+152] is raised to [SP+208] when smaller, and only then [SP+136] becomes 13 times
        // [SP+208] (3x, shifted for 12x, plus 1x); e.g. 8 gives 104.
        c.T2 = pS.ReadU16(c.SP + 152);
        c.T3 = pS.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = (uint)((int)c.V1 >> 16);
        } else {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            pS.WriteU16(c.SP + 152, (ushort)(c.T2));
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            pS.WriteU16(c.SP + 136, (ushort)(c.V0));
        }
        // [SP+96] points to a structure whose word +4 is an entry count and word +8 a running
        // maximum width. The block below runs only when that count is positive; otherwise A1 stays
        // 0.
        c.T3 = pS.ReadU32(c.SP + 96);
        c.V0 = pS.ReadU32(c.T3 + 4);
        long product;
        if ((int)c.V0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            // Entries are 12 bytes, with signed halfword +8 a record count and +10 the index of
            // the entry's first record. The walk starts at the entry before [SP+92] and moves down
            // until it has handled the entry at [SP+88]; if [SP+92] already equals [SP+88],
            // nothing is scanned.
            c.V0 = pS.ReadU32(c.SP + 92);
            c.T3 = pS.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                pS.WriteU32(c.SP + 92, c.T2);
            } else {
                pS.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                while (true) {
                    Poll(c, m);
                    // A1 keeps the largest record count among the entries.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)pS.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = pS.ReadU16(c.A0 + 8);
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    // For each entry, [SP+76] is set to its first record ([SP+84] + index*24), and
                    // its records are visited last to first. The byte at +2 of the object each
                    // record points to at +16 raises word +8 of the [SP+96] structure when larger.
                    // A count below 1 skips this loop.
                    c.V0 = (uint)(short)pS.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)pS.ReadU16(c.A0 + 10);
                    c.T2 = pS.ReadU32(c.SP + 84);
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0) {
                        pS.WriteU32(c.SP + 76, c.V1);
                    } else {
                        pS.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true) {
                            Poll(c, m);
                            c.V0 = pS.ReadU32(c.V1 + 16);
                            c.T3 = pS.ReadU32(c.SP + 96);
                            c.S1 = pS.ReadU8(c.V0 + 2);
                            c.V0 = pS.ReadU32(c.T3 + 8);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0) {
                                pS.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    // The exit test compares the entry just handled with [SP+88], so that entry is
                    // included. [SP+92] ends 12 bytes below [SP+88], and the later per-entry loop
                    // relies on this to start at the first entry.
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = pS.ReadU32(c.SP + 92);
                    c.T3 = pS.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    pS.WriteU32(c.SP + 92, c.T2);
                }
                pS.WriteU32(c.SP + 92, c.T2);
            }
            c.T2 = pS.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = pS.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            // S1 is the largest count times the maximum width. If it exceeds [SP+136], [SP+136]
            // takes it. If it also exceeds [SP+192], [SP+192] is rounded up to an odd multiple of
            // the width: (width + [SP+192] - 1) / width with bit 0 set, times width. E.g. width 6
            // and 20: 25/6=4, 4|1=5, giving 30.
            product = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T2 = pS.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = pS.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    pS.WriteU16(c.SP + 136, (ushort)(c.S1));
                } else {
                    pS.WriteU16(c.SP + 136, (ushort)(c.S1));
                    c.T2 = pS.ReadU32(c.SP + 96);
                    c.V0 = pS.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // In every division here a zero divisor skips the divide and LO keeps what it
                    // held before. The 0x80000000 by -1 case is given quotient 0x80000000 and
                    // remainder 0, because C# would throw on it.
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000 && c.A0 == uint.MaxValue) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    product = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T2 = c.LO;
                    pS.WriteU16(c.SP + 192, (ushort)(c.T2));
                }
            }
            // [SP+200] becomes [S5+72] plus 15 whenever the [SP+96] count is positive.
            c.V0 = pS.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            pS.WriteU16(c.SP + 200, (ushort)(c.V0));
        }
        // A0 gets [SP+144] times [S5+72]; only its low halfword is used below.
        c.T2 = pS.ReadU16(c.SP + 136);
        c.A2 = pS.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = pS.ReadU16(c.SP + 144);
        product = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T3 = pS.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        // [SP+192] is lowered to [SP+136] when larger.
        if (c.V0 != 0) {
            c.T3 = pS.ReadU16(c.SP + 136);
            pS.WriteU16(c.SP + 192, (ushort)(c.T3));
        }
        // [SP+200] drops to that product's low halfword when larger, and A1 keeps the product
        // sign-extended for the scaling of [S5+90].
        c.T2 = pS.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            pS.WriteU16(c.SP + 200, (ushort)(c.A0));
        }
        // S6 is the ceiling of [SP+200] / [S5+72], computed as (a + b - 1) / b; e.g. 50 and 16
        // give 65/16 = 4. A zero [S5+72] skips the divide.
        c.T3 = pS.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // [S5+90] is recomputed only when bit 0 of [S5+68] is set. When [S5+90] is zero, the
        // divisor is 60 * ((75 * [SP+128]) >> 10), built from shifts and subtractions, and the
        // dividend is A1 << 12. E.g. [SP+128]=1024 gives 75 and then a divisor of 4500.
        c.V1 = pS.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)(short)pS.ReadU16(c.S5 + 90);
            if (c.A0 == 0) {
                c.V1 = c.A1 << 12;
                c.T2 = pS.ReadU16(c.SP + 128);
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
                    if (c.A1 == 0x80000000 && c.V0 == uint.MaxValue) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                pS.WriteU16(c.S5 + 90, (ushort)(c.A1));
            } else {
                // When [S5+90] is nonzero, the divisor is (15 * [S5+90]) >> 6 instead (64 gives
                // 15), with the same dividend; the low halfword of the quotient replaces [S5+90].
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000 && c.V0 == uint.MaxValue) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                pS.WriteU16(c.S5 + 90, (ushort)(c.V1));
            }
        }
        // The sub-area sizes are: S4 = [SP+184]*24 for the records plus terminator, S3 =
        // [SP+176]*56 (14x, then 4x), S2*4+12 for S6 handle words plus two spare, and
        // [SP+168]*4+4. A 196-byte header comes first.
        c.T2 = pS.ReadU16(c.SP + 184);
        c.T3 = pS.ReadU16(c.SP + 176);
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
        c.T2 = pS.ReadU16(c.SP + 168);
        c.T3 = pS.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        // The tail is 64 bytes when the [SP+96] count is not positive, else 80 plus 12 per entry.
        // E.g. 3 records, [SP+176]=2, S6=4, [SP+168]=1 and count 2 give 196+72+112+28+8+104 = 520
        // bytes requested from func_800A403C.
        c.A0 = pS.ReadU32(c.T3 + 4);
        if ((int)c.A0 <= 0) {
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
            func_800A403C(c, m);
        // The new block's address is kept at [GP+1552] and reloaded from there by every later
        // step. func_800234C4 gets it with S5 and 196, the header length.
        c.A0 = c.V0;
        c.A1 = c.S5;
        pS.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 196;
        c.RA = 0x800605C4;
            func_800234C4(c, m);
        // The sub-area pointers are stored in the order the areas are laid out: +32 records, +44
        // the 56-byte units, +36 handle words, +40 the [SP+168] words and +24 the tail. Each area
        // starts where the previous one ends, so the layout uses exactly the size allocated.
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << (int)(c.A2 & 31);
        c.T0 = pS.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        pS.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        pS.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        pS.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << (int)(c.A2 & 31);
        c.V0 = c.V0 + 4;
        pS.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        pS.WriteU32(c.T0 + 24, c.V1);
        // Header +84 and +86 get [SP+192] and [SP+200]. func_8009EFC4 then receives header+80 with
        // A1=0, A2=2 and A3=0, and its result is stored at +28.
        c.T2 = pS.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        pS.WriteU16(c.T0 + 84, (ushort)(c.T2));
        c.T3 = pS.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        pS.WriteU16(c.T0 + 86, (ushort)(c.T3));
        c.RA = 0x80060624;
            func_8009EFC4(c, m);
        c.A1 = pS.ReadU32(c.GP + 1552);
        c.A0 = pS.ReadU16(c.A1 + 86);
        pS.WriteU32(c.A1 + 28, c.V0);
        // +86 then grows by 4 plus [S5+104] and [S5+106], and by 40 more when the pointer at
        // header+8 equals 0x800E0000-0x5BE4.
        c.A0 = c.A0 + 4;
        pS.WriteU16(c.A1 + 86, (ushort)(c.A0));
        c.V0 = pS.ReadU16(c.S5 + 104);
        c.V1 = pS.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = pS.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 0x5BE4;
        if (c.V1 != c.V0) {
            pS.WriteU16(c.A1 + 86, (ushort)(c.A0));
        } else {
            pS.WriteU16(c.A1 + 86, (ushort)(c.A0));
            c.V0 = c.A0 + 40;
            pS.WriteU16(c.A1 + 86, (ushort)(c.V0));
        }
        // +80 is set to 256 minus half of [SP+192]; e.g. 100 gives 206. +82 is 120 minus half of
        // +86 when [SP+216] is nonzero, and otherwise 208 minus the whole of +86.
        c.V0 = 256;
        c.T2 = pS.ReadU16(c.SP + 192);
        c.A0 = pS.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        pS.WriteU16(c.A0 + 80, (ushort)(c.V0));
        c.T3 = pS.ReadU32(c.SP + 216);
        if (c.T3 != 0) {
            c.V0 = 120;
            c.V1 = pS.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V0 = 120;
            c.V1 = pS.ReadU16(c.A0 + 86);
            c.V0 = 208;
        }
        c.V0 = c.V0 - c.V1;
        pS.WriteU16(c.A0 + 82, (ushort)(c.V0));
        // [SP+96]+12 gets [SP+192] divided by the maximum width.
        c.T2 = pS.ReadU32(c.SP + 96);
        c.V0 = pS.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0) {
            c.T3 = pS.ReadU16(c.SP + 192);
            c.V0 = pS.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000 && c.V0 == uint.MaxValue) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = pS.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                pS.WriteU32(c.T2 + 12, c.V0);
            } else {
                pS.WriteU32(c.T2 + 12, c.V0);
                // A3 walks the +8 fields of the entries upward from the entry at [SP+88], and S3
                // is the entry number. The offset ([SP+192] - count*width) / 2 goes to [SP+136],
                // or 0 when count*width is larger.
                c.T2 = pS.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = pS.ReadU32(c.SP + 96);
                while (true) {
                    Poll(c, m);
                    c.V1 = (uint)(short)pS.ReadU16(c.A3);
                    c.V0 = pS.ReadU32(c.T3 + 8);
                    product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    pS.WriteU16(c.SP + 136, (ushort)(c.V0));
                    c.V0 = (uint)(short)pS.ReadU16(c.A3);
                    c.V1 = (uint)(short)pS.ReadU16(c.A3 + 2);
                    c.T3 = pS.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        pS.WriteU32(c.SP + 76, c.V0);
                    } else {
                        // Each record k of the entry, handled last to first, gets byte +11 = the
                        // entry number and halfwords +4 and +8 = k*width + (width - its object's
                        // byte +2)/2 + offset. E.g. width 16, byte 10, k 2 and offset 5 give
                        // 32+3+5 = 40.
                        pS.WriteU32(c.SP + 76, c.V0);
                        c.T2 = pS.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        while (true) {
                            Poll(c, m);
                            c.T3 = pS.ReadU32(c.SP + 96);
                            c.A0 = pS.ReadU32(c.T3 + 8);
                            product = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.V1 = pS.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = pS.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = pS.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            pS.WriteU8(c.V1 + 11, (byte)(c.S3));
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            pS.WriteU16(c.V1 + 4, (ushort)(c.S1));
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            pS.WriteU16(c.V1 + 8, (ushort)(c.S1));
                        }
                        pS.WriteU16(c.V1 + 8, (ushort)(c.S1));
                    }
                    c.T3 = pS.ReadU32(c.SP + 96);
                    c.V0 = pS.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // The tail is split at +64 and +80 past [header+24], and those addresses are recorded
            // at +48 and +52. func_800234C4 is called with +48, [SP+96] and 16, then with +52, the
            // entry array at [SP+88] and count*12, the sizes reserved for them.
            c.A3 = pS.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = pS.ReadU32(c.A3 + 24);
            c.A1 = pS.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            pS.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            pS.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
                func_800234C4(c, m);
            c.A1 = pS.ReadU32(c.SP + 88);
            c.T2 = pS.ReadU32(c.SP + 96);
            c.V0 = pS.ReadU32(c.GP + 1552);
            c.V1 = pS.ReadU32(c.T2 + 4);
            c.A0 = pS.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
                func_800234C4(c, m);
        }
        // +134 gets the row count S6 and +136 gets [SP+168].
        c.V1 = pS.ReadU32(c.GP + 1552);
        pS.WriteU16(c.V1 + 134, (ushort)(c.S6));
        c.T3 = pS.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000;
        pS.WriteU16(c.V1 + 136, (ushort)(c.T3));
        // Unless [SP+220] is the address 0x800E0000+0x5228, each of its three bytes is inverted,
        // doubled and stored at +128..+130, with the result capped at 255. E.g. 200 gives 55 and
        // then 110, while 10 gives 245, which doubles past 255 and stores 255.
        c.T2 = pS.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 0x5228;
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = pS.ReadU8(c.T2);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            pS.WriteU8(c.A0 + 128, (byte)(c.V0));
            c.T3 = pS.ReadU32(c.SP + 220);
            c.V0 = pS.ReadU8(c.T3 + 1);
            c.A0 = pS.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            pS.WriteU8(c.A0 + 129, (byte)(c.V0));
            c.T2 = pS.ReadU32(c.SP + 220);
            c.V0 = pS.ReadU8(c.T2 + 2);
            c.A0 = pS.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            pS.WriteU8(c.A0 + 130, (byte)(c.V0));
        }
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        // Fixed header values are set: +124=128, +180=6, +96 from [GP+2008], and +100 = the word
        // at 0x800F192C masked with 786432 (bits 18 and 19).
        c.A0 = pS.ReadU32(c.GP + 1552);
        c.V1 = pS.ReadU32(c.GP + 2008);
        c.V0 = 128;
        pS.WriteU16(c.A0 + 124, (ushort)(c.V0));
        c.V0 = 6;
        pS.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        pS.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = pS.ReadU32(c.V0 + 0x192C);
        c.S0 = pS.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        // S3 counts S6 down to 0, so S6+1 handles are made; a negative S6 makes none. Each comes
        // from func_800A6758, using stack arguments at SP+16..28, and goes into the next word from
        // [header+36]. Its halfword +22 is then cleared, and func_800A78C0 is called on it with
        // (0,1) and then (1,1).
        if ((int)c.S3 < 0) {
            pS.WriteU32(c.A0 + 100, c.V0);
        } else {
            pS.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            while (true) {
                Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = pS.ReadU32(c.GP + 1552);
                c.T3 = pS.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 0x1B10;
                pS.WriteU32(c.SP + 16, 0);
                pS.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)pS.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                pS.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)pS.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                pS.WriteU32(c.SP + 28, c.V0);
                c.A2 = pS.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                    func_800A6758(c, m);
                c.A1 = 0;
                pS.WriteU32(c.S0, c.V0);
                pS.WriteU16(c.V0 + 22, (ushort)(0));
                c.A0 = pS.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                    func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = pS.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                    func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // [header+120] starts at S6+1. The halfwords at SP+34 and SP+32 are paired with [S5+106]
        // and [S5+104]. Each nonzero one adds a handle in the next word and increments +120; bit
        // 15 picks 0x800D0000-0x1B04 over -0x1B10, and the low 15 bits go in A3. This uses at most
        // the two spare words reserved.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = pS.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        pS.WriteU16(c.V1 + 120, (ushort)(c.V0));
        while (true) {
            Poll(c, m);
            c.V0 = (uint)(short)pS.ReadU16(c.S1);
            if (c.V0 == 0) {
                c.V0 = c.V0 & 32768;
            } else {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0) {
                    c.V0 = 0x800D0000;
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 0x1B10;
                } else {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 0x1B04;
                }
                c.A3 = pS.ReadU16(c.S1);
                c.V0 = pS.ReadU32(c.GP + 1552);
                pS.WriteU32(c.SP + 16, 0);
                pS.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)pS.ReadU16(c.V0 + 84);
                pS.WriteU32(c.SP + 24, c.V0);
                c.V1 = pS.ReadU16(c.S5 + 72);
                c.V0 = pS.ReadU16(c.S2 + 104);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = 0;
                c.A2 = pS.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                pS.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                    func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                pS.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                    func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = pS.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                    func_800A78C0(c, m);
                c.V1 = pS.ReadU32(c.GP + 1552);
                c.V0 = pS.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                pS.WriteU16(c.V1 + 120, (ushort)(c.V0));
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // S3 counts [SP+184] records from [SP+84]. Only records with flag bit 0 set are handled,
        // and each takes the next 56 bytes from [header+44], with that address stored at
        // record+12. [SP+228] holds half of [SP+192].
        c.T3 = pS.ReadU16(c.SP + 184);
        c.V1 = pS.ReadU32(c.GP + 1552);
        c.T2 = pS.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        pS.WriteU32(c.SP + 76, c.T2);
        c.S4 = pS.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = pS.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            pS.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 512;
            while (true) {
                Poll(c, m);
                c.S1 = pS.ReadU32(c.SP + 76);
                c.V0 = pS.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = pS.ReadU32(c.S1 + 16);
                    // Halfword +6 becomes [S5+74] minus half of byte +3 of the record's +16
                    // object.
                    c.V1 = pS.ReadU16(c.S5 + 74);
                    c.A0 = pS.ReadU16(c.S1 + 2);
                    c.V0 = pS.ReadU8(c.V0 + 3);
                    pS.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    // Halfword +4 depends on the flags: with bit 1 set it becomes [SP+228] -
                    // width/2; with bit 2 set, [SP+192] - width; with neither, (width mod 10)/2 is
                    // added to it. width/10 comes from the high word of width*0xCCCCCCCD shifted
                    // right 3; e.g. 23 gives 2, remainder 3, so 1 is added. S6 is 0 here.
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0) {
                        pS.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0) {
                            c.V0 = pS.ReadU32(c.S1 + 16);
                            c.V1 = pS.ReadU8(c.V0 + 2);
                            c.V0 = 0xCCCC0000;
                            c.V0 = c.V0 | 52429;
                            ulong unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)unsignedProduct;
                            c.HI = (uint)(unsignedProduct >> 32);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255;
                            c.V0 = pS.ReadU16(c.S1 + 4);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            pS.WriteU16(c.S1 + 4, (ushort)(c.V1));
                        } else {
                            c.V0 = pS.ReadU32(c.S1 + 16);
                            c.T3 = pS.ReadU16(c.SP + 192);
                            c.V0 = pS.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            pS.WriteU16(c.S1 + 4, (ushort)(c.V0));
                        }
                    } else {
                        pS.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        c.V0 = pS.ReadU32(c.S1 + 16);
                        c.V0 = pS.ReadU8(c.V0 + 2);
                        c.T2 = pS.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        pS.WriteU16(c.S1 + 4, (ushort)(c.V0));
                    }
                    // Two 28-byte elements are set per record. Each gets byte +3 = 1, word +4 =
                    // 0xE1000200, byte +11 = 4, byte +15 = 100 before func_800A4CBC(element,
                    // element+8) and ORed with 2 after, and halfword +16 = the record's +4.
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    while (true) {
                        Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        pS.WriteU8(c.S0 - 5, (byte)(c.V0));
                        c.V0 = 100;
                        pS.WriteU8(c.S0 - 13, (byte)(c.FP));
                        pS.WriteU32(c.S0 - 12, c.S7);
                        pS.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.RA = 0x80060BC8;
                            func_800A4CBC(c, m);
                        c.V0 = pS.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        pS.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = pS.ReadU16(c.S1 + 4);
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        pS.WriteU16(c.S0, (ushort)(c.V1));
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    // func_80062178 then receives the record and its +16 object.
                    c.A1 = pS.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                        func_80062178(c, m);
                }
                c.V0 = pS.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                }
                pS.WriteU32(c.SP + 76, c.V0);
            }
            pS.WriteU32(c.SP + 76, c.V0);
        }
        // The records, terminator included, are passed with [header+32] and [SP+184]*24 bytes to
        // func_800234C4, and func_80062040 runs after.
        c.V0 = pS.ReadU32(c.GP + 1552);
        c.A1 = pS.ReadU32(c.SP + 84);
        c.T3 = pS.ReadU16(c.SP + 184);
        c.A0 = pS.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
            func_800234C4(c, m);
        c.RA = 0x80060C4C;
            func_80062040(c, m);
        // func_80060DB8 is given header+80 and the frame buffer SP+40. The word at header+128
        // (bytes +128..+131) is stored at 0x800E0000-0x5BC0 before func_80025BD8 gets SP+40, 4 and
        // that address minus 8.
        c.S0 = c.SP + 40;
        c.A0 = pS.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
            func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = pS.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 0x5BC0;
        c.V0 = pS.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        pS.WriteU32(c.V1 - 0x5BC0, c.V0);
        c.RA = 0x80060C84;
            func_80025BD8(c, m);
        c.A0 = pS.ReadU32(c.GP + 1552);
        // The func_80025BD8 result is kept at +60, and +88 becomes its halfword +26 minus +82.
        pS.WriteU32(c.A0 + 60, c.V0);
        c.V0 = pS.ReadU16(c.V0 + 26);
        c.V1 = pS.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        pS.WriteU16(c.A0 + 88, (ushort)(c.V0));
        // When [S5+8] is zero, +56 is cleared; otherwise func_80062798 and func_80062A98 run.
        // func_800A42B4 is always called last, with S5.
        c.V0 = pS.ReadU32(c.S5 + 8);
        if (c.V0 == 0) {
            pS.WriteU32(c.A0 + 56, 0);
        } else {
            c.RA = 0x80060CC4;
                func_80062798(c, m);
            c.RA = 0x80060CCC;
                func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
            func_800A42B4(c, m);
        // The saved registers are reloaded from SP+232..268 and the 272-byte frame is popped, so
        // control returns to the frame's caller.
        c.RA = pS.ReadU32(c.SP + 268);
        c.FP = pS.ReadU32(c.SP + 264);
        c.S7 = pS.ReadU32(c.SP + 260);
        c.S6 = pS.ReadU32(c.SP + 256);
        c.S5 = pS.ReadU32(c.SP + 252);
        c.S4 = pS.ReadU32(c.SP + 248);
        c.S3 = pS.ReadU32(c.SP + 244);
        c.S2 = pS.ReadU32(c.SP + 240);
        c.S1 = pS.ReadU32(c.SP + 236);
        c.S0 = pS.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
        return;
    }
}
