/*
 * Routines that work on one shared object P, read through the pointer stored at offset 164 of the
 * fixed address 528482304, and on the block S that P+144 points to, whose first word Q leads to a
 * record array at Q+44 with 48-byte records. func_8001703C and func_800176FC fill three 16-bit
 * values at offsets 32, 34 and 36 of each record by mixing entries of a 16-bit table with the
 * amplitude at S+48, then pass Q to func_80096848. func_800172CC sets flags on P, writes a byte
 * into each record, and then runs func_800176FC and func_80017468, lowering P's halfword counter
 * at +90 by one around the second call. func_80017468 splits that counter into whole units of 120
 * and a remainder, which decide whether each record gets a full, partial or zero value. The
 * remaining routines lower or clamp the counter and raise flags and follow-up calls once it
 * crosses a limit.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_ps {
    /// <summary>
    /// Advances the phase words at S+40, S+44 and S+52 by 14, 10 and 6, and the amplitude at S+48
    /// by 7 while it is below 511, then rewrites every record. Both paths return with V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 8001703C
    public static void func_8001703C(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.SP = c.SP - 32;
        c.V0 = 528482304;
        // A3 holds P for now; the call to func_80048DB8 receives A0 = 0, A1 = S+4, A2 = P+16 and
        // A3 = P+36.
        c.A3 = x.ReadU32(c.V0 + 164);
        c.A0 = 0;
        x.WriteU32(c.SP + 24, c.RA);
        x.WriteU32(c.SP + 20, c.S1);
        x.WriteU32(c.SP + 16, c.S0);
        c.A2 = c.A3 + 16;
        c.S0 = x.ReadU32(c.A3 + 144);
        c.A3 = c.A3 + 36;
        c.A1 = c.S0 + 4;
        c.RA = 0x8001706C;
        MediEvil_game.func_80048DB8(c, m);
        // A zero result from func_80048DB8 ends the update early: func_80046D74 is called with A0
        // = A1 = 1, and S and the records are left unchanged.
        if (c.V0 != 0) {
            //  A0=00000001
            c.A0 = 1;
        }
        else {
            //  A0=00000001
            c.A0 = 1;
            //  A1=00000001
            c.A1 = c.A0;
            c.RA = 0x8001707C;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L_NO_JUMP_2;
        }
        // The new phases are kept in registers as well as stored: A3 for S+40, A1 for S+44 and A0
        // for S+52. The loop reads them from these registers.
        c.V0 = x.ReadU32(c.S0 + 40);
        c.V1 = x.ReadU32(c.S0 + 44);
        c.A3 = c.V0 + 14;
        c.A1 = c.V1 + 10;
        c.V0 = x.ReadU32(c.S0 + 52);
        c.V1 = x.ReadU32(c.S0 + 48);
        x.WriteU32(c.S0 + 40, c.A3);
        x.WriteU32(c.S0 + 44, c.A1);
        c.A0 = c.V0 + 6;
        // Unsigned compare, and the cap is tested before the add, so 504 becomes 511 and stops
        // there, while 505 becomes 512 and then stays.
        c.V0 = (uint)(c.V1 < 511 ? 1 : 0);
        if (c.V0 == 0) {
            x.WriteU32(c.S0 + 52, c.A0);
        }
        else {
            x.WriteU32(c.S0 + 52, c.A0);
            c.V0 = c.V1 + 7;
            x.WriteU32(c.S0 + 48, c.V0);
        }
        c.V1 = x.ReadU32(c.S0);
        c.V0 = x.ReadU32(c.V1 + 8);
        // A2 is the amplitude after this call's update and multiplies every table entry below. T8
        // is the record count at byte 3 of Q's header at Q+8, and V1 is the record array at Q+44.
        c.A2 = x.ReadU32(c.S0 + 48);
        c.T8 = x.ReadU8(c.V0 + 3);
        c.V1 = x.ReadU32(c.V1 + 44);
        // With a count of zero no record is touched, but func_80096848 is still called.
        if (c.T8 == 0) {
            c.T1 = 0;
        }
        else {
            c.T1 = 0;
            c.V0 = 2148401152;
            // T4 is a table of signed 16-bit entries with a 4-byte stride. (angle & 4095) << 2
            // indexes it, so angles wrap every 4096.
            c.T4 = c.V0 + 4576;
            // T0 points at offset 36 of record 0. The stores go to T0-4, T0-2 and T0, which are
            // offsets 32, 34 and 36, and T0 moves by 48 per record.
            c.T0 = c.V1 + 36;
            c.V1 = c.A1;
            c.T3 = c.A3;
            c.T2 = c.V1;
            c.T7 = c.A0;
            c.T6 = c.T2;
            // For record i the phases step as T5 = a+1024i, T6 = b+8i, T7 = c+4i, T2 = b+1024i, T3
            // = a+32i and V1 = b+4i, where a, b and c are the new values of S+40, S+44 and S+52.
            c.T5 = c.T3;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // A1 = min(i, T8 >> 1) weights the two smaller terms. Record 0 gets only the main
                // term, and with 6 records the weights run 0, 1, 2, 3, 3, 3.
                c.A1 = c.T8 >> 1;
                c.V0 = (uint)(c.T1 < c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.T5 & 4095;
                }
                else {
                    c.V0 = c.T5 & 4095;
                    c.A1 = c.T1;
                }
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T4;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                // (T6 << 4) & 16368 equals ((4*T6) & 4095) << 2, so this reads the table at angle
                // 4*T6. In the same way, (x << 5) & 16352 below reads angle 8*x.
                c.V0 = c.T6 << 4;
                c.V0 = c.V0 & 16368;
                c.V0 = c.V0 + c.T4;
                c.A3 = c.LO;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = c.T7 << 5;
                c.V0 = c.V0 & 16352;
                c.V0 = c.V0 + c.T4;
                c.A0 = c.LO;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.S1 = c.LO;
                c.V0 = c.A0 >> 16;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A0 = c.LO;
                c.V0 = c.S1 >> 17;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                // The offset 32 value is (main >> 13) + (second >> 16)*weight + (third >>
                // 17)*weight, wrapped to 12 bits by & 4095.
                c.V0 = c.A3 >> 13;
                c.V0 = c.V0 + c.A0;
                c.S1 = c.LO;
                c.V0 = c.V0 + c.S1;
                c.V0 = c.V0 & 4095;
                x.WriteU16(c.T0 - 4, (ushort)c.V0);
                // Offset 34 uses the same scheme with shifts 12, 16 and 15, applied to the
                // products at angles T2, 8*T3 and 8*V1.
                c.V0 = c.T2 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T4;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = c.T3 << 5;
                c.V0 = c.V0 & 16352;
                c.V0 = c.V0 + c.T4;
                c.A3 = c.LO;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 & 16352;
                c.V0 = c.V0 + c.T4;
                c.A0 = c.LO;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.S1 = c.LO;
                c.V0 = c.A0 >> 16;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.A0 = c.LO;
                c.V0 = c.S1 >> 15;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T5 = c.T5 + 1024;
                c.T1 = c.T1 + 1;
                c.T6 = c.T6 + 8;
                c.T7 = c.T7 + 4;
                c.T2 = c.T2 + 1024;
                c.T3 = c.T3 + 32;
                c.V1 = c.V1 + 4;
                // Offset 36 is cleared in every record.
                x.WriteU16(c.T0, (ushort)0x0000);
                c.V0 = c.A3 >> 12;
                c.V0 = c.V0 + c.A0;
                c.S1 = c.LO;
                c.V0 = c.V0 + c.S1;
                c.V0 = c.V0 & 4095;
                x.WriteU16(c.T0 - 2, (ushort)c.V0);
                c.V0 = (uint)(c.T1 < c.T8 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = c.T0 + 48;
            }
            c.T0 = c.T0 + 48;
        }
        // func_80096848 receives Q, 5 and P+16; func_800176FC makes the same call with 1 in place
        // of 5.
        c.A1 = 5;
        c.V0 = 528482304;
        c.A2 = x.ReadU32(c.V0 + 164);
        c.A0 = x.ReadU32(c.S0);
        c.A2 = c.A2 + 16;
        c.RA = 0x80017264;
        MediEvil_game.func_80096848(c, m);
        c.V0 = 0;
    // Both paths restore RA, S1 and S0 from the 32-byte frame.
    L_NO_JUMP_2:
        c.RA = x.ReadU32(c.SP + 24);
        c.S1 = x.ReadU32(c.SP + 20);
        c.S0 = x.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Lowers P's counter at +90 by 4. When the 16-bit result is negative (3 becomes 65535, for
    /// example), it sets bit 32768 in P's word at +76 and calls func_8004847C with A0 = P and A1 =
    /// 3. Returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 8001727C
    public static void func_8001727C(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.V0 = 528482304;
        c.A0 = x.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        x.WriteU32(c.SP + 16, c.RA);
        c.V0 = x.ReadU16(c.A0 + 90);
        c.V0 = c.V0 - 4;
        x.WriteU16(c.A0 + 90, (ushort)c.V0);
        // Shifting left by 16 moves bit 15 into the sign bit, so this test reads the stored
        // halfword as signed.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) {
            //  A1=00000003
            c.A1 = 3;
        }
        else {
            //  A1=00000003
            c.A1 = 3;
            c.V0 = x.ReadU32(c.A0 + 76);
            c.V0 = c.V0 | 32768;
            x.WriteU32(c.A0 + 76, c.V0);
            c.RA = 0x800172BC;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = x.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Sets bit 131072 of P+80 and bit 134217728 of P+84, fills Q+4 and a byte in each record, and
    /// then runs func_800176FC and func_80017468.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 800172CC
    public static void func_800172CC(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.SP = c.SP - 40;
        x.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        x.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0;
        c.A0 = x.ReadU32(c.S0 + 164);
        c.V1 = 131072;
        x.WriteU32(c.SP + 36, c.RA);
        x.WriteU32(c.SP + 32, c.S4);
        x.WriteU32(c.SP + 28, c.S3);
        x.WriteU32(c.SP + 24, c.S2);
        c.V0 = x.ReadU32(c.A0 + 80);
        c.S3 = x.ReadU32(c.A0 + 144);
        c.V0 = c.V0 | c.V1;
        x.WriteU32(c.A0 + 80, c.V0);
        c.V0 = x.ReadU32(c.A0 + 84);
        c.V1 = 134217728;
        c.V0 = c.V0 | c.V1;
        x.WriteU32(c.A0 + 84, c.V0);
        c.RA = 0x8001731C;
        // The result of func_800A43B8 is cut to 15 bits and offset by 49152, which gives a value
        // in 49152..81919 that is stored at Q+4.
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 32767;
        c.A1 = 49152;
        c.V1 = x.ReadU32(c.S3);
        c.A0 = x.ReadU32(c.S0 + 164);
        c.S2 = c.V0 + c.A1;
        x.WriteU32(c.V1 + 4, c.S2);
        // A second value is built the same way from the first word at the pointer held in P+12,
        // then shifted right by 8: 4660 gives 53812 and then 210.
        c.V0 = x.ReadU32(c.A0 + 12);
        c.A0 = x.ReadU32(c.S3);
        c.V1 = x.ReadU32(c.V0);
        c.S0 = x.ReadU32(c.A0 + 44);
        c.V0 = x.ReadU32(c.A0 + 8);
        c.V1 = c.V1 & 32767;
        c.V1 = c.V1 + c.A1;
        c.V0 = x.ReadU8(c.V0 + 3);
        c.V0 = c.V0 + 1;
        // The count byte plus one is at least 1, so this loop covers records 0 through the count
        // inclusive, one more record than the loop in func_8001703C.
        if (c.V0 == 0) {
            c.S2 = (uint)((int)c.V1 >> 8);
        }
        else {
            c.S2 = (uint)((int)c.V1 >> 8);
            c.V0 = 2147614720;
            // S4 is a byte table indexed by record number. Entry i is written to offset 40 of
            // record i, and then func_800966E8 is called with Q, i and the shifted value in S2.
            c.S4 = c.V0 - 15404;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.S1 + c.S4;
                c.V0 = x.ReadU8(c.V0);
                c.A1 = c.S1;
                x.WriteU8(c.S0 + 40, (byte)c.V0);
                c.A0 = x.ReadU32(c.S3);
                c.A2 = c.S2;
                c.RA = 0x80017388;
                MediEvil_game.func_800966E8(c, m);
                // The count is re-read from Q's header on each pass, so the bound follows any
                // change made to it during the loop.
                c.V0 = x.ReadU32(c.S3);
                c.V0 = x.ReadU32(c.V0 + 8);
                c.S1 = c.S1 + 1;
                c.V0 = x.ReadU8(c.V0 + 3);
                c.V0 = c.V0 + 1;
                c.V0 = (uint)(c.S1 < c.V0 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = c.S0 + 48;
            }
            c.S0 = c.S0 + 48;
        }
        // S0 is reused as the fixed base once the loop is done.
        c.S0 = 528482304;
        c.RA = 2147578808;
        // func_800176FC runs first; it resets the amplitude at S+48 to 511 and rewrites the
        // records.
        func_800176FC(c, m);
        c.V1 = x.ReadU32(c.S0 + 164);
        c.V0 = x.ReadU16(c.V1 + 90);
        // The counter is lowered by one only for the call to func_80017468 and restored
        // afterwards, so that call splits counter-1. A counter of 120 is split as 119, giving 0
        // whole units and a remainder of 119.
        c.V0 = c.V0 - 1;
        x.WriteU16(c.V1 + 90, (ushort)c.V0);
        c.RA = 2147578836;
        func_80017468(c, m);
        c.V1 = x.ReadU32(c.S0 + 164);
        c.V0 = x.ReadU16(c.V1 + 90);
        c.V0 = c.V0 + 1;
        x.WriteU16(c.V1 + 90, (ushort)c.V0);
        c.RA = x.ReadU32(c.SP + 36);
        c.S4 = x.ReadU32(c.SP + 32);
        c.S3 = x.ReadU32(c.SP + 28);
        c.S2 = x.ReadU32(c.SP + 24);
        c.S1 = x.ReadU32(c.SP + 20);
        c.S0 = x.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// When the signed byte at P+92 equals 6, raises P's counter at +90 to at least 600 and calls
    /// func_80046F04 with A0 = P. Otherwise it only clears the halfword at P+98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 8001740C
    public static void func_8001740C(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.V0 = 528482304;
        c.A0 = x.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        x.WriteU32(c.SP + 16, c.RA);
        c.V1 = (uint)(sbyte)x.ReadU8(c.A0 + 92);
        c.V0 = 6;
        if (c.V1 == c.V0) {
            // Signed compare: a counter of 250 is set to 600, while a value of 600 or more is left
            // as it is.
            c.V0 = (uint)(short)x.ReadU16(c.A0 + 90);
            c.V0 = (uint)((int)c.V0 < 600 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 600;
            }
            else {
                c.V0 = 600;
                x.WriteU16(c.A0 + 90, (ushort)c.V0);
            }
            c.RA = 2147578956;
            MediEvil_game.func_80046F04(c, m);
        }
        else {
            x.WriteU16(c.A0 + 98, (ushort)0);
        }
        c.RA = x.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Splits P's counter at +90 into whole units of 120 and a remainder. Each record then gets a
    /// byte at offset 41 and a func_800966E8 call scaled by that split. A counter of 600 or more
    /// changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 80017468
    public static void func_80017468(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.A2 = 528482304;
        c.A1 = x.ReadU32(c.A2 + 164);
        c.SP = c.SP - 56;
        x.WriteU32(c.SP + 52, c.RA);
        x.WriteU32(c.SP + 48, c.FP);
        x.WriteU32(c.SP + 44, c.S7);
        x.WriteU32(c.SP + 40, c.S6);
        x.WriteU32(c.SP + 36, c.S5);
        x.WriteU32(c.SP + 32, c.S4);
        x.WriteU32(c.SP + 28, c.S3);
        x.WriteU32(c.SP + 24, c.S2);
        x.WriteU32(c.SP + 20, c.S1);
        x.WriteU32(c.SP + 16, c.S0);
        c.V0 = x.ReadU16(c.A1 + 90);
        c.S3 = x.ReadU32(c.A1 + 144);
        c.V1 = c.V0 << 16;
        // A0 is the counter sign-extended from 16 bits, so any negative value passes the < 600
        // test.
        c.A0 = (uint)((int)c.V1 >> 16);
        c.V0 = (uint)((int)c.A0 < 600 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 2290614272;
        }
        else {
            c.V0 = 2290614272;
            c.V0 = c.V0 | 34953;
            {
                // Multiplying by 2290614272|34953, keeping HI, adding the dividend, shifting by 6
                // and subtracting the sign word is a signed division by 120 that rounds toward
                // zero. For example, 599 gives 4 and -130 gives -1.
                long product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T1 = c.HI;
            c.V0 = c.T1 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 16;
            // T0 is byte 2 of Q's header and A3 is the word at Q+4. Their product later sets the
            // full value.
            c.A0 = x.ReadU32(c.S3);
            c.S4 = (uint)((int)c.V0 >> 16);
            c.V1 = x.ReadU32(c.A0 + 8);
            c.A3 = x.ReadU32(c.A0 + 4);
            c.T0 = x.ReadU8(c.V1 + 2);
            // A non-zero unit count sets the bits in mask 12 of the byte at P+52 and clears bit 16
            // of P+80. A unit count of zero clears those bits and sets bit 16.
            if (c.S4 != 0) {
                c.V1 = 4294967279;
            }
            else {
                c.V1 = 4294967279;
                c.V0 = x.ReadU8(c.A1 + 52);
                c.V0 = c.V0 & 243;
                x.WriteU8(c.A1 + 52, (byte)c.V0);
                c.V1 = x.ReadU32(c.A2 + 164);
                c.V0 = x.ReadU32(c.V1 + 80);
                c.V0 = c.V0 | 16;
                x.WriteU32(c.V1 + 80, c.V0);
                goto L_NO_JUMP_6;
            }
            c.V0 = x.ReadU8(c.A1 + 52);
            c.V0 = c.V0 | 12;
            x.WriteU8(c.A1 + 52, (byte)c.V0);
            c.A0 = x.ReadU32(c.A2 + 164);
            c.V0 = x.ReadU32(c.A0 + 80);
            c.V0 = c.V0 & c.V1;
            x.WriteU32(c.A0 + 80, c.V0);
        L_NO_JUMP_6:
            c.V0 = 528482304;
            // (S4*16 - S4)*8 = S4*120, so S2 becomes the remainder. A counter of 300 gives S4 = 2
            // and a remainder of 60.
            c.V1 = c.S4 << 4;
            c.V1 = c.V1 - c.S4;
            c.V0 = x.ReadU32(c.V0 + 164);
            c.V1 = c.V1 << 3;
            c.A1 = (uint)(short)x.ReadU16(c.V0 + 90);
            c.A0 = x.ReadU32(c.V0 + 12);
            c.S2 = c.A1 - c.V1;
            c.V0 = x.ReadU32(c.A0);
            c.V1 = 49152;
            c.V0 = c.V0 & 32767;
            c.V0 = c.V0 + c.V1;
            // A remainder of 0 is treated as 1, which gives a fraction of 546 below instead of 0.
            if (c.S2 != 0) {
                c.S7 = (uint)((int)c.V0 >> 8);
            }
            else {
                c.S7 = (uint)((int)c.V0 >> 8);
                c.S2 = 1;
            }
            c.V1 = c.S2 << 16;
            c.V0 = 2290614272;
            c.V0 = c.V0 | 34953;
            {
                // An unsigned HI >> 6 divides by 120 again, turning the remainder into a 16.16
                // fraction: 60 gives 32768 and 1 gives 546.
                ulong product = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = x.ReadU32(c.S3);
            c.V0 = x.ReadU32(c.V1 + 8);
            c.S0 = 0;
            c.S6 = x.ReadU8(c.V0 + 3);
            c.V1 = x.ReadU32(c.V1 + 44);
            c.V0 = c.S6 + 1;
            c.T1 = c.HI;
            if (c.V0 == 0) {
                c.S2 = c.T1 >> 6;
            }
            else {
                c.S2 = c.T1 >> 6;
                {
                    long product = (long)(int)c.T0 * (long)(int)c.A3;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T1 = c.LO;
                // S5 = (header byte 2 times Q+4) >> 16 is the full byte, and FP = (S5 times the
                // fraction) >> 16 is the partial one.
                c.S5 = c.T1 >> 16;
                {
                    long product = (long)(int)c.S5 * (long)(int)c.S2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                // S1 walks offset 41 of each 48-byte record.
                c.S1 = c.V1 + 41;
                c.T1 = c.LO;
                c.FP = c.T1 >> 16;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Records below the unit count get S5 and argument S7. Record number S4 gets
                    // FP and (S7 * fraction) >> 16, and later records get 0 for both. With a
                    // counter of 300, records 0 and 1 are full and record 2 is half.
                    c.V0 = (uint)(c.S0 < c.S4 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A1 = c.S0;
                    }
                    else {
                        c.A1 = c.S0;
                        x.WriteU8(c.S1, (byte)c.S5);
                        c.A0 = x.ReadU32(c.S3);
                        c.A2 = c.S7;
                        c.RA = 0x800175F8;
                        MediEvil_game.func_800966E8(c, m);
                        c.S0 = c.S0 + 1;
                        goto L_NO_JUMP_7;
                    }
                    if (c.S0 != c.S4) {
                        {
                            long product = (long)(int)c.S7 * (long)(int)c.S2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                    }
                    else {
                        {
                            long product = (long)(int)c.S7 * (long)(int)c.S2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.A1 = c.S0;
                        x.WriteU8(c.S1, (byte)c.FP);
                        c.A0 = x.ReadU32(c.S3);
                        c.T1 = c.LO;
                        c.A2 = c.T1 >> 16;
                        c.RA = 0x80017620;
                        MediEvil_game.func_800966E8(c, m);
                        c.S0 = c.S0 + 1;
                        goto L_NO_JUMP_7;
                    }
                    c.A0 = x.ReadU32(c.S3);
                    c.A2 = 0;
                    c.RA = 0x80017634;
                    MediEvil_game.func_800966E8(c, m);
                    x.WriteU8(c.S1, (byte)0);
                    c.S0 = c.S0 + 1;
                L_NO_JUMP_7:
                    c.V0 = c.S6 + 1;
                    // As in func_800172CC, the bound is count+1, re-read on each pass.
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S1 = c.S1 + 48;
                }
                c.S1 = c.S1 + 48;
            }
            c.V0 = 528482304;
            c.A0 = x.ReadU32(c.V0 + 164);
            c.A1 = x.ReadU32(c.S3);
            c.RA = 0x80017660;
            // Finishes with a call to func_80096AF4 taking P and Q.
            MediEvil_game.func_80096AF4(c, m);
        }
        c.RA = x.ReadU32(c.SP + 52);
        c.FP = x.ReadU32(c.SP + 48);
        c.S7 = x.ReadU32(c.SP + 44);
        c.S6 = x.ReadU32(c.SP + 40);
        c.S5 = x.ReadU32(c.SP + 36);
        c.S4 = x.ReadU32(c.SP + 32);
        c.S3 = x.ReadU32(c.SP + 28);
        c.S2 = x.ReadU32(c.SP + 24);
        c.S1 = x.ReadU32(c.SP + 20);
        c.S0 = x.ReadU32(c.SP + 16);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Acts only when the word at offset 12 of the object pointed to from (2148466688-5844)+76
    /// equals 3 and the byte at offset 9 of that block is non-zero. It then sets bit 32768 in P+76,
    /// calls func_80042A34 with P and 4294967294 (-2 as signed), and calls func_80048548 with 134
    /// and 1. Returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 80017690
    public static void func_80017690_ps(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A0 = 528482304;
        c.V0 = 2148466688;
        c.A1 = c.V0 - 5844;
        x.WriteU32(c.SP + 16, c.RA);
        c.V0 = x.ReadU32(c.A1 + 76);
        c.V1 = 3;
        c.V0 = x.ReadU32(c.V0 + 12);
        c.A0 = x.ReadU32(c.A0 + 164);
        if (c.V0 == c.V1) {
            c.V0 = x.ReadU8(c.A1 + 9);
            if (c.V0 != 0) {
                c.V0 = x.ReadU32(c.A0 + 76);
                c.A1 = 4294967294;
                c.V0 = c.V0 | 32768;
                x.WriteU32(c.A0 + 76, c.V0);
                c.RA = 2147579616;
                MediEvil_game.func_80042A34(c, m);
                c.A0 = 134;
                c.A1 = 1;
                c.RA = 2147579628;
                MediEvil_game.func_80048548(c, m);
            }
        }
        c.RA = x.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Sets the amplitude at S+48 to its cap of 511 and recomputes offsets 32, 34 and 36 of records
    /// 1 to count-1 with that fixed amplitude, leaving record 0 as it was. It then calls
    /// func_80096848 with Q, 1 and P+16 and returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 800176FC
    public static void func_800176FC(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 528482304;
        c.V0 = x.ReadU32(c.V0 + 164);
        c.A2 = 1;
        x.WriteU32(c.SP + 16, c.RA);
        c.A3 = x.ReadU32(c.V0 + 144);
        c.V1 = x.ReadU32(c.A3);
        c.V0 = 511;
        x.WriteU32(c.A3 + 48, c.V0);
        c.V0 = x.ReadU32(c.V1 + 8);
        c.A0 = x.ReadU32(c.A3 + 44);
        c.T3 = x.ReadU8(c.V0 + 3);
        c.V1 = x.ReadU32(c.A3 + 40);
        c.V0 = (uint)(c.A2 < c.T3 ? 1 : 0);
        // The loop starts at index 1, so a count of 0 or 1 changes no record.
        if (c.V0 == 0) {
            c.T5 = 511;
        }
        else {
            c.T5 = 511;
            c.V0 = 2148401152;
            // Uses the same table as func_8001703C. The phases for record i are [S+40]+1024i,
            // [S+44]+1024i and [S+40]+8i, and the last is read at angle 4*x.
            c.T4 = c.V0 + 4576;
            c.T2 = c.V1 + 8;
            c.T1 = c.A0 + 1024;
            c.T0 = c.V1 + 1024;
            c.A1 = 48;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.T0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T4;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * 511;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = x.ReadU32(c.A3);
                // The record array is re-read from Q+44 before every store.
                c.V0 = x.ReadU32(c.V0 + 44);
                c.V0 = c.A1 + c.V0;
                c.V1 = c.LO;
                // Offset 32 is (entry * 511) >> 13 alone. Offset 34 adds the second product >> 13
                // and the third >> 16. Neither value is masked to 12 bits here, unlike in
                // func_8001703C.
                c.V1 = c.V1 >> 13;
                x.WriteU16(c.V0 + 32, (ushort)c.V1);
                c.V0 = c.T1 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T4;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * 511;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = c.T2 << 4;
                c.V0 = c.V0 & 16368;
                c.V0 = c.V0 + c.T4;
                c.V1 = c.LO;
                c.V0 = (uint)(short)x.ReadU16(c.V0);
                {
                    long product = (long)(int)c.V0 * 511;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.T0 + 1024;
                c.V0 = x.ReadU32(c.A3);
                c.A2 = c.A2 + 1;
                c.A0 = x.ReadU32(c.V0 + 44);
                c.V0 = c.V1 >> 13;
                c.A0 = c.A1 + c.A0;
                c.T7 = c.LO;
                c.V1 = c.T7 >> 16;
                c.V0 = c.V0 + c.V1;
                x.WriteU16(c.A0 + 34, (ushort)c.V0);
                c.V0 = x.ReadU32(c.A3);
                c.T1 = c.T1 + 1024;
                c.V0 = x.ReadU32(c.V0 + 44);
                c.T2 = c.T2 + 8;
                c.V0 = c.A1 + c.V0;
                x.WriteU16(c.V0 + 36, (ushort)0x0000);
                c.V0 = (uint)(c.A2 < c.T3 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                // A1 is the byte offset of the current record, 48 per index.
                c.A1 = c.A1 + 48;
            }
            c.A1 = c.A1 + 48;
        }
        c.V0 = 528482304;
        c.A1 = 1;
        c.A2 = x.ReadU32(c.V0 + 164);
        c.A0 = x.ReadU32(c.A3);
        c.A2 = c.A2 + 16;
        c.RA = 0x80017828;
        MediEvil_game.func_80096848(c, m);
        c.RA = x.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Works like func_8001727C, but the counter drops by 5. A value of 5 reaches 0 with no action,
    /// while 4 wraps to 65535 and triggers the flag and the func_8004847C call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    // Address: 80017838
    public static void func_80017838(CpuContext c, IMemory m) {
        PSMemory x = (PSMemory)m;
        c.V0 = 528482304;
        c.A0 = x.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        x.WriteU32(c.SP + 16, c.RA);
        c.V0 = x.ReadU16(c.A0 + 90);
        c.V0 = c.V0 - 5;
        x.WriteU16(c.A0 + 90, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) {
            //  A1=00000003
            c.A1 = 3;
        }
        else {
            //  A1=00000003
            c.A1 = 3;
            c.V0 = x.ReadU32(c.A0 + 76);
            c.V0 = c.V0 | 32768;
            x.WriteU32(c.A0 + 76, c.V0);
            c.RA = 0x80017878;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = x.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }
}
