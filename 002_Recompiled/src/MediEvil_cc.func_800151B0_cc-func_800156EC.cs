/*
 * Six routines, all working on one shared record whose address is held in the word at 528482304 +
 * 164 (called P below), adjust fields of that record and of records it points to (P+12 as R, P+128
 * as W, P+140 as Q, P+144 as T), then hand values to other routines. Arguments go out in A0–A3,
 * with extra ones in the stack slots SP+16 and SP+20, and results come back in V0, so any register
 * set right before a call is an input to that call. The four short methods share a tail: they
 * clear Q+24, then call func_80048548 with 193 and 1 only when func_800A43B8 returns a value whose
 * low two bits are zero. func_80015334 counts a halfword down by 10 per call and keeps a handle at
 * T+156 in step with it. func_8001547C runs a chain of checks that stops at the first failure and
 * passes an error code to func_80046D74. func_800156EC copies a position into W and, for one case
 * of R+6, searches a 96-byte-stride array for a match that sets up several fields of T.
 */
namespace Recompiled;

using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static MediEvil_game;

public static partial class MediEvil_cc
{
    /// <summary>
    /// Calls func_800482FC with A0 = 1, sets the halfword at P+98 to 15, clears the bit of value 8
    /// in the word at P+84, then runs the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800151B0_cc(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        c.A0 = 1u;
        // RA is loaded before each call, and callees read their arguments from A0–A3 and return
        // results in V0.
        c.RA = 2147570104u;
        func_800482FC(c, m);
        c.V0 = 528482304u;
        c.A0 = r.ReadU32(c.V0 + 164u);
        c.V0 = 15u;
        r.WriteU16(c.A0 + 98u, (ushort)c.V0);
        c.V0 = r.ReadU32(c.A0 + 84u);
        // 4294967287 has every bit set except the one of value 8, so the AND clears only that bit.
        c.V1 = 4294967287u;
        c.V0 = c.V0 & c.V1;
        r.WriteU32(c.A0 + 84u, c.V0);
        // Shared tail: P is read again from the base, Q = word P+140, and the word Q+24 is cleared
        // before func_800A43B8 is called.
        c.V0 = 528482304u;
        c.V0 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V0 + 140u);
        r.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147570448u;
        func_800A43B8(c, m);
        // func_80048548(193, 1) runs only when both low bits of the returned value are zero; for
        // example 8 triggers the call while 9 or 6 do not. The other branch loads 193 into A0 but
        // makes no call.
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u)
        {
            c.A0 = 193u;
        }
        else
        {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147570468u;
            func_80048548(c, m);
        }

        // Restores RA and S0 from SP+36 and SP+32 and raises SP by 40. This method never lowers
        // SP, so those stack slots must already hold the saved values.
        c.RA = r.ReadU32(c.SP + 36u);
        c.S0 = r.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Calls func_800482FC with A0 = 0, clears two flag bits at P+52 and sets one at P+80. It then
    /// passes R's three signed halfwords to func_800485EC, updates two fields of W and runs the
    /// shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800151DC(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        c.A0 = 0u;
        c.RA = 2147570148u;
        func_800482FC(c, m);
        // S0 keeps the base so that P can be read again after the call.
        c.S0 = 528482304u;
        c.V1 = r.ReadU32(c.S0 + 164u);
        c.V0 = r.ReadU8(c.V1 + 52u);
        // The mask 243 keeps every bit of the byte at P+52 except those of value 4 and 8.
        c.V0 = c.V0 & 243u;
        r.WriteU8(c.V1 + 52u, (byte)c.V0);
        c.V0 = r.ReadU32(c.V1 + 80u);
        c.A0 = r.ReadU32(c.S0 + 164u);
        c.V0 = c.V0 | 16u;
        r.WriteU32(c.V1 + 80u, c.V0);
        // R = word P+12. Its halfwords at +20, +22 and +24 are sign-extended into A0–A2, with A3 =
        // 1; for example 0xFFFE arrives as 4294967294, that is -2.
        c.V0 = r.ReadU32(c.A0 + 12u);
        c.A0 = (uint)(short)r.ReadU16(c.V0 + 20u);
        c.A1 = (uint)(short)r.ReadU16(c.V0 + 22u);
        c.A2 = (uint)(short)r.ReadU16(c.V0 + 24u);
        c.A3 = 1u;
        c.RA = 2147570220u;
        func_800485EC(c, m);
        c.V1 = r.ReadU32(c.S0 + 164u);
        c.V0 = r.ReadU32(c.V1 + 12u);
        c.V0 = r.ReadU8(c.V0 + 17u);
        c.A0 = r.ReadU32(c.V1 + 128u);
        // The byte at R+17 is shifted left 4, which multiplies it by 16: 5 becomes 80 and the
        // maximum 255 becomes 4080, so the result always fits the halfword at W+66.
        c.V0 = c.V0 << 4;
        r.WriteU16(c.A0 + 66u, (ushort)c.V0);
        c.A0 = r.ReadU32(c.V1 + 128u);
        c.V0 = r.ReadU32(c.A0);
        // 131072 sets bit 17 in the first word of W.
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        r.WriteU32(c.A0, c.V0);
        c.V0 = 528482304u;
        c.V0 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V0 + 140u);
        r.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147570448u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u)
        {
            c.A0 = 193u;
        }
        else
        {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147570468u;
            func_80048548(c, m);
        }

        c.RA = r.ReadU32(c.SP + 36u);
        c.S0 = r.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Copies R's signed halfwords at +20, +22 and +24 into the 32-bit words Q+8, Q+12 and Q+16,
    /// then runs the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015268(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V1 + 12u);
        c.A0 = r.ReadU32(c.V1 + 140u);
        // Sign extension keeps negative values intact in the wider field: halfword 0xFFF6 is
        // stored as 4294967286, that is -10.
        c.V0 = (uint)(short)r.ReadU16(c.V0 + 20u);
        r.WriteU32(c.A0 + 8u, c.V0);
        c.V0 = r.ReadU32(c.V1 + 12u);
        c.A0 = r.ReadU32(c.V1 + 140u);
        c.V0 = (uint)(short)r.ReadU16(c.V0 + 22u);
        r.WriteU32(c.A0 + 12u, c.V0);
        c.V0 = r.ReadU32(c.V1 + 12u);
        c.V1 = r.ReadU32(c.V1 + 140u);
        c.V0 = (uint)(short)r.ReadU16(c.V0 + 24u);
        r.WriteU32(c.V1 + 16u, c.V0);
        c.V0 = 528482304u;
        c.V0 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V0 + 140u);
        r.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147570448u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u)
        {
            c.A0 = 193u;
        }
        else
        {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147570468u;
            func_80048548(c, m);
        }

        c.RA = r.ReadU32(c.SP + 36u);
        c.S0 = r.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Stores the signed remainder of func_800A43B8's result divided by 300 into the halfword P+98,
    /// then calls func_800A43B8 again inside the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800152B0(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        c.RA = 2147570360u;
        func_800A43B8(c, m);
        // The constant 458096640 | 33205 is a scaled reciprocal. The high word of the signed
        // product, shifted right 5, minus the sign of V0, gives V0 / 300 truncated toward zero.
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        long lV0HiV1Hi = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)lV0HiV1Hi;
        c.HI = (uint)(lV0HiV1Hi >> 32);
        c.A1 = 528482304u;
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        // 4q + q = 5q, then 16·5q − 5q = 75q, then shifted left 2 gives 300q.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = r.ReadU32(c.A1 + 164u);
        // V0 − 300q is the remainder, with the sign of V0. For 1000: q = 3, giving 1000 − 900 =
        // 100. For −1000: q = −3, giving −100. The result always lies between −299 and 299.
        c.V0 = c.V0 - c.A0;
        r.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.V0 = 528482304u;
        c.V0 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V0 + 140u);
        r.WriteU32(c.V0 + 24u, 0u);
        c.RA = 2147570448u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u)
        {
            c.A0 = 193u;
        }
        else
        {
            c.A0 = 193u;
            c.A1 = 1u;
            c.RA = 2147570468u;
            func_80048548(c, m);
        }

        c.RA = r.ReadU32(c.SP + 36u);
        c.S0 = r.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Works only when the word at 2148466688 − 4564 equals 20; otherwise it returns at once. It
    /// steps a halfword counter at U+8 down by 10, where U = word T+120, and keeps the handle at
    /// T+156 matched to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015334(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 528482304u;
        c.V1 = 2148466688u;
        c.A1 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V1 - 4564u);
        c.A0 = 20u;
        r.WriteU32(c.SP + 32u, c.RA);
        r.WriteU32(c.SP + 28u, c.S1);
        r.WriteU32(c.SP + 24u, c.S0);
        c.S0 = r.ReadU32(c.A1 + 144u);
        if (c.V0 == c.A0)
        {
            c.V1 = r.ReadU32(c.S0 + 120u);
            c.V0 = r.ReadU16(c.V1 + 8u);
            // When the counter is already 0 and T+156 is not −1, it calls func_8006820C(handle,
            // 1), then writes −1. A second call therefore makes no call again.
            if (c.V0 == 0u)
            {
                c.S1 = c.V0;
                c.A0 = r.ReadU32(c.S0 + 156u);
                c.S1 = 4294967295u;
                if (c.A0 != c.S1)
                {
                    c.A1 = 1u;
                    c.RA = 2147570788u;
                    func_8006820C(c, m);
                    r.WriteU32(c.S0 + 156u, c.S1);
                }
            }
            else
            {
                c.S1 = c.V0;
                // The subtraction works on an unsigned value that is at most 65535, so a signed
                // test catches going below zero. For example 25 gives 15, while 7 gives −3, which
                // is clamped to 0.
                c.V0 = c.S1 - 10u;
                if ((int)c.V0 >= 0)
                {
                    c.S1 = c.V0;
                }
                else
                {
                    c.S1 = c.V0;
                    c.V0 = 0u;
                    c.S1 = c.V0;
                }

                c.V0 = c.S1 & 65535u;
                // While time remains, the counter is written back and the bit of value 8 in U+4 is
                // cleared. P+36, P+40 and P+44 are copied into T+144, T+148 and T+152, and U+10 is
                // set to 2.
                if (c.V0 != 0u)
                {
                    r.WriteU16(c.V1 + 8u, (ushort)c.S1);
                    c.A0 = r.ReadU32(c.S0 + 120u);
                    c.V0 = r.ReadU32(c.A0 + 4u);
                    c.V1 = 4294967287u;
                    c.V0 = c.V0 & c.V1;
                    r.WriteU32(c.A0 + 4u, c.V0);
                    c.V0 = r.ReadU32(c.A1 + 36u);
                    c.V1 = r.ReadU32(c.S0 + 120u);
                    r.WriteU32(c.S0 + 144u, c.V0);
                    c.V0 = r.ReadU32(c.A1 + 40u);
                    r.WriteU32(c.S0 + 148u, c.V0);
                    c.V0 = r.ReadU32(c.A1 + 44u);
                    r.WriteU32(c.S0 + 152u, c.V0);
                    c.V0 = 2u;
                    r.WriteU16(c.V1 + 10u, (ushort)c.V0);
                }
                else
                {
                    // When the counter reaches 0, 0 is stored and the bit of value 8 in U+4 is set
                    // instead.
                    r.WriteU16(c.V1 + 8u, (ushort)c.S1);
                    c.V1 = r.ReadU32(c.S0 + 120u);
                    c.V0 = r.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 | 8u;
                    r.WriteU32(c.V1 + 4u, c.V0);
                }

                // If T+156 is −1, a new handle comes from func_80066E28. Its arguments are 199, 0,
                // P+36, the address of T+156, and 0 in SP+16, and V0 is stored back into T+156.
                c.V1 = r.ReadU32(c.S0 + 156u);
                c.V0 = 4294967295u;
                if (c.V1 != c.V0)
                {
                    c.A0 = 199u;
                }
                else
                {
                    c.A0 = 199u;
                    c.A1 = 0u;
                    c.V0 = 528482304u;
                    c.A2 = r.ReadU32(c.V0 + 164u);
                    c.A3 = c.S0 + 156u;
                    r.WriteU32(c.SP + 16u, 0u);
                    c.A2 = c.A2 + 36u;
                    c.RA = 2147570728u;
                    func_80066E28(c, m);
                    r.WriteU32(c.S0 + 156u, c.V0);
                }

                // func_80068310 gets the handle, 0, the counter sign-extended from 16 bits, and 0.
                // It also runs on the call where the counter has just reached 0, passing 0.
                c.A0 = r.ReadU32(c.S0 + 156u);
                c.A1 = 0u;
                c.A2 = c.S1 << 16;
                c.A2 = (uint)((int)c.A2 >> 16);
                c.A3 = c.A1;
                c.RA = 2147570756u;
                func_80068310(c, m);
            }
        }

        // Restores the saved registers and releases the 40-byte frame.
        c.RA = r.ReadU32(c.SP + 32u);
        c.S1 = r.ReadU32(c.SP + 28u);
        c.S0 = r.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Runs a chain of checks and updates. The first failing step stops the chain and calls
    /// func_80046D74 with a code (1, 2, 5, 18 or 22) and A1 = 1. V0 is 0 on every exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001547C(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        // Once set, this flag skips every later block, and A0 holds the code for func_80046D74.
        bool failed = false;
        c.V0 = 528482304u;
        c.V1 = r.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 40u;
        r.WriteU32(c.SP + 36u, c.RA);
        r.WriteU32(c.SP + 32u, c.S2);
        r.WriteU32(c.SP + 28u, c.S1);
        r.WriteU32(c.SP + 24u, c.S0);
        c.V0 = r.ReadU32(c.V1 + 104u);
        // S2 = word P+8. Its fields +104, +108 and +112 are arguments later on.
        c.S2 = r.ReadU32(c.V1 + 8u);
        // Bit 4096 of P+104 selects S1. When set, S1 = Q+8; otherwise it is the word at Q+0 plus
        // 36.
        c.V0 = c.V0 & 4096u;
        if (c.V0 != 0u)
        {
            c.V0 = r.ReadU32(c.V1 + 140u);
            c.S1 = c.V0 + 8u;
        }
        else
        {
            c.V0 = r.ReadU32(c.V1 + 140u);
            c.V0 = r.ReadU32(c.V0);
            c.S1 = c.V0 + 36u;
        }

        c.V0 = 528482304u;
        c.V1 = r.ReadU32(c.V0 + 164u);
        c.V0 = r.ReadU32(c.V1 + 104u);
        // When bit 2048 of P+104 is set and the signed halfword P+98 is negative, the chain fails
        // with code 2. For example, −100 as stored by func_800152B0 fails here.
        c.V0 = c.V0 & 2048u;
        if (c.V0 == 0u)
        {
            c.S0 = 528482304u;
        }
        else
        {
            c.S0 = 528482304u;
            c.V0 = (uint)(short)r.ReadU16(c.V1 + 98u);
            if ((int)c.V0 >= 0)
            {
                c.A0 = 2u;
            }
            else
            {
                c.A0 = 2u;
                failed = true;
            }
        }

        if (!failed)
        {
            // Calls func_80048DB8(0, Q+40, P+16, P+36). Both branches store its result into Q+0.
            c.A3 = r.ReadU32(c.S0 + 164u);
            c.A0 = 0u;
            c.A2 = c.A3 + 16u;
            c.A1 = r.ReadU32(c.A3 + 140u);
            c.A3 = c.A3 + 36u;
            c.A1 = c.A1 + 40u;
            c.RA = 2147570984u;
            func_80048DB8(c, m);
            c.A0 = r.ReadU32(c.S0 + 164u);
            c.V1 = r.ReadU32(c.A0 + 140u);
            // A zero result ends the chain only when bit 4096 of P+104 is clear. The code is then
            // 1, or 2 if bit 8192 is also set.
            if (c.V0 == 0u)
            {
                r.WriteU32(c.V1, c.V0);
                c.V1 = r.ReadU32(c.A0 + 104u);
                c.V0 = c.V1 & 4096u;
                if (c.V0 != 0u)
                {
                    c.V0 = 528482304u;
                }
                else
                {
                    c.V0 = 528482304u;
                    c.V0 = c.V1 & 8192u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = 1u;
                    }
                    else
                    {
                        c.A0 = 1u;
                        c.A0 = 2u;
                    }

                    failed = true;
                }
            }
            else
            {
                r.WriteU32(c.V1, c.V0);
                c.V0 = r.ReadU32(c.A0 + 104u);
                c.V0 = c.V0 & 4096u;
                if (c.V0 == 0u)
                {
                    c.V0 = 528482304u;
                }
                else
                {
                    // A nonzero result with bit 4096 set copies the words at (Q+0)+36, +40 and +44
                    // into Q+8, Q+12 and Q+16, the triple that S1 points to in that case.
                    c.V0 = 528482304u;
                    c.V1 = r.ReadU32(c.A0 + 140u);
                    c.V0 = r.ReadU32(c.V1);
                    c.V0 = r.ReadU32(c.V0 + 36u);
                    r.WriteU32(c.V1 + 8u, c.V0);
                    c.V1 = r.ReadU32(c.A0 + 140u);
                    c.V0 = r.ReadU32(c.V1);
                    c.V0 = r.ReadU32(c.V0 + 40u);
                    r.WriteU32(c.V1 + 12u, c.V0);
                    c.V1 = r.ReadU32(c.A0 + 140u);
                    c.V0 = r.ReadU32(c.V1);
                    c.V0 = r.ReadU32(c.V0 + 44u);
                    r.WriteU32(c.V1 + 16u, c.V0);
                    c.V0 = 528482304u;
                }
            }
        }

        if (!failed)
        {
            // V0 holds the base on every path that reaches here. When byte R+6 is 1, func_80016488
            // must return nonzero; otherwise the chain fails with code 22.
            c.V0 = r.ReadU32(c.V0 + 164u);
            c.V0 = r.ReadU32(c.V0 + 12u);
            c.V1 = r.ReadU8(c.V0 + 6u);
            c.V0 = 1u;
            if (c.V1 == c.V0)
            {
                c.RA = 2147571192u;
                func_80016488(c, m);
                if (c.V0 == 0u)
                {
                    c.A0 = 22u;
                    failed = true;
                }
                else
                {
                    c.A0 = 22u;
                }
            }
        }

        if (!failed)
        {
            // func_80016258(1) returning exactly 1 fails the chain with code 18; any other value
            // lets it continue.
            c.A0 = 1u;
            c.RA = 2147571208u;
            func_80016258(c, m);
            c.A0 = 1u;
            if (c.V0 != c.A0)
            {
                c.S0 = 528482304u;
            }
            else
            {
                c.S0 = 528482304u;
                c.A0 = 18u;
                failed = true;
            }
        }

        if (!failed)
        {
            c.V1 = r.ReadU32(c.S0 + 164u);
            c.A3 = r.ReadU32(c.V1 + 140u);
            c.V0 = r.ReadU32(c.A3 + 24u);
            // A nonzero Q+24 selects func_8004A2E0, with S1, S2+112, S2+108, Q+28 and 1025 in
            // SP+16. Its result replaces Q+24, so a zero result sends the next call down the other
            // branch.
            if (c.V0 != 0u)
            {
                c.V0 = 1025u;
                c.A0 = c.S1;
                r.WriteU32(c.SP + 16u, c.V0);
                c.A1 = r.ReadU32(c.S2 + 112u);
                c.A2 = r.ReadU32(c.S2 + 108u);
                c.A3 = c.A3 + 28u;
                c.RA = 2147571384u;
                func_8004A2E0(c, m);
                c.V1 = r.ReadU32(c.S0 + 164u);
                c.A0 = c.V0;
                c.V1 = r.ReadU32(c.V1 + 140u);
                c.V0 = 0u;
                if (c.A0 == 0u)
                {
                    r.WriteU32(c.V1 + 24u, c.A0);
                }
                else
                {
                    r.WriteU32(c.V1 + 24u, c.A0);
                    c.V0 = 0u;
                }
            }
            else
            {
                c.V0 = 1025u;
                c.V0 = r.ReadU32(c.V1 + 12u);
                c.V0 = r.ReadU8(c.V0 + 6u);
                if (c.V0 != c.A0)
                {
                    c.A2 = 30625u;
                }
                else
                {
                    c.A2 = 30625u;
                    c.A2 = 131072u;
                    c.A2 = c.A2 | 28928u;
                }

                c.A0 = c.S1;
                c.A1 = r.ReadU32(c.S2 + 104u);
                c.A3 = c.A3 + 28u;
                c.RA = 2147571308u;
                // func_8004A184 gets S1, S2+104, that A2 and Q+28, and its result goes into Q+24.
                // Nonzero succeeds. Zero fails with code 5 when Q+0 is nonzero, or 2 otherwise.
                func_8004A184(c, m);
                c.A0 = r.ReadU32(c.S0 + 164u);
                c.V1 = r.ReadU32(c.A0 + 140u);
                if (c.V0 != 0u)
                {
                    r.WriteU32(c.V1 + 24u, c.V0);
                    c.V0 = 0u;
                }
                else
                {
                    r.WriteU32(c.V1 + 24u, c.V0);
                    c.V0 = r.ReadU32(c.A0 + 140u);
                    c.V0 = r.ReadU32(c.V0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = 5u;
                    }
                    else
                    {
                        c.A0 = 5u;
                        c.A0 = 2u;
                    }

                    failed = true;
                }
            }
        }

        if (failed)
        {
            // On failure, interrupts are polled, then func_80046D74(code, 1) is called.
            Interrupts.Poll(c, m);
            c.A1 = 1u;
            c.RA = 2147570948u;
            func_80046D74(c, m);
            c.V0 = 0u;
        }

        c.RA = r.ReadU32(c.SP + 36u);
        c.S2 = r.ReadU32(c.SP + 32u);
        c.S1 = r.ReadU32(c.SP + 28u);
        c.S0 = r.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Copies three halfwords from the record at Q+0 into W and sets flags in W's first word. When
    /// byte R+6 is 1, it may search an array for a matching element that sets up T and several
    /// globals. If nothing matches, it checks one more condition for func_80046D74(4, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800156EC(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        // Set only by a matching loop element; it skips the final check.
        bool handled = false;
        // Opens a 56-byte frame, saves RA and S0–S3, and keeps the base in S2.
        c.SP = c.SP - 56u;
        r.WriteU32(c.SP + 40u, c.S2);
        c.S2 = 528482304u;
        c.V1 = r.ReadU32(c.S2 + 164u);
        r.WriteU32(c.SP + 48u, c.RA);
        r.WriteU32(c.SP + 44u, c.S3);
        r.WriteU32(c.SP + 36u, c.S1);
        r.WriteU32(c.SP + 32u, c.S0);
        // W = word P+128 and T = word P+144. The halfwords at (Q+0)+36, +40 and +44 go to W+8,
        // W+10 and W+12. W+0 gains the bit of value 256, and its old value is kept in A2.
        c.V0 = r.ReadU32(c.V1 + 140u);
        c.A1 = r.ReadU32(c.V1 + 128u);
        c.V0 = r.ReadU32(c.V0);
        c.S0 = r.ReadU32(c.V1 + 144u);
        c.V0 = r.ReadU16(c.V0 + 36u);
        r.WriteU16(c.A1 + 8u, (ushort)c.V0);
        c.V0 = r.ReadU32(c.V1 + 140u);
        c.V0 = r.ReadU32(c.V0);
        c.V0 = r.ReadU16(c.V0 + 40u);
        r.WriteU16(c.A1 + 10u, (ushort)c.V0);
        c.V0 = r.ReadU32(c.V1 + 140u);
        c.V0 = r.ReadU32(c.V0);
        c.A2 = r.ReadU32(c.A1);
        c.A0 = r.ReadU16(c.V0 + 44u);
        c.V0 = c.A2 | 256u;
        r.WriteU32(c.A1, c.V0);
        r.WriteU16(c.A1 + 12u, (ushort)c.A0);
        c.V0 = r.ReadU32(c.V1 + 12u);
        // The byte at R+6 is kept in S1. Only the value 1 enters the search, and S1 is then
        // compared with func_80016488's result.
        c.S1 = r.ReadU8(c.V0 + 6u);
        c.V0 = 1u;
        if (c.S1 != c.V0)
        {
            c.V0 = 528482304u;
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = r.ReadU8(c.A1 + 164u);
            // 1281 includes 256. W+0 becomes old | 1281 in both branches, and that write comes
            // after W+164 has been read.
            c.V1 = c.A2 | 1281u;
            // The bit of value 8 in the byte at W+164 gates func_80016488. The loop runs only when
            // func_80016488 returns exactly 1 and the count halfword at (P+124)+48 is nonzero.
            c.V0 = c.V0 & 8u;
            if (c.V0 == 0u)
            {
                r.WriteU32(c.A1, c.V1);
            }
            else
            {
                r.WriteU32(c.A1, c.V1);
                c.RA = 2147571608u;
                func_80016488(c, m);
                if (c.V0 != c.S1)
                {
                    c.V0 = 528482304u;
                }
                else
                {
                    c.V0 = 528482304u;
                    c.V0 = r.ReadU32(c.S2 + 164u);
                    c.V0 = r.ReadU32(c.V0 + 124u);
                    c.V0 = r.ReadU16(c.V0 + 48u);
                    if (c.V0 == 0u)
                    {
                        c.A1 = 0u;
                    }
                    else
                    {
                        c.A1 = 0u;
                        // The table bases T0, T1, T2, S1 and S3 = S1+4 are computed once before
                        // the loop.
                        c.V0 = 2148401152u;
                        c.T0 = c.V0 - 3324u;
                        c.V0 = 2148401152u;
                        c.T1 = c.V0 - 26436u;
                        c.V0 = 2148401152u;
                        c.T2 = c.V0 - 24760u;
                        c.V0 = 2147614720u;
                        c.S1 = c.V0 - 26300u;
                        c.S3 = c.S1 + 4u;
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = r.ReadU32(c.S2 + 164u);
                            // Element address = 3·A1 shifted left 5, that is 96·A1, plus the word
                            // at (P+124)+4. For example, index 2 lies 192 bytes in.
                            c.V0 = c.A1 << 1;
                            c.V1 = r.ReadU32(c.V1 + 124u);
                            c.V0 = c.V0 + c.A1;
                            c.V1 = r.ReadU32(c.V1 + 4u);
                            c.V0 = c.V0 << 5;
                            c.V0 = c.V0 + c.V1;
                            // The element word at +72 is compared with G+1328, where G = word at
                            // 2148466688 − 9412. A mismatch moves on to the next index.
                            c.V1 = 2148466688u;
                            c.A0 = r.ReadU32(c.V1 - 9412u);
                            c.V1 = r.ReadU32(c.V0 + 72u);
                            c.V0 = r.ReadU32(c.A0 + 1328u);
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 18u;
                            }
                            else
                            {
                                c.V0 = 18u;
                                // A match also needs T+0 to equal 18; otherwise the search
                                // continues.
                                c.V1 = r.ReadU32(c.S0);
                                if (c.V1 != c.V0)
                                {
                                    c.A3 = 1048576u;
                                }
                                else
                                {
                                    c.A3 = 1048576u;
                                    // T+0 is replaced by k = G+12, which indexes the tables below.
                                    c.V0 = r.ReadU32(c.A0 + 12u);
                                    r.WriteU32(c.S0, c.V0);
                                    c.V1 = r.ReadU32(c.A0 + 12u);
                                    // k·48 selects a T0 entry whose signed halfword at +44 is j.
                                    // The top bit 32768 is then set in the halfword G+128+4j. For
                                    // example, k = 2 gives offset 96, and j = 3 gives G+140.
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V0 + c.T0;
                                    c.V1 = (uint)(short)r.ReadU16(c.V0 + 44u);
                                    c.A1 = 0u;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.A0 + c.V1;
                                    c.V0 = r.ReadU16(c.V1 + 128u);
                                    c.A2 = c.A1;
                                    c.V0 = c.V0 | 32768u;
                                    r.WriteU16(c.V1 + 128u, (ushort)c.V0);
                                    // Arguments for func_80078208: SP+16 = 4096 and SP+20 = T1 +
                                    // 4n, where n is the signed halfword +6 of the 20-byte T2
                                    // entry j. A0 = word T1+1364, A1 = A2 = 0 and A3 = 1048576 |
                                    // 24800 = 1073376. After that call, func_8006B034(18) is
                                    // called.
                                    c.V0 = 4096u;
                                    r.WriteU32(c.SP + 16u, c.V0);
                                    c.V1 = r.ReadU32(c.A0 + 12u);
                                    c.V0 = c.V1 << 1;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 4;
                                    c.V0 = c.V0 + c.T0;
                                    c.V1 = (uint)(short)r.ReadU16(c.V0 + 44u);
                                    c.A3 = c.A3 | 24800u;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.T2;
                                    c.V0 = (uint)(short)r.ReadU16(c.V0 + 6u);
                                    c.A0 = r.ReadU32(c.T1 + 1364u);
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.T1;
                                    r.WriteU32(c.SP + 20u, c.V0);
                                    c.RA = 2147571904u;
                                    func_80078208(c, m);
                                    c.A0 = 18u;
                                    c.RA = 2147571912u;
                                    func_8006B034(c, m);
                                    // The 8-byte S1 entry for k provides three signed halfwords,
                                    // stored as words into T+64, T+68 and T+72.
                                    c.V0 = r.ReadU32(c.S0);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.S1;
                                    c.V1 = (uint)(short)r.ReadU16(c.V0);
                                    c.V0 = r.ReadU32(c.S0);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.S1 + c.V0;
                                    r.WriteU32(c.S0 + 64u, c.V1);
                                    c.V1 = (uint)(short)r.ReadU16(c.V0 + 2u);
                                    c.V0 = r.ReadU32(c.S0);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.S3;
                                    r.WriteU32(c.S0 + 68u, c.V1);
                                    c.V0 = (uint)(short)r.ReadU16(c.V0);
                                    c.A0 = c.SP + 24u;
                                    r.WriteU32(c.S0 + 72u, c.V0);
                                    // Three halfwords are built at SP+24: 0, 1024, and then 1024
                                    // when k equals 10 or 0 otherwise. XOR with 10 followed by the
                                    // "< 1" test yields 1 only for 10. They are passed with T+44
                                    // to func_800A7A3C.
                                    c.V0 = 1024u;
                                    r.WriteU16(c.SP + 24u, (ushort)0);
                                    r.WriteU16(c.SP + 26u, (ushort)c.V0);
                                    c.V0 = r.ReadU32(c.S0);
                                    c.A1 = c.S0 + 44u;
                                    c.V0 = c.V0 ^ 10u;
                                    c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                                    c.V0 = c.V0 << 10;
                                    r.WriteU16(c.SP + 28u, (ushort)c.V0);
                                    c.RA = 2147572028u;
                                    func_800A7A3C(c, m);
                                    // The word for k in the 4-byte table at 2147614720 − 26376
                                    // goes to func_800A8648. Its result, with T+12, 160 and 0,
                                    // goes to func_800A8DC0, whose result is stored in T+4.
                                    c.V1 = 2147614720u;
                                    c.V0 = r.ReadU32(c.S0);
                                    c.V1 = c.V1 - 26376u;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.A0 = r.ReadU32(c.V0);
                                    c.RA = 2147572060u;
                                    func_800A8648(c, m);
                                    c.A0 = c.V0;
                                    c.A1 = c.S0 + 12u;
                                    c.A2 = 160u;
                                    c.A3 = 0u;
                                    c.RA = 2147572080u;
                                    func_800A8DC0(c, m);
                                    c.A0 = c.V0;
                                    // func_8009F530 gets that value, the word at 2148466688 − 9292
                                    // and 0. Its result is saved in T+8, and the halfword at +30
                                    // of that result gains bits 1 and 2.
                                    c.V0 = 2148466688u;
                                    c.A1 = r.ReadU32(c.V0 - 9292u);
                                    c.A2 = 0u;
                                    r.WriteU32(c.S0 + 4u, c.A0);
                                    c.RA = 2147572104u;
                                    func_8009F530(c, m);
                                    c.A0 = 192u;
                                    r.WriteU32(c.S0 + 8u, c.V0);
                                    c.V1 = r.ReadU16(c.V0 + 30u);
                                    c.A1 = 1u;
                                    c.V1 = c.V1 | 3u;
                                    r.WriteU16(c.V0 + 30u, (ushort)c.V1);
                                    c.RA = 2147572132u;
                                    func_80048548(c, m);
                                    c.A0 = 14u;
                                    c.A1 = 1u;
                                    c.RA = 2147572144u;
                                    func_80046D74(c, m);
                                    c.V0 = 0u;
                                    // Sets the halfword T+112 to 300, sets bit 4096 in P+80 and
                                    // bit 64 in P+76, then leaves the loop.
                                    c.A1 = r.ReadU32(c.S2 + 164u);
                                    c.V1 = 300u;
                                    r.WriteU16(c.S0 + 112u, (ushort)c.V1);
                                    c.V1 = r.ReadU32(c.A1 + 80u);
                                    c.A0 = r.ReadU32(c.A1 + 76u);
                                    c.V1 = c.V1 | 4096u;
                                    c.A0 = c.A0 | 64u;
                                    r.WriteU32(c.A1 + 80u, c.V1);
                                    r.WriteU32(c.A1 + 76u, c.A0);
                                    handled = true;
                                    break;
                                }
                            }

                            c.V0 = r.ReadU32(c.S2 + 164u);
                            c.V0 = r.ReadU32(c.V0 + 124u);
                            c.V0 = r.ReadU16(c.V0 + 48u);
                            // The index is compared unsigned with the count, which is read again
                            // on each pass.
                            c.A1 = c.A1 + 1u;
                            c.V0 = (uint)(c.A1 < c.V0 ? 1 : 0);
                        } while (c.V0 != 0u);
                    }
                }
            }

            if (!handled)
            {
                c.V0 = 528482304u;
            }
        }

        // If the signed byte at (P+116)+92 equals 16 and bit 1048576 of P+80 is clear,
        // func_80046D74(4, 1) is called. V0 ends as 0 on every path.
        if (!handled)
        {
            c.A0 = r.ReadU32(c.V0 + 164u);
            c.V0 = r.ReadU32(c.A0 + 116u);
            c.V1 = (uint)(sbyte)r.ReadU8(c.V0 + 92u);
            c.V0 = 16u;
            if (c.V1 != c.V0)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.V0 = r.ReadU32(c.A0 + 80u);
                c.V1 = 1048576u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147572292u;
                    func_80046D74(c, m);
                    c.V0 = 0u;
                }
            }
        }

        // Restores the five saved registers and releases the 56-byte frame.
        c.RA = r.ReadU32(c.SP + 48u);
        c.S3 = r.ReadU32(c.SP + 44u);
        c.S2 = r.ReadU32(c.SP + 40u);
        c.S1 = r.ReadU32(c.SP + 36u);
        c.S0 = r.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
