/*
 * Provides a set of routines that all work on a shared register context and memory, taking
 * arguments in A0–A3 and returning results in V0. Many of them only forward the context to LibCd
 * or LibMcrd routines. Others swap or clear global words, convert between a linear sector count
 * and three BCD bytes, and run a bounded retry loop. The word at base+17688 is shared:
 * func_800AACA8 gives up at once while it is nonzero, and func_800AADB0 clears it and can pass its
 * old contents to a callback. Routines that make calls of their own lower SP, save RA and any S
 * registers they use, and restore them before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using ZalriVel.UI;
using static ZalriVel.Runtime.Sdk.LibGpu;
using static ZalriVel.Runtime.Sdk.LibCd;
using static ZalriVel.Runtime.Sdk.LibMcrd;

namespace Recompiled;

public static partial class MediEvil_game 
{
    /// <summary>
    /// Exchanges a global word. V0 receives the old value and A0 is stored in its place, so a
    /// caller can install a value now and put the earlier one back later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AA8E4(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V1 = 2148466688u;
        c.V1 = c.V1 + 17752;
        c.V0 = p.ReadU32(c.V1);
        p.WriteU32(c.V1, c.A0);
        return;
    }

    /// <summary>
    /// MemCardSync, MemCardCreateFile and MemCardFormat pass the context and memory on to LibMcrd
    /// unchanged, so arguments and results travel entirely in the registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardSync(CpuContext c, IMemory m)
    {
        LibMcrd.MemCardSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardCreateFile(CpuContext c, IMemory m)
    {
        LibMcrd.MemCardCreateFile(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MemCardFormat(CpuContext c, IMemory m)
    {
        LibMcrd.MemCardFormat(c, m);
    }

    /// <summary>
    /// Runs up to 15 attempts of a four-call sequence against one target given in A0, using a
    /// 128-byte stack buffer. It returns 0 as soon as an attempt succeeds, 1 after 15 failures, and
    /// -1 if the shared word at base+17688 is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AACA8(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 160;
        c.V0 = 2148466688u;
        c.V0 = c.V0 + 17688;
        p.WriteU32(c.SP + 152, c.RA);
        p.WriteU32(c.SP + 148, c.S1);
        p.WriteU32(c.SP + 144, c.S0);
        c.V0 = p.ReadU32(c.V0);
        // While the shared word is set, the device calls are skipped entirely. func_800AFEC8
        // receives the address of a static data block, and the result is 0xFFFFFFFF.
        if (c.V0 != 0)
        {
            c.S1 = c.A0;
            c.A0 = 2148270080u;
            c.A0 = c.A0 + 29296;
            c.RA = 2148183260u;
            func_800AFEC8(c, m);
            c.V0 = 4294967295u;
        }
        else
        {
            c.S1 = c.A0;
            c.V1 = 4294967295u;
            // The buffer at SP+16..SP+143 is filled with 0xFF. S0 starts at 127 and drops after
            // each store, and the loop exits when it turns negative. That gives exactly 128
            // stores, the last one at SP+16.
            c.S0 = 127u;
            c.V0 = c.SP + 143;
            while (true)
            {
                Interrupts.Poll(c, m);
                p.WriteU8(c.V0, (byte)c.V1);
                c.S0 = c.S0 - 1;
                if ((int)c.S0 < 0) break;
                c.V0 = c.V0 - 1;
            }
            c.V0 = c.V0 - 1;
            // S0 counts attempts from 0. The caller's A0 is kept in S1 because the calls in
            // between may overwrite the A registers.
            c.S0 = 0u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.RA = 2148183316u;
                func_800BB3F8(c, m);
                c.RA = 2148183324u;
                func_800BBBA8(c, m);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.A2 = c.SP + 16;
                c.RA = 2148183340u;
                // Each attempt passes the target, the attempt index (0..14) and the 0xFF-filled
                // buffer. The buffer is filled only once, so later attempts see whatever earlier
                // ones left in it.
                func_800BBBB8(c, m);
                c.RA = 2148183348u;
                func_800BB5D8(c, m);
                // A nonzero result from func_800BB5D8 counts as success and ends the loop with V0
                // = 0.
                if (c.V0 != 0)
                {
                    c.S0 = c.S0 + 1;
                    Interrupts.Poll(c, m);
                    c.V0 = 0u;
                    break;
                }
                c.S0 = c.S0 + 1;
                // After the 15th failure S0 is 15, the signed compare yields 0, and the routine
                // returns 1.
                c.V0 = (int)c.S0 < 15 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = 1u;
                    break;
                }
                c.V0 = 1u;
            }
        }
        c.RA = p.ReadU32(c.SP + 152);
        c.S1 = p.ReadU32(c.SP + 148);
        c.S0 = p.ReadU32(c.SP + 144);
        c.SP = c.SP + 160;
        return;
    }

    /// <summary>
    /// Maps a code in A0 to a result in V0, with no memory access. 1 gives 2, 2 gives 1, 4 gives 3,
    /// and 0 gives 0. Every other value, negative ones included, comes back with bit 15 set; for
    /// example 5 gives 0x8005.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AAD5C(CpuContext c, IMemory m)
    {
        c.V0 = 1u;
        if (c.A0 == c.V0)
        {
            c.V1 = 0u;
            c.V1 = 2u;
        }
        else
        {
            c.V1 = 0u;
            // The compare is signed, so negative inputs also take this branch and get A0 | 0x8000.
            c.V0 = (int)c.A0 < 2 ? 1u : 0u;
            if (c.V0 != 0)
            {
                if (c.A0 != 0)
                {
                    c.V1 = c.A0 | 32768;
                }
            }
            else
            {
                c.V0 = 2u;
                if (c.A0 == c.V0)
                {
                    c.V1 = 1u;
                }
                else
                {
                    c.V1 = 1u;
                    c.V0 = 4u;
                    if (c.A0 != c.V0)
                    {
                        c.V1 = c.A0 | 32768;
                    }
                    else
                    {
                        c.V1 = c.A0 | 32768;
                        // For 4 the OR result is overwritten, so the value returned is 3.
                        c.V1 = 3u;
                    }
                }
            }
        }
        c.V0 = c.V1;
        return;
    }

    /// <summary>
    /// Checks a condition with func_800BB820. If it returns 0, the routine calls func_800BB7B4 once
    /// and checks again. When that second check succeeds, it retires the pending state held at
    /// base+17688 and can notify a callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AADB0(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148183488u;
        func_800BB820(c, m);
        // A nonzero first check skips everything and returns func_800BB820's own value.
        if (c.V0 == 0)
        {
            c.RA = 2148183504u;
            func_800BB7B4(c, m);
            c.RA = 2148183512u;
            func_800BB820(c, m);
            if (c.V0 == 0)
            {
                // The second check also returned 0, so no state changes and the result is 1.
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V1 = 2148466688u;
                c.V1 = c.V1 + 17688;
                // The word at +8 is set to 1 before the two pending words are moved out.
                p.WriteU32(c.V1 + 8, c.V0);
                c.V0 = p.ReadU32(c.V1);
                c.A1 = 2148466688u;
                c.A1 = c.A1 + 17760;
                // The words at +0 and +4 are copied to base+17760 before being zeroed. This lets
                // the callback receive their old values even though the originals are already
                // cleared. Clearing +0 also lets func_800AACA8 run again.
                p.WriteU32(c.A1, c.V0);
                c.V0 = p.ReadU32(c.V1 + 4);
                c.A2 = p.ReadU32(c.V1 + 64);
                p.WriteU32(c.A1 + 4, c.V0);
                p.WriteU32(c.V1, 0u);
                // The word at +64 is the callback address; zero means no callback. The word at +4
                // is cleared on both paths.
                if (c.A2 == 0)
                {
                    p.WriteU32(c.V1 + 4, 0u);
                }
                else
                {
                    p.WriteU32(c.V1 + 4, 0u);
                    c.A0 = p.ReadU32(c.A1);
                    c.A1 = p.ReadU32(c.A1 + 4);
                    c.RA = 2148183588u;
                    // The callback is entered through Dispatcher.Call with the saved pair in A0
                    // and A1. Whatever it leaves in V0 becomes this routine's result.
                    Dispatcher.Call(c, m, c.A2);
                }
            }
        }
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Builds a 6-byte text field at the address in A1. It copies a fixed 6-byte template and then
    /// replaces bytes 2 and 3 with two characters made from A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AAE34(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.A2 = c.A0;
        c.A3 = c.A1;
        c.A1 = 2148270080u;
        c.A1 = c.A1 + 29328;
        // The left/right load pair reads one 32-bit word from an address that need not be
        // word-aligned. The matching store pair and two single-byte copies move all 6 bytes.
        c.V0 = p.ReadWordLeft(c.V0, c.A1 + 3);
        c.V0 = p.ReadWordRight(c.V0, c.A1 + 0);
        c.V1 = (uint)(sbyte)p.ReadU8(c.A1 + 4);
        c.A0 = (uint)(sbyte)p.ReadU8(c.A1 + 5);
        p.WriteWordLeft(c.A3 + 3, c.V0);
        p.WriteWordRight(c.A3 + 0, c.V0);
        p.WriteU8(c.A3 + 4, (byte)c.V1);
        p.WriteU8(c.A3 + 5, (byte)c.A0);
        // This is a signed divide by 16 that rounds toward zero: negative values get 15 added
        // before the arithmetic shift.
        if ((int)c.A2 >= 0)
        {
            c.V0 = c.A2;
        }
        else
        {
            c.V0 = c.A2;
            c.V0 = c.A2 + 15;
        }
        // V1 becomes the quotient plus 48 (ASCII '0'), and V0 becomes the remainder plus 48. For
        // example, A0 = 0x23 gives '2' and '3'.
        c.V0 = (uint)((int)c.V0 >> 4);
        c.V1 = c.V0 + 48;
        c.V0 = c.V0 << 4;
        c.V0 = c.A2 - c.V0;
        c.V0 = c.V0 + 48;
        // These stores must follow the template copy, because they overwrite its bytes 2 and 3.
        p.WriteU8(c.A3 + 2, (byte)c.V1);
        p.WriteU8(c.A3 + 3, (byte)c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdInit_game(CpuContext c, IMemory m)
    {
        LibCd.CdInit(c, m);
    }

    /// <summary>
    /// Returns 1 only if CD_init_game returns 0 and then CD_initvol_game also returns 0. Otherwise
    /// it returns 0, and CD_initvol_game is not called when the first step fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AAF20(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148183856u;
        CD_init_game(c, m);
        if (c.V0 == 0)
        {
            c.RA = 2148183872u;
            CD_initvol_game(c, m);
            // The unsigned test V0 < 1 is true only for 0.
            c.V0 = c.V0 < 1 ? 1u : 0u;
        }
        else
        {
            c.V0 = 0u;
        }
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls func_800BBBC8 with fixed arguments A0 = 0xF0000003 and A1 = 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AAF5C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4026531840u;
        c.A0 = c.A0 | 3u;
        c.A1 = 32u;
        c.RA = 2148183924u;
        func_800BBBC8(c, m);
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Same call as func_800AAF5C but with A1 = 64; func_800AAFAC below passes exactly the same
    /// arguments as this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AAF84(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4026531840u;
        c.A0 = c.A0 | 3u;
        c.A1 = 64u;
        c.RA = 2148183964u;
        func_800BBBC8(c, m);
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AAFAC(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4026531840u;
        c.A0 = c.A0 | 3u;
        c.A1 = 64u;
        c.RA = 2148184004u;
        func_800BBBC8(c, m);
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdStatus_game(CpuContext c, IMemory m)
    {
        LibCd.CdStatus(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMode_game(CpuContext c, IMemory m)
    {
        LibCd.CdMode(c, m);
    }

    /// <summary>
    /// Returns in V0 the address base-19452 itself, without reading memory there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AB000(CpuContext c, IMemory m)
    {
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 19452;
    }

    /// <summary>
    /// Only forwards to CD_flush_game, inside a frame that preserves RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AB00C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148184092u;
        CD_flush_game(c, m);
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Exchanges the global word at base-19468: its old value goes to V0 and A0 is stored in its
    /// place. At holds only the store address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSetDebug_game(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = p.ReadU32(c.V0 - 19468);
        c.At = 2148466688u;
        p.WriteU32(c.At - 19468, c.A0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSync_game(CpuContext c, IMemory m)
    {
        LibCd.CdSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReady_game(CpuContext c, IMemory m)
    {
        LibCd.CdReady(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSyncCallback_game(CpuContext c, IMemory m)
    {
        LibCd.CdSyncCallback(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadyCallback_game(CpuContext c, IMemory m)
    {
        LibCd.CdReadyCallback(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControl_game(CpuContext c, IMemory m)
    {
        LibCd.CdControl(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlF_game(CpuContext c, IMemory m)
    {
        LibCd.CdControlF(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlB_game(CpuContext c, IMemory m)
    {
        LibCd.CdControlB(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMix_game(CpuContext c, IMemory m)
    {
        LibCd.CdMix(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector_game(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector(c, m);
    }

    /// <summary>
    /// Forwards to the same LibCd.CdGetSector routine as CdGetSector_game.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector2_game(CpuContext c, IMemory m)
    {
        LibCd.CdGetSector(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataCallback_game(CpuContext c, IMemory m)
    {
        LibCd.CdDataCallback(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataSync_game(CpuContext c, IMemory m)
    {
        LibCd.CdDataSync(c, m);
    }

    /// <summary>
    /// Converts the sector count in A0 to three BCD bytes at the address in A1. Byte 0 holds whole
    /// minutes, byte 1 seconds (0..59) and byte 2 the sector within the second (0..74). V0 is left
    /// holding the destination address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdIntToPos_game(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        // 150 is added first. For example, 0 becomes 150, which splits into 0 minutes, 2 seconds
        // and 0 sectors, written as 0x00, 0x02, 0x00.
        c.A0 = c.A0 + 150;
        {
            // This is a full signed 64-bit product. The quotient is taken from the high word in
            // HI, shifted right, with the low word unused.
            var __r = (long)(int)c.A0 * (long)(int)c.V1; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); 
        }
        c.V0 = c.A1;
        c.A1 = 2290614272u;
        c.A1 = c.A1 | 34953u;
        c.V1 = c.HI;
        c.A3 = (uint)((int)c.V1 >> 3);
        // Subtracting the sign word (-1 for negative values, 0 otherwise) moves the shifted
        // quotient up by one for negative dividends, so it rounds toward zero.
        c.V1 = (uint)((int)c.A0 >> 31);
        c.A3 = c.A3 - c.V1;
        {
            var __r = (long)(int)c.A3 * (long)(int)c.A1; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); 
        }
        c.T1 = 1717960704u;
        c.T1 = c.T1 | 26215u;
        c.A1 = c.A3 << 2;
        c.A1 = c.A1 + c.A3;
        c.V1 = c.A1 << 4;
        c.A2 = c.HI;
        c.V1 = c.V1 - c.A1;
        // A1 = 5*q and V1 = 80*q - 5*q = 75*q, so A0 becomes the remainder below 75 and A3 the
        // whole seconds.
        c.A0 = c.A0 - c.V1;
        {
            var __r = (long)(int)c.A0 * (long)(int)c.T1; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); 
        }
        c.V1 = (uint)((int)c.A3 >> 31);
        c.T0 = c.A2 + c.A3;
        c.T0 = (uint)((int)c.T0 >> 5);
        c.T0 = c.T0 - c.V1;
        c.V1 = c.T0 << 4;
        c.V1 = c.V1 - c.T0;
        c.A1 = c.HI;
        c.V1 = c.V1 << 2;
        // V1 = (16*T0 - T0)*4 = 60*T0, so A3 becomes the seconds within a minute and T0 the
        // minutes.
        c.A3 = c.A3 - c.V1;
        {
            var __r = (long)(int)c.A3 * (long)(int)c.T1; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); 
        }
        c.V1 = (uint)((int)c.A0 >> 31);
        c.A1 = (uint)((int)c.A1 >> 2);
        c.A1 = c.A1 - c.V1;
        c.A2 = c.A1 << 4;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V1 = c.V1 << 1;
        c.A0 = c.A0 - c.V1;
        c.T3 = c.HI;
        // Each field is packed as BCD: the tens digit (x/10, obtained through T1) shifted into the
        // high nibble, plus x - 10*(x/10) in the low nibble. For example, 23 becomes 0x23.
        c.A2 = c.A2 + c.A0;
        c.V1 = (uint)((int)c.A3 >> 31);
        {
            var __r = (long)(int)c.T0 * (long)(int)c.T1; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); 
        }
        p.WriteU8(c.V0 + 2, (byte)c.A2);
        c.A0 = (uint)((int)c.T3 >> 2);
        c.A0 = c.A0 - c.V1;
        c.A1 = c.A0 << 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.A3 = c.A3 - c.V1;
        c.A1 = c.A1 + c.A3;
        c.V1 = (uint)((int)c.T0 >> 31);
        p.WriteU8(c.V0 + 1, (byte)c.A1);
        c.T1 = c.HI;
        c.A0 = (uint)((int)c.T1 >> 2);
        c.A0 = c.A0 - c.V1;
        c.A1 = c.A0 << 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.T0 = c.T0 - c.V1;
        c.A1 = c.A1 + c.T0;
        p.WriteU8(c.V0 + 0, (byte)c.A1);
        return;
    }

    /// <summary>
    /// Inverse of CdIntToPos_game. It decodes three BCD bytes at A0 into minutes, seconds and
    /// sectors and returns (minutes*60 + seconds)*75 + sectors - 150. For example, 0x00, 0x02, 0x00
    /// gives 2*75 - 150 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdPosToInt_game(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V1 = p.ReadU8(c.A0);
        c.A2 = p.ReadU8(c.A0 + 1);
        // BCD decode: (h*4 + h)*2 = 10*h, plus the low nibble.
        c.A1 = c.V1 >> 4;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 & 15u;
        c.V0 = c.V0 + c.V1;
        c.A1 = c.V0 << 4;
        c.A1 = c.A1 - c.V0;
        // (x*16 - x)*4 multiplies by 60.
        c.A1 = c.A1 << 2;
        c.V1 = c.A2 >> 4;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.A2 = c.A2 & 15u;
        c.V0 = c.V0 + c.A2;
        c.A1 = c.A1 + c.V0;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V1 << 4;
        c.A1 = p.ReadU8(c.A0 + 2);
        // (x*4 + x)*16 - 5*x = 75*x.
        c.V0 = c.V0 - c.V1;
        c.A0 = c.A1 >> 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.A1 = c.A1 & 15u;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - 150;
        return;
    }

    /// <summary>
    /// Sets or clears a flag word at base-13768 and keeps bit 0x80 of the halfword at offset 426 of
    /// a structure in step with it. The structure's address is read from base-13884. V0 returns the
    /// flag, and an A0 other than 0 or 1 changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AB68C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.S0);
        c.S0 = c.A0;
        p.WriteU32(c.SP + 20, c.RA);
        // A0 = 0 always clears both the flag and the bit.
        if (c.S0 == 0)
        {
            c.V1 = 2148466688u;
            c.V1 = p.ReadU32(c.V1 - 13884);
            c.V0 = p.ReadU16(c.V1 + 426);
            c.At = 2148466688u;
            p.WriteU32(c.At - 13768, 0u);
            c.V0 = c.V0 & 65407u;
            p.WriteU16(c.V1 + 426, (ushort)c.V0);
        }
        else
        {
            c.V0 = 1u;
            if (c.S0 == c.V0)
            {
                c.V0 = 2148466688u;
                c.V0 = p.ReadU32(c.V0 - 13764);
                // If the word at base-13764 already equals 1, the check through func_800BC730 is
                // skipped and both the flag and the bit are set.
                bool clearBit = c.V0 != c.S0;
                if (clearBit)
                {
                    c.A0 = 2148466688u;
                    c.A0 = p.ReadU32(c.A0 - 13760);
                    c.RA = 2148185848u;
                    func_800BC730(c, m);
                    // func_800BC730 is called with the word at base-13760. A nonzero result turns
                    // the request to set into a clear.
                    clearBit = c.V0 != 0;
                }
                c.V1 = 2148466688u;
                c.V1 = p.ReadU32(c.V1 - 13884);
                c.V0 = p.ReadU16(c.V1 + 426);
                c.At = 2148466688u;
                if (clearBit)
                {
                    p.WriteU32(c.At - 13768, 0u);
                    // 65407 is 0xFF7F, so only bit 7 of the halfword is cleared.
                    c.V0 = c.V0 & 65407u;
                }
                else
                {
                    // On the set path the flag becomes 1, because S0 holds 1 here.
                    p.WriteU32(c.At - 13768, c.S0);
                    c.V0 = c.V0 | 128;
                }
                p.WriteU16(c.V1 + 426, (ushort)c.V0);
            }
        }
        c.V0 = 2148466688u;
        c.V0 = p.ReadU32(c.V0 - 13768);
        c.RA = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Calls func_800BC5D0 with A0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AB75C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.A0 = 0u;
        c.RA = 2148185964u;
        func_800BC5D0(c, m);
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Asks func_800A39FC for an object, passing 2, the caller's A2, the low 16 bits of A3 and 0.
    /// If it gets one, it fills an 8-byte record that the object points to at offset 44. V0 returns
    /// the object, or 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AB77C(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 32;
        p.WriteU32(c.SP + 16, c.S0);
        // A0 and A1 are kept in S0 and S1 so they survive the call.
        c.S0 = c.A0;
        p.WriteU32(c.SP + 20, c.S1);
        c.S1 = c.A1;
        c.A0 = 2u;
        c.A1 = c.A2;
        c.A2 = c.A3 & 65535u;
        p.WriteU32(c.SP + 24, c.RA);
        c.A3 = 0u;
        c.RA = 2148186024u;
        func_800A39FC(c, m);
        if (c.V0 == 0)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V1 = p.ReadU32(c.V0 + 44);
            // Record layout: a 16-bit field holding the low half of the first argument, a zero
            // 16-bit field, then the full second argument as a 32-bit word.
            p.WriteU16(c.V1 + 0, (ushort)c.S0);
            p.WriteU16(c.V1 + 2, 0);
            p.WriteU32(c.V1 + 4, c.S1);
        }
        c.RA = p.ReadU32(c.SP + 24);
        c.S1 = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Only forwards to func_800A3BE0, inside a frame that preserves RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800AB7E0(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.SP = c.SP - 24;
        p.WriteU32(c.SP + 16, c.RA);
        c.RA = 2148186096u;
        func_800A3BE0(c, m);
        c.RA = p.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
