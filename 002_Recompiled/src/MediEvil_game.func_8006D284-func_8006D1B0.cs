/*
 * Handles a record whose first word selects an action. It works on the register fields of a
 * CpuContext and on words at fixed offsets from GP in PSMemory. func_8006D164 sets up a 24-byte
 * stack frame and rejects selectors of 12 or more. It then reads a handler address from a table at
 * 0x800C64B0 and branches to the matching arm; any other address goes to Dispatcher.Call. Each
 * other method repeats one arm as its own entry point, so it relies on that frame and on the
 * caller's S0. The arms share a flag word at GP+1740, a status word at GP+1772, a counter at
 * GP+1804 and a depth count at GP+1764.
 */
namespace Recompiled;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Numerics;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static System.Math;
using static Recompiled.MediEvil_game;

public static unsafe partial class MediEvil_game
{
    /// <summary>
    /// Entry for table target 0x8006D284. If bit 2 of the flags is set, it calls CdControl_game
    /// with A0=9, A1=0 and A2=0x800EDC8C (0x800F0000 minus 9076), and the caller's S0 then decides
    /// the exit. If the bit is clear, it forces S0 to 1, so the exit always writes 2 to GP+1772 and
    /// decrements GP+1804.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D284(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1740) & 2U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 9U;
            goto L_8006D2B0;
        }
        
        c.A0 = 9U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        // RA is set to the address just after the call, so the callee sees the same link value
        // that a jump-and-link would leave.
        c.RA = 2147930820U;
        CdControl_game(c, m);
        c.V0 = 1U;
        goto L_8006D2A0;
        L_8006D2B0:
        c.S0 = 1U;
        c.V0 = 1U;
        L_8006D2A0:
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D2C0;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D2C0:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D2A0. It has the same shape as func_8006D284 but passes 27 in
    /// A0. With flag bit 2 clear it skips the call and forces the status and counter update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D2A0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1740) & 2U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 27U;
            goto L_8006D2CC;
        }
        
        c.A0 = 27U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        c.RA = 2147930820U;
        CdControl_game(c, m);
        c.V0 = 1U;
        goto L_8006D2BC;
        L_8006D2CC:
        c.S0 = 1U;
        c.V0 = 1U;
        L_8006D2BC:
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D2DC;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D2DC:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D2CC. A2 must hold the record pointer. It copies the byte at
    /// record+4 to GP+1781 and the whole word to GP+1748, then calls CdControl_game(13, 0x800EDCC8,
    /// 0x800EDC8C). This method never sets S0, so only the caller's S0 decides the exit update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D2CC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU8(c.A2 + 4);
        c.A1 = 2148466688U;
        c.A1 = c.A1 - 9016U;
        a.WriteU8(c.GP + 1781, (byte)c.V0);
        c.V0 = a.ReadU32(c.A2 + 4);
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        a.WriteU32(c.GP + 1748, c.V0);
        c.A0 = 13U;
        c.RA = 2147930868U;
        CdControl_game(c, m);
        c.V0 = 1U;
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D300;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D300:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D2FC. It calls CdControl_game with A0=9 only when flag bit 2 is
    /// set, then applies a pending mask from GP+1784 to the flags. S0 becomes 1 only on the
    /// skipped-call path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D2FC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1740) & 2U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 9U;
            c.S0 = 1U;
            goto L_8006D328;
        }
        
        c.A0 = 9U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        c.RA = 2147930912U;
        CdControl_game(c, m);
        L_8006D328:
        c.V1 = a.ReadU32(c.GP + 1784);
        if (c.V1 != 0U)
        {
            c.V0 = a.ReadU32(c.GP + 1740);
            a.WriteU32(c.GP + 1784, 0U);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.GP + 1740, c.V0);
        }
        c.V0 = 1U;
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D348;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D348:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D354. With flag bit 2 set and a zero depth at GP+1764, it calls
    /// CdControl_game(16, 0, 0x800EDCD4) and sets flag bit 8. A nonzero depth skips the call. With
    /// bit 2 clear it never calls and always updates the status; it clears bit 8 only when the
    /// depth is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D354(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V1 & 2U;
        if (c.V0 != 0U)
        {
            c.V0 = a.ReadU32(c.GP + 1764);
            if (c.V0 != 0U)
            {
                c.A0 = 16U;
                goto L_8006D384;
            }
            
            c.A0 = 16U;
            c.A2 = 2148466688U;
            c.A2 = c.A2 - 9004U;
            c.A1 = 0U;
            c.RA = 2147931016U;
            CdControl_game(c, m);
            c.V0 = a.ReadU32(c.GP + 1740);
            c.V0 = c.V0 | 8U;
            a.WriteU32(c.GP + 1740, c.V0);
            c.V0 = 1U;
            goto L_8006D3C0;
            L_8006D384:
            c.S0 = 1U;
            goto L_8006D3C4;
        }
        
        c.V0 = a.ReadU32(c.GP + 1764);
        if (c.V0 != 0U)
        {
            
            c.S0 = 1U;
            goto L_8006D3C4;
        }
        
        c.S0 = 1U;
        // 4294967287 is 0xFFFFFFF7, which clears bit 8 and keeps every other flag.
        c.V0 = 4294967287U;
        c.V0 = c.V1 & c.V0;
        a.WriteU32(c.GP + 1740, c.V0);
        L_8006D3C4:
        c.V0 = 1U;
        L_8006D3C0:
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D3D4;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D3D4:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D3C4. It raises the depth at GP+1764 by one. On the step from 0
    /// with flag bit 8 set, it first saves the flags to GP+1800, GP+1756 to GP+1752 and GP+1748 to
    /// GP+1744, for the matching decrement arm to restore. S0 is always 1 here, so the status
    /// update always runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D3C4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1764);
        if (c.V0 != 0U)
        {
            
            c.S0 = 1U;
            goto L_8006D40C;
        }
        
        c.S0 = 1U;
        c.A0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.A0 & 8U;
        if (c.V0 != 0U)
        {
            
            c.V0 = a.ReadU32(c.GP + 1756);
            c.V1 = a.ReadU32(c.GP + 1748);
            a.WriteU32(c.GP + 1800, c.A0);
            a.WriteU32(c.GP + 1752, c.V0);
            a.WriteU32(c.GP + 1744, c.V1);
        }
        // The depth is reloaded here, so it reads as 0 on this path, and the store below writes 1.
        c.V0 = a.ReadU32(c.GP + 1764);
        c.S0 = 1U;
        L_8006D40C:
        c.V0 = c.V0 + c.S0;
        a.WriteU32(c.GP + 1764, c.V0);
        c.V0 = 1U;
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D420;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D420:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Main handler. A0 points to the record, and its first word selects the arm. Arms that issue a
    /// CdControl_game call leave S0 at 0 and skip the status and counter update. Arms that finish
    /// locally set S0 to 1, or write GP+1772 and GP+1804 directly. Every path except the
    /// Dispatcher.Call one ends by popping the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D164(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        c.A2 = c.A0;
        a.WriteU32(c.SP + 20, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.V1 = a.ReadU32(c.A2 + 0);
        c.S0 = 0U;
        // The status is cleared first, so a selector of 12 or more returns with status 0 and the
        // counter unchanged, because S0 stays 0.
        a.WriteU32(c.GP + 1772, 0U);
        // The compare is unsigned, so a value with the top bit set also counts as out of range.
        c.V0 = c.V1 < 12U ? 1U : 0U;
        if (c.V0 == 0U)
        {
            
            c.V0 = 2148270080U;
            goto L_8006D9FC;
        }
        
        c.V0 = 2148270080U;
        // Each table entry is a 4-byte address. For example, selector 3 reads the word at
        // 0x800C64B0+12.
        c.V0 = c.V0 + 25776U;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1 + 0);
        switch (c.V0)
        {
            case 2147930536U: goto L_8006D5C8;
            case 2147930544U: goto L_8006D578;
            case 2147930756U: goto L_8006D598;
            case 2147930784U: goto L_8006D6A8;
            case 2147930828U: goto L_8006D714;
            case 2147930876U: goto L_8006D7F4;
            case 2147930964U: goto L_8006D8A4;
            case 2147931076U: goto L_8006D99C;
            case 2147931156U: goto L_8006DA0C;
            case 2147932088U: goto L_8006DB00;
            case 2147932256U: goto L_8006DC4C;
            case 2147932296U: goto L_8006DC9C;
            case 2147932360U: goto L_8006DCFC;
            case 2147932476U: goto L_8006DC20;
            default: goto L_8006D58C;
        }
        
        L_8006D58C:
        Dispatcher.Call(c, m, c.V0);
        return;
        
        L_8006D598:
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 & 2U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 9U;
            goto L_8006D9F8;
        }
        
        c.A0 = 9U;
        goto L_8006D9EC;
        
        L_8006D578:
        c.A0 = a.ReadU32(c.A2 + 4);
        c.V0 = c.A0 & 32767U;
        c.V1 = c.V0 << 3;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 2148401152U;
        c.V0 = c.V0 - 12532U;
        // The sign bit of the same word chooses flag bit 4: a negative word clears it (mask
        // 0xFFFFFFFB), and a non-negative word sets it.
        if ((int)c.A0 < 0)
        {
            
            c.A1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.GP + 1740);
            c.V1 = 4294967291U;
            c.V0 = c.V0 & c.V1;
            goto L_8006D5A4;
        }
        
        c.A1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 | 4U;
        L_8006D5A4:
        a.WriteU32(c.GP + 1740, c.V0);
        c.A0 = 27U;
        c.A1 = c.A1 + 4U;
        c.V1 = a.ReadU32(c.A2 + 4);
        c.V0 = a.ReadU32(c.GP + 1740);
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.V0 = c.V0 | 2U;
        // The raw word is kept at GP+1756 and flag bit 2 is set before the call with A0=27. The
        // decrement arm later restores these from the saved copies.
        a.WriteU32(c.GP + 1756, c.V1);
        a.WriteU32(c.GP + 1740, c.V0);
        c.RA = 2147930660U;
        CdControl_game(c, m);
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 & 1U;
        // If flag bit 1 is set, func_8006CF74 runs six times with A0=2 and A1=0, one call after
        // another.
        if (c.V0 == 0U)
        {
            
            c.A0 = 2U;
            goto L_8006D9FC;
        }
        
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930688U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930700U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930712U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930724U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930736U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930748U;
        func_8006CF74(c, m);
        c.V0 = 1U;
        // S0 is still 0 on this path, so the shared exit skips the status and counter update.
        goto L_8006D9F4;
        
        L_8006D5C8:
        c.A0 = 1U;
        L_8006D9EC:
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        c.RA = 2147930820U;
        CdControl_game(c, m);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        L_8006D6A8:
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 & 2U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 27U;
            goto L_8006D9F8;
        }
        
        c.A0 = 27U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        c.RA = 2147930820U;
        CdControl_game(c, m);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        L_8006D714:
        c.V0 = a.ReadU8(c.A2 + 4);
        c.A1 = 2148466688U;
        c.A1 = c.A1 - 9016U;
        a.WriteU8(c.GP + 1781, (byte)c.V0);
        c.V0 = a.ReadU32(c.A2 + 4);
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        a.WriteU32(c.GP + 1748, c.V0);
        c.A0 = 13U;
        c.RA = 2147930868U;
        CdControl_game(c, m);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        L_8006D7F4:
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 & 2U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 9U;
            c.S0 = 1U;
            goto L_8006D900;
        }
        
        c.A0 = 9U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        c.RA = 2147930912U;
        CdControl_game(c, m);
        L_8006D900:
        c.V1 = a.ReadU32(c.GP + 1784);
        if (c.V1 == 0U)
        {
            c.V0 = 1U;
            goto L_8006D9F4;
        }
        c.V0 = 1U;
        c.V0 = a.ReadU32(c.GP + 1740);
        a.WriteU32(c.GP + 1784, 0U);
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.GP + 1740, c.V0);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        L_8006D8A4:
        c.V1 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V1 & 2U;
        if (c.V0 != 0U)
        {
            c.V0 = a.ReadU32(c.GP + 1764);
            if (c.V0 != 0U)
            {
                c.A0 = 16U;
                goto L_8006D9F8;
            }
            
            c.A0 = 16U;
            c.A2 = 2148466688U;
            c.A2 = c.A2 - 9004U;
            c.A1 = 0U;
            c.RA = 2147931016U;
            CdControl_game(c, m);
            c.V0 = a.ReadU32(c.GP + 1740);
            c.V0 = c.V0 | 8U;
            a.WriteU32(c.GP + 1740, c.V0);
            c.V0 = 1U;
            goto L_8006D9F4;
        }
        
        c.V0 = a.ReadU32(c.GP + 1764);
        if (c.V0 != 0U)
        {
            
            c.S0 = 1U;
            goto L_8006D9FC;
        }
        
        c.S0 = 1U;
        c.V0 = 4294967287U;
        c.V0 = c.V1 & c.V0;
        a.WriteU32(c.GP + 1740, c.V0);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        L_8006D99C:
        c.V0 = a.ReadU32(c.GP + 1764);
        if (c.V0 != 0U)
        {
            
            c.S0 = 1U;
            goto L_8006D9E0;
        }
        
        c.S0 = 1U;
        c.A0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.A0 & 8U;
        if (c.V0 != 0U)
        {
            
            c.V0 = a.ReadU32(c.GP + 1756);
            c.V1 = a.ReadU32(c.GP + 1748);
            a.WriteU32(c.GP + 1800, c.A0);
            a.WriteU32(c.GP + 1752, c.V0);
            a.WriteU32(c.GP + 1744, c.V1);
        }
        c.V0 = a.ReadU32(c.GP + 1764);
        c.S0 = 1U;
        L_8006D9E0:
        c.V0 = c.V0 + c.S0;
        a.WriteU32(c.GP + 1764, c.V0);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        L_8006DA0C:
        c.V0 = a.ReadU32(c.GP + 1764);
        // The compare is signed: a depth of 0, or one with the top bit set, is left unchanged and
        // only the status update runs.
        if ((int)c.V0 <= 0)
        {
            
            c.V0 = c.V0 - 1U;
            goto L_8006D9F8;
        }
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1764, c.V0);
        // The state is restored only when this decrement brings the depth to exactly 0. For
        // example, depth 2 becomes 1 and returns with status 2, and a second call reaches 0.
        if (c.V0 != 0U)
        {
            
            goto L_8006D9F8;
        }
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 & 8U;
        if (c.V0 == 0U)
        {
            c.V1 = 4294967279U;
            goto L_8006D9F8;
        }
        c.V1 = 4294967279U;
        c.A1 = 2148466688U;
        c.A1 = c.A1 - 9004U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        // Restores the flags saved at GP+1800 with bit 16 cleared (0xFFFFFFEF), along with GP+1756
        // and GP+1748. It then calls CdControl_game(27, 0x800EDCD4, 0x800EDC8C) and
        // func_8006CF74(4, restored GP+1748).
        c.V0 = a.ReadU32(c.GP + 1800);
        c.A3 = a.ReadU32(c.GP + 1752);
        c.T0 = a.ReadU32(c.GP + 1744);
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.GP + 1740, c.V0);
        a.WriteU32(c.GP + 1756, c.A3);
        a.WriteU32(c.GP + 1748, c.T0);
        c.A0 = 27U;
        c.RA = 2147931256U;
        CdControl_game(c, m);
        c.A1 = a.ReadU32(c.GP + 1748);
        c.A0 = 4U;
        c.RA = 2147931268U;
        func_8006CF74(c, m);
        c.V0 = a.ReadU32(c.GP + 1740);
        a.WriteU16(c.GP + 1808, (ushort)0U);
        // 66 sets flag bits 64 and 2 together, and the halfword at GP+1808 is zeroed first.
        c.V0 = c.V0 | 66U;
        a.WriteU32(c.GP + 1740, c.V0);
        c.V0 = 1U;
        goto L_8006D9F4;
        
        // Shared exit. This label forces S0 to 1, the next label loads the value to compare
        // against, and the third one compares it with S0.
        L_8006D9F8:
        c.S0 = 1U;
        L_8006D9FC:
        c.V0 = 1U;
        L_8006D9F4:
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006DA04;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006DA04:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
        
        L_8006DB00:
        c.V0 = a.ReadU8(c.GP + 1720);
        c.V0 = c.V0 & 64U;
        if (c.V0 != 0U)
        {
            
            c.V0 = 1U;
            goto L_8006DC0C;
        }
        
        c.V0 = 1U;
        // Looks up an 8-byte-stride table at 0x800F095C, indexed by the word at GP+1776. The first
        // word of the entry picks the path: 9 and 11 call func_8006DBD8 and clear flag bit 64, 10
        // calls it with a scaled value, and anything else only updates the status.
        c.V0 = 2148466688U;
        c.V1 = a.ReadU32(c.GP + 1776);
        c.V0 = c.V0 + 2396U;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.V1 = a.ReadU32(c.V1 + 0);
        c.V0 = 9U;
        if (c.V1 == c.V0)
        {
            
            c.V0 = c.V1 < c.V0 ? 1U : 0U;
            c.A0 = a.ReadU16(c.GP + 1628);
            goto L_8006DBC4;
        }
        
        c.V0 = c.V1 < c.V0 ? 1U : 0U;
        if (c.V0 != 0U)
        {
            
            c.V0 = 10U;
            goto L_8006DC20;
        }
        
        c.V0 = 10U;
        if (c.V1 == c.V0)
        {
            
            c.V0 = 11U;
            goto L_8006DBB4;
        }
        
        c.V0 = 11U;
        if (c.V1 == c.V0)
        {
            
            c.A0 = 0U;
            goto L_8006DBC4;
        }
        
        c.A0 = 0U;
        goto L_8006DC20;
        
        L_8006DBB4:
        c.V1 = a.ReadU16(c.GP + 1636);
        c.V0 = a.ReadU16(c.GP + 1760);
        long MULT_hilo = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)MULT_hilo;
        c.HI = (uint)(MULT_hilo >> 32);
        c.A1 = c.LO;
        c.A0 = (uint)((int)c.A1 >> 12);
        c.RA = 2147932216U;
        func_8006DBD8(c, m);
        goto L_8006DC20;
        
        L_8006DBC4:
        c.RA = 2147932232U;
        func_8006DBD8(c, m);
        // 4294967231 is 0xFFFFFFBF, which clears flag bit 64 after the call.
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V1 = 4294967231U;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.GP + 1740, c.V0);
        goto L_8006DC20;
        
        L_8006DC4C:
        c.V0 = a.ReadU8(c.GP + 1720);
        c.V0 = c.V0 & 64U;
        if (c.V0 != 0U)
        {
            
            c.V0 = 2U;
            goto L_8006DC50;
        }
        
        c.V0 = 2U;
        a.WriteU32(c.GP + 1772, c.V0);
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V1 = a.ReadU32(c.GP + 1804);
        c.V0 = c.V0 | 1U;
        goto L_8006DCC8;
        
        L_8006DC9C:
        c.V0 = a.ReadU8(c.GP + 1720);
        c.V0 = c.V0 & 64U;
        if (c.V0 != 0U)
        {
            
            c.V0 = 1U;
            goto L_8006DC0C;
        }
        
        c.V0 = 1U;
        c.V0 = 2U;
        c.A0 = 4294967292U;
        a.WriteU32(c.GP + 1772, c.V0);
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V1 = a.ReadU32(c.GP + 1804);
        c.V0 = c.V0 & c.A0;
        // Shared tail: it writes the prepared flags and the decremented counter, then goes
        // straight to the frame pop.
        L_8006DCC8:
        c.V1 = c.V1 - 1U;
        a.WriteU32(c.GP + 1740, c.V0);
        a.WriteU32(c.GP + 1804, c.V1);
        goto L_8006DE04;
        
        L_8006DCFC:
        c.V0 = a.ReadU8(c.GP + 1720);
        c.V0 = c.V0 & 64U;
        if (c.V0 != 0U)
        {
            
            c.V0 = 1U;
            goto L_8006DC0C;
        }
        
        c.V0 = 1U;
        c.V0 = 2U;
        a.WriteU32(c.GP + 1772, c.V0);
        c.V0 = 4294967294U;
        c.A0 = a.ReadU32(c.GP + 1740);
        c.V1 = a.ReadU32(c.GP + 1804);
        c.V0 = c.A0 & c.V0;
        c.V1 = c.V1 - 1U;
        c.A0 = c.A0 & 32U;
        a.WriteU32(c.GP + 1740, c.V0);
        a.WriteU32(c.GP + 1804, c.V1);
        if (c.A0 == 0U)
        {
            goto L_8006DE04;
        }
        c.A0 = 0U;
        c.RA = 2147932436U;
        func_8006DBD8(c, m);
        c.V0 = a.ReadU32(c.GP + 1740);
        a.WriteU16(c.GP + 1808, (ushort)0U);
        c.V0 = c.V0 | 64U;
        a.WriteU32(c.GP + 1740, c.V0);
        goto L_8006DE04;
        
        L_8006DC50:
        c.V0 = 1U;
        L_8006DC0C:
        a.WriteU32(c.GP + 1772, c.V0);
        goto L_8006DE04;
        
        L_8006DC20:
        c.V0 = a.ReadU32(c.GP + 1804);
        c.V1 = 2U;
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        
        L_8006DE04:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D1A8. It always calls CdControl_game(1, 0, 0x800EDC8C), and
    /// then only the caller's S0 decides whether the status and counter are updated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D1A8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 1U;
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.A1 = 0U;
        c.RA = 2147930820U;
        CdControl_game(c, m);
        c.V0 = 1U;
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D1C8;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D1C8:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Entry for table target 0x8006D1B0. A2 must hold the record pointer. It repeats the
    /// indexed-entry arm: it sets or clears flag bit 4 from the sign of record+4, stores that word
    /// at GP+1756, sets bit 2 and calls CdControl_game with 27. If flag bit 1 is set, it then calls
    /// func_8006CF74(2, 0) six times.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8006D1B0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.A2 + 4);
        c.V0 = c.A0 & 32767U;
        c.V1 = c.V0 << 3;
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 << 2;
        c.V0 = 2148401152U;
        c.V0 = c.V0 - 12532U;
        if ((int)c.A0 < 0)
        {
            
            c.A1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.GP + 1740);
            c.V1 = 4294967291U;
            c.V0 = c.V0 & c.V1;
            goto L_8006D1E8;
        }
        
        c.A1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 | 4U;
        L_8006D1E8:
        a.WriteU32(c.GP + 1740, c.V0);
        c.A0 = 27U;
        c.A1 = c.A1 + 4U;
        c.V1 = a.ReadU32(c.A2 + 4);
        c.V0 = a.ReadU32(c.GP + 1740);
        c.A2 = 2148466688U;
        c.A2 = c.A2 - 9076U;
        c.V0 = c.V0 | 2U;
        a.WriteU32(c.GP + 1756, c.V1);
        a.WriteU32(c.GP + 1740, c.V0);
        c.RA = 2147930660U;
        CdControl_game(c, m);
        c.V0 = a.ReadU32(c.GP + 1740);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U)
        {
            
            c.A0 = 2U;
            goto L_8006D278;
        }
        
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930688U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930700U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930712U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930724U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930736U;
        func_8006CF74(c, m);
        c.A0 = 2U;
        c.A1 = 0U;
        c.RA = 2147930748U;
        func_8006CF74(c, m);
        L_8006D278:
        c.V0 = 1U;
        if (c.S0 != c.V0)
        {
            c.V1 = 2U;
            goto L_8006D280;
        }
        c.V1 = 2U;
        c.V0 = a.ReadU32(c.GP + 1804);
        a.WriteU32(c.GP + 1772, c.V1);
        c.V0 = c.V0 - 1U;
        a.WriteU32(c.GP + 1804, c.V0);
        L_8006D280:
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
