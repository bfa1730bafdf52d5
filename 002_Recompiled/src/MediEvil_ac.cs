/*
 * Works on a CPU register context and an emulated memory, passing arguments in A0–A3 and in stack
 * slots from SP+16, and results in V0. func_80010138 builds a record whose pointer sits in the
 * word at 2148466688-5768. It stores a handle in the record's first word and clears both the
 * record's word at 44 and a counter at 2147614720-18308. func_80010344 later hands the same two
 * fields to other routines, func_80010560_ac tests the word at 44, and func_80010234 raises the
 * counter. A table of six 16-byte entries at 2147614720-19004 is copied by func_8001037C_ac before
 * func_80010400_ac blends it toward 255, since the blend starts from the copy at offset 14.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ac {
    /// <summary>
    /// Makes a run of sign-extended byte loads into At, each replacing the last, so At holds only
    /// the byte from 4294935532 when control passes to Dispatcher.Call with target 2147549496.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800100F0_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.At = (uint)(sbyte)a.ReadU8(28200);
        c.At = (uint)(sbyte)a.ReadU8(28260);
        c.At = (uint)(sbyte)a.ReadU8(28384);
        c.At = (uint)(sbyte)a.ReadU8(28384);
        c.At = (uint)(sbyte)a.ReadU8(28384);
        c.At = (uint)(sbyte)a.ReadU8(28380);
        c.At = (uint)(sbyte)a.ReadU8(28384);
        c.At = (uint)(sbyte)a.ReadU8(28332);
        c.At = (uint)(sbyte)a.ReadU8(4294936252);
        c.At = (uint)(sbyte)a.ReadU8(4294935224);
        c.At = (uint)(sbyte)a.ReadU8(4294936252);
        c.At = (uint)(sbyte)a.ReadU8(4294935316);
        c.At = (uint)(sbyte)a.ReadU8(4294936252);
        c.At = (uint)(sbyte)a.ReadU8(4294935440);
        c.At = (uint)(sbyte)a.ReadU8(4294935532);
        Dispatcher.Call(c, m, 2147549496);
    }

    /// <summary>
    /// Repeats the final seven loads of func_800100F0_ac and the same dispatch, so At again ends
    /// with the byte from 4294935532.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010118_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.At = (uint)(sbyte)a.ReadU8(4294936252);
        c.At = (uint)(sbyte)a.ReadU8(4294935224);
        c.At = (uint)(sbyte)a.ReadU8(4294936252);
        c.At = (uint)(sbyte)a.ReadU8(4294935316);
        c.At = (uint)(sbyte)a.ReadU8(4294936252);
        c.At = (uint)(sbyte)a.ReadU8(4294935440);
        c.At = (uint)(sbyte)a.ReadU8(4294935532);
        Dispatcher.Call(c, m, 2147549496);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010138_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Opens a 56-byte frame with S0, S1 and RA saved at 40, 44 and 48. The two entries that
        // follow restore from these same slots, so they rely on this layout.
        c.SP = c.SP - 56;
        c.A0 = 2147614720;
        c.A0 = c.A0 - 19116;
        c.A1 = 2148466688;
        c.A1 = c.A1 + 14756;
        c.A2 = 128;
        a.WriteU32(c.SP + 40, c.S0);
        // S0 = 2148466688-5844, and S1 is the word at S0+76, which is 2148466688-5768. That is the
        // slot func_80010344 and func_80010560_ac load, so all three work on one record.
        c.S0 = 2148466688;
        c.S0 = c.S0 - 5844;
        a.WriteU32(c.SP + 48, c.RA);
        a.WriteU32(c.SP + 44, c.S1);
        c.S1 = a.ReadU32(c.S0 + 76);
        c.A3 = 0;
        // RA is set to the return point before each call, so the callee sees the link value it
        // expects.
        c.RA = 2147549552;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;
        c.V0 = 2148466688;
        c.A1 = a.ReadU32(c.V0 - 9292);
        c.A2 = 0;
        // The handle returned by func_800A48D0 goes into the record's first word, where
        // func_80010344 later reads it for func_800A4B40.
        a.WriteU32(c.S1, c.A0);
        c.RA = 2147549576;
        MediEvil_game.func_8009F530(c, m);
        c.A0 = 2147614720;
        c.A0 = c.A0 - 16456;
        c.RA = 2147549588;
        Dispatcher.Call(c, m, 2147550892);
        c.A0 = 2147614720;
        c.A0 = c.A0 - 16424;
        c.RA = 2147549600;
        Dispatcher.Call(c, m, 2147550892);
        // 2228224 and 21776 share no bits, so the OR gives 2,250,000. It goes to SP+16 together
        // with 0, 0, 0, 10 and S1+8 as the arguments after A0–A3 for func_8003C344.
        c.V0 = 2228224;
        c.V0 = c.V0 | 21776;
        c.A0 = 5;
        c.A1 = 30;
        c.A2 = 61;
        c.A3 = 0;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = 10;
        a.WriteU32(c.SP + 32, c.V0);
        // S1+8 is the part of the record that func_80010344 later passes to func_8003C3F4.
        c.V0 = c.S1 + 8;
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, 0);
        a.WriteU32(c.SP + 36, c.V0);
        c.RA = 2147549660;
        MediEvil_game.func_8003C344(c, m);
        c.A0 = 44630;
        c.A1 = 49152;
        c.A2 = 0;
        a.WriteU8(c.S0 + 11, 0);
        a.WriteU8(c.S0 + 12, 0);
        c.RA = 2147549684;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 44620;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147549700;
        MediEvil_game.func_8004E730(c, m);
        c.V0 = 2147614720;
        c.V1 = 2147614720;
        // Zeroes the counter that func_80010234 raises and the record's word at 44 that
        // func_80010560_ac tests, so both start from 0 after this setup.
        a.WriteU32(c.V0 - 18308, 0);
        c.V0 = 1;
        a.WriteU32(c.S1 + 44, 0);
        a.WriteU32(c.V1 - 13472, c.V0);
        c.RA = 2147549728;
        Dispatcher.Call(c, m, 2147550076);
        c.RA = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Resumes the func_80010138 sequence at the store into the record. The caller must already
    /// have opened the 56-byte frame, saved S0, S1 and RA at 40–48, set S0 and S1, and put the
    /// handle in A0, because the end restores from those slots and adds 56 to SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010180_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        a.WriteU32(c.S1, c.A0);
        c.RA = 2147549576;
        MediEvil_game.func_8009F530(c, m);
        c.A0 = 2147614720;
        c.A0 = c.A0 - 16456;
        c.RA = 2147549588;
        Dispatcher.Call(c, m, 2147550892);
        c.A0 = 2147614720;
        c.A0 = c.A0 - 16424;
        c.RA = 2147549600;
        Dispatcher.Call(c, m, 2147550892);
        c.V0 = 2228224;
        c.V0 = c.V0 | 21776;
        c.A0 = 5;
        c.A1 = 30;
        c.A2 = 61;
        c.A3 = 0;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = 10;
        a.WriteU32(c.SP + 32, c.V0);
        c.V0 = c.S1 + 8;
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 24, 0);
        a.WriteU32(c.SP + 28, 0);
        a.WriteU32(c.SP + 36, c.V0);
        c.RA = 2147549660;
        MediEvil_game.func_8003C344(c, m);
        c.A0 = 44630;
        c.A1 = 49152;
        c.A2 = 0;
        a.WriteU8(c.S0 + 11, 0);
        a.WriteU8(c.S0 + 12, 0);
        c.RA = 2147549684;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 44620;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147549700;
        MediEvil_game.func_8004E730(c, m);
        c.V0 = 2147614720;
        c.V1 = 2147614720;
        a.WriteU32(c.V0 - 18308, 0);
        c.V0 = 1;
        a.WriteU32(c.S1 + 44, 0);
        a.WriteU32(c.V1 - 13472, c.V0);
        c.RA = 2147549728;
        Dispatcher.Call(c, m, 2147550076);
        c.RA = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Resumes later still: V0 must already hold S1+8 for the slot at 36. Only the byte clears, the
    /// two func_8004E730 calls and the resets follow, with the same frame precondition as above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        a.WriteU32(c.SP + 36, c.V0);
        c.A0 = 44630;
        c.A1 = 49152;
        c.A2 = 0;
        a.WriteU8(c.S0 + 11, 0);
        a.WriteU8(c.S0 + 12, 0);
        c.RA = 2147549684;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 44620;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147549700;
        MediEvil_game.func_8004E730(c, m);
        c.V0 = 2147614720;
        c.V1 = 2147614720;
        a.WriteU32(c.V0 - 18308, 0);
        c.V0 = 1;
        a.WriteU32(c.S1 + 44, 0);
        a.WriteU32(c.V1 - 13472, c.V0);
        c.RA = 2147549728;
        Dispatcher.Call(c, m, 2147550076);
        c.RA = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 56;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010234(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 24, c.RA);
        c.A0 = 24;
        c.RA = 2147549764;
        // Calls func_8005E1DC with A0=24. Only a result of exactly 1 leads into the update; any
        // other value goes straight to the final dispatch.
        MediEvil_game.func_8005E1DC(c, m);
        c.A1 = c.V0;
        c.V0 = 1;
        if (c.A1 != c.V0) {
            c.V0 = 2148466688;
        } else {
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 9412);
            c.A0 = 2147614720;
            // V1 is the signed halfword at offset 224 of the object named by the word at
            // 2148466688-9412. Work happens only when V1 is strictly greater than the stored
            // counter (signed compare), so this path only ever raises the counter.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 224);
            c.V0 = a.ReadU32(c.A0 - 18308);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.T0 = c.A0 - 18308;
            } else {
                c.T0 = c.A0 - 18308;
                c.V0 = 7;
                // The next word gets 7 - V1; for example, V1=3 gives 4. V1 of 7 or more gives zero
                // or a negative value, which selects the word at 2148401152-25116 and zero stack
                // arguments.
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 - 18308, c.V1);
                if ((int)c.V0 <= 0) {
                    a.WriteU32(c.T0 + 4, c.V0);
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = 1048576;
                    c.V0 = 2148401152;
                    c.A0 = a.ReadU32(c.V0 - 25116);
                    c.A3 = c.A3 | 24800;
                    a.WriteU32(c.SP + 16, 0);
                    a.WriteU32(c.SP + 20, 0);
                } else {
                    a.WriteU32(c.T0 + 4, c.V0);
                    // A1 still holds 1 here. V1=1 (remainder 6) reads offset -25012, V1=6
                    // (remainder 1) reads -25008, and any other V1 below 7 reads -25120.
                    if (c.V1 != c.A1) {
                        c.A3 = 1048576;
                        if (c.V0 != c.A1) {
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = 1048576;
                            // A3 = 1048576 | 24800 = 1,073,376 on every path.
                            c.A3 = c.A3 | 24800;
                            c.V0 = 2148401152;
                            c.A0 = a.ReadU32(c.V0 - 25120);
                        } else {
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = 1048576;
                            c.A3 = c.A3 | 24800;
                            c.V0 = 2148401152;
                            c.A0 = a.ReadU32(c.V0 - 25008);
                        }
                    } else {
                        c.A3 = 1048576;
                        c.A1 = 0;
                        c.A2 = c.A1;
                        c.A3 = c.A3 | 24800;
                        c.V0 = 2148401152;
                        c.A0 = a.ReadU32(c.V0 - 25012);
                    }
                    // On the positive-remainder path, func_80078208 also receives 4096 and T0, the
                    // address of the counter pair, through the stack slots.
                    c.V0 = 4096;
                    a.WriteU32(c.SP + 16, c.V0);
                    a.WriteU32(c.SP + 20, c.T0);
                }
                c.RA = 2147549996;
                MediEvil_game.func_80078208(c, m);
            }
        }
        // Runs whichever path was taken, including when func_8005E1DC did not return 1.
        c.RA = 2147550004;
        Dispatcher.Call(c, m, 2147550208);
        c.RA = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Loads the record from 2148466688-5768 that func_80010138 filled. It passes the record's
    /// first word to func_800A4B40 and the record address plus 8 to func_8003C3F4. S0 is saved
    /// because it carries the record across the first call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010344(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = a.ReadU32(c.V0 - 5768);
        a.WriteU32(c.SP + 20, c.RA);
        c.A0 = a.ReadU32(c.S0);
        c.RA = 2147550052;
        MediEvil_game.func_800A4B40(c, m);
        c.A0 = c.S0 + 8;
        c.RA = 2147550060;
        MediEvil_game.func_8003C3F4(c, m);
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Walks six 16-byte entries from 2147614720-19004. For each, it calls func_8005B078 with
    /// A0=322, A2 set to the entry's halfword at 10, and stack arguments 0, 0, 0, the entry address
    /// and 1. It then copies the halfword at offset 6 of the object the entry's first word points
    /// to into the entry at 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001037C_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56;
        a.WriteU32(c.SP + 44, c.S1);
        c.S1 = 0;
        a.WriteU32(c.SP + 48, c.S2);
        c.S2 = 1;
        c.V0 = 2147614720;
        a.WriteU32(c.SP + 40, c.S0);
        c.S0 = c.V0 - 19004;
        a.WriteU32(c.SP + 52, c.RA);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = 322;
            c.A1 = 0;
            c.A2 = a.ReadU16(c.S0 + 10);
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16, 0);
            a.WriteU32(c.SP + 20, 0);
            a.WriteU32(c.SP + 24, 0);
            a.WriteU32(c.SP + 28, c.S0);
            a.WriteU32(c.SP + 32, c.S2);
            c.RA = 2147550152;
            MediEvil_game.func_8005B078(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.V0 = a.ReadU16(c.V0 + 6);
            // S1 counts from 1 to 6 and the loop stops at 6, after the sixth entry.
            c.S1 = c.S1 + 1;
            a.WriteU16(c.S0 + 14, (ushort)c.V0);
            c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S0 = c.S0 + 16;
        }
        c.S0 = c.S0 + 16;
        c.RA = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 56;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010400_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 16;
        c.T4 = 0;
        c.T6 = 255;
        c.V0 = 2148401152;
        c.T7 = c.V0 + 4576;
        c.T5 = 255;
        c.V0 = 2147614720;
        c.V0 = c.V0 - 19004;
        c.T2 = c.V0;
        // T3 tracks the halfword at offset 14 of the entry T2 points to, so both advance by 16.
        c.T3 = c.T2 + 14;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.T2 + 12);
            // Only entries whose halfword at 12 is 0 or 1 are changed; the others are stepped
            // over.
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 != 0) {
                // Unpacks three bytes from the halfword at 14. The first is bits 3–7 as they
                // stand, the second is bits 11–15 shifted down by 8, and the third takes bits 8–10
                // into its bits 5–7 and bits 0–1 into its bits 3–4.
                c.V0 = a.ReadU8(c.T3);
                c.V0 = c.V0 & 248;
                a.WriteU8(c.SP, (byte)c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.T3);
                c.A1 = a.ReadU8(c.SP);
                c.V0 = c.V0 & 63488;
                c.V0 = (uint)((int)c.V0 >> 8);
                a.WriteU8(c.SP + 1, (byte)c.V0);
                c.V0 = 2148466688;
                c.V1 = a.ReadU16(c.T3);
                c.A0 = a.ReadU8(c.T3);
                // The factor is the signed halfword at T7 + (w & 127) * 64, where w is the word at
                // 2148466688-4580; (w << 6) & 8128 is that same offset. For example, w=130 gives
                // 128.
                c.V0 = a.ReadU32(c.V0 - 4580);
                a.WriteU8(c.SP + 8, (byte)c.T6);
                a.WriteU8(c.SP + 9, (byte)c.T6);
                a.WriteU8(c.SP + 10, (byte)c.T6);
                c.V1 = c.V1 & 1792;
                c.V1 = c.V1 >> 3;
                c.A0 = c.A0 & 3;
                c.A0 = c.A0 << 3;
                c.V1 = c.V1 | c.A0;
                c.V0 = c.V0 << 6;
                c.V0 = c.V0 & 8128;
                c.V0 = c.V0 + c.T7;
                a.WriteU8(c.SP + 2, (byte)c.V1);
                c.A3 = (uint)(short)a.ReadU16(c.V0);
                c.V0 = c.T5 - c.A1;
                // Each byte moves toward 255 by (255 - byte) * factor >> 12, so a factor of 4096
                // reaches 255 and 0 leaves the byte unchanged. For example, byte 64 with factor
                // 2048 gives 191*2048 >> 12 = 95, so the result is 159.
                long b = (long)(int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.T1 = c.LO;
                c.A0 = c.V1 & 255;
                c.V0 = c.T5 - c.A0;
                long e = (long)(int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.V1 = a.ReadU8(c.SP + 1);
                c.A2 = c.LO;
                c.V0 = c.T5 - c.V1;
                long n = (long)(int)c.V0 * (long)(int)c.A3;
                c.LO = (uint)n;
                c.HI = (uint)(n >> 32);
                c.V0 = (uint)((int)c.A2 >> 12);
                c.A0 = c.A0 + c.V0;
                c.A2 = c.A0 & 24;
                c.A2 = c.A2 >> 3;
                c.V0 = (uint)((int)c.T1 >> 12);
                c.A1 = c.A1 + c.V0;
                a.WriteU8(c.SP, (byte)c.A1);
                // Repacks with the inverse of the unpacking: the top five bits of the first and
                // second bytes go back to bits 3–7 and 11–15, and the third byte's masks 224 and
                // 24 return to bits 8–10 and 0–1.
                c.A1 = c.A1 & 248;
                a.WriteU8(c.SP + 2, (byte)c.A0);
                c.A0 = c.A0 & 224;
                c.A0 = c.A0 << 3;
                c.A3 = (uint)((int)c.A3 < 17 ? 1 : 0);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 12);
                c.V1 = c.V1 + c.V0;
                a.WriteU8(c.SP + 1, (byte)c.V1);
                c.V1 = c.V1 & 248;
                c.V1 = c.V1 << 8;
                c.A1 = c.A1 | c.V1;
                c.A1 = c.A1 | c.A0;
                c.V0 = a.ReadU32(c.T2);
                c.A2 = c.A2 | c.A1;
                // The result goes to offset 6 of the pointed-to object, the field func_8001037C_ac
                // copied from. The base stays at 14, so repeated calls do not compound.
                if (c.A3 == 0) {
                    a.WriteU16(c.V0 + 6, (ushort)c.A2);
                } else {
                    a.WriteU16(c.V0 + 6, (ushort)c.A2);
                    // A factor below 17 counts as done: a halfword at 12 equal to 1 becomes 2, and
                    // the check at the top then skips that entry on later calls.
                    c.V1 = a.ReadU16(c.T2 + 12);
                    c.V0 = 1;
                    if (c.V1 != c.V0) {
                        c.V0 = 2;
                    } else {
                        c.V0 = 2;
                        a.WriteU16(c.T2 + 12, (ushort)c.V0);
                    }
                }
            }
            c.T2 = c.T2 + 16;
            c.T4 = c.T4 + 1;
            c.V0 = (uint)((int)c.T4 < 6 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.T3 = c.T3 + 16;
        }
        c.T3 = c.T3 + 16;
        c.SP = c.SP + 16;
    }

    /// <summary>
    /// Returns V0=1 when the signed halfword at 224 of the object used by func_80010234 is
    /// positive. Otherwise it returns 1 if the record's word at 44 (zeroed by func_80010138) is
    /// positive, and 0 if it is not.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010560_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 9412);
        c.V1 = 2148466688;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 224);
        c.V1 = a.ReadU32(c.V1 - 5768);
        if ((int)c.V0 <= 0) {
            c.V0 = a.ReadU32(c.V1 + 44);
            if ((int)c.V0 <= 0) {
                c.V0 = 0;
                return;
            }
        }
        c.V0 = 1;
    }

    /// <summary>
    /// Looks up to three halfword ids from 2147614720-25512 through func_80049B64 with A1=0. It
    /// returns V0=1 as soon as a non-null result has a signed byte of 6 or 11 at offset 92. Null
    /// results and other bytes both count toward the three tries, after which V0 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001059C_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0;
        a.WriteU32(c.SP + 24, c.S2);
        c.S2 = 6;
        c.V0 = 2147614720;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.V0 - 25512;
        a.WriteU32(c.SP + 28, c.RA);
        // found separates an early match from running out of the three tries, so V0 is set to 0
        // only in the second case.
        bool found = false;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = a.ReadU16(c.S0);
            c.A1 = 0;
            c.RA = 2147550668;
            MediEvil_game.func_80049B64(c, m);
            if (c.V0 != 0) {
                c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
                if (c.V1 == c.S2) {
                    c.V0 = 11;
                } else {
                    c.V0 = 11;
                    c.S1 = c.S1 + 1;
                }
                if (c.V1 == c.S2 || c.V1 == c.V0) {
                    c.V0 = 1;
                    found = true;
                    break;
                }
            } else {
                c.S1 = c.S1 + 1;
            }
            c.V0 = (uint)((int)c.S1 < 3 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S0 = c.S0 + 2;
        }
        if (!found) {
            c.S0 = c.S0 + 2;
            c.V0 = 0;
        }
        c.RA = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Handles 43527 and then 43528. For each, it takes the pointer from func_8005BBE0, clears bit
    /// 0 of the word at +40 with mask 4294967294, calls func_80042358 with that pointer and A1=0,
    /// and then sets bit 0 again. The bit is therefore off only during that call, and S0 keeps the
    /// mask across both rounds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010620(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        c.A0 = 43527;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.RA = 2147550776;
        MediEvil_game.func_8005BBE0(c, m);
        c.S1 = c.V0;
        c.A0 = c.S1;
        c.A1 = 0;
        c.V0 = a.ReadU32(c.S1 + 40);
        c.S0 = 4294967294;
        c.V0 = c.V0 & c.S0;
        a.WriteU32(c.S1 + 40, c.V0);
        c.RA = 2147550808;
        MediEvil_game.func_80042358(c, m);
        c.V0 = a.ReadU32(c.S1 + 40);
        c.A0 = 43528;
        c.V0 = c.V0 | 1;
        a.WriteU32(c.S1 + 40, c.V0);
        c.RA = 2147550828;
        MediEvil_game.func_8005BBE0(c, m);
        c.S1 = c.V0;
        c.A0 = c.S1;
        c.V0 = a.ReadU32(c.S1 + 40);
        c.A1 = 0;
        c.V0 = c.V0 & c.S0;
        a.WriteU32(c.S1 + 40, c.V0);
        c.RA = 2147550856;
        MediEvil_game.func_80042358(c, m);
        c.V0 = a.ReadU32(c.S1 + 40);
        c.V0 = c.V0 | 1;
        a.WriteU32(c.S1 + 40, c.V0);
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
