/*
 * Methods that work on a CpuContext register set and a PSMemory view of memory. Each reaches a
 * shared record through the word at offset 164 of the fixed base block, and from that record
 * reaches sub-objects at +8, +124, +128, +140 and +144. Registers carry arguments and results to
 * and from MediEvil_game calls, and RA and callee-saved registers are spilled to a frame carved
 * from SP and restored before return. func_80010B7C seeds a halfword timer at +0 and a counter at
 * +2 of the +144 object, func_80010C08_ia advances the counter and reloads the timer, and
 * func_80010C64 counts the timer down. Several methods compare the record's words +36, +40 and +44
 * with those of an object found through a global pointer.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ia {
    /// <summary>
    /// Adds the +144 object's words +0, +4 and +8 into its words +16, +20 and +24, then stores old
    /// +4 plus 1800 back into +4, so the +4 step grows by 1800 per call. The three sums, shifted
    /// right by 8 with sign kept, go to func_800485EC with A3 = 1. If the record's word +40 is not
    /// below the sign-extended halfword +144 of the +128 object (e.g. 300 against 256),
    /// func_800485EC runs again with words +36 and +44, that halfword in A1 and A3 = 1, and then
    /// func_80046D74(2, 1) is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010924(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 20u, c.RA);
        c.V1 = a.ReadU32(c.V0 + 144u);
        c.A3 = 1u;
        c.V0 = a.ReadU32(c.V1 + 16u);
        c.A0 = a.ReadU32(c.V1 + 0u);
        c.A1 = a.ReadU32(c.V1 + 4u);
        c.A2 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 + c.A0;
        a.WriteU32(c.V1 + 16u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 20u);
        c.A0 = a.ReadU32(c.V1 + 24u);
        c.V0 = c.V0 + c.A1;
        c.A0 = c.A0 + c.A2;
        a.WriteU32(c.V1 + 20u, c.V0);
        c.V0 = c.A1;
        a.WriteU32(c.V1 + 24u, c.A0);
        c.A0 = a.ReadU32(c.V1 + 16u);
        c.A1 = a.ReadU32(c.V1 + 20u);
        c.A2 = a.ReadU32(c.V1 + 24u);
        c.V0 = c.V0 + 1800u;
        a.WriteU32(c.V1 + 4u, c.V0);
        c.A0 = (uint)((int)c.A0 >> 8);
        c.A1 = (uint)((int)c.A1 >> 8);
        c.A2 = (uint)((int)c.A2 >> 8);
        c.RA = 2147551640u;
        MediEvil_game.func_800485EC(c, m);
        // The record is re-read after the call because only S0 is kept across it.
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V1 + 128u);
        c.A1 = (uint)((short)a.ReadU16(c.V0 + 144u));
        c.V0 = a.ReadU32(c.V1 + 40u);
        // Signed compare, so a negative +40 word always counts as below the threshold.
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.A2 = a.ReadU32(c.V1 + 44u);
            c.A3 = 1u;
            c.RA = 2147551696u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147551708u;
            MediEvil_game.func_80046D74(c, m);

        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;


    }

    /// <summary>
    /// Adds 512 to word +40 of the +144 object on each call, and from 4096 on (the eighth call when
    /// starting at 0) calls func_8004847C with the record still in A0 and A1 = 3. Then it fills the
    /// record's +16 block, copies the scale value into a fixed table, calls func_800A4F4C, and
    /// adjusts halfwords of the +36 object. Finally it runs a squared-distance check against the
    /// global object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800109F0_ia(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 44u, c.S1);
        c.S1 = 528482304u;
        c.A0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 40u, c.S0);
        c.S0 = a.ReadU32(c.A0 + 144u);
        c.V0 = a.ReadU32(c.S0 + 40u);
        c.V0 = c.V0 + 512u;
        // The store happens before the compare, so the value keeps growing past 4096 on later
        // calls.
        a.WriteU32(c.S0 + 40u, c.V0);
        c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
        if (c.V0 == 0u) {
            c.A1 = 3u;
            c.RA = 2147551796u;
            MediEvil_game.func_8004847C(c, m);

        }
        c.A1 = a.ReadU32(c.S1 + 164u);
        c.V0 = 4096u;
        // Words 4096, 0, 4096, 0 and a 4096 halfword fill record +16 through +32. This block is
        // passed to func_800A4F4C as A1 = record + 16.
        a.WriteU32(c.A1 + 16u, c.V0);
        a.WriteU32(c.A1 + 20u, 0u);
        a.WriteU32(c.A1 + 24u, c.V0);
        a.WriteU32(c.A1 + 28u, 0u);
        a.WriteU16(c.A1 + 32u, (ushort)c.V0);
        // The low halfword of +40 is written to three halfwords 8 bytes apart in the table at
        // 2148466688 + 14788, and A0 is left pointing at the table start.
        c.V0 = a.ReadU16(c.S0 + 40u);
        c.A0 = 2148466688u;
        a.WriteU16(c.A0 + 14788u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 40u);
        c.A0 = c.A0 + 14788u;
        a.WriteU16(c.A0 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 40u);
        c.A1 = c.A1 + 16u;
        a.WriteU16(c.A0 + 16u, (ushort)c.V0);
        c.RA = 2147551864u;
        MediEvil_game.func_800A4F4C(c, m);
        c.V1 = a.ReadU32(c.S0 + 36u);
        // The halfword is read unsigned, so subtracting 32 goes negative only for values below 32.
        // Those clamp to 0: 20 becomes 0 and 100 becomes 68.
        c.V0 = a.ReadU16(c.V1 + 8u);
        c.V0 = c.V0 - 32u;
        if ((int)c.V0 < 0) {
            c.V0 = 0u;

        }
        a.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.V1 = a.ReadU32(c.S0 + 36u);
        c.V0 = 2u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V0 = 2148466688u;
        // The word at 2148466688 − 9412 points to an object whose +1328 pointer gives the words
        // compared with record +36, +40 and +44.
        c.A3 = a.ReadU32(c.V0 - 9412u);
        c.A2 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU32(c.A3 + 1328u);
        c.V0 = a.ReadU32(c.A2 + 36u);
        c.V1 = a.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - c.V1;
        {long _out = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        c.A1 = a.ReadU32(c.S0 + 40u);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V1 = a.ReadU32(c.A3 + 1328u);
        c.V0 = a.ReadU32(c.A2 + 40u);
        c.V1 = a.ReadU32(c.V1 + 40u);
        c.T2 = c.LO;
        c.V0 = c.V0 - c.V1;
        {long _out = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        a.WriteU32(c.SP + 28u, c.V0);
        c.V0 = a.ReadU32(c.A3 + 1328u);
        c.A0 = a.ReadU32(c.A2 + 44u);
        c.V0 = a.ReadU32(c.V0 + 44u);
        c.T1 = c.LO;
        c.A0 = c.A0 - c.V0;
        {long _out = (long)(int)c.A0 * (long)(int)c.A0;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        // The shift-and-add steps form 5x, then 85x, then 170x from word +40, and shift right by
        // 12. For 2048 this is 348160 >> 12 = 85, squared to 7225 as the limit.
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.T0 = c.LO;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)((int)c.V0 >> 12);
        {long _out = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        c.V0 = c.T2 + c.T1;
        c.V0 = c.V0 + c.T0;
        c.V1 = c.LO;
        // This is an unsigned compare. When the squared limit is smaller than the summed squares,
        // nothing more happens. Otherwise func_800483F8 is called with the global object in A0,
        // word +128 of the record's +8 object in A1, A2 = A3 = 0, and a zero stack argument at
        // SP+16.
        c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
        if (c.V0 != 0u) {
            a.WriteU32(c.SP + 32u, c.A0);

        } else {
            a.WriteU32(c.SP + 32u, c.A0);
            c.V0 = a.ReadU32(c.A2 + 8u);
            c.A2 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.A0 = a.ReadU32(c.A3 + 1328u);
            c.A1 = a.ReadU32(c.V0 + 128u);
            c.A3 = c.A2;
            c.RA = 2147552100u;
            MediEvil_game.func_800483F8(c, m);

        }
        c.RA = a.ReadU32(c.SP + 48u);
        c.S1 = a.ReadU32(c.SP + 44u);
        c.S0 = a.ReadU32(c.SP + 40u);
        c.V0 = 0u;
        c.SP = c.SP + 56u;


    }

    /// <summary>
    /// Calls func_80047FC8, func_80046D74(1, 1), func_8004BABC and func_800A43B8 in turn. It then
    /// zeroes counter +2 of the +144 object and stores the last call's V0, reduced modulo 180, in
    /// timer +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B7C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.RA = 2147552156u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147552168u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 2147552176u;
        MediEvil_game.func_8004BABC(c, m);
        c.RA = 2147552184u;
        MediEvil_game.func_800A43B8(c, m);
        // The high word of V0 times this constant, plus V0, shifted right by 7 and minus the sign
        // word, gives V0 / 180 truncated toward zero. The shifts rebuild 180 × quotient (3q, 48q,
        // 45q, 180q). For 400 the quotient is 2, 360 is subtracted, and 40 is stored; −50 gives
        // quotient 0 and stays −50.
        c.V1 = 3054174208u | 24759u;
        {long _out = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        c.A0 = (uint)((int)c.V0 >> 31);
        a.WriteU16(c.S0 + 2u, (ushort)0u);
        c.A2 = c.HI;
        c.V1 = c.A2 + c.V0;
        c.V1 = (uint)((int)c.V1 >> 7);
        c.V1 = c.V1 - c.A0;
        c.A0 = c.V1 << 1;
        c.A0 = c.A0 + c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.S0 + 0u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;


    }

    /// <summary>
    /// Acts only when the signed byte at record +92 is 5. It increments counter +2 of the +144
    /// object. A result below 3 reloads timer +0 with 30; otherwise the counter returns to 0 and
    /// the timer gets 180. Starting from 0, successive calls give 30, 30, 180, then repeat.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C08_ia(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.A0 = 5u;
        c.V1 = (uint)((sbyte)a.ReadU8(c.V0 + 92u));
        c.A1 = a.ReadU32(c.V0 + 144u);
        if (c.V1 == c.A0) {
            c.V0 = a.ReadU16(c.A1 + 2u);
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.A1 + 2u, (ushort)c.V0);
            // Shifting left 16 and arithmetically right 16 sign-extends the counter, so 0xFFFF
            // compares as −1.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = 30u;

            } else {
                c.V0 = 30u;
                c.V0 = 180u;
                a.WriteU16(c.A1 + 2u, (ushort)0u);
                a.WriteU16(c.A1 + 0u, (ushort)c.V0);
                return;

            }
            a.WriteU16(c.A1 + 0u, (ushort)c.V0);

        }

    }

    /// <summary>
    /// Decrements timer +0 of the +144 object and does nothing more while the result is 0 or above;
    /// bit 15 of the halfword, moved to the sign by the shift by 16, is the test. Once it drops
    /// below zero, the record's word +44 is subtracted from the global object's word +44.
    /// Subtracting 401 and comparing unsigned below 1399 accepts only differences from 401 to 1799.
    /// An accepted difference calls func_80046D74(5, 1) and leaves the timer negative. Any other
    /// difference reloads the timer with 30, including negative ones, which wrap to large unsigned
    /// values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C64(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.V0 = 528482304u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A0 = a.ReadU32(c.V1 + 144u);
        c.V0 = a.ReadU16(c.A0 + 0u);
        c.V0 = c.V0 - 1u;
        a.WriteU16(c.A0 + 0u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        if ((int)c.V0 >= 0) {
            c.V0 = 2148466688u;

        } else {
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V0 = a.ReadU32(c.V0 + 1328u);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - 401u;
            c.V0 = (uint)(c.V0 < 1399u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 30u;
                a.WriteU16(c.A0 + 0u, (ushort)c.V0);

            } else {
                c.V0 = 30u;
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 2147552464u;
                MediEvil_game.func_80046D74(c, m);

            }

        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;


    }

    /// <summary>
    /// Calls func_80043434 with A0 = 183, A1 = 0, A2 = record halfword +36, and A3 = halfword +40
    /// minus 110 masked to 16 bits (50 gives 65476). Stack arguments are halfword +44 at SP+16 and
    /// 0 at SP+20. It then calls func_800434EC with the registers as left, followed by
    /// func_80048548(129, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010CEC_ia(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.SP = c.SP - 32u;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.A0 = 183u;
        a.WriteU32(c.SP + 24u, c.RA);
        c.A2 = a.ReadU16(c.V0 + 36u);
        c.A3 = a.ReadU16(c.V0 + 40u);
        c.V0 = a.ReadU16(c.V0 + 44u);
        c.A1 = 0u;
        a.WriteU32(c.SP + 20u, 0u);
        c.A3 = c.A3 - 110u;
        c.A3 = c.A3 & 65535u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147552548u;
        MediEvil_game.func_80043434(c, m);
        c.RA = 2147552556u;
        MediEvil_game.func_800434EC(c, m);
        c.A0 = 129u;
        c.A1 = 0u;
        c.RA = 2147552568u;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;


    }

    /// <summary>
    /// Takes the record's +8 object as the source in S0 and fills the record's +140 object. After
    /// func_80047FC8 and func_80046D74(1, 1), words +0, +4 and +24 are cleared, and func_80068788
    /// gets source byte +91 and object + 28. Fields +40 through +68 are then set from constants and
    /// source fields, and a func_800A43B8 result modulo 150 goes to record halfword +98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010D48_ia(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 8u);
        c.RA = 2147552620u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147552632u;
        MediEvil_game.func_80046D74(c, m);
        // The record is re-read here because the calls above can change V1 and the argument
        // registers.
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.V1 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.V0 = a.ReadU32(c.V1 + 140u);
        a.WriteU32(c.V0 + 4u, 0u);
        a.WriteU32(c.V0 + 0u, 0u);
        c.A1 = a.ReadU32(c.V1 + 140u);
        c.A0 = a.ReadU8(c.S0 + 91u);
        c.A1 = c.A1 + 28u;
        c.RA = 2147552684u;
        MediEvil_game.func_80068788(c, m);
        c.A2 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = 32u;
        a.WriteU32(c.V1 + 40u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 140u);
        c.A1 = 2148401152u;
        a.WriteU32(c.V0 + 44u, 0u);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = a.ReadU32(c.S0 + 100u);
        c.A1 = c.A1 + 4576u;
        a.WriteU32(c.V1 + 48u, c.V0);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = 62500u;
        a.WriteU32(c.V1 + 52u, c.V0);
        c.V1 = a.ReadU16(c.S0 + 94u);
        c.V0 = a.ReadU16(c.S0 + 96u);
        // Source halfwords +94 and +96 become byte offsets into the halfword table at 2148401152 +
        // 4576 through (v << 1) & 16380. This clears the two low bits and caps the offset at
        // 16380, so 1025 gives 2048. The +96 entry becomes the high half and the +94 entry the low
        // half of word +56.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0 + 0u);
        c.V0 = a.ReadU16(c.V1 + 0u);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 262144u;
        a.WriteU32(c.V1 + 56u, c.V0);
        c.V0 = a.ReadU16(c.S0 + 98u);
        c.V1 = a.ReadU32(c.A2 + 140u);
        // OR with 262144 sets bit 18 on the zero-extended source halfword +98 before it is stored
        // in +60.
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 60u, c.V0);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = a.ReadU8(c.S0 + 90u);
        a.WriteU32(c.V1 + 64u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 140u);
        a.WriteU32(c.V0 + 68u, 0u);
        c.RA = 2147552848u;
        MediEvil_game.func_800A43B8(c, m);
        // This uses the same reciprocal pattern as the modulo 180 step but with shift 4. The
        // shifts build 5q, 75q and then 150q, so V0 − 150q is stored: 400 gives quotient 2 and
        // stores 100.
        c.V1 = 458096640u | 33205u;
        {long _out = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;


    }

    /// <summary>
    /// Repeats func_80010D48_ia's field filling from the +48 store onward, using registers that
    /// already hold those values. V1 must be the +140 object, V0 the +48 value, A2 the record, A1
    /// the table base, S0 the source and S1 the base. It also relies on a 32-byte frame with RA, S1
    /// and S0 saved at SP+24, +20 and +16, which it restores and releases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_ia(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        a.WriteU32(c.V1 + 48u, c.V0);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = 62500u;
        a.WriteU32(c.V1 + 52u, c.V0);
        c.V1 = a.ReadU16(c.S0 + 94u);
        c.V0 = a.ReadU16(c.S0 + 96u);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = a.ReadU16(c.V0 + 0u);
        c.V0 = a.ReadU16(c.V1 + 0u);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 262144u;
        a.WriteU32(c.V1 + 56u, c.V0);
        c.V0 = a.ReadU16(c.S0 + 98u);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 60u, c.V0);
        c.V1 = a.ReadU32(c.A2 + 140u);
        c.V0 = a.ReadU8(c.S0 + 90u);
        a.WriteU32(c.V1 + 64u, c.V0);
        c.V0 = a.ReadU32(c.A2 + 140u);
        a.WriteU32(c.V0 + 68u, 0u);
        c.RA = 2147552848u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640u | 33205u;
        {long _out = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)_out;
        c.HI = (uint)(_out >> 32);}
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;


    }

    /// <summary>
    /// Sets record halfword +98 and clears word +24 of the +140 object. It also clears a flag bit
    /// and copies word +52 of the +8 object into word +104 of the +128 object. It then acts on the
    /// signed byte at record +92, with separate handling for the values 5, 7 and 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EA0_ia(CpuContext c, IMemory m) {
        var a = (PSMemory)m;

        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 28u, c.RA);
        // The unsigned byte +92 minus 8, compared unsigned below 2, matches only 8 and 9. Those
        // store 5 at +98; any other value stores a func_800A43B8 result modulo 150 instead.
        c.V0 = a.ReadU8(c.V1 + 92u);
        c.V0 = c.V0 - 8u;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 5u;

        } else {
            c.V0 = 5u;
            c.RA = 2147552980u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640u | 33205u;
            {long _out = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)_out;
            c.HI = (uint)(_out >> 32);}
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 - c.A0;

        }
        // On the 8 or 9 path, V1 still holds the record from the first read, so both paths write
        // the same halfword.
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.S0 = 528482304u;
        c.A1 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.A1 + 140u);
        a.WriteU32(c.V0 + 24u, 0u);
        c.V0 = a.ReadU32(c.A1 + 124u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 78u);
        // Masking with 65531 clears bit 2 of halfword +78 of the object reached through word +4 of
        // the record's +124 object.
        c.V0 = c.V0 & 65531u;
        a.WriteU16(c.V1 + 78u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1 + 8u);
        c.V1 = a.ReadU32(c.A1 + 128u);
        c.V0 = a.ReadU32(c.V0 + 52u);
        a.WriteU32(c.V1 + 104u, c.V0);
        // Byte +92 is re-read as signed for branching. Value 5 sets bit 12 in flag word +0 of the
        // +128 object, writes 40 to its +104, and calls func_800A43B8 with the result unused.
        // Value 1 writes 80 to +104. Other values keep the +104 value just copied.
        c.V1 = (uint)((sbyte)a.ReadU8(c.A1 + 92u));
        c.V0 = 5u;
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.V0 = a.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | 4096u;
            a.WriteU32(c.V1 + 0u, c.V0);
            c.V1 = a.ReadU32(c.A1 + 128u);
            c.V0 = 40u;
            a.WriteU32(c.V1 + 104u, c.V0);
            c.RA = 2147553228u;
            MediEvil_game.func_800A43B8(c, m);

        } else {
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                c.V0 = 7u;
                if (c.V1 == c.V0) {
                    // Copies the global object's words +36, +40 and +44 into +8, +12 and +16 of
                    // the +140 object. It then calls func_8003B088 with that triple, record + 36,
                    // a buffer at SP+16 and A3 = 0.
                    c.V0 = 2148466688u;
                    c.A0 = a.ReadU32(c.V0 - 9412u);
                    c.V0 = a.ReadU32(c.A0 + 1328u);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    c.V0 = a.ReadU32(c.V0 + 36u);
                    a.WriteU32(c.V1 + 8u, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 1328u);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    c.V0 = a.ReadU32(c.V0 + 40u);
                    c.A2 = c.SP + 16u;
                    a.WriteU32(c.V1 + 12u, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 1328u);
                    c.V1 = a.ReadU32(c.A1 + 140u);
                    c.V0 = a.ReadU32(c.V0 + 44u);
                    c.A3 = 0u;
                    a.WriteU32(c.V1 + 16u, c.V0);
                    c.A0 = a.ReadU32(c.A1 + 140u);
                    c.A1 = c.A1 + 36u;
                    c.A0 = c.A0 + 8u;
                    c.RA = 2147553320u;
                    MediEvil_game.func_8003B088(c, m);
                    c.A0 = a.ReadU32(c.S0 + 164u);
                    // The halfword at SP+18 of that buffer goes to +78 of the +140 object, and 30
                    // replaces the value stored earlier at record +98.
                    c.V0 = a.ReadU16(c.SP + 18u);
                    c.V1 = a.ReadU32(c.A0 + 140u);
                    a.WriteU16(c.V1 + 78u, (ushort)c.V0);
                    c.V0 = 30u;
                    a.WriteU16(c.A0 + 98u, (ushort)c.V0);

                } else {
                    c.V0 = 2148466688u;

                }

            } else {
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.V0 = 80u;
                    c.V1 = a.ReadU32(c.A1 + 128u);
                    a.WriteU32(c.V1 + 104u, c.V0);

                } else {
                    c.V0 = 80u;

                }

            }

        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;


    }
}
