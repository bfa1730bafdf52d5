/*
 * Runs one pass of a state-driven update: it waits on drawing, paces against a counter, then
 * dispatches on the state word at offset 12 of the structure at base-4508. States 0, 2 and 3 run
 * different call sequences that end with func_8004E974, func_8002395C(0) and func_80023AA0, and a
 * result of 1 triggers func_8005E37C. State 1 runs a shorter sequence with func_8002395C(1) and no
 * such check. A word at a fixed address holds a func_800A3D8C result and is later passed back to
 * it. V0 returns 0 or the word at base-4500.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002364C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 32U;
        c.A0 = 0U;
        a.WriteU32(c.SP + 24U, c.RA);
        a.WriteU32(c.SP + 20U, c.S1);
        a.WriteU32(c.SP + 16U, c.S0);
        c.RA = 2147628644U;
        DrawSync_game(c, m);
        c.V0 = a.ReadU32(c.GP + 2008U);
        c.V1 = a.ReadU32(c.GP + 1088U);
        // This is the unsigned difference between the counter at GP+2008 and the copy kept at
        // GP+1088. When fewer than 2 counts have passed (100 against 99 gives 1), VSync_game is
        // called with 2, and the copy is updated either way.
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 < 2U ? 1U : 0U;
        if (c.V0 != 0)
        {
            c.A0 = 2U;
            c.RA = 2147628680U;
            VSync_game(c, m);
        }

        c.V0 = a.ReadU32(c.GP + 2008U);
        a.WriteU32(c.GP + 1088U, c.V0);
        c.RA = 2147628700U;
        func_8009BC64(c, m);
        c.RA = 2147628708U;
        func_8009C194(c, m);
        c.RA = 2147628716U;
        func_80022BBC(c, m);
        // The value returned for this address ORed with 1004 is stored in the word at the plain
        // address, which later calls read back as their argument.
        c.A0 = 528482304U;
        c.A0 = c.A0 | 1004U;
        c.RA = 2147628728U;
        func_800A3D8C(c, m);
        c.V1 = a.ReadU32(c.GP + 1848U);
        c.At = 528482304U;
        a.WriteU32(c.At, c.V0);
        // The word at GP+1848 is read before the call, and a nonzero value runs func_800703B0.
        if (c.V1 != 0)
        {
            c.RA = 2147628756U;
            func_800703B0(c, m);
        }

        // S1 holds 1 for the state compare and for the result check in the shared tail. State 0
        // overwrites it with -1, which is why that path compares against a literal 1.
        c.S1 = 1U;
        c.RA = 2147628764U;
        func_80063F9C(c, m);
        c.V0 = 2148466688U;
        c.S0 = c.V0 - 4508;
        c.V1 = a.ReadU32(c.S0 + 12U);
        bool resetAfterUpdate = false;
        if (c.V1 != c.S1)
        {
            bool commonUpdate = false;
            if (c.V1 == 0)
            {
                c.V0 = 2U;
                c.S1 = uint.MaxValue;
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 152U);
                c.A0 = a.ReadU16(c.S0 + 152U);
                // 0xFFFF at +152, read sign-extended as -1, skips the block below.
                if (c.V1 != c.S1)
                {
                    c.V0 = a.ReadU32(c.GP + 1740U);
                    c.V0 = c.V0 & 32U;
                    bool flagRequired = c.V0 != 0;
                    c.V0 = c.V1 & 32768U;
                    // When bit 32 of the word at GP+1740 is set, the halfword must also have bit
                    // 15 set to proceed; when that bit is clear, any value passes.
                    if (!flagRequired || c.V0 != 0)
                    {
                        c.V1 = a.ReadU32(c.S0 + 148U);
                        c.V0 = c.V1 < 2U ? 1U : 0U;
                        bool belowLimit = c.V0 != 0;
                        c.V0 = 8U;
                        // The word at +148 must be 0, 1 or 8 to go on.
                        if (belowLimit || c.V1 == c.V0)
                        {
                            c.A0 = c.A0 & 32767U;
                            a.WriteU16(c.S0 + 152U, (ushort)c.A0);
                            c.RA = 2147628908U;
                            func_8006D9BC(c, m);
                            c.V0 = a.ReadU16(c.S0 + 152U);
                            c.V1 = a.ReadU16(c.S0 + 154U);
                            a.WriteU16(c.S0 + 154U, (ushort)c.S1);
                            a.WriteU16(c.S0 + 156U, (ushort)c.V0);
                            // After func_8006D9BC, the halfwords shift: the value now at +152
                            // moves to +156, the old +154 moves to +152, and +154 becomes 0xFFFF.
                            // Bit 15 was cleared before the call.
                            a.WriteU16(c.S0 + 152U, (ushort)c.V1);
                        }
                    }
                }

                c.A0 = 2148466688U;
                c.A0 = c.A0 - 4532;
                c.A1 = 2148466688U;
                c.V0 = a.ReadU32(c.A0 + 20U);
                c.V1 = a.ReadU32(c.A1 - 4580);
                c.V0 = c.V0 + 1U;
                c.V1 = c.V1 + 1U;
                // Each state-0 pass increments two counters: offset 20 of the structure at
                // base-4532 and the first word of the structure at base-4580.
                a.WriteU32(c.A0 + 20U, c.V0);
                a.WriteU32(c.A1 - 4580, c.V1);
                c.RA = 2147628968U;
                func_8005E540(c, m);
                c.RA = 2147628976U;
                func_8004D42C(c, m);
                c.RA = 2147628984U;
                func_80067410(c, m);
                c.RA = 2147628992U;
                func_800648A8(c, m);
                c.RA = 2147629000U;
                func_80069C30(c, m);
                c.A0 = 528482304U;
                c.A0 = a.ReadU32(c.A0);
                c.RA = 2147629016U;
                func_800A3D8C(c, m);
                c.RA = 2147629024U;
                func_800410A4(c, m);
                c.A0 = 528482304U;
                c.A0 = c.A0 | 1004U;
                c.RA = 2147629036U;
                func_800A3D8C(c, m);
                c.At = 528482304U;
                a.WriteU32(c.At, c.V0);
                c.RA = 2147629052U;
                func_80041314(c, m);
                c.RA = 2147629060U;
                func_8002D21C(c, m);
                c.RA = 2147629068U;
                func_8004E974(c, m);
                c.A0 = 0U;
                c.RA = 2147629076U;
                func_8002395C(c, m);
                c.RA = 2147629084U;
                func_80023AA0(c, m);
                c.V1 = 1U;
                // A result of 1 loads the argument for func_8005E37C and requests that call after
                // the dispatch.
                if (c.V0 == c.V1)
                {
                    c.A0 = 2148401152U;
                    c.A0 = c.A0 - 11076;
                    resetAfterUpdate = true;
                }
                else
                {
                    c.A0 = 2148401152U;
                }
            }
            else
            {
                c.V0 = 2U;
                if (c.V1 == c.V0)
                {
                    c.V0 = 3U;
                    c.RA = 2147629192U;
                    func_8005E540(c, m);
                    c.RA = 2147629200U;
                    func_800648A8(c, m);
                    c.RA = 2147629208U;
                    func_80067410(c, m);
                    c.RA = 2147629216U;
                    func_80069C30(c, m);
                    c.A0 = 528482304U;
                    c.A0 = a.ReadU32(c.A0);
                    c.RA = 2147629232U;
                    func_800A3D8C(c, m);
                    c.RA = 2147629240U;
                    func_800410A4(c, m);
                    c.A0 = 528482304U;
                    c.A0 = c.A0 | 1004U;
                    c.RA = 2147629252U;
                    func_800A3D8C(c, m);
                    c.At = 528482304U;
                    a.WriteU32(c.At, c.V0);
                    c.RA = 2147629268U;
                    func_80041314(c, m);
                    c.RA = 2147629276U;
                    func_8002D21C(c, m);
                    commonUpdate = true;
                }
                else
                {
                    c.V0 = 3U;
                    // State 3 runs a shorter sequence than state 2 before the same tail, and any
                    // other state runs none of these calls and skips the reset.
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2147629112U;
                        func_8002D21C(c, m);
                        c.RA = 2147629120U;
                        func_8005E540(c, m);
                        c.RA = 2147629128U;
                        func_80067410(c, m);
                        commonUpdate = true;
                    }
                }
            }

            if (commonUpdate)
            {
                c.RA = 2147629284U;
                func_8004E974(c, m);
                c.A0 = 0U;
                c.RA = 2147629292U;
                func_8002395C(c, m);
                c.RA = 2147629300U;
                func_80023AA0(c, m);
                // S1 is still 1 here, because only state 0 changes it.
                if (c.V0 == c.S1)
                {
                    c.A0 = 2148401152U;
                    c.A0 = c.A0 - 11076;
                    resetAfterUpdate = true;
                }
                else
                {
                    c.A0 = 2148401152U;
                }
            }
        }
        else
        {
            // State 1 passes 1 to func_8002395C, which then skips its flag-gated calls, and this
            // path ignores the result of func_80023AA0.
            c.RA = 2147629144U;
            func_8005E540(c, m);
            c.RA = 2147629152U;
            func_80067410(c, m);
            c.RA = 2147629160U;
            func_8004E974(c, m);
            c.A0 = 1U;
            c.RA = 2147629168U;
            func_8002395C(c, m);
            c.RA = 2147629176U;
            func_80023AA0(c, m);
        }

        if (resetAfterUpdate)
        {
            c.A1 = 0U;
            c.A2 = c.A1;
            // func_8005E37C gets A0 from the result check, zero in A1 and A2, and 32767 in A3.
            c.A3 = 32767U;
            c.RA = 2147629328U;
            func_8005E37C(c, m);
        }

        c.A0 = 528482304U;
        c.A0 = a.ReadU32(c.A0);
        c.RA = 2147629344U;
        func_800A3D8C(c, m);
        c.RA = 2147629352U;
        func_8009C19C(c, m);
        c.V0 = 2148466688U;
        c.V0 = a.ReadU32(c.V0 - 4572);
        c.V0 = c.V0 & 128U;
        // Bit 128 of the word at base-4572 forces a return of 0; otherwise V0 returns the word at
        // base-4500.
        if (c.V0 != 0)
        {
            c.V0 = 0U;
        }
        else
        {
            c.V0 = 0U;
            c.V0 = 2148466688U;
            c.V0 = a.ReadU32(c.V0 - 4500);
        }

        c.RA = a.ReadU32(c.SP + 24U);
        c.S1 = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }
}
