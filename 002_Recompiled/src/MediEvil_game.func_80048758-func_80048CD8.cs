/*
 * Scans a circular list of objects for those passing flag-selected tests against a query record
 * and a position, stores hits with their squared distance in the query's result array, and returns
 * the hit count in V0. func_80048758 takes flags in A0 (or from query+22 when A0 is zero), the
 * query in A1, a vector record in A2 and a position pointer in A3, keeping them in S2, S3, S6 and
 * S5. It exits through func_80048CB0 after an early flag-128 success, or through func_80048C88
 * after the scan. func_80048C88 calls func_80048CD8 to sort the results by distance when flag 1024
 * is set and two or more are stored.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048758(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The 144-byte frame holds several areas. S0–S6 and RA are saved at SP+112..140.
        // SP+96..104 holds the adjusted position and SP+80..88 the target point. SP+16..24 holds
        // the delta vector and SP+32..40 the vector components. The buffer passed to func_800A45E8
        // is at SP+48. The S registers keep the arguments alive across every helper call.
        c.SP -= 144;
        a.WriteU32(c.SP + 120, c.S2);
        c.S2 = c.A0;
        a.WriteU32(c.SP + 124, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 136, c.S6);
        c.S6 = c.A2;
        a.WriteU32(c.SP + 132, c.S5);
        c.S5 = c.A3;
        a.WriteU32(c.SP + 140, c.RA);
        a.WriteU32(c.SP + 128, c.S4);
        a.WriteU32(c.SP + 116, c.S1);
        // A zero flag word means the flags come from the halfword at query+22. The S0 save is
        // repeated in both arms so it happens either way.
        if (c.S2 == 0) {
            a.WriteU32(c.SP + 112, c.S0);
            c.S2 = a.ReadU16(c.S3 + 22);
        } else {
            a.WriteU32(c.SP + 112, c.S0);
        }
        c.V0 = c.S2 & 128;
        // Flag 128 asks func_80048DB8 first, with the same four arguments. A nonzero answer ends
        // the call at once with V0 = 1, before any list scan and without touching query+28.
        if (c.V0 != 0) {
            c.A0 = c.S2;
            c.A1 = c.S3;
            c.A2 = c.S6;
            c.A3 = c.S5;
            c.RA = 0x800487B4;
            func_80048DB8(c, m);
            if (c.V0 != 0) {
                c.V0 = 1;
                func_80048CB0(c, m);
                return;
            }
            c.V0 = 1;
        } else {
            c.A0 = c.S2;
        }
        c.V0 = c.S2 & 256;
        if (c.V0 == 0) {
            c.V0 = c.S2 & 16;
        } else {
            // Flag 256 copies the position to SP+96 and lowers its second component by the signed
            // halfword at +88 of the record found through (scratchpad 0x1F8000A4 object)+8. S5 is
            // then redirected to the copy, so the caller's position is never written. Example:
            // Y=500 and halfword 40 give Y=460.
            c.V0 = c.S2 & 16;
            c.V0 = a.ReadU32(c.S5);
            c.V1 = 0x1F800000;
            c.V1 = a.ReadU32(c.V1 + 0x00A4);
            a.WriteU32(c.SP + 96, c.V0);
            c.V0 = a.ReadU32(c.V1 + 8);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 88);
            c.V0 = a.ReadU32(c.S5 + 4);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 100, c.V0);
            c.V0 = a.ReadU32(c.S5 + 8);
            c.S5 = c.SP + 96;
            a.WriteU32(c.SP + 104, c.V0);
            c.V0 = c.S2 & 16;
        }
        // The result count at query+28 is cleared before scanning. Flag 16 also has func_800A45E8
        // fill the buffer at SP+48 from the vector record; only the flag-16 path reads it later.
        if (c.V0 == 0) {
            a.WriteU32(c.S3 + 28, 0);
        } else {
            a.WriteU32(c.S3 + 28, 0);
            c.A0 = c.S6;
            c.A1 = c.SP + 48;
            c.RA = 0x80048818;
            func_800A45E8(c, m);
        }
        // The list head is the fixed node at 0x800F0000-6012 = 0x800EE884. Nodes link through the
        // word at +4, and returning to the head ends the scan. An empty list (head->next == head)
        // goes straight to the epilogue with count 0.
        c.V0 = 0x800F0000;
        c.V0 -= 6012;
        c.S0 = a.ReadU32(c.V0 + 4);
        if (c.S0 == c.V0) {
            c.V0 = c.S2 & 1024;
            func_80048C88(c, m);
            return;
        }
        c.V0 = c.S2 & 1024;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0x00A4);
            // The object whose pointer sits at scratchpad 0x1F8000A4 is never tested against
            // itself. Objects with a negative signed byte at +54 are skipped.
            if (c.S0 != c.V0) {
                c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 54);
                if ((int)c.V0 >= 0) {
                    // The byte at object+52 is ANDed with the mask word at query+0. The object
                    // passes on a masked value of exactly 30, any overlap with bits 0x21, or a
                    // zero mask. Otherwise a zero overlap skips it, and any other overlap passes
                    // only with flag 4096. Example: mask 0x06 and byte 0x02 give overlap 2, which
                    // needs 4096.
                    c.V0 = a.ReadU8(c.S0 + 52);
                    c.A0 = a.ReadU32(c.S3);
                    c.V1 = c.A0 & c.V0;
                    c.V0 = 30;
                    if (c.V1 == c.V0) {
                        c.V0 = c.V1 & 33;
                    } else {
                        c.V0 = c.V1 & 33;
                        if (c.V0 == 0 && c.A0 != 0) {
                            if (c.V1 == 0) {
                                c.V0 = c.S2 & 4096;
                                goto next_object;
                            }
                            c.V0 = c.S2 & 4096;
                            if (c.V0 == 0) {
                                goto next_object;
                            }
                        }
                    }
                    // The target point is object words +36/+40/+44, with Y reduced by half the
                    // signed halfword at +88 of the record at object+8. Shifting left 16 and then
                    // arithmetic right 17 sign-extends and halves in one step, so 0xFFD8 (-40)
                    // becomes -20 and 40 becomes 20.
                    c.A0 = a.ReadU32(c.S0 + 36);
                    c.V1 = a.ReadU32(c.S0 + 40);
                    c.A1 = a.ReadU32(c.S0 + 44);
                    c.V0 = a.ReadU32(c.S0 + 8);
                    c.V0 = a.ReadU16(c.V0 + 88);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    a.WriteU32(c.SP + 80, c.A0);
                    a.WriteU32(c.SP + 84, c.V1);
                    a.WriteU32(c.SP + 88, c.A1);
                    c.V1 = c.V1 - c.V0;
                    a.WriteU32(c.SP + 84, c.V1);
                    // The delta (target minus position) goes to SP+16..24. S4 = dx²+dy²+dz², built
                    // from the low 32 bits of each signed product, so large offsets wrap. Example:
                    // delta (3,4,0) gives S4 = 25.
                    c.V0 = a.ReadU32(c.S5);
                    c.A0 = c.A0 - c.V0;
                    c.LO = (uint)((long)(int)c.A0 * (long)(int)c.A0);
                    c.HI = (uint)(((long)(int)c.A0 * (long)(int)c.A0) >> 32);
                    a.WriteU32(c.SP + 16, c.A0);
                    c.V0 = a.ReadU32(c.S5 + 4);
                    c.A2 = c.LO;
                    c.V1 = c.V1 - c.V0;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V1);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V1) >> 32);
                    a.WriteU32(c.SP + 20, c.V1);
                    c.V0 = a.ReadU32(c.S5 + 8);
                    c.A0 = c.LO;
                    c.A1 = c.A1 - c.V0;
                    c.LO = (uint)((long)(int)c.A1 * (long)(int)c.A1);
                    c.HI = (uint)(((long)(int)c.A1 * (long)(int)c.A1) >> 32);
                    a.WriteU32(c.SP + 24, c.A1);
                    c.V0 = a.ReadU32(c.S3 + 8);
                    c.V1 = c.A2 + c.A0;
                    c.T0 = c.LO;
                    c.S4 = c.V1 + c.T0;
                    // S4 is compared unsigned with the word at query+8. When S4 is below it, S1
                    // starts at 0 and flag 1 requires the halfword at query+4 to equal the
                    // halfword at +4 of the record at object+12. Flag 2, checked only after flag
                    // 1, also requires query+6 to equal that record's byte at +6. A mismatch skips
                    // the object.
                    c.V0 = (uint)(c.S4 < c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.S2 & 1;
                    } else {
                        c.V0 = c.S2 & 1;
                        if (c.V0 == 0) {
                            c.S1 = 0;
                        } else {
                            c.S1 = 0;
                            c.A0 = a.ReadU32(c.S0 + 12);
                            c.V1 = a.ReadU16(c.S3 + 4);
                            c.V0 = a.ReadU16(c.A0 + 4);
                            if (c.V1 != c.V0) {
                                c.V0 = c.S2 & 2;
                                goto next_object;
                            }
                            c.V0 = c.S2 & 2;
                            if (c.V0 == 0) {
                                c.V0 = c.S2 & 2048;
                                goto check_range;
                            }
                            c.V0 = c.S2 & 2048;
                            c.V1 = a.ReadU16(c.S3 + 6);
                            c.V0 = a.ReadU8(c.A0 + 6);
                            if (c.V1 != c.V0) {
                                goto next_object;
                            }
                        }
                        c.V0 = c.S2 & 2048;
                    // Unless flag 2048 is set, a squared distance below the word at query+12 is
                    // decided here. func_800491E4(position, target, 0) returning zero marks a hit;
                    // nonzero skips the object. At or above query+12, the directional tests follow
                    // instead.
                    check_range:
                        if (c.V0 != 0) {
                            c.V0 = c.S2 & 8;
                            goto facing_test;
                        }
                        c.V0 = c.S2 & 8;
                        c.V0 = a.ReadU32(c.S3 + 12);
                        c.V0 = (uint)(c.S4 < c.V0 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.A0 = c.S5;
                            goto check_facing;
                        }
                        c.A0 = c.S5;
                        c.A1 = c.SP + 80;
                        c.A2 = 0;
                        c.RA = 0x8004899C;
                        func_800491E4(c, m);
                        if (c.V0 != 0) {
                            goto next_object;
                        }
                    mark_hit:
                        Interrupts.Poll(c, m);
                        c.S1 = 1;
                        goto set_one;
                    check_facing:
                        c.V0 = c.S2 & 8;
                    facing_test:
                        if (c.V0 == 0) {
                            c.V0 = c.S2 & 16;
                        } else {
                            c.V0 = c.S2 & 16;
                            c.V1 = (uint)(short)a.ReadU16(c.S6 + 4);
                            c.V0 = a.ReadU32(c.SP + 16);
                            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                            a.WriteU32(c.SP + 32, c.V1);
                            c.V1 = (uint)(short)a.ReadU16(c.S6 + 10);
                            c.A1 = c.LO;
                            c.V0 = a.ReadU32(c.SP + 20);
                            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                            a.WriteU32(c.SP + 36, c.V1);
                            c.V1 = (uint)(short)a.ReadU16(c.S6 + 16);
                            c.A0 = c.LO;
                            c.V0 = a.ReadU32(c.SP + 24);
                            c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                            c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                            c.V0 = c.A1 + c.A0;
                            c.T0 = c.LO;
                            c.V0 = c.V0 + c.T0;
                            if ((int)c.V0 <= 0) {
                                a.WriteU32(c.SP + 40, c.V1);
                                goto set_one;
                            }
                            a.WriteU32(c.SP + 40, c.V1);
                            c.V0 = c.S2 & 32;
                            if (c.V0 != 0) {
                                c.A0 = c.S5;
                                goto line_check;
                            }
                            c.A0 = c.S5;
                            c.S1 = 1;
                            goto set_one;
                        }
                        // Flag 16 without flag 8 gives func_800A65F8 the buffer at SP+48 and the
                        // delta at SP+16 as both input and output. A negative third component then
                        // skips the object. Otherwise the signed halfword at query+20 is added to
                        // it before func_800A4B9C processes the delta in place.
                        if (c.V0 == 0) {
                            c.A0 = c.SP + 48;
                            goto check_flag64;
                        }
                        c.A0 = c.SP + 48;
                        c.A1 = c.SP + 16;
                        c.A2 = c.A1;
                        c.RA = 0x80048A34;
                        func_800A65F8(c, m);
                        c.V1 = a.ReadU32(c.SP + 24);
                        if ((int)c.V1 < 0) {
                            c.A0 = c.SP + 16;
                            goto next_object;
                        }
                        c.A0 = c.SP + 16;
                        c.V0 = (uint)(short)a.ReadU16(c.S3 + 20);
                        c.A1 = c.A0;
                        c.V0 = c.V1 + c.V0;
                        a.WriteU32(c.SP + 24, c.V0);
                        c.RA = 0x80048A58;
                        func_800A4B9C(c, m);
                        // The test requires |x| < signed halfword at query+18 and |y| < query+16.
                        // Each absolute value comes from (v ^ (v>>31)) - (v>>31). Failing either
                        // leaves S1 as it was before compare_hit. Passing both hits, and flag 32
                        // adds the func_800491E4 test.
                        c.V0 = a.ReadU32(c.SP + 16);
                        c.A0 = (uint)(short)a.ReadU16(c.S3 + 18);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.V0 = c.V0 ^ c.V1;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            goto compare_hit;
                        }
                        c.V0 = 1;
                        c.V0 = a.ReadU32(c.SP + 20);
                        c.A0 = (uint)(short)a.ReadU16(c.S3 + 16);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.V0 = c.V0 ^ c.V1;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.S2 & 32;
                            goto set_one;
                        }
                        c.V0 = c.S2 & 32;
                        if (c.V0 == 0) {
                            c.A0 = c.S5;
                            goto mark_hit;
                        }
                        c.A0 = c.S5;
                    // In the shared line test, a zero return from func_800491E4(S5, SP+80, 0) sets
                    // S1 = 1. A nonzero return keeps S1 unchanged, so it is not a hit on its own.
                    line_check:
                        c.A1 = c.SP + 80;
                        c.A2 = 0;
                        c.RA = 0x80048AAC;
                        func_800491E4(c, m);
                        if (c.V0 != 0) {
                            c.V0 = 1;
                            goto compare_hit;
                        }
                        c.V0 = 1;
                        c.S1 = 1;
                        goto compare_hit;
                    check_flag64:
                        c.V0 = c.S2 & 64;
                        if (c.V0 != 0) {
                            c.V0 = c.S2 & 4;
                            goto bump_count;
                        }
                        c.V0 = c.S2 & 4;
                        if (c.V0 == 0) {
                            c.V0 = c.S2 & 32;
                        } else {
                            c.V0 = c.S2 & 32;
                            if (c.V0 == 0) {
                                c.A0 = c.S5;
                            } else {
                                c.A0 = c.S5;
                                c.A1 = c.SP + 80;
                                c.A2 = 0;
                                c.RA = 0x80048AE4;
                                func_800491E4(c, m);
                                if (c.V0 != 0) {
                                    c.V0 = c.S2 & 8192;
                                    goto check_flag8192;
                                }
                                c.V0 = c.S2 & 8192;
                            }
                            c.S1 = 1;
                            c.V0 = c.S2 & 8192;
                        check_flag8192:
                            if (c.V0 == 0) {
                                c.V0 = 0x100000;
                            } else {
                                c.V0 = 0x100000;
                                c.V1 = a.ReadU32(c.S0 + 80);
                                c.V0 = c.V0 | 4;
                                c.V1 = c.V1 & c.V0;
                                c.V0 = 4;
                                if (c.V1 == c.V0) {
                                    c.V0 = 1;
                                    goto compare_hit;
                                }
                                c.V0 = 1;
                                c.S1 = 0;
                            }
                        }
                    set_one:
                        c.V0 = 1;
                    compare_hit:
                        if (c.S1 != c.V0) {
                            c.V0 = c.S2 & 64;
                            goto next_object;
                        }
                        c.V0 = c.S2 & 64;
                        // Under flag 64 hits are only counted, so query+28 can pass the capacity
                        // at query+24. Without it, an object with bit 0x20 in its byte at +52
                        // clears bit 14 (mask 0xFFFFBFFF) in two words: +72 of the scratchpad
                        // object and +40 of the record at that object's +12.
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU8(c.S0 + 52);
                            c.V0 = c.V0 & 32;
                            if (c.V0 == 0) {
                                c.A1 = 0xFFFFBFFF;
                            } else {
                                c.A1 = 0xFFFFBFFF;
                                c.V1 = 0x1F800000;
                                c.V1 = a.ReadU32(c.V1 + 0x00A4);
                                c.V0 = a.ReadU32(c.V1 + 72);
                                c.A0 = a.ReadU32(c.V1 + 12);
                                c.V0 = c.V0 & c.A1;
                                a.WriteU32(c.V1 + 72, c.V0);
                                c.V0 = a.ReadU32(c.A0 + 40);
                                c.V0 = c.V0 & c.A1;
                                a.WriteU32(c.A0 + 40, c.V0);
                            }
                            // Results are 8-byte entries {object pointer, squared distance} in the
                            // array at *(query+32). While count < capacity, the hit is appended at
                            // index count and the count rises. Example: count 2 writes
                            // array+16/+20 and becomes 3.
                            c.A1 = a.ReadU32(c.S3 + 28);
                            c.V1 = a.ReadU32(c.S3 + 24);
                            c.V0 = (uint)(c.A1 < c.V1 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = c.A1 << 3;
                                goto replace_farthest;
                            }
                            c.V0 = c.A1 << 3;
                            c.V1 = a.ReadU32(c.S3 + 32);
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32(c.V0 + 4, c.S4);
                            c.V0 = a.ReadU32(c.S3 + 28);
                            c.V1 = a.ReadU32(c.S3 + 32);
                            c.V0 = c.V0 << 3;
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32(c.V0, c.S0);
                        }
                    bump_count:
                        c.V0 = a.ReadU32(c.S3 + 28);
                        c.V0 = c.V0 + 1;
                        a.WriteU32(c.S3 + 28, c.V0);
                        goto next_object;
                    replace_farthest:
                        if (c.V1 != c.S1) {
                            c.A3 = 0xFFFFFFFF;
                        } else {
                            c.A3 = 0xFFFFFFFF;
                            c.V1 = a.ReadU32(c.S3 + 32);
                            c.V0 = a.ReadU32(c.V1 + 4);
                            c.V0 = (uint)(c.S4 < c.V0 ? 1 : 0);
                            if (c.V0 == 0) {
                                goto next_object;
                            }
                            a.WriteU32(c.V1 + 4, c.S4);
                            c.V0 = a.ReadU32(c.S3 + 32);
                            a.WriteU32(c.V0, c.S0);
                            goto next_object;
                        }
                        // Otherwise the loop finds the first entry with the largest distance,
                        // updating only on strictly greater values and starting from a max of 0.
                        // That entry is overwritten only if the new distance is smaller. Example:
                        // stored 50, 90, 90 and new 70 replace index 1. If all distances are 0, or
                        // count is 0, A3 stays -1 and nothing is stored.
                        c.A2 = 0;
                        if (c.A1 == 0) {
                            c.A0 = c.A2;
                        } else {
                            c.A0 = c.A2;
                            c.T0 = c.A1;
                            c.A1 = a.ReadU32(c.S3 + 32);
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V1 = a.ReadU32(c.A1 + 4);
                                c.V0 = (uint)(c.A2 < c.V1 ? 1 : 0);
                                if (c.V0 != 0) {
                                    c.A2 = c.V1;
                                    c.A3 = c.A0;
                                }
                                c.A0 = c.A0 + 1;
                                c.V0 = (uint)(c.A0 < c.T0 ? 1 : 0);
                                if (c.V0 == 0) {
                                    break;
                                }
                                c.A1 = c.A1 + 8;
                            }
                            c.A1 = c.A1 + 8;
                        }
                        c.V0 = 0xFFFFFFFF;
                        if (c.A3 == c.V0) {
                            c.A0 = c.A3 << 3;
                        } else {
                            c.A0 = c.A3 << 3;
                            c.V0 = a.ReadU32(c.S3 + 32);
                            c.V1 = c.A0 + c.V0;
                            c.V0 = a.ReadU32(c.V1 + 4);
                            c.V0 = (uint)(c.S4 < c.V0 ? 1 : 0);
                            if (c.V0 != 0) {
                                a.WriteU32(c.V1 + 4, c.S4);
                                c.V0 = a.ReadU32(c.S3 + 32);
                                c.V0 = c.A0 + c.V0;
                                a.WriteU32(c.V0, c.S0);
                            }
                        }
                    }
                }
            }
        next_object:
            c.S0 = a.ReadU32(c.S0 + 4);
            c.V0 = 0x800F0000;
            c.V0 -= 6012;
            if (c.S0 == c.V0) {
                break;
            }
            c.V0 = c.S2 & 1024;
        }
        c.V0 = c.S2 & 1024;
        func_80048C88(c, m);
    }

    /// <summary>
    /// This epilogue expects V0 = flags &amp; 1024, S3 = query, and SP still at func_80048758's
    /// frame. With the flag set and at least two stored hits it sorts them. It then returns the
    /// count from query+28 in V0 and restores S0–S6, RA and SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048C88(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        if (c.V0 != 0) {
            c.V0 = a.ReadU32(c.S3 + 28);
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.S3;
                c.RA = 0x80048CAC;
                func_80048CD8(c, m);
            }
        }
        c.V0 = a.ReadU32(c.S3 + 28);
        c.RA = a.ReadU32(c.SP + 140);
        c.S6 = a.ReadU32(c.SP + 136);
        c.S5 = a.ReadU32(c.SP + 132);
        c.S4 = a.ReadU32(c.SP + 128);
        c.S3 = a.ReadU32(c.SP + 124);
        c.S2 = a.ReadU32(c.SP + 120);
        c.S1 = a.ReadU32(c.SP + 116);
        c.S0 = a.ReadU32(c.SP + 112);
        c.SP = c.SP + 144;
    }

    /// <summary>
    /// This early exit follows a successful flag-128 check. It restores the same registers and
    /// frame as func_80048C88 but leaves V0 as the caller set it (1), and never reads the count.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048CB0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.RA = a.ReadU32(c.SP + 140);
        c.S6 = a.ReadU32(c.SP + 136);
        c.S5 = a.ReadU32(c.SP + 132);
        c.S4 = a.ReadU32(c.SP + 128);
        c.S3 = a.ReadU32(c.SP + 124);
        c.S2 = a.ReadU32(c.SP + 120);
        c.S1 = a.ReadU32(c.SP + 116);
        c.S0 = a.ReadU32(c.SP + 112);
        c.SP = c.SP + 144;
    }

    /// <summary>
    /// Bubble-sorts the 8-byte entries at *(A0+32) into ascending order of their second word, using
    /// the count at A0+28. Each pass swaps unsigned out-of-order neighbours through an 8-byte stack
    /// temporary and sets T0 = 1. Passes repeat until one makes no swap. A count of 0 would wrap
    /// the bound to 0xFFFFFFFF, and func_80048C88 calls this only with count ≥ 2. Example: 90, 25,
    /// 50 becomes 25, 50, 90 after one pass, and a second pass confirms it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80048CD8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP -= 8;
        c.T1 = 1;
        do {
            Interrupts.Poll(c, m);
            c.A3 = 0;
            c.V0 = a.ReadU32(c.A0 + 28);
            c.V0 = c.V0 - 1;
            if (c.V0 == 0) {
                c.T0 = c.A3;
            } else {
                c.T0 = c.A3;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A0 + 32);
                    c.A2 = c.A3 << 3;
                    c.A1 = c.A2 + c.V0;
                    c.V1 = a.ReadU32(c.A1 + 4);
                    c.V0 = a.ReadU32(c.A1 + 12);
                    // A swap happens only when entry i+1's distance is unsigned-less than entry
                    // i's, so equal distances keep their order.
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.A1);
                        a.WriteU32(c.SP, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 32);
                        c.V0 = c.A2 + c.V0;
                        c.V0 = a.ReadU32(c.V0 + 4);
                        a.WriteU32(c.SP + 4, c.V0);
                        c.V0 = a.ReadU32(c.A0 + 32);
                        c.V0 = c.A2 + c.V0;
                        c.V1 = a.ReadU32(c.V0 + 8);
                        a.WriteU32(c.V0, c.V1);
                        c.V0 = a.ReadU32(c.A0 + 32);
                        c.V0 = c.A2 + c.V0;
                        c.V1 = a.ReadU32(c.V0 + 12);
                        c.T0 = 1;
                        a.WriteU32(c.V0 + 4, c.V1);
                        c.V0 = a.ReadU32(c.A0 + 32);
                        c.V1 = a.ReadU32(c.SP);
                        c.V0 = c.A2 + c.V0;
                        a.WriteU32(c.V0 + 8, c.V1);
                        c.V0 = a.ReadU32(c.A0 + 32);
                        c.V1 = a.ReadU32(c.SP + 4);
                        c.V0 = c.A2 + c.V0;
                        a.WriteU32(c.V0 + 12, c.V1);
                    }
                    c.V0 = a.ReadU32(c.A0 + 28);
                    c.A3 = c.A3 + 1;
                    c.V0 = c.V0 - 1;
                    c.V0 = (uint)(c.A3 < c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            }
        } while (c.T0 == c.T1);
        c.SP = c.SP + 8;
    }
}
