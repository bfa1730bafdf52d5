/*
 * Runs a handful of routines on an emulated CPU context: each method works on CpuContext registers
 * and PSMemory data, saves RA and any callee-saved registers in a stack frame, and restores them
 * before it returns. func_800107C4 and func_80010870_ag set bytes to 1 and call func_8004E730,
 * then clear bit 0 of the word at offset 40 in the objects func_8005BBE0 returns for two ids.
 * func_8001078C_ag, func_80010840 and func_800108F4 each test a byte and, on a match, pass control
 * to 0x80011074 through Dispatcher.Call. func_8001093C steps a state machine kept in the object
 * whose pointer sits at 0x800EE978: the word at +752 picks a block through a jump table, the
 * counter at +748 paces each phase, and the words at +756 and +760 carry values from one call to
 * the next. func_8001092C sets that state word to 0, so the next func_8001093C call uses
 * jump-table entry 0.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ag
{
    /// <summary>
    /// Calls the routine at 0x80011074 only when the signed byte at offset 63 of the object whose
    /// pointer is stored at 0x800EE978 (0x800F0000 - 5768) equals 5; otherwise it just returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001078C_ag(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = 0x800F0000u;
        c.V0 = ps.ReadU32(((c.V0 - 5768u)));
        // Opens a 24-byte frame and saves RA at SP+16, because loading RA for the dispatched call
        // would otherwise lose this method's own return address.
        c.SP = (c.SP - 24u);
        ps.WriteU32(((c.SP + 16u)), c.RA);
        // The byte is sign-extended, so a stored 0xFF reads as 0xFFFFFFFF and only a stored 5
        // matches.
        c.V1 = (uint)((sbyte)ps.ReadU8(((c.V0 + 63u))));
        c.V0 = 5u;
        if (c.V1 == c.V0)
        {
            // RA gets the address after the call site (0x800107B4) before the dispatch; the
            // epilogue then reloads the caller's RA from SP+16.
            c.RA = (2147483648u + 0x107B4u);
            Dispatcher.Call(c, m, (2147483648u + 0x11074u));
            goto after_0;
        }
        after_0:
        c.RA = ps.ReadU32(((c.SP + 16u)));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Sets the byte at 0x800EE93C (0x800F0000 - 5828) to 1, calls func_8004E730 with (46439,
    /// 49152, 0), then clears bit 0 of the word at offset 40 in the objects func_8005BBE0 returns
    /// for ids 44542 and 44546.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800107C4(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = (c.SP - 24u);
        c.V1 = 0x800F0000u;
        c.V0 = 1u;
        c.A0 = 46439u;
        c.A1 = 49152u;
        c.A2 = 0u;
        ps.WriteU32(((c.SP + 16u)), c.RA);
        ps.WriteU8(((c.V1 - 5828u)), ((byte)c.V0));
        c.RA = (2147483648u + 0x107E8u);
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 44542u;
        c.RA = (2147483648u + 0x107F0u);
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = c.V0;
        // When func_8005BBE0 returns 0 the masking is skipped, and the second id is still
        // processed.
        if (c.A0 == 0u)
        {
            c.V1 = 4294967294u;
            goto L0;
        }
        c.V1 = 4294967294u;
        c.V0 = ps.ReadU32(((c.A0 + 40u)));
        // 4294967294 is 0xFFFFFFFE, so the AND clears only bit 0 and keeps the other 31 bits.
        c.V0 = (c.V0 & c.V1);
        ps.WriteU32(((c.A0 + 40u)), c.V0);
        L0:
        c.A0 = 44546u;
        c.RA = (2147483648u + 0x10814u);
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0u)
        {
            c.V1 = 4294967294u;
            goto after_1;
        }
        c.V1 = 4294967294u;
        c.V0 = ps.ReadU32(((c.A0 + 40u)));
        c.V0 = (c.V0 & c.V1);
        ps.WriteU32(((c.A0 + 40u)), c.V0);
        after_1:
        c.RA = ps.ReadU32(((c.SP + 16u)));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Dispatches to 0x80011074 only when the unsigned byte at 0x800EE940 (0x800F0000 - 5824) is 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010840(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = (c.SP - 24u);
        c.V0 = 0x800F0000u;
        c.V1 = ps.ReadU8(((c.V0 - 5824u)));
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
            // RA is stored in both branches so the shared epilogue can always reload it.
            ps.WriteU32(((c.SP + 16u)), c.RA);
            c.RA = (2147483648u + 0x10860u);
            Dispatcher.Call(c, m, (2147483648u + 0x11074u));
            goto after_3;
        }
        ps.WriteU32(((c.SP + 16u)), c.RA);
        after_3:
        c.RA = ps.ReadU32(((c.SP + 16u)));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Follows the pattern of func_800107C4 for another set: writes 1 to the bytes at 0x800EE93D
    /// and 0x800EE939 (base 0x800EE92C plus 17 and 13), calls func_8004E730 with (46438, 49152, 0),
    /// and clears bit 0 at offset 40 for the objects found for ids 44540 and 44541.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010870_ag(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = (c.SP - 24u);
        c.A0 = 46438u;
        c.V0 = 0x800F0000u;
        c.V0 = (c.V0 - 5844u);
        c.V1 = 1u;
        c.A1 = 49152u;
        c.A2 = 0u;
        ps.WriteU32(((c.SP + 16u)), c.RA);
        ps.WriteU8((((c.V0 + 17u))), ((byte)c.V1));
        ps.WriteU8((((c.V0 + 13u))), ((byte)c.V1));
        c.RA = (2147483648u + 0x1089Cu);
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 44540u;
        c.RA = (2147483648u + 0x108A4u);
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0u)
        {
            c.V1 = 4294967294u;
            goto L0;
        }
        c.V1 = 4294967294u;
        c.V0 = ps.ReadU32(((c.A0 + 40u)));
        c.V0 = (c.V0 & c.V1);
        ps.WriteU32(((c.A0 + 40u)), c.V0);
        L0:
        c.A0 = 44541u;
        c.RA = (2147483648u + 0x108C8u);
        MediEvil_game.func_8005BBE0(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0u)
        {
            c.V1 = 4294967294u;
            goto after_4;
        }
        c.V1 = 4294967294u;
        c.V0 = ps.ReadU32(((c.A0 + 40u)));
        c.V0 = (c.V0 & c.V1);
        ps.WriteU32(((c.A0 + 40u)), c.V0);
        after_4:
        c.RA = ps.ReadU32(((c.SP + 16u)));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// When the byte at 0x800EE945 (base 0x800EE92C + 25) is 1, copies that 1 into the byte at
    /// 0x800EE93F (base + 19) and then dispatches to 0x80011074; any other value leaves both bytes
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800108F4(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = (c.SP - 24u);
        c.V0 = 0x800F0000u;
        c.A0 = (c.V0 - 5844u);
        ps.WriteU32(((c.SP + 16u)), c.RA);
        c.V1 = ps.ReadU8(((c.A0 + 25u)));
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            ps.WriteU8((((c.A0 + 19u))), ((byte)c.V1));
            c.RA = (2147483648u + 0x1091Cu);
            Dispatcher.Call(c, m, (2147483648u + 0x11074u));
            goto after_5;
        }
        after_5:
        c.RA = ps.ReadU32(((c.SP + 16u)));
        c.SP = (c.SP + 24u);
        return;
    }

    /// <summary>
    /// Leaf routine with no frame: zeroes the state word at offset 752 of the object pointed to by
    /// 0x800EE978, which func_8001093C uses to pick its phase, so its next call goes through
    /// jump-table entry 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001092C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = 0x800F0000u;
        c.V0 = ps.ReadU32(((c.V0 - 5768u)));
        ps.WriteU32(((c.V0 + 752u)), 0u);
        return;
    }

    /// <summary>
    /// Advances a multi-phase sequence by one step per call. S1 holds the state object from
    /// 0x800EE978, and S2 holds the object read from offset 1328 of the pointer at 0x800EDB3C. Both
    /// are kept in callee-saved registers so they survive the many calls below. Each case block and
    /// the state 5-and-above path update S1+752 or S1+748 and end at L7, where states 2 and 3 also
    /// emit two items through func_80029338.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001093C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // The 88-byte frame holds S0–S6 and RA at SP+56..84, leaving SP+16..50 for the argument
        // buffers built in the loop after L7.
        c.SP = (c.SP - 88u);
        c.V0 = 0x800F0000u;
        ps.WriteU32(((c.SP + 60u)), c.S1);
        c.S1 = ps.ReadU32(((c.V0 - 5768u)));
        c.V0 = 0x800F0000u;
        c.V0 = ps.ReadU32(((c.V0 - 9412u)));
        ps.WriteU32(((c.SP + 84u)), c.RA);
        ps.WriteU32(((c.SP + 80u)), c.S6);
        ps.WriteU32(((c.SP + 76u)), c.S5);
        ps.WriteU32(((c.SP + 72u)), c.S4);
        ps.WriteU32(((c.SP + 68u)), c.S3);
        ps.WriteU32(((c.SP + 64u)), c.S2);
        ps.WriteU32(((c.SP + 56u)), c.S0);
        c.A0 = ps.ReadU32(((c.S1 + 752u)));
        c.S2 = ps.ReadU32(((c.V0 + 1328u)));
        // States 0–4 go through the jump table. Any value of 5 or more, compared unsigned so
        // wrapped negatives count too, takes the counter path after the switch.
        c.V1 = (c.A0 < 5u ? 1u : 0u);
        if (c.V1 == 0u)
        {
            c.V0 = 2147483648u + 0x10000u;
        }
        else
        {
            c.V0 = 2147483648u + 0x10000u;
            // The table starts at 0x800100A0 (0x80010000 + 160) and holds one 4-byte address per
            // state; for example, state 3 reads the entry at 0x800100AC.
            c.V0 = (c.V0 + 160u);
            c.V1 = c.A0 << 2;
            c.V1 = (c.V1 + c.V0);
            c.V0 = ps.ReadU32(((c.V1 + 0u)));
            uint _sw = c.V0;
            // The five known targets are 0x800109A0 (L0), 0x80010A6C (L1), 0x80010C18 (L2),
            // 0x80010CF8 (L3) and 0x80010D5C (L4). A table entry that matches none of them is run
            // through Dispatcher.Call, and this method returns straight after.
            if (_sw <= 2147551852u)
            {
                if (_sw == 2147551648u) goto L0;
                if (_sw == 2147551852u) goto L1;
            }
            else
            {
                if (_sw == 2147552280u) goto L2;
                if (_sw == 2147552504u) goto L3;
                if (_sw == 2147552604u) goto L4;
            }
            Dispatcher.Call(c, m, c.V0);
            return;

            L0:
            c.V0 = 0x800F0000u;
            // Proceeds only when the byte at 0x800EE946 is 1; that same value is later stored as
            // the new state, so this block moves the state to 1.
            c.S3 = ps.ReadU8(((c.V0 - 5818u)));
            c.V0 = 1u;
            if (c.S3 != c.V0)
            {
                c.A0 = 44680u;
                goto L7;
            }
            c.A0 = 44680u;
            c.A1 = 10u;
            c.RA = (2147483648u + 0x109BCu);
            // Repeated for ids 44680, 44681 and 44682: func_80049B64(id, 10) returns an object,
            // and the pointer at its offset 144 is kept in S0. The result of func_80048548(62, 0)
            // is then stored at S0+40, and L1 later hands these stored values to func_8006820C.
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 62u;
            // V0 still holds func_80049B64's result here; A0 was set first only to prepare the
            // next call.
            c.S0 = ps.ReadU32(((c.V0 + 144u)));
            c.A1 = 0u;
            c.RA = (2147483648u + 0x109CCu);
            MediEvil_game.func_80048548(c, m);
            c.A0 = 44681u;
            c.A1 = 10u;
            ps.WriteU32(((c.S0 + 40u)), c.V0);
            c.RA = (2147483648u + 0x109DCu);
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 62u;
            c.S0 = ps.ReadU32(((c.V0 + 144u)));
            c.A1 = 0u;
            c.RA = (2147483648u + 0x109ECu);
            MediEvil_game.func_80048548(c, m);
            c.A0 = 44682u;
            c.A1 = 10u;
            ps.WriteU32(((c.S0 + 40u)), c.V0);
            c.RA = (2147483648u + 0x109FCu);
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 62u;
            c.S0 = ps.ReadU32(((c.V0 + 144u)));
            c.A1 = 0u;
            c.RA = (2147483648u + 0x10A0Cu);
            MediEvil_game.func_80048548(c, m);
            c.A0 = 44649u;
            ps.WriteU32(((c.S0 + 40u)), c.V0);
            c.RA = (2147483648u + 0x10A18u);
            // Clears bit 0 at offset 40 of the objects found for ids 44649 and 44650, skipping any
            // id for which func_8005BBE0 returns 0.
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0u)
            {
                c.V1 = 4294967294u;
            }
            else
            {
                c.V1 = 4294967294u;
                c.V0 = ps.ReadU32(((c.A0 + 40u)));
                c.V0 = (c.V0 & c.V1);
                ps.WriteU32(((c.A0 + 40u)), c.V0);
            }
            c.A0 = 44650u;
            c.RA = (2147483648u + 0x10A3Cu);
            MediEvil_game.func_8005BBE0(c, m);
            c.A0 = c.V0;
            if (c.A0 == 0u)
            {
                c.V1 = 4294967294u;
            }
            else
            {
                c.V1 = 4294967294u;
                c.V0 = ps.ReadU32(((c.A0 + 40u)));
                c.V0 = (c.V0 & c.V1);
                ps.WriteU32(((c.A0 + 40u)), c.V0);
            }
            ps.WriteU32(((c.S1 + 752u)), c.S3);
            c.A0 = 0u;
            c.RA = (2147483648u + 0x10A64u);
            // func_80026E20 is called with 0 here, while the L2 transition calls it with 1.
            MediEvil_game.func_80026E20(c, m);
            goto L7;

            L1:
            c.RA = (2147483648u + 0x10A74u);
            // Continues only when func_80014184 returns exactly 1; that 1 is kept in S6 and later
            // written to the byte at 0x800EE941.
            func_80014184(c, m);
            c.S6 = c.V0;
            c.V0 = 1u;
            if (c.S6 != c.V0)
            {
                goto L7;
            }
            // The words at offsets 72, 76 and 80 of the object at S2+128 must all be zero,
            // otherwise this call does nothing more.
            c.V1 = ps.ReadU32(((c.S2 + 128u)));
            c.V0 = ps.ReadU32(((c.V1 + 72u)));
            if (c.V0 != 0u)
            {
                goto L7;
            }
            c.V0 = ps.ReadU32(((c.V1 + 76u)));
            if (c.V0 != 0u)
            {
                goto L7;
            }
            c.V0 = ps.ReadU32(((c.V1 + 80u)));
            if (c.V0 != 0u)
            {
                c.V0 = 4294959179u;
                goto L7;
            }
            // Squared-distance test: 4294959179 is -8117 and 4294955100 is -12196. With S2+36 =
            // -8017 and S2+44 = -12146, the differences are -100 and -50, and 10000 + 2500 = 12500
            // is below 16384, so the block continues. Only the low 32 bits (LO) of each product
            // are used, and the sum is compared signed.
            c.V0 = 4294959179u;
            c.V1 = ps.ReadU32(((c.S2 + 36u)));
            c.V0 = (c.V0 - c.V1);
            long _prod_ = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)_prod_;
            c.HI = (uint)(_prod_ >> 32);
            c.V1 = ps.ReadU32(((c.S2 + 44u)));
            c.A0 = c.LO;
            c.V0 = 4294955100u;
            c.V0 = (c.V0 - c.V1);
            long _prod_2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)_prod_2;
            c.HI = (uint)(_prod_2 >> 32);
            c.V1 = c.LO;
            c.V0 = (c.A0 + c.V1);
            c.V0 = ((int)c.V0 < 16384 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.A0 = 44680u;
                goto L7;
            }
            // Repeated for ids 44680–44682: func_80049B64(id, 1) gives an object whose word at 80
            // loses bit 12 (mask 0xFFFFEFFF in S5) and whose word at 76 loses bit 6 (mask
            // 0xFFFFFFBF in S4).
            c.A0 = 44680u;
            c.A1 = 1u;
            c.RA = (2147483648u + 0x10AFCu);
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            c.S5 = 4294963199u;
            c.V0 = ps.ReadU32(((c.A0 + 80u)));
            c.S4 = 4294967231u;
            c.V0 = (c.V0 & c.S5);
            ps.WriteU32(((c.A0 + 80u)), c.V0);
            c.V0 = ps.ReadU32(((c.A0 + 76u)));
            c.S0 = ps.ReadU32(((c.A0 + 144u)));
            c.V0 = (c.V0 & c.S4);
            ps.WriteU32(((c.A0 + 76u)), c.V0);
            // A value at S0+40 other than 0xFFFFFFFF is passed to func_8006820C with A1 = 1 and
            // then replaced by 0xFFFFFFFF, so a later pass does not hand over the same value
            // again.
            c.A0 = ps.ReadU32(((c.S0 + 40u)));
            c.S3 = 4294967295u;
            if (c.A0 != c.S3)
            {
                c.A1 = 1u;
                c.RA = (2147483648u + 0x10B3Cu);
                MediEvil_game.func_8006820C(c, m);
                ps.WriteU32(((c.S0 + 40u)), c.S3);
            }
            c.A0 = 44681u;
            c.A1 = 1u;
            c.RA = (2147483648u + 0x10B4Cu);
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            c.S0 = ps.ReadU32(((c.A0 + 144u)));
            c.V0 = ps.ReadU32(((c.A0 + 80u)));
            c.V1 = ps.ReadU32(((c.A0 + 76u)));
            c.V0 = (c.V0 & c.S5);
            c.V1 = (c.V1 & c.S4);
            ps.WriteU32(((c.A0 + 80u)), c.V0);
            ps.WriteU32(((c.A0 + 76u)), c.V1);
            c.A0 = ps.ReadU32(((c.S0 + 40u)));
            if (c.A0 != c.S3)
            {
                c.A1 = 1u;
                c.RA = (2147483648u + 0x10B84u);
                MediEvil_game.func_8006820C(c, m);
                ps.WriteU32(((c.S0 + 40u)), c.S3);
            }
            c.A0 = 44682u;
            c.A1 = 1u;
            c.RA = (2147483648u + 0x10B94u);
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.V0;
            c.S0 = ps.ReadU32(((c.A0 + 144u)));
            c.V0 = ps.ReadU32(((c.A0 + 80u)));
            c.V1 = ps.ReadU32(((c.A0 + 76u)));
            c.V0 = (c.V0 & c.S5);
            c.V1 = (c.V1 & c.S4);
            ps.WriteU32(((c.A0 + 80u)), c.V0);
            ps.WriteU32(((c.A0 + 76u)), c.V1);
            c.A0 = ps.ReadU32(((c.S0 + 40u)));
            if (c.A0 == c.S3)
            {
                c.A2 = 134217728u;
            }
            else
            {
                c.A2 = 134217728u;
                c.A1 = 1u;
                c.RA = (2147483648u + 0x10BCCu);
                MediEvil_game.func_8006820C(c, m);
                ps.WriteU32(((c.S0 + 40u)), c.S3);
                // A2 is set again after func_8006820C because the call may overwrite argument
                // registers, and both branches must reach the OR with 0x08000000 in A2.
                c.A2 = 134217728u;
            }
            // Sets bits 0x080000C0 in S2+80 and bit 3 (value 8) in S2+84. It then moves to state 2
            // with the counter at S1+748 reset to 0, and calls func_80048548 with (162, 1).
            c.A2 = c.A2 | 192u;
            c.A0 = 162u;
            c.A1 = 1u;
            c.V0 = ps.ReadU32(((c.S2 + 80u)));
            c.V1 = ps.ReadU32(((c.S2 + 84u)));
            c.V0 = (c.V0 | c.A2);
            c.V1 = (c.V1 | 8u);
            ps.WriteU32(((c.S2 + 80u)), c.V0);
            c.V0 = 2u;
            ps.WriteU32(((c.S2 + 84u)), c.V1);
            ps.WriteU32(((c.S1 + 752u)), c.V0);
            c.V0 = 0x800F0000u;
            ps.WriteU32(((c.S1 + 748u)), 0u);
            ps.WriteU8(((c.V0 - 5823u)), ((byte)c.S6));
            c.RA = (2147483648u + 0x10C10u);
            MediEvil_game.func_80048548(c, m);
            goto L7;

            L2:
            c.V1 = ps.ReadU32(((c.S1 + 748u)));
            c.V0 = ((int)c.V1 < 30 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = 37u;
            }
            else
            {
                c.V0 = 37u;
                c.A0 = c.S2;
                c.RA = (2147483648u + 0x10C34u);
                MediEvil_game.func_80047F60(c, m);
                c.A0 = 0u;
                c.A1 = 1216u;
                c.V0 = ps.ReadU32(((c.S1 + 748u)));
                c.A2 = 30u;
                c.A3 = c.V0;
                c.V0 = (c.V0 + 1u);
                ps.WriteU32(((c.S1 + 748u)), c.V0);
                c.RA = (2147483648u + 0x10C54u);
                MediEvil_game.func_8005AF44(c, m);
                c.A3 = 1u;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = ps.ReadU32(((c.S2 + 36u)));
                c.A1 = ps.ReadU32(((c.S2 + 40u)));
                c.A2 = ps.ReadU32(((c.S2 + 44u)));
                c.A1 = (c.A1 - c.V0);
                goto L6;
            }
            // From 30 on, V0 is 37 in both branches. Values 30–36 only count up, and the call that
            // finds exactly 37 performs the transition, so the phase lasts 38 calls starting from
            // a counter of 0.
            if (c.V1 != c.V0)
            {
                c.V0 = (c.V1 + 1u);
            }
            else
            {
                c.V0 = (c.V1 + 1u);
                c.A0 = c.S2;
                c.RA = (2147483648u + 0x10C80u);
                MediEvil_game.func_80047F60(c, m);
                // Calls func_800485EC(566, 350, 4240, 1) between func_80047F60 and func_80047F98.
                // It then sets S2+16..32 to 4096 or 0 and passes the address 0x8001792C
                // (0x80010000 + 31020) with A1 = 0 to func_80064148.
                c.A0 = 566u;
                c.A1 = 350u;
                c.A2 = 4240u;
                c.A3 = 1u;
                c.RA = (2147483648u + 0x10C94u);
                MediEvil_game.func_800485EC(c, m);
                c.RA = (2147483648u + 0x10C9Cu);
                MediEvil_game.func_80047F98(c, m);
                c.A0 = 2147483648u + 0x10000u;
                c.A0 = (c.A0 + 31020u);
                c.A1 = 0u;
                c.V0 = 4096u;
                ps.WriteU32(((c.S2 + 16u)), c.V0);
                ps.WriteU32(((c.S2 + 20u)), 0u);
                ps.WriteU32(((c.S2 + 24u)), c.V0);
                ps.WriteU32(((c.S2 + 28u)), 0u);
                ps.WriteU16(((c.S2 + 32u)), ((ushort)c.V0));
                c.RA = (2147483648u + 0x10CC4u);
                MediEvil_game.func_80064148(c, m);
                c.A0 = 1u;
                c.V0 = 3u;
                ps.WriteU32(((c.S1 + 752u)), c.V0);
                // State 3 starts with S1+756 = 22937600 (350 << 16), S1+760 = 277872640 (4240 <<
                // 16) and a counter of 0; the 350 and 4240 are the same values passed to
                // func_800485EC above.
                c.V0 = 22937600u;
                ps.WriteU32(((c.S1 + 756u)), c.V0);
                c.V0 = 277872640u;
                ps.WriteU32(((c.S1 + 748u)), 0u);
                ps.WriteU32(((c.S1 + 760u)), c.V0);
                c.RA = (2147483648u + 0x10CE8u);
                MediEvil_game.func_80026E20(c, m);
                goto L7;
            }
            ps.WriteU32(((c.S1 + 748u)), c.V0);
            goto L7;

            L3:
            c.A0 = 1u;
            c.A1 = 730u;
            c.A3 = ps.ReadU32(((c.S1 + 748u)));
            c.A2 = 10u;
            c.RA = (2147483648u + 0x10D0Cu);
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 3u;
            c.A1 = 330u;
            c.A2 = 10u;
            c.V1 = ps.ReadU32(((c.S1 + 756u)));
            c.A3 = ps.ReadU32(((c.S1 + 748u)));
            // The first result is applied here, before the second func_8005AF44 call overwrites
            // V0.
            c.V1 = (c.V1 - c.V0);
            ps.WriteU32(((c.S1 + 756u)), c.V1);
            c.RA = (2147483648u + 0x10D2Cu);
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = ps.ReadU32(((c.S1 + 760u)));
            c.A0 = ps.ReadU32(((c.S1 + 748u)));
            c.V1 = (c.V1 + c.V0);
            c.A0 = (c.A0 + 1u);
            ps.WriteU32(((c.S1 + 748u)), c.A0);
            c.A0 = ((int)c.A0 < 10 ? 1u : 0u);
            if (c.A0 != 0u)
            {
                ps.WriteU32(((c.S1 + 760u)), c.V1);
                goto L5;
            }
            ps.WriteU32(((c.S1 + 760u)), c.V1);
            c.V0 = 4u;
            ps.WriteU32(((c.S1 + 752u)), c.V0);
            ps.WriteU32(((c.S1 + 748u)), 0u);
            goto L5;

            L4:
            c.A0 = 0u;
            c.A1 = 384u;
            c.A3 = ps.ReadU32(((c.S1 + 748u)));
            c.A2 = 7u;
            c.RA = (2147483648u + 0x10D70u);
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 3u;
            c.A1 = 162u;
            c.A2 = 7u;
            c.V1 = ps.ReadU32(((c.S1 + 756u)));
            c.A3 = ps.ReadU32(((c.S1 + 748u)));
            c.V1 = (c.V1 + c.V0);
            ps.WriteU32(((c.S1 + 756u)), c.V1);
            c.RA = (2147483648u + 0x10D90u);
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = ps.ReadU32(((c.S1 + 760u)));
            c.A0 = ps.ReadU32(((c.S1 + 748u)));
            c.V1 = (c.V1 + c.V0);
            c.A0 = (c.A0 + 1u);
            ps.WriteU32(((c.S1 + 748u)), c.A0);
            c.A0 = ((int)c.A0 < 7 ? 1u : 0u);
            if (c.A0 != 0u)
            {
                ps.WriteU32(((c.S1 + 760u)), c.V1);
                goto L5;
            }
            ps.WriteU32(((c.S1 + 760u)), c.V1);
            // 4160684032 | 65535 is 0xF800FFFF and 4294967103 is 0xFFFFFF3F, so S2+80 loses bits
            // 16–26 and the 0xC0 bits, and S2+84 loses bit 3 (mask 0xFFFFFFF7).
            c.V1 = 4160684032u;
            c.V0 = 5u;
            ps.WriteU32(((c.S1 + 752u)), c.V0);
            ps.WriteU32(((c.S1 + 748u)), 0u);
            c.V0 = ps.ReadU32(((c.S2 + 80u)));
            c.V1 = (c.V1 | 65535u);
            c.V0 = (c.V0 & c.V1);
            c.V1 = 4294967103u;
            c.V0 = (c.V0 & c.V1);
            ps.WriteU32(((c.S2 + 80u)), c.V0);
            c.V0 = ps.ReadU32(((c.S2 + 84u)));
            c.V1 = 4294967287u;
            c.V0 = (c.V0 & c.V1);
            ps.WriteU32(((c.S2 + 84u)), c.V0);
            L5:
            c.A0 = c.S2;
            c.RA = (2147483648u + 0x10DF0u);
            MediEvil_game.func_80047F60(c, m);
            c.A0 = ps.ReadU32(((c.S2 + 36u)));
            c.A1 = (uint)(short)ps.ReadU16(((c.S1 + 758u)));
            c.A2 = (uint)(short)ps.ReadU16(((c.S1 + 762u)));
            c.A3 = 1u;
            // L2 jumps here with its own A0–A2 already set, so nothing between L6 and the call may
            // reload them.
            L6:
            c.RA = (2147483648u + 0x10E08u);
            MediEvil_game.func_800485EC(c, m);
            c.RA = (2147483648u + 0x10E10u);
            MediEvil_game.func_80047F98(c, m);
            goto L7;
        }
        // State 5 and above: the counter rises on every call, and the dispatch to 0x80011074
        // happens only on the call where it becomes exactly 30. For example, 29 → 30 dispatches,
        // but 30 → 31 does not.
        c.V0 = ps.ReadU32(((c.S1 + 748u)));
        c.V1 = 30u;
        c.V0 = (c.V0 + 1u);
        if (c.V0 != c.V1)
        {
            ps.WriteU32(((c.S1 + 748u)), c.V0);
        }
        else
        {
            ps.WriteU32(((c.S1 + 748u)), c.V0);
            c.RA = (2147483648u + 0x10E34u);
            Dispatcher.Call(c, m, (2147483648u + 0x11074u));
        }

        // The state is read again after each phase, so a block that just stored a new state
        // decides the loop. Only states 2 and 3 enter it; 0, 1 and 4 or more go straight to the
        // epilogue.
        L7:
        c.V1 = ps.ReadU32(((c.S1 + 752u)));
        c.V0 = (c.V1 < 4u ? 1u : 0u);
        if (c.V0 == 0u)
        {
            c.V0 = (c.V1 < 2u ? 1u : 0u);
            goto L9;
        }
        c.V0 = (c.V1 < 2u ? 1u : 0u);
        if (c.V0 != 0u)
        {
            c.S0 = 0u;
            goto L9;
        }
        c.S0 = 0u;
        // Runs twice (S0 = 0 and 1, checked as a sign-extended 16-bit count) and polls interrupts
        // on each pass.
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = (2147483648u + 0x10E58u);
            MediEvil_game.func_800A43B8(c, m);
            // Each func_800A43B8 result is masked to 0–63 and reduced by 31, so the words at
            // SP+16..24 are the words at S2+36, +40 and +44 each shifted by -31 to +32.
            c.V0 = (c.V0 & 63u);
            c.V1 = ps.ReadU32(((c.S2 + 36u)));
            c.V0 = (c.V0 - 31u);
            c.V1 = (c.V1 + c.V0);
            ps.WriteU32(((c.SP + 16u)), c.V1);
            c.RA = (2147483648u + 0x10E70u);
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = (c.V0 & 63u);
            c.V1 = ps.ReadU32(((c.S2 + 40u)));
            c.V0 = (c.V0 - 31u);
            c.V1 = (c.V1 + c.V0);
            ps.WriteU32(((c.SP + 20u)), c.V1);
            c.RA = (2147483648u + 0x10E88u);
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = (c.V0 & 63u);
            c.V1 = ps.ReadU32(((c.S2 + 44u)));
            c.V0 = (c.V0 - 31u);
            ps.WriteU32(((c.SP + 32u)), 0u);
            c.V1 = (c.V1 + c.V0);
            ps.WriteU32(((c.SP + 24u)), c.V1);
            c.RA = (2147483648u + 0x10EA4u);
            MediEvil_game.func_800A43B8(c, m);
            // SP+32..40 receive 0, (5..12) << 16 and 0; for example, a result ending in binary 011
            // gives (3 + 5) << 16 = 524288.
            c.V0 = (c.V0 & 7u);
            c.V0 = (c.V0 + 5u);
            c.V0 = (c.V0 << 16);
            ps.WriteU32(((c.SP + 36u)), c.V0);
            ps.WriteU32(((c.SP + 40u)), 0u);
            c.RA = (2147483648u + 0x10EBCu);
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = (c.V0 & 63u);
            // The bytes at SP+48 and SP+49 each get 64–127, and SP+50 gets 10. func_80029338 then
            // receives pointers to the three buffers with A3 = 1.
            c.V0 = (c.V0 + 64u);
            ps.WriteU8(((c.SP + 48u)), ((byte)c.V0));
            c.RA = (2147483648u + 0x10ECCu);
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = (c.SP + 16u);
            c.A1 = (c.SP + 32u);
            c.A2 = (c.SP + 48u);
            c.A3 = 1u;
            c.V0 = (c.V0 & 63u);
            c.V0 = (c.V0 + 64u);
            ps.WriteU8(((c.SP + 49u)), ((byte)c.V0));
            c.V0 = 10u;
            ps.WriteU8(((c.SP + 50u)), ((byte)c.V0));
            c.RA = (2147483648u + 0x10EF4u);
            MediEvil_game.func_80029338(c, m);
            c.V0 = (c.S0 + 1u);
            c.S0 = c.V0;
            c.V0 = (c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 2 ? 1u : 0u);
        }
        while (c.V0 != 0u);
        L9:
        c.RA = ps.ReadU32(((c.SP + 84u)));
        c.S6 = ps.ReadU32(((c.SP + 80u)));
        c.S5 = ps.ReadU32(((c.SP + 76u)));
        c.S4 = ps.ReadU32(((c.SP + 72u)));
        c.S3 = ps.ReadU32(((c.SP + 68u)));
        c.S2 = ps.ReadU32(((c.SP + 64u)));
        c.S1 = ps.ReadU32(((c.SP + 60u)));
        c.S0 = ps.ReadU32(((c.SP + 56u)));
        c.SP = (c.SP + 88u);
        return;
    }
}
