/*
 * Runs game routines against an emulated register set (CpuContext) and memory, with each routine
 * reading the current object through the pointer stored at 0x1F800000+164 and its sub-records at
 * +12, +140 and +144. func_80011054_ia fills a three-word block and the +140 record through
 * func_80048DB8 and then func_8004A184 or func_8004A2E0, and reports failures through
 * func_80046D74 with a small code. func_80011360 and func_80011480 act on the selector bytes at
 * +92 and at +6 of the +12 record and set bit 512 in that record's word +40. func_80011560 steps a
 * 16.16 value in the +144 record and clamps the resulting position. The methods whose names end in
 * _ia and start mid-way (func_80011260_ia, func_80011298_ia, func_80011590_ia) resume with
 * registers and a stack frame already prepared by the matching full routine.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;

public static partial class MediEvil_ia
{

    /// <summary>
    /// Returns 0 or 1 in V0, and 1 only through loc_80011244. S2 holds the object's word +8 for the
    /// later calls. S1 points to a three-word block: record+8 when flag 4096 of word +104 is set,
    /// otherwise offset 36 of the structure named by record word 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011054_ia(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory given is not a PSMemory.
        var a = (PSMemory)m;

    c.V0 = 0x1F800000;
    c.V1 = a.ReadU32(c.V0 + 164);
    // The 40-byte frame saves RA, S2, S1 and S0 at offsets 36 to 24. SP+16 is left free for the
    // fifth argument passed to func_8004A2E0.
    c.SP = (uint)(c.SP - 40);
    a.WriteU32(c.SP + 36, c.RA);
    a.WriteU32(c.SP + 32, c.S2);
    a.WriteU32(c.SP + 28, c.S1);
    a.WriteU32(c.SP + 24, c.S0);
    c.V0 = a.ReadU32(c.V1 + 104);
    c.S2 = a.ReadU32(c.V1 + 8);
    c.V0 = c.V0 & 4096;
    if (c.V0 == 0)
    {
        goto loc_80011094;
    }
    c.V0 = a.ReadU32(c.V1 + 140);
    c.S1 = (uint)(c.V0 + 8);
    goto loc_8001109C;
    loc_80011094:
    c.V0 = a.ReadU32(c.V1 + 140);
    c.V0 = a.ReadU32(c.V0);
    c.S1 = (uint)(c.V0 + 36);
    loc_8001109C:
    c.V0 = 0x1F800000;
    c.V1 = a.ReadU32(c.V0 + 164);
    c.V0 = a.ReadU32(c.V1 + 104);
    // With flag 2048 set and a negative signed halfword at +98, the routine skips all work and
    // goes to loc_80011234, which calls func_80046D74(2, 1) and returns 0.
    c.V0 = c.V0 & 2048;
    if (c.V0 == 0)
    {
        goto loc_800110E0;
    }
    c.S0 = 0x1F800000;
    c.V0 = (uint)(short)a.ReadU16(c.V1 + 98);
    if ((int)c.V0 < 0)
    {
        c.A0 = 2;
        goto loc_80011234;
    }
    c.A0 = 2;
    goto loc_800110ED;
    loc_800110E0:
    c.S0 = 0x1F800000;
    loc_800110ED:
    c.A3 = a.ReadU32(c.S0 + 164);
    c.A0 = 0;
    c.A2 = (uint)(c.A3 + 16);
    c.A1 = a.ReadU32(c.A3 + 140);
    c.A3 = (uint)(c.A3 + 36);
    c.A1 = (uint)(c.A1 + 40);
    c.RA = 0x800110F0;
    MediEvil_game.func_80048DB8(c, a);
    c.A0 = a.ReadU32(c.S0 + 164);
    c.V1 = a.ReadU32(c.A0 + 140);
    if (c.V0 != 0)
    {
        a.WriteU32(c.V1, c.V0);
        goto loc_80011160;
    }
    a.WriteU32(c.V1, c.V0);
    c.V1 = a.ReadU32(c.A0 + 104);
    // 0x5000 is 0x4000|0x1000, so this branch is taken when either flag is set. When both are
    // clear, func_80046D74 runs with A0 set to 2 if flag 8192 is set, else 1. Record word 0 stays
    // zero in that case.
    c.V0 = c.V1 & 0x5000;
    if (c.V0 != 0)
    {
        goto loc_80011144;
    }
    c.V0 = c.V1 & 16384;
    c.V0 = c.V1 & 8192;
    if (c.V0 == 0)
    {
        c.A0 = 1;
    }
    else
    {
        c.A0 = 1;
        c.A0 = 2;
    }
    c.A1 = 1;
    c.RA = 0x80011130;
    MediEvil_game.func_80046D74(c, a);
    c.S0 = 0x1F800000;
    goto loc_80011194;
    loc_80011144:
    c.V0 = c.V1 & 0x4000;
    if (c.V0 == 0)
    {
        c.V0 = 0x800F0000;
        goto loc_80011184;
    }
    c.V0 = 0x800F0000;
    // 0x800F0000-9412 is 0x800EDB3C. The structure at word +1328 of the pointer found there is
    // taken as a fallback for record word 0 only if its signed byte +54 is not negative.
    c.V0 = a.ReadU32(c.V0 - 9412);
    c.V1 = a.ReadU32(c.V0 + 1328);
    c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 54);
    if ((int)c.V0 < 0)
    {
        goto loc_80011184;
    }
    c.S0 = 0x1F800000;
    c.V0 = a.ReadU32(c.A0 + 140);
    a.WriteU32(c.V0, c.V1);
    loc_80011160:
    c.V0 = a.ReadU32(c.A0 + 104);
    c.V0 = c.V0 & 4096;
    if (c.V0 == 0)
    {
        goto loc_80011184;
    }
    c.S0 = 0x1F800000;
    c.V1 = a.ReadU32(c.A0 + 140);
    c.V0 = a.ReadU32(c.V1);
    c.V0 = a.ReadU32(c.V0 + 36);
    a.WriteU32(c.V1 + 8, c.V0);
    c.V1 = a.ReadU32(c.A0 + 140);
    c.V0 = a.ReadU32(c.V1);
    c.V0 = a.ReadU32(c.V0 + 40);
    a.WriteU32(c.V1 + 12, c.V0);
    c.V1 = a.ReadU32(c.A0 + 140);
    c.V0 = a.ReadU32(c.V1);
    c.V0 = a.ReadU32(c.V0 + 44);
    a.WriteU32(c.V1 + 16, c.V0);
    goto loc_80011194;
    loc_80011184:
    c.S0 = 0x1F800000;
    loc_80011194:
    c.V0 = a.ReadU32(c.S0 + 164);
    c.A3 = a.ReadU32(c.V0 + 140);
    // Record word +24 picks the call. When it is zero, func_8004A184 gets S1, words +104 and +108
    // of S2, and record+28. When it is nonzero, loc_800111A8 calls func_8004A2E0 instead.
    c.V0 = a.ReadU32(c.A3 + 24);
    if (c.V0 != 0)
    {
        c.A0 = c.S1;
        goto loc_800111A8;
    }
    c.A0 = c.S1;
    c.A1 = a.ReadU32(c.S2 + 104);
    c.A2 = a.ReadU32(c.S2 + 108);
    c.A3 = (uint)(c.A3 + 28);
    c.RA = 0x80011208;
    MediEvil_game.func_8004A184(c, a);
    c.A0 = a.ReadU32(c.S0 + 164);
    c.V1 = a.ReadU32(c.A0 + 140);
    if (c.V0 != 0)
    {
        a.WriteU32(c.V1 + 24, c.V0);
        goto loc_800111E0;
    }
    // If both calls failed, the routine returns 1 after func_80046D74(5, 1) when record word 0 is
    // set. Otherwise it returns 0 after func_80046D74(2, 1).
    a.WriteU32(c.V1 + 24, c.V0);
    c.V0 = a.ReadU32(c.A0 + 140);
    c.V0 = a.ReadU32(c.V0);
    if (c.V0 != 0)
    {
        c.A0 = 5;
        goto loc_80011244;
    }
    c.A0 = 5;
    c.A0 = 2;
    loc_80011234:
    c.A1 = 1;
    c.RA = 0x80011240;
    MediEvil_game.func_80046D74(c, a);
    c.V0 = 0;
    goto loc_80011258;
    loc_80011244:
    c.A1 = 1;
    c.RA = 0x80011250;
    MediEvil_game.func_80046D74(c, a);
    c.V0 = 1;
    goto loc_80011258;
    loc_800111A8:
    c.V0 = 0x401;
    // 0x401 is stored at SP+16 as the stack-passed fifth argument. A1 and A2 both carry word +112
    // of S2.
    a.WriteU32(c.SP + 16, c.V0);
    c.A1 = a.ReadU32(c.S2 + 112);
    c.A3 = (uint)(c.A3 + 28);
    c.A2 = c.A1;
    c.RA = 0x80011270;
    MediEvil_game.func_8004A2E0(c, a);
    c.V1 = a.ReadU32(c.S0 + 164);
    c.V1 = a.ReadU32(c.V1 + 140);
    if (c.V0 != 0)
    {
        a.WriteU32(c.V1 + 24, c.V0);
        goto loc_800111E0;
    }
    // A zero result from func_8004A2E0 returns 0 without calling func_80046D74.
    a.WriteU32(c.V1 + 24, c.V0);
    c.V0 = 0;
    goto loc_80011258;
    loc_800111E0:
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.A0 = a.ReadU32(c.V0 + 128);
    c.V1 = a.ReadU32(c.A0);
    c.V0 = 0;
    c.V1 = c.V1 | 0x401;
    a.WriteU32(c.A0, c.V1);
    goto loc_80011258;
    loc_80011258:
    c.RA = a.ReadU32(c.SP + 36);
    c.S2 = a.ReadU32(c.SP + 32);
    c.S1 = a.ReadU32(c.SP + 28);
    c.S0 = a.ReadU32(c.SP + 24);
    c.SP = (uint)(c.SP + 40);
    return;
    
    }

    /// <summary>
    /// Starts at the func_8004A2E0 step and relies on A0, A3, S0, S2, SP, the saved registers and
    /// the 0x401 at SP+16 being as func_80011054_ia sets them. It then pops that same 40-byte
    /// frame. V0 ends as 0 on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_ia(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.A1 = a.ReadU32(c.S2 + 112);
    c.A3 = (uint)(c.A3 + 28);
    c.A2 = c.A1;
    c.RA = 0x80011270;
    MediEvil_game.func_8004A2E0(c, a);
    c.V1 = a.ReadU32(c.S0 + 164);
    c.V1 = a.ReadU32(c.V1 + 140);
    if (c.V0 != 0)
    {
        a.WriteU32(c.V1 + 24, c.V0);
        goto loc_80011298;
    }
    a.WriteU32(c.V1 + 24, c.V0);
    c.V0 = 0;
    goto loc_80011258;
    loc_80011298:
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.A0 = a.ReadU32(c.V0 + 128);
    c.V1 = a.ReadU32(c.A0);
    c.V0 = 0;
    c.V1 = c.V1 | 0x401;
    a.WriteU32(c.A0, c.V1);
    goto loc_80011258;
    loc_80011258:
    c.RA = a.ReadU32(c.SP + 36);
    c.S2 = a.ReadU32(c.SP + 32);
    c.S1 = a.ReadU32(c.SP + 28);
    c.S0 = a.ReadU32(c.SP + 24);
    c.SP = (uint)(c.SP + 40);
    return;
    
    }

    /// <summary>
    /// Expects V0 to hold the object pointer read from 0x1F800000+164 and the 40-byte frame of
    /// func_80011054_ia to be on the stack. It sets 0x401 in the word addressed by object+128,
    /// returns 0 and pops that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_ia(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.A0 = a.ReadU32(c.V0 + 128);
    c.V1 = a.ReadU32(c.A0);
    c.V0 = 0;
    c.V1 = c.V1 | 0x401;
    a.WriteU32(c.A0, c.V1);
    c.RA = a.ReadU32(c.SP + 36);
    c.S2 = a.ReadU32(c.SP + 32);
    c.S1 = a.ReadU32(c.SP + 28);
    c.S0 = a.ReadU32(c.SP + 24);
    c.SP = (uint)(c.SP + 40);
    return;
    
    }

    /// <summary>
    /// Calls func_80047FC8, then calls func_80046D74 with A1=1 and A0=3 when bit 512 of word +40 in
    /// the +12 record is set, or A0=1 when it is clear. A 24-byte frame holds only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800112C8_ia(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.SP = (uint)(c.SP - 24);
    a.WriteU32(c.SP + 16, c.RA);
    c.RA = 0x800112D8;
    MediEvil_game.func_80047FC8(c, a);
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.V0 = a.ReadU32(c.V0 + 12);
    c.V0 = a.ReadU32(c.V0 + 40);
    c.V0 = c.V0 & 512;
    if (c.V0 != 0)
    {
        goto loc_80011318;
    }
    c.A0 = 1;
    goto loc_80011320;
    loc_80011318:
    c.A0 = 1;
    c.A0 = 3;
    loc_80011320:
    c.A1 = 1;
    c.RA = 0x8001130C;
    MediEvil_game.func_80046D74(c, a);
    c.RA = a.ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 24);
    return;
    
    }

    /// <summary>
    /// Uses the signed byte at object+92: a value of 3 sets bit 512 in word +40 of the +12 record.
    /// Any other value, 2 included, leaves memory unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001131C(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.V0 = 0x1F800000;
    c.A0 = a.ReadU32(c.V0 + 164);
    c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);
    c.V0 = 2;
    if (c.V1 == c.V0)
    {
        c.V0 = 3;
        goto loc_80011350;
    }
    c.V0 = 3;
    if (c.V1 == c.V0)
    {
        goto loc_80011338;
    }
    else
    {
        return;
    }
    loc_80011338:
    c.V1 = a.ReadU32(c.A0 + 12);
    c.V0 = a.ReadU32(c.V1 + 40);
    c.V0 = c.V0 | 512;
    a.WriteU32(c.V1 + 40, c.V0);
    loc_80011350:
    return;
    
    }

    /// <summary>
    /// S1 keeps the +144 record so the result of func_800434EC can be stored at its +4 after the
    /// other calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011360(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.V0 = 0x1F800000;
    c.V1 = a.ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 40);
    a.WriteU32(c.SP + 32, c.RA);
    a.WriteU32(c.SP + 28, c.S1);
    a.WriteU32(c.SP + 24, c.S0);
    c.V0 = a.ReadU32(c.V1 + 12);
    c.V0 = a.ReadU32(c.V0 + 40);
    c.S1 = a.ReadU32(c.V1 + 144);
    c.V0 = c.V0 & 512;
    if (c.V0 != 0)
    {
        goto loc_80011398;
    }
    // The same bit-512 test as func_800112C8_ia picks the code 3 or 1 for func_80046D74.
    c.A0 = 1;
    goto loc_800113A0;
    loc_80011398:
    c.A0 = 1;
    c.A0 = 3;
    loc_800113A0:
    c.A1 = 1;
    c.RA = 0x800113A0;
    MediEvil_game.func_80046D74(c, a);
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.V0 = a.ReadU32(c.V0 + 12);
    // Byte +6 of the +12 record selects S0: 0 gives 49, 1 gives 5, 2 gives 4, and any larger value
    // gives 0.
    c.V1 = a.ReadU8(c.V0 + 6);
    c.V0 = 1;
    if (c.V1 == c.V0)
    {
        goto loc_80011450;
    }
    c.V0 = c.V1 < 2 ? 1u : 0u;
    if (c.V0 == 0)
    {
        goto loc_80011408;
    }
    c.V0 = 2;
    if (c.V1 == 0)
    {
        c.S0 = 0;
        goto loc_8001144C;
    }
    c.S0 = 0;
    c.V0 = 0x1F800000;
    goto loc_80011490;
    loc_80011408:
    c.V0 = 2;
    if (c.V1 == c.V0)
    {
        c.S0 = 0;
        goto loc_80011440;
    }
    c.S0 = 0;
    c.V0 = 0x1F800000;
    goto loc_80011490;
    loc_8001144C:
    c.S0 = 49;
    goto loc_80011488;
    loc_80011450:
    c.V0 = c.V1 < 2 ? 1u : 0u;
    c.S0 = 5;
    goto loc_80011488;
    loc_80011440:
    c.S0 = 4;
    loc_80011488:
    c.V0 = 0x1F800000;
    loc_80011490:
    c.V0 = a.ReadU32(c.V0 + 164);
    c.V1 = a.ReadU32(c.V0 + 12);
    // func_80043434 receives A0=S0, A1=byte +48 of the +12 record, A2 and A3 from the halfword
    // reads at object+36 and +40, SP+16 from the halfword at object+44, and SP+20 as byte +17 of
    // the +12 record times 16 (for example 3 becomes 48).
    c.A0 = a.ReadU16(c.V0 + 44);
    c.A2 = a.ReadU16(c.V0 + 36);
    c.A3 = a.ReadU16(c.V0 + 40);
    c.A1 = a.ReadU8(c.V1 + 48);
    a.WriteU32(c.SP + 16, c.A0);
    c.V0 = a.ReadU32(c.V0 + 12);
    // The 16-bit mask leaves each of the possible values 0, 4, 5 and 49 unchanged.
    c.S0 = c.S0 & 65535U;
    c.V0 = a.ReadU8(c.V0 + 17);
    c.A0 = c.S0;
    c.V0 = c.V0 << 4;
    a.WriteU32(c.SP + 20, c.V0);
    c.RA = 0x80011440;
    MediEvil_game.func_80043434(c, a);
    c.V0 = 4;
    if (c.S0 != c.V0)
    {
        c.V0 = 0x800F0000;
        goto loc_80011518;
    }
    c.V0 = 0x800F0000;
    // Only when S0 is 4 (byte +6 equal to 2) is bit 0x40000 set in the word at 0x800EE990+40,
    // since 0x800F0000-0x1670 is 0x800EE990.
    c.V0 = c.V0 - 0x1670;
    c.V1 = a.ReadU32(c.V0 + 40);
    c.A0 = 0x40000;
    c.V1 = c.V1 | c.A0;
    a.WriteU32(c.V0 + 40, c.V1);
    loc_80011518:
    c.RA = 0x80011468;
    MediEvil_game.func_800434EC(c, a);
    a.WriteU32(c.S1 + 4, c.V0);
    c.RA = a.ReadU32(c.SP + 32);
    c.S1 = a.ReadU32(c.SP + 28);
    c.S0 = a.ReadU32(c.SP + 24);
    c.SP = (uint)(c.SP + 40);
    return;
    
    }

    /// <summary>
    /// Branches on the signed byte at object+92. A value of 1 places the object, clears the +144
    /// record and sets bit 512. A value of 2 reverses the record's word 0. Any other value does
    /// nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011480(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.SP = (uint)(c.SP - 32);
    a.WriteU32(c.SP + 20, c.S1);
    c.S1 = 0x1F800000;
    c.V1 = a.ReadU32(c.S1 + 164);
    c.V0 = 1;
    a.WriteU32(c.SP + 24, c.RA);
    a.WriteU32(c.SP + 16, c.S0);
    c.A0 = (uint)(sbyte)a.ReadU8(c.V1 + 92);
    c.S0 = a.ReadU32(c.V1 + 144);
    if (c.A0 == c.V0)
    {
        c.V0 = 2;
        goto loc_800114AC;
    }
    c.V0 = 2;
    if (c.A0 != c.V0)
    {
        goto loc_80011520;
    }
    goto loc_800114D8;
    loc_800114AC:
    c.A3 = 1;
    c.A1 = a.ReadU32(c.V1 + 40);
    c.A0 = a.ReadU32(c.V1 + 36);
    c.A2 = a.ReadU32(c.V1 + 44);
    // 0x3E8 is 1000, so the second argument to func_800485EC is word +40 minus 1000, with words
    // +36 and +44 and A3=1 passed alongside.
    c.A1 = (uint)(c.A1 - 0x3E8);
    c.RA = 0x800114D4;
    MediEvil_game.func_800485EC(c, a);
    c.V0 = a.ReadU32(c.S1 + 164);
    a.WriteU32(c.S0, 0);
    c.A0 = a.ReadU32(c.V0 + 12);
    c.V0 = a.ReadU8(c.A0 + 6);
    // When byte +6 of the +12 record is zero, halfword +22 of that record is copied to halfword
    // +144 of the structure found through +144 record word +4 and then its word +128.
    if (c.V0 != 0)
    {
        goto loc_800114F0;
    }
    c.V0 = a.ReadU32(c.S0 + 4);
    c.V1 = a.ReadU32(c.V0 + 128);
    c.V0 = a.ReadU16(c.A0 + 22);
    a.WriteU16(c.V1 + 144, (ushort)c.V0);
    goto loc_800114F0;
    loc_800114D8:
    c.V0 = a.ReadU32(c.S0);
    a.WriteU16(c.S0 + 8, 0);
    // The shift is arithmetic, so word 0 is halved and negated: 10 becomes -5, and -5 becomes 3.
    // Halfword +8, the counter that func_80011560 increments, is reset to 0.
    c.V0 = (uint)((int)c.V0 >> 1);
    c.V0 = 0 - c.V0;
    a.WriteU32(c.S0, c.V0);
    goto loc_80011520;
    loc_800114F0:
    c.RA = 0x80011514;
    // The routine registered at 0x80011A34 runs before bit 512 is set.
    Dispatcher.Call(c, a, 0x80011A34);
    c.V0 = a.ReadU32(c.S1 + 164);
    c.V1 = a.ReadU32(c.V0 + 12);
    c.V0 = a.ReadU32(c.V1 + 40);
    c.V0 = c.V0 | 512;
    a.WriteU32(c.V1 + 40, c.V0);
    loc_80011520:
    c.RA = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 32);
    return;
    
    }

    /// <summary>
    /// Returns 0 in V0 on every path. A1 holds the +144 record throughout, whose word 0 is a 16.16
    /// step value and whose halfword +8 is a counter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011560(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.V0 = 0x1F800000;
    c.A3 = a.ReadU32(c.V0 + 164);
    c.SP = (uint)(c.SP - 32);
    a.WriteU32(c.SP + 24, c.RA);
    a.WriteU32(c.SP + 20, c.S1);
    a.WriteU32(c.SP + 16, c.S0);
    c.A1 = a.ReadU32(c.A3 + 144);
    // A null word +4, or a negative signed byte +54 in what it points to, ends the routine with
    // func_80046D74(3, 1).
    c.V0 = a.ReadU32(c.A1 + 4);
    if (c.V0 == 0)
    {
        goto loc_800115B0;
    }
    c.A0 = 3;
    c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
    if ((int)c.V0 < 0)
    {
        c.V0 = 0x40000;
        goto loc_800115B0;
    }
    c.V0 = 0x40000;
    goto loc_800115E8;
    loc_800115B0:
    c.A0 = 3;
    c.A1 = 1;
    c.RA = 0x800115AC;
    MediEvil_game.func_80046D74(c, a);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800115E8:
    c.V1 = a.ReadU32(c.A1);
    c.V1 = c.V1 + c.V0;
    a.WriteU32(c.A1, c.V1);
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V0 = a.ReadU32(c.A3 + 12);
    c.A0 = a.ReadU32(c.A3 + 40);
    c.A2 = (uint)(short)a.ReadU16(c.V0 + 22);
    c.S1 = c.A0 + c.V1;
    // The new position is compared signed against the signed halfword +22 of the +12 record. If it
    // is not below that limit, it is clamped to the limit; with a limit of 104, the 106 above
    // becomes 104.
    c.V0 = (uint)((int)c.S1 < (int)c.A2 ? 1 : 0);
    if (c.V0 != 0)
    {
        c.S0 = 0x1F800000;
        goto loc_80011684;
    }
    c.S0 = 0x1F800000;
    c.V1 = (uint)(sbyte)a.ReadU8(c.A3 + 92);
    c.S1 = c.A2;
    c.V0 = 1;
    // At the limit, a +92 byte of 1 calls func_80046D74(2, 1). Other values increment the counter
    // at +8: the first hit (count 1) halves and negates word 0, so 0x60000 becomes -0x30000. A
    // second hit instead calls func_80046D74(3, 1).
    if (c.V1 != c.V0)
    {
        goto loc_80011644;
    }
    c.A0 = 2;
    goto loc_80011678;
    loc_80011644:
    c.V0 = a.ReadU16(c.A1 + 8);
    c.V0 = c.V0 + 1;
    a.WriteU16(c.A1 + 8, (ushort)c.V0);
    c.V0 = c.V0 & 65535U;
    c.V0 = c.V0 < 2 ? 1u : 0u;
    if (c.V0 == 0)
    {
        c.A0 = 3;
        goto loc_80011678;
    }
    c.A0 = 3;
    c.V0 = a.ReadU32(c.A1);
    c.V0 = (uint)((int)c.V0 >> 1);
    c.V0 = 0 - c.V0;
    a.WriteU32(c.A1, c.V0);
    goto loc_80011680;
    loc_80011678:
    c.A1 = 1;
    c.RA = 0x8001163C;
    MediEvil_game.func_80046D74(c, a);
    loc_80011680:
    c.S0 = 0x1F800000;
    loc_80011684:
    c.V0 = a.ReadU32(c.S0 + 164);
    // func_800485EC receives words +36 and +44 of the object, the possibly clamped position and
    // A3=1.
    c.A1 = c.S1;
    c.A0 = a.ReadU32(c.V0 + 36);
    c.A2 = a.ReadU32(c.V0 + 44);
    c.A3 = 1;
    c.RA = 0x80011658;
    MediEvil_game.func_800485EC(c, a);
    c.V0 = a.ReadU32(c.S0 + 164);
    c.V0 = a.ReadU32(c.V0 + 12);
    // Byte +6 of the +12 record selects the follow-up: 0 calls the routine at 0x800117F0 through
    // Dispatcher, 1 calls func_80011908, 2 calls func_8001194C, and any other value calls nothing.
    c.V1 = a.ReadU8(c.V0 + 6);
    c.V0 = 1;
    if (c.V1 == c.V0)
    {
        goto loc_80011790;
    }
    c.V0 = c.V1 < 2 ? 1u : 0u;
    if (c.V0 == 0)
    {
        goto loc_800116D0;
    }
    c.V0 = 2;
    if (c.V1 == 0)
    {
        c.V0 = 0;
        goto loc_80011780;
    }
    goto loc_800117F4;
    loc_800116D0:
    c.V0 = 2;
    if (c.V1 == c.V0)
    {
        c.V0 = 0;
        goto loc_800117CC;
    }
    goto loc_800117F4;
    loc_80011780:
    c.RA = 0x800116A8;
    Dispatcher.Call(c, a, 0x800117F0);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800117CC:
    c.RA = 0x800116C8;
    func_8001194C(c, a);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800117F4:
    c.V0 = 0;
    goto loc_800119F8;
    loc_80011790:
    c.V0 = c.V1 < 2 ? 1u : 0u;
    c.RA = 0x800116B8;
    func_80011908(c, a);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800119F8:
    c.RA = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 32);
    return;
    
    }

    /// <summary>
    /// Starts at the signed byte +54 test with V0 holding +144 record word +4, A1 the +144 record,
    /// A3 the object and the 32-byte frame already pushed, as func_80011560 sets them. From there
    /// it runs the same steps as func_80011560 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011590_ia(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;

    c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 54);
    if ((int)c.V0 < 0)
    {
        c.V0 = 0x40000;
        goto loc_800115B0;
    }
    c.V0 = 0x40000;
    goto loc_800115E8;
    loc_800115B0:
    c.A0 = 3;
    c.A1 = 1;
    c.RA = 0x800115AC;
    MediEvil_game.func_80046D74(c, a);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800115E8:
    c.V1 = a.ReadU32(c.A1);
    c.V1 = c.V1 + c.V0;
    a.WriteU32(c.A1, c.V1);
    // The shift is signed, so a negative step such as -0x30000 moves the position by -3.
    c.V1 = (uint)((int)c.V1 >> 16);
    c.V0 = a.ReadU32(c.A3 + 12);
    c.A0 = a.ReadU32(c.A3 + 40);
    c.A2 = (uint)(short)a.ReadU16(c.V0 + 22);
    c.S1 = c.A0 + c.V1;
    c.V0 = (uint)((int)c.S1 < (int)c.A2 ? 1 : 0);
    if (c.V0 != 0)
    {
        c.S0 = 0x1F800000;
        goto loc_80011684;
    }
    c.S0 = 0x1F800000;
    c.V1 = (uint)(sbyte)a.ReadU8(c.A3 + 92);
    c.S1 = c.A2;
    c.V0 = 1;
    if (c.V1 != c.V0)
    {
        goto loc_80011644;
    }
    c.A0 = 2;
    goto loc_80011678;
    loc_80011644:
    c.V0 = a.ReadU16(c.A1 + 8);
    c.V0 = c.V0 + 1;
    a.WriteU16(c.A1 + 8, (ushort)c.V0);
    c.V0 = c.V0 & 65535U;
    // Only a count below 2 after the increment reverses the step. Once the count reaches 2,
    // func_80046D74(3, 1) runs instead.
    c.V0 = c.V0 < 2 ? 1u : 0u;
    if (c.V0 == 0)
    {
        c.A0 = 3;
        goto loc_80011678;
    }
    c.A0 = 3;
    c.V0 = a.ReadU32(c.A1);
    c.V0 = (uint)((int)c.V0 >> 1);
    c.V0 = 0 - c.V0;
    a.WriteU32(c.A1, c.V0);
    goto loc_80011680;
    loc_80011678:
    c.A1 = 1;
    c.RA = 0x8001163C;
    MediEvil_game.func_80046D74(c, a);
    loc_80011680:
    c.S0 = 0x1F800000;
    loc_80011684:
    c.V0 = a.ReadU32(c.S0 + 164);
    c.A1 = c.S1;
    c.A0 = a.ReadU32(c.V0 + 36);
    c.A2 = a.ReadU32(c.V0 + 44);
    c.A3 = 1;
    c.RA = 0x80011658;
    MediEvil_game.func_800485EC(c, a);
    c.V0 = a.ReadU32(c.S0 + 164);
    c.V0 = a.ReadU32(c.V0 + 12);
    c.V1 = a.ReadU8(c.V0 + 6);
    c.V0 = 1;
    if (c.V1 == c.V0)
    {
        goto loc_80011790;
    }
    c.V0 = c.V1 < 2 ? 1u : 0u;
    if (c.V0 == 0)
    {
        goto loc_800116D0;
    }
    c.V0 = 2;
    if (c.V1 == 0)
    {
        c.V0 = 0;
        goto loc_80011780;
    }
    goto loc_800117F4;
    loc_800116D0:
    c.V0 = 2;
    if (c.V1 == c.V0)
    {
        c.V0 = 0;
        goto loc_800117CC;
    }
    goto loc_800117F4;
    loc_80011780:
    c.RA = 0x800116A8;
    Dispatcher.Call(c, a, 0x800117F0);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800117CC:
    c.RA = 0x800116C8;
    func_8001194C(c, a);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800117F4:
    c.V0 = 0;
    goto loc_800119F8;
    loc_80011790:
    c.V0 = c.V1 < 2 ? 1u : 0u;
    c.RA = 0x800116B8;
    func_80011908(c, a);
    c.V0 = 0;
    goto loc_800119F8;
    loc_800119F8:
    c.RA = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = (uint)(c.SP + 32);
    return;
    
    }
}
