/*
 * Sizes and fills a memory block from a run of 12-byte entries and the 24-byte elements they
 * index. It runs in a 0x110-byte stack frame that is already in place on entry, so every SP slot
 * it reads must be set before it runs, and at the end it reloads RA, FP and S0–S7 from that frame.
 * It makes two passes over the entries. The first records the widest element and the largest
 * count; the second writes per-element offsets. From these and values on S5 it works out a byte
 * count and passes it to func_800A403C. The result, kept at GP+0x610, is split into areas and
 * filled through a fixed series of calls.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80060280(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m; /* Forced cast from IMemory to PSMemory */
        // When V0 < V1 as signed ints, [SP+0x98] takes the low half of T3 and [SP+0x88] takes 13
        // times the upper half of V1. For example, V1 = 0x00050000 gives 5*13 = 65. Otherwise both
        // slots keep their values.
        c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = (uint)(((int)(c.V1) >> 16));
        } else {
            c.A0 = (uint)(((int)(c.V1) >> 16));
            c.T2 = c.T3;
            a.WriteU16((c.SP + 152) + 0, (ushort)(c.T2));
            // The shifts and adds form 13*A0: (2A0 + A0) << 2 is 12A0, plus A0.
            c.V0 = (uint)((c.A0) << 1);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)((c.V0) << 2);
            c.V0 = (uint)(c.V0 + c.A0);
            a.WriteU16((c.SP + 136) + 0, (ushort)(c.V0));
        }
        // SP+0x60 points to a record: word +4 is an entry count, word +8 a maximum width that is
        // only ever raised, and word +12 a quotient written later. The measuring pass runs only
        // when the count is positive.
        c.T3 = (uint)(a.ReadU32(c.SP + 0x60));
        c.V0 = (uint)(a.ReadU32((c.T3 + 4) + 0));
        if ((int)(c.V0) <= 0) {
            c.A1 = (uint)0;
        } else {
            c.A1 = (uint)0;
            // The loop walks 12-byte entries from [SP+0x5C]-12 down to [SP+0x58] inclusive. It
            // stops only on exact equality, so [SP+0x58] must be reachable from [SP+0x5C] in
            // 12-byte steps. If the two are equal, no entry is visited. At the start of each pass
            // [SP+0x5C] equals the entry being visited, and on exit it holds [SP+0x58]-12, which
            // the second pass relies on.
            c.V0 = (uint)(a.ReadU32(c.SP + 0x5C));
            c.T3 = (uint)(a.ReadU32(c.SP + 0x58));
            c.T2 = c.V0;
            c.T2 = (uint)(c.T2 - 12);
            if (c.V0 == c.T3) {
                a.WriteU32(c.SP + 0x5C, (uint)(c.T2));
            } else {
                a.WriteU32(c.SP + 0x5C, (uint)(c.T2));
                c.A0 = (uint)(c.T2);
                while (true) {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest entry halfword +8 (its element count) seen so far,
                    // compared as signed 16-bit values. It starts at zero, so negative counts
                    // never win.
                    c.V0 = (uint)((c.A1) << 16);
                    c.V1 = (uint)((int)((short)a.ReadU16((c.A0 + 8) + 0)));
                    c.V0 = (uint)(((int)(c.V0) >> 16));
                    c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                    c.V1 = (uint)(a.ReadU16((c.A0 + 8) + 0));
                    if (c.V0 != 0) {
                        c.A1 = (uint)(c.V1);
                    }
                    // Halfword +10 is the index of the entry's first element in the 24-byte array
                    // at [SP+0x54]. 3k << 3 is 24k, so index 2 maps to [SP+0x54]+48. That address
                    // is kept in [SP+0x4C].
                    c.V0 = (uint)((int)((short)a.ReadU16((c.A0 + 8) + 0)));
                    c.V1 = (uint)((int)((short)a.ReadU16((c.A0 + 10) + 0)));
                    c.T2 = (uint)(a.ReadU32(c.SP + 0x54));
                    c.S3 = (uint)(c.V0 - 1);
                    c.V0 = (uint)((c.V1) << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)((c.V0) << 3);
                    c.V1 = (uint)(c.T2 + c.V0);
                    if ((int)(c.S3) < 0) {
                        a.WriteU32(c.SP + 0x4C, (uint)(c.V1));
                    } else {
                        a.WriteU32(c.SP + 0x4C, (uint)(c.V1));
                        // With count n, the walk starts at the last element (base + 24(n-1)) and
                        // steps back 24 bytes per pass. A count of zero or less skips it.
                        c.V0 = (uint)((c.S3) << 1);
                        c.V0 = (uint)(c.V0 + c.S3);
                        c.V0 = (uint)((c.V0) << 3);
                        c.V1 = (uint)(c.V0 + c.V1);
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Each element's word +16 points to data whose byte +2 is compared
                            // with record word +8. The record keeps the larger value, so it ends
                            // at the widest byte +2 seen, but never below its value on entry.
                            c.V0 = (uint)(a.ReadU32(c.V1 + 16));
                            c.T3 = (uint)(a.ReadU32(c.SP + 0x60));
                            c.S1 = (uint)(a.ReadU8((c.V0 + 2) + 0));
                            c.V0 = (uint)(a.ReadU32((c.T3 + 8) + 0));
                            c.V0 = (uint)((int)(c.V0) < (int)(c.S1) ? 1 : 0);
                            if (c.V0 != 0) {
                                a.WriteU32((c.T3 + 8) + 0, (uint)(c.S1));
                            }
                            c.S3 = (uint)(c.S3 - 1);
                            if ((int)(c.S3) < 0) {
                                break;
                            }
                            c.V1 = (uint)(c.V1 - 24);
                        }
                        c.V1 = (uint)(c.V1 - 24);
                    }
                    c.V0 = (uint)(c.A0);
                    c.A0 = (uint)(c.A0 - 12);
                    c.T2 = (uint)(a.ReadU32(c.SP + 0x5C));
                    c.T3 = (uint)(a.ReadU32(c.SP + 0x58));
                    c.T2 = (uint)(c.T2 - 12);
                    if (c.V0 == c.T3) {
                        break;
                    }
                    a.WriteU32(c.SP + 0x5C, (uint)(c.T2));
                }
                a.WriteU32(c.SP + 0x5C, (uint)(c.T2));
            }
            c.T2 = (uint)(a.ReadU32(c.SP + 0x60));
            // S1 becomes the record width times the largest element count (low 32 bits). If that
            // exceeds the signed halfword [SP+0x88], it replaces it.
            c.V0 = (uint)((c.A1) << 16);
            c.A0 = (uint)(a.ReadU32((c.T2 + 8) + 0));
            c.V0 = (uint)(((int)(c.V0) >> 16));
            long b = (long)(((int)c.A0)) * (long)(((int)c.V0));
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.T2 = (uint)(a.ReadU16(c.SP + 0x88));
            c.V0 = (uint)((c.T2) << 16);
            c.V0 = (uint)(((int)(c.V0) >> 16));
            c.S1 = (uint)(c.LO);
            c.V0 = (uint)((int)(c.V0) < (int)(c.S1) ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = (uint)((c.S1) << 16);
            } else {
                c.V1 = (uint)((c.S1) << 16);
                // If [SP+0xC0] is also below the product, it is rounded up to an odd multiple of
                // the width w. (w + old - 1)/w gives ceil(old/w), |1 forces it odd, and the result
                // is multiplied by w. For example, with w = 8, old 20 gives 3*8 = 24, and old 30
                // gives 4|1 = 5, so 40.
                c.T3 = (uint)(a.ReadU16(c.SP + 192));
                c.V0 = (uint)((c.T3) << 16);
                c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                if (c.V0 == 0) {
                    a.WriteU16(c.SP + 0x88, (ushort)(c.S1));
                } else {
                    a.WriteU16(c.SP + 0x88, (ushort)(c.S1));
                    c.T2 = (uint)(a.ReadU32(c.SP + 0x60));
                    c.V0 = (uint)(a.ReadU16(c.T2 + 8));
                    c.V1 = (uint)(c.T3 - 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)((c.V0) << 16);
                    c.V0 = (uint)(((int)(c.V0) >> 16));
                    // Every division here and below follows one pattern. A zero divisor leaves LO
                    // holding its previous value instead of throwing. INT_MIN / -1 yields INT_MIN
                    // with remainder 0 instead of the OverflowException plain C# division would
                    // raise.
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = (uint)0;
                        } else {
                            c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                            c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                        }
                    }
                    c.V0 = (uint)(c.LO);
                    c.S1 = (uint)(c.V0 | 1);
                    long e = (long)(((int)c.S1)) * (long)(((int)c.A0));
                    c.LO = (uint)e;
                    c.HI = (uint)(e >> 32);
                    c.T2 = (uint)(c.LO);
                    a.WriteU16(c.SP + 0xC0, (ushort)(c.T2));
                }
            }
            // [SP+0xC8] is set to S5 halfword +72 plus 15, again only when the record count is
            // positive.
            c.V0 = (uint)(a.ReadU16(c.S5 + 72));
            c.V0 = (uint)(c.V0 + 15);
            a.WriteU16(c.SP + 0xC8, (ushort)(c.V0));
        }
        // From here on the code runs on every call. [SP+0xC0] is clamped down to [SP+0x88], and
        // [SP+0xC8] down to h[SP+0x90] * h[S5+72], all compared as signed 16-bit values.
        c.T2 = (uint)(a.ReadU16(c.SP + 0x88));
        c.A2 = (uint)(a.ReadU16(c.S5 + 72));
        c.V0 = (uint)((c.T2) << 16);
        c.T2 = (uint)(a.ReadU16(c.SP + 0x90));
        long n = (long)(((int)c.T2)) * (long)(((int)c.A2));
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        c.T3 = (uint)(a.ReadU16(c.SP + 192));
        c.V1 = (uint)((c.T3) << 16);
        c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
        c.A0 = (uint)(c.LO);
        if (c.V0 != 0) {
            c.T3 = (uint)(a.ReadU16(c.SP + 0x88));
            a.WriteU16(c.SP + 0xC0, (ushort)(c.T3));
        }
        c.T2 = (uint)(a.ReadU16(c.SP + 0xC8));
        c.V0 = (uint)((c.A0) << 16);
        c.A1 = (uint)(((int)(c.V0) >> 16));
        c.V1 = (uint)((c.T2) << 16);
        c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = (uint)((c.A2) << 16);
        } else {
            c.V1 = (uint)((c.A2) << 16);
            a.WriteU16(c.SP + 0xC8, (ushort)(c.A0));
        }
        // S6 = ceil([SP+0xC8] / h[S5+72]), computed as (x - 1 + d) / d; for example, 100 with d =
        // 16 gives 115/16 = 7. If h[S5+72] is zero, the division is skipped and LO still holds the
        // earlier product, which is then zero, so S6 is 0.
        c.T3 = (uint)(a.ReadU16(c.SP + 0xC8));
        c.V1 = (uint)(((int)(c.V1) >> 16));
        c.V0 = (uint)((c.T3) << 16);
        c.V0 = (uint)(((int)(c.V0) >> 16));
        c.V0 = (uint)(c.V0 - 1);
        c.V0 = (uint)(c.V0 + c.V1);
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = (uint)0;
            } else {
                c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                c.HI = (uint)((int)(c.V0) % (int)(c.V1));
            }
        }
        c.V0 = (uint)(c.LO);
        // Halfword S5+90 is rewritten only when bit 0 of S5 halfword +0x44 is set. A1 still holds
        // the clamped product as a signed 16-bit value, and it is scaled by 4096 to form the
        // dividend.
        c.V1 = (uint)(a.ReadU16(c.S5 + 0x44));
        c.V1 = (uint)(c.V1 & 1);
        if (c.V1 == 0) {
            c.S6 = (uint)(c.V0);
        } else {
            c.S6 = (uint)(c.V0);
            c.A0 = (uint)((int)((short)a.ReadU16(c.S5 + 90)));
            if (c.A0 == 0) {
                // When S5+90 is zero, the divisor comes from [SP+0x80] as (75x >> 10) * 60. For
                // example, x = 1024 gives 76800 >> 10 = 75, and 75*60 = 4500, so a product of 300
                // yields 1228800 / 4500 = 273. A zero divisor leaves the S6 quotient in LO, so
                // that value is stored.
                c.V1 = (uint)((c.A1) << 12);
                c.T2 = (uint)(a.ReadU16(c.SP + 128));
                c.A1 = (uint)((c.A1) << 12);
                c.V0 = (uint)((c.T2) << 16);
                c.V0 = (uint)(((int)(c.V0) >> 16));
                c.A0 = (uint)((c.V0) << 2);
                c.A0 = (uint)(c.A0 + c.V0);
                c.V1 = (uint)((c.A0) << 4);
                c.V1 = (uint)(c.V1 - c.A0);
                c.V1 = (uint)(((int)(c.V1) >> 10));
                c.V0 = (uint)((c.V1) << 4);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)((c.V0) << 2);
                if (c.V0 != 0) {
                    if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = (uint)0;
                    } else {
                        c.LO = (uint)((int)(c.A1) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A1) % (int)(c.V0));
                    }
                }
                c.A1 = (uint)(c.LO);
                a.WriteU16(c.S5 + 90, (ushort)(c.A1));
            } else {
                // Otherwise the divisor is (15 * current value) >> 6. For example, 640 gives 9600
                // >> 6 = 150, so a product of 300 yields 1228800 / 150 = 8192. Only the low 16
                // bits of the quotient are kept.
                c.V1 = (uint)((c.A1) << 12);
                c.V0 = (uint)((c.A0) << 4);
                c.V0 = (uint)(c.V0 - c.A0);
                c.V0 = (uint)(((int)(c.V0) >> 6));
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = (uint)0;
                    } else {
                        c.LO = (uint)((int)(c.V1) / (int)(c.V0));
                        c.HI = (uint)((int)(c.V1) % (int)(c.V0));
                    }
                }
                c.V1 = (uint)(c.LO);
                a.WriteU16(c.S5 + 90, (ushort)(c.V1));
            }
        }
        // The block size is 196 + 24*[SP+0xB8] (S4) + 56*[SP+0xB0] (S3) + 4*(S6+3) +
        // 4*([SP+0xA8]+1), plus 80 + 12*count when the record count is positive, else plus 64. For
        // example, B8 = 2, B0 = 1, S6 = 3, A8 = 0 and count = 2 give 196+48+56+24+4+80+24 = 432.
        c.T2 = (uint)(a.ReadU16(c.SP + 0xB8));
        c.T3 = (uint)(a.ReadU16(c.SP + 0xB0));
        c.V1 = (uint)((c.T2) << 16);
        c.V1 = (uint)(((int)(c.V1) >> 16));
        c.V0 = (uint)((c.V1) << 1);
        c.V0 = (uint)(c.V0 + c.V1);
        c.S4 = (uint)((c.V0) << 3);
        c.V0 = (uint)((c.T3) << 16);
        c.V0 = (uint)(((int)(c.V0) >> 16));
        // (x << 4) - (x << 1) is 14x, and shifting that left by 2 gives 56x.
        c.V1 = (uint)((c.V0) << 1);
        c.V0 = (uint)((c.V0) << 4);
        c.V0 = (uint)(c.V0 - c.V1);
        c.S3 = (uint)((c.V0) << 2);
        c.V1 = (uint)(c.S3 + 196);
        c.V1 = (uint)(c.S4 + c.V1);
        c.V0 = (uint)((c.S6) << 16);
        c.S2 = (uint)(((int)(c.V0) >> 16));
        c.V0 = (uint)(c.S2 + 3);
        c.V0 = (uint)((c.V0) << 2);
        c.V1 = (uint)(c.V1 + c.V0);
        c.T2 = (uint)(a.ReadU16(c.SP + 0xA8));
        c.T3 = (uint)(a.ReadU32(c.SP + 0x60));
        c.V0 = (uint)((c.T2) << 16);
        c.S0 = (uint)(((int)(c.V0) >> 16));
        c.V0 = (uint)(c.S0 + 1);
        c.V0 = (uint)((c.V0) << 2);
        c.V1 = (uint)(c.V1 + c.V0);
        c.A0 = (uint)(a.ReadU32((c.T3 + 4) + 0));
        if ((int)(c.A0) <= 0) {
            c.S1 = (uint)(c.V1 + 64);
        } else {
            c.S1 = (uint)(c.V1 + 64);
            c.V1 = (uint)(c.V1 + 80);
            c.V0 = (uint)((c.A0) << 1);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)((c.V0) << 2);
            c.S1 = (uint)(c.V1 + c.V0);
        }
        // func_800A403C gets the byte count and zero. Its result is kept at GP+0x610, and the code
        // rereads it from there after calls instead of holding it in a register.
        c.A0 = (uint)(c.S1);
        c.A1 = (uint)0;
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        c.A0 = (uint)(c.V0);
        c.A1 = (uint)(c.S5);
        a.WriteU32(c.GP + 0x610, (uint)(c.A0));
        // func_800234C4 is given the block, S5 and 196, the same count as the fixed part at the
        // front of the block size.
        c.A2 = (uint)196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        c.A1 = (uint)0;
        c.A2 = (uint)2;
        // Pointer fields at +32, +44, +36, +40 and +24 split the rest of the block in the same
        // order and sizes summed above. The areas are 24*B8 bytes from +196, then 56*B0, then
        // 4*(S6+3), then 4*(A8+1), with the tail after +24. A change to one size must be made in
        // both places.
        c.V0 = (uint)((c.S2) << ((int)((c.A2) & 0x1F)));
        c.T0 = (uint)(a.ReadU32(c.GP + 0x610));
        c.V0 = (uint)(c.V0 + 12);
        c.V1 = (uint)(c.T0 + 196);
        a.WriteU32(c.T0 + 32, (uint)(c.V1));
        c.V1 = (uint)(c.V1 + c.S4);
        a.WriteU32(c.T0 + 44, (uint)(c.V1));
        c.V1 = (uint)(c.V1 + c.S3);
        a.WriteU32(c.T0 + 36, (uint)(c.V1));
        c.V1 = (uint)(c.V1 + c.V0);
        c.V0 = (uint)((c.S0) << ((int)((c.A2) & 0x1F)));
        c.V0 = (uint)(c.V0 + 4);
        a.WriteU32(c.T0 + 40, (uint)(c.V1));
        c.V1 = (uint)(c.V1 + c.V0);
        a.WriteU32(c.T0 + 24, (uint)(c.V1));
        // [SP+0xC0] and [SP+0xC8] are copied to halfwords +84 and +86. func_8009EFC4 then receives
        // block+80 with A1 = 0, A2 = 2 and A3 = 0, and its result goes to word +28.
        c.T2 = (uint)(a.ReadU16(c.SP + 0xC0));
        c.A3 = (uint)(c.A1);
        a.WriteU16(c.T0 + 84, (ushort)(c.T2));
        c.T3 = (uint)(a.ReadU16(c.SP + 0xC8));
        c.A0 = (uint)(c.T0 + 80);
        a.WriteU16(c.T0 + 86, (ushort)(c.T3));
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        // Halfword +86 grows by 4 plus S5 halfwords +104 and +106. It grows by 40 more when block
        // word +8 equals the fixed value built from 2148401152 - 23524.
        c.A1 = (uint)(a.ReadU32(c.GP + 0x610));
        c.A0 = (uint)(a.ReadU16(c.A1 + 86));
        a.WriteU32(c.A1 + 28, (uint)(c.V0));
        c.A0 = (uint)(c.A0 + 4);
        a.WriteU16(c.A1 + 86, (ushort)(c.A0));
        c.V0 = (uint)(a.ReadU16(c.S5 + 104));
        c.V1 = (uint)(a.ReadU16(c.S5 + 106));
        c.V0 = (uint)(c.V0 + c.V1);
        c.A0 = (uint)(c.A0 + c.V0);
        c.V0 = (uint)(2148401152);
        c.V1 = (uint)(a.ReadU32(c.A1 + 8));
        c.V0 = (uint)(c.V0 - 23524);
        if (c.V1 != c.V0) {
            a.WriteU16(c.A1 + 86, (ushort)(c.A0));
        } else {
            a.WriteU16(c.A1 + 86, (ushort)(c.A0));
            c.V0 = (uint)(c.A0 + 40);
            a.WriteU16(c.A1 + 86, (ushort)(c.V0));
        }
        // Halfword +80 = 256 - [SP+0xC0]/2 (arithmetic shift). Halfword +82 depends on [SP+0xD8]:
        // nonzero gives 120 - (+86)/2, and zero gives 208 - (+86) without halving. For example,
        // +86 = 40 yields 100 or 168.
        c.V0 = (uint)256;
        c.T2 = (uint)(a.ReadU16(c.SP + 0xC0));
        c.A0 = (uint)(a.ReadU32(c.GP + 0x610));
        c.V1 = (uint)((c.T2) << 16);
        c.V1 = (uint)(((int)(c.V1) >> 17));
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU16(c.A0 + 80, (ushort)(c.V0));
        c.T3 = (uint)(a.ReadU32(c.SP + 0xD8));
        if (c.T3 != 0) {
            c.V0 = (uint)120;
            c.V1 = (uint)(a.ReadU16(c.A0 + 86));
            c.V1 = (uint)((c.V1) << 16);
            c.V1 = (uint)(((int)(c.V1) >> 17));
        } else {
            c.V0 = (uint)120;
            c.V1 = (uint)(a.ReadU16(c.A0 + 86));
            c.V0 = (uint)208;
        }
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU16(c.A0 + 82, (ushort)(c.V0));
        // The second pass covers the same entries, now going forward from [SP+0x58]. Because
        // [SP+0x5C] was left at [SP+0x58]-12, adding 12+8 lands on the first entry's halfword +8.
        // S3 is the entry number. Record word +12 first gets [SP+0xC0] divided by the width.
        c.T2 = (uint)(a.ReadU32(c.SP + 0x60));
        c.V0 = (uint)(a.ReadU32(c.T2 + 4));
        if ((int)(c.V0) > 0) {
            c.T3 = (uint)(a.ReadU16(c.SP + 0xC0));
            c.V0 = (uint)(a.ReadU32(c.T2 + 8));
            c.V1 = (uint)((c.T3) << 16);
            c.A0 = (uint)(((int)(c.V1) >> 16));
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = (uint)0;
                } else {
                    c.LO = (uint)((int)(c.A0) / (int)(c.V0));
                    c.HI = (uint)((int)(c.A0) % (int)(c.V0));
                }
            }
            c.V0 = (uint)(c.LO);
            c.V1 = (uint)(a.ReadU32(c.T2 + 4));
            c.S3 = (uint)0;
            if ((int)(c.V1) <= 0) {
                a.WriteU32(c.T2 + 12, (uint)(c.V0));
            } else {
                a.WriteU32(c.T2 + 12, (uint)(c.V0));
                c.T2 = (uint)(a.ReadU32(c.SP + 0x5C));
                c.T1 = (uint)(c.A0);
                c.A3 = (uint)(c.T2 + 8);
                c.A3 = (uint)(c.A3 + 12);
                c.T3 = (uint)(a.ReadU32(c.SP + 0x60));
                while (true) {
                    Interrupts.Poll(c, m);
                    // For each entry, [SP+0x88] = (available - n*w) >> 1, the offset that centres
                    // n slots of width w inside [SP+0xC0], or 0 when they do not fit. For example,
                    // 100 available with 3 slots of 24 gives (100-72)/2 = 14.
                    c.V1 = (uint)((int)((short)a.ReadU16(c.A3)));
                    c.V0 = (uint)(a.ReadU32(c.T3 + 8));
                    long p = (long)(((int)c.V1)) * (long)(((int)c.V0));
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                    c.T2 = (uint)(c.LO);
                    c.V0 = (uint)((c.T2) << 16);
                    c.V1 = (uint)(((int)(c.V0) >> 16));
                    c.V0 = (uint)((int)(c.T1) < (int)(c.V1) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = (uint)(c.T1 - c.V1);
                        c.V0 = (uint)0;
                    } else {
                        c.V0 = (uint)(c.T1 - c.V1);
                        c.V0 = (uint)((c.V0) >> 1);
                    }
                    a.WriteU16(c.SP + 0x88, (ushort)(c.V0));
                    c.V0 = (uint)((int)((short)a.ReadU16(c.A3)));
                    c.V1 = (uint)((int)((short)a.ReadU16(c.A3 + 2)));
                    c.T3 = (uint)(a.ReadU32(c.SP + 0x54));
                    c.A1 = (uint)(c.V0 - 1);
                    c.V0 = (uint)((c.V1) << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = (uint)((c.V0) << 3);
                    c.V0 = (uint)(c.T3 + c.V0);
                    if ((int)(c.A1) < 0) {
                        a.WriteU32(c.SP + 0x4C, (uint)(c.V0));
                    } else {
                        a.WriteU32(c.SP + 0x4C, (uint)(c.V0));
                        c.T2 = (uint)(a.ReadU16(c.SP + 0x88));
                        c.V0 = (uint)((c.T2) << 16);
                        c.T0 = (uint)(((int)(c.V0) >> 16));
                        // Each element, last to first, gets its entry number at byte +11 and the
                        // same value at halfwords +4 and +8. That value is index*w + (w - byte
                        // +2)/2 + offset, where the product uses the index before its decrement.
                        // For example, w = 32, byte 20, index 2 and offset 14 give 64 + 6 + 14 =
                        // 84.
                        c.V0 = (uint)((c.A1) << 1);
                        c.V0 = (uint)(c.V0 + c.A1);
                        c.A2 = (uint)((c.V0) << 3);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T3 = (uint)(a.ReadU32(c.SP + 0x60));
                            c.A0 = (uint)(a.ReadU32(c.T3 + 8));
                            long r = (long)(((int)c.A1)) * (long)(((int)c.A0));
                            c.LO = (uint)r;
                            c.HI = (uint)(r >> 32);
                            c.V1 = (uint)(a.ReadU32(c.SP + 0x4C));
                            c.V1 = (uint)(c.A2 + c.V1);
                            c.V0 = (uint)(a.ReadU32(c.V1 + 16));
                            c.A2 = (uint)(c.A2 - 24);
                            c.V0 = (uint)(a.ReadU8((c.V0 + 2) + 0));
                            c.A1 = (uint)(c.A1 - 1);
                            a.WriteU8(c.V1 + 11, (byte)(c.S3));
                            c.A0 = (uint)(c.A0 - c.V0);
                            c.S1 = (uint)(((int)(c.A0) >> 1));
                            c.T2 = (uint)(c.LO);
                            c.V0 = (uint)(c.T2 + c.S1);
                            c.S1 = (uint)(c.V0 + c.T0);
                            a.WriteU16(c.V1 + 4, (ushort)(c.S1));
                            if ((int)(c.A1) < 0) {
                                break;
                            }
                            a.WriteU16(c.V1 + 8, (ushort)(c.S1));
                        }
                        a.WriteU16(c.V1 + 8, (ushort)(c.S1));
                    }
                    c.T3 = (uint)(a.ReadU32(c.SP + 0x60));
                    c.V0 = (uint)(a.ReadU32(c.T3 + 4));
                    c.S3 = (uint)(c.S3 + 1);
                    c.V0 = (uint)((int)(c.S3) < (int)(c.V0) ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = (uint)(c.A3 + 12);
                }
                c.A3 = (uint)(c.A3 + 12);
            }
            // Block words +48 and +52 point 64 and 80 bytes past the +24 target. func_800234C4
            // gets +48 with the record and 16, then +52 with [SP+0x58] and count*12. These sizes
            // match the 16 and 12*count bytes reserved in the tail.
            c.A3 = (uint)(a.ReadU32(c.GP + 0x610));
            c.A2 = (uint)16;
            c.V1 = (uint)(a.ReadU32(c.A3 + 24));
            c.A1 = (uint)(a.ReadU32(c.SP + 0x60));
            c.V0 = (uint)(c.V1 + 64);
            a.WriteU32(c.A3 + 48, (uint)(c.V0));
            c.A0 = (uint)(c.V0);
            c.V1 = (uint)(c.V1 + 80);
            a.WriteU32(c.A3 + 52, (uint)(c.V1));
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = (uint)(a.ReadU32(c.SP + 0x58));
            c.T2 = (uint)(a.ReadU32(c.SP + 0x60));
            c.V0 = (uint)(a.ReadU32(c.GP + 0x610));
            c.V1 = (uint)(a.ReadU32(c.T2 + 4));
            c.A0 = (uint)(a.ReadU32(c.V0 + 52));
            c.A2 = (uint)((c.V1) << 1);
            c.A2 = (uint)(c.A2 + c.V1);
            c.A2 = (uint)((c.A2) << 2);
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // Halfword +134 takes S6 and +136 takes [SP+0xA8]. Unless [SP+0xDC] equals a fixed value,
        // it points at three bytes b, and each is stored at +128..+130 as min(2*(255-b), 255).
        // Here ~b & 255 is 255-b, doubled, and the byte write keeps the low 8 bits when the result
        // is below 256. For example, b = 200 gives 110 and b = 100 gives 255.
        c.V1 = (uint)(a.ReadU32(c.GP + 0x610));
        a.WriteU16(c.V1 + 134, (ushort)(c.S6));
        c.T3 = (uint)(a.ReadU16(c.SP + 0xA8));
        c.V0 = (uint)(2148401152);
        a.WriteU16(c.V1 + 136, (ushort)(c.T3));
        c.T2 = (uint)(a.ReadU32(c.SP + 0xDC));
        c.V0 = (uint)(c.V0 + 21032);
        if (c.T2 == c.V0) {
            c.A0 = (uint)(c.V1);
        } else {
            c.A0 = (uint)(c.V1);
            c.V0 = (uint)(a.ReadU8(c.T2 + 0));
            c.V1 = (uint)(~(0u | c.V0));
            c.V0 = (uint)(c.V1 & 255);
            c.V0 = (uint)((c.V0) << 1);
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((c.V1) << 1);
            } else {
                c.V0 = (uint)((c.V1) << 1);
                c.V0 = (uint)255;
            }
            a.WriteU8((c.A0 + 128) + 0, (byte)(c.V0));
            c.T3 = (uint)(a.ReadU32(c.SP + 0xDC));
            c.V0 = (uint)(a.ReadU8(c.T3 + 1));
            c.A0 = (uint)(a.ReadU32(c.GP + 0x610));
            c.V1 = (uint)(~(0u | c.V0));
            c.V0 = (uint)(c.V1 & 255);
            c.V0 = (uint)((c.V0) << 1);
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((c.V1) << 1);
            } else {
                c.V0 = (uint)((c.V1) << 1);
                c.V0 = (uint)255;
            }
            a.WriteU8((c.A0 + 129) + 0, (byte)(c.V0));
            c.T2 = (uint)(a.ReadU32(c.SP + 0xDC));
            c.V0 = (uint)(a.ReadU8(c.T2 + 2));
            c.A0 = (uint)(a.ReadU32(c.GP + 0x610));
            c.V1 = (uint)(~(0u | c.V0));
            c.V0 = (uint)(c.V1 & 255);
            c.V0 = (uint)((c.V0) << 1);
            c.V0 = (uint)((int)(c.V0) < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = (uint)((c.V1) << 1);
            } else {
                c.V0 = (uint)((c.V1) << 1);
                c.V0 = (uint)255;
            }
            a.WriteU8((c.A0 + 130) + 0, (byte)(c.V0));
        }
        // The block gets +124 = 128, +180 = 6, +96 = the word at GP+2008, and +100 = a
        // fixed-address word masked with 786432. S0 walks the 4*(S6+3)-byte area that starts at
        // +36.
        c.V0 = (uint)((c.S6) << 16);
        c.S3 = (uint)(((int)(c.V0) >> 16));
        c.A0 = (uint)(a.ReadU32(c.GP + 0x610));
        c.V1 = (uint)(a.ReadU32(c.GP + 2008));
        c.V0 = (uint)(128);
        a.WriteU16(c.A0 + 124, (ushort)(c.V0));
        c.V0 = (uint)(6);
        a.WriteU32(c.A0 + 180, (uint)(c.V0));
        c.V0 = (uint)(2148466688);
        a.WriteU32(c.A0 + 96, (uint)(c.V1));
        c.V1 = (uint)(786432);
        c.V0 = (uint)(a.ReadU32(c.V0 + 6444));
        c.S0 = (uint)(a.ReadU32(c.A0 + 36));
        c.V0 = (uint)(c.V0 & c.V1);
        if ((int)(c.S3) < 0) {
            a.WriteU32(c.A0 + 100, (uint)(c.V0));
        } else {
            a.WriteU32(c.A0 + 100, (uint)(c.V0));
            c.A0 = (uint)0;
            while (true) {
                Interrupts.Poll(c, m);
                // This loop runs S6+1 times, with S3 counting from S6 down to 0; it does not run
                // when S6 is negative. Each pass puts 0, 0, signed +84 and signed S5+72 in the
                // stack slots SP+16..28. It calls func_800A6758 with A0 = 0, a fixed A1, block
                // word +28 and signed [SP+0x98], and stores the result in the next 4-byte slot. It
                // then clears halfword +22 of that result and calls func_800A78C0 on it with (0,
                // 1) and then (1, 1).
                c.A1 = (uint)2148335616;
                c.V1 = (uint)(a.ReadU32(c.GP + 0x610));
                c.T3 = (uint)(a.ReadU16(c.SP + 0x98));
                c.A1 = (uint)(c.A1 - 6928);
                a.WriteU32(c.SP + 16, (uint)0);
                a.WriteU32(c.SP + 20, (uint)0);
                c.V0 = (uint)((int)((short)a.ReadU16(c.V1 + 84)));
                c.S3 = (uint)(c.S3 - 1);
                a.WriteU32(c.SP + 24, (uint)(c.V0));
                c.V0 = (uint)((int)((short)a.ReadU16(c.S5 + 72)));
                c.A3 = (uint)((c.T3) << 16);
                a.WriteU32(c.SP + 28, (uint)(c.V0));
                c.A2 = (uint)(a.ReadU32(c.V1 + 28));
                c.A3 = (uint)(((int)(c.A3) >> 16));
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = (uint)0;
                a.WriteU32(c.S0, (uint)(c.V0));
                a.WriteU16(c.V0 + 22, (ushort)(0));
                c.A0 = (uint)(a.ReadU32(c.S0));
                c.A2 = (uint)1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = (uint)1;
                c.A2 = (uint)(c.A1);
                c.A0 = (uint)(a.ReadU32(c.S0));
                c.S0 = (uint)(c.S0 + 4);
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)(c.S3) < 0) {
                    break;
                }
                c.A0 = (uint)0;
            }
            c.A0 = (uint)0;
        }
        // Halfword +120 starts at S6+1, the number of slots already filled. Two more passes check
        // halfwords [SP+0x22] then [SP+0x20], paired with S5 halfwords +106 then +104; a zero
        // halfword adds nothing. With the S6+1 slots above, at most S6+3 slots are filled, the
        // count the area was sized for.
        c.S3 = (uint)1;
        c.S2 = (uint)(c.S5 + 2);
        c.S1 = (uint)(c.SP + 0x22);
        c.V1 = (uint)(a.ReadU32(c.GP + 0x610));
        c.V0 = (uint)(c.S6 + c.S3);
        a.WriteU16(c.V1 + 120, (ushort)(c.V0));
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (uint)((int)((short)a.ReadU16(c.S1)));
            if (c.V0 == 0) {
                c.V0 = (uint)(c.V0 & 32768);
            } else {
                c.V0 = (uint)(c.V0 & 32768);
                if (c.V0 == 0) {
                    // Bit 15 of the halfword picks one of two fixed A1 values, and its low 15 bits
                    // go in A3. The value at SP+28 is S5+72 times the paired S5 halfword, cut to
                    // signed 16 bits.
                    c.V0 = (uint)(2148335616);
                    c.V0 = (uint)(2148335616);
                    c.A1 = (uint)(c.V0 - 6928);
                } else {
                    c.V0 = (uint)(2148335616);
                    c.A1 = (uint)(c.V0 - 6916);
                }
                c.A3 = (uint)(a.ReadU16(c.S1));
                c.V0 = (uint)(a.ReadU32(c.GP + 0x610));
                a.WriteU32(c.SP + 16, (uint)0);
                a.WriteU32(c.SP + 20, (uint)0);
                c.V0 = (uint)((int)((short)a.ReadU16(c.V0 + 84)));
                a.WriteU32(c.SP + 24, (uint)(c.V0));
                c.V1 = (uint)(a.ReadU16(c.S5 + 72));
                c.V0 = (uint)(a.ReadU16(c.S2 + 104));
                long v = (long)(((int)c.V1)) * (long)(((int)c.V0));
                c.LO = (uint)v;
                c.HI = (uint)(v >> 32);
                c.A0 = (uint)0;
                c.A2 = (uint)(a.ReadU32(c.GP + 0x5E0));
                c.A3 = (uint)((c.A3) & 32767);
                c.T2 = (uint)(c.LO);
                c.V0 = (uint)((c.T2) << 16);
                c.V0 = (uint)(((int)(c.V0) >> 16));
                a.WriteU32(c.SP + 28, (uint)(c.V0));
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = (uint)(c.V0);
                c.A1 = (uint)0;
                c.A2 = (uint)1;
                a.WriteU32(c.S0, (uint)(c.A0));
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = (uint)1;
                c.A0 = (uint)(a.ReadU32(c.S0));
                c.A2 = (uint)(c.A1);
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                // Halfword +120 counts each slot added.
                c.V1 = (uint)(a.ReadU32(c.GP + 0x610));
                c.V0 = (uint)(a.ReadU16(c.V1 + 120));
                c.S0 = (uint)(c.S0 + 4);
                c.V0 = (uint)(c.V0 + 1);
                a.WriteU16(c.V1 + 120, (ushort)(c.V0));
            }
            c.S2 = (uint)(c.S2 - 2);
            c.S3 = (uint)(c.S3 - 1);
            if ((int)(c.S3) < 0) {
                break;
            }
            c.S1 = (uint)(c.S1 - 2);
        }
        c.S1 = (uint)(c.S1 - 2);
        // The third pass covers [SP+0xB8] elements of 24 bytes from [SP+0x54], with SP+76 as the
        // cursor, while S4 walks the area at block word +44. Only elements with bit 0 of halfword
        // +2 set are touched.
        c.T3 = (uint)(a.ReadU16(c.SP + 0xB8));
        c.V1 = (uint)(a.ReadU32(c.GP + 0x610));
        c.T2 = (uint)(a.ReadU32(c.SP + 0x54));
        c.V0 = (uint)((c.T3) << 16);
        c.S3 = (uint)(((int)(c.V0) >> 16));
        a.WriteU32(c.SP + 76, (uint)(c.T2));
        c.S4 = (uint)(a.ReadU32(c.V1 + 44));
        if ((int)(c.S3) <= 0) {
            c.S6 = (uint)0;
        } else {
            c.S6 = (uint)0;
            c.T3 = (uint)(a.ReadU16(c.SP + 0xC0));
            c.V0 = (uint)((c.T3) << 16);
            c.V0 = (uint)(((int)(c.V0) >> 17));
            a.WriteU32(c.SP + 228, (uint)(c.V0));
            c.FP = (uint)1;
            c.S7 = (uint)3774873600;
            c.S7 = (uint)(c.S7 | 512);
            while (true) {
                Interrupts.Poll(c, m);
                c.S1 = (uint)(a.ReadU32(c.SP + 0x4C));
                c.V0 = (uint)(a.ReadU16(c.S1 + 2));
                c.V0 = (uint)(c.V0 & 1);
                if (c.V0 != 0) {
                    // A touched element gets word +12 = S4 and halfword +6 = S5 halfword +74 minus
                    // half its byte +3. Halfword +4 depends on the flag bits. With bit 1 set it
                    // becomes [SP+0xC0]/2 - byte +2/2. Otherwise, with bit 2 set it becomes
                    // [SP+0xC0] - byte +2. Otherwise it is increased by (byte +2 mod 10)/2.
                    c.V0 = (uint)(a.ReadU32(c.S1 + 16));
                    c.V1 = (uint)(a.ReadU16(c.S5 + 74));
                    c.A0 = (uint)(a.ReadU16(c.S1 + 2));
                    c.V0 = (uint)(a.ReadU8((c.V0 + 3) + 0));
                    a.WriteU32(c.S1 + 12, (uint)(c.S4));
                    c.V0 = (uint)(((int)(c.V0) >> 1));
                    c.V1 = (uint)(c.V1 - c.V0);
                    c.V0 = (uint)(c.A0 & 2);
                    if (c.V0 == 0) {
                        a.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        c.V0 = (uint)(c.A0 & 4);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(a.ReadU32(c.S1 + 16));
                            c.T3 = (uint)(a.ReadU16(c.SP + 0xC0));
                            c.V0 = (uint)(a.ReadU8(c.V0 + 2));
                            c.V0 = (uint)(c.T3 - c.V0);
                            c.V0 = (uint)(c.S6 + c.V0);
                            a.WriteU16(c.S1 + 4, (ushort)(c.V0));
                        } else {
                            c.V0 = (uint)(a.ReadU32(c.S1 + 16));
                            c.V1 = (uint)(a.ReadU8(c.V0 + 2));
                            c.V0 = (uint)(3435921408);
                            c.V0 = (uint)(c.V0 | 52429);
                            // The high word of the product with the constant built just above,
                            // shifted right 3, is v/10 for a byte v. The next lines subtract 10
                            // times that quotient from v, leaving v mod 10. For example, byte 37
                            // gives quotient 3 and remainder 7, which is halved to 3.
                            ulong x = (ulong)(c.V1) * (ulong)(c.V0);
                            c.LO = (uint)x;
                            c.HI = (uint)(x >> 32);
                            c.T2 = (uint)(c.HI);
                            c.A0 = (uint)((c.T2) >> 3);
                            c.V0 = (uint)((c.A0) << 2);
                            c.V0 = (uint)(c.V0 + c.A0);
                            c.V0 = (uint)((c.V0) << 1);
                            c.V1 = (uint)(c.V1 - c.V0);
                            c.V1 = (uint)(c.V1 & 255);
                            c.V0 = (uint)(a.ReadU16(c.S1 + 4));
                            c.V1 = (uint)(((int)(c.V1) >> 1));
                            c.V1 = (uint)(c.V1 + c.V0);
                            c.V1 = (uint)(c.S6 + c.V1);
                            a.WriteU16(c.S1 + 4, (ushort)(c.V1));
                        }
                    } else {
                        a.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        c.V0 = (uint)(a.ReadU32(c.S1 + 16));
                        c.V0 = (uint)(a.ReadU8(c.V0 + 2));
                        c.T2 = (uint)(a.ReadU32(c.SP + 0xE4));
                        c.V0 = (uint)(((int)(c.V0) >> 1));
                        c.V0 = (uint)(c.T2 - c.V0);
                        c.V0 = (uint)(c.S6 + c.V0);
                        a.WriteU16(c.S1 + 4, (ushort)(c.V0));
                    }
                    // Each touched element gets two 28-byte records at S4. In each, byte +3 = 1,
                    // word +4 = the S7 constant, byte +11 = 4, and byte +15 = 100 before
                    // func_800A4CBC(record, record+8), then ORed with 2 after it. Halfword +16
                    // gets the element's halfword +4. S4 advances 56 bytes per element, and
                    // func_80062178 then gets the element and its word +16.
                    c.S2 = (uint)0;
                    c.S0 = (uint)(c.S4 + 16);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = (uint)(c.S4);
                        c.A1 = (uint)(c.S4 + 8);
                        c.V0 = (uint)4;
                        a.WriteU8(c.S0 - 5, (byte)(c.V0));
                        c.V0 = (uint)100;
                        a.WriteU8(c.S0 - 13, (byte)(c.FP));
                        a.WriteU32(c.S0 - 12, (uint)(c.S7));
                        a.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = (uint)(a.ReadU8(c.S0 - 1));
                        c.S4 = (uint)(c.S4 + 28);
                        c.V0 = (uint)(c.V0 | 2);
                        a.WriteU8(c.S0 - 1, (byte)(c.V0));
                        c.V0 = (uint)(c.S2 + 1);
                        c.S2 = (uint)(c.V0);
                        c.V0 = (uint)((c.V0) << 16);
                        c.V0 = (uint)(((int)(c.V0) >> 16));
                        c.V1 = (uint)(a.ReadU16(c.S1 + 4));
                        c.V0 = (uint)((int)(c.V0) < 2 ? 1 : 0);
                        a.WriteU16(c.S0, (ushort)(c.V1));
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = (uint)(c.S0 + 28);
                    }
                    c.S0 = (uint)(c.S0 + 28);
                    c.A1 = (uint)(a.ReadU32(c.S1 + 16));
                    c.A0 = (uint)(c.S1);
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                c.V0 = (uint)(a.ReadU32(c.SP + 76));
                c.S3 = (uint)(c.S3 - 1);
                c.V0 = (uint)(c.V0 + 24);
                if ((int)(c.S3) <= 0) {
                    break;
                }
                a.WriteU32(c.SP + 76, (uint)(c.V0));
            }
            a.WriteU32(c.SP + 76, (uint)(c.V0));
        }
        // func_800234C4 gets the +32 area with [SP+0x54] and 24*[SP+0xB8], the size reserved for
        // that area. func_80062040 follows, then func_80060DB8 with block+80 and SP+0x28.
        c.V0 = (uint)(a.ReadU32(c.GP + 0x610));
        c.A1 = (uint)(a.ReadU32(c.SP + 0x54));
        c.T3 = (uint)(a.ReadU16(c.SP + 0xB8));
        c.A0 = (uint)(a.ReadU32(c.V0 + 32));
        c.V0 = (uint)((c.T3) << 16);
        c.V0 = (uint)(((int)(c.V0) >> 16));
        c.A2 = (uint)((c.V0) << 1);
        c.A2 = (uint)(c.A2 + c.V0);
        c.A2 = (uint)((c.A2) << 3);
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        c.S0 = (uint)(c.SP + 0x28);
        c.A0 = (uint)(a.ReadU32(c.GP + 0x610));
        c.A1 = (uint)(c.S0);
        c.A0 = (uint)(c.A0 + 80);
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = (uint)(c.S0);
        c.A1 = (uint)4;
        // Block word +128, which covers the three bytes computed above plus the next byte, is
        // stored at a fixed address. func_80025BD8 then gets SP+0x28, 4 and that address minus 8.
        // Its result goes to +60, and +88 is set to the result's halfword +26 minus +82.
        c.V1 = (uint)(2148401152);
        c.V0 = (uint)(a.ReadU32(c.GP + 0x610));
        c.A2 = (uint)(c.V1 - 23488);
        c.V0 = (uint)(a.ReadU32(c.V0 + 128));
        c.A2 = (uint)(c.A2 - 8);
        a.WriteU32(c.V1 - 23488, (uint)(c.V0));
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = (uint)(a.ReadU32(c.GP + 0x610));
        a.WriteU32(c.A0 + 60, (uint)(c.V0));
        c.V0 = (uint)(a.ReadU16(c.V0 + 26));
        c.V1 = (uint)(a.ReadU16(c.A0 + 82));
        c.V0 = (uint)(c.V0 - c.V1);
        a.WriteU16(c.A0 + 88, (ushort)(c.V0));
        // If S5 word +8 is zero, +56 is cleared; otherwise func_80062798 and func_80062A98 run
        // instead. func_800A42B4(S5) is called in both cases.
        c.V0 = (uint)(a.ReadU32(c.S5 + 8));
        if (c.V0 == 0) {
            a.WriteU32(c.A0 + 56, (uint)(0));
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = (uint)(c.S5);
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // RA, FP and S0–S7 are reloaded from the top of the 0x110-byte frame and SP is released.
        // After return, the work done here is visible only through the block at GP+0x610 and the
        // other memory written.
        c.RA = a.ReadU32(c.SP + 0x10C);
        c.FP = a.ReadU32(c.SP + 0x108);
        c.S7 = a.ReadU32(c.SP + 0x104);
        c.S6 = a.ReadU32(c.SP + 0x100);
        c.S5 = a.ReadU32(c.SP + 0xFC);
        c.S4 = a.ReadU32(c.SP + 0xF8);
        c.S3 = a.ReadU32(c.SP + 0xF4);
        c.S2 = a.ReadU32(c.SP + 0xF0);
        c.S1 = a.ReadU32(c.SP + 0xEC);
        c.S0 = a.ReadU32(c.SP + 0xE8);
        c.SP = c.SP + 0x110;
    }
}
