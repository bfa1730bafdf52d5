/*
 * Adjusts three values held by the structure passed in A0, working through a shared block B at
 * 0x800F0000 - 7288. The halfwords at +2, +6 and +10 of that structure are copied into a start
 * triple (B+24/26/28) and a working triple (B+76/78/80). After that, repeated calls to
 * func_80037564 return a flag mask in S1, and each stage tests its bits to choose the next stage.
 * Each stage moves the working triple through func_80037FB8, func_8003844C, func_80037BC4 or
 * fixed-point steps, and most retry loops stop after four or five passes. Results may be saved
 * into the record S3 and written back to the caller's words at +0, +4 and +8. The final mask, with
 * bits 0x2 and 0x4 possibly added, is returned in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80036810(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        PSMemory __m = (PSMemory)m;
        // Reserves 88 bytes. S0 to S7 and RA are saved at SP+48 to SP+80 and restored at the end.
        // SP+16 to SP+40 serve as scratch vectors and as an outgoing argument slot.
        c.SP = unchecked(c.SP - 88);

        __m.WriteU32(c.SP + 72, c.S6);
        // S6 keeps the caller's A0 for the whole call. Its halfwords at +2, +6 and +10 are read
        // here, and its words at +0, +4 and +8 may be rewritten at the end.
        c.S6 = c.A0;
        c.A0 = 0x1F800000;
        // A0 now holds the record pointer P read from 0x1F800000 + 164. Later code re-reads that
        // pointer instead of trusting A0, because A0 is reused for arguments.
        c.A0 = __m.ReadU32((c.A0 + 164));
        __m.WriteU32(c.SP + 80, c.RA);
        __m.WriteU32(c.SP + 76, c.S7);
        __m.WriteU32(c.SP + 68, c.S5);
        __m.WriteU32(c.SP + 64, c.S4);
        __m.WriteU32(c.SP + 60, c.S3);
        __m.WriteU32(c.SP + 56, c.S2);
        __m.WriteU32(c.SP + 52, c.S1);
        __m.WriteU32(c.SP + 48, c.S0);
        // The 16-bit value at offset 4 of the object pointed to by P+12 chooses between two ways
        // of starting block words 0 and 4.
        c.V0 = __m.ReadU32((c.A0 + 12));
        c.V0 = __m.ReadU16((c.V0 + 4));
        // S3 is the record read from P+128. It is read throughout and receives the saved results
        // near the end.
        c.S3 = __m.ReadU32((c.A0 + 128));
        if (c.V0 != 0) {
            c.V0 = 0x800F0000;
        }
        else {
            // Zero case: block word 0 becomes 0x100 and word 4 becomes 4, and all the flag tests
            // below are skipped by jumping to the shared setup.
            c.V0 = 0x800F0000;
            c.V1 = 0x100;
            __m.WriteU32((c.V0 - 7288), c.V1);
            c.V0 = (c.V0 - 7288);
            c.V1 = 4;
            __m.WriteU32((c.V0 + 4), c.V1);
            goto L_0;
        }
        // Non-zero case: both words start at 0, and word 4 may gain bits from the tests that
        // follow.
        c.A1 = (c.V0 - 7288);
        __m.WriteU32((c.V0 - 7288), 0);
        __m.WriteU32((c.A1 + 4), 0);
        c.V0 = __m.ReadU32((c.A0 + 80));
        c.V1 = 0x100000;
        c.V0 = c.V0 & c.V1;
        // Word 4 becomes 2 only when all of these hold: bit 0x100000 of P+80 is clear, S3+128 is
        // neither 0 nor 0x800D4FB4, and bit 0x800000 of P+84 is clear.
        if (c.V0 == 0) {
            c.V1 = __m.ReadU32((c.S3 + 128));
            if (c.V1 == 0) {
                c.V0 = 0x800D0000;
            }
            else {
                c.V0 = 0x800D0000;
                c.V0 = c.V0 + 0x4FB4;
                if (c.V1 == c.V0) {
                    c.V1 = 0x800000;
                }
                else {
                    c.V1 = 0x800000;
                    c.V0 = __m.ReadU32((c.A0 + 84));
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0) {
                        c.V0 = 2;
                    }
                    else {
                        c.V0 = 2;
                        __m.WriteU32((c.A1 + 4), c.V0);
                    }
                }
            }
        }
        // Bit 4 is ORed into word 4 when the word at P+136 is non-zero. A 2 set above is kept.
        c.V0 = 0x1F800000;
        c.V0 = __m.ReadU32((c.V0 + 164));
        c.V0 = __m.ReadU32((c.V0 + 136));
        if (c.V0 == 0) {
            c.V1 = 0x800F0000;
        }
        else {
            c.V1 = 0x800F0000;
            c.V1 = (c.V1 - 7288);
            c.V0 = __m.ReadU32((c.V1 + 4));
            c.V0 = c.V0 | 4;
            __m.WriteU32((c.V1 + 4), c.V0);
        }
        // B+68 is cleared before func_80037564 runs. S7 reads it back after that first call.
        L_0:
        c.V0 = 0x800F0000;
        c.A1 = (c.V0 - 7288);
        __m.WriteU32((c.A1 + 68), 0);
        // The caller's halfwords are sign-extended and stored as the start triple.
        c.V0 = (uint)(short)__m.ReadU16((c.S6 + 2));
        __m.WriteU16((c.A1 + 24), (ushort)(c.V0));
        c.A0 = (uint)(short)__m.ReadU16((c.S6 + 6));
        __m.WriteU16((c.A1 + 26), (ushort)(c.A0));
        c.V1 = (uint)(short)__m.ReadU16((c.S6 + 10));
        // The 32-bit read copies B+24 and B+26 in one step, so the working triple starts equal to
        // the start triple.
        c.V0 = __m.ReadU32((c.A1 + 24));
        __m.WriteU16((c.A1 + 28), (ushort)(c.V1));
        __m.WriteU32((c.A1 + 76), c.V0);
        __m.WriteU16((c.A1 + 80), (ushort)(c.V1));
        // B+8 gets the larger of S3+122 and the start's middle value. B+12 gets the smaller one
        // minus the signed halfword at offset 88 of the object at P+8. Example: S3+122 = 100,
        // middle = 150 and offset 88 = 20 give B+8 = 150 and B+12 = 80.
        c.V1 = (uint)(short)__m.ReadU16((c.S3 + 122));
        c.V0 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = 0x1F800000;
            c.V0 = __m.ReadU32((c.V0 + 164));
            __m.WriteU32((c.A1 + 8), c.A0);
            c.V1 = __m.ReadU32((c.V0 + 8));
            c.V0 = (uint)(short)__m.ReadU16((c.S3 + 122));
            c.V1 = (uint)(short)__m.ReadU16((c.V1 + 88));
            c.V0 = unchecked(c.V0 - c.V1);
        }
        else {
            c.V0 = 0x1F800000;
            c.V0 = __m.ReadU32((c.V0 + 164));
            __m.WriteU32((c.A1 + 8), c.V1);
            c.V0 = __m.ReadU32((c.V0 + 8));
            c.V0 = (uint)(short)__m.ReadU16((c.V0 + 88));
            c.V0 = unchecked(c.A0 - c.V0);
        }
        __m.WriteU32((c.A1 + 12), c.V0);
        // The first flag mask goes to S1, which every later stage tests and extends.
        c.RA = 0x8003698C;
        func_80037564(c, m);
        c.S1 = c.V0;
        c.V1 = 0x800F0000;
        c.A1 = 0x1F800000;
        c.A1 = __m.ReadU32((c.A1 + 164));
        c.V1 = (c.V1 - 7288);
        c.V0 = __m.ReadU32((c.A1 + 84));
        // S7 holds B+68 as it stands after that call, and is passed much later as the third
        // argument of func_80037BC4.
        c.S7 = __m.ReadU32((c.V1 + 68));
        c.V0 = c.V0 & 0x1000;
        // func_8003844C is consulted only when bit 0x1000 of P+84 is clear, bit 0x20 of the mask
        // is set and P+124 is non-zero. Its arguments 0xC000, 0x200 and 1 are the same at every
        // call site in this method.
        if (c.V0 != 0) {
            c.V0 = c.S1 & 0x801;
        }
        else {
            c.V0 = c.S1 & 0x801;
            c.V0 = c.S1 & 0x20;
            if (c.V0 == 0) {
                c.V0 = c.S1 & 0x801;
            }
            else {
                c.V0 = c.S1 & 0x801;
                c.V0 = __m.ReadU32((c.A1 + 124));
                if (c.V0 == 0) {
                    c.A0 = (c.V1 + 76);
                }
                else {
                    c.A0 = (c.V1 + 76);
                    c.A1 = 0xC000;
                    c.A2 = 0x200;
                    c.A3 = 1;
                    c.RA = 0x800369E0;
                    func_8003844C(c, m);
                    // A non-zero result adds bit 0x1. A zero result leaves the mask unchanged when
                    // S3+128 is zero. Otherwise it adds bit 0x1 if the signed byte at P+54 is
                    // below -1, and bit 0x800 if that byte is -1 or more.
                    if (c.V0 == 0) {
                        c.V0 = __m.ReadU32((c.S3 + 128));
                        if (c.V0 == 0) {
                            c.V0 = c.S1 & 0x801;
                            goto L_3;
                        }
                        c.V0 = c.S1 & 0x801;
                        c.V0 = 0x1F800000;
                        c.V0 = __m.ReadU32((c.V0 + 164));
                        c.V0 = (uint)(sbyte)__m.ReadU8((c.V0 + 54));
                        c.V0 = (uint)(((int)c.V0 < -1) ? 1 : 0);
                        if (c.V0 == 0) {
                            goto L_1;
                        }
                    }
                    c.S1 = c.S1 | 1;
                    goto L_2;
                    L_1:
                    c.S1 = c.S1 | 0x800;
                }
                L_2:
                c.V0 = c.S1 & 0x801;
            }
        }
        // When neither 0x1 nor 0x800 is set yet, up to four passes try again before giving up.
        L_3:
        if (c.V0 != 0) {
            c.V0 = c.S1 & 0x800;
            goto L_8;
        }
        c.V0 = c.S1 & 0x800;
        c.S2 = 4;
        c.S5 = 0x800F0000;
        // 0x800F0000 - 7212 is the same address as B+76, so S0 is the working triple and S4 is B.
        c.S0 = (c.S5 - 7212);
        c.S4 = (c.S0 - 76);
        c.V0 = c.S1 & 0x200;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Bit 0x200 passes the word at B+12 to func_80037FB8. Otherwise bit 0x400 passes the
            // working middle value (B+78). With neither bit set, the triple is not touched before
            // the next query.
            if (c.V0 == 0) {
                c.V0 = c.S1 & 0x400;
            }
            else {
                c.V0 = c.S1 & 0x400;
                c.A1 = __m.ReadU32((c.S4 + 12));
                goto L_4;
            }
            if (c.V0 == 0) {
                goto L_5;
            }
            c.A1 = (uint)(short)__m.ReadU16((c.S4 + 78));
            L_4:
            c.A0 = c.S0;
            c.RA = 0x80036A6C;
            func_80037FB8(c, m);
            L_5:
            c.RA = 0x80036A74;
            func_80037564(c, m);
            c.S1 = c.V0;
            c.V0 = c.S1 & 0x20;
            // A set 0x20 bit asks func_8003844C again when P+124 is non-zero, and a non-zero
            // answer adds bit 0x1.
            if (c.V0 == 0) {
                c.V0 = c.S1 & 0x801;
            }
            else {
                c.V0 = c.S1 & 0x801;
                c.V0 = 0x1F800000;
                c.V0 = __m.ReadU32((c.V0 + 164));
                c.V0 = __m.ReadU32((c.V0 + 124));
                if (c.V0 == 0) {
                    c.A0 = (c.S5 - 7212);
                }
                else {
                    c.A0 = (c.S5 - 7212);
                    c.A1 = 0xC000;
                    c.A2 = 0x200;
                    c.A3 = 1;
                    c.RA = 0x80036AB0;
                    func_8003844C(c, m);
                    if (c.V0 == 0) {
                        c.V0 = c.S1 & 0x801;
                        goto L_6;
                    }
                    c.V0 = c.S1 & 0x801;
                    c.S1 = c.S1 | 1;
                }
                c.V0 = c.S1 & 0x801;
            }
            L_6:
            if (c.V0 != 0) {
                c.S2 = unchecked(c.S2 - 1);
                goto L_21;
            }
            c.S2 = unchecked(c.S2 - 1);
            if ((int)c.S2 <= 0) {
                break;
            }
            c.V0 = c.S1 & 0x200;
        }
        c.V0 = c.S1 & 0x200;
        c.V0 = c.S1 & 0x1;
        goto L_22;
        // Reached when gp+1288 is zero in the stepping stage. The working triple is reset from the
        // start triple, and the 0x400 bit of the mask chooses the next stage.
        L_7:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = __m.ReadU32((c.S0 + 24));
        c.V1 = __m.ReadU16((c.S0 + 28));
        __m.WriteU32((c.S5 - 7212), c.V0);
        __m.WriteU16((c.S0 + 80), (ushort)(c.V1));
        goto L_10;
        // Bit 0x800 leads here. The stage below runs only when bit 0x100 of block word 0 is set;
        // otherwise the mask is judged as it stands.
        L_8:
        if (c.V0 == 0) {
            c.V1 = 0x800F0000;
            goto L_21;
        }
        c.V1 = 0x800F0000;
        c.V0 = __m.ReadU32((c.V1 - 7288));
        c.V0 = c.V0 & 0x100;
        if (c.V0 == 0) {
            c.S0 = (c.V1 - 7288);
            goto L_21;
        }
        c.S0 = (c.V1 - 7288);
        // B+16/18/20 is loaded from S3+120/122/124, and B+32/34/36 becomes the start triple minus
        // that triple. Example: start (500, 40, 300) and S3 (450, 40, 320) give (50, 0, -20).
        c.A0 = (c.SP + 32);
        c.V0 = __m.ReadU32((c.S3 + 120));
        c.A2 = __m.ReadU16((c.S0 + 24));
        c.A1 = (c.S0 + 40);
        __m.WriteU32((c.S0 + 16), c.V0);
        c.T0 = __m.ReadU16((c.S3 + 124));
        c.V0 = __m.ReadU16((c.S0 + 16));
        c.S2 = 4;
        // gp+1284 is cleared first. SP+32/36/40 carries the sign-extended x and z differences with
        // 0 in the middle, and B+40 is the second argument to func_800A4B88. B+40 and B+44 are
        // read later as a step vector.
        __m.WriteU32((c.GP + 1284), 0);
        __m.WriteU32((c.SP + 36), 0);
        c.V1 = __m.ReadU16((c.S0 + 26));
        c.A3 = __m.ReadU16((c.S0 + 18));
        c.A2 = (uint)(c.A2 - c.V0);
        c.V1 = (uint)(c.V1 - c.A3);
        __m.WriteU16((c.S0 + 32), (ushort)(c.A2));
        c.A2 = (uint)(c.A2 << 16);
        c.V0 = __m.ReadU16((c.S0 + 28));
        c.A2 = ((uint)((int)c.A2 >> 16));
        __m.WriteU16((c.S0 + 20), (ushort)(c.T0));
        __m.WriteU16((c.S0 + 34), (ushort)(c.V1));
        c.V0 = (uint)(c.V0 - c.T0);
        __m.WriteU16((c.S0 + 36), (ushort)(c.V0));
        c.V0 = (uint)(c.V0 << 16);
        c.V0 = ((uint)((int)c.V0 >> 16));
        __m.WriteU32((c.SP + 32), c.A2);
        __m.WriteU32((c.SP + 40), c.V0);
        c.RA = 0x80036B74;
        func_800A4B88(c, m);
        // The working triple takes S3's first and third values, with the start's middle value.
        c.V0 = __m.ReadU32((c.S0 + 16));
        c.V1 = __m.ReadU16((c.S0 + 20));
        c.A0 = __m.ReadU16((c.S0 + 26));
        c.S4 = (c.S0 + 76);
        __m.WriteU32((c.S0 + 76), c.V0);
        __m.WriteU16((c.S0 + 80), (ushort)(c.V1));
        __m.WriteU16((c.S0 + 78), (ushort)(c.A0));
        // Up to four passes. Bits 0x408 jump to L_12, bit 0x1 jumps to the stepping stage at L_9,
        // and bit 0x20 resets the working triple and asks func_8003844C.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x80036B98;
            func_80037564(c, m);
            c.S1 = c.V0;
            c.V0 = c.S1 & 0x408;
            if (c.V0 != 0) {
                c.V0 = c.S1 & 0x1;
                goto L_12;
            }
            c.V0 = c.S1 & 0x1;
            if (c.V0 != 0) {
                c.V0 = c.S1 & 0x20;
                goto L_9;
            }
            c.V0 = c.S1 & 0x20;
            if (c.V0 == 0) {
                c.A0 = (c.S0 + 76);
            }
            else {
                c.A0 = (c.S0 + 76);
                c.A1 = 0xC000;
                c.A2 = 0x200;
                c.V0 = __m.ReadU16((c.S0 + 16));
                c.V1 = __m.ReadU16((c.S0 + 26));
                c.T0 = __m.ReadU16((c.S0 + 20));
                c.A3 = 1;
                __m.WriteU16((c.S0 + 76), (ushort)(c.V0));
                __m.WriteU16((c.S0 + 78), (ushort)(c.V1));
                __m.WriteU16((c.S0 + 80), (ushort)(c.T0));
                c.RA = 0x80036BE0;
                func_8003844C(c, m);
                // A zero result reaches L_22 with bit 0x1 clear, so bit 0x4 is added. A non-zero
                // result sets bit 0x1 and goes on to the saving stage.
                if (c.V0 == 0) {
                    c.V0 = c.S1 & 0x1;
                    goto L_22;
                }
                c.V0 = c.S1 & 0x1;
                c.S1 = c.S1 | 1;
                goto L_21;
            }
            c.V0 = c.S1 & 0x200;
            if (c.V0 != 0) {
                c.A1 = __m.ReadU32((c.S0 + 12));
                c.A0 = c.S4;
                c.RA = 0x80036C08;
                func_80037FB8(c, m);
                c.S2 = unchecked(c.S2 - 1);
            }
            else {
                // Otherwise working x and z move back by the signed high bytes of B+40 and B+44
                // (the value >> 8), and B+32/36 grow by the same amounts. Example: B+40 = 0x0A00
                // lowers x by 10 and raises B+32 by 10.
                c.A1 = __m.ReadU16((c.S0 + 40));
                c.V0 = __m.ReadU16((c.S0 + 76));
                c.A0 = __m.ReadU16((c.S0 + 44));
                c.V1 = __m.ReadU16((c.S0 + 36));
                c.A1 = (uint)(c.A1 << 16);
                c.A1 = ((uint)((int)c.A1 >> 24));
                c.V0 = (uint)(c.V0 - c.A1);
                c.A0 = (uint)(c.A0 << 16);
                __m.WriteU16((c.S0 + 76), (ushort)(c.V0));
                c.V0 = __m.ReadU16((c.S0 + 80));
                c.A0 = ((uint)((int)c.A0 >> 24));
                c.V0 = (uint)(c.V0 - c.A0);
                __m.WriteU16((c.S0 + 80), (ushort)(c.V0));
                c.V0 = __m.ReadU16((c.S0 + 32));
                c.V1 = (uint)(c.V1 + c.A0);
                __m.WriteU16((c.S0 + 36), (ushort)(c.V1));
                c.V0 = (uint)(c.V0 + c.A1);
                __m.WriteU16((c.S0 + 32), (ushort)(c.V0));
                c.S2 = unchecked(c.S2 - 1);
            }
            if ((int)c.S2 <= 0) {
                break;
            }
            c.V0 = c.S1 & 0x1;
        }
        // Four passes without 0x1 or 0x408 lead to bit 0x4 being added. A set 0x1 falls into the
        // stepping stage.
        c.V0 = c.S1 & 0x1;
        if (c.V0 == 0) {
            goto L_26;
        }
        // Stepping stage, up to four passes. func_80037BC4 gets the working triple, B+32 and the
        // word at B+68. A non-zero gp+1288 afterwards supplies the object that stepping starts
        // from.
        L_9:
        c.S2 = 4;
        c.S5 = 0x800F0000;
        c.S4 = (c.S5 - 7212);
        c.S0 = (c.S4 - 76);
        c.A0 = c.S4;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A2 = __m.ReadU32((c.S0 + 68));
            c.A1 = (c.S4 - 44);
            c.RA = 0x80036C8C;
            func_80037BC4(c, m);
            c.V1 = __m.ReadU32((c.GP + 1288));
            if (c.V1 == 0) {
                c.A1 = (c.S0 + 76);
                goto L_7;
            }
            c.A1 = (c.S0 + 76);
            // The halfwords at offsets 12 and 16 of that object, shifted left 16, start two
            // fixed-point accumulators at SP+32 and SP+40.
            c.V0 = (uint)(short)__m.ReadU16((c.V1 + 12));
            c.V0 = (uint)(c.V0 << 16);
            __m.WriteU32((c.SP + 32), c.V0);
            c.V0 = (uint)(short)__m.ReadU16((c.V1 + 16));
            c.V0 = (uint)(c.V0 << 16);
            __m.WriteU32((c.SP + 40), c.V0);
            // Each inner pass adds B+40 and B+44, shifted left 5, to the accumulators and stores
            // their upper halves as working x and z. The loop continues while func_8005D35C
            // returns exactly 1. Example: B+40 = 0x0800 adds 65536, so x advances by 1 per pass.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = __m.ReadU32((c.S0 + 68));
                c.V0 = (uint)(short)__m.ReadU16((c.S0 + 40));
                c.A2 = __m.ReadU32((c.SP + 32));
                c.V1 = __m.ReadU32((c.SP + 40));
                c.V0 = (uint)(c.V0 << 5);
                c.A2 = (uint)(c.A2 + c.V0);
                __m.WriteU32((c.SP + 32), c.A2);
                c.V0 = (uint)(short)__m.ReadU16((c.S0 + 44));
                c.A2 = ((uint)((int)c.A2 >> 16));
                c.V0 = (uint)(c.V0 << 5);
                c.V1 = (uint)(c.V1 + c.V0);
                __m.WriteU32((c.SP + 40), c.V1);
                c.V1 = ((uint)((int)c.V1 >> 16));
                __m.WriteU16((c.S0 + 76), (ushort)(c.A2));
                __m.WriteU16((c.S0 + 80), (ushort)(c.V1));
                c.RA = 0x80036CFC;
                func_8005D35C(c, m);
                c.V1 = 1;
                if (c.V0 != c.V1) {
                    break;
                }
                c.A1 = (c.S0 + 76);
            }
            c.A1 = (c.S0 + 76);
            c.RA = 0x80036D10;
            func_80037564(c, m);
            c.S1 = c.V0;
            // With bit 0x1 clear the stage ends with the 0x400 test. With it set, the stage
            // repeats until four passes are used.
            c.V0 = c.S1 & 0x1;
            if (c.V0 == 0) {
                c.V0 = c.S1 & 0x400;
                goto L_11;
            }
            c.V0 = c.S1 & 0x400;
            c.S2 = unchecked(c.S2 - 1);
            if ((int)c.S2 <= 0) {
                break;
            }
            c.A0 = c.S4;
        }
        c.A0 = c.S4;
        L_10:
        c.V0 = c.S1 & 0x400;
        // Bit 0x400 chooses the L_12 stage. Otherwise L_13 projects the start onto the object at
        // gp+1288.
        L_11:
        if (c.V0 == 0) {
            goto L_13;
        }
        // func_8003825C is skipped when B+68 equals 0x800D4FB4. Otherwise it receives the pointer
        // at offset 4 of the B+72 object, B+48, B+16 and B+24, with the working triple passed in
        // the stack slot SP+16.
        L_12:
        c.V0 = 0x800F0000;
        c.S0 = (c.V0 - 7288);
        c.V1 = __m.ReadU32((c.S0 + 68));
        c.V0 = 0x800D0000;
        c.V0 = c.V0 + 0x4FB4;
        if (c.V1 == c.V0) {
            c.A1 = (c.S0 + 48);
        }
        else {
            c.A1 = (c.S0 + 48);
            c.A2 = (c.S0 + 16);
            c.V1 = __m.ReadU32((c.S0 + 72));
            c.V0 = (c.S0 + 76);
            __m.WriteU32((c.SP + 16), c.V0);
            c.A0 = __m.ReadU32((c.V1 + 4));
            c.A3 = (c.S0 + 24);
            c.RA = 0x80036D70;
            func_8003825C(c, m);
        }
        // When the working middle value is below the start's, the old value goes to offset 16 of
        // the B+72 object and the start value is restored. func_80037FB8 then receives the working
        // triple and that value.
        c.V0 = (uint)(short)__m.ReadU16((c.S0 + 78));
        c.V1 = (uint)(short)__m.ReadU16((c.S0 + 26));
        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
        c.V1 = __m.ReadU16((c.S0 + 78));
        if (c.V0 == 0) {
            c.A0 = (c.S0 + 76);
        }
        else {
            c.A0 = (c.S0 + 76);
            c.V0 = __m.ReadU32((c.S0 + 72));
            __m.WriteU16((c.V0 + 16), (ushort)(c.V1));
            c.V0 = __m.ReadU16((c.S0 + 26));
            c.A1 = (uint)(c.V0 << 16);
            c.A1 = ((uint)((int)c.A1 >> 16));
            __m.WriteU16((c.S0 + 78), (ushort)(c.V0));
            c.RA = 0x80036DB0;
            func_80037FB8(c, m);
        }
        // The resulting x and z are staged at SP+24/28 for the approach stage.
        c.V0 = __m.ReadU16((c.S0 + 76));
        c.V1 = __m.ReadU16((c.S0 + 80));
        __m.WriteU16((c.SP + 24), (ushort)(c.V0));
        __m.WriteU16((c.SP + 28), (ushort)(c.V1));
        goto L_14;
        // With no object at gp+1288, the working middle value is reset and the mask refreshed at
        // L_20.
        L_13:
        c.V1 = __m.ReadU32((c.GP + 1288));
        if (c.V1 == 0) {
            c.A0 = (c.SP + 32);
            goto L_20;
        }
        c.A0 = (c.SP + 32);
        // func_800A4B9C transforms the vector at offsets 4 and 8 in place. The start's x/z offset
        // from the point at offsets 12 and 16 is projected onto it, with 4096 as the scale of 1.
        // Example: vector (4096, 0) and offset (300, 50) give a dot of 300, so x = point x + 300
        // and z = point z.
        c.V0 = (uint)(short)__m.ReadU16((c.V1 + 4));
        __m.WriteU32((c.SP + 36), 0);
        __m.WriteU32((c.SP + 32), c.V0);
        c.V0 = (uint)(short)__m.ReadU16((c.V1 + 8));
        c.A1 = c.A0;
        __m.WriteU32((c.SP + 40), c.V0);
        c.RA = 0x80036DF0;
        func_800A4B9C(c, m);
        c.A1 = 0x800F0000;
        c.A1 = (c.A1 - 7288);
        c.A2 = __m.ReadU32((c.GP + 1288));
        c.V1 = __m.ReadU16((c.A1 + 24));
        c.V0 = __m.ReadU16((c.A2 + 12));
        c.A3 = __m.ReadU32((c.SP + 32));
        c.V1 = (uint)(c.V1 - c.V0);
        c.V0 = (uint)(c.V1 << 16);
        c.V0 = ((uint)((int)c.V0 >> 16));
        // HI is written for each product, but only LO feeds the results.
        long result0 = ((long)(int)c.V0 * (int)c.A3);
        c.LO = (uint)result0;
        c.HI = (uint)((ulong)result0 >> 32);
        __m.WriteU16((c.SP + 24), (ushort)(c.V1));
        c.V1 = __m.ReadU16((c.A1 + 28));
        c.V0 = __m.ReadU16((c.A2 + 16));
        c.A0 = __m.ReadU32((c.SP + 40));
        c.V1 = (uint)(c.V1 - c.V0);
        c.T0 = c.LO;
        c.V0 = (uint)(c.V1 << 16);
        c.V0 = ((uint)((int)c.V0 >> 16));
        long result1 = ((long)(int)c.V0 * (int)c.A0);
        c.LO = (uint)result1;
        c.HI = (uint)((ulong)result1 >> 32);
        c.T2 = c.LO;
        c.V0 = unchecked(c.T0 + c.T2);
        c.V0 = ((uint)((int)c.V0 >> 12));
        long result2 = ((long)(int)c.A3 * (int)c.V0);
        c.LO = (uint)result2;
        c.HI = (uint)((ulong)result2 >> 32);
        c.T0 = c.LO;
        long result3 = ((long)(int)c.A0 * (int)c.V0);
        c.LO = (uint)result3;
        c.HI = (uint)((ulong)result3 >> 32);
        __m.WriteU16((c.SP + 28), (ushort)(c.V1));
        c.V1 = __m.ReadU16((c.A2 + 12));
        c.V0 = ((uint)((int)c.T0 >> 12));
        c.V1 = (uint)(c.V1 + c.V0);
        __m.WriteU16((c.SP + 24), (ushort)(c.V1));
        c.A0 = __m.ReadU16((c.A2 + 16));
        c.V0 = __m.ReadU16((c.A1 + 26));
        // The projected point becomes the working triple, with the start's middle value, and is
        // also staged at SP+24/28.
        __m.WriteU16((c.A1 + 76), (ushort)(c.V1));
        __m.WriteU16((c.A1 + 78), (ushort)(c.V0));
        c.A3 = c.LO;
        c.V0 = ((uint)((int)c.A3 >> 12));
        c.A0 = (uint)(c.A0 + c.V0);
        __m.WriteU16((c.SP + 28), (ushort)(c.A0));
        __m.WriteU16((c.A1 + 80), (ushort)(c.A0));
        // Approach stage: the staged x/z minus the start is formed. When both parts are zero, only
        // one func_80037564 query is made.
        L_14:
        c.V0 = 0x800F0000;
        c.V1 = (uint)(short)__m.ReadU16((c.SP + 24));
        c.S0 = (c.V0 - 7288);
        __m.WriteU32((c.SP + 36), 0);
        c.A0 = (uint)(short)__m.ReadU16((c.S0 + 24));
        c.V0 = (uint)(short)__m.ReadU16((c.SP + 28));
        c.A1 = (uint)(short)__m.ReadU16((c.S0 + 28));
        c.V1 = unchecked(c.V1 - c.A0);
        c.V0 = unchecked(c.V0 - c.A1);
        __m.WriteU32((c.SP + 32), c.V1);
        c.V1 = c.V1 | c.V0;
        if (c.V1 == 0) {
            __m.WriteU32((c.SP + 40), c.V0);
        }
        else {
            __m.WriteU32((c.SP + 40), c.V0);
            c.A0 = (c.SP + 32);
            c.A1 = c.A0;
            c.RA = 0x80036ED4;
            // The difference is transformed in place. Up to four passes then handle 0x200 and
            // 0x400 as before, or add the vector >> 10 to working x and z. Bit 0x1 exits early.
            // Example: a component of 4096 adds 4 per pass.
            func_800A4B9C(c, m);
            c.S2 = 4;
            c.S4 = (c.S0 + 76);
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x80036EE4;
                func_80037564(c, m);
                c.S1 = c.V0;
                c.V0 = c.S1 & 0x1;
                if (c.V0 != 0) {
                    c.V0 = c.S1 & 0x200;
                    goto L_18;
                }
                c.V0 = c.S1 & 0x200;
                if (c.V0 == 0) {
                    c.V0 = c.S1 & 0x400;
                }
                else {
                    c.V0 = c.S1 & 0x400;
                    c.A1 = __m.ReadU32((c.S0 + 12));
                    goto L_15;
                }
                if (c.V0 == 0) {
                    goto L_16;
                }
                c.A1 = (uint)(short)__m.ReadU16((c.S0 + 78));
                L_15:
                c.A0 = c.S4;
                c.RA = 0x80036F1C;
                func_80037FB8(c, m);
                c.S2 = unchecked(c.S2 - 1);
                goto L_17;
                L_16:
                c.V0 = __m.ReadU32((c.SP + 32));
                c.V1 = __m.ReadU16((c.S0 + 76));
                c.V0 = ((uint)((int)c.V0 >> 10));
                c.V1 = (uint)(c.V1 + c.V0);
                __m.WriteU16((c.S0 + 76), (ushort)(c.V1));
                c.V0 = __m.ReadU32((c.SP + 40));
                c.V1 = __m.ReadU16((c.S0 + 80));
                c.V0 = ((uint)((int)c.V0 >> 10));
                c.V1 = (uint)(c.V1 + c.V0);
                __m.WriteU16((c.S0 + 80), (ushort)(c.V1));
                c.S2 = unchecked(c.S2 - 1);
                L_17:
                if ((int)c.S2 <= 0) {
                    break;
                }
                c.V0 = c.S1 & 0x800;
            }
            c.V0 = c.S1 & 0x800;
            goto L_19;
        }
        c.RA = 0x80036F68;
        func_80037564(c, m);
        c.S1 = c.V0;
        L_18:
        c.V0 = c.S1 & 0x800;
        // Bit 0x800 together with an object at gp+1288 starts the last adjustment. Without either,
        // control reaches L_22 with the 0x1 test.
        L_19:
        if (c.V0 == 0) {
            c.V0 = c.S1 & 0x1;
            goto L_22;
        }
        c.V0 = c.S1 & 0x1;
        c.A2 = __m.ReadU32((c.GP + 1288));
        if (c.A2 == 0) {
            c.V1 = 0x800F0000;
            goto L_22;
        }
        c.V1 = 0x800F0000;
        c.V1 = (c.V1 - 7288);
        // Squared offsets of the point read through the object's first pointer are taken from
        // B+16/B+20, with and without the vector at offsets 4 and 8 added. When the product in T2
        // is below their sum, that vector is negated. It is then passed to func_800A4B88 with
        // SP+24 as the second argument, and the halfwords at SP+24/26/28 are read back.
        c.V0 = __m.ReadU32((c.A2));
        c.A0 = (uint)(short)__m.ReadU16((c.V1 + 16));
        c.V0 = (uint)(short)__m.ReadU16((c.V0));
        c.V0 = unchecked(c.V0 - c.A0);
        long result4 = ((long)(int)c.V0 * (int)c.V0);
        c.LO = (uint)result4;
        c.HI = (uint)((ulong)result4 >> 32);
        __m.WriteU32((c.SP + 32), c.V0);
        c.V0 = __m.ReadU32((c.A2));
        c.A1 = (uint)(short)__m.ReadU16((c.V1 + 20));
        c.V0 = (uint)(short)__m.ReadU16((c.V0 + 4));
        c.T0 = c.LO;
        c.V0 = unchecked(c.V0 - c.A1);
        long result5 = ((long)(int)c.V0 * (int)c.V0);
        c.LO = (uint)result5;
        c.HI = (uint)((ulong)result5 >> 32);
        __m.WriteU32((c.SP + 40), c.V0);
        c.V0 = __m.ReadU32((c.A2));
        c.V1 = (uint)(short)__m.ReadU16((c.A2 + 4));
        c.V0 = (uint)(short)__m.ReadU16((c.V0));
        c.V0 = unchecked(c.V0 + c.V1);
        c.A3 = c.LO;
        c.V0 = unchecked(c.V0 - c.A0);
        c.V1 = (uint)(c.V0 << 1);
        long result6 = ((long)(int)c.V1 * (int)c.V0);
        c.LO = (uint)result6;
        c.HI = (uint)((ulong)result6 >> 32);
        __m.WriteU32((c.SP + 32), c.V0);
        c.V0 = __m.ReadU32((c.A2));
        c.V1 = (uint)(short)__m.ReadU16((c.A2 + 8));
        c.V0 = (uint)(short)__m.ReadU16((c.V0 + 4));
        c.V0 = unchecked(c.V0 + c.V1);
        c.V0 = unchecked(c.V0 - c.A1);
        __m.WriteU32((c.SP + 40), c.V0);
        c.V0 = unchecked(c.T0 + c.A3);
        c.T2 = c.LO;
        c.V0 = (uint)(((int)c.T2 < (int)c.V0) ? 1 : 0);
        if (c.V0 != 0) {
            c.V0 = (uint)(short)__m.ReadU16((c.A2 + 4));
            c.V0 = unchecked(0u - c.V0);
            __m.WriteU32((c.SP + 32), c.V0);
            c.V0 = (uint)(short)__m.ReadU16((c.A2 + 8));
            c.V0 = unchecked(0u - c.V0);
        }
        else {
            c.V0 = (uint)(short)__m.ReadU16((c.A2 + 4));
            __m.WriteU32((c.SP + 32), c.V0);
            c.V0 = (uint)(short)__m.ReadU16((c.A2 + 8));
        }
        __m.WriteU32((c.SP + 40), c.V0);
        c.A0 = (c.SP + 32);
        c.A1 = (c.SP + 24);
        c.RA = 0x80037060;
        func_800A4B88(c, m);
        c.V0 = 0x800F0000;
        c.S0 = (c.V0 - 7288);
        // The squared length of B+32/36 goes to func_8009B1AC, and its result doubled scales the
        // SP+24/28 vector by >> 12; the unscaled copy stays at SP+32/40. Example: result 100 and
        // SP+24 = 4096 give 200. The scaled vector, B+24 and S7 go to func_80037BC4.
        c.V0 = (uint)(short)__m.ReadU16((c.S0 + 32));
        long result7 = ((long)(int)c.V0 * (int)c.V0);
        c.LO = (uint)result7;
        c.HI = (uint)((ulong)result7 >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)(short)__m.ReadU16((c.S0 + 36));
        long result8 = ((long)(int)c.V0 * (int)c.V0);
        c.LO = (uint)result8;
        c.HI = (uint)((ulong)result8 >> 32);
        c.T0 = c.LO;
        c.A0 = unchecked(c.V1 + c.T0);
        c.RA = 0x80037090;
        func_8009B1AC(c, m);
        c.A3 = (uint)(short)__m.ReadU16((c.SP + 24));
        c.V0 = (uint)(c.V0 << 1);
        long result9 = ((long)(int)c.A3 * (int)c.V0);
        c.LO = (uint)result9;
        c.HI = (uint)((ulong)result9 >> 32);
        c.T2 = c.LO;
        c.V1 = (uint)(short)__m.ReadU16((c.SP + 28));
        long result10 = ((long)(int)c.V1 * (int)c.V0);
        c.LO = (uint)result10;
        c.HI = (uint)((ulong)result10 >> 32);
        c.A0 = (c.S0 + 24);
        c.A1 = (c.SP + 24);
        c.V0 = (uint)(short)__m.ReadU16((c.SP + 26));
        c.A2 = c.S7;
        __m.WriteU32((c.SP + 32), c.A3);
        __m.WriteU32((c.SP + 40), c.V1);
        __m.WriteU32((c.SP + 36), c.V0);
        c.V0 = ((uint)((int)c.T2 >> 12));
        __m.WriteU16((c.SP + 24), (ushort)(c.V0));
        c.T0 = c.LO;
        c.V0 = ((uint)((int)c.T0 >> 12));
        __m.WriteU16((c.SP + 28), (ushort)(c.V0));
        c.RA = 0x800370E0;
        func_80037BC4(c, m);
        // A zero gp+1288 now ends with the 0x1 test. Otherwise working x and z take the object's
        // halfwords at offsets 12 and 16.
        c.V1 = __m.ReadU32((c.GP + 1288));
        if (c.V1 == 0) {
            c.V0 = c.S1 & 0x1;
            goto L_22;
        }
        c.V0 = c.S1 & 0x1;
        c.V0 = __m.ReadU16((c.V1 + 12));
        __m.WriteU16((c.S0 + 76), (ushort)(c.V0));
        c.A0 = __m.ReadU16((c.V1 + 16));
        c.V0 = __m.ReadU32((c.SP + 32));
        c.V1 = __m.ReadU32((c.SP + 40));
        c.V0 = c.V0 | c.V1;
        if (c.V0 == 0) {
            __m.WriteU16((c.S0 + 80), (ushort)(c.A0));
            goto L_21;
        }
        __m.WriteU16((c.S0 + 80), (ushort)(c.A0));
        // Five passes. Each pass queries func_80037564 and stops on bit 0x1; otherwise it adds
        // SP+32/40 >> 10 to working x and z. The fifth nudge is not followed by another query.
        c.S2 = 5;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x80037124;
            func_80037564(c, m);
            c.S1 = c.V0;
            c.V0 = c.S1 & 0x1;
            if (c.V0 != 0) {
                c.S2 = unchecked(c.S2 - 1);
                goto L_23;
            }
            c.S2 = unchecked(c.S2 - 1);
            c.V0 = __m.ReadU32((c.SP + 32));
            c.V1 = __m.ReadU16((c.S0 + 76));
            c.V0 = ((uint)((int)c.V0 >> 10));
            c.V1 = (uint)(c.V1 + c.V0);
            __m.WriteU16((c.S0 + 76), (ushort)(c.V1));
            c.V0 = __m.ReadU32((c.SP + 40));
            c.V1 = __m.ReadU16((c.S0 + 80));
            c.V0 = ((uint)((int)c.V0 >> 10));
            c.V1 = (uint)(c.V1 + c.V0);
            if ((int)c.S2 <= 0) {
                break;
            }
            __m.WriteU16((c.S0 + 80), (ushort)(c.V1));
        }
        __m.WriteU16((c.S0 + 80), (ushort)(c.V1));
        c.V0 = c.S1 & 0x1;
        goto L_22;
        L_20:
        c.V0 = 0x800F0000;
        c.V0 = (c.V0 - 7288);
        c.V1 = __m.ReadU16((c.V0 + 26));
        __m.WriteU16((c.V0 + 78), (ushort)(c.V1));
        c.RA = 0x8003717C;
        func_80037564(c, m);
        c.S1 = c.V0;
        L_21:
        c.V0 = c.S1 & 0x1;
        // With bit 0x1 clear, bit 0x4 is added at L_26 and no write to S3 happens.
        L_22:
        if (c.V0 == 0) {
            goto L_26;
        }
        // With bit 0x20 set, S3+128 is cleared. Otherwise the saving stage runs, preceded by a
        // table lookup when bit 0x2 is set.
        L_23:
        c.V0 = c.S1 & 0x20;
        if (c.V0 != 0) {
            c.V0 = c.S1 & 0x2;
        }
        else {
            c.V0 = c.S1 & 0x2;
            if (c.V0 == 0) {
                c.V0 = 0x800F0000;
            }
            else {
                c.V0 = 0x800F0000;
                // 0x800F0000 - 7220 is B+68. The halfword at offset 8 of that object indexes the
                // pointer table at gp+1984. Bits 12 to 14 of the halfword it points to then index
                // bytes at 0x800F0000 - 10300. Example: 0x3456 masked with 0x7000 and shifted
                // gives 3.
                c.V0 = __m.ReadU32((c.V0 - 7220));
                c.V0 = __m.ReadU16((c.V0 + 8));
                c.V1 = __m.ReadU32((c.GP + 1984));
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = __m.ReadU32((c.V0));
                c.V0 = __m.ReadU16((c.V0));
                c.V1 = 0x800F0000;
                c.V1 = (c.V1 - 10300);
                c.V0 = c.V0 & 0x7000;
                c.V0 = (uint)(c.V0 >> 12);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = __m.ReadU8((c.V0));
                c.V0 = c.V0 & 0xC;
                // A byte with bit 0x4 or 0x8 set triggers func_80048548(0xCB, 1) and the optional
                // pointer call, but only while bit 0x2000000 of P+84 is clear. The bit is then
                // set, so these do not repeat until it is cleared below.
                if (c.V0 == 0) {
                    c.V1 = 0x2000000;
                }
                else {
                    c.V1 = 0x2000000;
                    c.V0 = 0x1F800000;
                    c.V0 = __m.ReadU32((c.V0 + 164));
                    c.V0 = __m.ReadU32((c.V0 + 84));
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0) {
                        c.A0 = 0xCB;
                    }
                    else {
                        c.A0 = 0xCB;
                        c.A1 = 1;
                        c.RA = 0x80037214;
                        func_80048548(c, m);
                        c.V0 = 0x800F0000;
                        // The pointer at offset 92 of the object at 0x800F0000 - 5844 is called
                        // through Dispatcher.Call only when it is non-zero.
                        c.V0 = __m.ReadU32((c.V0 - 5844));
                        c.V0 = __m.ReadU32((c.V0 + 92));
                        if (c.V0 != 0) {
                            c.RA = 0x80037238;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        }
                    }
                    c.V0 = 0x1F800000;
                    c.V0 = __m.ReadU32((c.V0 + 164));
                    c.V1 = __m.ReadU32((c.V0 + 84));
                    c.A0 = 0x2000000;
                    c.V1 = c.V1 | c.A0;
                    __m.WriteU32((c.V0 + 84), c.V1);
                    goto L_24;
                }
            }
            // When bit 0x2000000 of P+84 is set and P+96 is non-zero, working x and z are replaced
            // by S3+120/124, bit 0x2 is added and saving is skipped. Otherwise the bit is cleared
            // (0xFDFF0000 | 0xFFFF = 0xFDFFFFFF).
            c.A0 = 0x1F800000;
            c.A0 = __m.ReadU32((c.A0 + 164));
            c.V0 = __m.ReadU32((c.A0 + 84));
            c.V1 = 0x2000000;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0) {
                c.V1 = 0xFDFF0000;
            }
            else {
                c.V1 = 0xFDFF0000;
                c.V0 = __m.ReadU16((c.A0 + 96));
                if (c.V0 == 0) {
                    c.V0 = 0x800F0000;
                }
                else {
                    c.V0 = 0x800F0000;
                    c.V1 = __m.ReadU16((c.S3 + 120));
                    c.V0 = (c.V0 - 7288);
                    __m.WriteU16((c.V0 + 76), (ushort)(c.V1));
                    c.V1 = __m.ReadU16((c.S3 + 124));
                    c.S1 = c.S1 | 2;
                    __m.WriteU16((c.V0 + 80), (ushort)(c.V1));
                    goto L_25;
                }
            }
            c.V0 = __m.ReadU32((c.A0 + 84));
            c.V1 = c.V1 | 0xFFFF;
            c.V0 = c.V0 & c.V1;
            __m.WriteU32((c.A0 + 84), c.V0);
            // With B+68 equal to 0x800D4FB4, S3+132 is zeroed and S3+148/152 come from the object
            // at offset 4 of the B+72 object. Otherwise S3+132 holds that pointer and
            // S3+148/150/152 come from B+48/52/56.
            L_24:
            c.V0 = 0x800F0000;
            c.A0 = (c.V0 - 7288);
            c.V1 = __m.ReadU32((c.A0 + 68));
            c.V0 = 0x800D0000;
            c.V0 = c.V0 + 0x4FB4;
            if (c.V1 == c.V0) {
                __m.WriteU32((c.S3 + 132), 0);
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 8));
                __m.WriteU32((c.S3 + 136), c.V0);
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 12));
                __m.WriteU32((c.S3 + 140), c.V0);
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 4));
                c.V0 = __m.ReadU32((c.V0));
                __m.WriteU32((c.S3 + 148), c.V0);
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 4));
                c.V0 = __m.ReadU16((c.V0 + 4));
                __m.WriteU16((c.S3 + 152), (ushort)(c.V0));
            }
            else {
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 4));
                __m.WriteU32((c.S3 + 132), c.V0);
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 8));
                __m.WriteU32((c.S3 + 136), c.V0);
                c.V0 = __m.ReadU32((c.A0 + 72));
                c.V0 = __m.ReadU32((c.V0 + 12));
                __m.WriteU32((c.S3 + 140), c.V0);
                c.V0 = __m.ReadU16((c.A0 + 48));
                __m.WriteU16((c.S3 + 148), (ushort)(c.V0));
                c.V0 = __m.ReadU16((c.A0 + 52));
                __m.WriteU16((c.S3 + 150), (ushort)(c.V0));
                c.V0 = __m.ReadU16((c.A0 + 56));
                __m.WriteU16((c.S3 + 152), (ushort)(c.V0));
            }
            // Written on both branches: S3+128 records B+68, S3+144 and S3+158 get the halfword at
            // offset 16 of the B+72 object, and S3+156/160 get working x and z.
            c.V0 = 0x800F0000;
            c.V0 = (c.V0 - 7288);
            c.V1 = __m.ReadU32((c.V0 + 68));
            __m.WriteU32((c.S3 + 128), c.V1);
            c.V1 = __m.ReadU32((c.V0 + 72));
            c.V1 = __m.ReadU16((c.V1 + 16));
            __m.WriteU16((c.S3 + 144), (ushort)(c.V1));
            c.V1 = __m.ReadU16((c.V0 + 76));
            __m.WriteU16((c.S3 + 156), (ushort)(c.V1));
            c.V1 = __m.ReadU32((c.V0 + 72));
            c.V1 = __m.ReadU16((c.V1 + 16));
            __m.WriteU16((c.S3 + 158), (ushort)(c.V1));
            c.V0 = __m.ReadU16((c.V0 + 80));
            __m.WriteU16((c.S3 + 160), (ushort)(c.V0));
            goto L_25;
        }
        __m.WriteU32((c.S3 + 128), 0);
        // Bit 0x40 of P+80 skips both write-back paths below.
        L_25:
        c.V0 = 0x1F800000;
        c.V0 = __m.ReadU32((c.V0 + 164));
        c.V0 = __m.ReadU32((c.V0 + 80));
        c.V0 = c.V0 & 0x40;
        if (c.V0 != 0) {
            c.V0 = c.S1 & 0x4;
            goto L_28;
        }
        c.V0 = c.S1 & 0x4;
        c.V0 = 0x800F0000;
        c.A0 = (c.V0 - 7288);
        // A component is written back only when the caller's halfword at +2, +6 or +10 differs
        // from the working one; a matching component leaves its word untouched. Example: working x
        // 120 against a different halfword writes 120 << 16 = 0x00780000 to +0.
        c.V1 = (uint)(short)__m.ReadU16((c.A0 + 76));
        c.V0 = (uint)(short)__m.ReadU16((c.S6 + 2));
        if (c.V1 == c.V0) {
            c.V0 = (uint)(c.V1 << 16);
        }
        else {
            c.V0 = (uint)(c.V1 << 16);
            __m.WriteU32((c.S6 + 0), c.V0);
        }
        c.V1 = (uint)(short)__m.ReadU16((c.A0 + 78));
        c.V0 = (uint)(short)__m.ReadU16((c.S6 + 6));
        if (c.V1 == c.V0) {
            c.V0 = (uint)(c.V1 << 16);
        }
        else {
            c.V0 = (uint)(c.V1 << 16);
            __m.WriteU32((c.S6 + 4), c.V0);
        }
        c.V1 = (uint)(short)__m.ReadU16((c.A0 + 80));
        c.V0 = (uint)(short)__m.ReadU16((c.S6 + 10));
        if (c.V1 == c.V0) {
            c.V0 = (uint)(c.V1 << 16);
            goto L_27;
        }
        c.V0 = (uint)(c.V1 << 16);
        __m.WriteU32((c.S6 + 8), c.V0);
        goto L_27;
        // Paths arriving with bit 0x1 clear add bit 0x4 here.
        L_26:
        c.S1 = c.S1 | 0x4;
        L_27:
        c.V0 = c.S1 & 0x4;
        // This runs when bit 0x4 is set, bit 0x40 of P+80 is clear and S3+128 is non-zero. Unless
        // bit 0x10000 of P+84 is set, the first and third values are restored from S3+156/160 and
        // bit 0x1 of the byte at S3+164 is set.
        L_28:
        if (c.V0 != 0) {
            c.V1 = 0x1F800000;
            c.V1 = __m.ReadU32((c.V1 + 164));
            c.V0 = __m.ReadU32((c.V1 + 80));
            c.V0 = c.V0 & 0x40;
            if (c.V0 == 0) {
                c.V0 = __m.ReadU32((c.S3 + 128));
                if (c.V0 != 0) {
                    c.V0 = __m.ReadU32((c.V1 + 84));
                    c.V1 = 0x10000;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0) {
                        c.V0 = 0x800F0000;
                    }
                    else {
                        c.V0 = 0x800F0000;
                        c.V0 = (uint)(short)__m.ReadU16((c.S3 + 156));
                        c.V0 = (uint)(c.V0 << 16);
                        __m.WriteU32((c.S6 + 0), c.V0);
                        c.V0 = (uint)(short)__m.ReadU16((c.S3 + 160));
                        c.V0 = (uint)(c.V0 << 16);
                        __m.WriteU32((c.S6 + 8), c.V0);
                        c.V0 = __m.ReadU8((c.S3 + 164));
                        c.V0 = c.V0 | 1;
                        __m.WriteU8((c.S3 + 164), (byte)(c.V0));
                        c.V0 = 0x800F0000;
                    }
                    // 0x800F0000 - 7210 is B+78. When S3+158 is below the working middle value, it
                    // replaces the caller's middle word and bit 0x2 is added.
                    c.V0 = (uint)(short)__m.ReadU16((c.V0 - 7210));
                    c.V1 = (uint)(short)__m.ReadU16((c.S3 + 158));
                    c.V0 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = (uint)(c.V1 << 16);
                    }
                    else {
                        c.V0 = (uint)(c.V1 << 16);
                        c.S1 = c.S1 | 0x2;
                        __m.WriteU32((c.S6 + 4), c.V0);
                    }
                }
            }
        }
        // With bit 0x800000 of P+84 set, B+82 (0x800F0000 - 7206) is copied to S3+154.
        c.V0 = 0x1F800000;
        c.V0 = __m.ReadU32((c.V0 + 164));
        c.V0 = __m.ReadU32((c.V0 + 84));
        c.V1 = 0x800000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) {
            c.V0 = 0x800F0000;
        }
        else {
            c.V0 = 0x800F0000;
            c.V0 = __m.ReadU16((c.V0 - 7206));
            __m.WriteU16((c.S3 + 154), (ushort)(c.V0));
        }
        // V0 returns the final mask. The saved registers are then reloaded from the frame before
        // SP is released.
        c.V0 = c.S1;
        c.RA = __m.ReadU32((c.SP + 80));
        c.S7 = __m.ReadU32((c.SP + 76));
        c.S6 = __m.ReadU32((c.SP + 72));
        c.S5 = __m.ReadU32((c.SP + 68));
        c.S4 = __m.ReadU32((c.SP + 64));
        c.S3 = __m.ReadU32((c.SP + 60));
        c.S2 = __m.ReadU32((c.SP + 56));
        c.S1 = __m.ReadU32((c.SP + 52));
        c.S0 = __m.ReadU32((c.SP + 48));
        c.SP = (uint)(c.SP + 88);
    }
}
