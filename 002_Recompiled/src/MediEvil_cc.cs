/*
 * Fills in and drives a state object whose pointer sits in the global word at 0x800E0000 - 5768
 * (0x800DE978). CpuContext fields act as MIPS registers and PSMemory as the address space, so each
 * method lowers SP for a frame, saves the callee-saved registers and RA it uses, passes arguments
 * in A0–A3 and returns in V0. func_80010160_cc sets the object's fields and a mode halfword at +4
 * from a looked-up byte, func_8001028C reacts when that mode and its copy at +6 differ, and
 * func_800103E4_cc passes the mode back to func_8007134C. func_80010450 searches records for one
 * of four table values, and the last four methods each pass a 4-byte constant to func_8002A180.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_cc
{
    /// <summary>
    /// Sets up the state object: A0 = 0x800178D4, A1 = 0x800E39A4, A2 = 128 and A3 = 0 go to
    /// func_800A48D0, whose result is stored in word +0. The halfword at +8 is set to 1, the
    /// halfword at +10 and the words at +12 and +52 to 0, and the mode halfwords at +4 and +6 come
    /// from the byte lookup below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010160_cc(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        // A 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. The epilogue reads these three
        // slots back before SP is raised again.
        c.SP = c.SP - 32u;
        // Two steps build the 32-bit constant: 2147549184 + 30932 = 0x800178D4.
        c.A0 = 2147549184u;
        c.A0 = c.A0 + 30932u;
        c.A1 = 2148466688u;
        c.A1 = c.A1 + 14756u;
        c.A2 = 128u;
        c.V0 = 2148466688u;
        p.WriteU32(c.SP + 16u, c.S0);
        // The object pointer is kept in S0, a callee-saved register, so it stays valid across
        // every call that follows.
        c.S0 = p.ReadU32(c.V0 - 5768u);
        c.A3 = 0u;
        p.WriteU32(c.SP + 24u, c.RA);
        p.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147549588u;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;
        c.V0 = 2148466688u;
        // The word at 0x800DDBB4 becomes A1 for func_8009F530, and A0 is the value func_800A48D0
        // returned, which is also stored in word +0.
        c.A1 = p.ReadU32(c.V0 - 9292u);
        c.A2 = 0u;
        p.WriteU32(c.S0, c.A0);
        c.RA = 2147549612u;
        MediEvil_game.func_8009F530(c, m);
        c.A0 = 45600u;
        // S1 = 1 is kept across calls because the mode-2 branch writes it into +6.
        c.S1 = 1u;
        p.WriteU32(c.S0 + 52u, 0u);
        p.WriteU16(c.S0 + 8u, (ushort)((c.S1) & 0xFFFF));
        p.WriteU16(c.S0 + 10u, (ushort)((0) & 0xFFFF));
        p.WriteU32(c.S0 + 12u, 0u);
        c.RA = 2147549640u;
        // func_800713CC(45600) returns zero or a pointer. When it is nonzero, the byte at +1 of
        // what it points to is taken as the mode.
        MediEvil_game.func_800713CC(c, m);
        if (c.V0 != 0u)
        {
            // The unsigned byte, 0 to 255, is written to both +4 and +6, so the two start out
            // equal.
            c.V0 = p.ReadU8(c.V0 + 1u);
            c.V1 = c.V0;
            p.WriteU16(c.S0 + 6u, (ushort)((c.V0) & 0xFFFF));
            p.WriteU16(c.S0 + 4u, (ushort)((c.V0) & 0xFFFF));
            c.V0 = 2u;
            // Mode 2 calls func_8007A578(8, 0) and func_8007A5D4(8, 0x800185E0), then sets +6 to
            // 1. Mode 3 makes the same two calls. Mode 1 calls only func_8007A578(8, 0). Any other
            // value makes no call.
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)(c.V1) < 3 ? 1u : 0u);
                c.A0 = 8u;
                c.A1 = 0u;
                c.RA = 2147549752u;
                MediEvil_game.func_8007A578(c, m);
                c.A0 = 8u;
                // 0x80020000 - 31264 gives 0x800185E0 as the second argument.
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 31264u;
                c.RA = 2147549768u;
                MediEvil_game.func_8007A5D4(c, m);
                // With mode 2, +4 = 2 but +6 = 1, so func_8001028C later finds them unequal.
                p.WriteU16(c.S0 + 6u, (ushort)((c.S1) & 0xFFFF));
            }
            else
            {
                c.V0 = ((int)(c.V1) < 3 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 8u;
                        c.A1 = 0u;
                        c.RA = 2147549784u;
                        MediEvil_game.func_8007A578(c, m);
                        c.A0 = 8u;
                        c.A1 = 2147614720u;
                        c.A1 = c.A1 - 31264u;
                        c.RA = 2147549800u;
                        MediEvil_game.func_8007A5D4(c, m);
                    }
                    else
                    {
                        c.A0 = 8u;
                    }
                }
                else
                {
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 8u;
                        c.A1 = 0u;
                        c.RA = 2147549732u;
                        MediEvil_game.func_8007A578(c, m);
                    }
                    else
                    {
                        c.A0 = 8u;
                    }
                }
            }
        }
        else
        {
            // When there is no lookup result, both halfwords are zeroed, which func_8001028C
            // treats as equal.
            p.WriteU16(c.S0 + 4u, (ushort)((0) & 0xFFFF));
            p.WriteU16(c.S0 + 6u, (ushort)((0) & 0xFFFF));
        }

        c.RA = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Runs the tail of the setup from the point where S0 is loaded. The caller must already have
    /// lowered SP by 32, stored S0 at SP+16, and set V0 = 0x800E0000 and A0–A2 for func_800A48D0,
    /// because this method reads the global through V0 and restores S0 from a slot it never writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010180_cc(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.S0 = p.ReadU32(c.V0 - 5768u);
        c.A3 = 0u;
        p.WriteU32(c.SP + 24u, c.RA);
        p.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147549588u;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;
        c.V0 = 2148466688u;
        c.A1 = p.ReadU32(c.V0 - 9292u);
        c.A2 = 0u;
        p.WriteU32(c.S0, c.A0);
        c.RA = 2147549612u;
        MediEvil_game.func_8009F530(c, m);
        c.A0 = 45600u;
        c.S1 = 1u;
        p.WriteU32(c.S0 + 52u, 0u);
        p.WriteU16(c.S0 + 8u, (ushort)((c.S1) & 0xFFFF));
        p.WriteU16(c.S0 + 10u, (ushort)((0) & 0xFFFF));
        p.WriteU32(c.S0 + 12u, 0u);
        c.RA = 2147549640u;
        MediEvil_game.func_800713CC(c, m);
        if (c.V0 != 0u)
        {
            c.V0 = p.ReadU8(c.V0 + 1u);
            c.V1 = c.V0;
            p.WriteU16(c.S0 + 6u, (ushort)((c.V0) & 0xFFFF));
            p.WriteU16(c.S0 + 4u, (ushort)((c.V0) & 0xFFFF));
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                c.V0 = ((int)(c.V1) < 3 ? 1u : 0u);
                c.A0 = 8u;
                c.A1 = 0u;
                c.RA = 2147549752u;
                MediEvil_game.func_8007A578(c, m);
                c.A0 = 8u;
                c.A1 = 2147614720u;
                c.A1 = c.A1 - 31264u;
                c.RA = 2147549768u;
                MediEvil_game.func_8007A5D4(c, m);
                p.WriteU16(c.S0 + 6u, (ushort)((c.S1) & 0xFFFF));
            }
            else
            {
                c.V0 = ((int)(c.V1) < 3 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 8u;
                        c.A1 = 0u;
                        c.RA = 2147549784u;
                        MediEvil_game.func_8007A578(c, m);
                        c.A0 = 8u;
                        c.A1 = 2147614720u;
                        c.A1 = c.A1 - 31264u;
                        c.RA = 2147549800u;
                        MediEvil_game.func_8007A5D4(c, m);
                    }
                    else
                    {
                        c.A0 = 8u;
                    }
                }
                else
                {
                    c.V0 = 1u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 8u;
                        c.A1 = 0u;
                        c.RA = 2147549732u;
                        MediEvil_game.func_8007A578(c, m);
                    }
                    else
                    {
                        c.A0 = 8u;
                    }
                }
            }
        }
        else
        {
            p.WriteU16(c.S0 + 4u, (ushort)((0) & 0xFFFF));
            p.WriteU16(c.S0 + 6u, (ushort)((0) & 0xFFFF));
        }

        c.RA = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Runs only the mode branching of the setup. V0 must hold the mode byte, S0 the object and S1
    /// the value 1, and the caller's 32-byte frame must hold RA, S1 and S0 at +24, +20 and +16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_cc(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V1 = c.V0;
        p.WriteU16(c.S0 + 6u, (ushort)((c.V0) & 0xFFFF));
        p.WriteU16(c.S0 + 4u, (ushort)((c.V0) & 0xFFFF));
        c.V0 = 2u;
        if (c.V1 == c.V0)
        {
            c.V0 = ((int)(c.V1) < 3 ? 1u : 0u);
            c.A0 = 8u;
            c.A1 = 0u;
            c.RA = 2147549752u;
            MediEvil_game.func_8007A578(c, m);
            c.A0 = 8u;
            c.A1 = 2147614720u;
            c.A1 = c.A1 - 31264u;
            c.RA = 2147549768u;
            MediEvil_game.func_8007A5D4(c, m);
            p.WriteU16(c.S0 + 6u, (ushort)((c.S1) & 0xFFFF));
        }
        else
        {
            c.V0 = ((int)(c.V1) < 3 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                c.V0 = 3u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 8u;
                    c.A1 = 0u;
                    c.RA = 2147549784u;
                    MediEvil_game.func_8007A578(c, m);
                    c.A0 = 8u;
                    c.A1 = 2147614720u;
                    c.A1 = c.A1 - 31264u;
                    c.RA = 2147549800u;
                    MediEvil_game.func_8007A5D4(c, m);
                }
                else
                {
                    c.A0 = 8u;
                }
            }
            else
            {
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    c.A0 = 8u;
                    c.A1 = 0u;
                    c.RA = 2147549732u;
                    MediEvil_game.func_8007A578(c, m);
                }
                else
                {
                    c.A0 = 8u;
                }
            }
        }

        c.RA = p.ReadU32(c.SP + 24u);
        c.S1 = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Updates the state object. It may bump the mode, then brings +6 into line with +4 when a
    /// condition holds, runs a pending +52 step, and answers a one-shot request flagged in word +12
    /// by calling func_80010450 and func_80012EE8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001028C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A1 = 2148466688u;
        // The signed halfword at 0x800DDBFC is compared with 39. When they match it is reset to
        // -1, so the bump happens once for each time 39 is written there.
        c.V0 = (uint)((short)p.ReadU16(c.A1 - 9220u));
        c.A0 = 2148466688u;
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = p.ReadU32(c.A0 - 5768u);
        c.V1 = 39u;
        if (c.V0 != c.V1)
        {
            p.WriteU32(c.SP + 20u, c.RA);
        }
        else
        {
            p.WriteU32(c.SP + 20u, c.RA);
            c.V1 = (uint)((short)p.ReadU16(c.S0 + 4u));
            c.V0 = uint.MaxValue;
            p.WriteU16(c.A1 - 9220u, (ushort)((c.V0) & 0xFFFF));
            c.V0 = p.ReadU16(c.S0 + 4u);
            c.V1 = ((int)(c.V1) < 2 ? 1u : 0u);
            // The mode is stored back only when its old signed value is below 2. For example, 0
            // becomes 1 and 1 becomes 2, but 2 or more is left as it was.
            if (c.V1 == 0u)
            {
                c.V0 = c.V0 + 1u;
            }
            else
            {
                c.V0 = c.V0 + 1u;
                p.WriteU16(c.S0 + 4u, (ushort)((c.V0) & 0xFFFF));
            }
        }

        c.V1 = (uint)((short)p.ReadU16(c.S0 + 4u));
        c.V0 = (uint)((short)p.ReadU16(c.S0 + 6u));
        // A2 keeps the unsigned mode so it can later be copied into +6.
        c.A2 = p.ReadU16(c.S0 + 4u);
        // Nothing is done when +4 equals +6 or when +4 is 3. Otherwise the halfword at +1614 of
        // the structure pointed to by 0x800DDB3C must equal 7. If it does not, +6 stays different
        // and the check repeats on the next call.
        if (c.V1 == c.V0)
        {
            c.V0 = 3u;
        }
        else
        {
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                c.V0 = p.ReadU32(c.V0 - 9412u);
                c.V1 = p.ReadU16(c.V0 + 1614u);
                c.V0 = 7u;
                if (c.V1 != c.V0)
                {
                    c.A0 = 8u;
                }
                else
                {
                    c.A0 = 8u;
                    c.A1 = 0u;
                    // +6 is set before the calls, so later calls see the mode as already applied.
                    p.WriteU16(c.S0 + 6u, (ushort)((c.A2) & 0xFFFF));
                    c.RA = 2147549968u;
                    MediEvil_game.func_8007A578(c, m);
                    c.V1 = (uint)((short)p.ReadU16(c.S0 + 4u));
                    c.V0 = 2u;
                    // The extra calls to func_8007A5D4, func_8004E730, func_8003BDC8 and
                    // func_80064148 run only when the mode is 2.
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 8u;
                    }
                    else
                    {
                        c.A0 = 8u;
                        c.A1 = 2147614720u;
                        c.A1 = c.A1 - 31264u;
                        c.RA = 2147549996u;
                        MediEvil_game.func_8007A5D4(c, m);
                        c.A0 = 45546u;
                        c.A1 = 49152u;
                        c.A2 = 1u;
                        c.RA = 2147550012u;
                        MediEvil_game.func_8004E730(c, m);
                        c.A0 = 45600u;
                        c.A1 = 1u;
                        c.A2 = 0u;
                        c.A3 = c.A2;
                        c.RA = 2147550032u;
                        MediEvil_game.func_8003BDC8(c, m);
                        c.A0 = 2147614720u;
                        // 0x80020000 - 30740 gives 0x800187EC as the pointer argument.
                        c.A0 = c.A0 - 30740u;
                        c.A1 = 0u;
                        c.RA = 2147550048u;
                        MediEvil_game.func_80064148(c, m);
                    }
                }
            }
        }

        // Only the value 1 in word +52 triggers func_80013A68(S0 + 16). Its return value replaces
        // word +52, so the step repeats only while the result is still 1.
        c.V1 = p.ReadU32(c.S0 + 52u);
        c.V0 = 1u;
        if (c.V1 == c.V0)
        {
            c.A0 = c.S0 + 16u;
            c.RA = 2147550072u;
            func_80013A68(c, m);
            p.WriteU32(c.S0 + 52u, c.V0);
        }

        c.V0 = p.ReadU32(c.S0 + 12u);
        if (c.V0 == 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.V0 = p.ReadU32(c.V0 - 9412u);
            // The request flag is cleared before the work is done, so each request is handled
            // once.
            p.WriteU32(c.S0 + 12u, 0u);
            // The pointer passed to func_80010450 is the word at +1328 of the structure at
            // 0x800DDB3C, plus 36.
            c.A0 = p.ReadU32(c.V0 + 1328u);
            c.A0 = c.A0 + 36u;
            c.RA = 2147550112u;
            func_80010450(c, m);
            c.V0 = c.V0 << 16;
            // The result is sign-extended from 16 bits, so both 0xFFFF and 0xFFFFFFFF compare
            // equal to -1, meaning no match.
            c.A0 = (uint)((int)(c.V0) >> 16);
            c.V0 = uint.MaxValue;
            if (c.A0 == c.V0)
            {
                c.V1 = 2147614720u;
            }
            else
            {
                c.V1 = 2147614720u;
                // The index selects a word from the table at 0x80018924. For example, index 2
                // reads 0x8001892C, and that word is passed to func_8005BBE0, whose result goes on
                // to func_80012EE8.
                c.V1 = c.V1 - 30428u;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = p.ReadU32(c.V0);
                c.RA = 2147550156u;
                MediEvil_game.func_8005BBE0(c, m);
                c.A0 = c.V0;
                c.RA = 2147550164u;
                func_80012EE8(c, m);
            }
        }

        c.RA = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Passes word +0 of the state object to func_800A4B40. Then, if the signed mode is positive,
    /// it passes the mode's low byte with 45600 to func_8007134C. Mode 3 falls back to 2 first when
    /// func_8005E1DC(41) returns -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800103E4_cc(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 2148466688u;
        p.WriteU32(c.SP + 16u, c.S0);
        c.S0 = p.ReadU32(c.V0 - 5768u);
        p.WriteU32(c.SP + 20u, c.RA);
        c.A0 = p.ReadU32(c.S0);
        c.RA = 2147550212u;
        MediEvil_game.func_800A4B40(c, m);
        c.V1 = (uint)((short)p.ReadU16(c.S0 + 4u));
        // A mode of zero or below skips all further calls.
        if ((int)(c.V1) <= 0)
        {
            c.V0 = 3u;
        }
        else
        {
            c.V0 = 3u;
            if (c.V1 == c.V0)
            {
                c.A0 = 41u;
                c.RA = 2147550244u;
                MediEvil_game.func_8005E1DC(c, m);
                c.V1 = uint.MaxValue;
                // Any result other than 0xFFFFFFFF leaves the mode at 3.
                if (c.V0 != c.V1)
                {
                    c.V0 = 2u;
                }
                else
                {
                    c.V0 = 2u;
                    p.WriteU16(c.S0 + 4u, (ushort)((c.V0) & 0xFFFF));
                }
            }

            // The low byte is used, so for example a mode of 2 passes A1 = 2.
            c.A1 = p.ReadU8(c.S0 + 4u);
            c.A0 = 45600u;
            c.RA = 2147550272u;
            MediEvil_game.func_8007134C(c, m);
        }

        c.RA = p.ReadU32(c.SP + 20u);
        c.S0 = p.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Takes A0 pointing to words at +0, +4 and +8. It returns in V0 an index from 0 to 3 into the
    /// four-word table at 0x80018934, or 0xFFFFFFFF when nothing matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010450(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        bool matched = false;
        // A 48-byte frame saves RA and S0–S4, which are restored before return.
        c.SP = c.SP - 48u;
        c.V1 = c.A0;
        p.WriteU32(c.SP + 44u, c.RA);
        p.WriteU32(c.SP + 40u, c.S4);
        p.WriteU32(c.SP + 36u, c.S3);
        p.WriteU32(c.SP + 32u, c.S2);
        p.WriteU32(c.SP + 28u, c.S1);
        p.WriteU32(c.SP + 24u, c.S0);
        // The halfwords at +0, +4 and +8 are packed into three consecutive halfwords at SP+16..21.
        // Their address is later passed to func_800348AC.
        c.V0 = p.ReadU16(c.V1);
        p.WriteU16(c.SP + 16u, (ushort)((c.V0) & 0xFFFF));
        c.V0 = p.ReadU16(c.V1 + 4u);
        p.WriteU16(c.SP + 18u, (ushort)((c.V0) & 0xFFFF));
        c.V0 = p.ReadU16(c.V1 + 8u);
        p.WriteU16(c.SP + 20u, (ushort)((c.V0) & 0xFFFF));
        // func_8003BA6C receives the full words at +0 and +8, with A2 = 0. A zero result ends the
        // search with -1.
        c.A0 = p.ReadU32(c.V1);
        c.A1 = p.ReadU32(c.V1 + 8u);
        c.A2 = 0u;
        c.RA = 2147550372u;
        MediEvil_game.func_8003BA6C(c, m);
        c.V1 = c.V0;
        if (c.V1 == 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            // S2 points to a list of halfword indices, S1 is the list length byte at +12 of the
            // result, and S4 is the record base at +12 of the structure pointed to by the word at
            // +80 of the structure at 0x800DEE7C.
            c.V0 = p.ReadU32(c.V0 - 4484u);
            c.S2 = p.ReadU32(c.V1);
            c.V0 = p.ReadU32(c.V0 + 80u);
            c.S1 = p.ReadU8(c.V1 + 12u);
            c.S4 = p.ReadU32(c.V0 + 12u);
            // A zero count returns -1 without entering the loop.
            if (c.S1 == 0u)
            {
                c.V0 = 2147614720u;
            }
            else
            {
                c.V0 = 2147614720u;
                c.S3 = c.V0 - 30412u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU16(c.S2);
                    // The shifts and adds compute index × 44: 3v, then 12v, then 11v, then 44v.
                    // For example, index 3 gives a byte offset of 132 from S4.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.S0 = c.S4 + c.V0;
                    c.V0 = p.ReadU32(c.S0 + 32u);
                    c.V1 = 51200u;
                    // A record is considered only if its word at +32, masked with 0xCC00, equals
                    // exactly 0xC800. That means bits 15, 14 and 11 set and bit 10 clear.
                    c.V0 = c.V0 & 52224u;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = c.SP + 16u;
                    }
                    else
                    {
                        c.A0 = c.SP + 16u;
                        c.A1 = c.S0;
                        c.RA = 2147550476u;
                        MediEvil_game.func_800348AC(c, m);
                        c.V1 = 1u;
                        // Only a return value of exactly 1 from func_800348AC leads to the table
                        // search.
                        if (c.V0 != c.V1)
                        {
                            c.V1 = 0u;
                        }
                        else
                        {
                            c.V1 = 0u;
                            // The halfword at +18 of the record is searched for among the four
                            // words at S3. V1 counts from 0, and (i << 16) >> 14 gives the byte
                            // offset i × 4.
                            c.A1 = p.ReadU16(c.S0 + 18u);
                            c.V0 = c.V1 << 16;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = (uint)((int)(c.V0) >> 14);
                                c.V0 = c.V0 + c.S3;
                                c.V0 = p.ReadU32(c.V0);
                                if (c.V0 == c.A1)
                                {
                                    c.V0 = c.V1 + 1u;
                                    break;
                                }

                                c.V0 = c.V1 + 1u;
                                c.V1 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)(c.V0) >> 16);
                                c.V0 = ((int)(c.V0) < 4 ? 1u : 0u);
                                if (c.V0 == 0u)
                                {
                                    break;
                                }

                                c.V0 = c.V1 << 16;
                            }

                            c.V0 = c.V1 << 16;
                            c.V1 = (uint)((int)(c.V0) >> 16);
                            c.V0 = 4u;
                            // The loop leaves V1 = 4 when nothing matched, and the search then
                            // moves to the next list entry. For example, a match at the third word
                            // returns 2.
                            if (c.V1 != c.V0)
                            {
                                c.V0 = c.V1;
                                matched = true;
                                break;
                            }

                            c.V0 = c.V1;
                        }
                    }

                    // The count is decremented within 16 bits, and reaching zero ends the search
                    // with -1.
                    c.S1 = c.S1 - 1u;
                    c.V0 = c.S1 & 65535u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }

                    c.S2 = c.S2 + 2u;
                }

                if (!matched)
                {
                    c.S2 = c.S2 + 2u;
                }
            }
        }

        if (!matched)
        {
            c.V0 = uint.MaxValue;
        }

        c.RA = p.ReadU32(c.SP + 44u);
        c.S4 = p.ReadU32(c.SP + 40u);
        c.S3 = p.ReadU32(c.SP + 36u);
        c.S2 = p.ReadU32(c.SP + 32u);
        c.S1 = p.ReadU32(c.SP + 28u);
        c.S0 = p.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Copies the four bytes at 0x80010054 to SP+24 and calls func_8002A180. A0 is left as the
    /// caller set it, A1 = A2 = 1, A3 = SP+24, and 9 is the fifth argument at SP+16. The copy
    /// exists only while this frame does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010598(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2147549184u;
        p.WriteU32(c.SP + 32u, c.RA);
        c.T2 = c.V0 + 84u;
        // The left/right read pair builds one 32-bit word even from an unaligned address. The
        // matching write pair stores it across SP+24..27.
        c.V1 = p.ReadWordLeft(c.V1, c.T2 + 3u);
        c.V1 = p.ReadWordRight(c.V1, c.T2);
        p.WriteWordLeft(c.SP + 27u, c.V1);
        p.WriteWordRight(c.SP + 24u, c.V1);
        c.V0 = 9u;
        c.A1 = 1u;
        c.A2 = c.A1;
        c.A3 = c.SP + 24u;
        // The word at SP+16 is the stack slot for a fifth argument, after A0–A3.
        p.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147550676u;
        MediEvil_game.func_8002A180(c, m);
        c.RA = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Same as func_80010598, but copies the four bytes at 0x80010058.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800105E4(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2147549184u;
        p.WriteU32(c.SP + 32u, c.RA);
        c.T2 = c.V0 + 88u;
        c.V1 = p.ReadWordLeft(c.V1, c.T2 + 3u);
        c.V1 = p.ReadWordRight(c.V1, c.T2);
        p.WriteWordLeft(c.SP + 27u, c.V1);
        p.WriteWordRight(c.SP + 24u, c.V1);
        c.V0 = 9u;
        c.A1 = 1u;
        c.A2 = c.A1;
        c.A3 = c.SP + 24u;
        p.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147550752u;
        MediEvil_game.func_8002A180(c, m);
        c.RA = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Same as func_80010598, but copies the four bytes at 0x8001005C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010630_cc(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2147549184u;
        p.WriteU32(c.SP + 32u, c.RA);
        c.T2 = c.V0 + 92u;
        c.V1 = p.ReadWordLeft(c.V1, c.T2 + 3u);
        c.V1 = p.ReadWordRight(c.V1, c.T2);
        p.WriteWordLeft(c.SP + 27u, c.V1);
        p.WriteWordRight(c.SP + 24u, c.V1);
        c.V0 = 9u;
        c.A1 = 1u;
        c.A2 = c.A1;
        c.A3 = c.SP + 24u;
        p.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147550828u;
        MediEvil_game.func_8002A180(c, m);
        c.RA = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Same as func_80010598, but copies the four bytes at 0x80010060, the entry after those used
    /// by the three methods above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001067C_cc(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40u;
        c.V0 = 2147549184u;
        p.WriteU32(c.SP + 32u, c.RA);
        c.T2 = c.V0 + 96u;
        c.V1 = p.ReadWordLeft(c.V1, c.T2 + 3u);
        c.V1 = p.ReadWordRight(c.V1, c.T2);
        p.WriteWordLeft(c.SP + 27u, c.V1);
        p.WriteWordRight(c.SP + 24u, c.V1);
        c.V0 = 9u;
        c.A1 = 1u;
        c.A2 = c.A1;
        c.A3 = c.SP + 24u;
        p.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147550904u;
        MediEvil_game.func_8002A180(c, m);
        c.RA = p.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
}
